/*
 * Holds, for each feature name, a list of role and permission names drawn from the CatalogRoles,
 * CatalogPermission, ApplicationRoles and ApplicationPermission constants. The lists are public,
 * static and mutable, so any caller can add or remove entries at runtime. Administrator appears in
 * every list.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using SydeVel.ApplicationFramework;

namespace SydeVel.Security
{
    public static class FeatureRolesAndPermissions
    {
        /// <summary>
        /// The catalog-level entries here are the steward and taxonomist roles and the
        /// metamodel-change and modify-all permissions; no writer permission is included.
        /// </summary>
        public static List<string> ObjectModeler =   new List<string>() { CatalogRoles.CatalogSteward, CatalogRoles.CatalogTaxonomist
            , CatalogPermission.MetaModelCatalogChanges, CatalogPermission.CatalogModifyAll
            , ApplicationRoles.Administrator, ApplicationRoles.DataSteward, ApplicationRoles.Taxonomist, ApplicationPermission.MetaModelDesigner };
        /// <summary>
        /// Holds every entry of ObjectModeler, plus CatalogWriter, ApplicationRoles.Contributor,
        /// DomainChanges, CreateCatalogs, MofifyAll and Writer.
        /// </summary>
        public static List<string> Contributor = new List<string>() { CatalogRoles.CatalogSteward, CatalogRoles.CatalogTaxonomist
            , CatalogPermission.CatalogModifyAll, CatalogPermission.MetaModelCatalogChanges, CatalogPermission.CatalogWriter
            , ApplicationRoles.Administrator, ApplicationRoles.DataSteward, ApplicationRoles.Taxonomist, ApplicationRoles.Contributor, ApplicationPermission.MetaModelDesigner,
            ApplicationPermission.MofifyAll, ApplicationPermission.DomainChanges, ApplicationPermission.CreateCatalogs, ApplicationPermission.MofifyAll, ApplicationPermission.Writer };
        /// <summary>
        /// Same entries as Contributor, minus ApplicationRoles.Contributor and
        /// ApplicationPermission.Writer.
        /// </summary>
        public static List<string> DomainsCategories = new List<string>() { CatalogRoles.CatalogSteward, CatalogRoles.CatalogTaxonomist
            , CatalogPermission.CatalogModifyAll, CatalogPermission.MetaModelCatalogChanges, CatalogPermission.CatalogWriter
            , ApplicationRoles.Administrator, ApplicationRoles.DataSteward, ApplicationRoles.Taxonomist,  ApplicationPermission.MetaModelDesigner,
            ApplicationPermission.MofifyAll, ApplicationPermission.DomainChanges, ApplicationPermission.CreateCatalogs, ApplicationPermission.MofifyAll };
        /// <summary>
        /// Same entries as ObjectModeler, plus ApplicationPermission.MofifyAll.
        /// </summary>
        public static List<string> CreateMetadataArtifacts = new List<string>() { CatalogRoles.CatalogSteward, CatalogRoles.CatalogTaxonomist,
            CatalogPermission.CatalogModifyAll, CatalogPermission.MetaModelCatalogChanges,
            ApplicationRoles.Administrator, ApplicationRoles.DataSteward, ApplicationRoles.Taxonomist,  ApplicationPermission.MetaModelDesigner,
            ApplicationPermission.MofifyAll };
        /// <summary>
        /// Differs from the creation list: CatalogModifyAll and MofifyAll are absent, while
        /// DomainChanges is present.
        /// </summary>
        public static List<string> DeleteMetadataArtifacts = new List<string>() { CatalogRoles.CatalogSteward, CatalogRoles.CatalogTaxonomist, 
            CatalogPermission.MetaModelCatalogChanges, 
            ApplicationRoles.Administrator, ApplicationRoles.DataSteward, ApplicationRoles.Taxonomist,  ApplicationPermission.MetaModelDesigner, ApplicationPermission.DomainChanges};
        /// <summary>
        /// Both entries of the AutoScan list below are also here, so any name that matches AutoScan
        /// matches this list too.
        /// </summary>
        public static List<string> LaunchAdapter = new List<string>() { ApplicationRoles.Administrator, ApplicationPermission.MetadataScanning, ApplicationPermission.AutoScan };
        /// <summary>
        /// Holds only application-level names; no CatalogRoles or CatalogPermission entry appears
        /// in this list.
        /// </summary>
        public static List<string> CreateCatalogs = new List<string>() { ApplicationRoles.Administrator, ApplicationPermission.CreateCatalogs, ApplicationPermission.DomainChanges,
            ApplicationPermission.MetaModelDesigner, ApplicationPermission.MofifyAll, ApplicationRoles.Administrator, ApplicationRoles.DataSteward, ApplicationRoles.Taxonomist};
        /// <summary>
        /// Each of these four lists pairs Administrator with a single dedicated permission.
        /// </summary>
        public static List<string> SecurityManagement = new List<string>() { ApplicationRoles.Administrator, ApplicationPermission.SecurityManagement };
        public static List<string> DataDictionary = new List<string>() { ApplicationRoles.Administrator, ApplicationPermission.DataDictionary }; 
        public static List<string> ConfigurationSettings = new List<string>() { ApplicationRoles.Administrator, ApplicationPermission.ConfigurationChanges }; 
        public static List<string> AutoScan = new List<string>() { ApplicationRoles.Administrator, ApplicationPermission.AutoScan }; 
    }
}
