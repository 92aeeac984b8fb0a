namespace MSExcelAdapter
{
    partial class ScannerConn
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblProperties = new System.Windows.Forms.Label();
            this.lbProperties = new System.Windows.Forms.ListBox();
            this.cmboBodyLongText = new System.Windows.Forms.ComboBox();
            this.cmboName = new System.Windows.Forms.ComboBox();
            this.lblBodyLongText = new System.Windows.Forms.Label();
            this.cmboComments = new System.Windows.Forms.ComboBox();
            this.lblComments = new System.Windows.Forms.Label();
            this.cmboDescription = new System.Windows.Forms.ComboBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblObjectName = new System.Windows.Forms.Label();
            this.lblWorksheet = new System.Windows.Forms.Label();
            this.lblExcelFile = new System.Windows.Forms.Label();
            this.cmboWorksheets = new System.Windows.Forms.ComboBox();
            this.cbHeaderRow = new System.Windows.Forms.CheckBox();
            this.btnLoad = new System.Windows.Forms.Button();
            this.tbExcelFilePath = new System.Windows.Forms.TextBox();
            this.btnFileBrowse = new System.Windows.Forms.Button();
            this.gbObjectMapping = new System.Windows.Forms.GroupBox();
            this.gbObjectType = new System.Windows.Forms.GroupBox();
            this.cmboObjectType = new System.Windows.Forms.ComboBox();
            this.lblObjectType = new System.Windows.Forms.Label();
            this.btnPreview = new System.Windows.Forms.Button();
            this.mErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.lblExcel = new System.Windows.Forms.Label();
            this.bntMetaBrowse = new System.Windows.Forms.Button();
            this.lblMetadataCatalogName = new System.Windows.Forms.Label();
            this.lblMetadataSourceName = new System.Windows.Forms.Label();
            this.tbMetadataCatalogName = new System.Windows.Forms.TextBox();
            this.tbMetadataSourceName = new System.Windows.Forms.TextBox();
            this.cbFullLoad = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.gbObjectMapping.SuspendLayout();
            this.gbObjectType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
            this.pnlHeader.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblProperties
            // 
            this.lblProperties.AutoSize = true;
            this.lblProperties.Location = new System.Drawing.Point(416, 21);
            this.lblProperties.Name = "lblProperties";
            this.lblProperties.Size = new System.Drawing.Size(88, 17);
            this.lblProperties.TabIndex = 17;
            this.lblProperties.Text = "Properties:";
            // 
            // lbProperties
            // 
            this.lbProperties.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbProperties.FormattingEnabled = true;
            this.lbProperties.ItemHeight = 16;
            this.lbProperties.Location = new System.Drawing.Point(419, 44);
            this.lbProperties.Name = "lbProperties";
            this.lbProperties.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbProperties.Size = new System.Drawing.Size(228, 228);
            this.lbProperties.TabIndex = 13;
            // 
            // cmboBodyLongText
            // 
            this.cmboBodyLongText.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmboBodyLongText.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmboBodyLongText.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmboBodyLongText.FormattingEnabled = true;
            this.cmboBodyLongText.Location = new System.Drawing.Point(136, 148);
            this.cmboBodyLongText.Name = "cmboBodyLongText";
            this.cmboBodyLongText.Size = new System.Drawing.Size(247, 24);
            this.cmboBodyLongText.TabIndex = 12;
            this.cmboBodyLongText.Text = "Not Mapped";
            // 
            // cmboName
            // 
            this.cmboName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmboName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmboName.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmboName.FormattingEnabled = true;
            this.cmboName.Location = new System.Drawing.Point(136, 46);
            this.cmboName.Name = "cmboName";
            this.cmboName.Size = new System.Drawing.Size(247, 24);
            this.cmboName.TabIndex = 9;
            this.cmboName.Text = "Not Mapped";
            this.cmboName.SelectedIndexChanged += new System.EventHandler(this.cmboName_SelectedIndexChanged);
            // 
            // lblBodyLongText
            // 
            this.lblBodyLongText.AutoSize = true;
            this.lblBodyLongText.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBodyLongText.Location = new System.Drawing.Point(9, 151);
            this.lblBodyLongText.Name = "lblBodyLongText";
            this.lblBodyLongText.Size = new System.Drawing.Size(121, 17);
            this.lblBodyLongText.TabIndex = 16;
            this.lblBodyLongText.Text = "Body (Long Text):";
            // 
            // cmboComments
            // 
            this.cmboComments.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmboComments.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmboComments.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmboComments.FormattingEnabled = true;
            this.cmboComments.Location = new System.Drawing.Point(136, 114);
            this.cmboComments.Name = "cmboComments";
            this.cmboComments.Size = new System.Drawing.Size(247, 24);
            this.cmboComments.TabIndex = 11;
            this.cmboComments.Text = "Not Mapped";
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = true;
            this.lblComments.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComments.Location = new System.Drawing.Point(9, 117);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(78, 17);
            this.lblComments.TabIndex = 14;
            this.lblComments.Text = "Comments:";
            // 
            // cmboDescription
            // 
            this.cmboDescription.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmboDescription.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmboDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmboDescription.FormattingEnabled = true;
            this.cmboDescription.Location = new System.Drawing.Point(136, 80);
            this.cmboDescription.Name = "cmboDescription";
            this.cmboDescription.Size = new System.Drawing.Size(247, 24);
            this.cmboDescription.TabIndex = 10;
            this.cmboDescription.Text = "Not  Mapped";
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription.Location = new System.Drawing.Point(9, 80);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(83, 17);
            this.lblDescription.TabIndex = 12;
            this.lblDescription.Text = "Description:";
            // 
            // lblObjectName
            // 
            this.lblObjectName.AutoSize = true;
            this.lblObjectName.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblObjectName.Location = new System.Drawing.Point(9, 49);
            this.lblObjectName.Name = "lblObjectName";
            this.lblObjectName.Size = new System.Drawing.Size(49, 17);
            this.lblObjectName.TabIndex = 10;
            this.lblObjectName.Text = "Name:";
            // 
            // lblWorksheet
            // 
            this.lblWorksheet.AutoSize = true;
            this.lblWorksheet.Location = new System.Drawing.Point(20, 63);
            this.lblWorksheet.Name = "lblWorksheet";
            this.lblWorksheet.Size = new System.Drawing.Size(80, 17);
            this.lblWorksheet.TabIndex = 19;
            this.lblWorksheet.Text = "Worksheet:";
            // 
            // lblExcelFile
            // 
            this.lblExcelFile.AutoSize = true;
            this.lblExcelFile.Location = new System.Drawing.Point(20, 26);
            this.lblExcelFile.Name = "lblExcelFile";
            this.lblExcelFile.Size = new System.Drawing.Size(71, 17);
            this.lblExcelFile.TabIndex = 18;
            this.lblExcelFile.Text = "Excel File:";
            // 
            // cmboWorksheets
            // 
            this.cmboWorksheets.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmboWorksheets.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmboWorksheets.FormattingEnabled = true;
            this.cmboWorksheets.Location = new System.Drawing.Point(117, 60);
            this.cmboWorksheets.Name = "cmboWorksheets";
            this.cmboWorksheets.Size = new System.Drawing.Size(261, 24);
            this.cmboWorksheets.TabIndex = 7;
            this.cmboWorksheets.SelectedIndexChanged += new System.EventHandler(this.cmboWorksheets_SelectedIndexChanged);
            // 
            // cbHeaderRow
            // 
            this.cbHeaderRow.AutoSize = true;
            this.cbHeaderRow.Location = new System.Drawing.Point(392, 63);
            this.cbHeaderRow.Name = "cbHeaderRow";
            this.cbHeaderRow.Size = new System.Drawing.Size(143, 21);
            this.cbHeaderRow.TabIndex = 8;
            this.cbHeaderRow.Text = "Contains Headers";
            this.cbHeaderRow.UseVisualStyleBackColor = true;
            this.cbHeaderRow.CheckedChanged += new System.EventHandler(this.cbHeaderRow_CheckedChanged);
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(733, 21);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(87, 26);
            this.btnLoad.TabIndex = 6;
            this.btnLoad.Text = "&Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // tbExcelFilePath
            // 
            this.tbExcelFilePath.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.tbExcelFilePath.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.tbExcelFilePath.Location = new System.Drawing.Point(117, 24);
            this.tbExcelFilePath.Name = "tbExcelFilePath";
            this.tbExcelFilePath.Size = new System.Drawing.Size(512, 22);
            this.tbExcelFilePath.TabIndex = 4;
            this.tbExcelFilePath.Leave += new System.EventHandler(this.tbExcelFilePath_Leave);
            this.tbExcelFilePath.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.tbExcelFilePath_PreviewKeyDown);
            // 
            // btnFileBrowse
            // 
            this.btnFileBrowse.Location = new System.Drawing.Point(635, 21);
            this.btnFileBrowse.Name = "btnFileBrowse";
            this.btnFileBrowse.Size = new System.Drawing.Size(92, 26);
            this.btnFileBrowse.TabIndex = 5;
            this.btnFileBrowse.Text = "B&rowse...";
            this.btnFileBrowse.UseVisualStyleBackColor = true;
            this.btnFileBrowse.Click += new System.EventHandler(this.btnFileBrowse_Click);
            // 
            // gbObjectMapping
            // 
            this.gbObjectMapping.Controls.Add(this.gbObjectType);
            this.gbObjectMapping.Controls.Add(this.lblProperties);
            this.gbObjectMapping.Controls.Add(this.lbProperties);
            this.gbObjectMapping.Controls.Add(this.cmboBodyLongText);
            this.gbObjectMapping.Controls.Add(this.cmboName);
            this.gbObjectMapping.Controls.Add(this.lblBodyLongText);
            this.gbObjectMapping.Controls.Add(this.cmboComments);
            this.gbObjectMapping.Controls.Add(this.lblComments);
            this.gbObjectMapping.Controls.Add(this.cmboDescription);
            this.gbObjectMapping.Controls.Add(this.lblDescription);
            this.gbObjectMapping.Controls.Add(this.lblObjectName);
            this.gbObjectMapping.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbObjectMapping.Location = new System.Drawing.Point(18, 104);
            this.gbObjectMapping.Name = "gbObjectMapping";
            this.gbObjectMapping.Size = new System.Drawing.Size(665, 289);
            this.gbObjectMapping.TabIndex = 9;
            this.gbObjectMapping.TabStop = false;
            this.gbObjectMapping.Text = "Object Mappings";
            // 
            // gbObjectType
            // 
            this.gbObjectType.Controls.Add(this.cmboObjectType);
            this.gbObjectType.Controls.Add(this.lblObjectType);
            this.gbObjectType.Location = new System.Drawing.Point(12, 195);
            this.gbObjectType.Name = "gbObjectType";
            this.gbObjectType.Size = new System.Drawing.Size(383, 73);
            this.gbObjectType.TabIndex = 18;
            this.gbObjectType.TabStop = false;
            this.gbObjectType.Text = "Repository Object Type";
            // 
            // cmboObjectType
            // 
            this.cmboObjectType.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmboObjectType.FormattingEnabled = true;
            this.cmboObjectType.Items.AddRange(new object[] {
            "Select a type"});
            this.cmboObjectType.Location = new System.Drawing.Point(58, 25);
            this.cmboObjectType.Name = "cmboObjectType";
            this.cmboObjectType.Size = new System.Drawing.Size(311, 24);
            this.cmboObjectType.TabIndex = 14;
            this.cmboObjectType.Text = "Select a type";
            this.cmboObjectType.SelectedIndexChanged += new System.EventHandler(this.cmboObjectType_SelectedIndexChanged);
            // 
            // lblObjectType
            // 
            this.lblObjectType.AutoSize = true;
            this.lblObjectType.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblObjectType.Location = new System.Drawing.Point(12, 28);
            this.lblObjectType.Name = "lblObjectType";
            this.lblObjectType.Size = new System.Drawing.Size(40, 17);
            this.lblObjectType.TabIndex = 0;
            this.lblObjectType.Text = "Type";
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(696, 140);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(112, 26);
            this.btnPreview.TabIndex = 16;
            this.btnPreview.Text = "&Preview...";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // mErrorProvider
            // 
            this.mErrorProvider.ContainerControl = this;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(625, 600);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(106, 26);
            this.btnOk.TabIndex = 17;
            this.btnOk.Text = "&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(746, 600);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(106, 26);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // pnlHeader
            // 
            this.pnlHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHeader.BackColor = System.Drawing.Color.White;
            this.pnlHeader.Controls.Add(this.textBox1);
            this.pnlHeader.Controls.Add(this.richTextBox1);
            this.pnlHeader.Controls.Add(this.lblExcel);
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(864, 58);
            this.pnlHeader.TabIndex = 24;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.White;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(115, 28);
            this.textBox1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(571, 19);
            this.textBox1.TabIndex = 5;
            this.textBox1.TabStop = false;
            this.textBox1.Text = " This Adapter  will load tabular metadata from Excel documents";
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.White;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox1.Location = new System.Drawing.Point(115, 3);
            this.richTextBox1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.richTextBox1.Multiline = false;
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedHorizontal;
            this.richTextBox1.Size = new System.Drawing.Size(571, 25);
            this.richTextBox1.TabIndex = 4;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = " SydeVel Excel Import Adapter";
            // 
            // lblExcel
            // 
            this.lblExcel.AutoSize = true;
            this.lblExcel.Font = new System.Drawing.Font("Verdana", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExcel.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblExcel.Location = new System.Drawing.Point(4, 10);
            this.lblExcel.Name = "lblExcel";
            this.lblExcel.Size = new System.Drawing.Size(104, 36);
            this.lblExcel.TabIndex = 3;
            this.lblExcel.Text = "Excel";
            // 
            // bntMetaBrowse
            // 
            this.bntMetaBrowse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bntMetaBrowse.Location = new System.Drawing.Point(737, 29);
            this.bntMetaBrowse.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.bntMetaBrowse.Name = "bntMetaBrowse";
            this.bntMetaBrowse.Size = new System.Drawing.Size(87, 26);
            this.bntMetaBrowse.TabIndex = 3;
            this.bntMetaBrowse.Text = "&Browse...";
            this.bntMetaBrowse.UseVisualStyleBackColor = true;
            this.bntMetaBrowse.Click += new System.EventHandler(this.bntMetaBrowse_Click);
            // 
            // lblMetadataCatalogName
            // 
            this.lblMetadataCatalogName.AutoSize = true;
            this.lblMetadataCatalogName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMetadataCatalogName.Location = new System.Drawing.Point(376, 33);
            this.lblMetadataCatalogName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMetadataCatalogName.Name = "lblMetadataCatalogName";
            this.lblMetadataCatalogName.Size = new System.Drawing.Size(160, 17);
            this.lblMetadataCatalogName.TabIndex = 29;
            this.lblMetadataCatalogName.Text = "Metadata Catalog Name";
            // 
            // lblMetadataSourceName
            // 
            this.lblMetadataSourceName.AutoSize = true;
            this.lblMetadataSourceName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMetadataSourceName.Location = new System.Drawing.Point(13, 33);
            this.lblMetadataSourceName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMetadataSourceName.Name = "lblMetadataSourceName";
            this.lblMetadataSourceName.Size = new System.Drawing.Size(157, 17);
            this.lblMetadataSourceName.TabIndex = 28;
            this.lblMetadataSourceName.Text = "Metadata Source Name";
            // 
            // tbMetadataCatalogName
            // 
            this.tbMetadataCatalogName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMetadataCatalogName.Location = new System.Drawing.Point(542, 30);
            this.tbMetadataCatalogName.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tbMetadataCatalogName.Name = "tbMetadataCatalogName";
            this.tbMetadataCatalogName.Size = new System.Drawing.Size(185, 23);
            this.tbMetadataCatalogName.TabIndex = 2;
            this.tbMetadataCatalogName.Text = "My Excel document";
            // 
            // tbMetadataSourceName
            // 
            this.tbMetadataSourceName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMetadataSourceName.Location = new System.Drawing.Point(179, 30);
            this.tbMetadataSourceName.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tbMetadataSourceName.Name = "tbMetadataSourceName";
            this.tbMetadataSourceName.Size = new System.Drawing.Size(185, 23);
            this.tbMetadataSourceName.TabIndex = 1;
            this.tbMetadataSourceName.Text = "Excel Documents";
            // 
            // cbFullLoad
            // 
            this.cbFullLoad.AutoSize = true;
            this.cbFullLoad.Location = new System.Drawing.Point(696, 113);
            this.cbFullLoad.Name = "cbFullLoad";
            this.cbFullLoad.Size = new System.Drawing.Size(112, 21);
            this.cbFullLoad.TabIndex = 15;
            this.cbFullLoad.Text = "Load all data";
            this.cbFullLoad.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.bntMetaBrowse);
            this.groupBox1.Controls.Add(this.lblMetadataCatalogName);
            this.groupBox1.Controls.Add(this.lblMetadataSourceName);
            this.groupBox1.Controls.Add(this.tbMetadataCatalogName);
            this.groupBox1.Controls.Add(this.tbMetadataSourceName);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(14, 72);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(840, 72);
            this.groupBox1.TabIndex = 30;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Specify Repository Location";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(14, 153);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(840, 437);
            this.tabControl1.TabIndex = 31;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gbObjectMapping);
            this.tabPage1.Controls.Add(this.cbFullLoad);
            this.tabPage1.Controls.Add(this.btnFileBrowse);
            this.tabPage1.Controls.Add(this.tbExcelFilePath);
            this.tabPage1.Controls.Add(this.btnLoad);
            this.tabPage1.Controls.Add(this.cbHeaderRow);
            this.tabPage1.Controls.Add(this.btnPreview);
            this.tabPage1.Controls.Add(this.cmboWorksheets);
            this.tabPage1.Controls.Add(this.lblWorksheet);
            this.tabPage1.Controls.Add(this.lblExcelFile);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(832, 408);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Settings";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // ScannerConn
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(864, 632);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScannerConn";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Excel Adapter";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExcelFileDialog_FormClosing);
            this.gbObjectMapping.ResumeLayout(false);
            this.gbObjectMapping.PerformLayout();
            this.gbObjectType.ResumeLayout(false);
            this.gbObjectType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblProperties;
        private System.Windows.Forms.ListBox lbProperties;
        private System.Windows.Forms.ComboBox cmboBodyLongText;
        private System.Windows.Forms.ComboBox cmboName;
        private System.Windows.Forms.Label lblBodyLongText;
        private System.Windows.Forms.ComboBox cmboComments;
        private System.Windows.Forms.Label lblComments;
        private System.Windows.Forms.ComboBox cmboDescription;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblObjectName;
        private System.Windows.Forms.Label lblWorksheet;
        private System.Windows.Forms.Label lblExcelFile;
        private System.Windows.Forms.ComboBox cmboWorksheets;
        private System.Windows.Forms.CheckBox cbHeaderRow;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.TextBox tbExcelFilePath;
        private System.Windows.Forms.Button btnFileBrowse;
        private System.Windows.Forms.GroupBox gbObjectMapping;
        private System.Windows.Forms.GroupBox gbObjectType;
        private System.Windows.Forms.ComboBox cmboObjectType;
        private System.Windows.Forms.Label lblObjectType;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.ErrorProvider mErrorProvider;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblExcel;
        private System.Windows.Forms.Button bntMetaBrowse;
        private System.Windows.Forms.Label lblMetadataCatalogName;
        private System.Windows.Forms.Label lblMetadataSourceName;
        private System.Windows.Forms.TextBox tbMetadataCatalogName;
        private System.Windows.Forms.TextBox tbMetadataSourceName;
        private System.Windows.Forms.CheckBox cbFullLoad;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
    }
}
