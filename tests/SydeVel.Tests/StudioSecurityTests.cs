using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.AdvTree;
using SydeVel.API;
using SydeVel.ApplicationFramework;
using SydeVel.DataAccess;
using SydeVel.MetaModel;
using SydeVel.Security;
using SydeVel.Security.Roles;
using SydeVel.Studio;
using SydeVel.Studio.Security;
using SydeVel.Studio.User_Controls;
using Xunit;
using static SydeVel.Tests.FormHelpers;

namespace SydeVel.Tests
{
    /// <summary>
    /// The Studio's security jobs: the User/Groups pane, the login and group dialogs as the
    /// navigator's popups open them, the security checks of the signed-in user and the machine's
    /// feature row.
    /// </summary>
    public class StudioSecurityTests
    {
        readonly string connect;
        readonly Dal dal;
        // The captions of the message boxes the clicks showed, each closed as the user closes it.
        readonly List<string> messages = new List<string>();

        public StudioSecurityTests()
        {
            connect = TestRepository.Create();
            dal = new Dal();
        }

        [Fact]
        public void UserGroupsPaneListsLoginsAndGroupsAndRefreshes()
        {
            using (UserGroupsNavigation pane = new UserGroupsNavigation())
            {
                pane.InitializeNavigator();
                AdvTree tree = Field<AdvTree>(pane, "treeSecurityBrowser");
                Node security = tree.Nodes[0];
                Assert.Equal("Security", security.Text);
                Assert.Equal(new[] { "admin" }, Texts(Open(Child(security.Nodes, "Logins"))));
                Assert.Contains("Administrator", Texts(Open(Child(security.Nodes, "Groups/Roles"))));

                NewLogin("jdoe", "pw", "Browser");
                Field<DevComponents.DotNetBar.ButtonItem>(pane, "toolStripRepositoryObjectTypesButton_Refresh").RaiseClick();
                Assert.Equal(new[] { "admin", "jdoe" }, Texts(Open(Child(tree.Nodes[0].Nodes, "Logins"))).OrderBy(t => t));
            }
        }

        [Fact]
        public void NativeLoginIsCreatedWithPasswordAndGroups()
        {
            UserManagement form = ShowUserManagement(null);
            Field<TextBox>(form, "textBoxUserName").Text = "jdoe";
            Field<RadioButton>(form, "radioButtonSydeVel").Checked = true;
            Type(Field<TextBox>(form, "textBoxPassword1"), "s3cret");
            Check(Field<AdvTree>(form, "advTreeGroups"), "Browser", "Contributor");
            Click(form, "buttonOk");

            int userId;
            Assert.True(DataLayer.CheckUserNameAndPassword("jdoe", "s3cret", out userId));
            Assert.True(dal.LoginInGroup(userId, GroupId("Contributor")));
            Assert.False(dal.LoginInGroup(userId, GroupId("Administrator")));
            Assert.Equal(1L, Convert.ToInt64(Scalar("Select UserType from Users where UserName='jdoe'"))); // LoginType.SydeVel
        }

        [Fact]
        public void ExistingLoginNameIsRefused()
        {
            UserManagement form = ShowUserManagement(null);
            Field<TextBox>(form, "textBoxUserName").Text = "admin";
            Field<RadioButton>(form, "radioButtonSydeVel").Checked = true;
            Type(Field<TextBox>(form, "textBoxPassword1"), "other");

            Click(form, "buttonOk");
            Assert.Equal(new[] { "SydeVel Security" }, messages);
            Assert.True(form.Visible);
            int userId;
            Assert.True(DataLayer.CheckUserNameAndPassword("admin", "admin", out userId));
            Assert.Equal(1L, Convert.ToInt64(Scalar("Select count(*) from Users where UserName='admin'")));
            form.Close();
        }

        [Fact]
        public void EmptyLoginNameIsMarkedAndNothingSaved()
        {
            UserManagement form = ShowUserManagement(null);
            Click(form, "buttonOk");

            Assert.Equal("Enter a valid Login Name.", Field<ErrorProvider>(form, "mErrorProvider").GetError(Field<TextBox>(form, "textBoxUserName")));
            Assert.True(form.Visible);
            Assert.Equal(1L, Convert.ToInt64(Scalar("Select count(*) from Users")));
            form.Close();
        }

