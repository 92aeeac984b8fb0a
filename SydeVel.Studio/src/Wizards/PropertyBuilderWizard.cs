/*
 * A Windows Forms wizard collects the definition of one custom property for an object type and
 * saves it through the repository. The caller assigns ObjectType before the form is shown, and
 * Load closes the form at once if that type is flagged deleted. On the first page the user names
 * the property and picks its kind. The page-changing handler then checks the name against stored
 * properties, fills the shared _Property record and jumps to the page for that kind. Leaving a
 * kind's page by Next copies its settings into _Property and fills that path's summary control.
 * Finish writes _Property and closes the form whatever the outcome.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SydeVel.API;
using SydeVel.ApplicationFramework;

namespace SydeVel.Studio.Wizards
{
    public partial class PropertyBuilderWizard : Form
    {            
        /// <summary>
        /// Used only when Finish is pressed, to store the property assembled across the pages.
        /// </summary>
        Repository REPO = new Repository();
        /// <summary>
        /// Record built up page by page. The first page sets its owner, name, description, required
        /// flag and kind, and later pages add InputMask, ValidValues or DomainMappingType. Each
        /// wizard starts with a new empty object, and Property exposes it so a caller can read what
        /// was saved after the form closes.
        /// </summary>
        SydeVel.MetaModel.CustomProperty _Property = new SydeVel.MetaModel.CustomProperty();

        /// <summary>
        /// Must be assigned before the form loads, because both Load and the first page's Next
        /// handler read it. Setting it also puts the type's name into the window caption.
        /// </summary>
        public SydeVel.MetaModel.ObjectType ObjectType
        {
            get { return _ObjectType; }
            set
            {
                _ObjectType = value;
                Text = "Property Builder Wizard - " + _ObjectType.Name;
            }
        }

        /// <summary>
        /// Replacing the record is allowed, but each field the wizard handles is overwritten when
        /// the matching page is left by Next.
        /// </summary>
        public SydeVel.MetaModel.CustomProperty Property
        {
            get { return _Property; }
            set { _Property = value; }
        }
        
        public PropertyBuilderWizard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Backing field for ObjectType. It stays null until the caller sets the property.
        /// </summary>
        SydeVel.MetaModel.ObjectType _ObjectType;

        /// <summary>
        /// Controls of the wizard pages. The handlers below read their values directly at the
        /// moment Next or Finish is pressed, not as the user types.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Wizard wizard1;
        private DevComponents.DotNetBar.WizardPage wizardPage1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private DevComponents.DotNetBar.WizardPage wizardPage_PropertyMain;
        private System.Windows.Forms.GroupBox groupBoxObjectName;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxCustomPropertyDescscription;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxCustomPropertyName;
        private DevComponents.DotNetBar.LabelX labelArtifactName;
        private DevComponents.Editors.ComboItem comboItemTextWithMask;
        private DevComponents.Editors.ComboItem comboItemCategoryPicker;
        private DevComponents.Editors.ComboItem comboItemValidValuesList;
        private DevComponents.Editors.ComboItem comboItemTextProperty;
        private DevComponents.DotNetBar.WizardPage wizardPagePropertyValidValues;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxCustomPropertyRequired;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevComponents.DotNetBar.ButtonX buttonAdd;
        private DevComponents.DotNetBar.ButtonX buttonRemove;
        private DevComponents.DotNetBar.LabelX labelX3;
        private System.Windows.Forms.ListBox listBoxValidValues;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxValidValue;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.WizardPage wizardPageInputMask;
        private DevComponents.DotNetBar.Controls.ListViewEx listViewEx1;
        private DevComponents.DotNetBar.Controls.MaskedTextBoxAdv maskedTextBoxAdv_CustomPropertyMask;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_Mask;
        private System.Windows.Forms.ColumnHeader columnHeaderMaskDescription;
        private System.Windows.Forms.ColumnHeader columnHeaderDataFormat;
        private System.Windows.Forms.ColumnHeader columnHeaderValidatingType;
        private DevComponents.DotNetBar.WizardPage wizardPageCategoryPicker;
        private DevComponents.Editors.ComboItem comboItemDateTimePicker;
        private DevComponents.DotNetBar.WizardPage wizardPagePropertyValidValuesComplete;
        private DevComponents.DotNetBar.WizardPage wizardPageInputMaskComplete;
        private DevComponents.DotNetBar.WizardPage wizardPageCategoryPickerComplete;
        private DevComponents.DotNetBar.WizardPage wizardPageTextPropertyFinsh;
        internal System.Windows.Forms.Label Label8;
        private DevComponents.DotNetBar.WizardPage wizardPageCateogoryPickerComplete;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxPropertyValidValuesPreview;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.Editors.ComboItem comboItem4;
        private DevComponents.Editors.ComboItem comboItem5;
        internal System.Windows.Forms.Label label7;
        private PropertySummary propertySummaryValidValues;
        private DevComponents.DotNetBar.Controls.MaskedTextBoxAdv maskedTextBoxAdvPreview;
        private PropertySummary propertySummaryMask;
        internal System.Windows.Forms.Label label9;
        internal System.Windows.Forms.Label label10;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX7;
        private PropertySummary propertySummaryTextPreview;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.Label label11;
        private SydeVel.HTMLEditor.Editor.HtmlEditorControl htmlEditorControl_HTMLEditor;
        private DevComponents.DotNetBar.LabelX labelX6;
        internal System.Windows.Forms.Label label6;
        internal System.Windows.Forms.Label label12;
        private DevComponents.DotNetBar.LabelX labelX9;
        private PropertySummary propertySummaryCategoryPicker;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.ButtonX buttonX1CategoryPickerRefresh;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExCategoryFilter;
        private DevComponents.Editors.ComboItem comboItem6;
        private DevComponents.Editors.ComboItem comboItem7;
        private DevComponents.Editors.ComboItem comboItem8;
        private DevComponents.Editors.ComboItem comboItem9;
        private DevComponents.Editors.ComboItem comboItem10;
        private DevComponents.Editors.ComboItem comboItem11;
        private DevComponents.DotNetBar.WizardPage wizardPageDateTimeInput;
        private DevComponents.DotNetBar.WizardPage wizardPageDateTimePickerComplete;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateTimeInputFinish;
        private PropertySummary propertySummaryDateTime;
        private DevComponents.DotNetBar.LabelX labelX12;
        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.Label label13;
        private DevComponents.DotNetBar.LabelX labelX14;
        private DevComponents.DotNetBar.LabelX labelXCustomDateTime;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxXCustomDateTime;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExDateTime;
        private DevComponents.Editors.ComboItem comboItem12;
        private DevComponents.Editors.ComboItem comboItem13;
        private DevComponents.Editors.ComboItem comboItem14;
        private DevComponents.Editors.ComboItem comboItem15;
        private DevComponents.Editors.ComboItem comboItem16;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateTimeInputDesign;
        private System.Windows.Forms.LinkLabel linkLabelCustomDateTimeFormat;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXShowButtonClear;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXShowDropDown;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXShowUpDown;
        private DevComponents.Editors.ComboItem comboItemBoolean;
        private DevComponents.Editors.ComboItem comboItemNumeric;
        private DevComponents.DotNetBar.WizardPage wizardPageBoolean;
        private DevComponents.DotNetBar.WizardPage wizardPageBooleanFinish;
        private DevComponents.DotNetBar.WizardPage wizardPageBooleanComplete;
        internal System.Windows.Forms.Label label14;
        internal System.Windows.Forms.Label label15;
        private PropertySummary propertySummaryBoolean;
        private DevComponents.DotNetBar.LabelX labelX16;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.CheckBox checkBoxBooleanPreview;
        private DevComponents.DotNetBar.LabelX labelXBooleanDropDown;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExBooleanDropDownPreview;
        private DevComponents.Editors.ComboItem comboItem17;
        private DevComponents.Editors.ComboItem comboItem18;
        private DevComponents.Editors.ComboItem comboItem19;
        private DevComponents.Editors.ComboItem comboItem20;
        private DevComponents.Editors.ComboItem comboItem21;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExYesNoDropDown;
        private DevComponents.Editors.ComboItem comboItem22;
        private DevComponents.Editors.ComboItem comboItem23;
        private DevComponents.Editors.ComboItem comboItem24;
        private DevComponents.Editors.ComboItem comboItem25;
        private DevComponents.Editors.ComboItem comboItem26;
        private System.Windows.Forms.CheckBox checkBoxBoolean;
        private DevComponents.DotNetBar.LabelX labelX17;
        private DevComponents.DotNetBar.WizardPage wizardPageNumeric;
        private DevComponents.DotNetBar.WizardPage wizardPageNumericFinish;
        private DevComponents.Editors.DoubleInput doubleInput1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx2;
        private DevComponents.Editors.ComboItem comboItemInteger;
        private DevComponents.DotNetBar.LabelX labelX22;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX3;
        private System.Windows.Forms.LinkLabel linkLabelCustomNumericFormatHelp;
        private DevComponents.DotNetBar.LabelX labelX20;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevComponents.Editors.IntegerInput integerInput1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxShowCalculator;
        private DevComponents.Editors.ComboItem comboItemFloat;
        private DevComponents.Editors.ComboItem comboItemMoney;
        private DevComponents.Editors.ComboItem comboItem27;
        private DevComponents.DotNetBar.LabelX labelX18;
        internal System.Windows.Forms.Label label16;
        internal System.Windows.Forms.Label label17;
        private PropertySummary propertySummary1;
        private DevComponents.DotNetBar.LabelX labelX21;
        private DevComponents.DotNetBar.LabelX labelX19;
        private DevComponents.Editors.IntegerInput integerInput2;
        private DevComponents.Editors.DoubleInput doubleInput2;
        private SydeVel.Studio.User_Controls.CategoriesDropDownPicker categoriesDropDownPicker1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxUserDefinedCategoryFilter;
        private DevComponents.Editors.ComboItem comboItem28;
        private DevComponents.Editors.ComboItem comboItem29;
        private DevComponents.Editors.ComboItem comboItem30;
        private DevComponents.Editors.ComboItem comboItem31;
        private DevComponents.Editors.ComboItem comboItem32;
        private DevComponents.Editors.ComboItem comboItem33;
        private DevComponents.Editors.ComboItem comboItem34;

        /// <summary>
        /// Reads _ObjectType.Deleted, so ObjectType must already be set. Closing from Load ends the
        /// wizard before the user can enter anything for a type flagged as deleted.
        /// </summary>
        private void PropertyBuilderWizard_Load(object sender, EventArgs e)
        {
            if (_ObjectType.Deleted)
            {
                MessageBox.Show(this, "This Object Type is Flagged for deletion. You cannot add custom properties.");
                Close();
            }
        }

        /// <summary>
        /// Maps each row of the mask list to a preset mask in MaskedTextBox syntax, where 0 is a
        /// required digit and 9 an optional one. For example, "(999) 000-0000" leaves the three
        /// bracketed digits optional. The case numbers must follow the row order in the list view.
        /// This event also fires for the row being deselected, and that event is ignored so only
        /// the selected row sets the text.
        /// </summary>
        private void listViewEx1_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (!e.IsSelected)
            {
                return;
            }

            switch (e.ItemIndex)
            {
                case 0:
                    textBox_Mask.Text = "00000";
                    break;
                case 1:
                    textBox_Mask.Text = "(999) 000-0000";
                    break;
                case 2:
                    textBox_Mask.Text = "000-0000";
                    break;
                case 3:
                    textBox_Mask.Text = "00/00/0000";
                    break;
                case 4:
                    textBox_Mask.Text = "00/00/0000 90:00";
                    break;
                case 5:
                    textBox_Mask.Text = "000-00-0000";
                    break;
                case 6:
                    textBox_Mask.Text = "00:00";
                    break;
                case 7:
                    textBox_Mask.Text = "90:00";
                    break;
                case 8:
                    textBox_Mask.Text = "00000-9999";
                    break;                    
            }

            // Row 9, and any index above 8, matches no case. The text box then keeps whatever was
            // typed, and that mask is applied to the test box. textBox_Mask_Validated relies on
            // this when it selects row 9.
            maskedTextBoxAdv_CustomPropertyMask.Mask = textBox_Mask.Text;
            
        }

        /// <summary>
        /// Runs after focus leaves the mask text box, and applies the typed mask to the test box.
        /// It then moves the list selection to row 9 so no preset row shows as chosen. The deselect
        /// event for the old row is ignored, and row 9's select event falls through the switch,
        /// leaving the typed text untouched. Items[9] requires the list to hold at least ten rows.
        /// </summary>
        private void textBox_Mask_Validated(object sender, EventArgs e)
        {
            maskedTextBoxAdv_CustomPropertyMask.Mask = textBox_Mask.Text;
            if (listViewEx1.SelectedItems.Count > 0)
            {
                listViewEx1.SelectedItems[0].Selected = false;
            }
            listViewEx1.Items[9].Selected = true;
            listViewEx1.Items[0].Focused = true;
            listViewEx1.Refresh();
        }

        /// <summary>
        /// Enter does not advance the wizard here. It moves focus to the masked test box, and
        /// leaving textBox_Mask that way raises its Validated event, which applies the typed mask.
        /// </summary>
        private void textBox_Mask_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                maskedTextBoxAdv_CustomPropertyMask.Focus();
            }
        }
        
        /// <summary>
        /// Runs before every page change. Each block below acts only when Next is pressed on one
        /// particular page. Because OldPage is a single page, at most one block runs per change.
        /// Back and other sources pass through untouched, so values already copied into _Property
        /// stay until that page is left by Next again.
        /// </summary>
        private void wizard1_WizardPageChanging(object sender, DevComponents.DotNetBar.WizardCancelPageChangeEventArgs e)
        {
            if (e.OldPage == wizardPage_PropertyMain & e.PageChangeSource == DevComponents.DotNetBar.eWizardPageChangeSource.NextButton)
            {
                // A blank or whitespace-only name cancels the change and keeps the user on the
                // first page.
                if (string.IsNullOrWhiteSpace(textBoxCustomPropertyName.Text))
                {
                    MessageBox.Show(this, "You must enter a Property Name", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Cancel = true;
                    return;
                }
                
                // The lookup uses the trimmed name, the same form later stored in _Property.Name,
                // so " Color " and "Color" count as one name. A key above zero means a property of
                // that name already exists for this object type, and the change is cancelled.
                SydeVel.DataAccess.DataAccessLayer DAL = new SydeVel.DataAccess.DataAccessLayer();
                long result = DAL.FetchCustomPropertyKey(_ObjectType.ID, textBoxCustomPropertyName.Text.Trim());

                if (result > 0)
                {                
                    MessageBox.Show("This Custom Property already exists for this Object Type!", Application.ProductName.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    e.Cancel = true;
                    return;
                }

                // These fields are filled only after both checks pass, so a cancelled Next leaves
                // _Property as it was.
                _Property.ParentObjectType = _ObjectType.ID;
                _Property.Name = textBoxCustomPropertyName.Text.Trim();
                _Property.MetadataDescription = textBoxCustomPropertyDescscription.Text.Trim();
                _Property.ValueRequired = checkBoxCustomPropertyRequired.Checked;
                    
                // Routing depends on the exact display text of the selected kind. If an item's
                // text in the combo box no longer matches a case here, e.NewPage stays as the
                // wizard set it and CustomPropertyType keeps its previous value.
                // comboBoxEx1_SelectedIndexChanged enables Next on this page once a kind is
                // chosen.
                switch (comboBoxEx1.SelectedItem.ToString())
                {
                    // The plain text kind has no settings page and goes straight to its finish
                    // page. Its summary is therefore filled here rather than on a later Next, and
                    // the preview editor gets a fixed body font.
                    case "Text": 
                        e.NewPage = wizardPageTextPropertyFinsh;
                        _Property.CustomPropertyType = MetaModel.CustomPropertyTypes.TextProperty;
                        propertySummaryTextPreview.PropertyName = textBoxCustomPropertyName.Text;
                        propertySummaryTextPreview.PropertyDescription = textBoxCustomPropertyDescscription.Text;
                        propertySummaryTextPreview.PropertyRequired = checkBoxCustomPropertyRequired.Checked;
                        HTMLEditor.Editor.HtmlFontProperty htmlFontProperty = new HTMLEditor.Editor.HtmlFontProperty();
                        htmlFontProperty.Bold = false;
                        htmlFontProperty.Italic = false;
                        htmlFontProperty.Size = HTMLEditor.Editor.HtmlFontSize.Size3;
                        htmlFontProperty.Name = "Verdana";
                        htmlEditorControl_HTMLEditor.BodyFont = htmlFontProperty;
                        break;
                    case "Text Property with Mask":
                        e.NewPage = wizardPageInputMask;
                        _Property.CustomPropertyType = MetaModel.CustomPropertyTypes.TextPropertyWithMask;
                        break;
                    case "Valid Values List":
                        e.NewPage = wizardPagePropertyValidValues;
                        _Property.CustomPropertyType = MetaModel.CustomPropertyTypes.ValidValueListDropDown;
                        break;
                    case "Category Picker":
                        e.NewPage = wizardPageCategoryPicker;
                        _Property.CustomPropertyType = MetaModel.CustomPropertyTypes.CategoryList;
                        break;
                    case "Date Time Picker":
                        e.NewPage = wizardPageDateTimeInput;
                        _Property.CustomPropertyType = MetaModel.CustomPropertyTypes.DateTimePicker;
                        break;
                    // The preview check box on the boolean page is captioned with the property
                    // name, so the user sees how the property will appear.
                    case "Boolean True/False":
                        e.NewPage = wizardPageBoolean;
                        checkBoxBoolean.Text = textBoxCustomPropertyName.Text;
                        _Property.CustomPropertyType = MetaModel.CustomPropertyTypes.BooleanCheckBox;
                        break;
                    case "Numeric":
                        e.NewPage = wizardPageNumeric;
                        _Property.CustomPropertyType = MetaModel.CustomPropertyTypes.Numeric;
                        break;
                }
            }


            // The completion preview takes its mask from the test box. _Property.InputMask takes
            // the trimmed text of the mask box, so for this kind InputMask holds the literal mask
            // string, such as "000-0000".
            if (e.OldPage == wizardPageInputMask & e.PageChangeSource == DevComponents.DotNetBar.eWizardPageChangeSource.NextButton)
            {
                maskedTextBoxAdvPreview.Mask = maskedTextBoxAdv_CustomPropertyMask.Mask; 

                propertySummaryMask.PropertyName = textBoxCustomPropertyName.Text;
                propertySummaryMask.PropertyDescription = textBoxCustomPropertyDescscription.Text;
                propertySummaryMask.PropertyRequired = checkBoxCustomPropertyRequired.Checked;
                _Property.InputMask = textBox_Mask.Text.Trim();
            }

            // The preview combo is cleared and rebuilt from the list on each Next, so going Back,
            // editing and returning shows no stale entries. Sorted only orders the preview.
            // ValidValues keeps the list box's order.
            if (e.OldPage == wizardPagePropertyValidValues & e.PageChangeSource == DevComponents.DotNetBar.eWizardPageChangeSource.NextButton)
            {
                comboBoxPropertyValidValuesPreview.Items.Clear();
                for (int x = 0; x < listBoxValidValues.Items.Count; x++)
                {
                    comboBoxPropertyValidValuesPreview.Items.Add(listBoxValidValues.Items[x].ToString());
                }
                comboBoxPropertyValidValuesPreview.Sorted = true;
                propertySummaryValidValues.PropertyName = textBoxCustomPropertyName.Text;
                propertySummaryValidValues.PropertyDescription = textBoxCustomPropertyDescscription.Text;
                propertySummaryValidValues.PropertyRequired = checkBoxCustomPropertyRequired.Checked;

                // The array is replaced rather than extended, so removed values disappear from
                // _Property. Each stored value is trimmed, so it can differ from its preview item
                // by surrounding spaces.
                int numValues = listBoxValidValues.Items.Count;
                _Property.ValidValues = new string[numValues];
                for (int a = 0; a < numValues; a++)
                {
                    _Property.ValidValues[a] = listBoxValidValues.Items[a].ToString().Trim();
                }
            }

            // Stores whichever mapping type the picker holds when Next is pressed.
            // buttonX1CategoryPickerRefresh_Click sets that type from the filter combo.
            if (e.OldPage == wizardPageCategoryPicker & e.PageChangeSource == DevComponents.DotNetBar.eWizardPageChangeSource.NextButton)
            {
                _Property.DomainMappingType = categoriesDropDownPicker1.CategoryMappingType;
                propertySummaryCategoryPicker.PropertyName = textBoxCustomPropertyName.Text;
                propertySummaryCategoryPicker.PropertyDescription = textBoxCustomPropertyDescscription.Text;
                propertySummaryCategoryPicker.PropertyRequired = checkBoxCustomPropertyRequired.Checked;

            }

            if (e.OldPage == wizardPageDateTimeInput & e.PageChangeSource == DevComponents.DotNetBar.eWizardPageChangeSource.NextButton)
            {                
                propertySummaryDateTime.PropertyName = textBoxCustomPropertyName.Text;
                propertySummaryDateTime.PropertyDescription = textBoxCustomPropertyDescscription.Text;
                propertySummaryDateTime.PropertyRequired = checkBoxCustomPropertyRequired.Checked;


                // For this kind, InputMask carries a serialized DateTimePickerConfig instead of a
                // mask string. The DateTimeType cast takes the combo's index, so the combo's items
                // must stay in the same order as the DateTimeTypes values. For example, index 2
                // becomes the member whose underlying value is 2.
                SydeVel.Interface.PropertyEditorControls.DateTimePickerConfig STP = new SydeVel.Interface.PropertyEditorControls.DateTimePickerConfig();

                STP.ShowUpDown = checkBoxXShowUpDown.Checked;
                STP.ShowButtonDropDown = checkBoxXShowDropDown.Checked;
                STP.ShowButtonClear = checkBoxXShowButtonClear.Checked;
                STP.DateTimeType = (SydeVel.Interface.PropertyEditorControls.DateTimeTypes)comboBoxExDateTime.SelectedIndex;
                STP.CustomFormat = textBoxXCustomDateTime.Text;

                string serializedSTP = SydeVel.IO.Serialization.Serialize(STP);
                _Property.InputMask = serializedSTP;
            
            }

            // Restates the kind and clears InputMask. This keeps a mask or date config stored on
            // an earlier visit to another path from being saved with a boolean property.
            if (e.OldPage == wizardPageBoolean & e.PageChangeSource == DevComponents.DotNetBar.eWizardPageChangeSource.NextButton)
            {
                propertySummaryBoolean.PropertyName = textBoxCustomPropertyName.Text;
                propertySummaryBoolean.PropertyDescription = textBoxCustomPropertyDescscription.Text;
                propertySummaryBoolean.PropertyRequired = checkBoxCustomPropertyRequired.Checked;
                checkBoxBoolean.Text = textBoxCustomPropertyName.Text;
                _Property.CustomPropertyType = MetaModel.CustomPropertyTypes.BooleanCheckBox;
                _Property.InputMask = "";
            }
            

            // Same reset as the boolean path: the kind is set again and InputMask is emptied
            // before the numeric summary is shown.
            if (e.OldPage == wizardPageNumeric & e.PageChangeSource == DevComponents.DotNetBar.eWizardPageChangeSource.NextButton)
            {
                propertySummary1.PropertyName = textBoxCustomPropertyName.Text;
                propertySummary1.PropertyDescription = textBoxCustomPropertyDescscription.Text;
                propertySummary1.PropertyRequired = checkBoxCustomPropertyRequired.Checked;
                _Property.CustomPropertyType = MetaModel.CustomPropertyTypes.Numeric;
                _Property.InputMask = "";
            }
        }
        
        /// <summary>
        /// Closes without saving. Whatever _Property holds at that point is simply left on the
        /// form's Property.
        /// </summary>
        private void wizard1_CancelButtonClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Saves whatever _Property holds after the pages already passed. A result above zero
        /// counts as success, and zero or less shows the error message. The form closes in both
        /// cases, so a failed save means running the wizard again.
        /// </summary>
        private void wizard1_FinishButtonClick(object sender, System.ComponentModel.CancelEventArgs e)
        {            
            long result = 0;
            result = REPO.UpdateObjectTypeProperty(_Property);

            if (result > 0)
            {
                MessageBox.Show("Custom Property Created Successfully!", Application.ProductName.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("There was an problem creating Custom Property at this time! You may also check the logs for more information", Application.ProductName.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Close();
        }

        /// <summary>
        /// Choosing a kind enables Next on the first page. Nothing here disables it again, so the
        /// choice can change freely before Next is pressed.
        /// </summary>
        private void comboBoxEx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            wizardPage_PropertyMain.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
        }

        /// <summary>
        /// Enter in the value box behaves like the Add button, so values can be entered one after
        /// another from the keyboard.
        /// </summary>
        private void textBoxValidValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                buttonAdd_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Adds the typed value unless it is empty or already listed. The Contains test is an
        /// exact, case-sensitive string match, so "Red" and "red" can both be added. A duplicate or
        /// empty entry returns silently, without any message.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            int byteLength = 0;
            if(textBoxValidValue.Text.Length > 0)
            {
                if(!listBoxValidValues.Items.Contains(textBoxValidValue.Text))
                {
                    foreach (string item in listBoxValidValues.Items)
                    {
                        // Each existing value counts its string length plus one toward the 512
                        // total.
                        byteLength += item.Length + 1;
                    }
                }
                else
                {
                    return;
                }
            }
            else
            {
                return;
            }


            // With "Red" and "Green" already listed, the total is 4 + 6 = 10. Adding "Blue" makes
            // 10 + 4 = 14, which is accepted. Any total above 512 is refused with a warning, and
            // the list is left unchanged.
            if (byteLength + textBoxValidValue.Text.Length <= 512)
            {
                listBoxValidValues.Items.Add(textBoxValidValue.Text);

                // Every successful add enables Next. buttonRemove_Click is the only place that
                // disables it again.
                wizardPagePropertyValidValues.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            }
            else
            {
                MessageBox.Show("Maximum Valid Values Byte Size of 512 Bytes has been reached!", "Create Property Valid Values.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            
        }

        /// <summary>
        /// Removes the selected value. When the last one goes, Next is disabled, so the valid
        /// values page cannot be left by Next with an empty list.
        /// </summary>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            listBoxValidValues.Items.Remove(listBoxValidValues.SelectedItem);

            if (listBoxValidValues.Items.Count < 1)
            {
                wizardPagePropertyValidValues.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            }
        }

        /// <summary>
        /// Choosing a preset row enables Next on the mask page. The row's mask text also reaches
        /// textBox_Mask, whose TextChanged handler keeps the button in step with later edits.
        /// </summary>
        private void listViewEx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            wizardPageInputMask.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
        }

        /// <summary>
        /// Next on the mask page follows the mask text. Clearing the box disables Next even after a
        /// preset was chosen, and any non-empty text enables it.
        /// </summary>
        private void textBox_Mask_TextChanged(object sender, EventArgs e)
        {
            if (textBox_Mask.Text.Length > 0)
            {
                wizardPageInputMask.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            }
            else
            {
                wizardPageInputMask.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            }
        }

        /// <summary>
        /// Shows the mask syntax help in a read-only text dialog. The path is formed by plain
        /// concatenation, so IncludeFolder must end with a directory separator. If the file is
        /// absent, the StreamReader constructor throws, and nothing in this handler catches it.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Studio.Dialogs.TextEdit textEdit = new Dialogs.TextEdit();
            textEdit.IsReadOnly = true;
            textEdit.Text = "Custom Property Mask Help";
            System.IO.StreamReader sr = new System.IO.StreamReader(Configuration.IncludeFolder + "MaskedHelp.htm");
            string s = sr.ReadToEnd();
            sr.Close();

            textEdit.LongText = s;
            textEdit.ShowDialog();
        }

        private void labelX4_Click(object sender, EventArgs e)
        {

        }

        private void wizardPageCategoryPicker_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Maps the filter's index 0 to 5 onto a domain mapping type, so the order of the filter
        /// items must match these branches. Any other index, including -1 when nothing is selected,
        /// keeps the picker's current mapping. InitializeData then reloads the picker's categories
        /// for that mapping, and the category page's Next later stores the same mapping in
        /// _Property.
        /// </summary>
        private void buttonX1CategoryPickerRefresh_Click(object sender, EventArgs e)
        {
            if (comboBoxExCategoryFilter.SelectedIndex == 0)
            {
                categoriesDropDownPicker1.CategoryMappingType = MetaModel.DomainMappingTypes.ProcessIDToTimelessCategoryPairs;
            }
            else if (comboBoxExCategoryFilter.SelectedIndex == 1)
            {
                categoriesDropDownPicker1.CategoryMappingType = MetaModel.DomainMappingTypes.EntitySecurityToTimelessCategoryPairs;
            }
            else if (comboBoxExCategoryFilter.SelectedIndex == 2)
            {
                categoriesDropDownPicker1.CategoryMappingType = MetaModel.DomainMappingTypes.GroupSecurityToTimelessCategoryPairs;
            }
            else if (comboBoxExCategoryFilter.SelectedIndex == 3)
            {
                categoriesDropDownPicker1.CategoryMappingType = MetaModel.DomainMappingTypes.UserSecurityToTimelessCategoryPairs;
            }
            else if (comboBoxExCategoryFilter.SelectedIndex == 4)
            {
                categoriesDropDownPicker1.CategoryMappingType = MetaModel.DomainMappingTypes.TenantSecurityToTimelessCategoryPairs;
            }
            else if (comboBoxExCategoryFilter.SelectedIndex == 5)
            {
                categoriesDropDownPicker1.CategoryMappingType = MetaModel.DomainMappingTypes.ArtifactSecurityToTimelessCategoryPairs;
            }

            categoriesDropDownPicker1.InitializeData();
        }
    }
}
