using SydeVel.Studio;

namespace SydeVel.ConnectionManager
{
    partial class ConnectionManager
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("Server One", 0);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("Server Two", 0);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("Server 3", 0);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionManager));
            this.listViewExConnections = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.Connection = new System.Windows.Forms.ColumnHeader();
            this.Database = new System.Windows.Forms.ColumnHeader();
            this.ConnectionType = new System.Windows.Forms.ColumnHeader();
            this.Version = new System.Windows.Forms.ColumnHeader();
            this.Build = new System.Windows.Forms.ColumnHeader();
            this.Status = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.buttonRemoveConnection = new DevComponents.DotNetBar.ButtonX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.buttonEdit = new DevComponents.DotNetBar.ButtonX();
            this.checkBoxDefaultConnection = new System.Windows.Forms.CheckBox();
            this.buttonSetAsDefault = new DevComponents.DotNetBar.ButtonX();
            this.buttonAPITestConnection = new DevComponents.DotNetBar.ButtonX();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.buttonItemNewConnection = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemRefresh = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemEdit = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemDelete = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemSave = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemVerifyandTest = new DevComponents.DotNetBar.ButtonItem();
            this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.warningBox1 = new DevComponents.DotNetBar.Controls.WarningBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // listViewExConnections
            // 
            this.listViewExConnections.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewExConnections.Border.Class = "ListViewBorder";
            this.listViewExConnections.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.listViewExConnections.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Connection,
            this.Database,
            this.ConnectionType,
            this.Version,
            this.Build,
            this.Status});
            this.listViewExConnections.FullRowSelect = true;
            this.listViewExConnections.GridLines = true;
            this.listViewExConnections.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3});
            this.listViewExConnections.LargeImageList = this.imageList1;
            this.listViewExConnections.Location = new System.Drawing.Point(12, 24);
            this.listViewExConnections.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.listViewExConnections.MultiSelect = false;
            this.listViewExConnections.Name = "listViewExConnections";
            this.listViewExConnections.Size = new System.Drawing.Size(1203, 401);
            this.listViewExConnections.SmallImageList = this.imageList1;
            this.listViewExConnections.TabIndex = 0;
            this.listViewExConnections.TileSize = new System.Drawing.Size(300, 24);
            this.listViewExConnections.UseCompatibleStateImageBehavior = false;
            this.listViewExConnections.View = System.Windows.Forms.View.Details;
            this.listViewExConnections.SelectedIndexChanged += new System.EventHandler(this.listViewExConnections_SelectedIndexChanged);
            this.listViewExConnections.DoubleClick += new System.EventHandler(this.listViewExConnections_DoubleClick);
            // 
            // Connection
            // 
            this.Connection.Text = "Instance";
            this.Connection.Width = 267;
            // 
            // Database
            // 
            this.Database.Text = "Database";
            this.Database.Width = 223;
            // 
            // ConnectionType
            // 
            this.ConnectionType.Text = "Provider";
            this.ConnectionType.Width = 163;
            // 
            // Version
            // 
            this.Version.Text = "Version";
            this.Version.Width = 84;
            // 
            // Build
            // 
            this.Build.Text = "Build";
            this.Build.Width = 96;
            // 
            // Status
            // 
            this.Status.Text = "Repository Status";
            this.Status.Width = 1650;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ConfiguredConnections16.png");
            this.imageList1.Images.SetKeyName(1, "091402.ICO");
            this.imageList1.Images.SetKeyName(2, "Server.png");
            this.imageList1.Images.SetKeyName(3, "ConnectionManager16.png");
            // 
            // buttonRemoveConnection
            // 
            this.buttonRemoveConnection.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonRemoveConnection.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonRemoveConnection.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonRemoveConnection.Enabled = false;
            this.buttonRemoveConnection.Location = new System.Drawing.Point(965, 266);
            this.buttonRemoveConnection.Margin = new System.Windows.Forms.Padding(4);
            this.buttonRemoveConnection.Name = "buttonRemoveConnection";
            this.buttonRemoveConnection.Size = new System.Drawing.Size(109, 27);
            this.buttonRemoveConnection.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonRemoveConnection.TabIndex = 3;
            this.buttonRemoveConnection.Text = "Remove ->";
            this.buttonRemoveConnection.Visible = false;
            this.buttonRemoveConnection.Click += new System.EventHandler(this.buttonRemoveConnection_Click);
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(1131, 539);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(109, 27);
            this.btnClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // buttonEdit
            // 
            this.buttonEdit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonEdit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonEdit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonEdit.Enabled = false;
            this.buttonEdit.Location = new System.Drawing.Point(313, 452);
            this.buttonEdit.Margin = new System.Windows.Forms.Padding(4);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(109, 27);
            this.buttonEdit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonEdit.TabIndex = 2;
            this.buttonEdit.Text = "&Edit";
            this.buttonEdit.Visible = false;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // checkBoxDefaultConnection
            // 
            this.checkBoxDefaultConnection.AutoSize = true;
            this.checkBoxDefaultConnection.Enabled = false;
            this.checkBoxDefaultConnection.Location = new System.Drawing.Point(24, 404);
            this.checkBoxDefaultConnection.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxDefaultConnection.Name = "checkBoxDefaultConnection";
            this.checkBoxDefaultConnection.Size = new System.Drawing.Size(150, 21);
            this.checkBoxDefaultConnection.TabIndex = 7;
            this.checkBoxDefaultConnection.Text = "Default Connection";
            this.checkBoxDefaultConnection.UseVisualStyleBackColor = true;
            // 
            // buttonSetAsDefault
            // 
            this.buttonSetAsDefault.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonSetAsDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSetAsDefault.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonSetAsDefault.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonSetAsDefault.Enabled = false;
            this.buttonSetAsDefault.Location = new System.Drawing.Point(977, 539);
            this.buttonSetAsDefault.Margin = new System.Windows.Forms.Padding(4);
            this.buttonSetAsDefault.Name = "buttonSetAsDefault";
            this.buttonSetAsDefault.Size = new System.Drawing.Size(131, 27);
            this.buttonSetAsDefault.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonSetAsDefault.TabIndex = 4;
            this.buttonSetAsDefault.Text = "Set as Default";
            this.buttonSetAsDefault.Visible = false;
            this.buttonSetAsDefault.Click += new System.EventHandler(this.buttonSetAsDefault_Click);
            // 
            // buttonAPITestConnection
            // 
            this.buttonAPITestConnection.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonAPITestConnection.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonAPITestConnection.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAPITestConnection.Enabled = false;
            this.buttonAPITestConnection.Location = new System.Drawing.Point(964, 327);
            this.buttonAPITestConnection.Margin = new System.Windows.Forms.Padding(4);
            this.buttonAPITestConnection.Name = "buttonAPITestConnection";
            this.buttonAPITestConnection.Size = new System.Drawing.Size(131, 27);
            this.buttonAPITestConnection.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonAPITestConnection.TabIndex = 8;
            this.buttonAPITestConnection.Text = "&Test Connection";
            this.buttonAPITestConnection.Visible = false;
            this.buttonAPITestConnection.Click += new System.EventHandler(this.buttonAPITestConnection_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listViewExConnections);
            this.groupBox1.Controls.Add(this.buttonAPITestConnection);
            this.groupBox1.Controls.Add(this.buttonRemoveConnection);
            this.groupBox1.Controls.Add(this.checkBoxDefaultConnection);
            this.groupBox1.Location = new System.Drawing.Point(12, 86);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(1227, 439);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Repository Connections";
            // 
            // bar1
            // 
            this.bar1.AntiAlias = true;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemNewConnection,
            this.buttonItemRefresh,
            this.buttonItemEdit,
            this.buttonItemDelete,
            this.buttonItemSave,
            this.buttonItemVerifyandTest});
            this.bar1.Location = new System.Drawing.Point(0, 49);
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(1265, 29);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bar1.TabIndex = 9;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // buttonItemNewConnection
            // 
            this.buttonItemNewConnection.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItemNewConnection.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemNewConnection.Image")));
            this.buttonItemNewConnection.Name = "buttonItemNewConnection";
            this.buttonItemNewConnection.Text = "New Connection";
            this.buttonItemNewConnection.Tooltip = "Add New Connection...";
            this.buttonItemNewConnection.Click += new System.EventHandler(this.toolStripButtonAddConnection_Click);
            // 
            // buttonItemRefresh
            // 
            this.buttonItemRefresh.BeginGroup = true;
            this.buttonItemRefresh.Image = ControlResources.refresh;
            this.buttonItemRefresh.Name = "buttonItemRefresh";
            this.buttonItemRefresh.Text = "buttonItem1";
            this.buttonItemRefresh.Click += new System.EventHandler(this.toolStripRefresh_Click);
            // 
            // buttonItemEdit
            // 
            this.buttonItemEdit.Enabled = false;
            this.buttonItemEdit.Image = ControlResources.EditInformationHS;
            this.buttonItemEdit.Name = "buttonItemEdit";
            this.buttonItemEdit.Text = "buttonItem1";
            this.buttonItemEdit.Tooltip = "Edit Connection...";
            this.buttonItemEdit.Click += new System.EventHandler(this.toolStripButtonEditConnection_Click);
            // 
            // buttonItemDelete
            // 
            this.buttonItemDelete.Enabled = false;
            this.buttonItemDelete.Image = ControlResources.DeleteHS;
            this.buttonItemDelete.Name = "buttonItemDelete";
            this.buttonItemDelete.Text = "buttonItem1";
            this.buttonItemDelete.Tooltip = "Delete Selected Connection";
            this.buttonItemDelete.Click += new System.EventHandler(this.toolStripButtonDeleteConnection_Click);
            // 
            // buttonItemSave
            // 
            this.buttonItemSave.BeginGroup = true;
            this.buttonItemSave.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItemSave.Enabled = false;
            this.buttonItemSave.Image = ControlResources.saveHS;
            this.buttonItemSave.Name = "buttonItemSave";
            this.buttonItemSave.Text = "Save Selected as Default";
            this.buttonItemSave.Tooltip = "Save Changes";
            this.buttonItemSave.Click += new System.EventHandler(this.toolStripButtonSaveConnectionDefault_Click);
            // 
            // buttonItemVerifyandTest
            // 
            this.buttonItemVerifyandTest.BeginGroup = true;
            this.buttonItemVerifyandTest.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItemVerifyandTest.Image = ControlResources.CheckGrammarHS;
            this.buttonItemVerifyandTest.Name = "buttonItemVerifyandTest";
            this.buttonItemVerifyandTest.Text = "Verify Connections";
            this.buttonItemVerifyandTest.Tooltip = "Verify Connections and check versions";
            this.buttonItemVerifyandTest.Click += new System.EventHandler(this.buttonItemVerifyandTest_Click);
            // 
            // styleManager1
            // 
            this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.Metro;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154))))));
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.pictureBox3);
            this.panelEx1.Controls.Add(this.pictureBox4);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1265, 49);
            this.panelEx1.TabIndex = 13;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(0, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(236, 50);
            this.pictureBox3.TabIndex = 2;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(231, 0);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(1048, 50);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 3;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(236, 50);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(231, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(1043, 50);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;
            // 
            // warningBox1
            // 
            this.warningBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(223)))), ((int)(((byte)(245)))));
            this.warningBox1.CloseButtonVisible = false;
            this.warningBox1.Image = ((System.Drawing.Image)(resources.GetObject("warningBox1.Image")));
            this.warningBox1.Location = new System.Drawing.Point(12, 533);
            this.warningBox1.Name = "warningBox1";
            this.warningBox1.OptionsButtonVisible = false;
            this.warningBox1.Size = new System.Drawing.Size(871, 33);
            this.warningBox1.TabIndex = 12;
            this.warningBox1.Text = "<b>Setting Default Connection</b> Highlight the desired connection and click <i>Set as Default</i>. Add a new connection sets that connection as default.";
            // 
            // ConnectionManager
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1265, 575);
            this.Controls.Add(this.bar1);
            this.Controls.Add(this.warningBox1);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonSetAsDefault);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.buttonEdit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "ConnectionManager";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "SydeVel Repository Connection Manager";
            this.Load += new System.EventHandler(this.ConnectionManager_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.ListViewEx listViewExConnections;
        private System.Windows.Forms.ImageList imageList1;
        private DevComponents.DotNetBar.ButtonX buttonRemoveConnection;
        private DevComponents.DotNetBar.ButtonX btnClose;
        private DevComponents.DotNetBar.ButtonX buttonEdit;
        private System.Windows.Forms.CheckBox checkBoxDefaultConnection;
        private DevComponents.DotNetBar.ButtonX buttonSetAsDefault;
        private DevComponents.DotNetBar.ButtonX buttonAPITestConnection;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ColumnHeader Connection;
        private System.Windows.Forms.ColumnHeader Version;
        private System.Windows.Forms.ColumnHeader Build;
        private System.Windows.Forms.ColumnHeader Status;
        private System.Windows.Forms.ColumnHeader ConnectionType;
        private System.Windows.Forms.ColumnHeader Database;
        private DevComponents.DotNetBar.StyleManager styleManager1;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem buttonItemNewConnection;
        private DevComponents.DotNetBar.Controls.WarningBox warningBox1;
        private DevComponents.DotNetBar.ButtonItem buttonItemRefresh;
        private DevComponents.DotNetBar.ButtonItem buttonItemEdit;
        private DevComponents.DotNetBar.ButtonItem buttonItemDelete;
        private DevComponents.DotNetBar.ButtonItem buttonItemSave;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private DevComponents.DotNetBar.ButtonItem buttonItemVerifyandTest;
    }
}
