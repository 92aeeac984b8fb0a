/*
 * Shows a property's text in a read-only TextView dialog and never changes it. The same context
 * and provider checks as TextTypeEditor decide between the base style and a modal dialog.
 */
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using System;
using SydeVel.Studio.Dialogs;

namespace SydeVel.Studio.User_Controls.UITypeEditors
{
    public class TextViewer : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            if (context == null ||
               (context != null && context.Instance == null))
            {
                return base.GetEditStyle(context);
            }
			//nothing else; assume it's the LongText field
            return UITypeEditorEditStyle.Modal;
        }

		public override object EditValue(ITypeDescriptorContext context, 
			IServiceProvider provider, object value)
		{
			if (context == null || 
				(context != null && context.Instance == null) ||
				provider == null)
			{
				
				return value;
			}
            string strValue = string.Empty;
            if (value != null)
            {
                strValue = value.ToString();
            }
            else
            {
                // Because value is replaced here, a null property is returned as an empty string.
                value = string.Empty;
            }
			IWindowsFormsEditorService edSvc =
				(IWindowsFormsEditorService)provider.GetService(typeof(
				IWindowsFormsEditorService));
            using (TextView frm = new TextView())
            {

                frm.Value = strValue.ToString();
                frm.Text = "SydeVel Text Viewer";
                frm.textBoxInformation.Text = value.ToString();
                frm.textBoxInformation.ReadOnly = true;
                frm.ShowDialog();
            }

            // The dialog's result is ignored; the value always comes back as it went in, apart
            // from null becoming empty.
            return value;

		}
    }
}
