/*
 * Builds SQL text to find which object types occur in a metadata catalog's taxonomy and turns the
 * result rows into ObjectTypes collections. The taxonomy can be searched across a whole catalog,
 * at the catalog's top level, beneath one object, or beneath all objects of one type. Each query
 * selects the ObjectTypes rows whose ID appears among the ObjectType values of matching
 * MetadataOrganicObjects rows. Deleted filters are chosen by the RepositoryQueryResultArgs mode,
 * and string values are quote-doubled by EscapeSqlLiteral. The Retrieve methods return the raw
 * DataSet, and the Get wrappers hydrate it or give null when no rows come back. Non-read-only
 * queries also union in child types listed in ObjectTypesHierarchy under the parent's type, and
 * catalog flags can exclude the parent's own type.
 */
using System;
using System.Data;

namespace SydeVel.API
{
    /// <summary>
    /// TaxonomyManager
    /// </summary>
    public class TaxonomyManager
    {
        /// <summary>
        /// &quot;Class Constructor&quot; for TaxonomyManager.
        /// </summary>
        static TaxonomyManager()
        {
        }

        /// <summary>
        /// Each TaxonomyManager creates its own data access layer, repository and logger when
        /// constructed. DAL serves the object listing below, and Repos serves the catalog lookups
        /// that read the taxonomy flags.
        /// </summary>
        private DataAccess.DataAccessLayer DAL = new SydeVel.DataAccess.DataAccessLayer();
        private Repository Repos = new Repository();
        /// <summary>
        /// The logger is named with the TaxonomyManager type name string, so entries written
        /// through CriticalErrorHandler carry that name.
        /// </summary>
        private SydeVel.Logging.Logger ErrorLogger = new SydeVel.Logging.Logger(typeof(SydeVel.API.TaxonomyManager).ToString());

        #region GetMetadataCatalogObjectTypes

