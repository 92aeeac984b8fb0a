using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using SydeVel.Studio.MetaModelDesignerDialogs;

namespace SydeVel.Studio.User_Controls.UITypeEditors
{
    /// <summary>
    /// Modal editor for an input mask: opens the MaskEditor, where a preset mask is picked or one
    /// typed and tried, and returns the mask its Ok button took.
    /// </summary>
    public class MaskedInputEditor : UITypeEditor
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
                string oldMask = value == null ? string.Empty : value.ToString();
                using (MaskEditor frm = new MaskEditor())
                {
                    // Value keeps the old mask unless the editor's Ok button sets a new one.
                    frm.Value = oldMask;
                    edSvc.ShowDialog(frm);
                    if (frm.Value != oldMask)
                    {
                        value = frm.Value;
                    }
                }
            }

            return value;
        }
    }
}
