/*
 * Handles the date/time and boolean pages of the property builder wizard by keeping the setup
 * controls and their preview controls in step. On the date/time page, the format combo, the
 * custom-format text box and three checkboxes push the same settings onto the Design and Finish
 * pickers. A help link shows the custom-format reference file in a read-only dialog. On the
 * boolean page, the radio buttons switch between a checkbox style and a dropdown filled with
 * Yes/No or True/False, and double-clicking either dropdown flips its shown value.
 */
#region Using

using System;
using System.IO;
using System.Windows.Forms;
using DevComponents.Editors;
using SydeVel.ApplicationFramework;
using SydeVel.Studio.Dialogs;

#endregion

namespace SydeVel.Studio.Wizards {
    public partial class PropertyBuilderWizard : Form {
        /// <summary>
        /// The combo index picks the picker format. Index 0 is custom: it reveals the custom-format
        /// label, text box and help link, sets the Design picker to Custom, and returns early.
        /// Indexes 1 to 4 hide those controls and set Long, Time, Short and ShortTime on both
        /// pickers. Any other index, such as -1 when nothing is selected, only hides the custom
        /// controls and leaves the formats as they were.
        /// </summary>
        private void comboBoxExDateTime_SelectedIndexChanged(object sender, EventArgs e) {
            if (comboBoxExDateTime.SelectedIndex == 0) {
                labelXCustomDateTime.Visible = true;
                textBoxXCustomDateTime.Visible = true;

                linkLabelCustomDateTimeFormat.Visible = true;

                dateTimeInputDesign.Format = eDateTimePickerFormat.Custom;
                return;
            }

            linkLabelCustomDateTimeFormat.Visible = false;
            labelXCustomDateTime.Visible = false;
            textBoxXCustomDateTime.Visible = false;

            if (comboBoxExDateTime.SelectedIndex == 1) {
                dateTimeInputDesign.Format = eDateTimePickerFormat.Long;
                dateTimeInputFinish.Format = eDateTimePickerFormat.Long;
            }
            if (comboBoxExDateTime.SelectedIndex == 2) {
                dateTimeInputDesign.Format = eDateTimePickerFormat.Time;
                dateTimeInputFinish.Format = eDateTimePickerFormat.Time;
            }
            if (comboBoxExDateTime.SelectedIndex == 3) {
                dateTimeInputDesign.Format = eDateTimePickerFormat.Short;
                dateTimeInputFinish.Format = eDateTimePickerFormat.Short;
            }
            if (comboBoxExDateTime.SelectedIndex == 4) {
                dateTimeInputDesign.Format = eDateTimePickerFormat.ShortTime;
                dateTimeInputFinish.Format = eDateTimePickerFormat.ShortTime;
            }
        }