        /// <summary>
        /// GetMetadataCatalogObjectTypes
        /// </summary>
        /// <param name="MetadataSourceName">MetadataSourceName</param>
        /// <param name="CatalogName">CatalogName</param>
        /// 
        /// <since>Version 5.0.0.0 </since>
        public MetaModel.ObjectTypes GetMetadataCatalogObjectTypes(string MetadataSourceName, string CatalogName, RepositoryQueryResultArgs QueryResultArgs)
        {
            // Failures while building, running or hydrating the query are caught below, logged,
            // and reported as null. That is the same value returned for an empty result, so a null
            // here means either no rows or a logged error.
            try
            {
                // Catalog and source names are quote-doubled before being placed inside quotes.
                // For source S, catalog O'Hare and ExcludeDeleted, the finished text is: Select *
                // from ObjectTypes WHERE ObjectTypeID IN(select distinct ObjectType from
                // MetadataOrganicObjects where MetadataCatalog='O''Hare' AND MetadataSource='S'
                // AND Deleted ='0') ORDER BY ObjectType.
                string txtSQLStatement = "Select * from ObjectTypes WHERE ObjectTypeID IN(select distinct ObjectType from MetadataOrganicObjects where MetadataCatalog='" + EscapeSqlLiteral(CatalogName) + "' AND MetadataSource='" + EscapeSqlLiteral(MetadataSourceName) + "'";
                // The Deleted filter is appended before the IN list is closed, so it restricts the
                // MetadataOrganicObjects rows in the subquery, not the ObjectTypes rows.
                // IncludeDeleted adds neither clause.
                if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
                {
                    txtSQLStatement += " AND Deleted ='1'";
                }

                if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
                {
                    txtSQLStatement += " AND Deleted ='0'";
                }
                // The parenthesis closing the IN list must come after the optional filters;
                // appending it earlier would move the Deleted clause outside the subquery.
                txtSQLStatement += ") ORDER BY ObjectType";

                // Runs the text as a plain command against the repository connection string, which
                // is read from the running configuration at call time.
                System.Data.DataSet oDataset = DataAccess.SqlOLEDBHelper.ExecuteDataset(SydeVel.ApplicationFramework.ConfigurationRunningValues.RepositoryConnectionString, System.Data.CommandType.Text, txtSQLStatement);
                MetaModel.ObjectTypes ReturnObject = new MetaModel.ObjectTypes();
                // Only the first table is checked. An empty result yields null rather than an
                // empty ObjectTypes, so callers must test for null.
                if (oDataset.Tables[0].Rows.Count > 0)
                {
                    return MetaModel.Data.ModelHydration.Hydrate(ReturnObject, oDataset);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                CriticalErrorHandler(e, "Repository.Taxonomy_GetMetadataCatalogObjectTypes");
                return null;
            }

        }

        #endregion GetMetadataCatalogObjectTypes

        #region GetMetadataCatalogRootObjectTypes

        /// <summary>
        /// GetMetadataCatalogRootObjectTypes
        /// </summary>
        /// <param name="MetadataSourceName">MetadataSourceName</param>
        /// <param name="CatalogName">CatalogName</param>
        /// 
        /// <since>Version 5.0.0.0 </since>
        public MetaModel.ObjectTypes GetMetadataCatalogRootObjectTypes(string MetadataSourceName, string CatalogName, RepositoryQueryResultArgs QueryResultArgs)
        {
            try
            {
                // Same query as GetMetadataCatalogObjectTypes with one extra condition: Parent
                // must equal the catalog name itself. Only objects whose Parent column holds the
                // catalog name contribute their types, and the escaped catalog name appears twice.
                string txtSQLStatement = "Select * from ObjectTypes WHERE ObjectTypeID IN(select distinct ObjectType from MetadataOrganicObjects where MetadataCatalog='" + EscapeSqlLiteral(CatalogName) + "' AND MetadataSource='" + EscapeSqlLiteral(MetadataSourceName) + "' AND Parent='" + EscapeSqlLiteral(CatalogName) + "'";

                if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
                {
                    txtSQLStatement += " AND Deleted ='1'";
                }

                if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
                {
                    txtSQLStatement += " AND Deleted ='0'";
                }
                txtSQLStatement += ") ORDER BY ObjectType";
                System.Data.DataSet oDataset = DataAccess.SqlOLEDBHelper.ExecuteDataset(SydeVel.ApplicationFramework.ConfigurationRunningValues.RepositoryConnectionString, System.Data.CommandType.Text, txtSQLStatement);
                MetaModel.ObjectTypes ReturnObject = new MetaModel.ObjectTypes();
                if (oDataset.Tables[0].Rows.Count > 0)
                {
                    return MetaModel.Data.ModelHydration.Hydrate(ReturnObject, oDataset);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                CriticalErrorHandler(e, "Repository.Taxonomy_GetMetadataCatalogRootObjectTypes");
                return null;
            }

        }

        #endregion GetMetadataCatalogRootObjectTypes

        #region RetrieveMetadataObjectLevelObjectTypes

        /// <summary>
        /// RetrieveMetadataObjectLevelObjectTypes
        /// </summary>
        /// <param name="MetadataSource">MetadataSource</param>
        /// <param name="MetadataCatalog">MetadataCatalog</param>
        /// <param name="Parent">Parent</param>
        /// <param name="ReadOnlyMode">ReadOnlyMode</param>
        /// 
        /// <since>Version 5.0.0.0 </since>
        public DataSet RetrieveMetadataObjectLevelObjectTypes(string MetadataSource, string MetadataCatalog, string Parent, long ParentObjectObjectType, long ParentID, bool ReadOnlyMode, RepositoryQueryResultArgs QueryResultArgs)
        {
            // Builds a query for the object types of objects under one parent, identified either
            // by a parent key or by a parent name. Read-only mode uses only existing objects.
            // Editable mode also adds the child types that ObjectTypesHierarchy lists under the
            // parent's type.
            string txtSQLStatement = "";
            // The catalog is loaded before any SQL is built because its
            // AllowRepeatingTypesinTaxonomy and IsStronglyDefinedTaxonomy flags decide whether the
            // parent's own type is excluded.
            SydeVel.MetaModel.Catalog Cat = Repos.GetMetadataCatalog(MetadataSource, MetadataCatalog);

            if (ReadOnlyMode == true)
            {
                txtSQLStatement = "Select * from ObjectTypes WHERE ObjectTypeID IN(select distinct ObjectType from MetadataOrganicObjects where MetadataCatalog='" + EscapeSqlLiteral(MetadataCatalog) + "' AND MetadataSource='" + EscapeSqlLiteral(MetadataSource) + "'";

                // A positive ParentID selects children by parent key and ignores the Parent name.
                // Zero or a negative value falls back to matching the Parent text; for example,
                // ParentID 0 with Parent Orders appends AND Parent =  'Orders'.
                if (ParentID > 0)
                {
                    txtSQLStatement += " AND ParentId =" + ParentID.ToString();
                }
                else
                {
                    txtSQLStatement += " AND Parent =  '" + EscapeSqlLiteral(Parent) + "'";
                }

                // The parent's own type is dropped only when all three conditions hold: repeating
                // types are disallowed, ParentObjectObjectType is positive, and the taxonomy is
                // not strongly defined. A strongly defined catalog keeps that type even when
                // repeats are disallowed.
                if (Cat.AllowRepeatingTypesinTaxonomy == false)
                {
                    if (ParentObjectObjectType > 0)
                    {
                        if (Cat.IsStronglyDefinedTaxonomy == false)
                        {
                            txtSQLStatement += " AND ObjectType !=" + ParentObjectObjectType;
                        }
                    }
                }

                // These clauses name the MetadataOrganicObjects table explicitly because they sit
                // inside the subquery over that table.
                if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
                {
                    txtSQLStatement += " AND MetadataOrganicObjects.Deleted ='1'";
                }

                if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
                {
                    txtSQLStatement += " AND MetadataOrganicObjects.Deleted ='0'";
                }

                // This parenthesis closes the IN subquery, so the Deleted clauses that follow
                // apply to the outer ObjectTypes rows. With GetDeletedOnly, both the objects and
                // their types must be marked deleted.
                txtSQLStatement += ")";

                if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
                {
                    txtSQLStatement += " AND ObjectTypes.Deleted ='1'";
                }

                if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
                {
                    txtSQLStatement += " AND ObjectTypes.Deleted ='0'";
                }

                txtSQLStatement += " ORDER BY ObjectTypes.ObjectType";
            }
            else
            {
                // Editable mode aliases the objects table as A so its conditions stay distinct
                // from the ObjectTypesHierarchy rows added by the UNION below. No clause excluding
                // the parent's own type is added in this branch.
                txtSQLStatement = "Select * from ObjectTypes WHERE ObjectTypeID IN(select distinct ObjectType from MetadataOrganicObjects A where A.MetadataCatalog='" + EscapeSqlLiteral(MetadataCatalog) + "' AND A.MetadataSource='" + EscapeSqlLiteral(MetadataSource) + "'";

                if (ParentID > 0)
                {
                    txtSQLStatement += " AND ParentId =" + ParentID.ToString();
                }
                else
                {
                    txtSQLStatement += " AND A.Parent =  '" + EscapeSqlLiteral(Parent) + "'";
                }

                if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
                {
                    txtSQLStatement += " AND A.Deleted ='1'";
                }

                if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
                {
                    txtSQLStatement += " AND A.Deleted ='0'";
                }

                // The UNION adds the types that ObjectTypesHierarchy lists with the parent's type
                // as ParentId, so permitted child types appear even when no objects of them exist
                // yet. With ParentObjectObjectType 7, this appends where B.ParentId=7.
                txtSQLStatement += " UNION select objectTypeId from ObjectTypesHierarchy B";
                txtSQLStatement += " where B.ParentId=" + ParentObjectObjectType;

                // Whichever of these three mode branches matches also closes the IN list, so the
                // hierarchy Deleted filter stays inside the subquery.
                if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
                {
                    txtSQLStatement += " AND B.deleted ='1')";
                }

                if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
                {
                    txtSQLStatement += " AND B.deleted ='0')";
                }

                if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.IncludeDeleted)
                {
                    txtSQLStatement += ")";
                }

                // These clauses follow the closed IN list and filter the ObjectTypes rows
                // themselves.
                if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
                {
                    txtSQLStatement += " AND ObjectTypes.Deleted ='1'";
                }

                if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
                {
                    txtSQLStatement += " AND ObjectTypes.Deleted ='0'";
                }
                txtSQLStatement += " ORDER BY ObjectType";
            }
            // There is no try block here: errors from the query propagate to the caller, and the
            // DataSet is returned without hydration.
            return DataAccess.SqlOLEDBHelper.ExecuteDataset(SydeVel.ApplicationFramework.ConfigurationRunningValues.RepositoryConnectionString, System.Data.CommandType.Text, txtSQLStatement);
        }

        /// <summary>
        /// GetMetadataObjectLevelObjectTypes
        /// </summary>
        /// <param name="oObject">oObject</param>
        /// <param name="ReadOnlyMode">ReadOnlyMode</param>
        /// 
        /// <since>Version 5.0.0.0 </since>
        public MetaModel.ObjectTypes GetMetadataObjectLevelObjectTypes(MetaModel.MetadataObject oObject, bool ReadOnlyMode, RepositoryQueryResultArgs QueryResultArgs)
        {
            DataSet oDataset = null;
            // When the object has a parent, its own ID is passed as ParentID, so children are
            // matched by key. Otherwise 0 is passed, and children are matched by the object's Name
            // in the Parent column. In both cases the object's own type serves as the parent type
            // for the exclusion and hierarchy lookups.
            if (oObject.ParentId > 0)
            {
                oDataset = RetrieveMetadataObjectLevelObjectTypes(oObject.MetadataSource,
                        oObject.MetadataCatalog,
                        oObject.Name,
                        oObject.ObjectTypeID,
                        oObject.ID,
                        ReadOnlyMode,
                        QueryResultArgs);
            }
            else
            {
                oDataset = RetrieveMetadataObjectLevelObjectTypes(oObject.MetadataSource,
                        oObject.MetadataCatalog,
                        oObject.Name,
                        oObject.ObjectTypeID,
                        0,
                        ReadOnlyMode,
                        QueryResultArgs);
            }

            MetaModel.ObjectTypes ReturnObject = new MetaModel.ObjectTypes();
            // Returns null when the first table is empty, matching the other ObjectTypes getters;
            // exceptions from the query are not caught in this method.
            if (oDataset.Tables[0].Rows.Count > 0)
            {
                return MetaModel.Data.ModelHydration.Hydrate(ReturnObject, oDataset);
            }
            else
            {
                return null;
            }
        }

        #endregion RetrieveMetadataObjectLevelObjectTypes

        #region GetMetadataObjectTypeLevelObjects

        /// <summary>
        /// GetMetadataObjectTypeLevelObjects
        /// </summary>
        /// <param name="ObjectTypeID">ObjectTypeID</param>
        /// <param name="MetadataSource">MetadataSource</param>
        /// <param name="MetadataCatalog">MetadataCatalog</param>
        /// <param name="Parent">Parent</param>
        /// <param name="ParentId">ParentId</param>
        /// 
        /// <since>Version 5.0.0.0 </since>
        public MetaModel.MetadataObjects GetMetadataObjectTypeLevelObjects(long ObjectTypeID, string MetadataSource, string MetadataCatalog, string Parent, long ParentId, RepositoryQueryResultArgs QueryResultArgs)
        {
            // Object listing is delegated to the data access layer and hydrated with HydrateLite
            // rather than Hydrate. No empty-result check is made here, so what is returned for no
            // rows depends on HydrateLite.
            DataSet oDataset = DAL.FetchMetadataObjects(ObjectTypeID, MetadataSource, MetadataCatalog, Parent, ParentId, QueryResultArgs);
            MetaModel.MetadataObjects ReturnObject = new MetaModel.MetadataObjects();
            return MetaModel.Data.ModelHydration.HydrateLite(ReturnObject, oDataset);
        }

        #endregion GetMetadataObjectTypeLevelObjects

        #region RetrieveMetadataObjectTypeLevelSubObjectTypes

        /// <summary>
        /// RetrieveMetadataObjectTypeLevelSubObjectTypes
        /// </summary>
        /// <param name="MetadataSource">MetadataSource</param>
        /// <param name="MetadataCatalog">MetadataCatalog</param>
        /// <param name="ParentObjectObjectType">ParentObjectObjectType</param>
        /// <param name="ReadOnlyMode">ReadOnlyMode</param>
        /// 
        /// <since>Version 5.0.0.0 </since>
        public System.Data.DataSet RetrieveMetadataObjectTypeLevelSubObjectTypes(string MetadataSource, string MetadataCatalog, long ParentObjectObjectType, bool ReadOnlyMode, RepositoryQueryResultArgs QueryResultArgs)
        {
            // Finds the types of objects whose parent is any object of the given type, rather than
            // one specific parent object. The catalog is read first for its repeating-types flag.
            string txtSQLStatement = "";
            SydeVel.MetaModel.Catalog Cat = Repos.GetMetadataCatalog(MetadataSource, MetadataCatalog);

            if (ReadOnlyMode == true)
            {
                txtSQLStatement = "Select * from ObjectTypes WHERE ObjectTypeID IN(select distinct ObjectType from MetadataOrganicObjects where MetadataCatalog='" + EscapeSqlLiteral(MetadataCatalog) + "' AND MetadataSource='" + EscapeSqlLiteral(MetadataSource) + "'";

                // Parent is matched against the names of all objects of type
                // ParentObjectObjectType in the same catalog and source, so the result covers
                // children of all such objects. For type 7, this yields AND Parent IN (select
                // ObjectName from MetadataOrganicObjects W Where W.ObjectType = 7 AND ...).
                txtSQLStatement += " AND Parent IN ";
                txtSQLStatement += "(";
                txtSQLStatement += "select ObjectName from MetadataOrganicObjects W"; txtSQLStatement += " Where W.ObjectType = " + ParentObjectObjectType;
                txtSQLStatement += " AND MetadataCatalog='" + EscapeSqlLiteral(MetadataCatalog) + "'";
                txtSQLStatement += " AND MetadataSource='" + EscapeSqlLiteral(MetadataSource) + "'";

                // These clauses filter the inner W rows, so with ExcludeDeleted only non-deleted
                // parent objects supply names.
                if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
                {
                    txtSQLStatement += " AND W.Deleted ='1'";
                }

                if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
                {
                    txtSQLStatement += " AND W.Deleted ='0'";
                }

                txtSQLStatement += ")";

                // Unlike the object-level query, the strongly defined flag is not checked here.
                // The parent type is excluded whenever repeats are disallowed and the type is
                // positive.
                if (Cat.AllowRepeatingTypesinTaxonomy == false)
                {
                    if (ParentObjectObjectType > 0)
                    {
                        txtSQLStatement += " AND ObjectType !=" + ParentObjectObjectType;
                    }
                }

                // This clause comes after the inner name list is closed but before the outer list
                // is closed, so it filters the objects whose types are collected.
                if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
                {
                    txtSQLStatement += " AND MetadataOrganicObjects.Deleted ='1'";
                }

                if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
                {
                    txtSQLStatement += " AND MetadataOrganicObjects.Deleted ='0'";
                }

                // Closes the outer IN list; the ObjectTypes.Deleted clauses that follow apply to
                // the returned type rows.
                txtSQLStatement += ")";

                if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
                {
                    txtSQLStatement += " AND ObjectTypes.Deleted ='1'";
                }

                if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
                {
                    txtSQLStatement += " AND ObjectTypes.Deleted ='0'";
                }
                txtSQLStatement += " ORDER BY ObjectTypes.ObjectType";
            }
            else
            {
                // Editable mode builds the same nested parent-name list on alias A, then adds the
                // hierarchy UNION so permitted child types of the given type appear even with no
                // objects.
                txtSQLStatement = "Select * from ObjectTypes WHERE ObjectTypeID IN(select distinct ObjectType from MetadataOrganicObjects A where A.MetadataCatalog='" + EscapeSqlLiteral(MetadataCatalog) + "' AND A.MetadataSource='" + EscapeSqlLiteral(MetadataSource) + "'";
                txtSQLStatement += " AND A.Parent IN ";
                txtSQLStatement += "(";
                txtSQLStatement += "select ObjectName from MetadataOrganicObjects W"; txtSQLStatement += " Where W.ObjectType = " + ParentObjectObjectType;
                txtSQLStatement += " AND MetadataCatalog='" + EscapeSqlLiteral(MetadataCatalog) + "'";
                txtSQLStatement += " AND MetadataSource='" + EscapeSqlLiteral(MetadataSource) + "'";

                if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
                {
                    txtSQLStatement += " AND W.Deleted ='1'";
                }

                if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
                {
                    txtSQLStatement += " AND W.Deleted ='0'";
                }

                txtSQLStatement += ")";

                // Here the exclusion applies only to the A branch; types brought in by the
                // ObjectTypesHierarchy UNION are not filtered by it.
                if (Cat.AllowRepeatingTypesinTaxonomy == false)
                {
                    if (ParentObjectObjectType > 0)
                    {
                        txtSQLStatement += " AND A.ObjectType !=" + ParentObjectObjectType;
                    }
                }

                if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
                {
                    txtSQLStatement += " AND A.Deleted ='1'";
                }

                if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
                {
                    txtSQLStatement += " AND A.Deleted ='0'";
                }

                // The hierarchy lookup uses ParentObjectObjectType directly and does not depend on
                // the parent-name list above.
                txtSQLStatement += " UNION select objectTypeId from ObjectTypesHierarchy B";
                txtSQLStatement += " where B.ParentId=" + ParentObjectObjectType;

                // As in the object-level query, the matching mode branch supplies the closing
                // parenthesis for the IN list.
                if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
                {
                    txtSQLStatement += " AND B.deleted ='1')";
                }

                if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
                {
                    txtSQLStatement += " AND B.deleted ='0')";
                }

                if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.IncludeDeleted)
                {
                    txtSQLStatement += ")";
                }

                if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
                {
                    txtSQLStatement += " AND ObjectTypes.Deleted ='1'";
                }

                if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
                {
                    txtSQLStatement += " AND ObjectTypes.Deleted ='0'";
                }
                txtSQLStatement += " ORDER BY ObjectType";
            }
            // Runs the command text directly; exceptions are not caught in this method.
            return DataAccess.SqlOLEDBHelper.ExecuteDataset(SydeVel.ApplicationFramework.ConfigurationRunningValues.RepositoryConnectionString, System.Data.CommandType.Text, txtSQLStatement);
        }

