using System.Windows.Forms;

namespace SydeVel.Interface
{
    /// <summary>
    /// A TreeNode that carries the repository object it shows (a Category, or the Domain of a root
    /// node). DataAccess builds trees of them; the Studio's category pickers copy oObject into their
    /// own nodes' Tag.
    /// </summary>
    public class bTreeNode : TreeNode
    {
        public object oObject;

        public bTreeNode()
        {
        }

        public bTreeNode(string Text, int ImageIndex, object oObject) : base(Text, ImageIndex, ImageIndex)
        {
            this.oObject = oObject;
        }
    }
}
