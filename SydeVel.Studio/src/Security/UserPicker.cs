/*
 * Lets the user pick security logins from a tree and hands the choice back through properties. The
 * caller sets RoleType and MultiSelect, then shows the form. On load, the form sets its title and
 * fills the tree with one node per login fetched from Dal for that role type. OK copies the
 * checked nodes into Logins and the highlighted node into SelectedLogin, then closes. Cancel only
 * closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SydeVel.Security;


namespace SydeVel.Studio.Security
{
    public class UserPicker : System.Windows.Forms.Form
    {
        Login _SelectedLogin;
        /// <summary>
        /// Filled by the OK handler from the Tag of the highlighted tree node.
        /// </summary>
        public Login SelectedLogin
        {
            get { return _SelectedLogin; }
            set { _SelectedLogin = value; }
        }
        /// <summary>
        /// Rebuilds the tree from the data layer each time, one flat node per login with the login
        /// in Tag.
        /// </summary>
        private void InitializeLogins()
        {

            Dal securityDal = new Dal();
            // The query uses _RoleType as it stands at load time, so the same value drives both
            // the window title and which logins are listed.
            Logins logins = securityDal.GetLoginsUsers(_RoleType, 0);
            // Clearing first keeps a second call from adding duplicate nodes.
            advTreeLogins.Nodes.Clear();
            foreach (Login login in logins)
            {
                DevComponents.AdvTree.Node adNode = new DevComponents.AdvTree.Node();
                // Index 75 is the "SecurityUser16.png" entry in the icons list; changing the list
                // order breaks this.
                adNode.ImageIndex = 75;
                adNode.Text = login.LoginName;
                adNode.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.CheckBox;
                // Check boxes show only in multi-select mode, so single-select callers read
                // SelectedLogin instead of Logins.
                if (MultiSelect)
                {
                    adNode.CheckBoxVisible = true;
                }
                // The OK handler casts Tag back to Login, so every node added here must carry a
                // Login.
                adNode.Tag = login;
                this.advTreeLogins.Nodes.Add(adNode);

            }

        }
 
      
        private ImageList icons;

        Logins _logins;
        /// <summary>
        /// Stays null unless the caller assigns it or OK is clicked, so callers should check for
        /// null after the form closes.
        /// </summary>
        public Logins Logins
        {
            get { return _logins; }
            set { _logins = value; }
        }
 
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Defaults to single-select, so check boxes stay hidden unless the caller opts in.
        /// </summary>
        bool _MultiSelect = false;
        public bool MultiSelect
        {
            get { return _MultiSelect; }
            set { _MultiSelect = value; }
        }
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage GroupMemberShip;
        private DevComponents.DotNetBar.ButtonX buttonOk;
        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private DevComponents.DotNetBar.ButtonX buttonAddRoleMember;
        Login _Login;
        public Login Login
        {
            get { return _Login; }
            set { _Login = value; }
        }
        RoleType _RoleType;
        /// <summary>
        /// Selects both the set of logins loaded and the window title.
        /// </summary>
        public RoleType RoleType
        {
            get { return _RoleType; }
            set { _RoleType = value; }
        }
 

        public UserPicker()
        {
            InitializeComponent();

        }

     
        /// <summary>
        /// Leaves Logins and SelectedLogin unchanged, so they keep whatever value they had before
        /// the form was shown.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

    

        /// <summary>
        /// MultiSelect and RoleType must be set before the form loads; later changes are not picked
        /// up.
        /// </summary>
        private void UserManagement_Load(object sender, EventArgs e)
        {
            // Only switches tree multi-select off; when MultiSelect is true, the tree keeps its
            // designer setting.
            if (!_MultiSelect)
            {
                advTreeLogins.MultiSelect = false;
            }

            // Role types other than these two keep the designer title "Security Logins".
            if (_RoleType == RoleType.CatalogRole)
            {
                this.Text = "Select Catalog User(s)";
            }
            else if (_RoleType == RoleType.ApplicationRole)
            {
                this.Text = "Select Application Login(s)";
            }
            InitializeLogins();

        }
    


        DevComponents.AdvTree.AdvTree advTreeLogins;
        private DevComponents.AdvTree.Node node3;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;


        /// <summary>
        /// Logins is replaced on every OK, so it holds only checked nodes and is empty if none are
        /// checked.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            _logins = new Logins();
            // Walks top-level nodes only; InitializeLogins adds every login at that level, so no
            // login is missed.
            foreach (DevComponents.AdvTree.Node node in advTreeLogins.Nodes)
            {
                if (node.Checked)
                {
                    _logins.Add((Login)node.Tag);

                }
            }


            // Without a selected node SelectedLogin becomes null, overwriting any value set
            // earlier.
            SelectedLogin = this.advTreeLogins.SelectedNode != null ? (Login)this.advTreeLogins.SelectedNode.Tag : null;
            // Closes without setting DialogResult, so OK and Cancel look the same to ShowDialog;
            // callers must inspect Logins or SelectedLogin.
            Close();
        }
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container owns the icons ImageList, so disposing it here also frees
			// the images.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

        #region Windows Form Designer generated code

		/// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserPicker));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.GroupMemberShip = new System.Windows.Forms.TabPage();
            this.advTreeLogins = new DevComponents.AdvTree.AdvTree();
            this.icons = new System.Windows.Forms.ImageList(this.components);
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.buttonOk = new DevComponents.DotNetBar.ButtonX();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonAddRoleMember = new DevComponents.DotNetBar.ButtonX();
            this.node3 = new DevComponents.AdvTree.Node();
            this.tabControl1.SuspendLayout();
            this.GroupMemberShip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeLogins)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.GroupMemberShip);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(468, 400);
            this.tabControl1.TabIndex = 116;
            // 
            // GroupMemberShip
            // 
            this.GroupMemberShip.Controls.Add(this.advTreeLogins);
            this.GroupMemberShip.Location = new System.Drawing.Point(4, 25);
            this.GroupMemberShip.Name = "GroupMemberShip";
            this.GroupMemberShip.Padding = new System.Windows.Forms.Padding(3);
            this.GroupMemberShip.Size = new System.Drawing.Size(460, 371);
            this.GroupMemberShip.TabIndex = 1;
            this.GroupMemberShip.Text = "Logins";
            this.GroupMemberShip.UseVisualStyleBackColor = true;
            // 
            // advTreeLogins
            // 
            this.advTreeLogins.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTreeLogins.AllowDrop = true;
            this.advTreeLogins.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.advTreeLogins.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.advTreeLogins.BackgroundStyle.Class = "TreeBorderKey";
            this.advTreeLogins.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advTreeLogins.DragDropEnabled = false;
            this.advTreeLogins.ExpandButtonType = DevComponents.AdvTree.eExpandButtonType.Triangle;
            this.advTreeLogins.GridColumnLines = false;
            this.advTreeLogins.ImageList = this.icons;
            this.advTreeLogins.LicenseKey = "YOUR-LICENSE-KEY";
            this.advTreeLogins.Location = new System.Drawing.Point(17, 21);
            this.advTreeLogins.MultiNodeDragDropAllowed = false;
            this.advTreeLogins.Name = "advTreeLogins";
            this.advTreeLogins.NodesConnector = this.nodeConnector1;
            this.advTreeLogins.NodeStyle = this.elementStyle1;
            this.advTreeLogins.PathSeparator = ";";
            this.advTreeLogins.Size = new System.Drawing.Size(424, 330);
            this.advTreeLogins.Styles.Add(this.elementStyle1);
            this.advTreeLogins.TabIndex = 124;
            this.advTreeLogins.Text = "advTree1";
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
            this.icons.Images.SetKeyName(45, "RecycleBin.png");
            this.icons.Images.SetKeyName(46, "RightsRestrictedHS.png");
            this.icons.Images.SetKeyName(47, "Class.png");
            this.icons.Images.SetKeyName(48, "ClassGreyScale.jpeg");
            this.icons.Images.SetKeyName(49, "TYPEMaster.png");
            this.icons.Images.SetKeyName(50, "TypeMasterGreyScale.jpeg");
            this.icons.Images.SetKeyName(51, "Hierarchy.png");
            this.icons.Images.SetKeyName(52, "HierarchyGreyScale.jpeg");
            this.icons.Images.SetKeyName(53, "Database.png");
            this.icons.Images.SetKeyName(54, "DataBaseGreyScale2.jpeg");
            this.icons.Images.SetKeyName(55, "Server.png");
            this.icons.Images.SetKeyName(56, "ServerGreyScale.jpeg");
            this.icons.Images.SetKeyName(57, "Hierarchy.png");
            this.icons.Images.SetKeyName(58, "HierarchyGreyScale.jpeg");
            this.icons.Images.SetKeyName(59, "Folder_Closed.png");
            this.icons.Images.SetKeyName(60, "FolderClosedGrey.jpeg");
            this.icons.Images.SetKeyName(61, "Folder_Open.png");
            this.icons.Images.SetKeyName(62, "FolderOpenGrey.jpeg");
            this.icons.Images.SetKeyName(63, "DatabaseGear2.png");
            this.icons.Images.SetKeyName(64, "DatabaseGear2GreyScale.jpg");
            this.icons.Images.SetKeyName(65, "DatabaseLink2.gif");
            this.icons.Images.SetKeyName(66, "DatabaseLinkGreyScale.jpeg");
            this.icons.Images.SetKeyName(67, "EditCodeHS.png");
            this.icons.Images.SetKeyName(68, "SearchWebHS.png");
            this.icons.Images.SetKeyName(69, "WebInsertHyperlinkHS.png");
            this.icons.Images.SetKeyName(70, "QuavoDexrary.png");
            this.icons.Images.SetKeyName(71, "Misc-Web-Database-icon-16.png");
            this.icons.Images.SetKeyName(72, "Hierarchy2icon.png");
            this.icons.Images.SetKeyName(73, "SecurityMain.png");
            this.icons.Images.SetKeyName(74, "SecurityGroup16.png");
            this.icons.Images.SetKeyName(75, "SecurityUser16.png");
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
            // buttonOk
            // 
            this.buttonOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonOk.Location = new System.Drawing.Point(310, 429);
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
            this.buttonCancel.Location = new System.Drawing.Point(405, 429);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonCancel.TabIndex = 118;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonAddRoleMember
            // 
            this.buttonAddRoleMember.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonAddRoleMember.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonAddRoleMember.Location = new System.Drawing.Point(538, 500);
            this.buttonAddRoleMember.Name = "buttonAddRoleMember";
            this.buttonAddRoleMember.Size = new System.Drawing.Size(75, 23);
            this.buttonAddRoleMember.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonAddRoleMember.TabIndex = 122;
            this.buttonAddRoleMember.Text = "&Add";
            // 
            // node3
            // 
            this.node3.Expanded = true;
            this.node3.HostedControl = this.buttonAddRoleMember;
            this.node3.Name = "node3";
            this.node3.Text = "buttonAddRoleMember";
            // 
            // UserPicker
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(492, 469);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserPicker";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Security Logins";
            this.Load += new System.EventHandler(this.UserManagement_Load);
            this.tabControl1.ResumeLayout(false);
            this.GroupMemberShip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advTreeLogins)).EndInit();
            this.ResumeLayout(false);
     
        }
        #endregion
    }
}
