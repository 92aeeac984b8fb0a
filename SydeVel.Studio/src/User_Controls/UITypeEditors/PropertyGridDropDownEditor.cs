/*
 * Wraps a DotNetBar ComboBoxEx as a drop-down list editor for property grid cells. The outer class
 * keeps one private DropDownComboEditor as a holder for the item list and selected value.
 * CreateEditor builds a new combo for each edit session and copies that list into it. Each combo
 * reports selection changes through EditValueChanged, so the grid learns of a new pick.
 */
using System;
using DevComponents.DotNetBar;
using System.Windows.Forms;
using System.Drawing;

using DevComponents.DotNetBar.Controls;




namespace SydeVel.Studio.User_Controls.UITypeEditors
{
    public class PropertyGridDropDownEditor : PropertyValueEditor
    {
        /// <summary>
        /// Reads and writes the holder combo, not the editors that CreateEditor returns. The value
        /// must not be null, since ToString is called on it.
        /// </summary>
        public object SelectedValue 
        {
            get
            { return this._Editor.SelectedValue;}
            set 
            { 
                this._Editor.SelectedValue = value.ToString();
            } 
        }

        /// <summary>
        /// The list lives in the holder combo; setting it here before CreateEditor runs decides
        /// what each new drop-down offers.
        /// </summary>
        public string[] Items
        {
            get
            { return this._Editor.Items;}
            set 
            { this._Editor.Items = value; } 
        }

        Array _MyList;

        DropDownComboEditor _Editor;
        public PropertyGridDropDownEditor()
        {
            _Editor = new DropDownComboEditor();       
        }
        /// <summary>
        /// Sets ClientSize and then Size to 16x16. MinimumSize then pins the width to at least 16,
        /// and Height goes to 14 last. DropDownList lets the user only choose from Items, not type.
        /// </summary>
        public override IPropertyValueEditor CreateEditor(System.ComponentModel.PropertyDescriptor propertyDescriptor, object targetObject)
        {
            DropDownComboEditor editor = new DropDownComboEditor();
            editor.ClientSize = new Size(14, 14);
            editor.DropDownStyle = ComboBoxStyle.DropDownList;
            editor.FlatStyle = FlatStyle.Standard;
            editor.IntegralHeight = false;
            editor.Items = this.Items;

            editor.ItemHeight = 16;
            editor.Size = new System.Drawing.Size(16, 16);

            editor.MinimumSize = new Size(editor.Width, 0);


            editor.Height = 14;

            return editor;


        }

        public class DropDownComboEditor : ComboBoxEx, IPropertyValueEditor
        {
            #region IPropertyValueEditor Members

            object IPropertyValueEditor.EditValue
            {
                get
                {
                    return this.SelectedValue;
                }
                set
                {
                    // The edit value always goes in as its string form; null stays null.
                    this.SelectedValue = value == null ? null : value.ToString();
                }
            }

                /// <summary>
                /// The getter returns a fresh array copy, so changing it does not touch the combo.
                /// The setter always clears first; a null array leaves the list empty.
                /// </summary>
                public string[] Items
                {
                    get
                    {
                        string[] items = new string[base.Items.Count];
                        base.Items.CopyTo(items, 0);
                        return items;
                    }
                    set
                    {
                        base.Items.Clear();
                        if (value != null)
                            base.Items.AddRange(value);
                    } 
                }

            /// <summary>
            /// Grid listeners on EditValueChanged hear of the change before the base
            /// SelectedValueChanged handlers run.
            /// </summary>
            protected override void OnSelectedValueChanged(EventArgs e)
            {
                this.OnEditValueChanged(e);
                base.OnSelectedValueChanged(e);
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
