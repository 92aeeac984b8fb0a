using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using SydeVel.MetaModel;
using SydeVel.Studio.MetaModelDesignerDialogs;

namespace SydeVel.Studio.User_Controls.UITypeEditors
{
    /// <summary>
    /// Modal editor of an artifact's See Also links: the value is the artifact itself, and the
    /// FormAddLink dialog lists its linked documents and URLs, opens them and adds new ones. The
    /// links are stored by the dialog, so the value is returned unchanged.
    /// </summary>
    public class LinkedDocumentEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService edSvc =
                (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

            if (edSvc != null && value as MetadataObject != null)
            {
                using (FormAddLink frm = new FormAddLink())
                {
                    frm.CurrentObject = ((MetadataObject)value).Clone();
                    edSvc.ShowDialog(frm);
                }
            }

            return value;
        }
    }
}
