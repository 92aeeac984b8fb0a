using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevComponents.DotNetBar.Controls;
using SydeVel.MetaModel;
using SydeVel.MetaModel.Generics;

namespace SydeVel.Studio.User_Controls.UITypeEditors
{
    /// <summary>
    /// Drop-down editor for a value typed through the property's input mask (its MaskAttribute):
    /// a masked text box; Enter or closing the drop-down takes the text.
    /// </summary>
    public class MaskedValueEditor : UITypeEditor
    {
        private IWindowsFormsEditorService _service;

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            _service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

            if (_service != null)
            {
                string oldValue = value == null ? string.Empty : value.ToString();
                MaskedTextBoxAdv editor = new MaskedTextBoxAdv();
                MaskAttribute attribute = (context == null || context.PropertyDescriptor == null) ? null : context.PropertyDescriptor.GetAttribute<MaskAttribute>();
                if (attribute != null && !string.IsNullOrEmpty(attribute.Mask))
                {
                    editor.Mask = attribute.Mask;
                }
                editor.Text = oldValue;
                editor.Width = 250;
                editor.KeyDown += new KeyEventHandler(editor_KeyDown);

                // Blocks until the drop-down is closed.
                _service.DropDownControl(editor);

                if (editor.Text != oldValue)
                {
                    value = editor.Text;
                }
            }

            return value;
        }

        private void editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                _service.CloseDropDown();
            }
        }
    }
}
