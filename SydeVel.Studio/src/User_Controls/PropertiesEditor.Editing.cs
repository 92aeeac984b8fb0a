/*
 * Edits the values of a metadata object's properties inside an AdvTree grid. Selecting a node
 * hosts a shared editor control in the node's value cell (Cells[1]), chosen by the custom
 * property's type, and fills labelX1 with markup describing the property. Each editor's change
 * handler copies its value back into the selected node's cell and calls SetDirty, which keeps
 * _IsDirty and the save button's Enabled in step. Editors' PreviewKeyDown handlers set
 * _CustomCellInEditMode, which makes the tree's BeforeNodeSelect cancel the next selection change
 * once. Toolbar and menu handlers open modal dialogs, then refresh links or tell the user to
 * refresh.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using SydeVel.MetaModel;
using SydeVel.Studio.Dialogs;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using SydeVel.Studio.User_Controls.HTMLHelpers;
using System.Windows.Forms.Design;

namespace SydeVel.Studio.User_Controls
{
    public partial class PropertiesEditor : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Works in two steps: it sets the tree's selection box, then picks a branch by the node
        /// Tag's full runtime type name and fills labelX1. Matching is on the exact type name
        /// string, so an instance of a type derived from CustomProperty or Property falls to the
        /// final else branch. Any exception raised here, such as a failed cast of Cells[1].Tag or a
        /// failed deserialize, is shown to the user in a message box rather than propagated.
        /// </summary>
        private void advTreeProperties_AfterNodeSelect(object sender, AdvTreeNodeEventArgs e)
        {
            try
            {
                // The selection box is off by default and turned back on only for the seven group
                // heading nodes matched by their exact text below.
                advTreeProperties.SelectionBox = false;
                if (e.Node.Text == "Keyword Metadata" || e.Node.Text == "Read Only Properties" || e.Node.Text == "Custom Properties" || e.Node.Text == "Body" || e.Node.Text == "See Also Links" || e.Node.Text == "Cross Reference Mappings" || e.Node.Text == "Artifact Details")
                {
                    advTreeProperties.SelectionBox = true;
                }
                // The branches below are separate ifs tested against one enum value, so at most
                // one applies; a custom property type with no branch here gets only the
                // description text and no hosted editor.
                if (e.Node.Tag.GetType().ToString().Trim() == "SydeVel.MetaModel.CustomProperty")
                {
                    CustomProperty customprop = (CustomProperty)e.Node.Tag;
                    if (customprop != null)
                    {
                        if (customprop.CustomPropertyType == CustomPropertyTypes.ValidValueListDropDown)
                        {
                            // Hosts the shared combo in the value cell and refills its items from
                            // ValidValues. The loop then selects the item whose text equals the
                            // stored property value. Setting Text raises
                            // comboBoxExAdvTree_TextChanged, which compares against the selected
                            // node's cell and marks the editor dirty only on a difference.
                            e.Node.Cells[1].HostedControl = comboBoxExAdvTree;
                            e.Node.Cells[1].HostedControl.Height = 20;
                            e.Node.Cells[1].HostedControl.Focus();
                            comboBoxExAdvTree.Items.Clear();
                            comboBoxExAdvTree.Items.AddRange(customprop.ValidValues);
                            for (int i = 0; i < comboBoxExAdvTree.Items.Count;i++)
                            {
                                if (comboBoxExAdvTree.Items[i].ToString() == customprop.property.Value)
                                {
                                    comboBoxExAdvTree.Text = comboBoxExAdvTree.Items[i].ToString();
                                }
                            }
                        }
                        if (customprop.CustomPropertyType == CustomPropertyTypes.TextPropertyWithMask)
                        {
                            // The cell text is copied in before the Mask is assigned. The custom
                            // button is hidden and the clear button shown. Select() then gives the
                            // box focus with the caret at the start.
                            e.Node.Cells[1].HostedControl = maskedTextBoxAdvTree;
                            e.Node.Cells[1].HostedControl.Height = 20;
                            maskedTextBoxAdvTree.Text = e.Node.Cells[1].Text;
                            maskedTextBoxAdvTree.ButtonCustom.Visible = false;
                            maskedTextBoxAdvTree.ButtonClear.Visible = true;
                            maskedTextBoxAdvTree.Mask = customprop.InputMask.ToString();
                            maskedTextBoxAdvTree.SelectionStart = 0;
                            maskedTextBoxAdvTree.Select();
                        }
                        if (customprop.CustomPropertyType == CustomPropertyTypes.BooleanCheckBox)
                        {
                            // Convert.ToBoolean accepts "True" or "False" in any case, which is
                            // the form checkBoxX1AdvTree_CheckedChanged writes back. Other text
                            // throws FormatException and ends in the outer catch.
                            e.Node.Cells[1].HostedControl = checkBoxX1AdvTree;
                            e.Node.Cells[1].HostedControl.Height = 20;
                            e.Node.Cells[1].HostedControl.Focus();
                            checkBoxX1AdvTree.Checked = Convert.ToBoolean(e.Node.Cells[1].Text);
                        }
                        if (customprop.CustomPropertyType == CustomPropertyTypes.CategoryList)
                        {
                            // The cell's Tag must hold a Category or null; any other type fails
                            // the cast. InitializeData is called only after the picker's text,
                            // selection and mapping type have been assigned.
                            e.Node.Cells[1].HostedControl = categoriesDropDownPicker1;
                            e.Node.Cells[1].HostedControl.Height = 20;
                            e.Node.Cells[1].HostedControl.Focus();
                            categoriesDropDownPicker1.TextValue = e.Node.Cells[1].Text;
                            categoriesDropDownPicker1.SelectedCategory = (Category)e.Node.Cells[1].Tag;
                            categoriesDropDownPicker1.CategoryMappingType = customprop.DomainMappingType;
                            categoriesDropDownPicker1.InitializeData();
                        }
                        if (customprop.CustomPropertyType == CustomPropertyTypes.DateTimePicker)
                        {
                            e.Node.Cells[1].HostedControl = dateTimeInputAdvTree;
                            e.Node.Cells[1].HostedControl.Height = 20;
                            e.Node.Cells[1].HostedControl.Focus();
                            // For this type InputMask holds a serialized DateTimePickerConfig. The
                            // fresh instance only supplies the target type to Deserialize and is
                            // then replaced by the result.
                            SydeVel.Interface.PropertyEditorControls.DateTimePickerConfig config = new SydeVel.Interface.PropertyEditorControls.DateTimePickerConfig();
                            config = (SydeVel.Interface.PropertyEditorControls.DateTimePickerConfig) IO.Serialization.Deserialize(customprop.InputMask , config.GetType());
                            dateTimeInputAdvTree.ButtonClear.Visible = config.ShowButtonClear;
                            dateTimeInputAdvTree.ButtonDropDown.Visible = config.ShowButtonDropDown;
                            dateTimeInputAdvTree.ShowUpDown = config.ShowUpDown;
                            // The config's DateTimeType is carried over to the editor's format by
                            // its underlying integer value, not by name.
                            dateTimeInputAdvTree.Format = (DevComponents.Editors.eDateTimePickerFormat)Convert.ToInt32(config.DateTimeType);
                            dateTimeInputAdvTree.CustomFormat = config.CustomFormat;
                        }
                        if (customprop.CustomPropertyType == CustomPropertyTypes.HTMLText)
                        {
                            // Only this type shows the text box's custom button, which opens
                            // TextEdit through textBoxX_AdvTree_ButtonCustomClick. Setting Text
                            // before hosting raises textBoxX_AdvTree_TextChanged, which copies the
                            // text into the selected node's cell.
                            textBoxX_AdvTree.SelectionStart = 0;
                            textBoxX_AdvTree.Text = e.Node.Cells[1].Text;
                            e.Node.Cells[1].HostedControl = textBoxX_AdvTree;
                            textBoxX_AdvTree.ButtonCustom.Visible = true;
                            e.Node.Cells[1].HostedControl.Focus();
                            e.Node.Cells[1].HostedControl.Height = 20;
                        }
                        // Builds the description markup: the name in bold, then a description
                        // paragraph, then the type with a "UserDefined." prefix.
                        labelX1.Text = "<b>" + customprop.Name + "</b><p>" + customprop.MetadataDescription + "</p>";
                        labelX1.Text += "<p><b>Property Type: </b>" + "UserDefined." + customprop.CustomPropertyType.ToString() + "</p>";
                        if (customprop.CustomPropertyType == CustomPropertyTypes.TextPropertyWithMask)
                        {
                            // Reads the mask back from the masked box, which the
                            // TextPropertyWithMask branch above has just set from InputMask.
                            labelX1.Text += "<p><b>Property Input Mask: </b>" + maskedTextBoxAdvTree.Mask.ToString() + "</p>";
                        }
                    }
                }
                else if (e.Node.Tag.GetType().ToString().Trim() == "SydeVel.MetaModel.Property")
                {
                    // The order of this chain matters. The two keyword names are matched by Name
                    // first, then the type checks LinkedDocument, MetadataLongText and NoKeyword.
                    // After that, any property with a non-null MetadataDescription is handled, so
                    // SourceProperty text appears only when the description is null.
                    if (((Property)e.Node.Tag).Name == "Keyword Comments")
                    {
                        textBoxX_AdvTree.SelectionStart = 0;
                        // These text box settings persist on the shared control until another
                        // branch changes them; the HTMLText branch sets neither MaxLength nor
                        // WordWrap. The custom button is hidden so the TextEdit dialog is not
                        // offered for keyword text.
                        textBoxX_AdvTree.MaxLength = 512;
                        textBoxX_AdvTree.Text = e.Node.Cells[1].Text;
                        textBoxX_AdvTree.ButtonCustom.Visible = false;
                        textBoxX_AdvTree.WordWrap = false;
                        e.Node.Cells[1].HostedControl = textBoxX_AdvTree;
                        e.Node.Cells[1].HostedControl.Height = 20;
                        e.Node.Cells[1].HostedControl.Focus();
                        labelX1.Text = "<b>Keyword Comments</b><p>Built-In Comments used to provide comments for an object. Maximum length 512 characters.</p>";
                    }
                    else if (((Property)e.Node.Tag).Name == "Keyword Description")
                    {
                        textBoxX_AdvTree.SelectionStart = 0;
                        textBoxX_AdvTree.Text = e.Node.Cells[1].Text;
                        textBoxX_AdvTree.MaxLength = 512;
                        textBoxX_AdvTree.WordWrap = false;
                        textBoxX_AdvTree.ButtonCustom.Visible = false;
                        e.Node.Cells[1].HostedControl = textBoxX_AdvTree;
                        e.Node.Cells[1].HostedControl.Height = 20;
                        e.Node.Cells[1].HostedControl.Focus();
                        labelX1.Text = "<b>Keyword Description</b><p>Built-In Keyword Description used for fast keyword searches. Maximum length 512 characters.</p>";
                    }
                    else if (((Property)e.Node.Tag).PropertyType == PropertyTypes.LinkedDocument)
                    {
                        // The part before the first '|' is shown as the description. For example,
                        // "Spec|file" gives "Spec", and a value with no '|' is shown whole.
                        string[] sp = ((Property)e.Node.Tag).Value.Split("|".ToCharArray());

                        labelX1.Text = "<b>" + ((Property)e.Node.Tag).Name + "</b><p>" + sp[0] + "</p>";
                        labelX1.Text += "<p><b>Property Type: </b>" + ((Property)e.Node.Tag).PropertyType + "</p>";
                    }
                    else if (((Property)e.Node.Tag).PropertyType == PropertyTypes.MetadataLongText)
                    {
                        labelX1.Text = "<b>" + ((Property)e.Node.Tag).Name + "</b><p>Built-in Long Text Body Property</p>";
                        labelX1.Text += "<p><b>Property Type: </b>" + ((Property)e.Node.Tag).PropertyType + "</p>";
                    }
                    else if (((Property)e.Node.Tag).PropertyType == PropertyTypes.NoKeyword)
                    {
                        labelX1.Text = "<b>" + ((Property)e.Node.Tag).Name + "</b><p>" + ((Property)e.Node.Tag).MetadataDescription + "</p>";
                        labelX1.Text += "<p><b>Property Type: </b>" + ((Property)e.Node.Tag).PropertyType + "</p>";
                    }
                    else if (((Property)e.Node.Tag).MetadataDescription != null)
                    {
                        labelX1.Text = "<b>" + ((Property)e.Node.Tag).Name + "</b><p>" + ((Property)e.Node.Tag).MetadataDescription + "</p>";
                    }
                    else if (((Property)e.Node.Tag).PropertyType == PropertyTypes.SourceProperty)
                    {
                        labelX1.Text = "<b>" + ((Property)e.Node.Tag).Name + "</b><p>Check source system for more info about this read-only property.</p>";
                    }
                    else
                    {
                        labelX1.Text = "<b>" + ((Property)e.Node.Tag).Name + "</b><p>No Property Description available.</p>";
                    }
                }
                else
                {
                    // Reached for a Tag of any type other than the two property classes.
                    labelX1.Text = "<b>Built in Property</b>";
                }
            }
            catch (Exception f)
            {
                MessageBox.Show(f.Message);
            }
        }

        /// <summary>
        /// Unhosts the editor from the node being left, so the shared editor controls are free for
        /// the next node. The label is cleared only when an editor was hosted. Any exception is
        /// ignored.
        /// </summary>
        private void advTreeProperties_AfterNodeDeselect(object sender, AdvTreeNodeEventArgs e)
        {
            try
            {
                if (e.Node.Cells[1].HostedControl != null)
                {
                    e.Node.Cells[1].HostedControl = null;
                    labelX1.Text = "";
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Cancels exactly one selection change after an editor key was pressed, because the flag
        /// is reset whether or not it cancelled. For example, typing in the text box and then
        /// clicking another node cancels that click, and a second click selects the node.
        /// </summary>
        private void advTreeProperties_BeforeNodeSelect(object sender, AdvTreeNodeCancelEventArgs e)
        {
            if (_CustomCellInEditMode)
            {
                e.Cancel = true;
            }
            _CustomCellInEditMode = false;
        }

        /// <summary>
        /// The Left key moves the selection to the previous sibling. On the first sibling the
        /// selection stays.
        /// </summary>
        private void advTreeProperties_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Any key turns the selection box off, including on the group headings where
            // AfterNodeSelect turned it on.
            advTreeProperties.SelectionBox = false;
            if (e.KeyCode == Keys.Left)
            {
                if (advTreeProperties.SelectedNode != null && advTreeProperties.SelectedNode.PrevNode != null)
                {
                    advTreeProperties.SelectedNode = advTreeProperties.SelectedNode.PrevNode;
                }
            }
        }

        /// <summary>
        /// Every key ends marked as handled. Up, Down and Tab also suppress their KeyPress, so the
        /// tree does not act on them itself.
        /// </summary>
        private void advTreeProperties_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Left) || (e.KeyCode == Keys.Right))
            {
                e.Handled = true;
            }
            if ((e.KeyCode == Keys.Up) || (e.KeyCode == Keys.Down))
            {
                e.SuppressKeyPress = true;
            }
            e.Handled = true;
            if (e.KeyCode == Keys.Tab)
            {
                e.SuppressKeyPress = true;
            }
        }

        private void advTreeProperties_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every typed character is marked handled, so none reaches the tree's own character
            // processing.
            e.Handled = true;
        }

        /// <summary>
        /// Acts only when the selected node holds a CustomProperty. It opens the modal TextEdit
        /// dialog prefilled with the cell's text, with Cells[0] naming the property in the title.
        /// On OK the text is normalised, the dirty flag is set only if the text changed, and the
        /// result goes into the cell and the text box. The caret is reset whether the dialog was
        /// accepted or cancelled.
        /// </summary>
        private void textBoxX_AdvTree_ButtonCustomClick(object sender, EventArgs e)
        {
            if (advTreeProperties.SelectedNode.Tag.GetType().ToString().Trim() == "SydeVel.MetaModel.CustomProperty")
            {
                TextEdit frm = new TextEdit();
                frm.LongText = advTreeProperties.SelectedNode.Cells[1].Text.ToString();
                frm.Text = "Edit Custom Property Value - " + advTreeProperties.SelectedNode.Cells[0].Text.ToString();
                frm.ShowDialog(this);
                if (frm.DialogResult == DialogResult.OK)
                {
                    #region HTML FIX
                    //Perform the HTML fix
                    string strBODY = frm.LongText.Replace("<STRONG>", "<b>");
                    // Replace is ordinal and case-sensitive, so only these exact uppercase
                    // spellings change. For example, "<STRONG>Hi</STRONG>" becomes "<b>Hi</b>",
                    // while "<Strong>" is left as it is.
                    strBODY = strBODY.Replace("</STRONG>", "</b>");
                    strBODY = strBODY.Replace("<B>", "<b>");
                    strBODY = strBODY.Replace("</B>", "</b>");
                    strBODY = strBODY.Replace("<P>", "<p>");
                    strBODY = strBODY.Replace("</P>", "</p>");
                    strBODY = strBODY.Replace("<P>", "<p>");
                    strBODY = strBODY.Replace("</P>", "</p>");
                    strBODY = strBODY.Replace("<I>", "<i>");
                    strBODY = strBODY.Replace("</I>", "</i>");
                    strBODY = strBODY.Replace("<U>", "<u>");
                    strBODY = strBODY.Replace("</U>", "</u>");
                    strBODY = strBODY.Replace("<P>", "<p>");
                    strBODY = strBODY.Replace("</P>", "</p>");
                    strBODY = strBODY.Replace("FONT", "font");
                    strBODY = strBODY.Replace("COLOR", "color");
                    strBODY = strBODY.Replace("FACE", "face");
                    strBODY = strBODY.Replace("<A>", "<A>");
                    strBODY = strBODY.Replace("</A>", "</A>");
                    strBODY = strBODY.Replace("HREF", "href");
                    strBODY = strBODY.Replace("NAME", "name");
                    strBODY = strBODY.Replace("<DIV>", "<div>");
                    strBODY = strBODY.Replace("</DIV>", "</Div>");
                    #endregion


                    //See if this has been changed so we can set the dirty flag
                    if (!advTreeProperties.SelectedNode.Cells[1].Text.Equals(strBODY))
                    {
                        SetDirty(true);
                    }

                    // The cell is written before the text box, so the TextChanged handler raised
                    // by the next line finds equal text and does not set the flag again.
                    advTreeProperties.SelectedNode.Cells[1].Text = strBODY;
                    textBoxX_AdvTree.Text = strBODY;
                }
                textBoxX_AdvTree.SelectionStart = 0;
                textBoxX_AdvTree.SelectionLength = 0;
            }
        }

        /// <summary>
        /// Mirrors the tree's KeyDown for the hosted text box. Every key is marked handled, and Up,
        /// Down and Tab suppress KeyPress; caret movement is done by hand in PreviewKeyDown
        /// instead.
        /// </summary>
        private void textBoxX_AdvTree_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Left) || (e.KeyCode == Keys.Right))
            {
                e.Handled = true;
            }
            if ((e.KeyCode == Keys.Up) || (e.KeyCode == Keys.Down))
            {
                e.SuppressKeyPress = true;
            }
            e.Handled = true;
            if (e.KeyCode == Keys.Tab)
            {
                e.SuppressKeyPress = true;
            }
        }

        private void textBoxX_AdvTree_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Any key in the box sets edit mode, so the tree's BeforeNodeSelect blocks the next
            // selection change. esp records the caret before any change is made below.
            _CustomCellInEditMode = true;

            int esp = 0;
            esp = textBoxX_AdvTree.SelectionStart;

            if ((e.KeyCode == Keys.Right) || (e.KeyCode == Keys.Down))
            {
                // Moves the caret forward one place. For example, with the caret at 3 in "abcdef"
                // it moves to 4.
                textBoxX_AdvTree.SelectionStart = textBoxX_AdvTree.SelectionStart + 1;
            }

            if (e.KeyCode == Keys.Delete)
            {
                // Removes the character after the caret only when one exists, then restores the
                // caret, because replacing Text moves it. For example, "abc" with the caret at 1
                // becomes "ac" with the caret back at 1. The Text change also writes the cell
                // through TextChanged.
                if (textBoxX_AdvTree.Text.Length > esp)
                {
                    textBoxX_AdvTree.Text = textBoxX_AdvTree.Text.Remove(esp, 1);
                }
                if (textBoxX_AdvTree.Text.Length >= esp)
                {
                    textBoxX_AdvTree.SelectionStart = esp;
                }
            }

            if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Up)
            {
                // Moves the caret back one place, but never below 0.
                if (textBoxX_AdvTree.SelectionStart > 0)
                {
                    textBoxX_AdvTree.SelectionStart = textBoxX_AdvTree.SelectionStart - 1;
                }
            }

            if (e.KeyCode == Keys.End)
            {
                textBoxX_AdvTree.SelectionStart = textBoxX_AdvTree.Text.Length;
            }

            if (e.KeyCode == Keys.Home)
            {
                textBoxX_AdvTree.SelectionStart = 0;
            }

            if (e.KeyCode == Keys.Return)
            {
                // Sends Shift+Tab synchronously to move focus backwards. When the focused control
                // is still this text box, that keystroke reaches the Shift+Tab check below and
                // clears edit mode.
                SendKeys.SendWait("+{TAB}");
            }
            if (e.KeyCode == Keys.Tab && e.Shift == true)
            {
                // Shift+Tab ends edit mode, so the tree's next selection change is not cancelled.
                _CustomCellInEditMode = false;
            }
        }

        private void comboBoxExAdvTree_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Combo navigation is done here: F4 opens the list, and Return or Escape closes it.
            // The arrow keys step SelectedIndex within 0 to Count-1. For example, with 3 items at
            // index 2, Down stays at 2. With no selection (-1), Down goes to 0 and Up stays at -1.
            // Each step changes Text, so comboBoxExAdvTree_TextChanged writes the cell.
            _CustomCellInEditMode = true;
            if (e.KeyCode == Keys.F4)
            {
                comboBoxExAdvTree.DroppedDown = true;
            }
            if (e.KeyCode == Keys.Return)
            {
                comboBoxExAdvTree.DroppedDown = false;
            }
            if ((e.KeyCode == Keys.Right) || (e.KeyCode == Keys.Down))
            {
                if (comboBoxExAdvTree.SelectedIndex < comboBoxExAdvTree.Items.Count - 1)
                {
                    comboBoxExAdvTree.SelectedIndex = comboBoxExAdvTree.SelectedIndex + 1;
                }
            }

            if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Up)
            {
                if (comboBoxExAdvTree.SelectedIndex >= 1)
                {
                    comboBoxExAdvTree.SelectedIndex = comboBoxExAdvTree.SelectedIndex - 1;
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                comboBoxExAdvTree.DroppedDown = false;
            }
            if (e.KeyCode == Keys.Tab && e.Shift == true)
            {
                _CustomCellInEditMode = false;
            }
        }

        /// <summary>
        /// Swallows every key and its KeyPress, so the list changes only through the stepping in
        /// PreviewKeyDown and typed characters do not alter the text.
        /// </summary>
        private void comboBoxExAdvTree_KeyDown(object sender, KeyEventArgs e)
        {
            e.SuppressKeyPress = true;
            e.Handled = true;
        }

        private void comboBoxExAdvTree_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Builds the property to show in the Browser viewer. A Property tag is passed as it is.
        /// For a CustomProperty tag, its embedded property object is the same reference, so setting
        /// PropertyType to UserDefined and Name here changes the object held by the tag. A null Tag
        /// leaves a fresh Property. The wait cursor is restored on both success and failure, and
        /// exceptions are discarded.
        /// </summary>
        private void advTreeProperties_NodeDoubleClick(object sender, TreeNodeMouseEventArgs e)
        {
            try
            {
                //Turn on wait cursor
                this.Cursor = Cursors.WaitCursor;

                //Grab the Property Object
                Property adhocproperty = new Property();
                CustomProperty customProp = new CustomProperty();
                if (e.Node.Tag != null)
                {
                    if (e.Node.Tag.GetType().ToString().Trim() == "SydeVel.MetaModel.Property")
                    {
                        adhocproperty = (Property)e.Node.Tag;
                    }
                    //Grab Custom Property Object
                    if (e.Node.Tag != null)
                    {
                        if (e.Node.Tag.GetType().ToString().Trim() == "SydeVel.MetaModel.CustomProperty")
                        {
                            adhocproperty = ((CustomProperty)e.Node.Tag).property;
                            adhocproperty.PropertyType = SydeVel.MetaModel.PropertyTypes.UserDefined;
                            customProp = (CustomProperty)e.Node.Tag;
                            adhocproperty.Name = customProp.Name;
                        }
                    }
                }

                //Open Property Viewer
                Browser viewer = new Browser();
                // The choice rests on PropertyType alone: any property typed UserDefined is shown
                // through the CustomProperty overload with customProp.
                if (adhocproperty.PropertyType == PropertyTypes.UserDefined)
                {
                    viewer.ShowPropertyViewer(MetadataObject, customProp, this);
                }
                else
                {
                    viewer.ShowPropertyViewer(MetadataObject, adhocproperty, this);
                }
                this.Cursor = Cursors.Default;
            }
            catch
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void advTreeProperties_MarkupLinkClick_1(object sender, DevComponents.AdvTree.MarkupLinkClickEventArgs e)
        {
            // The "SeeAlsoMarkup" link opens the add-link dialog. Any other href that is an
            // absolute address is passed, quoted, to the default browser after the user confirms.
            if (e.HRef == "SeeAlsoMarkup")
            {
                SydeVel.Studio.MetaModelDesignerDialogs.FormAddLink frm = new MetaModelDesignerDialogs.FormAddLink();
                frm.CurrentObject = this._MetadataObject.Clone();
                frm.ShowDialog(this);
                // RefreshLinks runs once the dialog closes, whatever its result.
                RefreshLinks();
            }
            else
            {
                if (MessageBox.Show(this, "Do you wish to open this link using your default browser?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question)== DialogResult.Yes)
                {
                    Uri linkUri;
                    // A relative or malformed href, such as one with no scheme, stops here after
                    // the user has already answered Yes, and nothing is started.
                    if (!Uri.TryCreate(e.HRef, UriKind.Absolute, out linkUri))
                    {
                        return;
                    }
                    Process p = new Process();
                    p.StartInfo.FileName = Interface.DataAccess.GetDefaultBrowserPath();
                    // The address is wrapped in quotes so the browser receives it as one argument.
                    // AbsoluteUri also escapes spaces as %20.
                    p.StartInfo.Arguments = "\"" + linkUri.AbsoluteUri + "\"";
                    p.Start();
                }
            }
        }

        /// <summary>
        /// Each editor's change handler follows the same pattern. It sets the dirty flag only when
        /// the value really differs from the cell, and then copies the value into Cells[1] of the
        /// selected node. The editors are also cleared while the tree is refilled, when no node may
        /// be selected: then there is no cell to copy to.
        /// </summary>
        private void textBoxX_AdvTree_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (advTreeProperties.SelectedNode.Cells[1].Text != textBoxX_AdvTree.Text)
                {
                    SetDirty(true);
                }
                // The copy is unconditional, and the flag is only ever set here, never cleared.
                // Rewriting a cell with its own text leaves _IsDirty as it was.
                advTreeProperties.SelectedNode.Cells[1].Text = textBoxX_AdvTree.Text;
            }
            catch (Exception x)
            {
                string error = x.Message.ToString();
            }
        }

        private void comboBoxExAdvTree_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Only non-null combo text is compared and copied into the cell.
                if (comboBoxExAdvTree.Text != null)
                {
                    if (advTreeProperties.SelectedNode.Cells[1].Text != comboBoxExAdvTree.Text)
                    {
                        SetDirty(true);
                    }
                    advTreeProperties.SelectedNode.Cells[1].Text = comboBoxExAdvTree.Text;
                }
            }
            catch (Exception)
            {
            }
        }

        private void categoriesDropDownPicker1_TextSelectionChanged(object sender, EventArgs e)
        {
            // Uses the selected category's Name, not the picker's TextValue. With no category
            // selected, neither the cell nor the flag changes.
            if (categoriesDropDownPicker1.SelectedCategory != null)
            {
                if (advTreeProperties.SelectedNode.Cells[1].Text != categoriesDropDownPicker1.SelectedCategory.Name)
                {
                    SetDirty(true);
                }
                advTreeProperties.SelectedNode.Cells[1].Text = categoriesDropDownPicker1.SelectedCategory.Name;
            }
        }

        private void maskedTextBoxAdvTree_TextChanged(object sender, EventArgs e)
        {
            if (advTreeProperties.SelectedNode == null)
                return;
            if (advTreeProperties.SelectedNode.Cells[1].Text != maskedTextBoxAdvTree.Text)
            {
                SetDirty(true);
            }
            advTreeProperties.SelectedNode.Cells[1].Text = maskedTextBoxAdvTree.Text;
        }

        private void integerInputAdvTree_ValueChanged(object sender, EventArgs e)
        {
            if (advTreeProperties.SelectedNode == null)
                return;
            if (advTreeProperties.SelectedNode.Cells[1].Text != integerInputAdvTree.Value.ToString())
            {
                SetDirty(true);
            }
            // The cell holds the integer formatted by ToString with the current culture.
            advTreeProperties.SelectedNode.Cells[1].Text = integerInputAdvTree.Value.ToString();
        }

        private void checkBoxX1AdvTree_CheckedChanged(object sender, EventArgs e)
        {
            if (advTreeProperties.SelectedNode == null)
                return;
            if (advTreeProperties.SelectedNode.Cells[1].Text != checkBoxX1AdvTree.Checked.ToString())
            {
                SetDirty(true);
            }
            // Writes "True" or "False", the form that Convert.ToBoolean reads back in
            // AfterNodeSelect.
            advTreeProperties.SelectedNode.Cells[1].Text = checkBoxX1AdvTree.Checked.ToString();
        }

        private void dateTimeInputAdvTree_TextChanged(object sender, EventArgs e)
        {
            if (advTreeProperties.SelectedNode == null)
                return;
            // The cell gets Value.ToString() in the default current-culture format, not the
            // CustomFormat shown in the control. Because the comparison is on strings, cell text
            // stored in another format counts as a change.
            if (advTreeProperties.SelectedNode.Cells[1].Text != dateTimeInputAdvTree.Value.ToString())
            {
                SetDirty(true);
            }
            advTreeProperties.SelectedNode.Cells[1].Text = dateTimeInputAdvTree.Value.ToString();
        }

        /// <summary>
        /// Opens the object type editor for the current object's type, looked up in REPOS by
        /// ObjectTypeID. The property list is not reloaded afterwards; the message asks the user to
        /// refresh.
        /// </summary>
        private void ShowPropertiesEditor()
        {
            SydeVel.Studio.MetaModelDesignerDialogs.ObjectTypeEditor frm = new SydeVel.Studio.MetaModelDesignerDialogs.ObjectTypeEditor();
            frm = new MetaModelDesignerDialogs.ObjectTypeEditor();
            frm.ObjectType = this.REPOS.GetObjectType(_MetadataObject.ObjectTypeID);
            frm.Text = "Object Type - " + _MetadataObject.ObjectTypeName;
            frm.ShowDialog(this);
            MessageBox.Show("After Properties Editor is Closed add any new Properties to list refresh Properties");
        }

        /// <summary>
        /// Opens the input mask dialog for the current object's type. As with the other designer
        /// dialogs, the list is refreshed only by the user afterwards.
        /// </summary>
        private void ShowSimpleTextProperty()
        {
            SydeVel.Studio.MetaModelDesignerDialogs.FormInputMask frm = new SydeVel.Studio.MetaModelDesignerDialogs.FormInputMask();
            frm.ObjectType = this.REPOS.GetObjectType(_MetadataObject.ObjectTypeID);
            frm.ShowDialog(this);
            MessageBox.Show("After Properties Editor is Closed add any new Properties to list refresh Properties");
        }

        /// <summary>
        /// Same flow as the "SeeAlsoMarkup" link: the dialog receives the result of Clone, and
        /// RefreshLinks runs after it closes.
        /// </summary>
        private void ShowSeeAlsoLinks()
        {
            SydeVel.Studio.MetaModelDesignerDialogs.FormAddLink frm = new SydeVel.Studio.MetaModelDesignerDialogs.FormAddLink();
            frm.CurrentObject = this._MetadataObject.Clone();
            frm.ShowDialog(this);
            RefreshLinks();
        }

        /// <summary>
        /// Opens the property builder wizard for the current object's type, then reminds the user
        /// to refresh the list.
        /// </summary>
        private void ShowCustomPropertyWizard()
        {
            SydeVel.Studio.Wizards.PropertyBuilderWizard frm = new SydeVel.Studio.Wizards.PropertyBuilderWizard();
            frm.ObjectType = this.REPOS.GetObjectType(_MetadataObject.ObjectTypeID);
            frm.ShowDialog(this);
            MessageBox.Show("After Properties Editor is Closed add any new Properties to list refresh Properties");
        }

        /// <summary>
        /// BodyEditor receives the _MetadataObject reference itself rather than a Clone, and
        /// nothing is refreshed after it closes.
        /// </summary>
        private void ShowBodyEditor()
        {
            BodyEditor frm = new BodyEditor();
            frm.MetadataObject = _MetadataObject;
            frm.ShowDialog(this);
        }

        /// <summary>
        /// Asks for confirmation only when there are unsaved changes, and anything but OK leaves
        /// everything as it is. SetDirty(false) comes after InitializeProperties so that any flag
        /// set by editor change handlers while the tree is refilled is cleared.
        /// </summary>
        private void toolStripButtonPropertiesEditorRefresh_Click(object sender, EventArgs e)
        {
            if (_IsDirty)
            {
                if (MessageBox.Show(this, "All Unsaved changes will be lost. Are you sure you wish to refresh all properties?", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                {
                    return;
                }
            }
            InitializeProperties();
            SetDirty(false);
        }

        /// <summary>
        /// The single place that keeps _IsDirty and the save button's Enabled state in step. Every
        /// path that marks or clears changes goes through it.
        /// </summary>
        private void SetDirty(Boolean b)
        {
            _IsDirty = b;
            toolStripButton_SaveAllChanges.Enabled = b;
        }

        #region Menu Related Functions

        /// <summary>
        /// The menu handlers delegate to the Show methods above. The LinkedDocument item opens the
        /// same see-also dialog as the markup link.
        /// </summary>
        private void ToolStripDropDownNew_SimpleText_Click(object sender, EventArgs e)
        {
            ShowSimpleTextProperty();
        }

        private void ToolStripDropDownNew_LinkedDocument_Click(object sender, EventArgs e)
        {
            ShowSeeAlsoLinks();
        }

        private void ToolStripDropDownNew_CustomPropertyWizard_Click(object sender, EventArgs e)
        {
            ShowCustomPropertyWizard();
        }

        /// <summary>
        /// The mapping wizard receives only the current object's ID, and nothing is refreshed after
        /// it closes.
        /// </summary>
        private void ToolStripDropDownNew_MappingWizard_Click(object sender, EventArgs e)
        {
            SydeVel.Studio.Wizards.MappingWizard frm = new SydeVel.Studio.Wizards.MappingWizard();
            frm.CurrentObjectId = _MetadataObject.ID;
            frm.ShowDialog(this);
        }

        #endregion
    }

}
