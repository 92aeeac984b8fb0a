/*
 * Edits one login and its group memberships, either an application login or a user's membership in
 * a catalog. The caller sets UserName and CurrentRoleType before showing the form, since
 * UserManagement_Load reads both to choose the layout, fill the group tree from Dal and, for
 * application logins, list the login's secured catalogs. The Browse button builds picker options
 * from checked lists filled at load, shows the directory picker and turns the first chosen path
 * into a DOMAIN\account name. OK turns every group node into a Group flagged with its check state
 * and saves the login through Dal.UpdateLogin.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using SydeVel.Security;
using DevComponents.AdvTree;
using System.Data;
using SydeVel.MetaModel;
using ActiveDirectoryDialog = SydeVel.Interface.ActiveDirectoryDialog;

namespace SydeVel.Studio.Security
{
    public partial class UserManagement : System.Windows.Forms.Form
    {
        #region variable declaration
        /// <summary>
        /// Null when the dialog is for a new login until UserManagement_Load replaces it with an
        /// empty Login; buttonAddUser_Click and the catalog branch of buttonOk_Click then read and
        /// write it.
        /// </summary>
        private Login _UserName;
		/// <summary>
		/// Picks both the layout in UserManagement_Load and which save branch buttonOk_Click takes;
		/// a value other than ApplicationRole or CatalogRole leaves the full layout and makes OK
		/// save nothing.
		/// </summary>
		private RoleType _CurrentRoleType;
        #endregion

        #region Public Properties
        /// <summary>
        /// User Login
        /// </summary>
        public Login UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }

        /// <summary>
        /// Describes the SydeVel role being updated, user or catalog
        /// </summary>
        public RoleType CurrentRoleType
        {
            get { return this._CurrentRoleType; }
            set { this._CurrentRoleType = value; }
        }
        #endregion

		/// <summary>
		/// Shared by the load code; buttonOk_Click and advTreeGroups_SelectionChanged declare their
		/// own local Dal under the same name.
		/// </summary>
		Dal DAL = new Dal();


        public UserManagement()
        {

            // Must run first, since every control field is null until the designer code creates
            // it.
            InitializeComponent();

            if (_UserName != null && !string.IsNullOrEmpty(_UserName.LoginName))
            {
                buttonBrowseDirectoryServices.Enabled = false;
                radioButtonSydeVel.Enabled = false;
                radioButtonWindows.Enabled = false;
            }


        }


        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonBrowseDirectoryServices_Click(object sender, EventArgs e)
        {
            try
            {
                // Each checked list holds enum values, so OR-ing the checked items rebuilds the
                // flag set; for example checking User and SecurityGroups yields both bits, and no
                // checked items leaves 0.
                ActiveDirectoryDialog.ObjectTypes allowedTypes = 0;
                foreach (ActiveDirectoryDialog.ObjectTypes type in chklistAllowedTypes.CheckedItems)
                {
                    allowedTypes |= type;
                }

                ActiveDirectoryDialog.ObjectTypes defaultTypes = 0;
                foreach (ActiveDirectoryDialog.ObjectTypes type in chklistDefaultTypes.CheckedItems)
                {
                    defaultTypes |= type;
                }

                ActiveDirectoryDialog.Locations allowedLocations = 0;
                foreach (ActiveDirectoryDialog.Locations location in chklistAllowedLocations.CheckedItems)
                {
                    allowedLocations |= location;
                }

                ActiveDirectoryDialog.Locations defaultLocations = 0;
                foreach (ActiveDirectoryDialog.Locations location in chklistDefaultLocations.CheckedItems)
                {
                    defaultLocations |= location;
                }

                // The lists are placed outside the visible client area, so their values are the
                // defaults set in InitializeDirectoryServicesSettings unless code changes them.
                ActiveDirectoryDialog.DirectoryObjectPickerDialog dlg = new ActiveDirectoryDialog.DirectoryObjectPickerDialog();

                dlg.AllowedObjectTypes = allowedTypes;
                dlg.DefaultObjectTypes = defaultTypes;
                dlg.AllowedLocations = allowedLocations;
                dlg.DefaultLocations = defaultLocations;
                dlg.MultiSelect = chkMultiSelect.Checked;
                dlg.TargetComputer = txtTargetComputer.Text;

                DialogResult result = dlg.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    ActiveDirectoryDialog.DirectoryObject[] objs = dlg.SelectedObjects;
                    // A picker closed with OK but no selection returns here without touching the
                    // login name.
                    if (objs == null)
                    {
                        return;
                    }

                    StringBuilder output = new StringBuilder();
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    // Only the first selected object is used even when MultiSelect is on; the wait
                    // cursor covers the directory lookups that GetNtName may make.
                    string temp = GetNtName(dlg.SelectedObjects[0].Path.ToString());
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    this.textBoxUserName.Text = temp;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                // The cursor is reset here as well because an exception thrown inside GetNtName
                // skips the reset after it.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        public bool UserInGroup(string DomainName, string UserName, string GroupName)
        {
            PrincipalContext ctx;


            // A name equal to the local machine name is looked up in the local account store; any
            // other name is treated as a domain.
            if (DomainName == Environment.MachineName)
            {
                ctx = new PrincipalContext(ContextType.Machine, DomainName);
            }
            else
            {
                ctx = new PrincipalContext(ContextType.Domain, DomainName);
            }

            UserPrincipal user = UserPrincipal.FindByIdentity(ctx, UserName);
            GroupPrincipal group = GroupPrincipal.FindByIdentity(ctx, GroupName);

            // An unknown user gives false rather than an error; a found user is checked against
            // the group found by the same context.
            if (user != null)
            {
                if (user.IsMemberOf(group))
                    return true;
                else
                    return false;
            }
            else
                return false;


        }

        /// <summary>
        /// Converts a directory path into COMPUTER\account or DOMAIN\account form, with the first
        /// part upper-cased.
        /// </summary>
        private static string GetNtName(string adsPath)
        {
            // Mono's DirectoryEntry binds LDAP paths only: a WinNT://MACHINE/account path is read as
            // written, its last two parts being the computer and the account.
            if (adsPath.StartsWith("WinNT://", StringComparison.OrdinalIgnoreCase))
            {
                string[] parts = adsPath.Substring("WinNT://".Length).Split('/');
                return string.Format("{0}\\{1}", parts[parts.Length - 2].ToUpperInvariant(), parts[parts.Length - 1]);
            }
            string strLeaf = null;
            DirectoryEntry deLeaf = new DirectoryEntry(adsPath);
            DirectoryEntry de = deLeaf;
            // Walks up from the picked entry until an ancestor is a domain or a computer; de is
            // left pointing at that ancestor for the prefix below.
            while ((de = de.Parent) != null)
            {
                if (string.Equals(de.SchemaClassName, "domainDNS", StringComparison.InvariantCultureIgnoreCase))
                {
                    // Domain accounts use their sAMAccountName rather than the entry's display
                    // name.
                    strLeaf = (string)deLeaf.Properties["sAMAccountName"].Value;
                    break;
                }
                else if (string.Equals(de.SchemaClassName, "computer", StringComparison.InvariantCultureIgnoreCase))
                {
                    // Local accounts under a computer use the entry's own name.
                    strLeaf = deLeaf.Name;
                    break;
                }
            }
            // The prefix comes from the ancestor where the walk stopped, so an LDAP path under
            // domain corp gives CORP\account.
            string strTop = ((string)de.Properties["name"].Value).ToUpperInvariant();
            return string.Format("{0}\\{1}", strTop, strLeaf);
        }


		private void UserManagement_Load(object sender, EventArgs e)
		{
			// Fills the picker option lists before anything else so Browse has options even if the
			// rest of loading fails.
			InitializeDirectoryServicesSettings();

            // An existing login cannot be renamed or switch its login type; only a native login
            // gets the password box enabled.
            if (_UserName != null)
            {
                textBoxUserName.Text = _UserName.LoginName;
                textBoxUserName.Enabled = false;
                groupBoxUserCredentials.Enabled = false;
                buttonBrowseDirectoryServices.Enabled = false;
                radioButtonSydeVel.Enabled = false;
                radioButtonWindows.Enabled = false;
                // A stored password of "NT" is the marker this form uses for a Windows login;
                // buttonOk_Click writes the same marker back.
                if (_UserName.Password == "NT")
                {
                    radioButtonWindows.Checked = true;
                    groupBoxUserCredentials.Enabled = false;
                }
                else
                {
                    radioButtonSydeVel.Checked = true;
                    groupBoxUserCredentials.Enabled = true;
                }
            }
            else
            {
                // Gives later code a Login to read LoginId from and to fill from the user picker.
                _UserName = new Login();
            }

            if (_CurrentRoleType == RoleType.ApplicationRole)
            {
                buttonAddUser.Visible = false;
                buttonBrowseDirectoryServices.Visible = true;
            }
            else if (_CurrentRoleType == RoleType.CatalogRole)
            {
                // Catalog users are chosen from existing application logins through UserPicker, so
                // that button takes the Browse button's place.
                buttonAddUser.Visible = true;
                buttonAddUser.Location = buttonBrowseDirectoryServices.Location;
                buttonBrowseDirectoryServices.Visible = false;
                tabControl1.TabPages["tabPageCatalogRoles"].Visible = false;
                // After removing the catalogs tab, index 1 is still the group membership tab,
                // since General stays at index 0.
                tabControl1.TabPages.Remove(tabControl1.TabPages["tabPageCatalogRoles"]);
                this.Text = "Catalog User Management";
                labelLoginName.Text = "User Name";
                tabControl1.TabPages[1].Text = "Catalog Roles";
                textBoxUserName.Enabled = false;
                labelGroupMembership.Text = "Catalog Role Membership";
                labelRolePermissions.Text = "Catalog Role Permissions";

                // Ldap does not apply for catalogs
                groupBoxUserCredentials.Visible = false;
                radioButtonSydeVel.Visible = false;
                radioButtonWindows.Visible = false;
                radioButtonLDAP.Visible = false;
            }


            // Clearing first keeps nodes from an earlier fill out of the tree.
            advTreeGroups.Nodes.Clear();


            SydeVel.Security.Groups Groups = DAL.GetGroups(_CurrentRoleType);

            foreach (Group @group in Groups)
            {
                Node tn = new Node();
                tn.ImageIndex = 34;

                tn.Text = @group.GroupName;
                tn.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.CheckBox;
                tn.CheckBoxVisible = true;
                if (_UserName != null)
                {
                    // Each node's check state starts from the stored membership of this login in
                    // that group.
                    if (DAL.LoginInGroup(_UserName.LoginId, @group.GroupId))
                    {
                        tn.Checked = true;
                    }
                    else
                    {
                        tn.Checked = false;
                    }
                }
                else
                {
                    tn.Checked = false;
                }

                // Disable the admin group for the Catalog admin
                if (_UserName != null)
                {
                    // For the login named admin every group node is disabled, so its memberships
                    // can only be viewed here.
                    if (_UserName.LoginName == "admin")
                    {
                        tn.Enabled = false;
                    }
                }

                // Default checks and disables
                if (@group.GroupId == 0 || @group.GroupId == 31)
                {
                    tn.Enabled = false;
                    tn.Checked = true;
                }

                // The Group kept in Tag is read back by advTreeGroups_SelectionChanged and
                // buttonOk_Click.
                tn.Tag = @group;

                Cell cell = new Cell(@group.Description);
                tn.Cells.Add(cell);

                advTreeGroups.Nodes.Add(tn);
            }


            // Catalogs are only shown for application logins; the tab was already removed for
            // catalog roles.
            if (_CurrentRoleType == RoleType.ApplicationRole)
            {
                // Load the catalogs
				List<Catalog> catalogs = DAL.GetLoginSecuredCatalogs(_UserName.LoginId);

                advTreeCatalogRoles.Nodes.Clear();

                foreach (Catalog catalog in catalogs)
                {
                    Node tn = new Node();
                    tn.ImageIndex = 34;

					tn.Text = catalog.MetadataSourceName + "." + catalog.Name; ;
                    tn.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.CheckBox;
                    // Check boxes are hidden, so this tree only lists catalogs and nothing from it
                    // is saved.
                    tn.CheckBoxVisible = false;
                    tn.Image = ControlResources.Database;

                    tn.Tag = catalog;

                    Cell cell = new Cell(catalog.Description);
                    tn.Cells.Add(cell);

                    advTreeCatalogRoles.Nodes.Add(tn);
                }
            }
        }

        /// <summary>
        /// Load and initalize the empty directory services settings,
        /// Defaults are uses for the control and are not used unless a settings
        /// UI is created for the control..
        /// </summary>
        private void InitializeDirectoryServicesSettings()
        {
            // Initialize the allowed type.
            this.chklistAllowedTypes.Items.Clear();
            this.chklistDefaultTypes.Items.Clear();
            // Every object type except Default and All is allowed; only the four listed types
            // start checked as defaults.
            foreach (ActiveDirectoryDialog.ObjectTypes type in Enum.GetValues(typeof(ActiveDirectoryDialog.ObjectTypes)))
            {
                // Skip default and all values.
                if (type == ActiveDirectoryDialog.ObjectTypes.Default)
                {
                    continue;
                }
                else if (type == ActiveDirectoryDialog.ObjectTypes.All)
                {
                    continue;
                }
                // The enum value itself is stored as the item so the Browse handler can cast
                // checked items back to the enum.
                this.chklistAllowedTypes.Items.Add(type, CheckState.Checked);
                if (
                    // Default user.
                    type == ActiveDirectoryDialog.ObjectTypes.User ||
                    // Default contact.
                    type == ActiveDirectoryDialog.ObjectTypes.Contacts ||
                    // Default security group.
                    type == ActiveDirectoryDialog.ObjectTypes.SecurityGroups ||
                    // Default distribution group.
                    type == ActiveDirectoryDialog.ObjectTypes.DistributionGroups)
                {
                    this.chklistDefaultTypes.Items.Add(type, CheckState.Checked);
                }
                else
                {
                    this.chklistDefaultTypes.Items.Add(type, CheckState.Unchecked);
                }
            }
            this.chklistAllowedLocations.Items.Clear();
            this.chklistDefaultLocations.Items.Clear();
            // Initalize the Allowed location.
            foreach (ActiveDirectoryDialog.Locations location in Enum.GetValues(typeof(ActiveDirectoryDialog.Locations)))
            {
                // Skip default and all values.
                if (location == ActiveDirectoryDialog.Locations.Default)
                {
                    continue;
                }
                else if (location == ActiveDirectoryDialog.Locations.All)
                {
                    continue;
                }
                this.chklistAllowedLocations.Items.Add(location, CheckState.Checked);
                // Global Catalog is the only location checked by default, while every listed
                // location is allowed.
                if (location == ActiveDirectoryDialog.Locations.GlobalCatalog)
                {
                    this.chklistDefaultLocations.Items.Add(location, CheckState.Checked);
                }
                else
                {
                    this.chklistDefaultLocations.Items.Add(location, CheckState.Unchecked);
                }
            }
        }
		private void LoadUsers(long CatalogId)
		{
			// Lists all application logins and checks those that Dal reports as members of the
			// given catalog; the Tag keeps each Login.
			Logins Logins = DAL.GetLoginsUsers(RoleType.ApplicationRole, 0);

            advTreeCatalogUsers.Nodes.Clear();
            foreach (Login login in Logins)
            {
                Node tn = new Node();
                tn.ImageIndex = 75;

                tn.Text = login.LoginName;
                tn.CheckBoxVisible = true;
                
                if (DAL.UserInCatalog(login.LoginId, CatalogId))
                {
                    tn.Checked = true;
                }
                else
                {
                    tn.Checked = false;
                }

                tn.Tag = login;

                advTreeCatalogUsers.Nodes.Add(tn);
            }

        }

        private void tabControl1_TabIndexChanged(object sender, EventArgs e)
        {
            int test = tabControl1.TabIndex;
        }

        /// <summary>
        /// Radio buttons sharing a container uncheck each other, so both handlers fire on a switch;
        /// each sets state from radioButtonWindows alone, giving the same result whichever fires.
        /// </summary>
        private void radioButtonWindows_CheckedChanged(object sender, EventArgs e)
        {
            // Windows logins take no password and may browse the directory; native logins use the
            // password boxes and cannot browse.
            if (radioButtonWindows.Checked)
            {
                groupBoxUserCredentials.Enabled = false;
                buttonBrowseDirectoryServices.Enabled = true;
            }
            else
            {
                groupBoxUserCredentials.Enabled = true;
                buttonBrowseDirectoryServices.Enabled = false;
            }

        }

        private void radioButtonSydeVel_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonWindows.Checked)
            {
                groupBoxUserCredentials.Enabled = false;
                buttonBrowseDirectoryServices.Enabled = true;
            }
            else
            {
                groupBoxUserCredentials.Enabled = true;
                buttonBrowseDirectoryServices.Enabled = false;
            }

        }

        private void advTreeGroups_SelectionChanged(object sender, EventArgs e)
        {
            SydeVel.Security.Dal DAL = new SydeVel.Security.Dal();
            // The selected node's Tag must be a Group, as set in UserManagement_Load.
            Group g = (Group)advTreeGroups.SelectedNode.Tag;


            DataSet ds = DAL.GetGroupRights(g.GroupId);

            // Only the first table of the result is read, one node per row from its SecurityRight
            // column.
            advTreePermissions.Nodes.Clear();

            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (System.Data.DataRow r in ds.Tables[0].Rows)
                {
                    Node tn = new Node();
                    tn.Image = ControlResources.RightsRestrictedHS;

                    tn.Text = r["SecurityRight"].ToString();

                    tn.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.CheckBox;
                    tn.CheckBoxVisible = true;
                    // Rights are shown checked and disabled, so this tree only displays the
                    // group's rights and cannot change them.
                    tn.Checked = true;
                    tn.Enabled = false;

                    advTreePermissions.Nodes.Add(tn);
                }
            }

        }

        private void advTreeGroups_BeforeCheck(object sender, AdvTreeCellBeforeCheckEventArgs e)
        {

        }


        private void buttonAddUser_Click(object sender, EventArgs e)
        {
            UserPicker dlg = new UserPicker();
            dlg.RoleType = RoleType.ApplicationRole;
            dlg.MultiSelect = false;
            dlg.ShowDialog(this);

            // The chosen login's name and id are copied into _UserName, which the catalog branch
            // of buttonOk_Click saves.
            this.textBoxUserName.Text = dlg.SelectedLogin.LoginName;
            _UserName.LoginName = dlg.SelectedLogin.LoginName;
            _UserName.LoginId = dlg.SelectedLogin.LoginId;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(textBoxUserName.Text))
            {
                // The error provider marks the empty name box and the dialog stays open; setting
                // an empty message clears the mark on the next try.
                mErrorProvider.SetError(textBoxUserName, "Enter a valid Login Name.");
                return;
            }
            else
            {
                mErrorProvider.SetError(textBoxUserName, "");
            }
            
            SydeVel.Security.Dal DAL = new SydeVel.Security.Dal();

            // The password box starts filled with asterisks, so this text equals the placeholder
            // unless the user typed a new password.
            Login l = new Login(this.textBoxUserName.Text, this.textBoxPassword1.Text);
            LoginType loginType = radioButtonSydeVel.Checked ? LoginType.SydeVel : LoginType.Windows;

            Groups groups = new Groups();
            SydeVel.Security.Group g = new SydeVel.Security.Group();

            // Every group node is added, not just checked ones; Tag on each Group carries true or
            // false so the save can add and remove memberships.
            foreach (Node n in advTreeGroups.Nodes)
			{
                g = (SydeVel.Security.Group)n.Tag;
                // This writes into the same Group object held by the node, so the flag stays on it
                // after the dialog closes.
                g.Tag = n.Checked ? true : false; 

                groups.Add(g);
			}

            switch (_CurrentRoleType)
            {
                case RoleType.ApplicationRole:

                    // An existing login keeps its password unless a new one was typed.
                    if (_UserName.LoginId != 0 && !textBoxPassword1.Modified)
                    {
                        // A null password means the stored password is kept; Modified becomes true
                        // only once the user edits the box.
                        l.Password = null;
                    }

                    if (radioButtonWindows.Checked)
                    {
                        // Set after the null step so a Windows login always saves the "NT" marker,
                        // even when editing.
                        l.Password = "NT";
                    }
                        
                    // Only new logins are checked for a duplicate name; l is passed by reference
                    // so the lookup may update it.
                    if (_UserName.LoginId == 0 && DAL.LoginExists(ref l))
                    {
                        MessageBox.Show(this, "User/Login already exists!", "SydeVel Security", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

					// Application logins are saved with catalog 0 and the login type taken from
					// the radio buttons.
					DAL.UpdateLogin(l, loginType, groups, 0);
                    this.Close();
                    break;
                case RoleType.CatalogRole:
					// Catalog users save the Login picked or passed in, not the typed text, under
					// the catalog stored in its ParentCatalog.
					DAL.UpdateLogin(_UserName, loginType, groups, _UserName.ParentCatalog);
                    this.Close();
                    break;
                default:
                    break;
            }
        }

        private void buttonChangePassword_Click(object sender, EventArgs e)
        {
            groupBoxUserCredentials.Enabled = true;
        }
    }
}
