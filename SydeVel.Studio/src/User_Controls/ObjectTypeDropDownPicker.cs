using System.Linq;
using System.Windows.Forms;
using SydeVel.API;
using SydeVel.MetaModel;

namespace SydeVel.Studio.User_Controls
{
    /// <summary>
    /// A drop-down list of the repository's object types; SelectedObjectType is the one picked.
    /// </summary>
    public class ObjectTypeDropDownPicker : UserControl
    {
        private readonly ComboBox comboBoxObjectTypes = new ComboBox();

        public ObjectTypeDropDownPicker()
        {
            comboBoxObjectTypes.Dock = DockStyle.Fill;
            comboBoxObjectTypes.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxObjectTypes.DisplayMember = "Name";
            Controls.Add(comboBoxObjectTypes);
            VisibleChanged += (sender, e) => { if (Visible && comboBoxObjectTypes.Items.Count == 0) FillObjectTypes(); };
        }

        public ObjectType SelectedObjectType
        {
            get { return comboBoxObjectTypes.SelectedItem as ObjectType; }
        }

        private void FillObjectTypes()
        {
            ObjectTypes types = new Repository().GetObjectTypesDetail(new RepositoryQueryResultArgs());
            comboBoxObjectTypes.Items.AddRange(types.Cast<ObjectType>().OrderBy(t => t.Name).ToArray());
        }
    }
}
