/*
 * Checks whether the user held in ConfigurationRunningValues.CurrentPrincipal may use a feature,
 * and shows that user's details. Each method first copies that principal onto
 * Thread.CurrentPrincipal, because the PrincipalPermission demands and the type tests read the
 * thread's principal. CheckSecurityRolesAndPermissions is the combined entry point. For each
 * listed name it tries a role demand and then a named permission through CheckSecurityPermission.
 * When a catalog id is given, it falls back to the catalog-scoped groups and rights loaded through
 * the security Dal. Localized message boxes report failures, with texts looked up by the key
 * constants below.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Security;
using System.Security.Principal;
using System.Security.Permissions;
using SydeVel.ApplicationFramework;
using SydeVel.Security;
using System.Globalization;
using System.Linq;

namespace SydeVel.Studio.Security
{
    /// <summary>
    /// define the security check methods which use by the all the active forms in the project
    /// </summary>
    public static class SecurityChecks
    {
        /// <summary>
        /// These are resource keys passed to DataLayer.GetString to fetch localized message text
        /// and captions, not the displayed text itself.
        /// </summary>
        private const string MessageCaption = "MissingInformation";
        private const string NoValidUserNameOrPassword = "NoValidUserNameOrPassword";
        private const string WrongUserNameAndPassword = "WrongUserNameAndPassword";
        private const string SecurityGroupListName = "SecurityGroupList";
        private const string SecurityRightListName = "SecurityRightList";
        private const string UserInfoListName = "UserInfoList";
        private const string UserRole = "User";
        private const string PowerUserRole = "PowerUser";
        private const string AdministratorRole = "Administrator";
        private const string SuperAdministratorRole = "SuperAdministrator";
        private const string RoleOperationCompleted = "RoleOperationCompleted";
        private const string DoNotHaveRole = "DoNotHaveRole";
        private const string Cancel = "CancelButton";
        private const string UserDetails = "UserDetails";
        private const string StandardUserInfo = "StandardUserInfo";
        private const string CustomUserInfo = "CustomUserInfo";
        private const string StandardPropertyName = "StandardPropertyName";
        private const string HasNotPermission = "HasNotPermission";
        private const string HasPermission = "HasPermission";
        private const string LogOff = "LogOff";
        private const string SecurityCheckMsg = "SecurityChecksTitle";

        /// <summary>
        /// Returns true on the first name the user holds, either as a role or as a permission;
        /// names are tried in list order, each as a role first. Catalog checks run only when
        /// CatalogId is above zero, so the default of 0 limits the check to global roles and
        /// permissions. An empty list with no catalog id goes straight to the denial path and
        /// returns false.
        /// </summary>
        public static bool CheckSecurityRolesAndPermissions(Form sender, List<string> FeatureRolesAndPermissions, bool ShowMessage = true, long CatalogId = 0)
        {
            Thread.CurrentPrincipal = ConfigurationRunningValues.CurrentPrincipal;
            foreach (var item in FeatureRolesAndPermissions)
            {
                // The third argument requires the identity to be authenticated as well as in the
                // role named by item. A failed demand throws SecurityException, which is caught so
                // the same name can still pass as a permission.
                var SecurityIndx = new PrincipalPermission(Thread.CurrentPrincipal.Identity.Name, item, true);
                try
                {
                    SecurityIndx.Demand();
                    return true;
                }
                catch (SecurityException)
                {
                }

                // CheckSecurityPermission shows no message, so no owner form is passed.
                if (CheckSecurityPermission(null, item))
                {
                    return true;
                }
            }

            //SO 3: catalog based role and permission
            if (CatalogId > 0)
            {
                // The login is looked up by the thread principal's identity name, the same name
                // the role demands used.
                var User = new SydeVel.Security.Dal().GetLogin(Thread.CurrentPrincipal.Identity.Name);
                // Catalog groups are tried before catalog rights, and either one succeeding grants
                // access.
                if (CheckCatalogRoles(User, CatalogId, FeatureRolesAndPermissions))
                {
                    return true;
                }
                if (CheckCatalogPermissions(User, CatalogId, FeatureRolesAndPermissions))
                {
                    return true;
                }
            }

            if (ShowMessage)
            {
                // Reached only after every global and catalog check has failed; ShowMessage false
                // lets callers test access without the warning.
                MessageBox.Show(sender, DataLayer.GetString(HasNotPermission), DataLayer.GetString(SecurityCheckMsg), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return false;
        }

        /// <summary>
        /// Only rights or groups of RoleType.CatalogRole are considered, and names are compared ignoring
        /// case. A global PrincipalPermission demand, by contrast, goes by whatever role check the
        /// principal itself makes.
        /// </summary>
        public static bool CheckCatalogRoles(Login User, long CatalogId, List<string> SecurityRoles)
        {
            // A new Dal is created and the catalog groups are fetched for this login and catalog
            // on every call.
            Groups Groups = new SydeVel.Security.Dal().GetUserCatalogRoles(User.LoginId, CatalogId);
            foreach (Group item in Groups)
            {
                // Example: SecurityRoles {"Editor"} matches a CatalogRole group named "editor",
                // but not a group of another RoleType with that name.
                if (item.RoleType == SydeVel.Security.RoleType.CatalogRole && SecurityRoles.Contains(item.GroupName, StringComparer.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true only when a matching item-level right exists for this user and catalog
        /// and no deny-all entry does.
        /// </summary>
        public static bool CheckCatalogPermissions(Login User, long CatalogId, List<string> SecurityRights)
        {
            Rights Rights = new SydeVel.Security.Dal().GetUserCatalogPermissions(User.LoginId, CatalogId);
            // The loop keeps going after a match so that a later deny-all can still reject.
            // Example: rights ["Edit", deny-all] with SecurityRights {"edit"} give false, while
            // ["Edit"] alone gives true.
            bool granted = false;
            foreach (Right item in Rights)
            {
                if (item.RightType == SydeVel.Security.RightType.CatalogRight)
                {
                    // A deny-all entry returns false wherever it comes in the returned order; a
                    // match listed before it only marks the right as found.
                    if (item.Name == CatalogPermission.CatalogDenyAll)
                    {
                        return false;
                    }
                    if (SecurityRights.Contains(item.Name, StringComparer.OrdinalIgnoreCase))
                    {
                        granted = true;
                    }
                }
            }
            return granted;
        }

        /// <summary>
        /// check the role of logged in user
        /// </summary>
        public static bool CheckSecurityRole(Form sender, string SecurityRole)
        {
            Thread.CurrentPrincipal = ConfigurationRunningValues.CurrentPrincipal;
            // Unlike the combined check, permissions are not consulted here, and a failed demand
            // always shows the DoNotHaveRole warning under the MissingInformation caption key.
            var SecurityIndx = new PrincipalPermission(Thread.CurrentPrincipal.Identity.Name, SecurityRole, true);
            try
            {
                SecurityIndx.Demand();
                return true;
            }
            catch (SecurityException)
            {
                MessageBox.Show(sender, DataLayer.GetString(DoNotHaveRole), DataLayer.GetString(MessageCaption), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        public static bool CheckSecurityPermission(Form sender, string Permission)
        {
            Thread.CurrentPrincipal = ConfigurationRunningValues.CurrentPrincipal;
            // Only a SecurityPrincipal carries named permissions; any other principal type yields
            // false, and no message is shown either way.
            if ((Thread.CurrentPrincipal) is SecurityPrincipal)
            {
                var Indx = ((SecurityPrincipal)(Thread.CurrentPrincipal));
                return Indx.HasPermission(Permission);
            }
            return false;
        }
        public static void GetUserDetails(Form sender, EventArgs e)
        {
            Thread.CurrentPrincipal = ConfigurationRunningValues.CurrentPrincipal;
            // A UserIdentity exposes named properties, so all of them are listed; for any other
            // identity, only its name is shown.
            if ((Thread.CurrentPrincipal.Identity) is UserIdentity)
            {
                var Identity = ((UserIdentity)(Thread.CurrentPrincipal.Identity));
                string[] PropertyNames = Identity.GetPropertyNames();
                // The text starts with a newline and each property adds another. For example, one
                // property "Email" with value "x" gives "\n\nEmail = x", a blank line before the
                // first entry.
                string PropertyValues = "\n";

                for (int i = 0; i <= PropertyNames.Length - 1; i++)
                {
                    PropertyValues = PropertyValues
                        + "\n"
                        + PropertyNames[i]
                        + " = "
                        + Identity.GetProperty(PropertyNames[i]);
                }

                // The built list is the first format argument to the localized CustomUserInfo
                // text.
                MessageBox.Show(sender, string.Format(DataLayer.GetString(CustomUserInfo), PropertyValues, CultureInfo.InvariantCulture), DataLayer.GetString(MessageCaption), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // Builds the same blank-line-then-"label = value" shape for the identity name,
                // labelled with the localized StandardPropertyName text.
                MessageBox.Show(sender, string.Format(DataLayer.GetString(StandardUserInfo), "\n\n" + DataLayer.GetString(StandardPropertyName) + " = " + Thread.CurrentPrincipal.Identity.Name, CultureInfo.InvariantCulture), DataLayer.GetString(MessageCaption), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
