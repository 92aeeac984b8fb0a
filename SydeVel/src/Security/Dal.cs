/*
 * Reads and writes the security tables (users, security groups, rights, their assignment tables
 * and user-to-catalog links) through one DBManager that is opened when the object is built and
 * shared by every method. Read methods build SQL text and run it with ExecuteDataSet. They then
 * either hand the result to Hydration.Hydrate to fill a Logins, Groups or Rights collection, or
 * test whether any row came back. The update methods first look up whether the login or group
 * already exists, which also fills in its id, then insert it if needed. They rewrite assignment
 * rows by deleting before inserting, and every insert takes its key from Repository.GetNextKey.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data;
using SydeVel.Logging;
using SydeVel.DataAccess;
using SydeVel.MetaModel;

namespace SydeVel.Security
{
    public class Dal
    {
        /// <summary>
        /// Receives the exceptions caught in RemoveLogin; no other method here catches errors, so
        /// their failures reach the caller.
        /// </summary>
        Logger mErrorLogger = new SydeVel.Logging.Logger(typeof(Dal).ToString());
        DBManager dbmanager = new DBManager(DataProvider.OleDb, ApplicationFramework.ConfigurationRunningValues.RepositoryConnectionString);
        /// <summary>
        /// Supplies the key for every insert through GetNextKey and loads catalog metadata in
        /// GetLoginSecuredCatalogs.
        /// </summary>
        API.Repository Repository = new API.Repository();

        public Dal()
        {
            // Field initializers run before the constructor body, so the manager already exists
            // when its connection string is set again here.
            dbmanager.ConnectionString = SydeVel.ApplicationFramework.ConfigurationRunningValues.RepositoryConnectionString;
            // The connection stays open for the object's lifetime; every method below runs its
            // command on it without opening it again.
            dbmanager.Open();
        }

        /// <summary>
        /// Escapes a value for use inside a quoted SQL literal
        /// </summary>
        private static string Quote(object value)
        {
            // Doubling each single quote keeps the value inside its quoted literal, so it's
            // becomes it''s. A null value becomes an empty string, so an insert stores '' rather
            // than NULL.
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }

        public Groups GetGroups(RoleType roleType)
        {
            Groups groups = new Groups();
            // The enum's numeric value is written straight into the SQL, so the RoleType column is
            // compared as an integer.
            System.Data.DataSet ds = dbmanager.
                ExecuteDataSet(System.Data.CommandType.Text, string.Format("Select * from SecurityGroups Where RoleType={0}", Convert.ToInt32(roleType)));

            return Hydration.Hydrate(groups, ds);
        }
        /// <summary>
        /// Return users 
        /// </summary>
        /// <param name="roleType">Security Role</param>
        /// <param name="CatalogId">catalog if working on a catalog role</param>
        /// <returns></returns>
        public Logins GetLoginsUsers(RoleType roleType, long CatalogId)
        {
            Logins lDetail = new Logins();
            string sql = string.Empty;
            // A positive CatalogId narrows the result to users linked to that catalog through
            // UserCatalogAssign. Zero or a negative value lists every user who holds a group of
            // this role type.
            if (CatalogId > 0)
            {
                sql = string.Format(@"SELECT DISTINCT 
                Users.UserId,  Users.UserName,  Users.Password,  Users.FirstName,  Users.LastName,  Users.ExtendedInfo,  Users.UserType, 
                SecurityGroups.RoleType,  UserCatalogAssign.CatalogId
                FROM   SecurityGroups INNER JOIN
                SecurityGroupAssigns ON  SecurityGroups.SecurityGroupID =  SecurityGroupAssigns.SecurityGroupId INNER JOIN
                Users ON  SecurityGroupAssigns.UserId =  Users.UserId INNER JOIN               
                UserCatalogAssign ON  Users.UserId =  UserCatalogAssign.UserId
                WHERE ( UserCatalogAssign.CatalogId = {0}) AND ( SecurityGroups.RoleType = {1})",
                    CatalogId, Convert.ToInt16(roleType));
            }
            else
            {
                // Users.* brings back every user column, where the catalog branch names the
                // columns one by one and adds CatalogId.
                sql = string.Format(@"SELECT DISTINCT Users.*, SecurityGroups.RoleType
               FROM  SecurityGroups INNER JOIN
               SecurityGroupAssigns ON SecurityGroups.SecurityGroupID = SecurityGroupAssigns.SecurityGroupId INNER JOIN
               Users ON SecurityGroupAssigns.UserId = Users.UserId
               WHERE (SecurityGroups.RoleType = {0})", Convert.ToInt16(roleType));
            }
            System.Data.DataSet ds = dbmanager.ExecuteDataSet(CommandType.Text, sql);
            lDetail = Hydration.Hydrate(lDetail, ds);
            // Each login is stamped with the CatalogId that was asked for, including 0 in the
            // unfiltered case, so every entry records the catalog the list was built for.
            foreach (Login l in lDetail)
            {
                l.ParentCatalog = CatalogId;
            }
            return lDetail;
        }
        /// <summary>
        /// Return a user catalogs
        /// </summary>
        /// <param name="LoginId">User to examine</param>
        /// <returns></returns>
        public System.Collections.Generic.List<SydeVel.MetaModel.Catalog> GetLoginSecuredCatalogs(long LoginId)
        {
            string sql = string.Empty;

            // Rows are the user's catalog links, kept only if the user belongs to at least one
            // group of the CatalogRole type. DISTINCT collapses them to one row per CatalogId,
            // because every other selected column is the same for a single user.
            sql = string.Format(@"SELECT DISTINCT 
                Users.UserId,  Users.UserName,  Users.Password,  Users.FirstName,  Users.LastName,  Users.ExtendedInfo,  Users.UserType, 
                SecurityGroups.RoleType,  UserCatalogAssign.CatalogId
                FROM   SecurityGroups INNER JOIN
                SecurityGroupAssigns ON  SecurityGroups.SecurityGroupID =  SecurityGroupAssigns.SecurityGroupId INNER JOIN
                Users ON  SecurityGroupAssigns.UserId =  Users.UserId INNER JOIN               
                UserCatalogAssign ON  Users.UserId =  UserCatalogAssign.UserId
                WHERE (SecurityGroups.RoleType = {0} AND Users.UserId={1})", Convert.ToInt16(RoleType.CatalogRole), LoginId);

            System.Data.DataSet ds = dbmanager.ExecuteDataSet(CommandType.Text, sql);
            System.Collections.Generic.List<Catalog> clist = new List<Catalog>();
            // Each catalog is loaded from the repository by its id, one repository call per row;
            // when there are no rows the list comes back empty.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                clist.Add(Repository.GetMetadataCatalog(Convert.ToInt32(dr["CatalogId"])));
            }
            return clist;
        }
        /// <summary>
        /// gets roles that the user is assigned to, used when configuring there security.
        /// </summary>
        /// <param name="UserId"></param>
        /// <param name="CatalogId"></param>
        /// <returns></returns>
        public Groups GetUserCatalogRoles(long UserId, long CatalogId)
        {
            Groups groups = new Groups();
            // RoleType 1 is fixed in the text rather than taken from a parameter. The catalog join
            // only gates the result: with no UserCatalogAssign row for this user and catalog
            // nothing comes back, otherwise every type-1 group the user is in is returned. GROUP
            // BY removes the duplicates the joins produce, and HAVING then keeps the one user.
            string sql = string.Format(@"
            SELECT  SecurityGroups.SecurityGroupID,SecurityGroups.Name,SecurityGroups.DisplayName,SecurityGroups.RoleType
            FROM   Users INNER JOIN
                            SecurityGroupAssigns ON  Users.UserId =  SecurityGroupAssigns.UserId INNER JOIN
                            SecurityGroups ON  SecurityGroups.SecurityGroupID =  SecurityGroupAssigns.SecurityGroupId INNER JOIN
                            UserCatalogAssign ON  Users.UserId =  UserCatalogAssign.UserId
            WHERE ( SecurityGroups.RoleType = 1) and UserCatalogAssign.CatalogId={0}
            GROUP BY  SecurityGroups.SecurityGroupID,  SecurityGroups.Name,  Users.UserId,SecurityGroups.DisplayName,SecurityGroups.RoleType
            HAVING ( Users.UserId = {1})", CatalogId, UserId);
            System.Data.DataSet ds = dbmanager.ExecuteDataSet(CommandType.Text, sql);
            return Hydration.Hydrate(groups, ds);

        }
        public Rights GetUserCatalogPermissions(long UserId, long CatalogId)
        {
            Rights groups = new Rights();
            // Same shape as GetUserCatalogRoles, but it follows the user's groups on to their
            // rights and keeps rights of type 1. A right granted through two groups appears only
            // once because of the GROUP BY.
            string sql = string.Format(@"
            SELECT  SecurityRight.SecurityRightID,  SecurityRight.SecurityRight,SecurityRight.SecurityRightDescription,SecurityRight.SecurityRightType
            FROM   Users INNER JOIN
                            SecurityGroupAssigns ON  Users.UserId =  SecurityGroupAssigns.UserId INNER JOIN
                            SecurityRightAssign ON  SecurityGroupAssigns.SecurityGroupId =  SecurityRightAssign.SecurityGroupID INNER JOIN
                            SecurityRight ON  SecurityRightAssign.SecurityRightID =  SecurityRight.SecurityRightID INNER JOIN
                            UserCatalogAssign ON  Users.UserId =  UserCatalogAssign.UserId
            WHERE ( SecurityRight.SecurityRightType = 1) and UserCatalogAssign.CatalogId={0}
            GROUP BY  SecurityRight.SecurityRightID,  SecurityRight.SecurityRight,  Users.UserId,SecurityRight.SecurityRightDescription,SecurityRight.SecurityRightType
            HAVING ( Users.UserId = {1})", CatalogId, UserId);
            System.Data.DataSet ds = dbmanager.ExecuteDataSet(CommandType.Text, sql);
            return Hydration.Hydrate(groups, ds);
        }
        public Rights GetRights(RightType rightType)
        {
            Rights rights = new Rights();
            System.Data.DataSet ds = dbmanager.
                ExecuteDataSet(System.Data.CommandType.Text, string.Format("Select * from SecurityRight Where SecurityRightType={0}", Convert.ToInt16(rightType)));
            return Hydration.Hydrate(rights, ds);
        }
        public Rights GetRights(long GroupId)
        {
            Rights rights = new Rights();
            // The inner join to SecurityGroupAssigns means a group's rights are returned only
            // while the group has at least one member row. Grouping on the right and the group id
            // collapses the repeats that each member adds.
            string sql = string.Format(@"SELECT SecurityRight.SecurityRightID, SecurityRight.SecurityRight, SecurityRight.SecurityRightDescription, SecurityRight.SecurityRightType
            FROM  SecurityGroupAssigns 
            INNER JOIN
            SecurityRightAssign ON SecurityGroupAssigns.SecurityGroupId = SecurityRightAssign.SecurityGroupID 
            INNER JOIN
            SecurityRight ON SecurityRightAssign.SecurityRightID = SecurityRight.SecurityRightID
            GROUP BY SecurityRight.SecurityRightID, SecurityRight.SecurityRight, SecurityRight.SecurityRightDescription, SecurityRight.SecurityRightType, SecurityRightAssign.SecurityGroupID
            HAVING (SecurityRightAssign.SecurityGroupID ={0})", GroupId);
            System.Data.DataSet ds = dbmanager.ExecuteDataSet(CommandType.Text, sql);
            

            return Hydration.Hydrate(rights, ds);
        }
        /// <summary>
        /// returns all rights for a group (role)
        /// </summary>
        /// <param name="GroupId"></param>
        /// <returns></returns>
        public System.Data.DataSet GetGroupRights(long GroupId)
        {
            // Unlike GetRights(long), this reads SecurityRightAssign directly, so a group with no
            // members still lists its rights. The raw DataSet, holding only the id and name
            // columns, is returned without hydration.
            string sql = string.Format(@"SELECT SecurityRight.SecurityRightID, SecurityRight.SecurityRight
            FROM  SecurityRightAssign INNER JOIN
                           SecurityRight ON SecurityRightAssign.SecurityRightID = SecurityRight.SecurityRightID
            GROUP BY SecurityRight.SecurityRightID, SecurityRight.SecurityRight, SecurityRightAssign.SecurityGroupID
            HAVING (SecurityRightAssign.SecurityGroupID = {0})", GroupId);
            System.Data.DataSet ds = dbmanager.ExecuteDataSet(CommandType.Text, sql);

            return ds;

        }
        public Logins GetGroupMembership(long GroupId)
        {
            Logins lDetail = new Logins();
            // Each row pairs a member's user columns with the group's name and id; the GROUP BY
            // collapses repeated assignment rows for the same user and group.
            string sql = string.Format(@"SELECT  SecurityGroups.Name,  Users.UserName,Users.UserId,Users.Password,Users.FirstName,Users.LastName,Users.ExtendedInfo,Users.UserType , SecurityGroups.SecurityGroupID
                FROM   Users INNER JOIN
                SecurityGroupAssigns ON  Users.UserId =  SecurityGroupAssigns.UserId INNER JOIN
                SecurityGroups ON  SecurityGroupAssigns.SecurityGroupId =  SecurityGroups.SecurityGroupID
                GROUP BY  Users.UserName,Users.UserId,Users.Password,Users.FirstName,Users.LastName,Users.ExtendedInfo,Users.UserType ,  SecurityGroups.Name,  SecurityGroups.SecurityGroupID
                HAVING ( SecurityGroups.SecurityGroupID = {0})", GroupId);

            System.Data.DataSet ds = dbmanager.ExecuteDataSet(CommandType.Text, sql);
            return Hydration.Hydrate(lDetail, ds);

        }
        /// <summary>
        /// return true when a login is assigned to a catalog
        /// </summary>
        /// <param name="UserId"></param>
        /// <param name="CatalogId"></param>
        /// <returns></returns>
        public bool UserInCatalog(long UserId, long CatalogId)
        {
            string sql = string.Format(@"SELECT DISTINCT 
               Users.UserId, Users.UserName, Users.Password, Users.FirstName, Users.LastName, Users.ExtendedInfo, Users.UserType, 
               UserCatalogAssign.CatalogId
                FROM  UserCatalogAssign INNER JOIN
               Users ON UserCatalogAssign.UserId = Users.UserId
               WHERE (UserCatalogAssign.CatalogId = {0}) 
               AND (UserCatalogAssign.UserId = {1})", CatalogId, UserId);
            System.Data.DataSet ds = dbmanager.ExecuteDataSet(CommandType.Text, sql);
            // Any row in the first table means the link exists; an empty result gives false.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// return true when a login is assigned to a role
        /// </summary>
        /// <param name="LoginId"></param>
        /// <param name="GroupId"></param>
        /// <returns></returns>
        public bool LoginInGroup(long LoginId, long GroupId)
        {
            // Uses a comma join. Requiring a matching Users row means an assignment left behind
            // for a deleted user does not count.
            string sql = string.Format(@"Select distinct SecurityGroupId from SecurityGroupAssigns a,users b
                where a.UserId =b.userid and b.userid={0} and a.SecurityGroupId={1}", LoginId, GroupId);
            System.Data.DataSet ds = dbmanager.ExecuteDataSet(CommandType.Text, sql);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// return true if a group has a right
        /// </summary>
        /// <param name="RightId"></param>
        /// <param name="GroupId"></param>
        /// <returns></returns>
        public bool GroupHasRight(long RightId, long GroupId)
        {
            // The join to SecurityGroups means the group row must exist as well as the assignment.
            string sql = string.Format(
                @"SELECT SecurityRightAssign.SecurityRightID, SecurityGroups.SecurityGroupID
                FROM  SecurityRightAssign INNER JOIN
                SecurityGroups ON SecurityRightAssign.SecurityGroupID = SecurityGroups.SecurityGroupID
                WHERE (SecurityGroups.SecurityGroupID = {0}) AND (SecurityRightAssign.SecurityRightID = {1})", GroupId, RightId);
            System.Data.DataSet ds = dbmanager.ExecuteDataSet(CommandType.Text, sql);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        public bool UpdateLogin(Login Login, LoginType loginType, Groups groups, long catalogid = 0)
        {
            // LoginExists matches on LoginName and, when it finds one, writes the stored UserId
            // into Login.LoginId. The group and catalog steps below therefore use the database id,
            // whatever id the caller passed.
            if (!LoginExists(ref Login))
            {
                // A new login gets its key here; text values go through Quote, so a null Password
                // is stored as an empty string.
                Login.LoginId = Repository.GetNextKey;
                dbmanager.ExecuteNonQuery(CommandType.Text, string.Format(@"Insert into Users(UserId,UserName,Password,FirstName,LastName,ExtendedInfo,UserType) VALUES(
                {0},'{1}','{2}','{3}','{4}','{5}',{6})",
                    Login.LoginId, Quote(Login.LoginName), Quote(Login.Password), Quote(Login.FirstName), Quote(Login.LastName), Quote(Login.ExtendedInfo), Convert.ToInt32(loginType)));
            }
            else if (Login.Password != null)
            {
                // An existing login takes the password it is given (a changed password).
                dbmanager.CreateParameters(2);
                // OleDb binds the ? placeholders by position, so the parameters must be added in
                // the order they appear: Password first, then UserId. The names, ExtendedInfo and
                // login type of an existing login are not rewritten.
                dbmanager.AddParameters(0, "Password", Login.Password);
                dbmanager.AddParameters(1, "UserId", Login.LoginId);
                dbmanager.ExecuteNonQuery(CommandType.Text, "Update Users set Password=? where UserId=?");
            }
            foreach (Group group in groups)
            {
                // Group.Tag acts as a three-way switch: true leaves exactly one assignment row,
                // false removes it, and any non-bool value, null included, leaves membership
                // untouched. Deleting before inserting stops a repeated save from adding a second
                // row for the same user and group.
                if (group.Tag is bool)
                {
                    dbmanager.ExecuteNonQuery(CommandType.Text, string.Format("Delete From SecurityGroupAssigns WHERE SecurityGroupID ={0} AND UserId={1} ",
                                group.GroupId, Login.LoginId));
                    if ((bool)group.Tag)
                    {
                        dbmanager.ExecuteNonQuery(CommandType.Text, string.Format(@"Insert into SecurityGroupAssigns(AssignId,UserId,SecurityGroupId) VALUES(
                         {0},{1},{2})", Repository.GetNextKey, Login.LoginId, group.GroupId));
                    }
                }
            }

            // A positive catalogid relinks the user to that catalog in the same delete-then-insert
            // way; 0, the default, leaves catalog links alone.
            if (catalogid > 0)
            {
                dbmanager.ExecuteNonQuery(CommandType.Text, string.Format("Delete From UserCatalogAssign WHERE UserId ={0} AND CatalogId={1}",
                                                Login.LoginId, catalogid));
                dbmanager.ExecuteNonQuery(CommandType.Text, string.Format(@"Insert into UserCatalogAssign(CatalogUserAssignId,CatalogId,UserId) VALUES(
                         {0},{1},{2})", Repository.GetNextKey, catalogid, Login.LoginId));
            }


            // No path here returns false.
            return true;
        }

         public Login GetLogin(string LoginName)
        {
            Login login = new Login();
            // Looks the user up by exact UserName. With no match the caller gets a new, unfilled
            // Login rather than null.
            System.Data.DataSet ds = dbmanager.ExecuteDataSet(System.Data.CommandType.Text, string.Format("Select * from Users where UserName='{0}'", Quote(LoginName)));
            if (ds.Tables[0].Rows.Count > 0)
            {
                // LoginId is set by hand before the first row is hydrated; if several users share
                // a name, only the first row is used.
                login.LoginId = Convert.ToInt32(ds.Tables[0].Rows[0]["UserId"]);
                return Hydration.Hydrate(login, ds.Tables[0].Rows[0]);
            }
            return login;
        }
         public bool LoginExists(ref Login login)
         {
             // Only UserId is read and the match is on name, so a Login whose LoginId is zero or
             // out of date still resolves to the stored id.
             System.Data.DataSet ds = dbmanager.ExecuteDataSet(System.Data.CommandType.Text, string.Format("Select UserId from Users where UserName='{0}'", Quote(login.LoginName)));
             if (ds.Tables[0].Rows.Count > 0)
             {
                 login.LoginId = Convert.ToInt32(ds.Tables[0].Rows[0]["UserId"]);
                 return true;
             }
             return false;
         }
        public bool UpdateGroup(Group group, RoleType roletype, Rights rights, Logins logins)
        {
            // GroupExists matches on GroupId, not name, so a group with an unknown id is inserted
            // under a fresh key even when a group with the same name exists. The stored RoleType
            // comes from group.RoleType.
            if (!GroupExists(ref group))
            {
                group.GroupId = Repository.GetNextKey;
                dbmanager.ExecuteNonQuery(CommandType.Text, string.Format(@"Insert into SecurityGroups(SecurityGroupId,Name,DisplayName,RoleType)
                VALUES({0},'{1}','{2}',{3})", group.GroupId, Quote(group.GroupName), Quote(group.DisplayName), Convert.ToInt32(group.RoleType)));
            }
            foreach (Right right in rights)
            {
                // Rights use the same Tag switch as groups in UpdateLogin: true grants, false
                // revokes, and anything else leaves the right as it is.
                if (right.Tag is bool)
                {
                    dbmanager.ExecuteNonQuery(CommandType.Text, string.Format("Delete From SecurityRightAssign WHERE SecurityGroupID ={0} AND SecurityRightId={1} ",
                                group.GroupId, right.PermissionId));
                    if ((bool)right.Tag)
                    {
                        dbmanager.ExecuteNonQuery(CommandType.Text, string.Format(@"Insert into SecurityRightAssign(AssignId,SecurityGroupId,SecurityRightId) VALUES(
                         {0},{1},{2})", Repository.GetNextKey, group.GroupId, right.PermissionId));
                    }
                }
            }

            // Unlike rights, membership is replaced wholesale: every assignment for the group is
            // deleted, then one row is inserted per entry in logins. An empty logins removes all
            // members, a login listed twice gets two rows, and each login must already carry its
            // LoginId.
            dbmanager.ExecuteNonQuery(CommandType.Text, string.Format("Delete From SecurityGroupAssigns WHERE SecurityGroupID ={0} ",
                          group.GroupId));
            foreach (Login login in logins)
            {
                dbmanager.ExecuteNonQuery(CommandType.Text, string.Format(@"Insert into SecurityGroupAssigns(AssignId,UserId,SecurityGroupId) VALUES(
                     {0},{1},{2})", Repository.GetNextKey, login.LoginId, group.GroupId));
            }

            return true;
        }
         public bool GroupExists(ref Group group)
         {
             // On a match the id is read back into group.GroupId, which leaves it unchanged
             // because the lookup was by that id.
             System.Data.DataSet ds = dbmanager.ExecuteDataSet(System.Data.CommandType.Text, string.Format("Select SecurityGroupId from SecurityGroups where SecurityGroupID={0}", group.GroupId));
             if (ds.Tables[0].Rows.Count > 0)
             {
                 group.GroupId = Convert.ToInt32(ds.Tables[0].Rows[0]["SecurityGroupId"]);
                 return true;
             }
             return false;
         }
         /// <summary>
         /// Remove a login from the metadata repository
         /// </summary>
         /// <param name="login">login to remove</param>
         /// <param name="catalogId">when specified only remove the link to catalog</param>
         /// <returns></returns>
         public  bool RemoveLogin(Login login, long catalogId = 0)
         {
             // Starts true and turns false only when a command throws; the exception is logged and
             // not rethrown.
             bool ret = true;
             try
             {
                 // Any nonzero catalogId, a negative one included, removes only that catalog link
                 // and keeps the user and its groups.
                 if (0 != catalogId)
                 {
                     dbmanager.ExecuteNonQuery(CommandType.Text, string.Format(@"DELETE FROM UserCatalogAssign WHERE UserId = {0} and CatalogId = {1}",
                         login.LoginId, catalogId));
                 }
                 else
                 {
                     // The assignment rows are deleted before the Users row so nothing is left
                     // referring to a removed user. If a later delete fails, the earlier ones stay
                     // done.
                     dbmanager.ExecuteNonQuery(CommandType.Text, string.Format(@"DELETE FROM UserCatalogAssign WHERE UserId = {0}", login.LoginId));
                     dbmanager.ExecuteNonQuery(CommandType.Text, string.Format(@"DELETE FROM SecurityGroupAssigns WHERE UserId = {0}", login.LoginId));
                     dbmanager.ExecuteNonQuery(CommandType.Text, string.Format(@"DELETE FROM Users WHERE UserId = {0}", login.LoginId));
                 }
             }
             catch (Exception ex)
             {
                 mErrorLogger.WriteError(ex);
                 ret = false;
             }
             return ret;
         }

    }
}
