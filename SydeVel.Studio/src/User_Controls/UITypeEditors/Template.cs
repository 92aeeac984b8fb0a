/*
 * An empty class with only a parameterless constructor and no members.
 */
using DevComponents.DotNetBar;

namespace SydeVel.Studio.User_Controls.UITypeEditors
{
    class Template
    {
        public Template()
        {
        }
    }
}