        /// <summary>
        /// GetMetadataObjectTypeLevelSubObjectTypes
        /// </summary>
        /// 
        /// <since>Version 5.0.0.0 </since>
        public MetaModel.ObjectTypes GetMetadataObjectTypeLevelSubObjectTypes(MetaModel.ObjectType oObjectType, bool ReadOnlyMode, RepositoryQueryResultArgs QueryResultArgs)
        {
            // The type's TaxonomyParentDataSource and TaxonomyParentCatalog choose where to
            // search. The type's own ID becomes the parent type whose objects' children are
            // inspected.
            DataSet oDataset = RetrieveMetadataObjectTypeLevelSubObjectTypes(oObjectType.TaxonomyParentDataSource,
                oObjectType.TaxonomyParentCatalog,
                oObjectType.ID,
                ReadOnlyMode,
                QueryResultArgs
            );

            MetaModel.ObjectTypes ReturnObject = new MetaModel.ObjectTypes();
            // Null is returned for an empty first table; an exception from the query propagates to
            // the caller.
            if (oDataset.Tables[0].Rows.Count > 0)
            {
                return MetaModel.Data.ModelHydration.Hydrate(ReturnObject, oDataset);
            }
            else
            {
                return null;
            }
        }
        #endregion RetrieveMetadataObjectTypeLevelSubObjectTypes
        #region Utility

        /// <summary>
        /// Writes the exception to the logger and nothing more; each caller decides what to return
        /// afterwards.
        /// </summary>
        private void CriticalErrorHandler(Exception e, string Source)
        {
            ErrorLogger.WriteError(e);
        }

        /// <summary>
        /// Doubles each single quote so a value stays inside its SQL string literal; for example,
        /// O'Brien becomes O''Brien. A null input stays null.
        /// </summary>
        private static string EscapeSqlLiteral(string Value)
        {
            return Value == null ? null : Value.Replace("'", "''");
        }
        #endregion Utility
    }
}
