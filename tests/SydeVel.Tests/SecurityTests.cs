using System.Collections;
using System.Data;
using System.Linq;
using SydeVel.API;
using SydeVel.MetaModel;
using SydeVel.Security;
using Xunit;

namespace SydeVel.Tests
{
    /// <summary>Logins, roles and rights as the Studio's security dialogs and checks call Security.Dal and DataLayer.</summary>
    public class SecurityTests
    {
        readonly Dal dal;

        public SecurityTests()
        {
            TestRepository.Create();
            dal = new Dal();
        }

        // The groups of a role type with Tag set as UserManagement's OK sends them: true for the checked ones.
        internal static Groups Checked(Dal dal, RoleType roleType, params string[] names)
        {
            Groups groups = dal.GetGroups(roleType);
            foreach (Group g in groups) g.Tag = names.Contains(g.GroupName);
            return groups;
        }

        internal static Rights CheckedRights(Dal dal, RightType rightType, params string[] names)
        {
            Rights rights = dal.GetRights(rightType);
            foreach (Right r in rights) r.Tag = names.Contains(r.Name);
            return rights;
        }

        // The user-defined catalog GL of the source ERP; returns its key.
        internal static long ErpGlCatalog()
        {
            Repository repo = new Repository();
            repo.UpdateDataSource(new MetadataSource { Name = "ERP" });
            repo.UpdateCatalog(new Catalog { MetadataSourceName = "ERP", Name = "GL", Provider = "User Defined Catalog" });
            return repo.GetMetadataCatalog("ERP", "GL").ID;
        }

        Group GroupNamed(RoleType roleType, string name)
        {
            return dal.GetGroups(roleType).Cast<Group>().Single(g => g.GroupName == name);
        }

        Login NewLogin(string name, string password, Groups groups, long catalogId = 0)
        {
            dal.UpdateLogin(new Login(name, password), LoginType.SydeVel, groups, catalogId);
            return dal.GetLogin(name);
        }

        [Fact]
        public void LoginIsSavedWithPasswordAndGroupsAndReadBack()
        {
            Login login = NewLogin("jdoe", "s3cret", Checked(dal, RoleType.ApplicationRole, "Contributor", "Browser"));

            Login exists = new Login("jdoe", "");
            Assert.True(dal.LoginExists(ref exists));
            Assert.Equal(new object[] { exists.LoginId, "jdoe", "s3cret" }, new object[] { login.LoginId, login.LoginName, login.Password });
            Assert.Contains("jdoe", dal.GetLoginsUsers(RoleType.ApplicationRole, 0).Cast<Login>().Select(l => l.LoginName));
            Assert.True(dal.LoginInGroup(login.LoginId, GroupNamed(RoleType.ApplicationRole, "Contributor").GroupId));

            // Saved again with Browser unchecked: that membership goes, the others stay.
            dal.UpdateLogin(login, LoginType.SydeVel, Checked(dal, RoleType.ApplicationRole, "Contributor"));
            Assert.False(dal.LoginInGroup(login.LoginId, GroupNamed(RoleType.ApplicationRole, "Browser").GroupId));
            Assert.True(dal.LoginInGroup(login.LoginId, GroupNamed(RoleType.ApplicationRole, "Contributor").GroupId));
        }

        [Fact]
        public void UserNameAndPasswordAreChecked()
        {
            int userId;
            Assert.True(DataLayer.CheckUserNameAndPassword("ADMIN", "admin", out userId));
            Assert.Equal(dal.GetLogin("admin").LoginId, userId);
            Assert.False(DataLayer.CheckUserNameAndPassword("ADMIN", "wrong", out userId));
            Assert.Equal(0, userId);
        }