        /// <summary>
        /// Runs once the text box has passed validation, so the pattern is applied when focus
        /// leaves it. The same text goes to both pickers, and any exception raised while assigning
        /// is shown as a warning instead of propagating.
        /// </summary>
        private void textBoxXCustomDateTime_Validated(object sender, EventArgs e) {
            try {
                dateTimeInputDesign.CustomFormat = textBoxXCustomDateTime.Text.ToString();
                dateTimeInputFinish.CustomFormat = textBoxXCustomDateTime.Text.ToString();
            }
            catch {
                MessageBox.Show(this, "Invalid Custom Format!. Check syntax", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Reads DateTimeFormat.htm from the configured include folder and shows its whole text in
        /// a read-only TextEdit dialog. The path is joined by plain concatenation, so IncludeFolder
        /// must already end with a separator.
        /// </summary>
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            var dialog = new TextEdit();
            dialog.IsReadOnly = true;
            dialog.Text = "Custom Property Mask Help";
            var input = new StreamReader(Configuration.IncludeFolder + "DateTimeFormat.htm");
            string file = input.ReadToEnd();
            input.Close();
            dialog.LongText = file;
            dialog.ShowDialog();
        }

        /// <summary>
        /// Checked shows the up/down spinner on both pickers, and unchecked removes it from both.
        /// </summary>
        private void checkBoxXShowUpDown_CheckedChanged(object sender, EventArgs e) {
            if (checkBoxXShowUpDown.Checked) {
                dateTimeInputDesign.ShowUpDown = true;
                dateTimeInputFinish.ShowUpDown = true;
            }
            else {
                dateTimeInputDesign.ShowUpDown = false;
                dateTimeInputFinish.ShowUpDown = false;
            }
        }

        /// <summary>
        /// Shows or hides the drop-down button on both pickers together.
        /// </summary>
        private void checkBoxXShowDropDown_CheckedChanged(object sender, EventArgs e) {
            if (checkBoxXShowDropDown.Checked) {
                dateTimeInputDesign.ButtonDropDown.Visible = true;
                dateTimeInputFinish.ButtonDropDown.Visible = true;
            }
            else {
                dateTimeInputDesign.ButtonDropDown.Visible = false;
                dateTimeInputFinish.ButtonDropDown.Visible = false;
            }
        }

        /// <summary>
        /// Shows or hides the clear button on both pickers together.
        /// </summary>
        private void checkBoxXShowButtonClear_CheckedChanged(object sender, EventArgs e) {
            if (checkBoxXShowButtonClear.Checked) {
                dateTimeInputDesign.ButtonClear.Visible = true;
                dateTimeInputFinish.ButtonClear.Visible = true;
            }
            else {
                dateTimeInputDesign.ButtonClear.Visible = false;
                dateTimeInputFinish.ButtonClear.Visible = false;
            }
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e) {
        }

        private void wizardPageBoolean_Click(object sender, EventArgs e) {
        }

        /// <summary>
        /// The first and second radio options act alike: they show the checkbox style already
        /// checked and hide the editing dropdown.
        /// </summary>
        private void radioButton1_Click(object sender, EventArgs e) {
            checkBoxBoolean.Visible = true;
            checkBoxBoolean.Checked = true;
            comboBoxExYesNoDropDown.Visible = false;
        }

        private void radioButton2_Click(object sender, EventArgs e) {
            checkBoxBoolean.Visible = true;
            checkBoxBoolean.Checked = true;
            comboBoxExYesNoDropDown.Visible = false;
        }

        /// <summary>
        /// Switches to the dropdown style. It hides both checkboxes, shows both dropdowns and
        /// refills each with Yes and No. Clearing first keeps repeated clicks from stacking
        /// duplicate items.
        /// </summary>
        private void radioButton3_Click(object sender, EventArgs e) {
            checkBoxBoolean.Visible = false;
            checkBoxBooleanPreview.Visible = false;
            comboBoxExYesNoDropDown.Visible = true;
            comboBoxExBooleanDropDownPreview.Visible = true;
            comboBoxExYesNoDropDown.Items.Clear();
            comboBoxExYesNoDropDown.Items.AddRange(new object[] {"Yes", "No"});
            comboBoxExBooleanDropDownPreview.Visible = true;
            comboBoxExBooleanDropDownPreview.Items.Clear();
            comboBoxExBooleanDropDownPreview.Items.AddRange(new object[] {"Yes", "No"});
        }

        /// <summary>
        /// Same switch as radioButton3_Click, but both dropdowns are filled with True and False.
        /// </summary>
        private void radioButton4_Click(object sender, EventArgs e) {
            checkBoxBoolean.Visible = false;
            checkBoxBooleanPreview.Visible = false;
            comboBoxExYesNoDropDown.Visible = true;
            comboBoxExBooleanDropDownPreview.Visible = true;
            comboBoxExYesNoDropDown.Items.Clear();
            comboBoxExYesNoDropDown.Items.AddRange(new object[] {"True", "False"});
            comboBoxExBooleanDropDownPreview.Visible = true;
            comboBoxExBooleanDropDownPreview.Items.Clear();
            comboBoxExBooleanDropDownPreview.Items.AddRange(new object[] {"True", "False"});
        }

        /// <summary>
        /// Double-clicking flips the selected text. Yes becomes No, True becomes False and False
        /// becomes True. Anything else, including No or an empty selection, becomes Yes, so Yes/No
        /// text cycles Yes, No, Yes.
        /// </summary>
        private void comboBoxExBooleanDropDownPreview_MouseDoubleClick(object sender, MouseEventArgs e) {
            if (comboBoxExBooleanDropDownPreview.SelectedText == "Yes")
                comboBoxExBooleanDropDownPreview.SelectedText = "No";
            else if (comboBoxExBooleanDropDownPreview.SelectedText == "True")
                comboBoxExBooleanDropDownPreview.SelectedText = "False";
            else if (comboBoxExBooleanDropDownPreview.SelectedText == "False")
                comboBoxExBooleanDropDownPreview.SelectedText = "True";
            else
                comboBoxExBooleanDropDownPreview.SelectedText = "Yes";
        }

        /// <summary>
        /// Applies the same flip rules as the preview dropdown to the editing dropdown.
        /// </summary>
        private void comboBoxExYesNoDropDown_MouseDoubleClick(object sender, MouseEventArgs e) {
            if (comboBoxExYesNoDropDown.SelectedText == "Yes")
                comboBoxExYesNoDropDown.SelectedText = "No";
            else if (comboBoxExYesNoDropDown.SelectedText == "True")
                comboBoxExYesNoDropDown.SelectedText = "False";
            else if (comboBoxExYesNoDropDown.SelectedText == "False")
                comboBoxExYesNoDropDown.SelectedText = "True";
            else
                comboBoxExYesNoDropDown.SelectedText = "Yes";
        }

        /// <summary>
        /// Disposes the designer component container only when disposing is true and it exists;
        /// base.Dispose runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
