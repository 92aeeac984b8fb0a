/*
 * Edits one role (the group set by the caller) and its members. On load it lists every right of
 * the group's role type from Dal as a checkbox, ticks those the group already holds, and then
 * lists the current members. Add appends picked logins that are not yet listed, and Remove drops
 * the selected one. These edits stay in the trees until OK. OK then writes the name and
 * description back into the group and sends all listed members and every right, with its checked
 * state, to UpdateGroup in one call. ActivateMode decides whether the name can be edited, whether
 * the group id is reset on load, and whether OK checks for a duplicate first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using SydeVel.Security;

namespace SydeVel.Studio.Security
{
	/// <summary>
	/// Dialog that creates or edits one security or catalog role. The caller sets group and
	/// ActivateMode before showing it.
	/// </summary>
	public class GroupManagement : Form
	{
		/// <summary>
		/// New leaves the name editable, resets the group id to -1 on load and checks for a
		/// duplicate on OK. Edit disables both text boxes and saves without that check.
		/// </summary>
		public enum LaunchMode : int
		{
			New = 0,
			Edit = 1
		}

		private GroupManagement.LaunchMode _ActivateMode;
		/// <summary>
		/// Read by load, Add and OK, and written back on OK. GroupExists receives it by ref, so
		/// after that call the field may refer to the group that Dal returned.
		/// </summary>
		private Group _group;
		private System.ComponentModel.IContainer components;
		private LabelX labelX1;
		private System.Windows.Forms.TabControl tabControl1;
		private TabPage GroupMemberShip;
		private AdvTree advTreePermissions;
		private NodeConnector nodeConnector2;
		private ElementStyle elementStyle2;
		private ButtonX buttonOk;
		private ButtonX buttonCancel;
		private LabelX labelX5;
		private DevComponents.AdvTree.ColumnHeader columnHeader1;
		private DevComponents.AdvTree.ColumnHeader columnHeader2;
		private TextBoxX textBoxRoleName;
		private LabelX labelX2;
		private ButtonX buttonAddRoleMember;
		private DevComponents.AdvTree.Node node3;
		private ButtonX buttonRemoveMember;
		private ButtonX buttonAddMember;
		private AdvTree advTreeGroupMembership;
		private NodeConnector nodeConnector1;
		private ElementStyle elementStyle1;
		private ImageList icons;
		private TextBoxX textBoxRoleDescription;
		private LabelX labelX3;

		public GroupManagement.LaunchMode ActivateMode
		{
			get
			{
				return this._ActivateMode;
			}
			set
			{
				this._ActivateMode = value;
			}
		}

		public Group group
		{
			get
			{
				return this._group;
			}
			set
			{
				this._group = value;
			}
		}

		public GroupManagement()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
		}
		
		/// <summary>
		/// Closes without touching Dal, so member and permission edits made in the trees are
		/// dropped.
		/// </summary>
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Wired to Load, so it runs once, before the user sees the form. The order matters: the
		/// text boxes and mode are set first, because the id reset decides both the ticks and the
		/// locks below.
		/// </summary>
		private void UserManagement_Load(object sender, EventArgs e)
		{
			if (this.group != null)
			{
				// Setting the text raises TextChanged, which enables OK. The id 0 check below runs
				// later, so it can still turn OK off again.
				this.textBoxRoleName.Text = this.group.GroupName;
				this.textBoxRoleDescription.Text = this.group.Description;
				if (this._ActivateMode == GroupManagement.LaunchMode.New)
				{
					this.textBoxRoleName.Enabled = true;
					// A new role copied from an existing one gets id -1, so no rights appear
					// granted. It is also never treated as the locked id 0 or the reserved 1 to 99
					// range.
					this._group.GroupId = -1L;
				}
				else
				{
					this.textBoxRoleName.Enabled = false;
					this.textBoxRoleDescription.Enabled = false;
				}
			}
			// Clearing first means the tree holds only rights of the current role type.
			this.advTreePermissions.Nodes.Clear();
			Dal dal = new Dal();
			Rights rights = new Rights();
			// The group is read here without a null check, so group must be set before the form
			// loads.
			if (this._group.RoleType == RoleType.ApplicationRole)
			{
				// A role type that is neither case leaves rights empty, so no permission is listed
				// and the title keeps its default.
				rights = dal.GetRights(RightType.ApplicationRight);
				this.Text = "Security Roles Management";
			}
			else if (this._group.RoleType == RoleType.CatalogRole)
			{
				rights = dal.GetRights(RightType.CatalogRight);
				this.Text = "Catalog Roles Management";
				// The selected tab is the only tab, since SelectedIndex is 0 and one page is
				// added.
				this.tabControl1.SelectedTab.Text = "Catalog Role";
			}
			foreach (Right current in rights)
			{
				DevComponents.AdvTree.Node node = new DevComponents.AdvTree.Node();
				node.ImageIndex = 34;
				node.Text = current.Name;
				node.CheckBoxStyle = eCheckBoxStyle.CheckBox;
				node.CheckBoxVisible = true;
				if (this._group != null)
				{
					// Dal is asked once per right. Example: ten rights give ten GroupHasRight
					// calls.
					if (dal.GroupHasRight(current.PermissionId, this._group.GroupId))
					{
						node.Checked = true;
					}
					else
					{
						node.Checked = false;
					}
				}
				else
				{
					node.Checked = false;
				}
				// Permission 1 is always granted and cannot be unchecked, whatever the stored
				// rights say.
				if (current.PermissionId == 1L)
				{
					node.Enabled = false;
					node.Checked = true;
				}
				// For ids 1 to 99 the permission checkboxes are locked, but members can still be
				// changed.
				if (this._group.GroupId < 100L && this._group.GroupId > 0L)
				{
					// These locks run after the tick is set, so a locked node still shows its
					// stored state.
					node.Enabled = false;
				}
				// Id 0 makes the whole dialog read only, with no member changes and no saving.
				if (this.group.GroupId == 0L)
				{
					// These button changes sit inside the loop, so they take effect only when at
					// least one right is listed.
					node.Enabled = false;
					this.buttonAddMember.Enabled = false;
					this.buttonAddRoleMember.Enabled = false;
					this.buttonOk.Enabled = false;
					this.buttonRemoveMember.Enabled = false;
				}
				// OK reads the Right back from the Tag and marks it with the checked state.
				node.Tag = current;
				Cell cell = new Cell(current.Description);
				node.Cells.Add(cell);
				this.advTreePermissions.Nodes.Add(node);
			}
			// Members load after the permission tree, so a group with id 0 has already disabled
			// the member buttons.
			this.InitializeRoleMembers();
		}

		private void tabControl1_TabIndexChanged(object sender, EventArgs e)
		{
		}

		private void InitializeRoleMembers()
		{
			if (this.group != null)
			{
				// Clearing before the refill keeps a second call from listing members twice.
				Dal dal = new Dal();
				Logins groupMembership = dal.GetGroupMembership(this.group.GroupId);
				this.advTreeGroupMembership.Nodes.Clear();
				foreach (Login current in groupMembership)
				{
					Node node = new Node();
					// Index 75 is the icon keyed SecurityUser16.png, the same one that Add uses
					// for picked logins.
					node.ImageIndex = 75;
					node.Text = current.LoginName;
					node.CheckBoxVisible = false;
					node.Tag = current;
					this.advTreeGroupMembership.Nodes.Add(node);
				}
			}
		}

		private void buttonAddMember_Click(object sender, EventArgs e)
		{
			UserPicker userPicker = new UserPicker();
			// The picker gets the group's role type.
			userPicker.RoleType = this._group.RoleType;
			userPicker.MultiSelect = true;
			userPicker.ShowDialog(this);
			bool alreadyListed = false;
			// Logins is null when nothing was picked, and then the list is left unchanged.
			if (userPicker.Logins != null)
			{
				foreach (Login current in userPicker.Logins)
				{
					// Reset for each picked login. A login whose LoginName is already listed is
					// skipped, so picking it twice adds nothing.
					alreadyListed = false;
					foreach (Node node in this.advTreeGroupMembership.Nodes)
					{
						// The == test compares names by exact characters, so "Ann" and "ann" both
						// get added.
						if (((Login)node.Tag).LoginName == current.LoginName)
						{
							alreadyListed = true;
							break;
						}
					}
					if (!alreadyListed)
					{
						DevComponents.AdvTree.Node node = new DevComponents.AdvTree.Node();
						node.ImageIndex = 75;
						node.Text = current.LoginName;
						node.CheckBoxVisible = false;
						node.Tag = current;
						this.advTreeGroupMembership.Nodes.Add(node);
					}
				}
			}
		}

		private void buttonRemoveMember_Click(object sender, EventArgs e)
		{
			// Remove starts disabled, and a selection change may leave no node selected, so the
			// null check avoids removing nothing.
			if (this.advTreeGroupMembership.SelectedNode != null)
			{
				this.advTreeGroupMembership.Nodes.Remove(this.advTreeGroupMembership.SelectedNode);
			}
		}

		private void buttonOk_Click(object sender, EventArgs e)
		{
			// Fresh collections are built on each click from what the trees hold right now.
			Dal dal = new Dal();
			Logins logins = new Logins();
			Login login = new Login();
			Rights rights = new Rights();
			Right right = new Right();
			this._group.GroupName = this.textBoxRoleName.Text;
			this._group.Description = this.textBoxRoleDescription.Text;
			// The display name is taken from the description text, not from the role name.
			this._group.DisplayName = this.textBoxRoleDescription.Text;
			// The group is passed by ref, so the call may change _group. When a new group matches
			// one that exists nothing is saved, and the dialog still closes below; an edited group
			// exists and is saved.
			if (this._ActivateMode == GroupManagement.LaunchMode.New && dal.GroupExists(ref this._group))
			{
				MessageBox.Show(this, "Group/Role already exists!", "SydeVel Security", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				foreach (DevComponents.AdvTree.Node node in this.advTreeGroupMembership.Nodes)
				{
					// Every member Tag is a Login, set either when members are loaded or when they
					// are picked with Add.
					login = (Login)node.Tag;
					logins.Add(login);
				}
				foreach (DevComponents.AdvTree.Node node2 in this.advTreePermissions.Nodes)
				{
					right = (Right)node2.Tag;
					// Every permission is sent, not only the checked ones. Right.Tag holds the
					// checked state so UpdateGroup can tell granted rights from revoked ones.
					right.Tag = node2.Checked;
					rights.Add(right);
				}
				// Members and rights are saved in a single call from the current tree contents, so
				// removals made in the dialog take effect here.
				dal.UpdateGroup(this._group, this._group.RoleType, rights, logins);
			}
			// The dialog closes whether or not anything was saved.
			this.Close();
		}

		private void textBoxRoleName_TextChanged(object sender, EventArgs e)
		{
			// Any change, even clearing the box to empty, enables OK.
			this.buttonOk.Enabled = true;
		}

		private void advTreeGroupMembership_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Remove starts disabled and is enabled only once a member has been selected.
			this.buttonAddMember.Enabled = true;
			// Once a selection has been made, both buttons stay enabled.
			this.buttonRemoveMember.Enabled = true;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components owns the icon list, so disposing it frees the images along with the
				// form.
				if(components != null)
				{
					components.Dispose();
				}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupManagement));
			this.labelX1 = new LabelX();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.GroupMemberShip = new TabPage();
			this.textBoxRoleDescription = new TextBoxX();
			this.labelX3 = new LabelX();
			this.advTreeGroupMembership = new AdvTree();
			this.icons = new ImageList(this.components);
			this.nodeConnector1 = new NodeConnector();
			this.elementStyle1 = new ElementStyle();
			this.buttonRemoveMember = new ButtonX();
			this.buttonAddMember = new ButtonX();
			this.textBoxRoleName = new TextBoxX();
			this.labelX2 = new LabelX();
			this.labelX5 = new LabelX();
			this.advTreePermissions = new AdvTree();
			this.columnHeader1 = new DevComponents.AdvTree.ColumnHeader();
			this.columnHeader2 = new DevComponents.AdvTree.ColumnHeader();
			this.nodeConnector2 = new NodeConnector();
			this.elementStyle2 = new ElementStyle();
			this.buttonOk = new ButtonX();
			this.buttonCancel = new ButtonX();
			this.buttonAddRoleMember = new ButtonX();
			this.node3 = new Node();
			this.tabControl1.SuspendLayout();
			this.GroupMemberShip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.advTreeGroupMembership)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.advTreePermissions)).BeginInit();
			this.SuspendLayout();
			this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX1.Location = new Point(17, 84);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new System.Drawing.Size(193, 23);
			this.labelX1.TabIndex = 106;
			this.labelX1.Text = "Role Permissions";
			this.tabControl1.Controls.Add(this.GroupMemberShip);
			this.tabControl1.Location = new Point(12, 12);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(640, 550);
			this.tabControl1.TabIndex = 116;
			this.tabControl1.TabIndexChanged += new EventHandler(this.tabControl1_TabIndexChanged);
			this.GroupMemberShip.Controls.Add(this.textBoxRoleDescription);
			this.GroupMemberShip.Controls.Add(this.labelX3);
			this.GroupMemberShip.Controls.Add(this.advTreeGroupMembership);
			this.GroupMemberShip.Controls.Add(this.buttonRemoveMember);
			this.GroupMemberShip.Controls.Add(this.buttonAddMember);
			this.GroupMemberShip.Controls.Add(this.textBoxRoleName);
			this.GroupMemberShip.Controls.Add(this.labelX2);
			this.GroupMemberShip.Controls.Add(this.labelX5);
			this.GroupMemberShip.Controls.Add(this.advTreePermissions);
			this.GroupMemberShip.Controls.Add(this.labelX1);
			this.GroupMemberShip.Location = new System.Drawing.Point(4, 25);
			this.GroupMemberShip.Name = "GroupMemberShip";
			this.GroupMemberShip.Padding = new System.Windows.Forms.Padding(3);
			this.GroupMemberShip.Size = new System.Drawing.Size(632, 521);
			this.GroupMemberShip.TabIndex = 1;
			this.GroupMemberShip.Text = "Security Group/Role";
			this.GroupMemberShip.UseVisualStyleBackColor = true;
			this.textBoxRoleDescription.Border.Class = "TextBoxBorder";
			this.textBoxRoleDescription.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.textBoxRoleDescription.Location = new Point(107, 56);
			this.textBoxRoleDescription.MaxLength = 50;
			this.textBoxRoleDescription.Name = "textBoxRoleDescription";
			this.textBoxRoleDescription.Size = new System.Drawing.Size(506, 22);
			this.textBoxRoleDescription.TabIndex = 125;
			this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.labelX3.Location = new Point(17, 55);
			this.labelX3.Name = "labelX3";
			this.labelX3.Size = new System.Drawing.Size(75, 23);
			this.labelX3.TabIndex = 126;
			this.labelX3.Text = "Description";
			this.advTreeGroupMembership.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
			this.advTreeGroupMembership.AllowDrop = true;
			this.advTreeGroupMembership.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.advTreeGroupMembership.BackColor = System.Drawing.SystemColors.Window;
			this.advTreeGroupMembership.BackgroundStyle.Class = "TreeBorderKey";
			this.advTreeGroupMembership.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.advTreeGroupMembership.DragDropEnabled = false;
			this.advTreeGroupMembership.ExpandButtonType = DevComponents.AdvTree.eExpandButtonType.Triangle;
			this.advTreeGroupMembership.GridColumnLines = false;
			this.advTreeGroupMembership.ImageList = this.icons;
			this.advTreeGroupMembership.LicenseKey = "YOUR-ADVTREE-LICENSE-KEY";
			this.advTreeGroupMembership.Location = new Point(17, 313);
			this.advTreeGroupMembership.MultiNodeDragDropAllowed = false;
			this.advTreeGroupMembership.Name = "advTreeGroupMembership";
			this.advTreeGroupMembership.NodesConnector = this.nodeConnector1;
			this.advTreeGroupMembership.NodeStyle = this.elementStyle1;
			this.advTreeGroupMembership.PathSeparator = ";";
			this.advTreeGroupMembership.Size = new System.Drawing.Size(596, 151);
			this.advTreeGroupMembership.Styles.Add(this.elementStyle1);
			this.advTreeGroupMembership.TabIndex = 124;
			this.advTreeGroupMembership.Text = "advTree1";
			this.advTreeGroupMembership.SelectedIndexChanged += new EventHandler(this.advTreeGroupMembership_SelectedIndexChanged);
			this.icons.ImageStream = (ImageListStreamer)resources.GetObject("icons.ImageStream");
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
			this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
			this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.elementStyle1.Name = "elementStyle1";
			this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
			this.buttonRemoveMember.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonRemoveMember.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonRemoveMember.Enabled = false;
			this.buttonRemoveMember.Location = new Point(538, 470);
			this.buttonRemoveMember.Name = "buttonRemoveMember";
			this.buttonRemoveMember.Size = new System.Drawing.Size(75, 23);
			this.buttonRemoveMember.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.buttonRemoveMember.TabIndex = 123;
			this.buttonRemoveMember.Text = "&Remove";
			this.buttonRemoveMember.Click += new EventHandler(this.buttonRemoveMember_Click);
			this.buttonAddMember.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonAddMember.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonAddMember.Location = new Point(443, 470);
			this.buttonAddMember.Name = "buttonAddMember";
			this.buttonAddMember.Size = new System.Drawing.Size(75, 23);
			this.buttonAddMember.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.buttonAddMember.TabIndex = 122;
			this.buttonAddMember.Text = "&Add";
			this.buttonAddMember.Click += new EventHandler(this.buttonAddMember_Click);
			this.textBoxRoleName.Border.Class = "TextBoxBorder";
			this.textBoxRoleName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.textBoxRoleName.Location = new Point(107, 27);
			this.textBoxRoleName.MaxLength = 50;
			this.textBoxRoleName.Name = "textBoxRoleName";
			this.textBoxRoleName.Size = new System.Drawing.Size(506, 22);
			this.textBoxRoleName.TabIndex = 120;
			this.textBoxRoleName.TextChanged += new EventHandler(this.textBoxRoleName_TextChanged);
			this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.labelX2.Location = new Point(17, 26);
			this.labelX2.Name = "labelX2";
			this.labelX2.Size = new System.Drawing.Size(75, 23);
			this.labelX2.TabIndex = 121;
			this.labelX2.Text = "Role Name";
			this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX5.Location = new Point(17, 295);
			this.labelX5.Name = "labelX5";
			this.labelX5.Size = new System.Drawing.Size(193, 23);
			this.labelX5.TabIndex = 119;
			this.labelX5.Text = "Role Members";
			this.advTreePermissions.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
			this.advTreePermissions.AllowDrop = true;
			this.advTreePermissions.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.advTreePermissions.BackColor = System.Drawing.SystemColors.Window;
			this.advTreePermissions.BackgroundStyle.Class = "TreeBorderKey";
			this.advTreePermissions.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.advTreePermissions.Columns.Add(this.columnHeader1);
			this.advTreePermissions.Columns.Add(this.columnHeader2);
			this.advTreePermissions.DragDropEnabled = false;
			this.advTreePermissions.ExpandButtonType = DevComponents.AdvTree.eExpandButtonType.Triangle;
			this.advTreePermissions.GridColumnLines = false;
			this.advTreePermissions.LicenseKey = "YOUR-ADVTREE-LICENSE-KEY";
			this.advTreePermissions.Location = new Point(17, 103);
			this.advTreePermissions.Name = "advTreePermissions";
			this.advTreePermissions.NodesConnector = this.nodeConnector2;
			this.advTreePermissions.NodeStyle = this.elementStyle2;
			this.advTreePermissions.PathSeparator = ";";
			this.advTreePermissions.Size = new System.Drawing.Size(596, 186);
			this.advTreePermissions.Styles.Add(this.elementStyle2);
			this.advTreePermissions.TabIndex = 117;
			this.advTreePermissions.Text = "advTree1";
			this.columnHeader1.MinimumWidth = 250;
			this.columnHeader1.Name = "columnHeader1";
			this.columnHeader1.StretchToFill = true;
			this.columnHeader1.Text = "Permission";
			this.columnHeader1.Width.Absolute = 250;
			this.columnHeader2.MinimumWidth = 300;
			this.columnHeader2.Name = "columnHeader2";
			this.columnHeader2.Text = "Description";
			this.columnHeader2.Width.Absolute = 300;
			this.nodeConnector2.LineColor = System.Drawing.SystemColors.ControlText;
			this.elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.elementStyle2.Name = "elementStyle2";
			this.elementStyle2.TextColor = System.Drawing.SystemColors.ControlText;
			this.buttonOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonOk.Enabled = false;
			this.buttonOk.Location = new Point(478, 572);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.buttonOk.TabIndex = 117;
			this.buttonOk.Text = "&OK";
			this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
			this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonCancel.Location = new Point(573, 572);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.buttonCancel.TabIndex = 118;
			this.buttonCancel.Text = "&Cancel";
			this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
			this.buttonAddRoleMember.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonAddRoleMember.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonAddRoleMember.Location = new Point(538, 500);
			this.buttonAddRoleMember.Name = "buttonAddRoleMember";
			this.buttonAddRoleMember.Size = new System.Drawing.Size(75, 23);
			this.buttonAddRoleMember.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.buttonAddRoleMember.TabIndex = 122;
			this.buttonAddRoleMember.Text = "&Add";
			this.node3.Expanded = true;
			this.node3.HostedControl = this.buttonAddRoleMember;
			this.node3.Name = "node3";
			this.node3.Text = "buttonAddRoleMember";
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(667, 607);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.tabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GroupManagement";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Group Role Management";
			this.Load += new EventHandler(this.UserManagement_Load);
			this.tabControl1.ResumeLayout(false);
			this.GroupMemberShip.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.advTreeGroupMembership)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.advTreePermissions)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
