/*
 * Forwards repository queries to IMetaDataQueryClass, creating a new instance for each call and
 * passing arguments straight through, with ref parameters shared directly with the caller.
 */
using ILMetaEngine;





namespace SydeVel.Classic {
    public static class Repository {
        public static string GetRepositoryConnectionStringFromRegistry() {
            IMetaDataQueryClass qc = new IMetaDataQueryClass();
            return qc.GetReposConnectString();
        }

        /// <summary>
        /// CurrentTime and HasPackages are ref parameters, so the caller must pass initialized
        /// variables and reads back whatever SetMetadataSource leaves in them.
        /// </summary>
        public static bool SetMetadataSource(string MetadataSource, string Provider, string MetadataSourceDescription, string MetadataSourceComments, ref string CurrentTime, ref bool HasPackages) {
            IMetaDataQueryClass qc = new IMetaDataQueryClass();
            return qc.SetMetadataSource(MetadataSource, Provider, MetadataSourceDescription, MetadataSourceComments, ref CurrentTime, ref HasPackages);
        }

        /// <summary>
        /// Returns SetMetadataCatalog's result as is; ProviderString, CurrentTime, rescan,
        /// recursive and objecttype may come back changed through ref.
        /// </summary>
        public static bool SetMetadataCatalog(string MetadataSource, string MetadataCatalog, string Provider, string MetadataCatalogDescription, string MetadataCatalogComments, ref string ProviderString, ref string CurrentTime, ref bool rescan, ref bool recursive, ref int objecttype) {
            IMetaDataQueryClass qc = new IMetaDataQueryClass();
            return qc.SetMetadataCatalog(MetadataSource, MetadataCatalog, Provider, MetadataCatalogDescription, MetadataCatalogComments, ref ProviderString, ref CurrentTime, ref rescan, ref recursive, ref objecttype);
        }
    }
}
