using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using SydeVel.MetaModel;
using SydeVel.Studio.MetaModelDesignerDialogs;

namespace SydeVel.Studio.User_Controls.UITypeEditors
{
    /// <summary>
    /// Modal editor for an object type's custom properties: opens the ObjectTypeEditor form on
    /// the object type the grid shows. The form edits the object type itself, so the value is
    /// returned unchanged.
    /// </summary>
    public class ObjectTypeEditorDialog : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService edSvc =
                (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

            // Any instance other than an ObjectType opens no dialog.
            if (edSvc != null && context != null && context.Instance as ObjectType != null)
            {
                ObjectType objectType = (ObjectType)context.Instance;
                using (ObjectTypeEditor frm = new ObjectTypeEditor())
                {
                    frm.ObjectType = objectType;
                    frm.Text = "Object Type - " + objectType.Name;
                    edSvc.ShowDialog(frm);
                }
            }

            return value;
        }
    }
}
