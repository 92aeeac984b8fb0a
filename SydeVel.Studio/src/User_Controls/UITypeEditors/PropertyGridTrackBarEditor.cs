/*
 * Gives int and nullable int properties a WinForms TrackBar editor in a property grid. The
 * provider keeps a Minimum and Maximum and copies them into each TrackBarEditor that CreateEditor
 * builds. Changing them later affects only editors created afterward. The editor passes its Value
 * as the edit value and reports moves through EditValueChanged.
 */
using System;

using DevComponents.DotNetBar;
using System.Windows.Forms;
using System.Drawing;

using DevComponents.DotNetBar;

namespace SydeVel.Studio.User_Controls.UITypeEditors
{
    public class PropertyGridTrackBarEditor : PropertyValueEditor
    {
        /// <summary>
        /// The defaults 0 and 100 are always replaced, because the only constructor assigns both
        /// limits.
        /// </summary>
        public int Minimum = 0;
        public int Maximum = 100;

        public PropertyGridTrackBarEditor(int minimum, int maximum)
        {
            this.Minimum = minimum;
            this.Maximum = maximum;
        }
        public override IPropertyValueEditor CreateEditor(System.ComponentModel.PropertyDescriptor propertyDescriptor, object targetObject)
        {
            // Rejects any other property type before an editor is built, because the edit value is
            // unboxed as int.
            if (propertyDescriptor.PropertyType != typeof(int) && propertyDescriptor.PropertyType != typeof(int?))
            {
                throw new System.InvalidOperationException("PropertyGridTrackBarEditor works only with int type properties");
            }

            TrackBarEditor editor = new TrackBarEditor();
            editor.Minimum = this.Minimum;
            editor.Maximum = this.Maximum;
            editor.TickStyle = TickStyle.None;
            // AutoSize is turned off so the TrackBar keeps the 20-pixel Height set next instead of
            // sizing itself.
            editor.AutoSize = false;
            editor.Height = 20;
            return editor;
        }

        private class TrackBarEditor : TrackBar, IPropertyValueEditor
        {
            #region IPropertyValueEditor Members

            object IPropertyValueEditor.EditValue
            {
                get
                {
                    return this.Value;
                }
                set
                {
                    // Null maps to 0, or to the nearer limit when 0 is outside Minimum..Maximum:
                    // TrackBar throws ArgumentOutOfRangeException for any value outside them.
                    if (value == null)
                    {
                        // Example: with Minimum 10 and Maximum 50, Min(50, 0) is 0 and Max(10, 0)
                        // gives 10. With -20..-5 the result is -5.
                        this.Value = Math.Max(this.Minimum, Math.Min(this.Maximum, 0));
                        return;
                    }
                    // The unbox needs a boxed int and throws InvalidCastException for any other
                    // type. A value outside the limits still reaches the TrackBar check.
                    this.Value = (int)value;
                }
            }

            /// <summary>
            /// The grid hears of the new position through EditValueChanged before the base
            /// ValueChanged handlers run.
            /// </summary>
            protected override void OnValueChanged(EventArgs e)
            {
                this.OnEditValueChanged(e);
                base.OnValueChanged(e);
            }

            public event EventHandler EditValueChanged;

            void OnEditValueChanged(EventArgs e)
            {
                if (EditValueChanged != null)
                {
                    EditValueChanged(this, e);
                }
            }

            Font IPropertyValueEditor.EditorFont
            {
                get
                {
                    return base.Font;
                }
                set
                {
                    base.Font = value;
                }
            }

            void IPropertyValueEditor.FocusEditor()
            {
                base.Focus();
            }

            bool IPropertyValueEditor.IsEditorFocused
            {
                get { return base.Focused; }
            }
            #endregion

        }
    }
}
