/*
 * DropDownListProperty holds a list of string choices and the chosen one, and its ToString is the
 * text a property grid shows. DropDownListPropertyEditor fills a fresh ListBox from Values,
 * preselects the current SelectedItem and blocks in DropDownControl until the list is closed. If
 * exactly one item is selected afterwards, it returns a new DropDownListProperty that shares the
 * same Values list. The _service field links EditValue to the click handler, which closes the
 * drop-down it opened. Keyboard events in the list are marked handled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace SydeVel.Studio.User_Controls.UITypeEditors
{
    /// <summary>
    /// Simple container class that holds a list of string values.
    /// Each value is one item that can be picked with the drop-down list.
    /// </summary>
    public class DropDownListProperty
    {
        /// <summary>
        /// Holds the string given to the two-argument constructor and is hidden from the grid.
        /// </summary>
        private Object _value;
        [Browsable(false)]
        public Object Value { get { return _value; } set { _value = value; } }

        /// <summary>
        /// Starts non-null; the setter ignores null, so the getter's rebuild only matters if this
        /// field is cleared directly.
        /// </summary>
        private List<string> _values = new List<string>();
        public DropDownListProperty()
        {
            SelectedItem = "None";
        }

        public DropDownListProperty(List<string> values, string value)
        {
            // With an empty list the display falls back to "None" while _value still keeps the
            // given string, e.g. (empty, "A") shows "None" but Value is "A".
            if (values.Count > 0)
            {
                SelectedItem = value;
            }
            else
            {
                SelectedItem = "None";
            }
            // Stores the caller's list reference, so later changes to that list show up here.
            Values = values;
            _value = value;
        }

        public List<string> Values
        {
            get
            {
                // ensure property always returns value
                if (_values == null)
                {
                    _values = new List<string>();
                }
                return _values;
            }
            set
            {
                // A null assignment is ignored and the previous list stays.
                if (value != null)
                {
                    _values = value;
                }
            }
        }

        [Browsable(false)]
        public string SelectedItem { get; set; }

        public override string ToString()
        {
            return SelectedItem;
        }
    }

    /// <summary>
    /// A drodown selector for a collection of values.
    /// </summary>
    public class DropDownListPropertyEditor : UITypeEditor
    {
        private IWindowsFormsEditorService _service;

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (provider != null)
            {
                _service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

                if (_service != null && value as DropDownListProperty != null)
                {
                    DropDownListProperty property = (DropDownListProperty)value;

                    // A new list box is built on every edit, and its items are copied from Values
                    // in order.
                    ListBox _lbox = new ListBox();
                    _lbox.BorderStyle = BorderStyle.None;
                    _lbox.CausesValidation = true;
                    _lbox.Width = 200;
                    _lbox.Height = 250;
                    // A click closes the drop-down, which ends the wait in DropDownControl below.
                    _lbox.Click += new EventHandler(ListBox_Click);
                    _lbox.KeyDown += new KeyEventHandler(list_KeyDown);
                    _lbox.KeyPress += new KeyPressEventHandler(list_KeyPress);
                    foreach (string item in property.Values)
                    {
                        _lbox.Items.Add(item);
                    }
                    _lbox.Focus();
                    if (_lbox.Items.Count > 0)
                    {
                        // The current item is preselected, so closing the drop-down without a click
                        // keeps the current selection.
                        _lbox.SelectedItem = property.SelectedItem;
                    }

                    // Blocks until CloseDropDown is called or the user dismisses the drop-down.
                    _service.DropDownControl(_lbox);
                    
                    // When nothing is selected, the original object is returned, so the grid sees
                    // no change.
                    if (_lbox.SelectedItem != null && _lbox.SelectedIndices.Count == 1)
                    {
                        // A new instance gives the grid a changed reference; e.g. Values ["A","B"]
                        // with "B" clicked yields SelectedItem "B", Value "B" and the same Values
                        // list.
                        property = new DropDownListProperty(property.Values, _lbox.SelectedItem.ToString());
                        property.SelectedItem = _lbox.SelectedItem.ToString();
                        value = property;
                    }
                }
            }

            return value;
        }

        private void list_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marks every typed character as handled in the list.
            e.Handled = true;
        }

        private void list_KeyDown(object sender, KeyEventArgs e)
        {
            // Also stops the matching KeyPress from being raised for this key.
            e.SuppressKeyPress = true;
            e.Handled = true;
        }

        private void ListBox_Click(object sender, EventArgs e)
        {
            if (_service != null)
            {
                _service.CloseDropDown();
            }
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // DropDown style gives the grid an arrow button that opens the list from EditValue.
            return UITypeEditorEditStyle.DropDown;
        }

        /// <summary>
        /// Indicates whether drop-down editors should be resizable by the user.
        /// </summary>
        public override bool IsDropDownResizable
        {
            get { return true; }
        }
    }
}
