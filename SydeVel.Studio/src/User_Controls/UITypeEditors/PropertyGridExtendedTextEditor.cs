/*
 * Provides a DotNetBar TextBoxX editor for property grid cells whose custom button opens a
 * TextView dialog. CreateEditor makes one editor per edit session, shows its custom button and
 * hooks the click to a handler. The editor passes text in and out as the edit value. Each text
 * change is reported through EditValueChanged.
 */
using System;
using DevComponents.DotNetBar;
using System.Windows.Forms;
using System.Drawing;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using SydeVel.Studio.Dialogs;


namespace SydeVel.Studio.User_Controls.UITypeEditors
{
	public class PropertyGridExtendedTextEditor : PropertyValueEditor
    {
        Array _MyList;

        public PropertyGridExtendedTextEditor()
        {
        }

        public override IPropertyValueEditor CreateEditor(System.ComponentModel.PropertyDescriptor propertyDescriptor, object targetObject)
        {
            ExtTextEditor editor = new ExtTextEditor();

            // The handler is an instance method of this provider, so it is shared by every editor
            // the provider creates.
            editor.ButtonCustomClick += new EventHandler(editor_ButtonCustomClick);

            editor.Height = 14;
            // Shows the custom button so the user can open the TextView dialog from the cell.
            editor.ButtonCustom.Visible = true;          
            return editor;
        }


        /// <summary>
        /// Opens the dialog modally and blocks until it closes. The using block disposes the form
        /// afterward.
        /// </summary>
        private void editor_ButtonCustomClick(object sender, EventArgs e)
        {
            using (TextView FrmTextView = new TextView())
            { FrmTextView.ShowDialog(); }
        }
        private class ExtTextEditor : TextBoxX, IPropertyValueEditor
        {
            #region IPropertyValueEditor Members

            object IPropertyValueEditor.EditValue
            {
                get
                {
                    return this.Text;
                }
                // A null value becomes an empty string, so the getter then returns "" rather than
                // null.
                set
                {
                    if (value == null)
                    {
                        this.Text = "";
                        return;
                    }
                    this.Text = value.ToString();
                }
            }

            /// <summary>
            /// EditValueChanged is raised before the base TextChanged handlers, once for every text
            /// change, including changes made through EditValue.
            /// </summary>
            protected override void OnTextChanged(EventArgs e)
            {
                this.OnEditValueChanged(e);
                base.OnTextChanged(e);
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
