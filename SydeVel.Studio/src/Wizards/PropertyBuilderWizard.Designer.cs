namespace SydeVel.Studio.Wizards
{
    partial class PropertyBuilderWizard
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.wizard1 = new DevComponents.DotNetBar.Wizard();
            this.wizardPage1 = new DevComponents.DotNetBar.WizardPage();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.wizardPage_PropertyMain = new DevComponents.DotNetBar.WizardPage();
            this.groupBoxObjectName = new System.Windows.Forms.GroupBox();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.comboBoxEx1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.textBoxCustomPropertyDescscription = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxCustomPropertyName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelArtifactName = new DevComponents.DotNetBar.LabelX();
            this.comboItemTextWithMask = new DevComponents.Editors.ComboItem();
            this.comboItemCategoryPicker = new DevComponents.Editors.ComboItem();
            this.comboItemValidValuesList = new DevComponents.Editors.ComboItem();
            this.comboItemTextProperty = new DevComponents.Editors.ComboItem();
            this.wizardPagePropertyValidValues = new DevComponents.DotNetBar.WizardPage();
            this.checkBoxCustomPropertyRequired = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonAdd = new DevComponents.DotNetBar.ButtonX();
            this.buttonRemove = new DevComponents.DotNetBar.ButtonX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.listBoxValidValues = new System.Windows.Forms.ListBox();
            this.textBoxValidValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.wizardPageInputMask = new DevComponents.DotNetBar.WizardPage();
            this.listViewEx1 = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.columnHeaderMaskDescription = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDataFormat = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderValidatingType = new System.Windows.Forms.ColumnHeader();
            this.maskedTextBoxAdv_CustomPropertyMask = new DevComponents.DotNetBar.Controls.MaskedTextBoxAdv();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.textBox_Mask = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.wizardPageCategoryPicker = new DevComponents.DotNetBar.WizardPage();
            this.comboItemDateTimePicker = new DevComponents.Editors.ComboItem();
            this.wizardPagePropertyValidValuesComplete = new DevComponents.DotNetBar.WizardPage();
            this.wizardPageInputMaskComplete = new DevComponents.DotNetBar.WizardPage();
            this.wizardPageCategoryPickerComplete = new DevComponents.DotNetBar.WizardPage();
            this.wizardPageTextPropertyFinsh = new DevComponents.DotNetBar.WizardPage();
            this.Label8 = new System.Windows.Forms.Label();
            this.wizardPageCateogoryPickerComplete = new DevComponents.DotNetBar.WizardPage();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.comboBoxPropertyValidValuesPreview = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.comboItem4 = new DevComponents.Editors.ComboItem();
            this.comboItem5 = new DevComponents.Editors.ComboItem();
            this.label7 = new System.Windows.Forms.Label();
            this.propertySummaryValidValues = new SydeVel.Studio.PropertySummary();
            this.maskedTextBoxAdvPreview = new DevComponents.DotNetBar.Controls.MaskedTextBoxAdv();
            this.propertySummaryMask = new SydeVel.Studio.PropertySummary();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.propertySummaryTextPreview = new SydeVel.Studio.PropertySummary();
            this.label4 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.htmlEditorControl_HTMLEditor = new SydeVel.HTMLEditor.Editor.HtmlEditorControl();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.label6 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.propertySummaryCategoryPicker = new SydeVel.Studio.PropertySummary();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.buttonX1CategoryPickerRefresh = new DevComponents.DotNetBar.ButtonX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.comboBoxExCategoryFilter = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem6 = new DevComponents.Editors.ComboItem();
            this.comboItem7 = new DevComponents.Editors.ComboItem();
            this.comboItem8 = new DevComponents.Editors.ComboItem();
            this.comboItem9 = new DevComponents.Editors.ComboItem();
            this.comboItem10 = new DevComponents.Editors.ComboItem();
            this.comboItem11 = new DevComponents.Editors.ComboItem();
            this.wizardPageDateTimeInput = new DevComponents.DotNetBar.WizardPage();
            this.wizardPageDateTimePickerComplete = new DevComponents.DotNetBar.WizardPage();
            this.dateTimeInputFinish = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.propertySummaryDateTime = new SydeVel.Studio.PropertySummary();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.label5 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.labelXCustomDateTime = new DevComponents.DotNetBar.LabelX();
            this.textBoxXCustomDateTime = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.comboBoxExDateTime = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem12 = new DevComponents.Editors.ComboItem();
            this.comboItem13 = new DevComponents.Editors.ComboItem();
            this.comboItem14 = new DevComponents.Editors.ComboItem();
            this.comboItem15 = new DevComponents.Editors.ComboItem();
            this.comboItem16 = new DevComponents.Editors.ComboItem();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.dateTimeInputDesign = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.linkLabelCustomDateTimeFormat = new System.Windows.Forms.LinkLabel();
            this.checkBoxXShowButtonClear = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxXShowDropDown = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxXShowUpDown = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.comboItemBoolean = new DevComponents.Editors.ComboItem();
            this.comboItemNumeric = new DevComponents.Editors.ComboItem();
            this.wizardPageBoolean = new DevComponents.DotNetBar.WizardPage();
            this.wizardPageBooleanFinish = new DevComponents.DotNetBar.WizardPage();
            this.wizardPageBooleanComplete = new DevComponents.DotNetBar.WizardPage();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.propertySummaryBoolean = new SydeVel.Studio.PropertySummary();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.checkBoxBooleanPreview = new System.Windows.Forms.CheckBox();
            this.labelXBooleanDropDown = new DevComponents.DotNetBar.LabelX();
            this.comboBoxExBooleanDropDownPreview = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem17 = new DevComponents.Editors.ComboItem();
            this.comboItem18 = new DevComponents.Editors.ComboItem();
            this.comboItem19 = new DevComponents.Editors.ComboItem();
            this.comboItem20 = new DevComponents.Editors.ComboItem();
            this.comboItem21 = new DevComponents.Editors.ComboItem();
            this.comboBoxExYesNoDropDown = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem22 = new DevComponents.Editors.ComboItem();
            this.comboItem23 = new DevComponents.Editors.ComboItem();
            this.comboItem24 = new DevComponents.Editors.ComboItem();
            this.comboItem25 = new DevComponents.Editors.ComboItem();
            this.comboItem26 = new DevComponents.Editors.ComboItem();
            this.checkBoxBoolean = new System.Windows.Forms.CheckBox();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.wizardPageNumeric = new DevComponents.DotNetBar.WizardPage();
            this.wizardPageNumericFinish = new DevComponents.DotNetBar.WizardPage();
            this.doubleInput1 = new DevComponents.Editors.DoubleInput();
            this.comboBoxEx2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItemInteger = new DevComponents.Editors.ComboItem();
            this.labelX22 = new DevComponents.DotNetBar.LabelX();
            this.checkBoxX1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX3 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.linkLabelCustomNumericFormatHelp = new System.Windows.Forms.LinkLabel();
            this.labelX20 = new DevComponents.DotNetBar.LabelX();
            this.textBoxX1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.integerInput1 = new DevComponents.Editors.IntegerInput();
            this.checkBoxShowCalculator = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.comboItemFloat = new DevComponents.Editors.ComboItem();
            this.comboItemMoney = new DevComponents.Editors.ComboItem();
            this.comboItem27 = new DevComponents.Editors.ComboItem();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.propertySummary1 = new SydeVel.Studio.PropertySummary();
            this.labelX21 = new DevComponents.DotNetBar.LabelX();
            this.labelX19 = new DevComponents.DotNetBar.LabelX();
            this.integerInput2 = new DevComponents.Editors.IntegerInput();
            this.doubleInput2 = new DevComponents.Editors.DoubleInput();
            this.categoriesDropDownPicker1 = new SydeVel.Studio.User_Controls.CategoriesDropDownPicker();
            this.comboBoxUserDefinedCategoryFilter = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem28 = new DevComponents.Editors.ComboItem();
            this.comboItem29 = new DevComponents.Editors.ComboItem();
            this.comboItem30 = new DevComponents.Editors.ComboItem();
            this.comboItem31 = new DevComponents.Editors.ComboItem();
            this.comboItem32 = new DevComponents.Editors.ComboItem();
            this.comboItem33 = new DevComponents.Editors.ComboItem();
            this.comboItem34 = new DevComponents.Editors.ComboItem();
            this.wizard1.SuspendLayout();
            this.wizardPage1.SuspendLayout();
            this.wizardPage_PropertyMain.SuspendLayout();
            this.groupBoxObjectName.SuspendLayout();
            this.wizardPageTextPropertyFinsh.SuspendLayout();
            this.wizardPageInputMask.SuspendLayout();
            this.wizardPageInputMaskComplete.SuspendLayout();
            this.wizardPagePropertyValidValues.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.wizardPagePropertyValidValuesComplete.SuspendLayout();
            this.wizardPageCategoryPicker.SuspendLayout();
            this.wizardPageCategoryPickerComplete.SuspendLayout();
            this.wizardPageDateTimeInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeInputDesign)).BeginInit();
            this.wizardPageDateTimePickerComplete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeInputFinish)).BeginInit();
            this.wizardPageBoolean.SuspendLayout();
            this.wizardPageBooleanFinish.SuspendLayout();
            this.wizardPageNumeric.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInput1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.doubleInput1)).BeginInit();
            this.wizardPageNumericFinish.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.integerInput2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.doubleInput2)).BeginInit();
            this.SuspendLayout();
            // 
            // wizard1
            // 
            this.wizard1.CancelButtonText = "Cancel";
            this.wizard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizard1.FinishButtonTabIndex = 3;
            this.wizard1.HelpButtonVisible = false;
            this.wizard1.Location = new System.Drawing.Point(0, 0);
            this.wizard1.Name = "wizard1";
            this.wizard1.Size = new System.Drawing.Size(680, 540);
            this.wizard1.TabIndex = 0;
            this.wizard1.WizardPages.AddRange(new DevComponents.DotNetBar.WizardPage[] {
            this.wizardPage1,
            this.wizardPage_PropertyMain,
            this.wizardPageTextPropertyFinsh,
            this.wizardPageInputMask,
            this.wizardPageInputMaskComplete,
            this.wizardPagePropertyValidValues,
            this.wizardPagePropertyValidValuesComplete,
            this.wizardPageCategoryPicker,
            this.wizardPageCategoryPickerComplete,
            this.wizardPageCateogoryPickerComplete,
            this.wizardPageDateTimeInput,
            this.wizardPageDateTimePickerComplete,
            this.wizardPageBoolean,
            this.wizardPageBooleanFinish,
            this.wizardPageBooleanComplete,
            this.wizardPageNumeric,
            this.wizardPageNumericFinish});
            this.wizard1.CancelButtonClick += new System.ComponentModel.CancelEventHandler(this.wizard1_CancelButtonClick);
            this.wizard1.FinishButtonClick += new System.ComponentModel.CancelEventHandler(this.wizard1_FinishButtonClick);
            this.wizard1.WizardPageChanging += new DevComponents.DotNetBar.WizardCancelPageChangeEventHandler(this.wizard1_WizardPageChanging);
            // 
            // wizardPage1
            // 
            this.wizardPage1.BackColor = System.Drawing.Color.White;
            this.wizardPage1.Controls.Add(this.label1);
            this.wizardPage1.Controls.Add(this.label2);
            this.wizardPage1.Controls.Add(this.label3);
            this.wizardPage1.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizardPage1.InteriorPage = false;
            this.wizardPage1.Location = new System.Drawing.Point(0, 0);
            this.wizardPage1.Name = "wizardPage1";
            this.wizardPage1.Size = new System.Drawing.Size(680, 500);
            this.wizardPage1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(630, 66);
            this.label1.TabIndex = 0;
            this.label1.Text = "Welcome to the Property Builder Wizard";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(22, 100);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(628, 90);
            this.label2.TabIndex = 1;
            this.label2.Text = "This wizard creates a new custom property for the object type: a text property, a text property with mask, a valid values list, a category picker, a date time picker, a boolean true/false property or a numeric property.";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(22, 440);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(300, 20);
            this.label3.TabIndex = 2;
            this.label3.Text = "To continue, click Next.";
            // 
            // wizardPage_PropertyMain
            // 
            this.wizardPage_PropertyMain.Controls.Add(this.groupBoxObjectName);
            this.wizardPage_PropertyMain.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizardPage_PropertyMain.Location = new System.Drawing.Point(0, 60);
            this.wizardPage_PropertyMain.Name = "wizardPage_PropertyMain";
            this.wizardPage_PropertyMain.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizardPage_PropertyMain.PageDescription = "Enter the name and description of the new property and choose its type.";
            this.wizardPage_PropertyMain.PageTitle = "Custom Property";
            this.wizardPage_PropertyMain.Size = new System.Drawing.Size(680, 440);
            this.wizardPage_PropertyMain.TabIndex = 1;
            // 
            // groupBoxObjectName
            // 
            this.groupBoxObjectName.Controls.Add(this.labelArtifactName);
            this.groupBoxObjectName.Controls.Add(this.textBoxCustomPropertyName);
            this.groupBoxObjectName.Controls.Add(this.labelX1);
            this.groupBoxObjectName.Controls.Add(this.textBoxCustomPropertyDescscription);
            this.groupBoxObjectName.Controls.Add(this.labelX2);
            this.groupBoxObjectName.Controls.Add(this.comboBoxEx1);
            this.groupBoxObjectName.Controls.Add(this.checkBoxCustomPropertyRequired);
            this.groupBoxObjectName.Location = new System.Drawing.Point(12, 8);
            this.groupBoxObjectName.Name = "groupBoxObjectName";
            this.groupBoxObjectName.Size = new System.Drawing.Size(650, 230);
            this.groupBoxObjectName.TabIndex = 0;
            this.groupBoxObjectName.TabStop = false;
            // 
            // labelArtifactName
            // 
            this.labelArtifactName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelArtifactName.Location = new System.Drawing.Point(12, 18);
            this.labelArtifactName.Name = "labelArtifactName";
            this.labelArtifactName.Size = new System.Drawing.Size(184, 20);
            this.labelArtifactName.TabIndex = 0;
            this.labelArtifactName.Text = "Property Name";
            // 
            // textBoxCustomPropertyName
            // 
            this.textBoxCustomPropertyName.Border.Class = "TextBoxBorder";
            this.textBoxCustomPropertyName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxCustomPropertyName.Location = new System.Drawing.Point(12, 40);
            this.textBoxCustomPropertyName.MaxLength = 50;
            this.textBoxCustomPropertyName.Name = "textBoxCustomPropertyName";
            this.textBoxCustomPropertyName.Size = new System.Drawing.Size(620, 22);
            this.superTooltip1.SetSuperTooltip(this.textBoxCustomPropertyName, new DevComponents.DotNetBar.SuperTooltipInfo("Custom Property Name", "", "Enter the new Custom Property Name here. Maximum length 50 Bytes.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.textBoxCustomPropertyName.TabIndex = 1;
            this.textBoxCustomPropertyName.WatermarkText = "Enter new custom property name here...";
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(12, 72);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(184, 20);
            this.labelX1.TabIndex = 2;
            this.labelX1.Text = "Property Description";
            // 
            // textBoxCustomPropertyDescscription
            // 
            this.textBoxCustomPropertyDescscription.Border.Class = "TextBoxBorder";
            this.textBoxCustomPropertyDescscription.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxCustomPropertyDescscription.Location = new System.Drawing.Point(12, 94);
            this.textBoxCustomPropertyDescscription.MaxLength = 50;
            this.textBoxCustomPropertyDescscription.Name = "textBoxCustomPropertyDescscription";
            this.textBoxCustomPropertyDescscription.Size = new System.Drawing.Size(620, 22);
            this.superTooltip1.SetSuperTooltip(this.textBoxCustomPropertyDescscription, new DevComponents.DotNetBar.SuperTooltipInfo("Custom Property Description", "", "Enter metadata description for the property here. Maximum Length 50 Bytes.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.textBoxCustomPropertyDescscription.TabIndex = 3;
            this.textBoxCustomPropertyDescscription.WatermarkText = "Enter metadata description for the property here...";
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(12, 126);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(184, 20);
            this.labelX2.TabIndex = 4;
            this.labelX2.Text = "Property Type";
            // 
            // comboBoxEx1
            // 
            this.comboBoxEx1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx1.FormattingEnabled = true;
            this.comboBoxEx1.Items.AddRange(new object[] {
            this.comboItemTextProperty,
            this.comboItemTextWithMask,
            this.comboItemValidValuesList,
            this.comboItemCategoryPicker,
            this.comboItemDateTimePicker,
            this.comboItemBoolean,
            this.comboItemNumeric});
            this.comboBoxEx1.Location = new System.Drawing.Point(12, 148);
            this.comboBoxEx1.Name = "comboBoxEx1";
            this.comboBoxEx1.Size = new System.Drawing.Size(300, 22);
            this.comboBoxEx1.TabIndex = 5;
            this.comboBoxEx1.WatermarkText = "Choose the kind of property...";
            this.comboBoxEx1.SelectedIndexChanged += new System.EventHandler(this.comboBoxEx1_SelectedIndexChanged);
            // 
            // comboItemTextProperty
            // 
            this.comboItemTextProperty.Text = "Text";
            // 
            // comboItemTextWithMask
            // 
            this.comboItemTextWithMask.Text = "Text Property with Mask";
            // 
            // comboItemValidValuesList
            // 
            this.comboItemValidValuesList.Text = "Valid Values List";
            // 
            // comboItemCategoryPicker
            // 
            this.comboItemCategoryPicker.Text = "Category Picker";
            // 
            // comboItemDateTimePicker
            // 
            this.comboItemDateTimePicker.Text = "Date Time Picker";
            // 
            // comboItemBoolean
            // 
            this.comboItemBoolean.Text = "Boolean True/False";
            // 
            // comboItemNumeric
            // 
            this.comboItemNumeric.Text = "Numeric";
            // 
            // checkBoxCustomPropertyRequired
            // 
            this.checkBoxCustomPropertyRequired.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxCustomPropertyRequired.Location = new System.Drawing.Point(12, 188);
            this.checkBoxCustomPropertyRequired.Name = "checkBoxCustomPropertyRequired";
            this.checkBoxCustomPropertyRequired.Size = new System.Drawing.Size(212, 23);
            this.superTooltip1.SetSuperTooltip(this.checkBoxCustomPropertyRequired, new DevComponents.DotNetBar.SuperTooltipInfo("Property Required", "", "Indicates that the property is a required field for user data entry.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.checkBoxCustomPropertyRequired.TabIndex = 6;
            this.checkBoxCustomPropertyRequired.Text = "Property Required";
            // 
            // wizardPageTextPropertyFinsh
            // 
            this.wizardPageTextPropertyFinsh.BackColor = System.Drawing.Color.White;
            this.wizardPageTextPropertyFinsh.Controls.Add(this.label4);
            this.wizardPageTextPropertyFinsh.Controls.Add(this.label11);
            this.wizardPageTextPropertyFinsh.Controls.Add(this.propertySummaryTextPreview);
            this.wizardPageTextPropertyFinsh.Controls.Add(this.labelX6);
            this.wizardPageTextPropertyFinsh.Controls.Add(this.htmlEditorControl_HTMLEditor);
            this.wizardPageTextPropertyFinsh.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wizardPageTextPropertyFinsh.InteriorPage = false;
            this.wizardPageTextPropertyFinsh.Location = new System.Drawing.Point(0, 0);
            this.wizardPageTextPropertyFinsh.Name = "wizardPageTextPropertyFinsh";
            this.wizardPageTextPropertyFinsh.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizardPageTextPropertyFinsh.Size = new System.Drawing.Size(680, 500);
            this.wizardPageTextPropertyFinsh.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(20, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(630, 35);
            this.label4.TabIndex = 0;
            this.label4.Text = "Completing the Property Builder Wizard";
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(22, 52);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(628, 36);
            this.label11.TabIndex = 1;
            this.label11.Text = "Check the Text property below. To create it, click Finish.";
            // 
            // propertySummaryTextPreview
            // 
            this.propertySummaryTextPreview.Location = new System.Drawing.Point(0, 90);
            this.propertySummaryTextPreview.Name = "propertySummaryTextPreview";
            this.propertySummaryTextPreview.PropertyDescription = null;
            this.propertySummaryTextPreview.PropertyName = null;
            this.propertySummaryTextPreview.PropertyRequired = false;
            this.propertySummaryTextPreview.Size = new System.Drawing.Size(637, 100);
            this.propertySummaryTextPreview.TabIndex = 2;
            // 
            // labelX6
            // 
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.Location = new System.Drawing.Point(14, 196);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(94, 20);
            this.labelX6.TabIndex = 3;
            this.labelX6.Text = "Preview/Test";
            // 
            // htmlEditorControl_HTMLEditor
            // 
            this.htmlEditorControl_HTMLEditor.Location = new System.Drawing.Point(14, 220);
            this.htmlEditorControl_HTMLEditor.Name = "htmlEditorControl_HTMLEditor";
            this.htmlEditorControl_HTMLEditor.Size = new System.Drawing.Size(650, 270);
            this.htmlEditorControl_HTMLEditor.TabIndex = 4;
            this.htmlEditorControl_HTMLEditor.ToolbarDock = System.Windows.Forms.DockStyle.Top;
            // 
            // wizardPageInputMask
            // 
            this.wizardPageInputMask.Controls.Add(this.listViewEx1);
            this.wizardPageInputMask.Controls.Add(this.labelX4);
            this.wizardPageInputMask.Controls.Add(this.textBox_Mask);
            this.wizardPageInputMask.Controls.Add(this.linkLabel1);
            this.wizardPageInputMask.Controls.Add(this.labelX5);
            this.wizardPageInputMask.Controls.Add(this.maskedTextBoxAdv_CustomPropertyMask);
            this.wizardPageInputMask.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizardPageInputMask.Location = new System.Drawing.Point(0, 60);
            this.wizardPageInputMask.Name = "wizardPageInputMask";
            this.wizardPageInputMask.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizardPageInputMask.PageDescription = "Pick a preset mask or type one, and try it in the preview box.";
            this.wizardPageInputMask.PageTitle = "Text Property with Mask";
            this.wizardPageInputMask.Size = new System.Drawing.Size(680, 440);
            this.wizardPageInputMask.TabIndex = 3;
            // 
            // listViewEx1
            // 
            this.listViewEx1.Border.Class = "ListViewBorder";
            this.listViewEx1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.listViewEx1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderMaskDescription,
            this.columnHeaderDataFormat,
            this.columnHeaderValidatingType});
            this.listViewEx1.FullRowSelect = true;
            this.listViewEx1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewEx1.HideSelection = false;
            this.listViewEx1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem(new string[] {
                "Numeric (5 Digits) ",
                "12345",
                "Int32"}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                "Phone number",
                "(123) 555-0123",
                "(none)"}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                "Phone number no area code",
                "555-1234",
                "(none)"}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                "Short Date",
                "12/11/2003",
                "DateTime"}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                "Short date and time(US)",
                "12/11/2003 11:20",
                "(DateTime)"}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                "Social Security Number",
                "000-00-1234",
                "(none)"}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                "Time (European/Military)",
                "23:20",
                "DateTime"}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                "Time(US)",
                "11:20",
                "DateTime"}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                "Zip Code",
                "98052-6399",
                "(none)"}, -1),
            new System.Windows.Forms.ListViewItem(new string[] {
                "Custom",
                "",
                "(none)"}, -1)});
            this.listViewEx1.Location = new System.Drawing.Point(12, 8);
            this.listViewEx1.MultiSelect = false;
            this.listViewEx1.Name = "listViewEx1";
            this.listViewEx1.Size = new System.Drawing.Size(650, 250);
            this.listViewEx1.TabIndex = 0;
            this.listViewEx1.UseCompatibleStateImageBehavior = false;
            this.listViewEx1.View = System.Windows.Forms.View.Details;
            this.listViewEx1.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listViewEx1_ItemSelectionChanged);
            this.listViewEx1.SelectedIndexChanged += new System.EventHandler(this.listViewEx1_SelectedIndexChanged);
            // 
            // columnHeaderMaskDescription
            // 
            this.columnHeaderMaskDescription.Text = "Mask Description";
            this.columnHeaderMaskDescription.Width = 225;
            // 
            // columnHeaderDataFormat
            // 
            this.columnHeaderDataFormat.Text = "Data Format";
            this.columnHeaderDataFormat.Width = 177;
            // 
            // columnHeaderValidatingType
            // 
            this.columnHeaderValidatingType.Text = "Validating Type";
            this.columnHeaderValidatingType.Width = 121;
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(12, 270);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(114, 20);
            this.labelX4.TabIndex = 1;
            this.labelX4.Text = "Mask";
            this.labelX4.Click += new System.EventHandler(this.labelX4_Click);
            // 
            // textBox_Mask
            // 
            this.textBox_Mask.Border.Class = "TextBoxBorder";
            this.textBox_Mask.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBox_Mask.Location = new System.Drawing.Point(132, 270);
            this.textBox_Mask.Name = "textBox_Mask";
            this.textBox_Mask.Size = new System.Drawing.Size(366, 22);
            this.textBox_Mask.TabIndex = 2;
            this.textBox_Mask.TextChanged += new System.EventHandler(this.textBox_Mask_TextChanged);
            this.textBox_Mask.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_Mask_KeyUp);
            this.textBox_Mask.Validated += new System.EventHandler(this.textBox_Mask_Validated);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(504, 273);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(74, 17);
            this.linkLabel1.TabIndex = 3;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Mask Help";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // labelX5
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Location = new System.Drawing.Point(12, 298);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(94, 20);
            this.labelX5.TabIndex = 4;
            this.labelX5.Text = "Preview/Test";
            // 
            // maskedTextBoxAdv_CustomPropertyMask
            // 
            this.maskedTextBoxAdv_CustomPropertyMask.BackgroundStyle.Class = "TextBoxBorder";
            this.maskedTextBoxAdv_CustomPropertyMask.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.maskedTextBoxAdv_CustomPropertyMask.ButtonClear.Visible = true;
            this.maskedTextBoxAdv_CustomPropertyMask.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.maskedTextBoxAdv_CustomPropertyMask.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Default;
            this.maskedTextBoxAdv_CustomPropertyMask.Location = new System.Drawing.Point(132, 298);
            this.maskedTextBoxAdv_CustomPropertyMask.Name = "maskedTextBoxAdv_CustomPropertyMask";
            this.maskedTextBoxAdv_CustomPropertyMask.Size = new System.Drawing.Size(367, 22);
            this.maskedTextBoxAdv_CustomPropertyMask.TabIndex = 5;
            this.maskedTextBoxAdv_CustomPropertyMask.Text = "";
            this.maskedTextBoxAdv_CustomPropertyMask.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.maskedTextBoxAdv_CustomPropertyMask.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            // 
            // wizardPageInputMaskComplete
            // 
            this.wizardPageInputMaskComplete.BackColor = System.Drawing.Color.White;
            this.wizardPageInputMaskComplete.Controls.Add(this.label9);
            this.wizardPageInputMaskComplete.Controls.Add(this.label10);
            this.wizardPageInputMaskComplete.Controls.Add(this.propertySummaryMask);
            this.wizardPageInputMaskComplete.Controls.Add(this.labelX7);
            this.wizardPageInputMaskComplete.Controls.Add(this.maskedTextBoxAdvPreview);
            this.wizardPageInputMaskComplete.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wizardPageInputMaskComplete.InteriorPage = false;
            this.wizardPageInputMaskComplete.Location = new System.Drawing.Point(0, 0);
            this.wizardPageInputMaskComplete.Name = "wizardPageInputMaskComplete";
            this.wizardPageInputMaskComplete.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizardPageInputMaskComplete.Size = new System.Drawing.Size(680, 500);
            this.wizardPageInputMaskComplete.TabIndex = 4;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.label9.Location = new System.Drawing.Point(20, 12);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(630, 35);
            this.label9.TabIndex = 0;
            this.label9.Text = "Completing the Property Builder Wizard";
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(22, 52);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(628, 36);
            this.label10.TabIndex = 1;
            this.label10.Text = "Check the Text Property with Mask below. To create it, click Finish.";
            // 
            // propertySummaryMask
            // 
            this.propertySummaryMask.Location = new System.Drawing.Point(0, 90);
            this.propertySummaryMask.Name = "propertySummaryMask";
            this.propertySummaryMask.PropertyDescription = null;
            this.propertySummaryMask.PropertyName = null;
            this.propertySummaryMask.PropertyRequired = false;
            this.propertySummaryMask.Size = new System.Drawing.Size(637, 100);
            this.propertySummaryMask.TabIndex = 2;
            // 
            // labelX7
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Location = new System.Drawing.Point(14, 210);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(94, 20);
            this.labelX7.TabIndex = 3;
            this.labelX7.Text = "Preview/Test";
            // 
            // maskedTextBoxAdvPreview
            // 
            this.maskedTextBoxAdvPreview.BackgroundStyle.Class = "TextBoxBorder";
            this.maskedTextBoxAdvPreview.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.maskedTextBoxAdvPreview.ButtonClear.Visible = true;
            this.maskedTextBoxAdvPreview.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.maskedTextBoxAdvPreview.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Default;
            this.maskedTextBoxAdvPreview.Location = new System.Drawing.Point(149, 210);
            this.maskedTextBoxAdvPreview.Name = "maskedTextBoxAdvPreview";
            this.maskedTextBoxAdvPreview.Size = new System.Drawing.Size(353, 22);
            this.maskedTextBoxAdvPreview.TabIndex = 4;
            this.maskedTextBoxAdvPreview.Text = "";
            this.maskedTextBoxAdvPreview.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.maskedTextBoxAdvPreview.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            // 
            // wizardPagePropertyValidValues
            // 
            this.wizardPagePropertyValidValues.Controls.Add(this.groupBox1);
            this.wizardPagePropertyValidValues.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizardPagePropertyValidValues.Location = new System.Drawing.Point(0, 60);
            this.wizardPagePropertyValidValues.Name = "wizardPagePropertyValidValues";
            this.wizardPagePropertyValidValues.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizardPagePropertyValidValues.PageDescription = "Property will be presented as a dropdown list of the values entered here.";
            this.wizardPagePropertyValidValues.PageTitle = "Valid Values List";
            this.wizardPagePropertyValidValues.Size = new System.Drawing.Size(680, 440);
            this.wizardPagePropertyValidValues.TabIndex = 5;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelX3);
            this.groupBox1.Controls.Add(this.textBoxValidValue);
            this.groupBox1.Controls.Add(this.buttonAdd);
            this.groupBox1.Controls.Add(this.buttonRemove);
            this.groupBox1.Controls.Add(this.listBoxValidValues);
            this.groupBox1.Location = new System.Drawing.Point(12, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(650, 330);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(11, 16);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(620, 20);
            this.superTooltip1.SetSuperTooltip(this.labelX3, new DevComponents.DotNetBar.SuperTooltipInfo("Valid Values", "", "Custom Property will be presented as a dropdown list containing the Valid Values.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.labelX3.TabIndex = 0;
            this.labelX3.Text = "Valid Values List (Property will be presented as a dropdown list if Values entered here)";
            // 
            // textBoxValidValue
            // 
            this.textBoxValidValue.Border.Class = "TextBoxBorder";
            this.textBoxValidValue.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxValidValue.Location = new System.Drawing.Point(11, 42);
            this.textBoxValidValue.MaxLength = 50;
            this.textBoxValidValue.Name = "textBoxValidValue";
            this.textBoxValidValue.Size = new System.Drawing.Size(300, 22);
            this.superTooltip1.SetSuperTooltip(this.textBoxValidValue, new DevComponents.DotNetBar.SuperTooltipInfo("Valid Values", "", "Enter Valid Values here and either press <Enter> or click \"Add\" to add to the list.  Max length for each item is 50 Bytes.  The total storage size of valid values for one property is 512 Bytes.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.textBoxValidValue.TabIndex = 1;
            this.textBoxValidValue.WatermarkText = "Enter valid value here...";
            this.textBoxValidValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxValidValue_KeyDown);
            // 
            // buttonAdd
            // 
            this.buttonAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonAdd.Location = new System.Drawing.Point(330, 42);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonAdd.TabIndex = 2;
            this.buttonAdd.Text = "&Add";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonRemove
            // 
            this.buttonRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonRemove.Location = new System.Drawing.Point(330, 71);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(75, 23);
            this.buttonRemove.TabIndex = 3;
            this.buttonRemove.Text = "&Remove";
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // listBoxValidValues
            // 
            this.listBoxValidValues.FormattingEnabled = true;
            this.listBoxValidValues.ItemHeight = 16;
            this.listBoxValidValues.Location = new System.Drawing.Point(11, 71);
            this.listBoxValidValues.Name = "listBoxValidValues";
            this.listBoxValidValues.Size = new System.Drawing.Size(300, 244);
            this.superTooltip1.SetSuperTooltip(this.listBoxValidValues, new DevComponents.DotNetBar.SuperTooltipInfo("Valid Values List", "", "Valid Values list items. Maximum list length is 512 Bytes.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.listBoxValidValues.TabIndex = 4;
            // 
            // wizardPagePropertyValidValuesComplete
            // 
            this.wizardPagePropertyValidValuesComplete.BackColor = System.Drawing.Color.White;
            this.wizardPagePropertyValidValuesComplete.Controls.Add(this.Label8);
            this.wizardPagePropertyValidValuesComplete.Controls.Add(this.label7);
            this.wizardPagePropertyValidValuesComplete.Controls.Add(this.propertySummaryValidValues);
            this.wizardPagePropertyValidValuesComplete.Controls.Add(this.labelX8);
            this.wizardPagePropertyValidValuesComplete.Controls.Add(this.comboBoxPropertyValidValuesPreview);
            this.wizardPagePropertyValidValuesComplete.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wizardPagePropertyValidValuesComplete.InteriorPage = false;
            this.wizardPagePropertyValidValuesComplete.Location = new System.Drawing.Point(0, 0);
            this.wizardPagePropertyValidValuesComplete.Name = "wizardPagePropertyValidValuesComplete";
            this.wizardPagePropertyValidValuesComplete.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizardPagePropertyValidValuesComplete.Size = new System.Drawing.Size(680, 500);
            this.wizardPagePropertyValidValuesComplete.TabIndex = 6;
            // 
            // Label8
            // 
            this.Label8.BackColor = System.Drawing.Color.Transparent;
            this.Label8.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.Label8.Location = new System.Drawing.Point(20, 12);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(630, 35);
            this.Label8.TabIndex = 0;
            this.Label8.Text = "Completing the Property Builder Wizard";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(22, 52);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(628, 36);
            this.label7.TabIndex = 1;
            this.label7.Text = "Check the Valid Values List below. To create it, click Finish.";
            // 
            // propertySummaryValidValues
            // 
            this.propertySummaryValidValues.Location = new System.Drawing.Point(0, 90);
            this.propertySummaryValidValues.Name = "propertySummaryValidValues";
            this.propertySummaryValidValues.PropertyDescription = null;
            this.propertySummaryValidValues.PropertyName = null;
            this.propertySummaryValidValues.PropertyRequired = false;
            this.propertySummaryValidValues.Size = new System.Drawing.Size(637, 100);
            this.propertySummaryValidValues.TabIndex = 2;
            // 
            // labelX8
            // 
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.Location = new System.Drawing.Point(14, 210);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(94, 20);
            this.labelX8.TabIndex = 3;
            this.labelX8.Text = "Preview/Test";
            // 
            // comboBoxPropertyValidValuesPreview
            // 
            this.comboBoxPropertyValidValuesPreview.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPropertyValidValuesPreview.FormattingEnabled = true;
            this.comboBoxPropertyValidValuesPreview.Items.AddRange(new object[] {
            this.comboItem4,
            this.comboItem5,
            this.comboItem1,
            this.comboItem2,
            this.comboItem3});
            this.comboBoxPropertyValidValuesPreview.Location = new System.Drawing.Point(149, 210);
            this.comboBoxPropertyValidValuesPreview.Name = "comboBoxPropertyValidValuesPreview";
            this.comboBoxPropertyValidValuesPreview.Size = new System.Drawing.Size(353, 22);
            this.comboBoxPropertyValidValuesPreview.Sorted = true;
            this.comboBoxPropertyValidValuesPreview.TabIndex = 4;
            this.comboBoxPropertyValidValuesPreview.WatermarkText = "Pick the Property Value here";
            // 
            // comboItem4
            // 
            this.comboItem4.Text = "Category Picker";
            // 
            // comboItem5
            // 
            this.comboItem5.Text = "Custom Property Type";
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "Text";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "Text Property with Mask";
            // 
            // comboItem3
            // 
            this.comboItem3.Text = "Valid Values List";
            // 
            // wizardPageCategoryPicker
            // 
            this.wizardPageCategoryPicker.Controls.Add(this.labelX11);
            this.wizardPageCategoryPicker.Controls.Add(this.comboBoxExCategoryFilter);
            this.wizardPageCategoryPicker.Controls.Add(this.buttonX1CategoryPickerRefresh);
            this.wizardPageCategoryPicker.Controls.Add(this.comboBoxUserDefinedCategoryFilter);
            this.wizardPageCategoryPicker.Controls.Add(this.labelX10);
            this.wizardPageCategoryPicker.Controls.Add(this.categoriesDropDownPicker1);
            this.wizardPageCategoryPicker.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizardPageCategoryPicker.Location = new System.Drawing.Point(0, 60);
            this.wizardPageCategoryPicker.Name = "wizardPageCategoryPicker";
            this.wizardPageCategoryPicker.PageDescription = "Choose the categories the property offers, then click Refresh to preview them.";
            this.wizardPageCategoryPicker.PageTitle = "Category Picker";
            this.wizardPageCategoryPicker.Size = new System.Drawing.Size(680, 440);
            this.wizardPageCategoryPicker.TabIndex = 7;
            this.wizardPageCategoryPicker.Click += new System.EventHandler(this.wizardPageCategoryPicker_Click);
            // 
            // labelX11
            // 
            this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX11.Location = new System.Drawing.Point(12, 16);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(114, 20);
            this.labelX11.TabIndex = 0;
            this.labelX11.Text = "Category Filter";
            // 
            // comboBoxExCategoryFilter
            // 
            this.comboBoxExCategoryFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExCategoryFilter.FormattingEnabled = true;
            this.comboBoxExCategoryFilter.Items.AddRange(new object[] {
            this.comboItem6,
            this.comboItem7,
            this.comboItem8,
            this.comboItem9,
            this.comboItem10,
            this.comboItem11});
            this.comboBoxExCategoryFilter.Location = new System.Drawing.Point(132, 16);
            this.comboBoxExCategoryFilter.Name = "comboBoxExCategoryFilter";
            this.comboBoxExCategoryFilter.Size = new System.Drawing.Size(353, 22);
            this.comboBoxExCategoryFilter.TabIndex = 1;
            // 
            // comboItem6
            // 
            this.comboItem6.Text = "Process ID";
            // 
            // comboItem7
            // 
            this.comboItem7.Text = "Entity Security";
            // 
            // comboItem8
            // 
            this.comboItem8.Text = "Group Security";
            // 
            // comboItem9
            // 
            this.comboItem9.Text = "User Security";
            // 
            // comboItem10
            // 
            this.comboItem10.Text = "Tenant Security";
            // 
            // comboItem11
            // 
            this.comboItem11.Text = "Artifact Security";
            // 
            // buttonX1CategoryPickerRefresh
            // 
            this.buttonX1CategoryPickerRefresh.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1CategoryPickerRefresh.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX1CategoryPickerRefresh.Location = new System.Drawing.Point(500, 16);
            this.buttonX1CategoryPickerRefresh.Name = "buttonX1CategoryPickerRefresh";
            this.buttonX1CategoryPickerRefresh.Size = new System.Drawing.Size(75, 23);
            this.buttonX1CategoryPickerRefresh.TabIndex = 2;
            this.buttonX1CategoryPickerRefresh.Text = "&Refresh";
            this.buttonX1CategoryPickerRefresh.Click += new System.EventHandler(this.buttonX1CategoryPickerRefresh_Click);
            // 
            // comboBoxUserDefinedCategoryFilter
            // 
            this.comboBoxUserDefinedCategoryFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUserDefinedCategoryFilter.FormattingEnabled = true;
            this.comboBoxUserDefinedCategoryFilter.Items.AddRange(new object[] {
            this.comboItem28,
            this.comboItem29,
            this.comboItem30,
            this.comboItem31,
            this.comboItem32,
            this.comboItem33,
            this.comboItem34});
            this.comboBoxUserDefinedCategoryFilter.Location = new System.Drawing.Point(132, 46);
            this.comboBoxUserDefinedCategoryFilter.Name = "comboBoxUserDefinedCategoryFilter";
            this.comboBoxUserDefinedCategoryFilter.Size = new System.Drawing.Size(353, 22);
            this.comboBoxUserDefinedCategoryFilter.TabIndex = 3;
            this.comboBoxUserDefinedCategoryFilter.Visible = false;
            // 
            // comboItem28
            // 
            this.comboItem28.Text = "Categories";
            // 
            // comboItem29
            // 
            this.comboItem29.Text = "Built In Categories";
            // 
            // comboItem30
            // 
            this.comboItem30.Text = "User Defined Categories";
            // 
            // comboItem31
            // 
            this.comboItem31.Text = "Adapter Categories";
            // 
            // comboItem32
            // 
            this.comboItem32.Text = "Taxonomy";
            // 
            // comboItem33
            // 
            this.comboItem33.Text = "Controlled Vocabularies";
            // 
            // comboItem34
            // 
            this.comboItem34.Text = "Linked Lists";
            // 
            // labelX10
            // 
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX10.Location = new System.Drawing.Point(12, 80);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(94, 20);
            this.labelX10.TabIndex = 4;
            this.labelX10.Text = "Preview/Test";
            // 
            // categoriesDropDownPicker1
            // 
            this.categoriesDropDownPicker1.Location = new System.Drawing.Point(132, 80);
            this.categoriesDropDownPicker1.Name = "categoriesDropDownPicker1";
            this.categoriesDropDownPicker1.SelectedCategory = null;
            this.categoriesDropDownPicker1.Size = new System.Drawing.Size(353, 22);
            this.categoriesDropDownPicker1.TabIndex = 5;
            // 
            // wizardPageCategoryPickerComplete
            // 
            this.wizardPageCategoryPickerComplete.BackColor = System.Drawing.Color.White;
            this.wizardPageCategoryPickerComplete.Controls.Add(this.label6);
            this.wizardPageCategoryPickerComplete.Controls.Add(this.label12);
            this.wizardPageCategoryPickerComplete.Controls.Add(this.propertySummaryCategoryPicker);
            this.wizardPageCategoryPickerComplete.Controls.Add(this.labelX9);
            this.wizardPageCategoryPickerComplete.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wizardPageCategoryPickerComplete.InteriorPage = false;
            this.wizardPageCategoryPickerComplete.Location = new System.Drawing.Point(0, 0);
            this.wizardPageCategoryPickerComplete.Name = "wizardPageCategoryPickerComplete";
            this.wizardPageCategoryPickerComplete.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizardPageCategoryPickerComplete.Size = new System.Drawing.Size(680, 500);
            this.wizardPageCategoryPickerComplete.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.label6.Location = new System.Drawing.Point(20, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(630, 35);
            this.label6.TabIndex = 0;
            this.label6.Text = "Completing the Property Builder Wizard";
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(22, 52);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(628, 36);
            this.label12.TabIndex = 1;
            this.label12.Text = "Check the Category Picker below. To create it, click Finish.";
            // 
            // propertySummaryCategoryPicker
            // 
            this.propertySummaryCategoryPicker.Location = new System.Drawing.Point(0, 90);
            this.propertySummaryCategoryPicker.Name = "propertySummaryCategoryPicker";
            this.propertySummaryCategoryPicker.PropertyDescription = null;
            this.propertySummaryCategoryPicker.PropertyName = null;
            this.propertySummaryCategoryPicker.PropertyRequired = false;
            this.propertySummaryCategoryPicker.Size = new System.Drawing.Size(637, 100);
            this.propertySummaryCategoryPicker.TabIndex = 2;
            // 
            // labelX9
            // 
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.Location = new System.Drawing.Point(14, 210);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(620, 20);
            this.labelX9.TabIndex = 3;
            this.labelX9.Text = "This Custom Property will be presented as a dropdown list of the categories of the chosen filter.";
            // 
            // wizardPageCateogoryPickerComplete
            // 
            this.wizardPageCateogoryPickerComplete.BackColor = System.Drawing.Color.White;
            this.wizardPageCateogoryPickerComplete.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wizardPageCateogoryPickerComplete.InteriorPage = false;
            this.wizardPageCateogoryPickerComplete.Location = new System.Drawing.Point(0, 0);
            this.wizardPageCateogoryPickerComplete.Name = "wizardPageCateogoryPickerComplete";
            this.wizardPageCateogoryPickerComplete.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizardPageCateogoryPickerComplete.Size = new System.Drawing.Size(680, 500);
            this.wizardPageCateogoryPickerComplete.TabIndex = 9;
            // 
            // wizardPageDateTimeInput
            // 
            this.wizardPageDateTimeInput.Controls.Add(this.labelX14);
            this.wizardPageDateTimeInput.Controls.Add(this.comboBoxExDateTime);
            this.wizardPageDateTimeInput.Controls.Add(this.labelXCustomDateTime);
            this.wizardPageDateTimeInput.Controls.Add(this.textBoxXCustomDateTime);
            this.wizardPageDateTimeInput.Controls.Add(this.linkLabelCustomDateTimeFormat);
            this.wizardPageDateTimeInput.Controls.Add(this.checkBoxXShowUpDown);
            this.wizardPageDateTimeInput.Controls.Add(this.checkBoxXShowDropDown);
            this.wizardPageDateTimeInput.Controls.Add(this.checkBoxXShowButtonClear);
            this.wizardPageDateTimeInput.Controls.Add(this.labelX13);
            this.wizardPageDateTimeInput.Controls.Add(this.dateTimeInputDesign);
            this.wizardPageDateTimeInput.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizardPageDateTimeInput.Location = new System.Drawing.Point(0, 60);
            this.wizardPageDateTimeInput.Name = "wizardPageDateTimeInput";
            this.wizardPageDateTimeInput.PageDescription = "Choose the date time format and the buttons of the picker, and try it in the preview.";
            this.wizardPageDateTimeInput.PageTitle = "Date Time Picker";
            this.wizardPageDateTimeInput.Size = new System.Drawing.Size(680, 440);
            this.wizardPageDateTimeInput.TabIndex = 10;
            // 
            // labelX14
            // 
            this.labelX14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX14.Location = new System.Drawing.Point(12, 16);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(140, 20);
            this.labelX14.TabIndex = 0;
            this.labelX14.Text = "Date Time Format";
            // 
            // comboBoxExDateTime
            // 
            this.comboBoxExDateTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExDateTime.FormattingEnabled = true;
            this.comboBoxExDateTime.Items.AddRange(new object[] {
            this.comboItem12,
            this.comboItem13,
            this.comboItem14,
            this.comboItem15,
            this.comboItem16});
            this.comboBoxExDateTime.Location = new System.Drawing.Point(160, 16);
            this.comboBoxExDateTime.Name = "comboBoxExDateTime";
            this.comboBoxExDateTime.SelectedIndex = 3;
            this.comboBoxExDateTime.Size = new System.Drawing.Size(250, 22);
            this.comboBoxExDateTime.TabIndex = 1;
            this.comboBoxExDateTime.SelectedIndexChanged += new System.EventHandler(this.comboBoxExDateTime_SelectedIndexChanged);
            // 
            // comboItem12
            // 
            this.comboItem12.Text = "Custom";
            // 
            // comboItem13
            // 
            this.comboItem13.Text = "Long Date Time";
            // 
            // comboItem14
            // 
            this.comboItem14.Text = "Long Time";
            // 
            // comboItem15
            // 
            this.comboItem15.Text = "Short Date Time";
            // 
            // comboItem16
            // 
            this.comboItem16.Text = "Short Time";
            // 
            // labelXCustomDateTime
            // 
            this.labelXCustomDateTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXCustomDateTime.Location = new System.Drawing.Point(12, 46);
            this.labelXCustomDateTime.Name = "labelXCustomDateTime";
            this.labelXCustomDateTime.Size = new System.Drawing.Size(140, 20);
            this.labelXCustomDateTime.TabIndex = 2;
            this.labelXCustomDateTime.Text = "Custom Format";
            this.labelXCustomDateTime.Visible = false;
            // 
            // textBoxXCustomDateTime
            // 
            this.textBoxXCustomDateTime.Border.Class = "TextBoxBorder";
            this.textBoxXCustomDateTime.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXCustomDateTime.Location = new System.Drawing.Point(160, 46);
            this.textBoxXCustomDateTime.Name = "textBoxXCustomDateTime";
            this.textBoxXCustomDateTime.Size = new System.Drawing.Size(250, 22);
            this.textBoxXCustomDateTime.TabIndex = 3;
            this.textBoxXCustomDateTime.Visible = false;
            this.textBoxXCustomDateTime.Validated += new System.EventHandler(this.textBoxXCustomDateTime_Validated);
            // 
            // linkLabelCustomDateTimeFormat
            // 
            this.linkLabelCustomDateTimeFormat.AutoSize = true;
            this.linkLabelCustomDateTimeFormat.Location = new System.Drawing.Point(420, 49);
            this.linkLabelCustomDateTimeFormat.Name = "linkLabelCustomDateTimeFormat";
            this.linkLabelCustomDateTimeFormat.Size = new System.Drawing.Size(130, 17);
            this.linkLabelCustomDateTimeFormat.TabIndex = 4;
            this.linkLabelCustomDateTimeFormat.TabStop = true;
            this.linkLabelCustomDateTimeFormat.Text = "Custom Format Help";
            this.linkLabelCustomDateTimeFormat.Visible = false;
            this.linkLabelCustomDateTimeFormat.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // checkBoxXShowUpDown
            // 
            this.checkBoxXShowUpDown.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXShowUpDown.Location = new System.Drawing.Point(12, 84);
            this.checkBoxXShowUpDown.Name = "checkBoxXShowUpDown";
            this.checkBoxXShowUpDown.Size = new System.Drawing.Size(250, 23);
            this.checkBoxXShowUpDown.TabIndex = 5;
            this.checkBoxXShowUpDown.Text = "Show Up/Down Buttons";
            this.checkBoxXShowUpDown.CheckedChanged += new System.EventHandler(this.checkBoxXShowUpDown_CheckedChanged);
            // 
            // checkBoxXShowDropDown
            // 
            this.checkBoxXShowDropDown.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXShowDropDown.Checked = true;
            this.checkBoxXShowDropDown.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxXShowDropDown.Location = new System.Drawing.Point(12, 110);
            this.checkBoxXShowDropDown.Name = "checkBoxXShowDropDown";
            this.checkBoxXShowDropDown.Size = new System.Drawing.Size(250, 23);
            this.checkBoxXShowDropDown.TabIndex = 6;
            this.checkBoxXShowDropDown.Text = "Show Drop Down Button";
            this.checkBoxXShowDropDown.CheckedChanged += new System.EventHandler(this.checkBoxXShowDropDown_CheckedChanged);
            // 
            // checkBoxXShowButtonClear
            // 
            this.checkBoxXShowButtonClear.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXShowButtonClear.Location = new System.Drawing.Point(12, 136);
            this.checkBoxXShowButtonClear.Name = "checkBoxXShowButtonClear";
            this.checkBoxXShowButtonClear.Size = new System.Drawing.Size(250, 23);
            this.checkBoxXShowButtonClear.TabIndex = 7;
            this.checkBoxXShowButtonClear.Text = "Show Clear Button";
            this.checkBoxXShowButtonClear.CheckedChanged += new System.EventHandler(this.checkBoxXShowButtonClear_CheckedChanged);
            // 
            // labelX13
            // 
            this.labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX13.Location = new System.Drawing.Point(12, 180);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(140, 20);
            this.labelX13.TabIndex = 8;
            this.labelX13.Text = "Preview/Test";
            // 
            // dateTimeInputDesign
            // 
            this.dateTimeInputDesign.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dateTimeInputDesign.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dateTimeInputDesign.ButtonDropDown.Visible = true;
            this.dateTimeInputDesign.Format = DevComponents.Editors.eDateTimePickerFormat.Short;
            this.dateTimeInputDesign.Location = new System.Drawing.Point(160, 180);
            this.dateTimeInputDesign.Name = "dateTimeInputDesign";
            this.dateTimeInputDesign.Size = new System.Drawing.Size(250, 22);
            this.dateTimeInputDesign.TabIndex = 9;
            // 
            // wizardPageDateTimePickerComplete
            // 
            this.wizardPageDateTimePickerComplete.BackColor = System.Drawing.Color.White;
            this.wizardPageDateTimePickerComplete.Controls.Add(this.label5);
            this.wizardPageDateTimePickerComplete.Controls.Add(this.label13);
            this.wizardPageDateTimePickerComplete.Controls.Add(this.propertySummaryDateTime);
            this.wizardPageDateTimePickerComplete.Controls.Add(this.labelX12);
            this.wizardPageDateTimePickerComplete.Controls.Add(this.dateTimeInputFinish);
            this.wizardPageDateTimePickerComplete.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wizardPageDateTimePickerComplete.InteriorPage = false;
            this.wizardPageDateTimePickerComplete.Location = new System.Drawing.Point(0, 0);
            this.wizardPageDateTimePickerComplete.Name = "wizardPageDateTimePickerComplete";
            this.wizardPageDateTimePickerComplete.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizardPageDateTimePickerComplete.Size = new System.Drawing.Size(680, 500);
            this.wizardPageDateTimePickerComplete.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(20, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(630, 35);
            this.label5.TabIndex = 0;
            this.label5.Text = "Completing the Property Builder Wizard";
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(22, 52);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(628, 36);
            this.label13.TabIndex = 1;
            this.label13.Text = "Check the Date Time Picker below. To create it, click Finish.";
            // 
            // propertySummaryDateTime
            // 
            this.propertySummaryDateTime.Location = new System.Drawing.Point(0, 90);
            this.propertySummaryDateTime.Name = "propertySummaryDateTime";
            this.propertySummaryDateTime.PropertyDescription = null;
            this.propertySummaryDateTime.PropertyName = null;
            this.propertySummaryDateTime.PropertyRequired = false;
            this.propertySummaryDateTime.Size = new System.Drawing.Size(637, 100);
            this.propertySummaryDateTime.TabIndex = 2;
            // 
            // labelX12
            // 
            this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX12.Location = new System.Drawing.Point(14, 210);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(94, 20);
            this.labelX12.TabIndex = 3;
            this.labelX12.Text = "Preview/Test";
            // 
            // dateTimeInputFinish
            // 
            this.dateTimeInputFinish.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dateTimeInputFinish.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dateTimeInputFinish.ButtonDropDown.Visible = true;
            this.dateTimeInputFinish.Format = DevComponents.Editors.eDateTimePickerFormat.Short;
            this.dateTimeInputFinish.Location = new System.Drawing.Point(149, 210);
            this.dateTimeInputFinish.Name = "dateTimeInputFinish";
            this.dateTimeInputFinish.Size = new System.Drawing.Size(250, 22);
            this.dateTimeInputFinish.TabIndex = 4;
            // 
            // wizardPageBoolean
            // 
            this.wizardPageBoolean.Controls.Add(this.labelX17);
            this.wizardPageBoolean.Controls.Add(this.radioButton1);
            this.wizardPageBoolean.Controls.Add(this.radioButton2);
            this.wizardPageBoolean.Controls.Add(this.radioButton3);
            this.wizardPageBoolean.Controls.Add(this.radioButton4);
            this.wizardPageBoolean.Controls.Add(this.checkBoxBoolean);
            this.wizardPageBoolean.Controls.Add(this.comboBoxExYesNoDropDown);
            this.wizardPageBoolean.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizardPageBoolean.Location = new System.Drawing.Point(0, 60);
            this.wizardPageBoolean.Name = "wizardPageBoolean";
            this.wizardPageBoolean.PageDescription = "Choose how the true/false value is shown, and try it in the preview.";
            this.wizardPageBoolean.PageTitle = "Boolean True/False";
            this.wizardPageBoolean.Size = new System.Drawing.Size(680, 440);
            this.wizardPageBoolean.TabIndex = 12;
            this.wizardPageBoolean.Click += new System.EventHandler(this.wizardPageBoolean_Click);
            // 
            // labelX17
            // 
            this.labelX17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX17.Location = new System.Drawing.Point(12, 16);
            this.labelX17.Name = "labelX17";
            this.labelX17.Size = new System.Drawing.Size(250, 20);
            this.labelX17.TabIndex = 0;
            this.labelX17.Text = "Presentation Format";
            // 
            // radioButton1
            // 
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(30, 44);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(250, 22);
            this.radioButton1.TabIndex = 1;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Check Box (True/False)";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.Click += new System.EventHandler(this.radioButton1_Click);
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new System.Drawing.Point(30, 70);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(250, 22);
            this.radioButton2.TabIndex = 2;
            this.radioButton2.Text = "Check Box (Yes/No)";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            this.radioButton2.Click += new System.EventHandler(this.radioButton2_Click);
            // 
            // radioButton3
            // 
            this.radioButton3.Location = new System.Drawing.Point(30, 96);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(250, 22);
            this.radioButton3.TabIndex = 3;
            this.radioButton3.Text = "Yes/No Drop Down";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.Click += new System.EventHandler(this.radioButton3_Click);
            // 
            // radioButton4
            // 
            this.radioButton4.Location = new System.Drawing.Point(30, 122);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(250, 22);
            this.radioButton4.TabIndex = 4;
            this.radioButton4.Text = "True/False Drop Down";
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.Click += new System.EventHandler(this.radioButton4_Click);
            // 
            // checkBoxBoolean
            // 
            this.checkBoxBoolean.Checked = true;
            this.checkBoxBoolean.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxBoolean.Location = new System.Drawing.Point(30, 170);
            this.checkBoxBoolean.Name = "checkBoxBoolean";
            this.checkBoxBoolean.Size = new System.Drawing.Size(350, 22);
            this.checkBoxBoolean.TabIndex = 5;
            this.checkBoxBoolean.Text = "Property Name";
            this.checkBoxBoolean.UseVisualStyleBackColor = true;
            // 
            // comboBoxExYesNoDropDown
            // 
            this.comboBoxExYesNoDropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExYesNoDropDown.FormattingEnabled = true;
            this.comboBoxExYesNoDropDown.Items.AddRange(new object[] {
            this.comboItem22,
            this.comboItem23,
            this.comboItem24,
            this.comboItem25,
            this.comboItem26});
            this.comboBoxExYesNoDropDown.Location = new System.Drawing.Point(30, 170);
            this.comboBoxExYesNoDropDown.Name = "comboBoxExYesNoDropDown";
            this.comboBoxExYesNoDropDown.Size = new System.Drawing.Size(250, 22);
            this.comboBoxExYesNoDropDown.TabIndex = 6;
            this.comboBoxExYesNoDropDown.Visible = false;
            this.comboBoxExYesNoDropDown.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.comboBoxExYesNoDropDown_MouseDoubleClick);
            // 
            // comboItem22
            // 
            this.comboItem22.Text = "Yes";
            // 
            // comboItem23
            // 
            this.comboItem23.Text = "No";
            // 
            // comboItem24
            // 
            this.comboItem24.Text = "True";
            // 
            // comboItem25
            // 
            this.comboItem25.Text = "False";
            // 
            // comboItem26
            // 
            this.comboItem26.Text = "(none)";
            // 
            // wizardPageBooleanFinish
            // 
            this.wizardPageBooleanFinish.BackColor = System.Drawing.Color.White;
            this.wizardPageBooleanFinish.Controls.Add(this.label14);
            this.wizardPageBooleanFinish.Controls.Add(this.label15);
            this.wizardPageBooleanFinish.Controls.Add(this.propertySummaryBoolean);
            this.wizardPageBooleanFinish.Controls.Add(this.labelX16);
            this.wizardPageBooleanFinish.Controls.Add(this.labelXBooleanDropDown);
            this.wizardPageBooleanFinish.Controls.Add(this.checkBoxBooleanPreview);
            this.wizardPageBooleanFinish.Controls.Add(this.comboBoxExBooleanDropDownPreview);
            this.wizardPageBooleanFinish.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wizardPageBooleanFinish.InteriorPage = false;
            this.wizardPageBooleanFinish.Location = new System.Drawing.Point(0, 0);
            this.wizardPageBooleanFinish.Name = "wizardPageBooleanFinish";
            this.wizardPageBooleanFinish.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizardPageBooleanFinish.Size = new System.Drawing.Size(680, 500);
            this.wizardPageBooleanFinish.TabIndex = 13;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.label14.Location = new System.Drawing.Point(20, 12);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(630, 35);
            this.label14.TabIndex = 0;
            this.label14.Text = "Completing the Property Builder Wizard";
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Location = new System.Drawing.Point(22, 52);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(628, 36);
            this.label15.TabIndex = 1;
            this.label15.Text = "Check the Boolean True/False property below. To create it, click Finish.";
            // 
            // propertySummaryBoolean
            // 
            this.propertySummaryBoolean.Location = new System.Drawing.Point(0, 90);
            this.propertySummaryBoolean.Name = "propertySummaryBoolean";
            this.propertySummaryBoolean.PropertyDescription = null;
            this.propertySummaryBoolean.PropertyName = null;
            this.propertySummaryBoolean.PropertyRequired = false;
            this.propertySummaryBoolean.Size = new System.Drawing.Size(637, 100);
            this.propertySummaryBoolean.TabIndex = 2;
            // 
            // labelX16
            // 
            this.labelX16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX16.Location = new System.Drawing.Point(14, 200);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(620, 20);
            this.labelX16.TabIndex = 3;
            this.labelX16.Text = "This Custom Property will be presented similar to the following:";
            // 
            // labelXBooleanDropDown
            // 
            this.labelXBooleanDropDown.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXBooleanDropDown.Location = new System.Drawing.Point(14, 230);
            this.labelXBooleanDropDown.Name = "labelXBooleanDropDown";
            this.labelXBooleanDropDown.Size = new System.Drawing.Size(94, 20);
            this.labelXBooleanDropDown.TabIndex = 4;
            this.labelXBooleanDropDown.Text = "Preview/Test";
            // 
            // checkBoxBooleanPreview
            // 
            this.checkBoxBooleanPreview.Checked = true;
            this.checkBoxBooleanPreview.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxBooleanPreview.Location = new System.Drawing.Point(149, 230);
            this.checkBoxBooleanPreview.Name = "checkBoxBooleanPreview";
            this.checkBoxBooleanPreview.Size = new System.Drawing.Size(250, 22);
            this.checkBoxBooleanPreview.TabIndex = 5;
            this.checkBoxBooleanPreview.Text = "Value";
            this.checkBoxBooleanPreview.UseVisualStyleBackColor = true;
            // 
            // comboBoxExBooleanDropDownPreview
            // 
            this.comboBoxExBooleanDropDownPreview.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExBooleanDropDownPreview.FormattingEnabled = true;
            this.comboBoxExBooleanDropDownPreview.Items.AddRange(new object[] {
            this.comboItem17,
            this.comboItem18,
            this.comboItem19,
            this.comboItem20,
            this.comboItem21});
            this.comboBoxExBooleanDropDownPreview.Location = new System.Drawing.Point(149, 230);
            this.comboBoxExBooleanDropDownPreview.Name = "comboBoxExBooleanDropDownPreview";
            this.comboBoxExBooleanDropDownPreview.Size = new System.Drawing.Size(250, 22);
            this.comboBoxExBooleanDropDownPreview.TabIndex = 6;
            this.comboBoxExBooleanDropDownPreview.Visible = false;
            this.comboBoxExBooleanDropDownPreview.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.comboBoxExBooleanDropDownPreview_MouseDoubleClick);
            // 
            // comboItem17
            // 
            this.comboItem17.Text = "Yes";
            // 
            // comboItem18
            // 
            this.comboItem18.Text = "No";
            // 
            // comboItem19
            // 
            this.comboItem19.Text = "True";
            // 
            // comboItem20
            // 
            this.comboItem20.Text = "False";
            // 
            // comboItem21
            // 
            this.comboItem21.Text = "(none)";
            // 
            // wizardPageBooleanComplete
            // 
            this.wizardPageBooleanComplete.BackColor = System.Drawing.Color.White;
            this.wizardPageBooleanComplete.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wizardPageBooleanComplete.InteriorPage = false;
            this.wizardPageBooleanComplete.Location = new System.Drawing.Point(0, 0);
            this.wizardPageBooleanComplete.Name = "wizardPageBooleanComplete";
            this.wizardPageBooleanComplete.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizardPageBooleanComplete.Size = new System.Drawing.Size(680, 500);
            this.wizardPageBooleanComplete.TabIndex = 14;
            // 
            // wizardPageNumeric
            // 
            this.wizardPageNumeric.Controls.Add(this.labelX22);
            this.wizardPageNumeric.Controls.Add(this.comboBoxEx2);
            this.wizardPageNumeric.Controls.Add(this.checkBoxX1);
            this.wizardPageNumeric.Controls.Add(this.checkBoxX3);
            this.wizardPageNumeric.Controls.Add(this.checkBoxShowCalculator);
            this.wizardPageNumeric.Controls.Add(this.labelX20);
            this.wizardPageNumeric.Controls.Add(this.textBoxX1);
            this.wizardPageNumeric.Controls.Add(this.linkLabelCustomNumericFormatHelp);
            this.wizardPageNumeric.Controls.Add(this.labelX18);
            this.wizardPageNumeric.Controls.Add(this.panel1);
            this.wizardPageNumeric.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizardPageNumeric.Location = new System.Drawing.Point(0, 60);
            this.wizardPageNumeric.Name = "wizardPageNumeric";
            this.wizardPageNumeric.PageDescription = "Choose the kind of number and its display, and try it in the preview.";
            this.wizardPageNumeric.PageTitle = "Numeric";
            this.wizardPageNumeric.Size = new System.Drawing.Size(680, 440);
            this.wizardPageNumeric.TabIndex = 15;
            // 
            // labelX22
            // 
            this.labelX22.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX22.Location = new System.Drawing.Point(12, 16);
            this.labelX22.Name = "labelX22";
            this.labelX22.Size = new System.Drawing.Size(140, 20);
            this.labelX22.TabIndex = 0;
            this.labelX22.Text = "Numeric Type";
            // 
            // comboBoxEx2
            // 
            this.comboBoxEx2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx2.FormattingEnabled = true;
            this.comboBoxEx2.Items.AddRange(new object[] {
            this.comboItemInteger,
            this.comboItemFloat,
            this.comboItemMoney,
            this.comboItem27});
            this.comboBoxEx2.Location = new System.Drawing.Point(160, 16);
            this.comboBoxEx2.Name = "comboBoxEx2";
            this.comboBoxEx2.Size = new System.Drawing.Size(250, 22);
            this.comboBoxEx2.TabIndex = 1;
            // 
            // comboItemInteger
            // 
            this.comboItemInteger.Text = "Integer";
            // 
            // comboItemFloat
            // 
            this.comboItemFloat.Text = "Float";
            // 
            // comboItemMoney
            // 
            this.comboItemMoney.Text = "Money";
            // 
            // comboItem27
            // 
            this.comboItem27.Text = "Percent";
            // 
            // checkBoxX1
            // 
            this.checkBoxX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX1.Checked = true;
            this.checkBoxX1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX1.Location = new System.Drawing.Point(12, 50);
            this.checkBoxX1.Name = "checkBoxX1";
            this.checkBoxX1.Size = new System.Drawing.Size(250, 23);
            this.checkBoxX1.TabIndex = 2;
            this.checkBoxX1.Text = "Show Up/Down Buttons";
            // 
            // checkBoxX3
            // 
            this.checkBoxX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX3.Location = new System.Drawing.Point(12, 76);
            this.checkBoxX3.Name = "checkBoxX3";
            this.checkBoxX3.Size = new System.Drawing.Size(250, 23);
            this.checkBoxX3.TabIndex = 3;
            this.checkBoxX3.Text = "Show Clear Button";
            // 
            // checkBoxShowCalculator
            // 
            this.checkBoxShowCalculator.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxShowCalculator.Location = new System.Drawing.Point(12, 102);
            this.checkBoxShowCalculator.Name = "checkBoxShowCalculator";
            this.checkBoxShowCalculator.Size = new System.Drawing.Size(250, 23);
            this.checkBoxShowCalculator.TabIndex = 4;
            this.checkBoxShowCalculator.Text = "Show Calculator";
            // 
            // labelX20
            // 
            this.labelX20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX20.Location = new System.Drawing.Point(12, 136);
            this.labelX20.Name = "labelX20";
            this.labelX20.Size = new System.Drawing.Size(140, 20);
            this.labelX20.TabIndex = 5;
            this.labelX20.Text = "Display Format";
            // 
            // textBoxX1
            // 
            this.textBoxX1.Border.Class = "TextBoxBorder";
            this.textBoxX1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX1.Location = new System.Drawing.Point(160, 136);
            this.textBoxX1.Name = "textBoxX1";
            this.textBoxX1.Size = new System.Drawing.Size(250, 22);
            this.textBoxX1.TabIndex = 6;
            // 
            // linkLabelCustomNumericFormatHelp
            // 
            this.linkLabelCustomNumericFormatHelp.AutoSize = true;
            this.linkLabelCustomNumericFormatHelp.Location = new System.Drawing.Point(420, 139);
            this.linkLabelCustomNumericFormatHelp.Name = "linkLabelCustomNumericFormatHelp";
            this.linkLabelCustomNumericFormatHelp.Size = new System.Drawing.Size(130, 17);
            this.linkLabelCustomNumericFormatHelp.TabIndex = 7;
            this.linkLabelCustomNumericFormatHelp.TabStop = true;
            this.linkLabelCustomNumericFormatHelp.Text = "Custom Format Help";
            this.linkLabelCustomNumericFormatHelp.Visible = false;
            // 
            // labelX18
            // 
            this.labelX18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX18.Location = new System.Drawing.Point(12, 176);
            this.labelX18.Name = "labelX18";
            this.labelX18.Size = new System.Drawing.Size(140, 20);
            this.labelX18.TabIndex = 8;
            this.labelX18.Text = "Preview/Test";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.integerInput1);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.doubleInput1);
            this.panel1.Location = new System.Drawing.Point(160, 176);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(300, 64);
            this.panel1.TabIndex = 9;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(0, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 20);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // integerInput1
            // 
            this.integerInput1.BackgroundStyle.Class = "DateTimeInputBackground";
            this.integerInput1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.integerInput1.Location = new System.Drawing.Point(26, 3);
            this.integerInput1.Name = "integerInput1";
            this.integerInput1.ShowUpDown = true;
            this.integerInput1.Size = new System.Drawing.Size(250, 22);
            this.integerInput1.TabIndex = 1;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(0, 33);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(20, 20);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            // 
            // doubleInput1
            // 
            this.doubleInput1.BackgroundStyle.Class = "DateTimeInputBackground";
            this.doubleInput1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.doubleInput1.Location = new System.Drawing.Point(26, 33);
            this.doubleInput1.Name = "doubleInput1";
            this.doubleInput1.ShowUpDown = true;
            this.doubleInput1.Size = new System.Drawing.Size(250, 22);
            this.doubleInput1.TabIndex = 3;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // wizardPageNumericFinish
            // 
            this.wizardPageNumericFinish.BackColor = System.Drawing.Color.White;
            this.wizardPageNumericFinish.Controls.Add(this.label16);
            this.wizardPageNumericFinish.Controls.Add(this.label17);
            this.wizardPageNumericFinish.Controls.Add(this.propertySummary1);
            this.wizardPageNumericFinish.Controls.Add(this.labelX21);
            this.wizardPageNumericFinish.Controls.Add(this.labelX19);
            this.wizardPageNumericFinish.Controls.Add(this.integerInput2);
            this.wizardPageNumericFinish.Controls.Add(this.doubleInput2);
            this.wizardPageNumericFinish.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wizardPageNumericFinish.InteriorPage = false;
            this.wizardPageNumericFinish.Location = new System.Drawing.Point(0, 0);
            this.wizardPageNumericFinish.Name = "wizardPageNumericFinish";
            this.wizardPageNumericFinish.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizardPageNumericFinish.Size = new System.Drawing.Size(680, 500);
            this.wizardPageNumericFinish.TabIndex = 16;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.label16.Location = new System.Drawing.Point(20, 12);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(630, 35);
            this.label16.TabIndex = 0;
            this.label16.Text = "Completing the Property Builder Wizard";
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Location = new System.Drawing.Point(22, 52);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(628, 36);
            this.label17.TabIndex = 1;
            this.label17.Text = "Check the Numeric property below. To create it, click Finish.";
            // 
            // propertySummary1
            // 
            this.propertySummary1.Location = new System.Drawing.Point(0, 90);
            this.propertySummary1.Name = "propertySummary1";
            this.propertySummary1.PropertyDescription = null;
            this.propertySummary1.PropertyName = null;
            this.propertySummary1.PropertyRequired = false;
            this.propertySummary1.Size = new System.Drawing.Size(637, 100);
            this.propertySummary1.TabIndex = 2;
            // 
            // labelX21
            // 
            this.labelX21.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX21.Location = new System.Drawing.Point(14, 200);
            this.labelX21.Name = "labelX21";
            this.labelX21.Size = new System.Drawing.Size(620, 20);
            this.labelX21.TabIndex = 3;
            this.labelX21.Text = "This Custom Property will be presented similar to the following:";
            // 
            // labelX19
            // 
            this.labelX19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX19.Location = new System.Drawing.Point(14, 230);
            this.labelX19.Name = "labelX19";
            this.labelX19.Size = new System.Drawing.Size(94, 20);
            this.labelX19.TabIndex = 4;
            this.labelX19.Text = "Preview/Test";
            // 
            // integerInput2
            // 
            this.integerInput2.BackgroundStyle.Class = "DateTimeInputBackground";
            this.integerInput2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.integerInput2.Location = new System.Drawing.Point(149, 230);
            this.integerInput2.Name = "integerInput2";
            this.integerInput2.ShowUpDown = true;
            this.integerInput2.Size = new System.Drawing.Size(250, 22);
            this.integerInput2.TabIndex = 5;
            // 
            // doubleInput2
            // 
            this.doubleInput2.BackgroundStyle.Class = "DateTimeInputBackground";
            this.doubleInput2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.doubleInput2.Location = new System.Drawing.Point(149, 260);
            this.doubleInput2.Name = "doubleInput2";
            this.doubleInput2.ShowUpDown = true;
            this.doubleInput2.Size = new System.Drawing.Size(250, 22);
            this.doubleInput2.TabIndex = 6;
            // 
            // PropertyBuilderWizard
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(680, 540);
            this.Controls.Add(this.wizard1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PropertyBuilderWizard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Property Builder Wizard";
            this.Load += new System.EventHandler(this.PropertyBuilderWizard_Load);
            this.wizard1.ResumeLayout(false);
            this.wizardPage1.ResumeLayout(false);
            this.wizardPage_PropertyMain.ResumeLayout(false);
            this.groupBoxObjectName.ResumeLayout(false);
            this.wizardPageTextPropertyFinsh.ResumeLayout(false);
            this.wizardPageInputMask.ResumeLayout(false);
            this.wizardPageInputMask.PerformLayout();
            this.wizardPageInputMaskComplete.ResumeLayout(false);
            this.wizardPagePropertyValidValues.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.wizardPagePropertyValidValuesComplete.ResumeLayout(false);
            this.wizardPageCategoryPicker.ResumeLayout(false);
            this.wizardPageCategoryPickerComplete.ResumeLayout(false);
            this.wizardPageDateTimeInput.ResumeLayout(false);
            this.wizardPageDateTimeInput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeInputDesign)).EndInit();
            this.wizardPageDateTimePickerComplete.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeInputFinish)).EndInit();
            this.wizardPageBoolean.ResumeLayout(false);
            this.wizardPageBooleanFinish.ResumeLayout(false);
            this.wizardPageNumeric.ResumeLayout(false);
            this.wizardPageNumeric.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInput1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.doubleInput1)).EndInit();
            this.wizardPageNumericFinish.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.integerInput2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.doubleInput2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
