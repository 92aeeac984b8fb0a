using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using System;
using SydeVel.Studio.Dialogs;

namespace SydeVel.Studio.User_Controls.UITypeEditors
{
    /// <summary>
    /// Modal editor for description and comments texts: opens TextView editable, captioned with
    /// the property's name, and returns the edited text on OK.
    /// </summary>
    public class DescriptionCommentsEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService edSvc =
                (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

            if (edSvc != null)
            {
                using (TextView frm = new TextView())
                {
                    frm.Text = (context != null && context.PropertyDescriptor != null) ? context.PropertyDescriptor.DisplayName : "Description";
                    frm.textBoxInformation.Text = value == null ? string.Empty : value.ToString();
                    frm.textBoxInformation.ReadOnly = false;
                    // Only OK takes the edited text.
                    if (edSvc.ShowDialog(frm) == DialogResult.OK && frm.textBoxInformation.Text != (value == null ? string.Empty : value.ToString()))
                    {
                        value = frm.textBoxInformation.Text;
                    }
                }
            }

            return value;
        }
    }
}
