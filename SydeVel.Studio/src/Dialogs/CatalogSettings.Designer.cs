namespace SydeVel.Studio.Dialogs
{
    partial class CatalogSettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CatalogSettings));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("General Settings", 30, 30);
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Permissions", 9, 9);
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Taxonomy Behavior", 39, 39);
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Load Settings", 39, 39);
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Integration Log", 10, 13);
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Configured Adapters");
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStripKeywordMetadata = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonKeywordSearchMetadataSaveAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_Refresh = new System.Windows.Forms.ToolStripButton();
            this.groupBoxGeneralSettings = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.comboBoxEx_PublicationMode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem4 = new DevComponents.Editors.ComboItem();
            this.comboItem5 = new DevComponents.Editors.ComboItem();
            this.comboItem6 = new DevComponents.Editors.ComboItem();
            this.comboBoxEx_DefaultPublicationMode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.textBoxComments = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.textBoxDescription = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.textBoxEmail = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxTelephone = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelObjectID = new DevComponents.DotNetBar.LabelX();
            this.textBoxObjectID = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelChangedBy = new DevComponents.DotNetBar.LabelX();
            this.labelLastChanged = new DevComponents.DotNetBar.LabelX();
            this.textBoxChangedBy = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxLastChanged = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelParent = new DevComponents.DotNetBar.LabelX();
            this.textBoxProviderType = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxSteward = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxMetadataSource = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelRepositoryCategory = new DevComponents.DotNetBar.LabelX();
            this.labelMetadataSource = new DevComponents.DotNetBar.LabelX();
            this.groupBoxPermissions = new System.Windows.Forms.GroupBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.checkBoxX_DenyAccess = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_ModifyCatalog = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.checkBoxX_ObjectModeling = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_Rescanning = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.buttonCanel = new DevComponents.DotNetBar.ButtonX();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.icons = new System.Windows.Forms.ImageList(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBoxTaxonomy = new System.Windows.Forms.GroupBox();
            this.checkBoxAllowRepeatingTypes = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.checkBoxStronglyDefinedTaxonomy = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupBoxLoadSettings = new System.Windows.Forms.GroupBox();
            this.checkBoxAutoApproveChanges = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxEnableChangeMgmt = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.integerInputChangeRentention = new DevComponents.Editors.IntegerInput();
            this.checkBoxUseThesaurus = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxPurgeNonPending = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxPurgeDeleted = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxCheckForDeletions = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxAutoScan = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.dataGridViewScanHistory = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AdapterType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Elapsed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Catalog_Scanning_Wizard = new System.Windows.Forms.LinkLabel();
            this.lblScannerType = new System.Windows.Forms.Label();
            this.groupBoxScanHistory = new System.Windows.Forms.GroupBox();
            this.dataGridViewScanners = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Column10 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.imageList_Scanning = new System.Windows.Forms.ImageList(this.components);
            this.groupBoxAdapters = new System.Windows.Forms.GroupBox();
            this.toolStripKeywordMetadata.SuspendLayout();
            this.groupBoxGeneralSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBoxPermissions.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBoxTaxonomy.SuspendLayout();
            this.groupBoxLoadSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputChangeRentention)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewScanHistory)).BeginInit();
            this.groupBoxScanHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewScanners)).BeginInit();
            this.groupBoxAdapters.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripKeywordMetadata
            // 
            this.toolStripKeywordMetadata.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.toolStripKeywordMetadata.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonKeywordSearchMetadataSaveAll,
            this.toolStripSeparator5,
            this.toolStripButton_Refresh});
            this.toolStripKeywordMetadata.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStripKeywordMetadata.Location = new System.Drawing.Point(179, 0);
            this.toolStripKeywordMetadata.Name = "toolStripKeywordMetadata";
            this.toolStripKeywordMetadata.Size = new System.Drawing.Size(1148, 25);
            this.toolStripKeywordMetadata.TabIndex = 88;
            // 
            // toolStripButtonKeywordSearchMetadataSaveAll
            // 
            this.toolStripButtonKeywordSearchMetadataSaveAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonKeywordSearchMetadataSaveAll.Enabled = false;
            this.toolStripButtonKeywordSearchMetadataSaveAll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonKeywordSearchMetadataSaveAll.Image")));
            this.toolStripButtonKeywordSearchMetadataSaveAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonKeywordSearchMetadataSaveAll.Name = "toolStripButtonKeywordSearchMetadataSaveAll";
            this.toolStripButtonKeywordSearchMetadataSaveAll.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonKeywordSearchMetadataSaveAll.Text = "Save all";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_Refresh
            // 
            this.toolStripButton_Refresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Refresh.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Refresh.Image")));
            this.toolStripButton_Refresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Refresh.Name = "toolStripButton_Refresh";
            this.toolStripButton_Refresh.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_Refresh.Text = "Refresh";
            this.toolStripButton_Refresh.Click += new System.EventHandler(this.toolStripButton_Refresh_Click);
            // 
            // groupBoxGeneralSettings
            // 
            this.groupBoxGeneralSettings.AutoSize = true;
            this.groupBoxGeneralSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxGeneralSettings.Controls.Add(this.pictureBox1);
            this.groupBoxGeneralSettings.Controls.Add(this.comboBoxEx_PublicationMode);
            this.groupBoxGeneralSettings.Controls.Add(this.comboBoxEx_DefaultPublicationMode);
            this.groupBoxGeneralSettings.Controls.Add(this.labelX12);
            this.groupBoxGeneralSettings.Controls.Add(this.labelX10);
            this.groupBoxGeneralSettings.Controls.Add(this.labelX5);
            this.groupBoxGeneralSettings.Controls.Add(this.textBoxComments);
            this.groupBoxGeneralSettings.Controls.Add(this.labelX4);
            this.groupBoxGeneralSettings.Controls.Add(this.textBoxDescription);
            this.groupBoxGeneralSettings.Controls.Add(this.labelX3);
            this.groupBoxGeneralSettings.Controls.Add(this.labelX2);
            this.groupBoxGeneralSettings.Controls.Add(this.textBoxEmail);
            this.groupBoxGeneralSettings.Controls.Add(this.textBoxTelephone);
            this.groupBoxGeneralSettings.Controls.Add(this.labelObjectID);
            this.groupBoxGeneralSettings.Controls.Add(this.textBoxObjectID);
            this.groupBoxGeneralSettings.Controls.Add(this.labelChangedBy);
            this.groupBoxGeneralSettings.Controls.Add(this.labelLastChanged);
            this.groupBoxGeneralSettings.Controls.Add(this.textBoxChangedBy);
            this.groupBoxGeneralSettings.Controls.Add(this.textBoxLastChanged);
            this.groupBoxGeneralSettings.Controls.Add(this.labelParent);
            this.groupBoxGeneralSettings.Controls.Add(this.textBoxProviderType);
            this.groupBoxGeneralSettings.Controls.Add(this.textBoxSteward);
            this.groupBoxGeneralSettings.Controls.Add(this.textBoxMetadataSource);
            this.groupBoxGeneralSettings.Controls.Add(this.labelRepositoryCategory);
            this.groupBoxGeneralSettings.Controls.Add(this.labelMetadataSource);
            this.groupBoxGeneralSettings.Location = new System.Drawing.Point(195, 42);
            this.groupBoxGeneralSettings.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBoxGeneralSettings.Name = "groupBoxGeneralSettings";
            this.groupBoxGeneralSettings.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBoxGeneralSettings.Size = new System.Drawing.Size(586, 457);
            this.groupBoxGeneralSettings.TabIndex = 89;
            this.groupBoxGeneralSettings.TabStop = false;
            this.groupBoxGeneralSettings.Text = "General Settings";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ControlResources.Gears;
            this.pictureBox1.Location = new System.Drawing.Point(421, 418);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(21, 19);
            this.pictureBox1.TabIndex = 71;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // comboBoxEx_PublicationMode
            // 
            this.comboBoxEx_PublicationMode.DisplayMember = "Text";
            this.comboBoxEx_PublicationMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_PublicationMode.FormattingEnabled = true;
            this.comboBoxEx_PublicationMode.ItemHeight = 16;
            this.comboBoxEx_PublicationMode.Items.AddRange(new object[] {
            this.comboItem4,
            this.comboItem5,
            this.comboItem6});
            this.comboBoxEx_PublicationMode.Location = new System.Drawing.Point(166, 401);
            this.comboBoxEx_PublicationMode.Name = "comboBoxEx_PublicationMode";
            this.comboBoxEx_PublicationMode.Size = new System.Drawing.Size(170, 22);
            this.comboBoxEx_PublicationMode.TabIndex = 70;
            // 
            // comboItem4
            // 
            this.comboItem4.Text = "Published";
            // 
            // comboItem5
            // 
            this.comboItem5.Text = "Design";
            // 
            // comboItem6
            // 
            this.comboItem6.Text = "Test";
            // 
            // comboBoxEx_DefaultPublicationMode
            // 
            this.comboBoxEx_DefaultPublicationMode.DisplayMember = "Text";
            this.comboBoxEx_DefaultPublicationMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_DefaultPublicationMode.FormattingEnabled = true;
            this.comboBoxEx_DefaultPublicationMode.ItemHeight = 16;
            this.comboBoxEx_DefaultPublicationMode.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2,
            this.comboItem3});
            this.comboBoxEx_DefaultPublicationMode.Location = new System.Drawing.Point(166, 373);
            this.comboBoxEx_DefaultPublicationMode.Name = "comboBoxEx_DefaultPublicationMode";
            this.comboBoxEx_DefaultPublicationMode.Size = new System.Drawing.Size(170, 22);
            this.comboBoxEx_DefaultPublicationMode.TabIndex = 69;
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "Published";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "Design";
            // 
            // comboItem3
            // 
            this.comboItem3.Text = "Test";
            // 
            // labelX12
            // 
            this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX12.Location = new System.Drawing.Point(7, 399);
            this.labelX12.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(153, 23);
            this.labelX12.TabIndex = 68;
            this.labelX12.Text = "Active Publication Mode";
            // 
            // labelX10
            // 
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX10.Location = new System.Drawing.Point(7, 372);
            this.labelX10.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(153, 23);
            this.labelX10.TabIndex = 67;
            this.labelX10.Text = "Default Publication Mode";
            // 
            // labelX5
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Location = new System.Drawing.Point(12, 313);
            this.labelX5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(109, 23);
            this.labelX5.TabIndex = 66;
            this.labelX5.Text = "Comments";
            // 
            // textBoxComments
            // 
            this.textBoxComments.BackColor = System.Drawing.Color.White;
            this.textBoxComments.Border.Class = "TextBoxBorder";
            this.textBoxComments.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxComments.Location = new System.Drawing.Point(166, 313);
            this.textBoxComments.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxComments.MaxLength = 512;
            this.textBoxComments.Multiline = true;
            this.textBoxComments.Name = "textBoxComments";
            this.textBoxComments.Size = new System.Drawing.Size(411, 42);
            this.textBoxComments.TabIndex = 65;
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(12, 284);
            this.labelX4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(109, 23);
            this.labelX4.TabIndex = 64;
            this.labelX4.Text = "Description";
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.BackColor = System.Drawing.Color.White;
            this.textBoxDescription.Border.Class = "TextBoxBorder";
            this.textBoxDescription.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxDescription.Location = new System.Drawing.Point(166, 284);
            this.textBoxDescription.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxDescription.MaxLength = 512;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(411, 22);
            this.textBoxDescription.TabIndex = 63;
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(12, 244);
            this.labelX3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(79, 23);
            this.labelX3.TabIndex = 62;
            this.labelX3.Text = "Email";
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(12, 212);
            this.labelX2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(89, 23);
            this.labelX2.TabIndex = 61;
            this.labelX2.Text = "Telephone";
            // 
            // textBoxEmail
            // 
            this.textBoxEmail.BackColor = System.Drawing.Color.White;
            this.textBoxEmail.Border.Class = "TextBoxBorder";
            this.textBoxEmail.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxEmail.Location = new System.Drawing.Point(166, 244);
            this.textBoxEmail.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxEmail.MaxLength = 128;
            this.textBoxEmail.Name = "textBoxEmail";
            this.textBoxEmail.Size = new System.Drawing.Size(411, 22);
            this.textBoxEmail.TabIndex = 2;
            // 
            // textBoxTelephone
            // 
            this.textBoxTelephone.BackColor = System.Drawing.Color.White;
            this.textBoxTelephone.Border.Class = "TextBoxBorder";
            this.textBoxTelephone.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxTelephone.Location = new System.Drawing.Point(166, 214);
            this.textBoxTelephone.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxTelephone.MaxLength = 128;
            this.textBoxTelephone.Name = "textBoxTelephone";
            this.textBoxTelephone.Size = new System.Drawing.Size(411, 22);
            this.textBoxTelephone.TabIndex = 1;
            // 
            // labelObjectID
            // 
            this.labelObjectID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelObjectID.Location = new System.Drawing.Point(12, 145);
            this.labelObjectID.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelObjectID.Name = "labelObjectID";
            this.labelObjectID.Size = new System.Drawing.Size(92, 23);
            this.labelObjectID.TabIndex = 58;
            this.labelObjectID.Text = "Repository ID";
            // 
            // textBoxObjectID
            // 
            this.textBoxObjectID.BackColor = System.Drawing.Color.White;
            this.textBoxObjectID.Border.Class = "TextBoxBorder";
            this.textBoxObjectID.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxObjectID.Enabled = false;
            this.textBoxObjectID.Location = new System.Drawing.Point(166, 146);
            this.textBoxObjectID.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxObjectID.Name = "textBoxObjectID";
            this.textBoxObjectID.Size = new System.Drawing.Size(170, 22);
            this.textBoxObjectID.TabIndex = 57;
            // 
            // labelChangedBy
            // 
            this.labelChangedBy.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelChangedBy.Location = new System.Drawing.Point(12, 91);
            this.labelChangedBy.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelChangedBy.Name = "labelChangedBy";
            this.labelChangedBy.Size = new System.Drawing.Size(89, 23);
            this.labelChangedBy.TabIndex = 56;
            this.labelChangedBy.Text = "Changed By";
            // 
            // labelLastChanged
            // 
            this.labelLastChanged.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelLastChanged.Location = new System.Drawing.Point(12, 118);
            this.labelLastChanged.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelLastChanged.Name = "labelLastChanged";
            this.labelLastChanged.Size = new System.Drawing.Size(92, 23);
            this.labelLastChanged.TabIndex = 55;
            this.labelLastChanged.Text = "Last Changed";
            // 
            // textBoxChangedBy
            // 
            this.textBoxChangedBy.BackColor = System.Drawing.Color.White;
            this.textBoxChangedBy.Border.Class = "TextBoxBorder";
            this.textBoxChangedBy.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxChangedBy.Enabled = false;
            this.textBoxChangedBy.Location = new System.Drawing.Point(166, 92);
            this.textBoxChangedBy.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxChangedBy.Name = "textBoxChangedBy";
            this.textBoxChangedBy.Size = new System.Drawing.Size(170, 22);
            this.textBoxChangedBy.TabIndex = 54;
            // 
            // textBoxLastChanged
            // 
            this.textBoxLastChanged.BackColor = System.Drawing.Color.White;
            this.textBoxLastChanged.Border.Class = "TextBoxBorder";
            this.textBoxLastChanged.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxLastChanged.Enabled = false;
            this.textBoxLastChanged.Location = new System.Drawing.Point(166, 121);
            this.textBoxLastChanged.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxLastChanged.Name = "textBoxLastChanged";
            this.textBoxLastChanged.Size = new System.Drawing.Size(170, 22);
            this.textBoxLastChanged.TabIndex = 53;
            // 
            // labelParent
            // 
            this.labelParent.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelParent.Location = new System.Drawing.Point(12, 62);
            this.labelParent.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelParent.Name = "labelParent";
            this.labelParent.Size = new System.Drawing.Size(109, 25);
            this.labelParent.TabIndex = 52;
            this.labelParent.Text = "Provider Type";
            // 
            // textBoxProviderType
            // 
            this.textBoxProviderType.BackColor = System.Drawing.Color.White;
            this.textBoxProviderType.Border.Class = "TextBoxBorder";
            this.textBoxProviderType.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxProviderType.Enabled = false;
            this.textBoxProviderType.Location = new System.Drawing.Point(166, 63);
            this.textBoxProviderType.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxProviderType.Name = "textBoxProviderType";
            this.textBoxProviderType.Size = new System.Drawing.Size(411, 22);
            this.textBoxProviderType.TabIndex = 51;
            // 
            // textBoxSteward
            // 
            this.textBoxSteward.BackColor = System.Drawing.Color.White;
            this.textBoxSteward.Border.Class = "TextBoxBorder";
            this.textBoxSteward.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxSteward.Location = new System.Drawing.Point(166, 186);
            this.textBoxSteward.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxSteward.MaxLength = 128;
            this.textBoxSteward.Name = "textBoxSteward";
            this.textBoxSteward.Size = new System.Drawing.Size(411, 22);
            this.textBoxSteward.TabIndex = 0;
            // 
            // textBoxMetadataSource
            // 
            this.textBoxMetadataSource.BackColor = System.Drawing.Color.White;
            this.textBoxMetadataSource.Border.Class = "TextBoxBorder";
            this.textBoxMetadataSource.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxMetadataSource.Enabled = false;
            this.textBoxMetadataSource.Location = new System.Drawing.Point(166, 28);
            this.textBoxMetadataSource.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxMetadataSource.Name = "textBoxMetadataSource";
            this.textBoxMetadataSource.Size = new System.Drawing.Size(414, 22);
            this.textBoxMetadataSource.TabIndex = 49;
            // 
            // labelRepositoryCategory
            // 
            this.labelRepositoryCategory.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelRepositoryCategory.Location = new System.Drawing.Point(12, 185);
            this.labelRepositoryCategory.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelRepositoryCategory.Name = "labelRepositoryCategory";
            this.labelRepositoryCategory.Size = new System.Drawing.Size(125, 23);
            this.labelRepositoryCategory.TabIndex = 48;
            this.labelRepositoryCategory.Text = "Metadata Steward ";
            // 
            // labelMetadataSource
            // 
            this.labelMetadataSource.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelMetadataSource.Location = new System.Drawing.Point(15, 27);
            this.labelMetadataSource.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelMetadataSource.Name = "labelMetadataSource";
            this.labelMetadataSource.Size = new System.Drawing.Size(125, 23);
            this.labelMetadataSource.TabIndex = 45;
            this.labelMetadataSource.Text = "Metadata Source";
            // 
            // groupBoxPermissions
            // 
            this.groupBoxPermissions.Controls.Add(this.linkLabel1);
            this.groupBoxPermissions.Controls.Add(this.labelX13);
            this.groupBoxPermissions.Controls.Add(this.checkBoxX_DenyAccess);
            this.groupBoxPermissions.Controls.Add(this.checkBoxX_ModifyCatalog);
            this.groupBoxPermissions.Controls.Add(this.labelX11);
            this.groupBoxPermissions.Controls.Add(this.checkBoxX_ObjectModeling);
            this.groupBoxPermissions.Controls.Add(this.checkBoxX_Rescanning);
            this.groupBoxPermissions.Location = new System.Drawing.Point(1103, 603);
            this.groupBoxPermissions.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBoxPermissions.Name = "groupBoxPermissions";
            this.groupBoxPermissions.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBoxPermissions.Size = new System.Drawing.Size(495, 307);
            this.groupBoxPermissions.TabIndex = 100;
            this.groupBoxPermissions.TabStop = false;
            this.groupBoxPermissions.Text = "Catalog Permissions";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(24, 229);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(262, 17);
            this.linkLabel1.TabIndex = 99;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Catalog Effective Roles and Permissions";
            this.linkLabel1.Visible = false;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // labelX13
            // 
            this.labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX13.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX13.Location = new System.Drawing.Point(13, 188);
            this.labelX13.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(421, 23);
            this.labelX13.TabIndex = 71;
            this.labelX13.Text = "Catalog Effective Permissions";
            // 
            // checkBoxX_DenyAccess
            // 
            this.checkBoxX_DenyAccess.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_DenyAccess.Enabled = false;
            this.checkBoxX_DenyAccess.Location = new System.Drawing.Point(27, 146);
            this.checkBoxX_DenyAccess.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBoxX_DenyAccess.Name = "checkBoxX_DenyAccess";
            this.checkBoxX_DenyAccess.Size = new System.Drawing.Size(425, 23);
            this.checkBoxX_DenyAccess.TabIndex = 70;
            this.checkBoxX_DenyAccess.Text = "Deny all Access - Catalog is Locked out.";
            // 
            // checkBoxX_ModifyCatalog
            // 
            this.checkBoxX_ModifyCatalog.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_ModifyCatalog.Enabled = false;
            this.checkBoxX_ModifyCatalog.Location = new System.Drawing.Point(27, 118);
            this.checkBoxX_ModifyCatalog.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBoxX_ModifyCatalog.Name = "checkBoxX_ModifyCatalog";
            this.checkBoxX_ModifyCatalog.Size = new System.Drawing.Size(445, 23);
            this.checkBoxX_ModifyCatalog.TabIndex = 69;
            this.checkBoxX_ModifyCatalog.Text = "Modify Catalog - Make changes to Objects and Properties within Catalog.";
            // 
            // labelX11
            // 
            this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX11.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX11.Location = new System.Drawing.Point(13, 33);
            this.labelX11.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(421, 23);
            this.labelX11.TabIndex = 67;
            this.labelX11.Text = "Application Roles - Assigned From the Control Center Administrator";
            // 
            // checkBoxX_ObjectModeling
            // 
            this.checkBoxX_ObjectModeling.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_ObjectModeling.Enabled = false;
            this.checkBoxX_ObjectModeling.Location = new System.Drawing.Point(27, 89);
            this.checkBoxX_ObjectModeling.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBoxX_ObjectModeling.Name = "checkBoxX_ObjectModeling";
            this.checkBoxX_ObjectModeling.Size = new System.Drawing.Size(425, 23);
            this.checkBoxX_ObjectModeling.TabIndex = 1;
            this.checkBoxX_ObjectModeling.Text = "Object Modeling - Allow creating modifying object types within Catalog.";
            // 
            // checkBoxX_Rescanning
            // 
            this.checkBoxX_Rescanning.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_Rescanning.Enabled = false;
            this.checkBoxX_Rescanning.Location = new System.Drawing.Point(27, 52);
            this.checkBoxX_Rescanning.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBoxX_Rescanning.Name = "checkBoxX_Rescanning";
            this.checkBoxX_Rescanning.Size = new System.Drawing.Size(387, 41);
            this.checkBoxX_Rescanning.TabIndex = 0;
            this.checkBoxX_Rescanning.Text = "Re-Scanning - Allow re-scanning of Catalog.";
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonOK.Location = new System.Drawing.Point(1137, 987);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 90;
            this.buttonOK.Text = "&Apply";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCanel
            // 
            this.buttonCanel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCanel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonCanel.Location = new System.Drawing.Point(1228, 987);
            this.buttonCanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonCanel.Name = "buttonCanel";
            this.buttonCanel.Size = new System.Drawing.Size(75, 23);
            this.buttonCanel.TabIndex = 91;
            this.buttonCanel.Text = "&Cancel";
            this.buttonCanel.Click += new System.EventHandler(this.buttonCanel_Click);
            // 
            // treeView1
            // 
            this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView1.FullRowSelect = true;
            this.treeView1.HideSelection = false;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.icons;
            this.treeView1.Location = new System.Drawing.Point(0, 20);
            this.treeView1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.treeView1.Name = "treeView1";
            treeNode1.ImageIndex = 30;
            treeNode1.Name = "Node0";
            treeNode1.SelectedImageIndex = 30;
            treeNode1.Text = "General Settings";
            treeNode2.ImageIndex = 9;
            treeNode2.Name = "Permissions";
            treeNode2.SelectedImageIndex = 9;
            treeNode2.Text = "Permissions";
            treeNode3.ImageIndex = 39;
            treeNode3.Name = "Node1";
            treeNode3.SelectedImageIndex = 39;
            treeNode3.Text = "Taxonomy Behavior";
            treeNode4.ImageIndex = 39;
            treeNode4.Name = "Node2";
            treeNode4.SelectedImageIndex = 39;
            treeNode4.Text = "Load Settings";
            treeNode5.ImageIndex = 10;
            treeNode5.Name = "Node3";
            treeNode5.SelectedImageIndex = 13;
            treeNode5.Text = "Integration Log";
            treeNode6.ImageIndex = 13;
            treeNode6.Name = "CatalogConfiguredAdapters";
            treeNode6.Text = "Configured Adapters";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6});
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(179, 761);
            this.treeView1.TabIndex = 92;
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            // 
            // icons
            // 
            this.icons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("icons.ImageStream")));
            this.icons.TransparentColor = System.Drawing.Color.Transparent;
            this.icons.Images.SetKeyName(0, " ");
            this.icons.Images.SetKeyName(1, "");
            this.icons.Images.SetKeyName(2, "");
            this.icons.Images.SetKeyName(3, "");
            this.icons.Images.SetKeyName(4, "");
            this.icons.Images.SetKeyName(5, "");
            this.icons.Images.SetKeyName(6, "");
            this.icons.Images.SetKeyName(7, "");
            this.icons.Images.SetKeyName(8, "");
            this.icons.Images.SetKeyName(9, "");
            this.icons.Images.SetKeyName(10, "");
            this.icons.Images.SetKeyName(11, "");
            this.icons.Images.SetKeyName(12, "");
            this.icons.Images.SetKeyName(13, "");
            this.icons.Images.SetKeyName(14, "");
            this.icons.Images.SetKeyName(15, "");
            this.icons.Images.SetKeyName(16, "");
            this.icons.Images.SetKeyName(17, "");
            this.icons.Images.SetKeyName(18, "");
            this.icons.Images.SetKeyName(19, "");
            this.icons.Images.SetKeyName(20, "");
            this.icons.Images.SetKeyName(21, "");
            this.icons.Images.SetKeyName(22, "");
            this.icons.Images.SetKeyName(23, "");
            this.icons.Images.SetKeyName(24, "");
            this.icons.Images.SetKeyName(25, "");
            this.icons.Images.SetKeyName(26, "");
            this.icons.Images.SetKeyName(27, "");
            this.icons.Images.SetKeyName(28, "");
            this.icons.Images.SetKeyName(29, "");
            this.icons.Images.SetKeyName(30, "");
            this.icons.Images.SetKeyName(31, "VSObjectType.bmp");
            this.icons.Images.SetKeyName(32, "Class.png");
            this.icons.Images.SetKeyName(33, "Objects.png");
            this.icons.Images.SetKeyName(34, "SHARING.BMP");
            this.icons.Images.SetKeyName(35, "ShowAllCommentsHS.png");
            this.icons.Images.SetKeyName(36, "Folder_Closed.png");
            this.icons.Images.SetKeyName(37, "Folder_Open.png");
            this.icons.Images.SetKeyName(38, "OrgChartHS.png");
            this.icons.Images.SetKeyName(39, "EditTableHS.png");
            this.icons.Images.SetKeyName(40, "GoToNextHS.png");
            this.icons.Images.SetKeyName(41, "GoToPrevious.png");
            this.icons.Images.SetKeyName(42, "RelationshipsHS.png");
            this.icons.Images.SetKeyName(43, "TextboxHS.png");
            this.icons.Images.SetKeyName(44, "LegendHS.png");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(41, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 17);
            this.label1.TabIndex = 93;
            this.label1.Text = "Select Page";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.treeView1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(179, 1021);
            this.panel1.TabIndex = 94;
            // 
            // groupBoxTaxonomy
            // 
            this.groupBoxTaxonomy.Controls.Add(this.checkBoxAllowRepeatingTypes);
            this.groupBoxTaxonomy.Controls.Add(this.labelX9);
            this.groupBoxTaxonomy.Controls.Add(this.labelX8);
            this.groupBoxTaxonomy.Controls.Add(this.labelX7);
            this.groupBoxTaxonomy.Controls.Add(this.labelX6);
            this.groupBoxTaxonomy.Controls.Add(this.checkBoxStronglyDefinedTaxonomy);
            this.groupBoxTaxonomy.Location = new System.Drawing.Point(808, 343);
            this.groupBoxTaxonomy.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBoxTaxonomy.Name = "groupBoxTaxonomy";
            this.groupBoxTaxonomy.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBoxTaxonomy.Size = new System.Drawing.Size(507, 256);
            this.groupBoxTaxonomy.TabIndex = 95;
            this.groupBoxTaxonomy.TabStop = false;
            this.groupBoxTaxonomy.Text = "General Settings";
            // 
            // checkBoxAllowRepeatingTypes
            // 
            this.checkBoxAllowRepeatingTypes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxAllowRepeatingTypes.Location = new System.Drawing.Point(27, 62);
            this.checkBoxAllowRepeatingTypes.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBoxAllowRepeatingTypes.Name = "checkBoxAllowRepeatingTypes";
            this.checkBoxAllowRepeatingTypes.Size = new System.Drawing.Size(387, 23);
            this.checkBoxAllowRepeatingTypes.TabIndex = 0;
            this.checkBoxAllowRepeatingTypes.Text = "Allow Repeating Types in Taxonomy when not using Parent Ids";
            // 
            // labelX9
            // 
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX9.Location = new System.Drawing.Point(13, 113);
            this.labelX9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(109, 23);
            this.labelX9.TabIndex = 68;
            this.labelX9.Text = "Taxonomy Type";
            // 
            // labelX8
            // 
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX8.Location = new System.Drawing.Point(13, 33);
            this.labelX8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(109, 23);
            this.labelX8.TabIndex = 67;
            this.labelX8.Text = "Display Behavior";
            // 
            // labelX7
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Location = new System.Drawing.Point(60, 165);
            this.labelX7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(355, 21);
            this.labelX7.TabIndex = 3;
            this.labelX7.Text = "- Uses Parent Ids within Taxonomy";
            // 
            // labelX6
            // 
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.Location = new System.Drawing.Point(60, 78);
            this.labelX6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(456, 31);
            this.labelX6.TabIndex = 2;
            this.labelX6.Text = "- Display the levels of the taxonomy that are not unique within the taxonomy.";
            // 
            // checkBoxStronglyDefinedTaxonomy
            // 
            this.checkBoxStronglyDefinedTaxonomy.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStronglyDefinedTaxonomy.Enabled = false;
            this.checkBoxStronglyDefinedTaxonomy.Location = new System.Drawing.Point(27, 142);
            this.checkBoxStronglyDefinedTaxonomy.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBoxStronglyDefinedTaxonomy.Name = "checkBoxStronglyDefinedTaxonomy";
            this.checkBoxStronglyDefinedTaxonomy.Size = new System.Drawing.Size(425, 23);
            this.checkBoxStronglyDefinedTaxonomy.TabIndex = 1;
            this.checkBoxStronglyDefinedTaxonomy.Text = "Strongly Defined Taxonomy";
            // 
            // groupBoxLoadSettings
            // 
            this.groupBoxLoadSettings.Controls.Add(this.checkBoxAutoApproveChanges);
            this.groupBoxLoadSettings.Controls.Add(this.checkBoxEnableChangeMgmt);
            this.groupBoxLoadSettings.Controls.Add(this.labelX1);
            this.groupBoxLoadSettings.Controls.Add(this.integerInputChangeRentention);
            this.groupBoxLoadSettings.Controls.Add(this.checkBoxUseThesaurus);
            this.groupBoxLoadSettings.Controls.Add(this.checkBoxPurgeNonPending);
            this.groupBoxLoadSettings.Controls.Add(this.checkBoxPurgeDeleted);
            this.groupBoxLoadSettings.Controls.Add(this.checkBoxCheckForDeletions);
            this.groupBoxLoadSettings.Controls.Add(this.checkBoxAutoScan);
            this.groupBoxLoadSettings.Location = new System.Drawing.Point(808, 54);
            this.groupBoxLoadSettings.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBoxLoadSettings.Name = "groupBoxLoadSettings";
            this.groupBoxLoadSettings.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBoxLoadSettings.Size = new System.Drawing.Size(444, 281);
            this.groupBoxLoadSettings.TabIndex = 96;
            this.groupBoxLoadSettings.TabStop = false;
            this.groupBoxLoadSettings.Text = "Load Settings";
            // 
            // checkBoxAutoApproveChanges
            // 
            this.checkBoxAutoApproveChanges.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxAutoApproveChanges.Location = new System.Drawing.Point(32, 239);
            this.checkBoxAutoApproveChanges.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBoxAutoApproveChanges.Name = "checkBoxAutoApproveChanges";
            this.checkBoxAutoApproveChanges.Size = new System.Drawing.Size(369, 23);
            this.checkBoxAutoApproveChanges.TabIndex = 8;
            this.checkBoxAutoApproveChanges.Text = "Auto-Approve Changes (If Change Management Enabled)";
            // 
            // checkBoxEnableChangeMgmt
            // 
            this.checkBoxEnableChangeMgmt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxEnableChangeMgmt.Location = new System.Drawing.Point(32, 210);
            this.checkBoxEnableChangeMgmt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBoxEnableChangeMgmt.Name = "checkBoxEnableChangeMgmt";
            this.checkBoxEnableChangeMgmt.Size = new System.Drawing.Size(389, 23);
            this.checkBoxEnableChangeMgmt.TabIndex = 7;
            this.checkBoxEnableChangeMgmt.Text = "Enable Change Management Approval On Catalog Metadata";
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(147, 143);
            this.labelX1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(245, 23);
            this.labelX1.TabIndex = 6;
            this.labelX1.Text = "Change History Rentention Days";
            // 
            // integerInputChangeRentention
            // 
            this.integerInputChangeRentention.BackgroundStyle.Class = "DateTimeInputBackground";
            this.integerInputChangeRentention.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.integerInputChangeRentention.Location = new System.Drawing.Point(68, 144);
            this.integerInputChangeRentention.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.integerInputChangeRentention.Name = "integerInputChangeRentention";
            this.integerInputChangeRentention.ShowUpDown = true;
            this.integerInputChangeRentention.Size = new System.Drawing.Size(72, 22);
            this.integerInputChangeRentention.TabIndex = 5;
            // 
            // checkBoxUseThesaurus
            // 
            this.checkBoxUseThesaurus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxUseThesaurus.Location = new System.Drawing.Point(47, 172);
            this.checkBoxUseThesaurus.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBoxUseThesaurus.Name = "checkBoxUseThesaurus";
            this.checkBoxUseThesaurus.Size = new System.Drawing.Size(231, 23);
            this.checkBoxUseThesaurus.TabIndex = 4;
            this.checkBoxUseThesaurus.Text = "Use Thesaurus on Rescan";
            // 
            // checkBoxPurgeNonPending
            // 
            this.checkBoxPurgeNonPending.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxPurgeNonPending.Location = new System.Drawing.Point(47, 116);
            this.checkBoxPurgeNonPending.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBoxPurgeNonPending.Name = "checkBoxPurgeNonPending";
            this.checkBoxPurgeNonPending.Size = new System.Drawing.Size(373, 23);
            this.checkBoxPurgeNonPending.TabIndex = 3;
            this.checkBoxPurgeNonPending.Text = "Purge Non-Pending Changes when Snapshot Age-Off is Run";
            // 
            // checkBoxPurgeDeleted
            // 
            this.checkBoxPurgeDeleted.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxPurgeDeleted.Location = new System.Drawing.Point(47, 87);
            this.checkBoxPurgeDeleted.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBoxPurgeDeleted.Name = "checkBoxPurgeDeleted";
            this.checkBoxPurgeDeleted.Size = new System.Drawing.Size(297, 23);
            this.checkBoxPurgeDeleted.TabIndex = 2;
            this.checkBoxPurgeDeleted.Text = "Purge Deleted Records on Snapshot Age-Off";
            // 
            // checkBoxCheckForDeletions
            // 
            this.checkBoxCheckForDeletions.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxCheckForDeletions.Location = new System.Drawing.Point(47, 58);
            this.checkBoxCheckForDeletions.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBoxCheckForDeletions.Name = "checkBoxCheckForDeletions";
            this.checkBoxCheckForDeletions.Size = new System.Drawing.Size(267, 23);
            this.checkBoxCheckForDeletions.TabIndex = 1;
            this.checkBoxCheckForDeletions.Text = "Check for Deletions in Source on Rescan";
            // 
            // checkBoxAutoScan
            // 
            this.checkBoxAutoScan.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxAutoScan.Location = new System.Drawing.Point(27, 30);
            this.checkBoxAutoScan.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBoxAutoScan.Name = "checkBoxAutoScan";
            this.checkBoxAutoScan.Size = new System.Drawing.Size(288, 23);
            this.checkBoxAutoScan.TabIndex = 0;
            this.checkBoxAutoScan.Text = "Auto-Scan (Catalog set for Auto-Scanning)";
            // 
            // dataGridViewScanHistory
            // 
            this.dataGridViewScanHistory.AllowUserToAddRows = false;
            this.dataGridViewScanHistory.AllowUserToDeleteRows = false;
            this.dataGridViewScanHistory.AllowUserToResizeRows = false;
            this.dataGridViewScanHistory.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewScanHistory.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewScanHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewScanHistory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.AdapterType,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Elapsed,
            this.Column6});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewScanHistory.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewScanHistory.EnableHeadersVisualStyles = false;
            this.dataGridViewScanHistory.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewScanHistory.Location = new System.Drawing.Point(6, 20);
            this.dataGridViewScanHistory.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dataGridViewScanHistory.MultiSelect = false;
            this.dataGridViewScanHistory.Name = "dataGridViewScanHistory";
            this.dataGridViewScanHistory.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewScanHistory.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewScanHistory.RowHeadersVisible = false;
            this.dataGridViewScanHistory.RowTemplate.Height = 24;
            this.dataGridViewScanHistory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewScanHistory.Size = new System.Drawing.Size(879, 346);
            this.dataGridViewScanHistory.TabIndex = 100;
            this.dataGridViewScanHistory.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewScanHistory_CellDoubleClick);
            this.dataGridViewScanHistory.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dataGridViewScanHistory_SortCompare);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Time Stamp";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 200;
            // 
            // AdapterType
            // 
            this.AdapterType.HeaderText = "Adapter Type";
            this.AdapterType.MinimumWidth = 300;
            this.AdapterType.Name = "AdapterType";
            this.AdapterType.ReadOnly = true;
            this.AdapterType.Width = 300;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Status";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 80;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Errors";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 65;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Warnings";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 80;
            // 
            // Elapsed
            // 
            this.Elapsed.HeaderText = "Elapsed";
            this.Elapsed.Name = "Elapsed";
            this.Elapsed.ReadOnly = true;
            this.Elapsed.Width = 78;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Objects";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 73;
            // 
            // Catalog_Scanning_Wizard
            // 
            this.Catalog_Scanning_Wizard.AutoSize = true;
            this.Catalog_Scanning_Wizard.Location = new System.Drawing.Point(631, 460);
            this.Catalog_Scanning_Wizard.Name = "Catalog_Scanning_Wizard";
            this.Catalog_Scanning_Wizard.Size = new System.Drawing.Size(259, 17);
            this.Catalog_Scanning_Wizard.TabIndex = 98;
            this.Catalog_Scanning_Wizard.TabStop = true;
            this.Catalog_Scanning_Wizard.Text = "Launch Last Known Configured Adapter";
            this.Catalog_Scanning_Wizard.Visible = false;
            this.Catalog_Scanning_Wizard.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Catalog_Scanning_Wizard_LinkClicked);
            // 
            // lblScannerType
            // 
            this.lblScannerType.AutoSize = true;
            this.lblScannerType.Location = new System.Drawing.Point(801, 482);
            this.lblScannerType.Name = "lblScannerType";
            this.lblScannerType.Size = new System.Drawing.Size(0, 17);
            this.lblScannerType.TabIndex = 99;
            this.lblScannerType.Visible = false;
            // 
            // groupBoxScanHistory
            // 
            this.groupBoxScanHistory.Controls.Add(this.dataGridViewScanHistory);
            this.groupBoxScanHistory.Location = new System.Drawing.Point(195, 502);
            this.groupBoxScanHistory.Name = "groupBoxScanHistory";
            this.groupBoxScanHistory.Size = new System.Drawing.Size(891, 371);
            this.groupBoxScanHistory.TabIndex = 101;
            this.groupBoxScanHistory.TabStop = false;
            this.groupBoxScanHistory.Text = "Integration Log";
            // 
            // dataGridViewScanners
            // 
            this.dataGridViewScanners.AllowUserToAddRows = false;
            this.dataGridViewScanners.AllowUserToDeleteRows = false;
            this.dataGridViewScanners.AllowUserToResizeRows = false;
            this.dataGridViewScanners.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewScanners.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewScanners.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewScanners.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewScanners.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column10,
            this.dataGridViewTextBoxColumn1,
            this.Column5,
            this.dataGridViewTextBoxColumn2,
            this.Column7});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewScanners.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewScanners.EnableHeadersVisualStyles = false;
            this.dataGridViewScanners.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewScanners.Location = new System.Drawing.Point(18, 20);
            this.dataGridViewScanners.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dataGridViewScanners.MultiSelect = false;
            this.dataGridViewScanners.Name = "dataGridViewScanners";
            this.dataGridViewScanners.ReadOnly = true;
            this.dataGridViewScanners.RightToLeft = System.Windows.Forms.RightToLeft.No;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewScanners.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewScanners.RowHeadersVisible = false;
            this.dataGridViewScanners.RowTemplate.Height = 24;
            this.dataGridViewScanners.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewScanners.ShowCellErrors = false;
            this.dataGridViewScanners.ShowCellToolTips = false;
            this.dataGridViewScanners.ShowEditingIcon = false;
            this.dataGridViewScanners.ShowRowErrors = false;
            this.dataGridViewScanners.Size = new System.Drawing.Size(901, 111);
            this.dataGridViewScanners.TabIndex = 110;
            this.dataGridViewScanners.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewScanners_CellDoubleClick);
            // 
            // Column10
            // 
            this.Column10.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column10.Frozen = true;
            this.Column10.HeaderText = "";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column10.Width = 16;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn1.FillWeight = 114.8477F;
            this.dataGridViewTextBoxColumn1.Frozen = true;
            this.dataGridViewTextBoxColumn1.HeaderText = "Adapter Name";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 300;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 350;
            // 
            // Column5
            // 
            this.Column5.FillWeight = 114.8477F;
            this.Column5.HeaderText = "Description";
            this.Column5.MinimumWidth = 250;
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.FillWeight = 114.8477F;
            this.dataGridViewTextBoxColumn2.HeaderText = "Version";
            this.dataGridViewTextBoxColumn2.MinimumWidth = 50;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // Column7
            // 
            this.Column7.FillWeight = 114.8477F;
            this.Column7.HeaderText = "Build";
            this.Column7.MinimumWidth = 50;
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            // 
            // imageList_Scanning
            // 
            this.imageList_Scanning.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Scanning.ImageStream")));
            this.imageList_Scanning.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_Scanning.Images.SetKeyName(0, "091402.ICO");
            this.imageList_Scanning.Images.SetKeyName(1, "DTSCuXFm.ico");
            this.imageList_Scanning.Images.SetKeyName(2, "DynamicHelp.ico");
            this.imageList_Scanning.Images.SetKeyName(3, "Exceptions.ico");
            this.imageList_Scanning.Images.SetKeyName(4, "Processes.ico");
            this.imageList_Scanning.Images.SetKeyName(5, "Running.ico");
            this.imageList_Scanning.Images.SetKeyName(6, "Success.ico");
            this.imageList_Scanning.Images.SetKeyName(7, "W95MBX01.ICO");
            this.imageList_Scanning.Images.SetKeyName(8, "W95MBX02.ICO");
            this.imageList_Scanning.Images.SetKeyName(9, "W95MBX03.ICO");
            this.imageList_Scanning.Images.SetKeyName(10, "W95MBX04.ICO");
            this.imageList_Scanning.Images.SetKeyName(11, "Warnings.ico");
            this.imageList_Scanning.Images.SetKeyName(12, "zvucnik.ico");
            this.imageList_Scanning.Images.SetKeyName(13, "DTSCuXFm.ico");
            this.imageList_Scanning.Images.SetKeyName(14, "gear.ico");
            this.imageList_Scanning.Images.SetKeyName(15, "Cancelled.ico");
            this.imageList_Scanning.Images.SetKeyName(16, "Scanner.png");
            // 
            // groupBoxAdapters
            // 
            this.groupBoxAdapters.Controls.Add(this.dataGridViewScanners);
            this.groupBoxAdapters.Location = new System.Drawing.Point(183, 873);
            this.groupBoxAdapters.Name = "groupBoxAdapters";
            this.groupBoxAdapters.Size = new System.Drawing.Size(925, 136);
            this.groupBoxAdapters.TabIndex = 111;
            this.groupBoxAdapters.TabStop = false;
            this.groupBoxAdapters.Text = "Configured Adapters";
            // 
            // CatalogSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1327, 1021);
            this.Controls.Add(this.groupBoxAdapters);
            this.Controls.Add(this.groupBoxScanHistory);
            this.Controls.Add(this.groupBoxPermissions);
            this.Controls.Add(this.lblScannerType);
            this.Controls.Add(this.Catalog_Scanning_Wizard);
            this.Controls.Add(this.groupBoxLoadSettings);
            this.Controls.Add(this.groupBoxTaxonomy);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCanel);
            this.Controls.Add(this.groupBoxGeneralSettings);
            this.Controls.Add(this.toolStripKeywordMetadata);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(801, 598);
            this.Name = "CatalogSettings";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CatalogSettings";
            this.Load += new System.EventHandler(this.CatalogSettings_Load);
            this.toolStripKeywordMetadata.ResumeLayout(false);
            this.toolStripKeywordMetadata.PerformLayout();
            this.groupBoxGeneralSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBoxPermissions.ResumeLayout(false);
            this.groupBoxPermissions.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBoxTaxonomy.ResumeLayout(false);
            this.groupBoxLoadSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.integerInputChangeRentention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewScanHistory)).EndInit();
            this.groupBoxScanHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewScanners)).EndInit();
            this.groupBoxAdapters.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStripKeywordMetadata;
        private System.Windows.Forms.ToolStripButton toolStripButtonKeywordSearchMetadataSaveAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolStripButton_Refresh;
        private System.Windows.Forms.GroupBox groupBoxGeneralSettings;
        private DevComponents.DotNetBar.ButtonX buttonOK;
        private DevComponents.DotNetBar.ButtonX buttonCanel;
        private DevComponents.DotNetBar.LabelX labelParent;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxProviderType;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxSteward;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxMetadataSource;
        private DevComponents.DotNetBar.LabelX labelRepositoryCategory;
        private DevComponents.DotNetBar.LabelX labelMetadataSource;
        private DevComponents.DotNetBar.LabelX labelObjectID;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxObjectID;
        private DevComponents.DotNetBar.LabelX labelChangedBy;
        private DevComponents.DotNetBar.LabelX labelLastChanged;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxChangedBy;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxLastChanged;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.ImageList icons;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBoxTaxonomy;
        private System.Windows.Forms.GroupBox groupBoxLoadSettings;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStronglyDefinedTaxonomy;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxAllowRepeatingTypes;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxPurgeNonPending;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxPurgeDeleted;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxCheckForDeletions;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxAutoScan;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxAutoApproveChanges;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxEnableChangeMgmt;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.Editors.IntegerInput integerInputChangeRentention;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxUseThesaurus;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxEmail;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxTelephone;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxComments;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxDescription;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.LabelX labelX8;
        private System.Windows.Forms.LinkLabel Catalog_Scanning_Wizard;
        private System.Windows.Forms.Label lblScannerType;
        private DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewScanHistory;
        private System.Windows.Forms.GroupBox groupBoxPermissions;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_DenyAccess;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_ModifyCatalog;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_ObjectModeling;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_Rescanning;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_DefaultPublicationMode;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_PublicationMode;
        private DevComponents.Editors.ComboItem comboItem4;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.Editors.ComboItem comboItem6;
        private System.Windows.Forms.GroupBox groupBoxScanHistory;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn AdapterType;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Elapsed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevComponents.DotNetBar.LabelX labelX13;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewScanners;
        private System.Windows.Forms.DataGridViewImageColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.ImageList imageList_Scanning;
        private System.Windows.Forms.GroupBox groupBoxAdapters;
    }
}
