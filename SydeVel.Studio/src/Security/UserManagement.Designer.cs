namespace SydeVel.Studio.Security
{
    partial class UserManagement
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserManagement));
            this.labelGroupMembership = new DevComponents.DotNetBar.LabelX();
            this.textBoxUserName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelLoginName = new DevComponents.DotNetBar.LabelX();
            this.buttonBrowseDirectoryServices = new DevComponents.DotNetBar.ButtonX();
            this.radioButtonWindows = new System.Windows.Forms.RadioButton();
            this.radioButtonSydeVel = new System.Windows.Forms.RadioButton();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.textBoxPassword2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.textBoxPassword1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.General = new System.Windows.Forms.TabPage();
            this.buttonLDAP = new DevComponents.DotNetBar.ButtonX();
            this.radioButtonLDAP = new System.Windows.Forms.RadioButton();
            this.buttonAddUser = new DevComponents.DotNetBar.ButtonX();
            this.groupBoxUserCredentials = new System.Windows.Forms.GroupBox();
            this.advTreeCatalogUsers = new DevComponents.AdvTree.AdvTree();
            this.nodeConnector3 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle3 = new DevComponents.DotNetBar.ElementStyle();
            this.LabelCatalogUsers = new DevComponents.DotNetBar.LabelX();
            this.GroupMemberShip = new System.Windows.Forms.TabPage();
            this.advTreePermissions = new DevComponents.AdvTree.AdvTree();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.labelRolePermissions = new DevComponents.DotNetBar.LabelX();
            this.advTreeGroups = new DevComponents.AdvTree.AdvTree();
            this.columnHeader1 = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader2 = new DevComponents.AdvTree.ColumnHeader();
            this.nodeConnector2 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.tabPageCatalogRoles = new System.Windows.Forms.TabPage();
            this.advTreeCatalogRoles = new DevComponents.AdvTree.AdvTree();
            this.columnHeader3 = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader4 = new DevComponents.AdvTree.ColumnHeader();
            this.nodeConnector4 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle4 = new DevComponents.DotNetBar.ElementStyle();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.buttonOk = new DevComponents.DotNetBar.ButtonX();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.label5 = new System.Windows.Forms.Label();
            this.txtTargetComputer = new System.Windows.Forms.TextBox();
            this.chkShowAdvanced = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.chklistDefaultLocations = new System.Windows.Forms.CheckedListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chklistAllowedLocations = new System.Windows.Forms.CheckedListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chklistAllowedTypes = new System.Windows.Forms.CheckedListBox();
            this.chkMultiSelect = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chklistDefaultTypes = new System.Windows.Forms.CheckedListBox();
            this.mErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.tabControl1.SuspendLayout();
            this.General.SuspendLayout();
            this.groupBoxUserCredentials.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeCatalogUsers)).BeginInit();
            this.GroupMemberShip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTreePermissions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeGroups)).BeginInit();
            this.tabPageCatalogRoles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeCatalogRoles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // labelGroupMembership
            // 
            this.labelGroupMembership.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelGroupMembership.Location = new System.Drawing.Point(6, 16);
            this.labelGroupMembership.Name = "labelGroupMembership";
            this.labelGroupMembership.Size = new System.Drawing.Size(380, 23);
            this.labelGroupMembership.TabIndex = 106;
            this.labelGroupMembership.Text = "Security Group Membership";
            // 
            // textBoxUserName
            // 
            this.textBoxUserName.Border.Class = "TextBoxBorder";
            this.textBoxUserName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxUserName.Location = new System.Drawing.Point(102, 27);
            this.textBoxUserName.MaxLength = 255;
            this.textBoxUserName.Name = "textBoxUserName";
            this.textBoxUserName.Size = new System.Drawing.Size(322, 22);
            this.textBoxUserName.TabIndex = 107;
            // 
            // labelLoginName
            // 
            this.labelLoginName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelLoginName.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLoginName.Location = new System.Drawing.Point(21, 27);
            this.labelLoginName.Name = "labelLoginName";
            this.labelLoginName.Size = new System.Drawing.Size(75, 23);
            this.labelLoginName.TabIndex = 108;
            this.labelLoginName.Text = "Login Name";
            // 
            // buttonBrowseDirectoryServices
            // 
            this.buttonBrowseDirectoryServices.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonBrowseDirectoryServices.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonBrowseDirectoryServices.Location = new System.Drawing.Point(440, 27);
            this.buttonBrowseDirectoryServices.Name = "buttonBrowseDirectoryServices";
            this.buttonBrowseDirectoryServices.Size = new System.Drawing.Size(75, 23);
            this.buttonBrowseDirectoryServices.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonBrowseDirectoryServices.TabIndex = 109;
            this.buttonBrowseDirectoryServices.Text = "Browse...";
            this.buttonBrowseDirectoryServices.Click += new System.EventHandler(this.buttonBrowseDirectoryServices_Click);
            // 
            // radioButtonWindows
            // 
            this.radioButtonWindows.AutoSize = true;
            this.radioButtonWindows.Checked = true;
            this.radioButtonWindows.Location = new System.Drawing.Point(21, 75);
            this.radioButtonWindows.Name = "radioButtonWindows";
            this.radioButtonWindows.Size = new System.Drawing.Size(231, 21);
            this.radioButtonWindows.TabIndex = 110;
            this.radioButtonWindows.TabStop = true;
            this.radioButtonWindows.Text = "Windows Integrated User/Group";
            this.radioButtonWindows.UseVisualStyleBackColor = true;
            this.radioButtonWindows.CheckedChanged += new System.EventHandler(this.radioButtonWindows_CheckedChanged);
            // 
            // radioButtonSydeVel
            // 
            this.radioButtonSydeVel.AutoSize = true;
            this.radioButtonSydeVel.Location = new System.Drawing.Point(21, 102);
            this.radioButtonSydeVel.Name = "radioButtonSydeVel";
            this.radioButtonSydeVel.Size = new System.Drawing.Size(191, 21);
            this.radioButtonSydeVel.TabIndex = 111;
            this.radioButtonSydeVel.Text = "SydeVel Native Login";
            this.radioButtonSydeVel.UseVisualStyleBackColor = true;
            this.radioButtonSydeVel.CheckedChanged += new System.EventHandler(this.radioButtonSydeVel_CheckedChanged);
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(10, 59);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(107, 23);
            this.labelX3.TabIndex = 113;
            this.labelX3.Text = "Confirm Password";
            // 
            // textBoxPassword2
            // 
            this.textBoxPassword2.Border.Class = "TextBoxBorder";
            this.textBoxPassword2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxPassword2.Location = new System.Drawing.Point(123, 61);
            this.textBoxPassword2.MaxLength = 50;
            this.textBoxPassword2.Name = "textBoxPassword2";
            this.textBoxPassword2.PasswordChar = '*';
            this.textBoxPassword2.Size = new System.Drawing.Size(371, 22);
            this.textBoxPassword2.TabIndex = 112;
            this.textBoxPassword2.Text = "*************************";
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(10, 21);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(75, 23);
            this.labelX4.TabIndex = 115;
            this.labelX4.Text = "Password";
            // 
            // textBoxPassword1
            // 
            this.textBoxPassword1.Border.Class = "TextBoxBorder";
            this.textBoxPassword1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxPassword1.Location = new System.Drawing.Point(123, 21);
            this.textBoxPassword1.MaxLength = 50;
            this.textBoxPassword1.Name = "textBoxPassword1";
            this.textBoxPassword1.PasswordChar = '*';
            this.textBoxPassword1.Size = new System.Drawing.Size(371, 22);
            this.textBoxPassword1.TabIndex = 114;
            this.textBoxPassword1.Text = "*************************";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.General);
            this.tabControl1.Controls.Add(this.GroupMemberShip);
            this.tabControl1.Controls.Add(this.tabPageCatalogRoles);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(640, 504);
            this.tabControl1.TabIndex = 116;
            this.tabControl1.TabIndexChanged += new System.EventHandler(this.tabControl1_TabIndexChanged);
            // 
            // General
            // 
            this.General.Controls.Add(this.buttonLDAP);
            this.General.Controls.Add(this.radioButtonLDAP);
            this.General.Controls.Add(this.buttonAddUser);
            this.General.Controls.Add(this.groupBoxUserCredentials);
            this.General.Controls.Add(this.textBoxUserName);
            this.General.Controls.Add(this.labelLoginName);
            this.General.Controls.Add(this.buttonBrowseDirectoryServices);
            this.General.Controls.Add(this.radioButtonWindows);
            this.General.Controls.Add(this.radioButtonSydeVel);
            this.General.Controls.Add(this.advTreeCatalogUsers);
            this.General.Controls.Add(this.LabelCatalogUsers);
            this.General.Location = new System.Drawing.Point(4, 25);
            this.General.Name = "General";
            this.General.Padding = new System.Windows.Forms.Padding(3);
            this.General.Size = new System.Drawing.Size(632, 475);
            this.General.TabIndex = 0;
            this.General.Text = "General";
            this.General.UseVisualStyleBackColor = true;
            // 
            // buttonLDAP
            // 
            this.buttonLDAP.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonLDAP.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonLDAP.Location = new System.Drawing.Point(440, 127);
            this.buttonLDAP.Name = "buttonLDAP";
            this.buttonLDAP.Size = new System.Drawing.Size(75, 23);
            this.buttonLDAP.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonLDAP.TabIndex = 128;
            this.buttonLDAP.Text = "Browse...";
            this.buttonLDAP.Visible = false;
            // 
            // radioButtonLDAP
            // 
            this.radioButtonLDAP.AutoSize = true;
            this.radioButtonLDAP.Enabled = false;
            this.radioButtonLDAP.Location = new System.Drawing.Point(21, 129);
            this.radioButtonLDAP.Name = "radioButtonLDAP";
            this.radioButtonLDAP.Size = new System.Drawing.Size(104, 21);
            this.radioButtonLDAP.TabIndex = 127;
            this.radioButtonLDAP.Text = "LDAP Login";
            this.radioButtonLDAP.UseVisualStyleBackColor = true;
            // 
            // buttonAddUser
            // 
            this.buttonAddUser.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonAddUser.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonAddUser.Location = new System.Drawing.Point(440, 56);
            this.buttonAddUser.Name = "buttonAddUser";
            this.buttonAddUser.Size = new System.Drawing.Size(75, 23);
            this.buttonAddUser.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonAddUser.TabIndex = 117;
            this.buttonAddUser.Text = "Browse...";
            this.buttonAddUser.Visible = false;
            this.buttonAddUser.Click += new System.EventHandler(this.buttonAddUser_Click);
            // 
            // groupBoxUserCredentials
            // 
            this.groupBoxUserCredentials.Controls.Add(this.labelX4);
            this.groupBoxUserCredentials.Controls.Add(this.textBoxPassword1);
            this.groupBoxUserCredentials.Controls.Add(this.labelX3);
            this.groupBoxUserCredentials.Controls.Add(this.textBoxPassword2);
            this.groupBoxUserCredentials.Enabled = false;
            this.groupBoxUserCredentials.Location = new System.Drawing.Point(23, 174);
            this.groupBoxUserCredentials.Name = "groupBoxUserCredentials";
            this.groupBoxUserCredentials.Size = new System.Drawing.Size(513, 99);
            this.groupBoxUserCredentials.TabIndex = 116;
            this.groupBoxUserCredentials.TabStop = false;
            // 
            // advTreeCatalogUsers
            // 
            this.advTreeCatalogUsers.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTreeCatalogUsers.AllowDrop = true;
            this.advTreeCatalogUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.advTreeCatalogUsers.BackColor = System.Drawing.SystemColors.Window;
            this.advTreeCatalogUsers.BackgroundStyle.Class = "TreeBorderKey";
            this.advTreeCatalogUsers.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advTreeCatalogUsers.DragDropEnabled = false;
            this.advTreeCatalogUsers.ExpandButtonType = DevComponents.AdvTree.eExpandButtonType.Triangle;
            this.advTreeCatalogUsers.GridColumnLines = false;
            this.advTreeCatalogUsers.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.advTreeCatalogUsers.Location = new System.Drawing.Point(21, 414);
            this.advTreeCatalogUsers.MultiNodeDragDropAllowed = false;
            this.advTreeCatalogUsers.Name = "advTreeCatalogUsers";
            this.advTreeCatalogUsers.NodesConnector = this.nodeConnector3;
            this.advTreeCatalogUsers.NodeStyle = this.elementStyle3;
            this.advTreeCatalogUsers.PathSeparator = ";";
            this.advTreeCatalogUsers.Size = new System.Drawing.Size(591, 36);
            this.advTreeCatalogUsers.Styles.Add(this.elementStyle3);
            this.advTreeCatalogUsers.TabIndex = 126;
            this.advTreeCatalogUsers.Text = "advTree1";
            this.advTreeCatalogUsers.Visible = false;
            // 
            // nodeConnector3
            // 
            this.nodeConnector3.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle3
            // 
            this.elementStyle3.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle3.Name = "elementStyle3";
            this.elementStyle3.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // LabelCatalogUsers
            // 
            this.LabelCatalogUsers.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LabelCatalogUsers.Location = new System.Drawing.Point(21, 75);
            this.LabelCatalogUsers.Name = "LabelCatalogUsers";
            this.LabelCatalogUsers.Size = new System.Drawing.Size(193, 25);
            this.LabelCatalogUsers.TabIndex = 125;
            this.LabelCatalogUsers.Text = "Catalog Users";
            this.LabelCatalogUsers.Visible = false;
            // 
            // GroupMemberShip
            // 
            this.GroupMemberShip.Controls.Add(this.advTreePermissions);
            this.GroupMemberShip.Controls.Add(this.labelRolePermissions);
            this.GroupMemberShip.Controls.Add(this.advTreeGroups);
            this.GroupMemberShip.Controls.Add(this.labelGroupMembership);
            this.GroupMemberShip.Location = new System.Drawing.Point(4, 25);
            this.GroupMemberShip.Name = "GroupMemberShip";
            this.GroupMemberShip.Padding = new System.Windows.Forms.Padding(3);
            this.GroupMemberShip.Size = new System.Drawing.Size(632, 475);
            this.GroupMemberShip.TabIndex = 1;
            this.GroupMemberShip.Text = "Group/Role Membership";
            this.GroupMemberShip.UseVisualStyleBackColor = true;
            // 
            // advTreePermissions
            // 
            this.advTreePermissions.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTreePermissions.AllowDrop = true;
            this.advTreePermissions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.advTreePermissions.BackColor = System.Drawing.SystemColors.Window;
            this.advTreePermissions.BackgroundStyle.Class = "TreeBorderKey";
            this.advTreePermissions.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advTreePermissions.DragDropEnabled = false;
            this.advTreePermissions.ExpandButtonType = DevComponents.AdvTree.eExpandButtonType.Triangle;
            this.advTreePermissions.GridColumnLines = false;
            this.advTreePermissions.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.advTreePermissions.Location = new System.Drawing.Point(6, 274);
            this.advTreePermissions.MultiNodeDragDropAllowed = false;
            this.advTreePermissions.Name = "advTreePermissions";
            this.advTreePermissions.NodesConnector = this.nodeConnector1;
            this.advTreePermissions.NodeStyle = this.elementStyle1;
            this.advTreePermissions.PathSeparator = ";";
            this.advTreePermissions.Size = new System.Drawing.Size(608, 184);
            this.advTreePermissions.Styles.Add(this.elementStyle1);
            this.advTreePermissions.TabIndex = 118;
            this.advTreePermissions.Text = "advTree1";
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // labelRolePermissions
            // 
            this.labelRolePermissions.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelRolePermissions.Location = new System.Drawing.Point(6, 255);
            this.labelRolePermissions.Name = "labelRolePermissions";
            this.labelRolePermissions.Size = new System.Drawing.Size(356, 23);
            this.labelRolePermissions.TabIndex = 119;
            this.labelRolePermissions.Text = "Role Permissions";
            // 
            // advTreeGroups
            // 
            this.advTreeGroups.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTreeGroups.AllowDrop = true;
            this.advTreeGroups.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.advTreeGroups.BackColor = System.Drawing.SystemColors.Window;
            this.advTreeGroups.BackgroundStyle.Class = "TreeBorderKey";
            this.advTreeGroups.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advTreeGroups.Columns.Add(this.columnHeader1);
            this.advTreeGroups.Columns.Add(this.columnHeader2);
            this.advTreeGroups.DragDropEnabled = false;
            this.advTreeGroups.ExpandButtonType = DevComponents.AdvTree.eExpandButtonType.Triangle;
            this.advTreeGroups.GridColumnLines = false;
            this.advTreeGroups.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.advTreeGroups.Location = new System.Drawing.Point(6, 35);
            this.advTreeGroups.Name = "advTreeGroups";
            this.advTreeGroups.NodesConnector = this.nodeConnector2;
            this.advTreeGroups.NodeStyle = this.elementStyle2;
            this.advTreeGroups.PathSeparator = ";";
            this.advTreeGroups.Size = new System.Drawing.Size(608, 214);
            this.advTreeGroups.Styles.Add(this.elementStyle2);
            this.advTreeGroups.TabIndex = 117;
            this.advTreeGroups.Text = "advTree1";
            this.advTreeGroups.BeforeCheck += new DevComponents.AdvTree.AdvTreeCellBeforeCheckEventHandler(this.advTreeGroups_BeforeCheck);
            this.advTreeGroups.SelectionChanged += new System.EventHandler(this.advTreeGroups_SelectionChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.MinimumWidth = 250;
            this.columnHeader1.Name = "columnHeader1";
            this.columnHeader1.StretchToFill = true;
            this.columnHeader1.Text = "Group/Role Name";
            this.columnHeader1.Width.Absolute = 250;
            // 
            // columnHeader2
            // 
            this.columnHeader2.MinimumWidth = 400;
            this.columnHeader2.Name = "columnHeader2";
            this.columnHeader2.StretchToFill = true;
            this.columnHeader2.Text = "Description";
            this.columnHeader2.Width.Absolute = 400;
            // 
            // nodeConnector2
            // 
            this.nodeConnector2.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle2
            // 
            this.elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // tabPageCatalogRoles
            // 
            this.tabPageCatalogRoles.Controls.Add(this.advTreeCatalogRoles);
            this.tabPageCatalogRoles.Controls.Add(this.labelX7);
            this.tabPageCatalogRoles.Location = new System.Drawing.Point(4, 25);
            this.tabPageCatalogRoles.Name = "tabPageCatalogRoles";
            this.tabPageCatalogRoles.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCatalogRoles.Size = new System.Drawing.Size(632, 475);
            this.tabPageCatalogRoles.TabIndex = 2;
            this.tabPageCatalogRoles.Text = "Secured Catalogs";
            this.tabPageCatalogRoles.UseVisualStyleBackColor = true;
            // 
            // advTreeCatalogRoles
            // 
            this.advTreeCatalogRoles.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTreeCatalogRoles.AllowDrop = true;
            this.advTreeCatalogRoles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.advTreeCatalogRoles.BackColor = System.Drawing.SystemColors.Window;
            this.advTreeCatalogRoles.BackgroundStyle.Class = "TreeBorderKey";
            this.advTreeCatalogRoles.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advTreeCatalogRoles.Columns.Add(this.columnHeader3);
            this.advTreeCatalogRoles.Columns.Add(this.columnHeader4);
            this.advTreeCatalogRoles.ExpandButtonType = DevComponents.AdvTree.eExpandButtonType.Triangle;
            this.advTreeCatalogRoles.GridColumnLines = false;
            this.advTreeCatalogRoles.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.advTreeCatalogRoles.Location = new System.Drawing.Point(12, 35);
            this.advTreeCatalogRoles.Name = "advTreeCatalogRoles";
            this.advTreeCatalogRoles.NodesConnector = this.nodeConnector4;
            this.advTreeCatalogRoles.NodeStyle = this.elementStyle4;
            this.advTreeCatalogRoles.PathSeparator = ";";
            this.advTreeCatalogRoles.Size = new System.Drawing.Size(608, 421);
            this.advTreeCatalogRoles.Styles.Add(this.elementStyle4);
            this.advTreeCatalogRoles.TabIndex = 121;
            this.advTreeCatalogRoles.Text = "advTree1";
            // 
            // columnHeader3
            // 
            this.columnHeader3.MinimumWidth = 300;
            this.columnHeader3.Name = "columnHeader3";
            this.columnHeader3.StretchToFill = true;
            this.columnHeader3.Text = "Catalog Name";
            this.columnHeader3.Width.Absolute = 300;
            // 
            // columnHeader4
            // 
            this.columnHeader4.MinimumWidth = 400;
            this.columnHeader4.Name = "columnHeader4";
            this.columnHeader4.StretchToFill = true;
            this.columnHeader4.Text = "Description";
            this.columnHeader4.Width.Absolute = 400;
            // 
            // nodeConnector4
            // 
            this.nodeConnector4.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle4
            // 
            this.elementStyle4.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle4.Name = "elementStyle4";
            this.elementStyle4.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // labelX7
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Location = new System.Drawing.Point(12, 16);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(193, 23);
            this.labelX7.TabIndex = 120;
            this.labelX7.Text = "Catalog Membership";
            // 
            // buttonOk
            // 
            this.buttonOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonOk.Location = new System.Drawing.Point(477, 522);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonOk.TabIndex = 117;
            this.buttonOk.Text = "&OK";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonCancel.Location = new System.Drawing.Point(573, 522);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonCancel.TabIndex = 118;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(24, 737);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(115, 17);
            this.label5.TabIndex = 130;
            this.label5.Text = "Target Computer";
            // 
            // txtTargetComputer
            // 
            this.txtTargetComputer.Location = new System.Drawing.Point(28, 755);
            this.txtTargetComputer.Name = "txtTargetComputer";
            this.txtTargetComputer.Size = new System.Drawing.Size(292, 22);
            this.txtTargetComputer.TabIndex = 129;
            // 
            // chkShowAdvanced
            // 
            this.chkShowAdvanced.AutoSize = true;
            this.chkShowAdvanced.Location = new System.Drawing.Point(345, 737);
            this.chkShowAdvanced.Name = "chkShowAdvanced";
            this.chkShowAdvanced.Size = new System.Drawing.Size(131, 21);
            this.chkShowAdvanced.TabIndex = 128;
            this.chkShowAdvanced.Text = "Show Advanced";
            this.chkShowAdvanced.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(496, 555);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(118, 17);
            this.label4.TabIndex = 127;
            this.label4.Text = "Default Locations";
            // 
            // chklistDefaultLocations
            // 
            this.chklistDefaultLocations.FormattingEnabled = true;
            this.chklistDefaultLocations.Location = new System.Drawing.Point(496, 574);
            this.chklistDefaultLocations.Name = "chklistDefaultLocations";
            this.chklistDefaultLocations.Size = new System.Drawing.Size(144, 140);
            this.chklistDefaultLocations.TabIndex = 126;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(176, 555);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(121, 17);
            this.label3.TabIndex = 125;
            this.label3.Text = "Allowed Locations";
            // 
            // chklistAllowedLocations
            // 
            this.chklistAllowedLocations.FormattingEnabled = true;
            this.chklistAllowedLocations.Location = new System.Drawing.Point(176, 574);
            this.chklistAllowedLocations.Name = "chklistAllowedLocations";
            this.chklistAllowedLocations.Size = new System.Drawing.Size(144, 140);
            this.chklistAllowedLocations.TabIndex = 124;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 555);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(99, 17);
            this.label2.TabIndex = 123;
            this.label2.Text = "Allowed Types";
            // 
            // chklistAllowedTypes
            // 
            this.chklistAllowedTypes.FormattingEnabled = true;
            this.chklistAllowedTypes.Location = new System.Drawing.Point(24, 574);
            this.chklistAllowedTypes.Name = "chklistAllowedTypes";
            this.chklistAllowedTypes.Size = new System.Drawing.Size(144, 140);
            this.chklistAllowedTypes.TabIndex = 122;
            // 
            // chkMultiSelect
            // 
            this.chkMultiSelect.AutoSize = true;
            this.chkMultiSelect.Location = new System.Drawing.Point(345, 757);
            this.chkMultiSelect.Name = "chkMultiSelect";
            this.chkMultiSelect.Size = new System.Drawing.Size(103, 21);
            this.chkMultiSelect.TabIndex = 121;
            this.chkMultiSelect.Text = "Multi-Select";
            this.chkMultiSelect.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(345, 555);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 17);
            this.label1.TabIndex = 120;
            this.label1.Text = "Default Types";
            // 
            // chklistDefaultTypes
            // 
            this.chklistDefaultTypes.FormattingEnabled = true;
            this.chklistDefaultTypes.Location = new System.Drawing.Point(345, 574);
            this.chklistDefaultTypes.Name = "chklistDefaultTypes";
            this.chklistDefaultTypes.Size = new System.Drawing.Size(144, 140);
            this.chklistDefaultTypes.TabIndex = 119;
            // 
            // mErrorProvider
            // 
            this.mErrorProvider.ContainerControl = this;
            // 
            // UserManagement
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(667, 554);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtTargetComputer);
            this.Controls.Add(this.chkShowAdvanced);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.chklistDefaultLocations);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.chklistAllowedLocations);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chklistAllowedTypes);
            this.Controls.Add(this.chkMultiSelect);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chklistDefaultTypes);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserManagement";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Login User Management";
            this.Load += new System.EventHandler(this.UserManagement_Load);
            this.tabControl1.ResumeLayout(false);
            this.General.ResumeLayout(false);
            this.General.PerformLayout();
            this.groupBoxUserCredentials.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advTreeCatalogUsers)).EndInit();
            this.GroupMemberShip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advTreePermissions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeGroups)).EndInit();
            this.tabPageCatalogRoles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advTreeCatalogRoles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.LabelX labelGroupMembership;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxUserName;
        private DevComponents.DotNetBar.LabelX labelLoginName;
        private DevComponents.DotNetBar.ButtonX buttonBrowseDirectoryServices;
        private System.Windows.Forms.RadioButton radioButtonWindows;
        private System.Windows.Forms.RadioButton radioButtonSydeVel;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxPassword2;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxPassword1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage General;
        private System.Windows.Forms.TabPage GroupMemberShip;
        private System.Windows.Forms.GroupBox groupBoxUserCredentials;
        private DevComponents.AdvTree.AdvTree advTreeGroups;
        private DevComponents.AdvTree.NodeConnector nodeConnector2;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevComponents.DotNetBar.ButtonX buttonOk;
        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private DevComponents.AdvTree.AdvTree advTreePermissions;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.LabelX labelRolePermissions;
        private DevComponents.AdvTree.ColumnHeader columnHeader1;
        private DevComponents.AdvTree.ColumnHeader columnHeader2;
        private DevComponents.DotNetBar.ButtonX buttonAddUser;
        private System.Windows.Forms.TabPage tabPageCatalogRoles;
        private DevComponents.AdvTree.AdvTree advTreeCatalogRoles;
        private DevComponents.AdvTree.ColumnHeader columnHeader3;
        private DevComponents.AdvTree.ColumnHeader columnHeader4;
        private DevComponents.AdvTree.NodeConnector nodeConnector4;
        private DevComponents.DotNetBar.ElementStyle elementStyle4;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.AdvTree.AdvTree advTreeCatalogUsers;
        private DevComponents.AdvTree.NodeConnector nodeConnector3;
        private DevComponents.DotNetBar.ElementStyle elementStyle3;
        private DevComponents.DotNetBar.LabelX LabelCatalogUsers;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtTargetComputer;
        private System.Windows.Forms.CheckBox chkShowAdvanced;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckedListBox chklistDefaultLocations;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckedListBox chklistAllowedLocations;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckedListBox chklistAllowedTypes;
        private System.Windows.Forms.CheckBox chkMultiSelect;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckedListBox chklistDefaultTypes;
        private DevComponents.DotNetBar.ButtonX buttonLDAP;
        private System.Windows.Forms.RadioButton radioButtonLDAP;
        private System.Windows.Forms.ErrorProvider mErrorProvider;
    }
}
