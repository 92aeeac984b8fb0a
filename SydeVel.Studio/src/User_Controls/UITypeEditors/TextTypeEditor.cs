/*
 * Edits a property's text in an editable TextView dialog and returns the edited text on OK.
 * Without a context, an instance or a provider it falls back to the base edit style and returns
 * the value unchanged.
 */
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using System;
using SydeVel.Studio.Dialogs;
using SydeVel.MetaModel;
namespace SydeVel.Studio.User_Controls.UITypeEditors
{
    public class TextTypeEditor : UITypeEditor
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
            // Null is treated as empty text, so a null property comes back as an empty string even
            // when the dialog is cancelled.
            string strValue = string.Empty;
            if (value != null)
            {
                strValue = value.ToString();
            }
            else
            {
                value = string.Empty;
            }
			IWindowsFormsEditorService edSvc =
				(IWindowsFormsEditorService)provider.GetService(typeof(
				IWindowsFormsEditorService));
            using (TextView frm = new TextView())
            {

                frm.Value = strValue.ToString();
                frm.Text = "Metadata long Text";
                frm.textBoxInformation.Text = value.ToString();
                // The box is editable here, unlike in TextViewer.
                frm.textBoxInformation.ReadOnly = false;
                frm.ShowDialog();
                // On any result other than OK, strValue keeps the original text.
                if (frm.DialogResult == DialogResult.OK)
                {
                    strValue = frm.textBoxInformation.Text;
                }
            }

            return strValue;

		}
    }
}