        [Fact]
        public void WindowsLoginIsPickedFromTheDirectory()
        {
            UserManagement form = ShowUserManagement(null);
            // Browse opens the directory object picker; the user picks the current account.
            WhileModal<SydeVel.Interface.ActiveDirectoryDialog.DirectoryObjectPickerDialog>(picker =>
            {
                ListView list = Field<ListView>(picker, "listViewObjects");
                list.Items.Cast<ListViewItem>().Single(i => i.Text == Environment.UserName).Selected = true;
                Click(picker, "buttonOK");
            }, () => Click(form, "buttonBrowseDirectoryServices"));
            Assert.Empty(messages);
            string ntName = Environment.MachineName.ToUpperInvariant() + "\\" + Environment.UserName;
            Assert.Equal(ntName, Field<TextBox>(form, "textBoxUserName").Text);
            Check(Field<AdvTree>(form, "advTreeGroups"), "Browser");
            Click(form, "buttonOk");

            Login login = dal.GetLogin(ntName);
            Assert.Equal("NT", login.Password);
            Assert.Equal(0L, Convert.ToInt64(Scalar("Select UserType from Users where UserId=" + login.LoginId))); // LoginType.Windows
            Assert.True(dal.LoginInGroup(login.LoginId, GroupId("Browser")));
        }

        [Fact]
        public void LoginPropertiesKeepThePasswordUntilANewOneIsTyped()
        {
            Login login = NewLogin("jdoe", "first", "Browser");

            // Properties on the login node: the groups change, the password box is left alone.
            UserManagement form = ShowUserManagement(login);
            Check(Field<AdvTree>(form, "advTreeGroups"), "Contributor");
            Click(form, "buttonOk");
            int userId;
            Assert.True(DataLayer.CheckUserNameAndPassword("jdoe", "first", out userId));
            Assert.True(dal.LoginInGroup(userId, GroupId("Contributor")));
            Assert.False(dal.LoginInGroup(userId, GroupId("Browser")));

            form = ShowUserManagement(dal.GetLogin("jdoe"));
            Type(Field<TextBox>(form, "textBoxPassword1"), "second");
            Click(form, "buttonOk");
            Assert.True(DataLayer.CheckUserNameAndPassword("jdoe", "second", out userId));
            Assert.False(DataLayer.CheckUserNameAndPassword("jdoe", "first", out userId));
        }

        [Fact]
        public void DeleteLoginRemovesItButTheAdminLoginStays()
        {
            NewLogin("jdoe", "pw", "Browser");
            using (MetadataNavigationTree navigator = Navigator())
            {
                NodeCollection logins = Open(Child(Child(navigator.NavigatorTree.Nodes, "Security").Nodes, "Logins"));
                navigator.NavigatorTree.SelectedNode = Child(logins, "jdoe");
                Invoke(navigator, "PopupLogin_Delete_Click");
                Assert.Equal(0L, dal.GetLogin("jdoe").LoginId);
                Assert.Equal(new[] { "admin" }, Texts(logins));

                navigator.NavigatorTree.SelectedNode = Child(logins, "admin");
                Invoke(navigator, "PopupLogin_Delete_Click");
                Assert.Equal(new[] { "SydeVel Security" }, messages);
                Assert.NotEqual(0L, dal.GetLogin("admin").LoginId);
            }
        }

        [Fact]
        public void NewGroupIsSavedWithRightsAndMembersPickedFromTheLogins()
        {
            NewLogin("jdoe", "pw", "Browser");
            // As the navigator's New Group/Role... on the Groups/Roles folder sets it up.
            GroupManagement form = new GroupManagement { group = new Group { RoleType = RoleType.ApplicationRole }, ActivateMode = GroupManagement.LaunchMode.New };
            form.Show();
            Field<TextBox>(form, "textBoxRoleName").Text = "Auditors";
            Field<TextBox>(form, "textBoxRoleDescription").Text = "Audit team";
            Check(Field<AdvTree>(form, "advTreePermissions"), "Reader", "Data Dictionary");
            WhileModal<UserPicker>(picker =>
            {
                Check(Field<AdvTree>(picker, "advTreeLogins"), "jdoe");
                Click(picker, "buttonOk");
            }, () => Click(form, "buttonAddMember"));
            Click(form, "buttonOk");

            Group auditors = dal.GetGroups(RoleType.ApplicationRole).Cast<Group>().Single(g => g.GroupName == "Auditors");
            Assert.Equal("Audit team", auditors.DisplayName);
            Assert.Equal(new[] { "Data Dictionary", "Reader" }, dal.GetRights(auditors.GroupId).Cast<Right>().Select(r => r.Name).OrderBy(n => n));
            Assert.Equal(new[] { "jdoe" }, dal.GetGroupMembership(auditors.GroupId).Cast<Login>().Select(l => l.LoginName));
        }

