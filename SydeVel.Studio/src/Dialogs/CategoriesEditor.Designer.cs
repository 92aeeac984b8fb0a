namespace SydeVel.Studio.Dialogs
{
    partial class CategoriesEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CategoriesEditor));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("General Settings", 30, 30);
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Categories", 35, 35);
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBoxGeneralSettings = new System.Windows.Forms.GroupBox();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.textBoxComments = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.textBoxDescription = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelObjectID = new DevComponents.DotNetBar.LabelX();
            this.textBoxObjectID = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelChangedBy = new DevComponents.DotNetBar.LabelX();
            this.labelLastChanged = new DevComponents.DotNetBar.LabelX();
            this.textBoxChangedBy = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxLastChanged = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxMetadataSource = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelMetadataSource = new DevComponents.DotNetBar.LabelX();
            this.toolStripKeywordMetadata = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonKeywordSearchMetadataSaveAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.icons = new System.Windows.Forms.ImageList(this.components);
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.buttonCanel = new DevComponents.DotNetBar.ButtonX();
            this.panelCategories = new System.Windows.Forms.Panel();
            this.dataGridViewMetadataSourceCategories = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Column3 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip_MetadataSourceCategories = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip_MetadataSourceCategories_RemoveFromCategory = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuStrip_MetadataSourceCategories_Refresh = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelLinkNewCategories = new System.Windows.Forms.Panel();
            this.LinkLabelManageCategories = new System.Windows.Forms.LinkLabel();
            this.groupBoxGeneralSettings.SuspendLayout();
            this.toolStripKeywordMetadata.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelCategories.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMetadataSourceCategories)).BeginInit();
            this.contextMenuStrip_MetadataSourceCategories.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelLinkNewCategories.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxGeneralSettings
            // 
            this.groupBoxGeneralSettings.Controls.Add(this.labelX5);
            this.groupBoxGeneralSettings.Controls.Add(this.textBoxComments);
            this.groupBoxGeneralSettings.Controls.Add(this.labelX4);
            this.groupBoxGeneralSettings.Controls.Add(this.textBoxDescription);
            this.groupBoxGeneralSettings.Controls.Add(this.labelObjectID);
            this.groupBoxGeneralSettings.Controls.Add(this.textBoxObjectID);
            this.groupBoxGeneralSettings.Controls.Add(this.labelChangedBy);
            this.groupBoxGeneralSettings.Controls.Add(this.labelLastChanged);
            this.groupBoxGeneralSettings.Controls.Add(this.textBoxChangedBy);
            this.groupBoxGeneralSettings.Controls.Add(this.textBoxLastChanged);
            this.groupBoxGeneralSettings.Controls.Add(this.textBoxMetadataSource);
            this.groupBoxGeneralSettings.Controls.Add(this.labelMetadataSource);
            this.groupBoxGeneralSettings.Location = new System.Drawing.Point(195, 39);
            this.groupBoxGeneralSettings.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBoxGeneralSettings.Name = "groupBoxGeneralSettings";
            this.groupBoxGeneralSettings.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBoxGeneralSettings.Size = new System.Drawing.Size(587, 316);
            this.groupBoxGeneralSettings.TabIndex = 90;
            this.groupBoxGeneralSettings.TabStop = false;
            this.groupBoxGeneralSettings.Text = "General Settings";
            // 
            // labelX5
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Location = new System.Drawing.Point(12, 217);
            this.labelX5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(109, 23);
            this.labelX5.TabIndex = 66;
            this.labelX5.Text = "Comments";
            // 
            // textBoxComments
            // 
            this.textBoxComments.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.textBoxComments.Border.Class = "TextBoxBorder";
            this.textBoxComments.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxComments.Location = new System.Drawing.Point(128, 217);
            this.textBoxComments.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxComments.MaxLength = 512;
            this.textBoxComments.Multiline = true;
            this.textBoxComments.Name = "textBoxComments";
            this.textBoxComments.Size = new System.Drawing.Size(449, 80);
            this.textBoxComments.TabIndex = 65;
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(12, 190);
            this.labelX4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(109, 23);
            this.labelX4.TabIndex = 64;
            this.labelX4.Text = "Description";
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.textBoxDescription.Border.Class = "TextBoxBorder";
            this.textBoxDescription.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxDescription.Location = new System.Drawing.Point(128, 190);
            this.textBoxDescription.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxDescription.MaxLength = 512;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(449, 22);
            this.textBoxDescription.TabIndex = 63;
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
            // 
            // 
            // 
            this.textBoxObjectID.Border.Class = "TextBoxBorder";
            this.textBoxObjectID.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxObjectID.Enabled = false;
            this.textBoxObjectID.Location = new System.Drawing.Point(128, 146);
            this.textBoxObjectID.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxObjectID.Name = "textBoxObjectID";
            this.textBoxObjectID.Size = new System.Drawing.Size(208, 22);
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
            // 
            // 
            // 
            this.textBoxChangedBy.Border.Class = "TextBoxBorder";
            this.textBoxChangedBy.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxChangedBy.Enabled = false;
            this.textBoxChangedBy.Location = new System.Drawing.Point(128, 92);
            this.textBoxChangedBy.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxChangedBy.MaxLength = 50;
            this.textBoxChangedBy.Name = "textBoxChangedBy";
            this.textBoxChangedBy.Size = new System.Drawing.Size(208, 22);
            this.textBoxChangedBy.TabIndex = 54;
            // 
            // textBoxLastChanged
            // 
            this.textBoxLastChanged.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.textBoxLastChanged.Border.Class = "TextBoxBorder";
            this.textBoxLastChanged.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxLastChanged.Enabled = false;
            this.textBoxLastChanged.Location = new System.Drawing.Point(128, 121);
            this.textBoxLastChanged.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxLastChanged.MaxLength = 50;
            this.textBoxLastChanged.Name = "textBoxLastChanged";
            this.textBoxLastChanged.Size = new System.Drawing.Size(208, 22);
            this.textBoxLastChanged.TabIndex = 53;
            // 
            // textBoxMetadataSource
            // 
            this.textBoxMetadataSource.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.textBoxMetadataSource.Border.Class = "TextBoxBorder";
            this.textBoxMetadataSource.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxMetadataSource.Enabled = false;
            this.textBoxMetadataSource.Location = new System.Drawing.Point(128, 28);
            this.textBoxMetadataSource.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxMetadataSource.MaxLength = 128;
            this.textBoxMetadataSource.Name = "textBoxMetadataSource";
            this.textBoxMetadataSource.Size = new System.Drawing.Size(452, 22);
            this.textBoxMetadataSource.TabIndex = 49;
            // 
            // labelMetadataSource
            // 
            this.labelMetadataSource.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelMetadataSource.Location = new System.Drawing.Point(12, 28);
            this.labelMetadataSource.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelMetadataSource.Name = "labelMetadataSource";
            this.labelMetadataSource.Size = new System.Drawing.Size(125, 23);
            this.labelMetadataSource.TabIndex = 45;
            this.labelMetadataSource.Text = "Metadata Source";
            // 
            // toolStripKeywordMetadata
            // 
            this.toolStripKeywordMetadata.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.toolStripKeywordMetadata.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonKeywordSearchMetadataSaveAll,
            this.toolStripSeparator5,
            this.toolStripButton7});
            this.toolStripKeywordMetadata.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStripKeywordMetadata.Location = new System.Drawing.Point(179, 0);
            this.toolStripKeywordMetadata.Name = "toolStripKeywordMetadata";
            this.toolStripKeywordMetadata.Size = new System.Drawing.Size(614, 25);
            this.toolStripKeywordMetadata.TabIndex = 95;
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
            // toolStripButton7
            // 
            this.toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton7.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton7.Image")));
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton7.Text = "Refresh";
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
            this.panel1.Size = new System.Drawing.Size(179, 641);
            this.panel1.TabIndex = 96;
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
            treeNode2.ImageIndex = 35;
            treeNode2.Name = "Node1";
            treeNode2.SelectedImageIndex = 35;
            treeNode2.Text = "Categories";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(179, 496);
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
            // buttonOK
            // 
            this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonOK.Location = new System.Drawing.Point(613, 370);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 97;
            this.buttonOK.Text = "&Ok";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCanel
            // 
            this.buttonCanel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCanel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonCanel.Location = new System.Drawing.Point(704, 370);
            this.buttonCanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonCanel.Name = "buttonCanel";
            this.buttonCanel.Size = new System.Drawing.Size(75, 23);
            this.buttonCanel.TabIndex = 98;
            this.buttonCanel.Text = "&Cancel";
            this.buttonCanel.Click += new System.EventHandler(this.buttonCanel_Click);
            // 
            // panelCategories
            // 
            this.panelCategories.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelCategories.Controls.Add(this.dataGridViewMetadataSourceCategories);
            this.panelCategories.Location = new System.Drawing.Point(205, 417);
            this.panelCategories.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelCategories.Name = "panelCategories";
            this.panelCategories.Size = new System.Drawing.Size(573, 183);
            this.panelCategories.TabIndex = 104;
            // 
            // dataGridViewMetadataSourceCategories
            // 
            this.dataGridViewMetadataSourceCategories.AllowUserToAddRows = false;
            this.dataGridViewMetadataSourceCategories.AllowUserToDeleteRows = false;
            this.dataGridViewMetadataSourceCategories.AllowUserToResizeRows = false;
            this.dataGridViewMetadataSourceCategories.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewMetadataSourceCategories.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewMetadataSourceCategories.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridViewMetadataSourceCategories.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewMetadataSourceCategories.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column3,
            this.Column1,
            this.Column2});
            this.dataGridViewMetadataSourceCategories.ContextMenuStrip = this.contextMenuStrip_MetadataSourceCategories;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewMetadataSourceCategories.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewMetadataSourceCategories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewMetadataSourceCategories.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.dataGridViewMetadataSourceCategories.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewMetadataSourceCategories.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dataGridViewMetadataSourceCategories.MultiSelect = false;
            this.dataGridViewMetadataSourceCategories.Name = "dataGridViewMetadataSourceCategories";
            this.dataGridViewMetadataSourceCategories.ReadOnly = true;
            this.dataGridViewMetadataSourceCategories.RowHeadersVisible = false;
            this.dataGridViewMetadataSourceCategories.RowTemplate.Height = 24;
            this.dataGridViewMetadataSourceCategories.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewMetadataSourceCategories.Size = new System.Drawing.Size(573, 183);
            this.dataGridViewMetadataSourceCategories.TabIndex = 102;
            // 
            // Column3
            // 
            this.Column3.Frozen = true;
            this.Column3.HeaderText = "";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 32;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Category";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 200;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Description";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 340;
            // 
            // contextMenuStrip_MetadataSourceCategories
            // 
            this.contextMenuStrip_MetadataSourceCategories.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuStrip_MetadataSourceCategories_RemoveFromCategory,
            this.toolStripSeparator1,
            this.contextMenuStrip_MetadataSourceCategories_Refresh});
            this.contextMenuStrip_MetadataSourceCategories.Name = "contextMenuStrip_MetadataSourceCategories";
            this.contextMenuStrip_MetadataSourceCategories.Size = new System.Drawing.Size(235, 80);
            // 
            // contextMenuStrip_MetadataSourceCategories_RemoveFromCategory
            // 
            this.contextMenuStrip_MetadataSourceCategories_RemoveFromCategory.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuStrip_MetadataSourceCategories_RemoveFromCategory.Image")));
            this.contextMenuStrip_MetadataSourceCategories_RemoveFromCategory.Name = "contextMenuStrip_MetadataSourceCategories_RemoveFromCategory";
            this.contextMenuStrip_MetadataSourceCategories_RemoveFromCategory.Size = new System.Drawing.Size(234, 24);
            this.contextMenuStrip_MetadataSourceCategories_RemoveFromCategory.Text = "Remove From Category";
            this.contextMenuStrip_MetadataSourceCategories_RemoveFromCategory.Click += new System.EventHandler(this.contextMenuStrip_MetadataSourceCategories_RemoveFromCategory_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(231, 6);
            // 
            // contextMenuStrip_MetadataSourceCategories_Refresh
            // 
            this.contextMenuStrip_MetadataSourceCategories_Refresh.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuStrip_MetadataSourceCategories_Refresh.Image")));
            this.contextMenuStrip_MetadataSourceCategories_Refresh.Name = "contextMenuStrip_MetadataSourceCategories_Refresh";
            this.contextMenuStrip_MetadataSourceCategories_Refresh.Size = new System.Drawing.Size(234, 24);
            this.contextMenuStrip_MetadataSourceCategories_Refresh.Text = "Refresh";
            this.contextMenuStrip_MetadataSourceCategories_Refresh.Click += new System.EventHandler(this.contextMenuStrip_MetadataSourceCategories_Refresh_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(4, 5);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.TabIndex = 107;
            this.pictureBox1.TabStop = false;
            // 
            // panelLinkNewCategories
            // 
            this.panelLinkNewCategories.Controls.Add(this.pictureBox1);
            this.panelLinkNewCategories.Controls.Add(this.LinkLabelManageCategories);
            this.panelLinkNewCategories.Location = new System.Drawing.Point(605, 606);
            this.panelLinkNewCategories.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelLinkNewCategories.Name = "panelLinkNewCategories";
            this.panelLinkNewCategories.Size = new System.Drawing.Size(173, 28);
            this.panelLinkNewCategories.TabIndex = 108;
            // 
            // LinkLabelManageCategories
            // 
            this.LinkLabelManageCategories.AutoSize = true;
            this.LinkLabelManageCategories.Location = new System.Drawing.Point(27, 5);
            this.LinkLabelManageCategories.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LinkLabelManageCategories.Name = "LinkLabelManageCategories";
            this.LinkLabelManageCategories.Size = new System.Drawing.Size(131, 17);
            this.LinkLabelManageCategories.TabIndex = 0;
            this.LinkLabelManageCategories.TabStop = true;
            this.LinkLabelManageCategories.Text = "Manage Categories";
            this.LinkLabelManageCategories.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelManageCategories_LinkClicked);
            // 
            // CategoriesEditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(793, 641);
            this.Controls.Add(this.panelCategories);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.panelLinkNewCategories);
            this.Controls.Add(this.buttonCanel);
            this.Controls.Add(this.toolStripKeywordMetadata);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBoxGeneralSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CategoriesEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Metadata Source Properties";
            this.Load += new System.EventHandler(this.DataSourceProperties_Load);
            this.groupBoxGeneralSettings.ResumeLayout(false);
            this.toolStripKeywordMetadata.ResumeLayout(false);
            this.toolStripKeywordMetadata.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelCategories.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMetadataSourceCategories)).EndInit();
            this.contextMenuStrip_MetadataSourceCategories.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelLinkNewCategories.ResumeLayout(false);
            this.panelLinkNewCategories.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.GroupBox groupBoxGeneralSettings;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxComments;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxDescription;
        private DevComponents.DotNetBar.LabelX labelObjectID;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxObjectID;
        private DevComponents.DotNetBar.LabelX labelChangedBy;
        private DevComponents.DotNetBar.LabelX labelLastChanged;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxChangedBy;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxLastChanged;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxMetadataSource;
        private DevComponents.DotNetBar.LabelX labelMetadataSource;
        private System.Windows.Forms.ToolStrip toolStripKeywordMetadata;
        private System.Windows.Forms.ToolStripButton toolStripButtonKeywordSearchMetadataSaveAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TreeView treeView1;
        private DevComponents.DotNetBar.ButtonX buttonOK;
        private DevComponents.DotNetBar.ButtonX buttonCanel;
        private System.Windows.Forms.ImageList icons;
        private System.Windows.Forms.Panel panelCategories;
        private DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewMetadataSourceCategories;
        private System.Windows.Forms.DataGridViewImageColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.LinkLabel MetadataSource_Manage_Categories;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_MetadataSourceCategories;
        private System.Windows.Forms.ToolStripMenuItem contextMenuStrip_MetadataSourceCategories_RemoveFromCategory;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem contextMenuStrip_MetadataSourceCategories_Refresh;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panelLinkNewCategories;
        private System.Windows.Forms.LinkLabel LinkLabelManageCategories;
    
    }
}
