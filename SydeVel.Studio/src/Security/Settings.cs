using SydeVel.MetaModel;

namespace SydeVel.Studio.Security
{
    /// <summary>
    /// Security settings the Studio shows for a catalog.
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// The effective roles of the catalog on this machine (rescanning, object modeling,
        /// modify and deny all), as the catalog's Permissions page shows them.
        /// </summary>
        public SydeVel.Security.Roles.CatalogRoles GetCatalogRoles(Catalog catalog)
        {
            return new SydeVel.Security.Roles.CatalogRoles(catalog);
        }
    }
}