        [Fact]
        public void GroupPropertiesSaveTheChangedMembers()
        {
            NewLogin("jdoe", "pw", "Browser");
            Group browser = dal.GetGroups(RoleType.ApplicationRole).Cast<Group>().Single(g => g.GroupName == "Browser");
            // As the navigator's Properties on a group node sets it up.
            GroupManagement form = new GroupManagement { group = browser, ActivateMode = GroupManagement.LaunchMode.Edit };
            form.Show();
            AdvTree members = Field<AdvTree>(form, "advTreeGroupMembership");
            members.SelectedNode = Child(members.Nodes, "jdoe");
            Click(form, "buttonRemoveMember");

            Click(form, "buttonOk");
            Assert.Empty(messages);
            Assert.Empty(dal.GetGroupMembership(browser.GroupId).Cast<Login>());
        }

        [Fact]
        public void FeaturesAreGatedByTheSignedInUsersGroupsAndRights()
        {
            NewLogin("bob", "pw", "Browser");
            using (Form5 studio = StartStudioAs("bob", "pw"))
            {
                // The navigator's Create/Add Login... needs Security Management: bob is refused.
                MetadataNavigationTree navigator = Field<MetadataNavigationTree>(studio, "metadataNavigationTree1");
                navigator.NavigatorTree.SelectedNode = Child(Child(navigator.NavigatorTree.Nodes, "Security").Nodes, "Logins");
                Invoke(navigator, "PopupLogin_New_Click");
                Assert.Equal(new[] { "Security Roles and Permissions" }, messages);
                Assert.False(SecurityChecks.CheckSecurityRolesAndPermissions(null, FeatureRolesAndPermissions.DataDictionary, false));

                // A right held through a group grants the feature; a catalog role grants only in its catalog.
                Group dictionary = new Group { GroupName = "Dictionary Editors", DisplayName = "Dictionary Editors", RoleType = RoleType.ApplicationRole };
                dal.UpdateGroup(dictionary, RoleType.ApplicationRole, SecurityTests.CheckedRights(dal, RightType.ApplicationRight, "Data Dictionary"), new Logins { dal.GetLogin("bob") });
                long catalogId = SecurityTests.ErpGlCatalog();
                dal.UpdateLogin(dal.GetLogin("bob"), LoginType.SydeVel, SecurityTests.Checked(dal, RoleType.CatalogRole, "Catalog Steward"), catalogId);
            }
            using (Form5 studio = StartStudioAs("bob", "pw"))
            {
                Assert.True(SecurityChecks.CheckSecurityRolesAndPermissions(null, FeatureRolesAndPermissions.DataDictionary, false));
                Assert.False(SecurityChecks.CheckSecurityRolesAndPermissions(null, FeatureRolesAndPermissions.ObjectModeler, false));
                long catalogId = Convert.ToInt64(Scalar("Select CatalogId from UserCatalogAssign"));
                Assert.True(SecurityChecks.CheckSecurityRolesAndPermissions(null, FeatureRolesAndPermissions.ObjectModeler, false, catalogId));
            }
            using (Form5 studio = StartStudioAs("admin", "admin"))
            {
                Assert.True(SecurityChecks.CheckSecurityRolesAndPermissions(null, FeatureRolesAndPermissions.SecurityManagement, false));
            }
        }

        [Fact]
        public void CatalogDenyAllRefusesAMatchingRightListedBeforeIt()
        {
            long catalogId = SecurityTests.ErpGlCatalog();
            dal.UpdateLogin(new Login("jdoe", "pw"), LoginType.SydeVel, SecurityTests.Checked(dal, RoleType.CatalogRole, "Catalog Contributor"), catalogId);
            Login login = dal.GetLogin("jdoe");
            Group contributor = dal.GetGroups(RoleType.CatalogRole).Cast<Group>().Single(g => g.GroupName == "Catalog Contributor");
            dal.UpdateGroup(contributor, RoleType.CatalogRole, SecurityTests.CheckedRights(dal, RightType.CatalogRight, CatalogPermission.CatalogModifyAll), new Logins { login });
            Assert.True(SecurityChecks.CheckCatalogPermissions(login, catalogId, FeatureRolesAndPermissions.ObjectModeler));

            // Catalog Modify All is listed before Catalog Deny All; the deny-all still refuses.
            dal.UpdateGroup(contributor, RoleType.CatalogRole, SecurityTests.CheckedRights(dal, RightType.CatalogRight, CatalogPermission.CatalogModifyAll, CatalogPermission.CatalogDenyAll), new Logins { login });
            Assert.False(SecurityChecks.CheckCatalogPermissions(login, catalogId, FeatureRolesAndPermissions.ObjectModeler));
        }

