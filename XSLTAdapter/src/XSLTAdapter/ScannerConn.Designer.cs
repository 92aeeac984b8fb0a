namespace XSLTAdapter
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

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScannerConn));
      this.pnlHeader = new System.Windows.Forms.Panel();
      this.textBox1 = new System.Windows.Forms.TextBox();
      this.richTextBox1 = new System.Windows.Forms.RichTextBox();
      this.lblXSLT = new System.Windows.Forms.Label();
      this.bntMetaBrowse = new System.Windows.Forms.Button();
      this.lblMetadataCatalogName = new System.Windows.Forms.Label();
      this.lblMetadataSourceName = new System.Windows.Forms.Label();
      this.tbMetadataCatalogName = new System.Windows.Forms.TextBox();
      this.tbMetadataSourceName = new System.Windows.Forms.TextBox();
      this.lblSystemOfRecord = new System.Windows.Forms.Label();
      this.tbSystemOfRecord = new System.Windows.Forms.TextBox();
      this.tbXSLTFilePath = new System.Windows.Forms.TextBox();
      this.lblXSLTFile = new System.Windows.Forms.Label();
      this.btnXSLTBrowse = new System.Windows.Forms.Button();
      this.btnXSDBrowse = new System.Windows.Forms.Button();
      this.tbXSDFilePath = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.btnResetDirectories = new System.Windows.Forms.Button();
      this.btnAddDirectory = new System.Windows.Forms.Button();
      this.lbDirectories = new System.Windows.Forms.ListBox();
      this.tbDirectoryPath = new System.Windows.Forms.TextBox();
      this.lblDirectories = new System.Windows.Forms.Label();
      this.btnAddFileExtension = new System.Windows.Forms.Button();
      this.lbFileExtensions = new System.Windows.Forms.ListBox();
      this.tbFileExtension = new System.Windows.Forms.TextBox();
      this.lblExtensions = new System.Windows.Forms.Label();
      this.btnResetFileExtensions = new System.Windows.Forms.Button();
      this.mToolTip = new System.Windows.Forms.ToolTip(this.components);
      this.cbRecursive = new System.Windows.Forms.CheckBox();
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnOk = new System.Windows.Forms.Button();
      this.mErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.tabPage1 = new System.Windows.Forms.TabPage();
      this.pnlHeader.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
      this.groupBox1.SuspendLayout();
      this.tabControl1.SuspendLayout();
      this.tabPage1.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlHeader
      // 
      this.pnlHeader.BackColor = System.Drawing.Color.White;
      this.pnlHeader.Controls.Add(this.textBox1);
      this.pnlHeader.Controls.Add(this.richTextBox1);
      this.pnlHeader.Controls.Add(this.lblXSLT);
      this.pnlHeader.Location = new System.Drawing.Point(-1, -2);
      this.pnlHeader.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
      this.pnlHeader.Name = "pnlHeader";
      this.pnlHeader.Size = new System.Drawing.Size(1220, 65);
      this.pnlHeader.TabIndex = 2;
      // 
      // textBox1
      // 
      this.textBox1.BackColor = System.Drawing.Color.White;
      this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textBox1.Location = new System.Drawing.Point(107, 35);
      this.textBox1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
      this.textBox1.Name = "textBox1";
      this.textBox1.ReadOnly = true;
      this.textBox1.Size = new System.Drawing.Size(571, 19);
      this.textBox1.TabIndex = 9;
      this.textBox1.TabStop = false;
      this.textBox1.Text = " This Adapter loads and transforms metadata from source xml documents";
      // 
      // richTextBox1
      // 
      this.richTextBox1.BackColor = System.Drawing.Color.White;
      this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.richTextBox1.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.richTextBox1.Location = new System.Drawing.Point(107, 10);
      this.richTextBox1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
      this.richTextBox1.Multiline = false;
      this.richTextBox1.Name = "richTextBox1";
      this.richTextBox1.ReadOnly = true;
      this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedHorizontal;
      this.richTextBox1.Size = new System.Drawing.Size(571, 25);
      this.richTextBox1.TabIndex = 8;
      this.richTextBox1.TabStop = false;
      this.richTextBox1.Text = " SydeVel XSLT Metadata Adapter";
      // 
      // lblXSLT
      // 
      this.lblXSLT.AutoSize = true;
      this.lblXSLT.Font = new System.Drawing.Font("Verdana", 16.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblXSLT.ForeColor = System.Drawing.Color.DarkOrange;
      this.lblXSLT.Location = new System.Drawing.Point(4, 14);
      this.lblXSLT.Name = "lblXSLT";
      this.lblXSLT.Size = new System.Drawing.Size(93, 34);
      this.lblXSLT.TabIndex = 3;
      this.lblXSLT.Text = "XSLT";
      // 
      // bntMetaBrowse
      // 
      this.bntMetaBrowse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.bntMetaBrowse.Location = new System.Drawing.Point(740, 22);
      this.bntMetaBrowse.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
      this.bntMetaBrowse.Name = "bntMetaBrowse";
      this.bntMetaBrowse.Size = new System.Drawing.Size(84, 26);
      this.bntMetaBrowse.TabIndex = 2;
      this.bntMetaBrowse.Text = "&Browse...";
      this.bntMetaBrowse.UseVisualStyleBackColor = true;
      this.bntMetaBrowse.Click += new System.EventHandler(this.bntMetaBrowse_Click);
      // 
      // lblMetadataCatalogName
      // 
      this.lblMetadataCatalogName.AutoSize = true;
      this.lblMetadataCatalogName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblMetadataCatalogName.Location = new System.Drawing.Point(374, 26);
      this.lblMetadataCatalogName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lblMetadataCatalogName.Name = "lblMetadataCatalogName";
      this.lblMetadataCatalogName.Size = new System.Drawing.Size(160, 17);
      this.lblMetadataCatalogName.TabIndex = 10;
      this.lblMetadataCatalogName.Text = "Metadata Catalog Name";
      // 
      // lblMetadataSourceName
      // 
      this.lblMetadataSourceName.AutoSize = true;
      this.lblMetadataSourceName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblMetadataSourceName.Location = new System.Drawing.Point(14, 27);
      this.lblMetadataSourceName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lblMetadataSourceName.Name = "lblMetadataSourceName";
      this.lblMetadataSourceName.Size = new System.Drawing.Size(157, 17);
      this.lblMetadataSourceName.TabIndex = 9;
      this.lblMetadataSourceName.Text = "Metadata Source Name";
      // 
      // tbMetadataCatalogName
      // 
      this.tbMetadataCatalogName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tbMetadataCatalogName.Location = new System.Drawing.Point(542, 23);
      this.tbMetadataCatalogName.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
      this.tbMetadataCatalogName.Name = "tbMetadataCatalogName";
      this.tbMetadataCatalogName.Size = new System.Drawing.Size(185, 23);
      this.tbMetadataCatalogName.TabIndex = 1;
      // 
      // tbMetadataSourceName
      // 
      this.tbMetadataSourceName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tbMetadataSourceName.Location = new System.Drawing.Point(177, 23);
      this.tbMetadataSourceName.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
      this.tbMetadataSourceName.Name = "tbMetadataSourceName";
      this.tbMetadataSourceName.Size = new System.Drawing.Size(185, 23);
      this.tbMetadataSourceName.TabIndex = 0;
      // 
      // lblSystemOfRecord
      // 
      this.lblSystemOfRecord.AutoSize = true;
      this.lblSystemOfRecord.Location = new System.Drawing.Point(9, 21);
      this.lblSystemOfRecord.Name = "lblSystemOfRecord";
      this.lblSystemOfRecord.Size = new System.Drawing.Size(123, 17);
      this.lblSystemOfRecord.TabIndex = 11;
      this.lblSystemOfRecord.Text = "System Of Record";
      // 
      // tbSystemOfRecord
      // 
      this.tbSystemOfRecord.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tbSystemOfRecord.Location = new System.Drawing.Point(144, 18);
      this.tbSystemOfRecord.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
      this.tbSystemOfRecord.Name = "tbSystemOfRecord";
      this.tbSystemOfRecord.Size = new System.Drawing.Size(230, 23);
      this.tbSystemOfRecord.TabIndex = 3;
      // 
      // tbXSLTFilePath
      // 
      this.tbXSLTFilePath.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.tbXSLTFilePath.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
      this.tbXSLTFilePath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tbXSLTFilePath.Location = new System.Drawing.Point(144, 48);
      this.tbXSLTFilePath.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
      this.tbXSLTFilePath.Name = "tbXSLTFilePath";
      this.tbXSLTFilePath.Size = new System.Drawing.Size(398, 23);
      this.tbXSLTFilePath.TabIndex = 4;
      this.tbXSLTFilePath.Leave += new System.EventHandler(this.tbXSLTFilePath_Leave);
      this.tbXSLTFilePath.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.tbXSLTFilePath_PreviewKeyDown);
      this.tbXSLTFilePath.Validating += new System.ComponentModel.CancelEventHandler(this.tbXSLTFilePath_Validating);
      // 
      // lblXSLTFile
      // 
      this.lblXSLTFile.AutoSize = true;
      this.lblXSLTFile.Location = new System.Drawing.Point(8, 48);
      this.lblXSLTFile.Name = "lblXSLTFile";
      this.lblXSLTFile.Size = new System.Drawing.Size(69, 17);
      this.lblXSLTFile.TabIndex = 14;
      this.lblXSLTFile.Text = "XSLT File";
      // 
      // btnXSLTBrowse
      // 
      this.btnXSLTBrowse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnXSLTBrowse.Location = new System.Drawing.Point(548, 46);
      this.btnXSLTBrowse.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
      this.btnXSLTBrowse.Name = "btnXSLTBrowse";
      this.btnXSLTBrowse.Size = new System.Drawing.Size(84, 26);
      this.btnXSLTBrowse.TabIndex = 5;
      this.btnXSLTBrowse.Text = "B&rowse...";
      this.btnXSLTBrowse.UseVisualStyleBackColor = true;
      this.btnXSLTBrowse.Click += new System.EventHandler(this.btnXSLTBrowse_Click);
      // 
      // btnXSDBrowse
      // 
      this.btnXSDBrowse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnXSDBrowse.Location = new System.Drawing.Point(548, 79);
      this.btnXSDBrowse.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
      this.btnXSDBrowse.Name = "btnXSDBrowse";
      this.btnXSDBrowse.Size = new System.Drawing.Size(84, 26);
      this.btnXSDBrowse.TabIndex = 7;
      this.btnXSDBrowse.Text = "Bro&wse...";
      this.btnXSDBrowse.UseVisualStyleBackColor = true;
      this.btnXSDBrowse.Click += new System.EventHandler(this.btnXSDBrowse_Click);
      // 
      // tbXSDFilePath
      // 
      this.tbXSDFilePath.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.tbXSDFilePath.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
      this.tbXSDFilePath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tbXSDFilePath.Location = new System.Drawing.Point(144, 79);
      this.tbXSDFilePath.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
      this.tbXSDFilePath.Name = "tbXSDFilePath";
      this.tbXSDFilePath.Size = new System.Drawing.Size(398, 23);
      this.tbXSDFilePath.TabIndex = 6;
      this.tbXSDFilePath.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.tbXSDFilePath_PreviewKeyDown);
      this.tbXSDFilePath.Leave += new System.EventHandler(this.tbXSDFilePath_Leave);
      this.tbXSDFilePath.Validating += new System.ComponentModel.CancelEventHandler(this.tbXSDFilePath_Validating);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(9, 81);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(62, 17);
      this.label1.TabIndex = 17;
      this.label1.Text = "XSD File";
      // 
      // btnResetDirectories
      // 
      this.btnResetDirectories.Location = new System.Drawing.Point(548, 330);
      this.btnResetDirectories.Name = "btnResetDirectories";
      this.btnResetDirectories.Size = new System.Drawing.Size(75, 26);
      this.btnResetDirectories.TabIndex = 16;
      this.btnResetDirectories.Text = "&Reset";
      this.mToolTip.SetToolTip(this.btnResetDirectories, "Clears the direcotory input box, as well as the collection of directories.");
      this.btnResetDirectories.UseVisualStyleBackColor = true;
      this.btnResetDirectories.Click += new System.EventHandler(this.btnResetDirectories_Click);
      // 
      // btnAddDirectory
      // 
      this.btnAddDirectory.Location = new System.Drawing.Point(548, 144);
      this.btnAddDirectory.Name = "btnAddDirectory";
      this.btnAddDirectory.Size = new System.Drawing.Size(75, 26);
      this.btnAddDirectory.TabIndex = 10;
      this.btnAddDirectory.Text = "&Add";
      this.btnAddDirectory.UseVisualStyleBackColor = true;
      this.btnAddDirectory.Click += new System.EventHandler(this.btnAddDirectory_Click);
      // 
      // lbDirectories
      // 
      this.lbDirectories.FormattingEnabled = true;
      this.lbDirectories.ItemHeight = 16;
      this.lbDirectories.Location = new System.Drawing.Point(11, 176);
      this.lbDirectories.Name = "lbDirectories";
      this.lbDirectories.Size = new System.Drawing.Size(612, 148);
      this.lbDirectories.TabIndex = 15;
      this.mToolTip.SetToolTip(this.lbDirectories, resources.GetString("lbDirectories.ToolTip"));
      this.lbDirectories.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbDirectories_MouseClick);
      this.lbDirectories.SelectedIndexChanged += new System.EventHandler(this.lbDirectories_SelectedIndexChanged);
      // 
      // tbDirectoryPath
      // 
      this.tbDirectoryPath.AcceptsReturn = true;
      this.tbDirectoryPath.AcceptsTab = true;
      this.tbDirectoryPath.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.tbDirectoryPath.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystemDirectories;
      this.tbDirectoryPath.Location = new System.Drawing.Point(11, 148);
      this.tbDirectoryPath.MaxLength = 260;
      this.tbDirectoryPath.Name = "tbDirectoryPath";
      this.tbDirectoryPath.Size = new System.Drawing.Size(531, 22);
      this.tbDirectoryPath.TabIndex = 9;
      this.mToolTip.SetToolTip(this.tbDirectoryPath, "Type \"C:\\\" or \"\\\\\" or \"\\\"");
      this.tbDirectoryPath.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.tbDirectoryPath_PreviewKeyDown);
      // 
      // lblDirectories
      // 
      this.lblDirectories.AutoSize = true;
      this.lblDirectories.Location = new System.Drawing.Point(10, 125);
      this.lblDirectories.Name = "lblDirectories";
      this.lblDirectories.Size = new System.Drawing.Size(76, 17);
      this.lblDirectories.TabIndex = 24;
      this.lblDirectories.Text = "Directories";
      // 
      // btnAddFileExtension
      // 
      this.btnAddFileExtension.Location = new System.Drawing.Point(761, 144);
      this.btnAddFileExtension.Name = "btnAddFileExtension";
      this.btnAddFileExtension.Size = new System.Drawing.Size(60, 26);
      this.btnAddFileExtension.TabIndex = 12;
      this.btnAddFileExtension.Text = "A&dd";
      this.btnAddFileExtension.UseVisualStyleBackColor = true;
      this.btnAddFileExtension.Click += new System.EventHandler(this.btnAddFileExtension_Click);
      // 
      // lbFileExtensions
      // 
      this.lbFileExtensions.FormattingEnabled = true;
      this.lbFileExtensions.ItemHeight = 16;
      this.lbFileExtensions.Location = new System.Drawing.Point(653, 176);
      this.lbFileExtensions.Name = "lbFileExtensions";
      this.lbFileExtensions.Size = new System.Drawing.Size(165, 148);
      this.lbFileExtensions.TabIndex = 17;
      this.mToolTip.SetToolTip(this.lbFileExtensions, resources.GetString("lbFileExtensions.ToolTip"));
      this.lbFileExtensions.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbFileExtensions_MouseClick);
      this.lbFileExtensions.SelectedIndexChanged += new System.EventHandler(this.lbFileExtensions_SelectedIndexChanged);
      // 
      // tbFileExtension
      // 
      this.tbFileExtension.Location = new System.Drawing.Point(653, 148);
      this.tbFileExtension.Name = "tbFileExtension";
      this.tbFileExtension.Size = new System.Drawing.Size(100, 22);
      this.tbFileExtension.TabIndex = 11;
      this.mToolTip.SetToolTip(this.tbFileExtension, "File extension to filter on.\r\ne.g.\r\n'*.xml' or '.xml' or 'xml'");
      this.tbFileExtension.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.tbFileExtension_PreviewKeyDown);
      // 
      // lblExtensions
      // 
      this.lblExtensions.AutoSize = true;
      this.lblExtensions.Location = new System.Drawing.Point(650, 128);
      this.lblExtensions.Name = "lblExtensions";
      this.lblExtensions.Size = new System.Drawing.Size(76, 17);
      this.lblExtensions.TabIndex = 28;
      this.lblExtensions.Text = "Extensions";
      // 
      // btnResetFileExtensions
      // 
      this.btnResetFileExtensions.Location = new System.Drawing.Point(746, 331);
      this.btnResetFileExtensions.Name = "btnResetFileExtensions";
      this.btnResetFileExtensions.Size = new System.Drawing.Size(75, 26);
      this.btnResetFileExtensions.TabIndex = 18;
      this.btnResetFileExtensions.Text = "R&eset";
      this.mToolTip.SetToolTip(this.btnResetFileExtensions, "Clears the file extension input box as well as the collection of file extensions.");
      this.btnResetFileExtensions.UseVisualStyleBackColor = true;
      this.btnResetFileExtensions.Click += new System.EventHandler(this.btnResetFileExtensions_Click);
      // 
      // mToolTip
      // 
      this.mToolTip.AutoPopDelay = 3000;
      this.mToolTip.InitialDelay = 100;
      this.mToolTip.ReshowDelay = 200;
      // 
      // cbRecursive
      // 
      this.cbRecursive.AutoSize = true;
      this.cbRecursive.Location = new System.Drawing.Point(98, 124);
      this.cbRecursive.Name = "cbRecursive";
      this.cbRecursive.Size = new System.Drawing.Size(145, 21);
      this.cbRecursive.TabIndex = 8;
      this.cbRecursive.Text = "Recursive (global)";
      this.cbRecursive.UseVisualStyleBackColor = true;
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(743, 557);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(106, 26);
      this.btnCancel.TabIndex = 14;
      this.btnCancel.Text = "&Cancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // btnOk
      // 
      this.btnOk.Location = new System.Drawing.Point(620, 557);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(106, 26);
      this.btnOk.TabIndex = 13;
      this.btnOk.Text = "&Ok";
      this.btnOk.UseVisualStyleBackColor = true;
      this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
      // 
      // mErrorProvider
      // 
      this.mErrorProvider.ContainerControl = this;
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.lblMetadataSourceName);
      this.groupBox1.Controls.Add(this.tbMetadataSourceName);
      this.groupBox1.Controls.Add(this.lblMetadataCatalogName);
      this.groupBox1.Controls.Add(this.tbMetadataCatalogName);
      this.groupBox1.Controls.Add(this.bntMetaBrowse);
      this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.groupBox1.Location = new System.Drawing.Point(9, 81);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(842, 59);
      this.groupBox1.TabIndex = 29;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Specify Repository Location";
      // 
      // tabControl1
      // 
      this.tabControl1.Controls.Add(this.tabPage1);
      this.tabControl1.Location = new System.Drawing.Point(11, 149);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new System.Drawing.Size(840, 399);
      this.tabControl1.TabIndex = 30;
      // 
      // tabPage1
      // 
      this.tabPage1.Controls.Add(this.lbDirectories);
      this.tabPage1.Controls.Add(this.lblSystemOfRecord);
      this.tabPage1.Controls.Add(this.tbSystemOfRecord);
      this.tabPage1.Controls.Add(this.lblXSLTFile);
      this.tabPage1.Controls.Add(this.cbRecursive);
      this.tabPage1.Controls.Add(this.tbXSLTFilePath);
      this.tabPage1.Controls.Add(this.btnResetFileExtensions);
      this.tabPage1.Controls.Add(this.btnXSLTBrowse);
      this.tabPage1.Controls.Add(this.lblExtensions);
      this.tabPage1.Controls.Add(this.label1);
      this.tabPage1.Controls.Add(this.btnAddFileExtension);
      this.tabPage1.Controls.Add(this.tbXSDFilePath);
      this.tabPage1.Controls.Add(this.lbFileExtensions);
      this.tabPage1.Controls.Add(this.btnXSDBrowse);
      this.tabPage1.Controls.Add(this.tbFileExtension);
      this.tabPage1.Controls.Add(this.tbDirectoryPath);
      this.tabPage1.Controls.Add(this.lblDirectories);
      this.tabPage1.Controls.Add(this.btnAddDirectory);
      this.tabPage1.Controls.Add(this.btnResetDirectories);
      this.tabPage1.Location = new System.Drawing.Point(4, 25);
      this.tabPage1.Name = "tabPage1";
      this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage1.Size = new System.Drawing.Size(832, 370);
      this.tabPage1.TabIndex = 0;
      this.tabPage1.Text = "Settings";
      this.tabPage1.UseVisualStyleBackColor = true;
      // 
      // ScannerConn
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(863, 593);
      this.Controls.Add(this.tabControl1);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOk);
      this.Controls.Add(this.pnlHeader);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ScannerConn";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "XSLT Adapter";
      this.pnlHeader.ResumeLayout(false);
      this.pnlHeader.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.tabControl1.ResumeLayout(false);
      this.tabPage1.ResumeLayout(false);
      this.tabPage1.PerformLayout();
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.Panel pnlHeader;
    private System.Windows.Forms.Label lblXSLT;
    private System.Windows.Forms.Button bntMetaBrowse;
    private System.Windows.Forms.Label lblMetadataCatalogName;
    private System.Windows.Forms.Label lblMetadataSourceName;
    private System.Windows.Forms.TextBox tbMetadataCatalogName;
    private System.Windows.Forms.TextBox tbMetadataSourceName;
    private System.Windows.Forms.Label lblSystemOfRecord;
    private System.Windows.Forms.TextBox tbSystemOfRecord;
    private System.Windows.Forms.TextBox tbXSLTFilePath;
    private System.Windows.Forms.Label lblXSLTFile;
    private System.Windows.Forms.Button btnXSLTBrowse;
    private System.Windows.Forms.Button btnXSDBrowse;
    private System.Windows.Forms.TextBox tbXSDFilePath;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Button btnResetDirectories;
    private System.Windows.Forms.Button btnAddDirectory;
    private System.Windows.Forms.ListBox lbDirectories;
    private System.Windows.Forms.TextBox tbDirectoryPath;
    private System.Windows.Forms.Label lblDirectories;
    private System.Windows.Forms.Button btnAddFileExtension;
    private System.Windows.Forms.ListBox lbFileExtensions;
    private System.Windows.Forms.TextBox tbFileExtension;
    private System.Windows.Forms.Label lblExtensions;
    private System.Windows.Forms.Button btnResetFileExtensions;
    private System.Windows.Forms.ToolTip mToolTip;
    private System.Windows.Forms.CheckBox cbRecursive;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnOk;
    private System.Windows.Forms.ErrorProvider mErrorProvider;
    private System.Windows.Forms.TextBox textBox1;
    private System.Windows.Forms.RichTextBox richTextBox1;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage tabPage1;
  }
}
