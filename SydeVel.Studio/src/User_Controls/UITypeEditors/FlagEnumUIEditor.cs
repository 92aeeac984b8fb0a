using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace SydeVel.Studio.User_Controls.UITypeEditors
{
    /// <summary>
    /// Drop-down editor showing a checked list: one item per flag of an enum value (the checked
    /// flags are combined into the new value), or a single "Yes" item for a bool value.
    /// </summary>
    public class FlagEnumUIEditor : UITypeEditor
    {
        private const string Text_Yes = "Yes";

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService edSvc =
                (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

            if (edSvc == null || !(value is bool || value is Enum))
            {
                return value;
            }

            CheckedListBox list = new CheckedListBox();
            list.BorderStyle = BorderStyle.None;
            list.CheckOnClick = true;

            if (value is bool)
            {
                list.Items.Add(Text_Yes, (bool)value);
            }
            else
            {
                long current = Convert.ToInt64(value);
                foreach (object flag in Enum.GetValues(value.GetType()))
                {
                    long bits = Convert.ToInt64(flag);
                    // The zero member means no flag set, so it gets no box.
                    if (bits != 0)
                    {
                        list.Items.Add(flag, (current & bits) == bits);
                    }
                }
            }
            list.Height = (list.ItemHeight + 2) * Math.Max(1, list.Items.Count) + 4;

            // Blocks until the drop-down is closed.
            edSvc.DropDownControl(list);

            if (value is bool)
            {
                return list.GetItemChecked(0);
            }
            long result = 0;
            foreach (object flag in list.CheckedItems)
            {
                result |= Convert.ToInt64(flag);
            }
            return Enum.ToObject(value.GetType(), result);
        }
    }
}