        [Fact]
        public void TheStudioRegistersItsMachineWhoseFeatureRowSwitchesFeatures()
        {
            Assert.False(new DesktopApplicationRoles().AutoScanEnabled);
            using (Form5 studio = StartStudioAs("admin", "admin"))
            {
            }
            Assert.Equal(1L, Convert.ToInt64(Scalar("Select count(*) from RemoteFeature where MachineName='" + Environment.MachineName + "'")));
            DesktopApplicationRoles roles = new DesktopApplicationRoles();
            Assert.True(roles.AutoScanEnabled && roles.DataDictionaryEnabled && roles.CreateCatalogsEnabled);

            // '1' switches a feature off on this machine; a second start adds no second row.
            Execute("Update RemoteFeature set DataDictionary='1'");
            using (Form5 studio = StartStudioAs("admin", "admin"))
            {
            }
            Assert.False(new DesktopApplicationRoles().DataDictionaryEnabled);
            Assert.Equal(1L, Convert.ToInt64(Scalar("Select count(*) from RemoteFeature")));
        }

        // ---------------------------------------------------------------- helpers

        Login NewLogin(string name, string password, params string[] groups)
        {
            dal.UpdateLogin(new Login(name, password), LoginType.SydeVel, SecurityTests.Checked(dal, RoleType.ApplicationRole, groups));
            return dal.GetLogin(name);
        }

        long GroupId(string name)
        {
            return dal.GetGroups(RoleType.ApplicationRole).Cast<Group>().Single(g => g.GroupName == name).GroupId;
        }

        static object Scalar(string sql)
        {
            return SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sql);
        }

        static void Execute(string sql)
        {
            SqlOLEDBHelper.ExecuteNonQ(sql, ConfigurationRunningValues.RepositoryConnectionString);
        }

        // The login dialog as the navigator's popups open it: a new login, or Properties of one.
        static UserManagement ShowUserManagement(Login login)
        {
            UserManagement form = new UserManagement { CurrentRoleType = RoleType.ApplicationRole, UserName = login };
            form.Show();
            return form;
        }

        static MetadataNavigationTree Navigator()
        {
            MetadataNavigationTree navigator = new MetadataNavigationTree { Repos = new Repository() };
            navigator.Reinitialize();
            return navigator;
        }

        // The Studio started as Program.Main starts it, signed in as the connection string's login.
        Form5 StartStudioAs(string login, string password)
        {
            Configuration.SetRepositoryConnectionString(connect.Replace("User ID=admin;Password=admin", "User ID=" + login + ";Password=" + password));
            Form5 studio = new Form5(false);
            studio.Show();
            Application.DoEvents();
            return studio;
        }

        // Text typed into a box: the text changes and the box counts as modified.
        static void Type(TextBox box, string text)
        {
            box.Text = text;
            box.Modified = true;
        }

        static void Check(AdvTree tree, params string[] texts)
        {
            foreach (Node n in tree.Nodes) n.Checked = texts.Contains(n.Text);
        }

        void Click(Form form, string button)
        {
            ClosingMessageBoxes(() => Field<Button>(form, button).PerformClick());
            Application.DoEvents();
        }

        void Invoke(object target, string handler)
        {
            ClosingMessageBoxes(() => target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { null, EventArgs.Empty }));
        }

        void ClosingMessageBoxes(Action action)
        {
            WhileModal<Form>(box => { messages.Add(box.Text); box.Close(); }, action, "MessageBoxForm");
        }

        // Expands the node as a click on its expand button does; the tree loads the children in AfterExpand.
        static NodeCollection Open(Node node)
        {
            node.Collapse();
            node.Expand();
            return node.Nodes;
        }

        static IEnumerable<string> Texts(NodeCollection nodes)
        {
            return nodes.Cast<Node>().Select(n => n.Text).ToList();
        }

    }
}