        [Fact]
        public void GroupIsCreatedWithRightsAndMembers()
        {
            Login member = NewLogin("jdoe", "pw", new Groups());
            Group group = new Group { GroupName = "Auditors", DisplayName = "Audit team", RoleType = RoleType.ApplicationRole };
            dal.UpdateGroup(group, RoleType.ApplicationRole, CheckedRights(dal, RightType.ApplicationRight, "Reader", "Data Dictionary"), new Logins { member });

            Group read = GroupNamed(RoleType.ApplicationRole, "Auditors");
            Assert.Equal(new object[] { group.GroupId, "Audit team" }, new object[] { read.GroupId, read.DisplayName });
            DataSet ds = dal.GetGroupRights(read.GroupId);
            Assert.Equal(new[] { "Data Dictionary", "Reader" }, ds.Tables[0].Rows.Cast<DataRow>().Select(r => r["SecurityRight"].ToString()).OrderBy(n => n));
            Right reader = dal.GetRights(read.GroupId).Cast<Right>().Single(r => r.Name == "Reader");
            Assert.Equal(RightType.ApplicationRight, reader.RightType);
            Assert.True(dal.GroupHasRight(reader.PermissionId, read.GroupId));
            Assert.Equal("jdoe", dal.GetGroupMembership(read.GroupId).Cast<Login>().Single().LoginName);
        }

        [Fact]
        public void SecurityInformationGivesThePrincipalItsRolesAndPermissions()
        {
            Login admin = dal.GetLogin("admin");
            dal.UpdateGroup(GroupNamed(RoleType.ApplicationRole, "Administrator"), RoleType.ApplicationRole,
                CheckedRights(dal, RightType.ApplicationRight, "Security Management"), new Logins { admin });

            Hashtable groups, rights;
            DataLayer.RetrieveSecurityInformation(admin.LoginId, out groups, out rights);
            SecurityPrincipal principal = new SecurityPrincipal(new UserIdentity("admin", null), groups, rights);

            Assert.True(principal.IsInRole(ApplicationRoles.Administrator));
            Assert.False(principal.IsInRole(ApplicationRoles.Browser));
            Assert.True(principal.HasPermission(ApplicationPermission.SecurityManagement));
            Assert.False(principal.HasPermission(ApplicationPermission.DataDictionary));
        }

        [Fact]
        public void CatalogLoginHasTheCatalogRolesAndPermissionsTheStudioChecks()
        {
            long catalogId = ErpGlCatalog();
            Login login = NewLogin("jdoe", "pw", Checked(dal, RoleType.CatalogRole, CatalogRoles.CatalogWriter), catalogId);
            dal.UpdateGroup(GroupNamed(RoleType.CatalogRole, CatalogRoles.CatalogWriter), RoleType.CatalogRole,
                CheckedRights(dal, RightType.CatalogRight, CatalogPermission.CatalogWriter), new Logins { login });

            Assert.True(dal.UserInCatalog(login.LoginId, catalogId));
            Assert.False(dal.UserInCatalog(login.LoginId, catalogId + 1));
            Login listed = dal.GetLoginsUsers(RoleType.CatalogRole, catalogId).Cast<Login>().Single();
            Assert.Equal(new object[] { login.LoginId, catalogId }, new object[] { listed.LoginId, listed.ParentCatalog });
            Assert.Equal("GL", dal.GetLoginSecuredCatalogs(login.LoginId).Single().Name);
            Group role = dal.GetUserCatalogRoles(login.LoginId, catalogId).Cast<Group>().Single();
            Assert.Equal(new object[] { CatalogRoles.CatalogWriter, RoleType.CatalogRole }, new object[] { role.GroupName, role.RoleType });
            Right right = dal.GetUserCatalogPermissions(login.LoginId, catalogId).Cast<Right>().Single();
            Assert.Equal(new object[] { CatalogPermission.CatalogWriter, RightType.CatalogRight }, new object[] { right.Name, right.RightType });
        }

        [Fact]
        public void LoginIsRemovedFromACatalogAndThenAltogether()
        {
            Login login = NewLogin("jdoe", "pw", new Groups(), 500);

            Assert.True(dal.RemoveLogin(login, 500));
            Assert.False(dal.UserInCatalog(login.LoginId, 500));
            Assert.Equal(login.LoginId, dal.GetLogin("jdoe").LoginId);

            Assert.True(dal.RemoveLogin(login));
            Login gone = new Login("jdoe", "");
            Assert.False(dal.LoginExists(ref gone));
        }
    }
}
