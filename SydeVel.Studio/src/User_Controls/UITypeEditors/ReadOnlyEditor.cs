using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Design;
using System;
using SydeVel.Studio.Dialogs;

namespace SydeVel.Studio.User_Controls.UITypeEditors
{
    /// <summary>
    /// Modal viewer: shows the value in TextView, read-only (a collection one item a line), and
    /// returns it unchanged.
    /// </summary>
    public class ReadOnlyEditor : UITypeEditor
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
                string strValue = string.Empty;
                if (value is IEnumerable && !(value is string))
                {
                    foreach (object item in (IEnumerable)value)
                    {
                        strValue = strValue + item + Environment.NewLine;
                    }
                }
                else if (value != null)
                {
                    strValue = value.ToString();
                }

                using (TextView frm = new TextView())
                {
                    frm.Text = (context != null && context.PropertyDescriptor != null) ? context.PropertyDescriptor.DisplayName : "SydeVel Text Viewer";
                    frm.textBoxInformation.Text = strValue;
                    frm.textBoxInformation.ReadOnly = true;
                    edSvc.ShowDialog(frm);
                }
            }

            return value;
        }
    }
}
