/*
 * Builds SQL text against the metadata repository and runs it through SqlOLEDBHelper, returning
 * DataSets, raw scalars or values converted from them. Every query uses
 * ConfigurationRunningValues.RepositoryConnectionString, read on each call, except
 * FetchRepositoryVersion(string), which takes its own connection string. String arguments placed
 * inside quoted literals pass through EscapeSqlText, while numeric keys are concatenated directly.
 * Several fetches take a RepositoryQueryResultArgs whose deleted mode appends a Deleted = '1' or
 * '0' filter. Some DataSet methods turn an empty first table into null and others return the empty
 * DataSet, and a few catch exceptions, log them through CriticalErrorHandler and return null or 0,
 * so callers must check each method's failure value.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.Common;
using System.Web;

using System.Collections.Generic;

using SydeVel.DataAccess;
using SydeVel.MetaModel;
using SydeVel.Environment;
using SydeVel.Project;
using SydeVel.MetadataServices;
using SydeVel.ApplicationFramework;
using SydeVel.Logging;
using SydeVel.API;

namespace SydeVel.API {
    /// <summary>
    /// Holds no state apart from its logger, so instances can be created freely. Each query method
    /// calls SqlOLEDBHelper with the connection string it needs, and nothing is kept between calls.
    /// </summary>
    public class DataAccessLayer {

        /// <summary>
        /// Named with the full type name that typeof(...).ToString() yields. Only
        /// CriticalErrorHandler writes to it, so only the methods that catch exceptions log here.
        /// </summary>
        private Logger ErrorLogger = new Logger(typeof(DataAccessLayer).ToString());

        public DataAccessLayer() {
        }

        /// <summary>
        /// Runs any SQL text as given, with no escaping, and collapses an empty first table to
        /// null. Callers, including the lineage fetches below, must therefore test for null rather
        /// than for zero rows.
        /// </summary>
        public DataSet ExecuteDataSet(string sql) {

            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sql);
            if (ds.Tables[0].Rows.Count > 0) {
                return ds;
            } else {
                return null;
            }
        }

        /// <summary>
        /// Returns the helper's raw scalar object, leaving conversion and null handling to the
        /// caller.
        /// </summary>
        public object ExecuteScalar(string sql) {

            return SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sql);

        }

        /// <summary>
        /// Looks up one property by its owning object and name. Convert.ToString turns a null
        /// scalar into an empty string, so a missing property and an empty value both come back as
        /// the empty string.
        /// </summary>
        public string FetchRawPropertyValue(long ParentObjectID, string PropertyName) {
            string sql = "SELECT PropertyValue FROM MetadataProperties WHERE ParentObject = " + ParentObjectID + " AND PropertyName='" + EscapeSqlText(PropertyName) + "'";
            return Convert.ToString(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sql));
        }

        /// <summary>
        /// Does the same lookup keyed by the property's own Serogate instead of its parent and
        /// name; a missing row likewise yields an empty string.
        /// </summary>
        public string FetchRawPropertyValue(long PKey) {
            string sql = "SELECT PropertyValue FROM MetadataProperties WHERE Serogate = " + PKey;
            return Convert.ToString(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sql));
        }

        /// <summary>
        /// Rebuilds a value stored in pieces in MetadataParts. Rows are read in PartSequence order
        /// and appended, so parts 'abc' and 'def' with sequences 1 and 2 give 'abcdef'. With no
        /// parts the result is the empty string.
        /// </summary>
        public string FetchLongPropertyValue(long PropertyKey) {
            string PropValue = "";
            string sqlPartValue = "SELECT Serogate, ParentProperty,MetadataPart FROM MetadataParts WHERE ParentProperty = " + PropertyKey + " Order By PartSequence";
            DataSet dsPartValue = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString,
                    CommandType.Text, sqlPartValue);
            foreach (DataRow drLongPart in dsPartValue.Tables[0].Rows) {
                PropValue = PropValue + drLongPart["MetadataPart"].ToString();
            }
            return PropValue;
        }

        /// <summary>
        /// Maps each property Serogate, as text, to its name with surrounding spaces trimmed. An
        /// object with no properties gives an empty collection, not null.
        /// </summary>
        public NameValueCollection FetchPropertyNames(long ParentObjectSerogate) {
            NameValueCollection sc = new NameValueCollection();
            string sql = "SELECT ParentObject,Serogate, PropertyName,PropertyValue FROM MetadataProperties WHERE ParentObject = " + ParentObjectSerogate;
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString,
                    CommandType.Text, sql);
            foreach (DataRow dr in ds.Tables[0].Rows) {
                sc.Add(dr["Serogate"].ToString(), dr["PropertyName"].ToString().Trim());
            }
            return sc;
        }

        /// <summary>
        /// Finds the hierarchy row linking a parent to an object type. The scalar goes through
        /// Convert.ToInt32, so a null result comes back as 0.
        /// </summary>
        public long FetchHierarchySerogate(long ParentId, long ObjectTypeId) {
            string sql = "SELECT Serogate FROM ObjectTypesHierarchy WHERE ParentId = " + ParentId + " AND ObjectTypeId= " + ObjectTypeId;
            return Convert.ToInt32(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sql));
        }

        /// <summary>
        /// Reads the property definitions of one object type. Only GetDeletedOnly and
        /// ExcludeDeleted add a filter, comparing Deleted with the quoted literals '1' and '0'. Any
        /// other mode returns rows whatever their Deleted value.
        /// </summary>
        public DataSet FetchCustomProperties(long ParentObjectTypeID, RepositoryQueryResultArgs QueryResultArgs) {
            string sql = "";

            sql = "Select * From ObjectTypeProperties where ParentObjectType=" + ParentObjectTypeID;

            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly) {
                sql += " AND Deleted ='1'";
            }

            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted) {
                sql += " AND Deleted ='0'";
            }



            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sql);
            return ds;
        }

        /// <summary>
        /// Returns the property rows of one object, using one of two queries. In edit mode for
        /// user-defined properties, it joins ObjectTypeProperties on property name, so only values
        /// whose name is also defined for ObjectTypeId come back, with the columns of both tables.
        /// In every other case it reads MetadataProperties alone.
        /// </summary>
        public DataSet FetchPropertiesByType(long ParentObjectID, long ObjectTypeId, PropertyTypes PropertyType, Boolean ReadOnlyMode, RepositoryQueryResultArgs QueryResultArgs) {
            string sql = "";
            // Both conditions are needed for the join branch. A read-only request, or any other
            // property type, takes the single-table branch even for user-defined values.
            if (!ReadOnlyMode && PropertyType == PropertyTypes.UserDefined) {
                sql = "Select * From MetadataProperties a,ObjectTypeProperties b where a.propertyname=b.propertyname and a.ParentObject=" +
                    ParentObjectID + " AND b.ParentObjectType=" + ObjectTypeId;
                sql = sql + " AND a.PropertyType=" + (int)PropertyType;

                if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly) {
                    // Deleted is qualified with a. because ObjectTypeProperties has its own
                    // Deleted column, filtered in FetchCustomProperties, and a bare name would be
                    // ambiguous in the join. The filter therefore applies to the value rows, not
                    // the definitions.
                    sql += " AND a.Deleted ='1'";
                }

                if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted) {
                    sql += " AND a.Deleted ='0'";
                }
            } else {
                sql = "Select * From MetadataProperties a where ParentObject=" + ParentObjectID;
                // PropertyTypes.All drops the type filter and returns every property of the
                // object. Any other value, such as UserDefined in read-only mode, filters on its
                // integer code.
                if (PropertyType != PropertyTypes.All) {
                    sql = sql + " AND propertytype=" + (int)PropertyType;
                }
                if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly) {
                    sql += " AND Deleted ='1'";
                }

                if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted) {
                    sql += " AND Deleted ='0'";
                }

            }


            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sql);
            return ds;
        }

        /// <summary>
        /// Returns every column of the rows with the given parent and name, as a DataSet that is
        /// returned even when it has no rows.
        /// </summary>
        public System.Data.DataSet FetchProperty(long ParentObjectId, string PropertyName) {
            Property prop = new Property();
            string sql = "select * from metadataProperties where ParentObject=" + ParentObjectId + " AND PropertyName='" + EscapeSqlText(PropertyName) + "'";
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sql);
            return ds;

        }

        /// <summary>
        /// Reads all properties of one object with an explicit column list, including the GUID and
        /// checksum columns, so the result's columns stay fixed whatever else MetadataProperties
        /// holds.
        /// </summary>
        public DataSet FetchProperties(long ParentObjectKey, RepositoryQueryResultArgs QueryResultArgs) {
            string sql = "SELECT ParentObject,Serogate,PropertyType, PropertyName,PropertyValue,LastUpdated,ChangedBy, Deleted,GUID,ParentGUID,Checksum,ValueChecksum" +
                " FROM MetadataProperties WHERE ParentObject = " + ParentObjectKey;

            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly) {
                sql += " AND Deleted ='1'";
            }

            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted) {
                sql += " AND Deleted ='0'";
            }


            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sql);
            return ds;
        }

        /// <summary>
        /// Returns the Serogate of a named property on one object. Convert.ToInt32 turns a null
        /// scalar into 0.
        /// </summary>
        public int FetchPropertyKey(long ParentObjectKey, string PropertyName) {
            string sql = "SELECT Serogate FROM MetadataProperties WHERE PropertyName = '" + EscapeSqlText(PropertyName) +
                "' AND ParentObject = " + ParentObjectKey;
            return System.Convert.ToInt32(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text,
                    sql));
        }

        /// <summary>
        /// Does the same lookup on the type-level definitions in ObjectTypeProperties, keyed by
        /// object type instead of object.
        /// </summary>
        public int FetchCustomPropertyKey(long ParentObjectType, string PropertyName) {
            string sql = "SELECT Serogate FROM ObjectTypeProperties WHERE PropertyName = '" + EscapeSqlText(PropertyName) +
                "' AND ParentObjectType = " + ParentObjectType;
            return System.Convert.ToInt32(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text,
                     sql));
        }

        /// <summary>
        /// Reads the history rows stored for one object under one IndexKey, leaving out rows whose
        /// PropertyType is 0.
        /// </summary>
        public DataSet FetchPropertiesFromHistory(long ParentObjectKey, long IndexKey) {
            string sql = "SELECT * FROM MetadataOrganicHistory WHERE OrganicKey = " + ParentObjectKey +
                " AND IndexKey=" + IndexKey +
                " AND PropertyType !=0";
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sql);
            return ds;
        }

        /// <summary>
        /// Reports whether any row in MetadataMasterView uses this property name for the property's
        /// object type. The returned Serogate only needs to be positive, so one matching row is
        /// enough, and a null scalar converts to 0 and gives false. Unlike ObjectTypeInUse, no
        /// Deleted filter is applied.
        /// </summary>
        public Boolean CustomPropertyInUse(CustomProperty oCustomProperty) {
            string sql = "SELECT Serogate FROM MetadataMasterView WHERE PropertyName = '" + EscapeSqlText(oCustomProperty.Name) +
                "' AND ObjectType = " + oCustomProperty.ParentObjectType;
            long Key = System.Convert.ToInt32(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString,
                CommandType.Text, sql));
            if (Key > 0) {
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Treats an object type as in use only when a non-deleted organic object of that type
        /// exists. Deleted objects alone give false.
        /// </summary>
        public Boolean ObjectTypeInUse(ObjectType ObjectType) {
            string sql = "SELECT Serogate FROM MetadataOrganicObjects WHERE ObjectType = " + ObjectType.ID + " AND Deleted='0'";
            long Key = System.Convert.ToInt32(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString,
                    CommandType.Text, sql));
            if (Key > 0) {
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Looks up a catalog by source and catalog name, returning null instead of an empty
        /// DataSet when nothing matches.
        /// </summary>
        public DataSet FetchCatalog(string DataSource, string Catalog) {

            string sqlGetSources = "select * from MetadataCatalogs Where MetadataSourceName= \'" + EscapeSqlText(DataSource) + "\'" + " AND MetadataCatalogName= \'" + EscapeSqlText(Catalog) + "\'";
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlGetSources);

            Catalog oCatalog = new Catalog();

            if (ds.Tables[0].Rows.Count > 0) {
                return ds;
            } else {
                return null;
            }

        }

        /// <summary>
        /// Unlike FetchCatalog, returns the DataSet even when it has no rows, so callers test the
        /// row count rather than null.
        /// </summary>
        public DataSet FetchDataSource(string DataSource) {

            string sqlGetSources = "select * from MetadataSources Where MetadataSourceName= \'" + EscapeSqlText(DataSource) + "\'";
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlGetSources);
            return ds;

        }

        /// <summary>
        /// Matches on the MetadataSource column and returns the Serogate, or 0 when the scalar is
        /// null.
        /// </summary>
        public int FetchDataSourceKey(string DataSource) {
            string sqlGetSources = "SELECT Serogate FROM MetadataSources WHERE MetadataSource = \'" + EscapeSqlText(DataSource) + "\'";
            return Convert.ToInt32(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlGetSources));

        }

        /// <summary>
        /// Returns null when no source matches.
        /// </summary>
        public string FetchDataSourceChecksum(string DataSource) {
            // Reads the GUID column of the matching source and hands it back as text.
            string sqlGetSources = "SELECT GUID FROM MetadataSources WHERE MetadataSource = \'" + EscapeSqlText(DataSource) + "\'";
            object ret = SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlGetSources);
            return ret == null ? null : ret.ToString();

        }

        /// <summary>
        /// Finds a catalog key by comparing the MetadataSource and MetadataCatalog columns. A null
        /// scalar converts to 0.
        /// </summary>
        public int FetchCatalogKey(string DataSource, string Catalog) {
            string sqlGetSources = "SELECT Serogate FROM MetadataCatalogs WHERE MetadataSource = \'" + EscapeSqlText(DataSource) + "\'" + " AND MetadataCatalog = \'" + EscapeSqlText(Catalog) + "\'";
            return Convert.ToInt32(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlGetSources));

        }

        /// <summary>
        /// A domain map entry is identified by all four values together. Changing any one, for
        /// example ParentCategoryId, finds a different row or none, and a null scalar becomes 0.
        /// </summary>
        public int FetchDomainMapKey(string DomainName, long ItemType, long ItemID, long ParentCategoryId) {
            string sqlGetSources = "SELECT DomainMapId FROM DomainMap WHERE DomainName = \'" + EscapeSqlText(DomainName) + "\'" + " AND ItemType =" + ItemType + " AND ItemID =" + ItemID + " AND ParentCategoryID=" + ParentCategoryId;
            return Convert.ToInt32(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlGetSources));
        }

        /// <summary>
        /// The category type enum is written as its integer code. The name must also match under
        /// the given parent category.
        /// </summary>
        public int FetchCategoryKey(string CategoryName, DomainMappingTypes CategoryType, long ParentCategoryId) {
            string sqlGetSources = "SELECT CategoryID FROM Categories WHERE CategoryName = \'" + EscapeSqlText(CategoryName) + "\'" + " AND CategoryType=" + Convert.ToInt32(CategoryType) + " AND ParentCategoryID=" + ParentCategoryId;
            return Convert.ToInt32(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlGetSources));
        }

        /// <summary>
        /// Lists objects together with a count of children that share their deleted state. With
        /// ParentId &gt; 0, children are linked by ParentId; otherwise they are linked by
        /// name.
        /// </summary>
        public DataSet FetchMetadataObjects(long ObjectType, string szDataSourceName,
            string szCatalogName, string szParent, long ParentId, RepositoryQueryResultArgs QueryResultArgsArgs) {

            // COUNT(B.Serogate) counts only joined child rows, so the LEFT OUTER JOIN keeps
            // objects without children and reports them with ChildCount 0.
            string sql = "SELECT A.MetadataSource, A.MetadataCatalog, A.ObjectName, COUNT(B.Serogate) AS ChildCount, A.Serogate, A.Description, A.Comments, A.Parent, A.ObjectType,";
            sql += " A.ObjectTypeName, A.ChangedBy, A.LastUpdated, A.CheckedOut, A.Deleted, A.ParentId, A.GUID, A.ParentGUID";
            sql += " FROM  MetadataOrganicObjects  A LEFT OUTER JOIN";
            // If ParentId is 0 or less, children are joined by parent name.
            if (ParentId > 0) {
                // Children must also share the parent's source and catalog, so a child in another
                // catalog is not counted.
                sql += " MetadataOrganicObjects  B ON B.ParentId = A.Serogate AND A.MetadataSource = B.MetadataSource AND A.MetadataCatalog = B.MetadataCatalog";
            } else {
                sql += " MetadataOrganicObjects  B ON B.Parent = A.ObjectName AND A.MetadataSource = B.MetadataSource AND A.MetadataCatalog = B.MetadataCatalog";
            }
            // This condition sits in the ON clause, not the WHERE clause, so a parent whose
            // children all differ in deleted state still appears, with a count of 0. Example: a
            // live parent with three children, one of them deleted, gets ChildCount 2.
            sql += " AND B.Deleted = A.Deleted";

            sql += " Where A.ObjectType = " + ObjectType;
            sql += " AND A.MetadataSource = '" + EscapeSqlText(szDataSourceName) + "'";


            // An empty catalog name skips this filter. A null one does not, since null differs
            // from empty, and it is written as an empty quoted literal because concatenating null
            // adds nothing.
            if (szCatalogName != "") {
                sql = sql + " AND A.MetadataCatalog = \'" + EscapeSqlText(szCatalogName) + "\'";
            }

            if (szParent != "") {
                sql = sql + " AND A.Parent = \'" + EscapeSqlText(szParent) + "\'";
            }

            // With a positive ParentId, the listed objects themselves are also restricted to that
            // ParentId, on top of the join rule above.
            if (ParentId > 0) {
                sql += " AND A.ParentId =" + ParentId;
            }

            if (QueryResultArgsArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly) {
                sql += " AND A.Deleted ='1'";
            }

            if (QueryResultArgsArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted) {
                sql += " AND A.Deleted ='0'";
            }

            // Every selected A column must appear here for the COUNT to be valid, so a column
            // added to the select list must be added here too.
            sql += " GROUP BY A.MetadataSource, A.MetadataCatalog, A.ObjectName, A.Serogate, A.Description, A.Comments, A.Parent, A.ObjectType, A.ObjectTypeName, A.ChangedBy,";
            sql += " A.LastUpdated, A.CheckedOut, A.Deleted, A.ParentId, A.GUID, A.ParentGUID";
            return SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sql);



        }

        /// <summary>
        /// Applies the same source, catalog and parent filtering as FetchMetadataObjects to
        /// MetadataObjectsMart, using its MetadataSourceName and MetadataCatalogName columns, with
        /// no child count and no deleted filter. Empty catalog or parent strings skip those
        /// filters.
        /// </summary>
        public DataSet FetchMartSnapshotObjects(long ObjectType, string szDataSourceName,
            string szCatalogName, string szParent) {

            string sql = "select * from MetadataObjectsMart Where ObjectType = " + ObjectType + " AND MetadataSourceName = \'" + EscapeSqlText(szDataSourceName) + "\'";

            if (szCatalogName != "") {
                sql = sql + " AND MetadataCatalogName = \'" + EscapeSqlText(szCatalogName) + "\'";
            }

            if (szParent != "") {
                sql = sql + " AND Parent = \'" + EscapeSqlText(szParent) + "\'";
            }

            return SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sql);
        }

        /// <summary>
        /// Returns the history rows recorded for one object whose PropertyTypeName is
        /// ORGANIC_OBJECT.
        /// </summary>
        public DataSet FetchHistoryObjects(long ObjectID) {

            string sql = "select * from MetadataOrganicHistory WHERE OrganicKey=" + ObjectID + " AND PropertyTypeName='ORGANIC_OBJECT'";
          
            return SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sql);
        }

        /// <summary>
        /// Picks the history rows of one object at one time stamp. The stamp is escaped and
        /// compared as a quoted literal rather than as a typed value.
        /// </summary>
        public DataSet FetchHistoryObject(long ObjectID, string TimeStamp) {
            string sql = "select * from MetadataOrganicHistory WHERE OrganicKey=" + ObjectID + " AND TimeStamp='" + EscapeSqlText(TimeStamp) + "'";
            
            return SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sql);
        }
 

        /// <summary>
        /// Finds one organic object by source, catalog, type, parent name and object name, adding a
        /// ParentId match only when ParentId is positive. Any exception is logged through
        /// CriticalErrorHandler and the method returns null, so null can mean a failure.
        /// </summary>
        public DataSet FetchMetadataObject(string metadatasource, string metadatacatalog, long objecttype,
            string parent, string objectname, long ParentId) {

            try {
                string sql;
                if (ParentId > 0) {
                    sql = "select * from MetadataOrganicObjects  Where MetadataCatalog = '" + EscapeSqlText(metadatacatalog)
                        + "' AND MetadataSource='" + EscapeSqlText(metadatasource) + "' AND objecttype=" + objecttype + " AND Parent='" + EscapeSqlText(parent) + "' AND objectname='" + EscapeSqlText(objectname) + "' AND ParentId=" + ParentId;
                } else {
                    sql = "select * from MetadataOrganicObjects  Where MetadataCatalog = '" + EscapeSqlText(metadatacatalog)
                        + "' AND MetadataSource='" + EscapeSqlText(metadatasource) + "' AND objecttype=" + objecttype + " AND Parent='" + EscapeSqlText(parent) + "' AND objectname='" + EscapeSqlText(objectname) + "'";
                }
                return SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sql);
            } catch (Exception exc) {
                CriticalErrorHandler(exc, exc.TargetSite.ToString());
                return null;
            }
        }

        /// <summary>
        /// Fetches an object by its Serogate. On any exception it logs and returns null, as the
        /// other overloads do.
        /// </summary>
        public DataSet FetchMetadataObject(long ObjectID) {

            try {
                string sql = "select * from MetadataOrganicObjects  Where Serogate = " + ObjectID;
                return SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sql);
            } catch (Exception exc) {
                CriticalErrorHandler(exc, exc.TargetSite.ToString());
                return null;
            }
        }

        /// <summary>
        /// Fetches an object by GUID, escaped before it is formatted into the quoted literal.
        /// </summary>
        public DataSet FetchMetadataObject(string GUID) {

            try {
                string sql = string.Format ("select * from MetadataOrganicObjects  Where GUID = '{0}'", EscapeSqlText(GUID));
                return SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sql);
            } catch (Exception exc) {
                CriticalErrorHandler(exc, exc.TargetSite.ToString());
                return null;
            }
        }

        /// <summary>
        /// The key arrives as text and is parsed with long.Parse before concatenation. A
        /// non-numeric or out-of-range value therefore throws FormatException or OverflowException
        /// before any query runs, and nothing here catches it.
        /// </summary>
        public DataSet FetchMartSnapshotObject(string Serogate) {

            string sql = "select * from MetadataObjectsMart  Where Serogate = " + long.Parse(Serogate);

            return SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sql);

        }

        /// <summary>
        /// Returns the Serogate of one object by type, source, name and catalog. A positive
        /// ParentId takes precedence over the parent name. With ParentId 42 and parent 'X', only
        /// ParentId = 42 is added; with ParentId 0 and an empty parent, no parent filter is added
        /// at all.
        /// </summary>
        public long FetchMetadataObjectKey(long ObjectType, string szDataSourceName,
            string szCatalogName, string szName, string szParent, long ParentId) {

            string sql = "select Serogate from MetadataOrganicObjects " +
                " Where ObjectType = " + ObjectType +
                " AND MetadataSource = \'" + EscapeSqlText(szDataSourceName) + "\'" +
                " AND ObjectName = \'" + EscapeSqlText(szName) + "\'" +
                " AND MetadataCatalog = \'" + EscapeSqlText(szCatalogName) + "\'";

            if (ParentId > 0) {
                sql += " AND ParentId =" + ParentId;
            } else if (szParent != "") {
                sql = sql + " AND Parent = '" + EscapeSqlText(szParent) + "'";
            }


            // Convert.ToInt32 yields 0 for a null scalar, and the result then widens to long.
            return Convert.ToInt32(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sql));
        }

        /// <summary>
        /// Returns the object's GUID as text, or null when the helper returns null.
        /// </summary>
        public string FetchMetadataObjectGUID(long ObjectId) {
            string sql = "SELECT GUID FROM MetadataOrganicObjects WHERE Serogate = " + ObjectId;

            object ret = null;
            ret = SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sql);
            if (ret == null) {
                return null;
            } else {
                return ret.ToString();
            }


        }

        /// <summary>
        /// Works as FetchMetadataObjectGUID does, but for an object type matched on ObjectTypeId.
        /// </summary>
        public string FetchObjectTypeGUID(long ObjectTypeId) {
            string sql = "SELECT GUID FROM ObjectTypes WHERE ObjectTypeId = " + ObjectTypeId;

            object ret = null;
            ret = SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sql);
            if (ret == null) {
                return null;
            } else {
                return ret.ToString();
            }


        }


        /// <summary>
        /// Reverses FetchMetadataObjectGUID: finds the Serogate for a GUID, or 0 when the scalar is
        /// null.
        /// </summary>
        public long FetchMetadataObjectKey(string GUID) {
            string sql = "SELECT Serogate FROM MetadataOrganicObjects WHERE GUID = '" + EscapeSqlText(GUID) + "'";
            return Convert.ToInt32(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sql));

        }

        /// <summary>
        /// Returns the Parent name column of the object with this Serogate, as text.
        /// </summary>
        public string FetchMetadataObjectParentName(long Id) {
            string sql = "SELECT Parent FROM MetadataOrganicObjects WHERE Serogate = " + Id;
            return SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sql).ToString();
        }

        /// <summary>
        /// Finds the stored row for a property, returns its Serogate and writes the stored value
        /// into pValue. The type is compared against its integer code written as a quoted literal.
        /// Only mapping properties also match on the value, so one object can hold several mapping
        /// rows under one name and type, each found by its value.
        /// </summary>
        public int FetchPropertyKeyValue(Property oProperty, ref string pValue) {
            string sql;

            // Body and long-text properties build the same query as the final else branch,
            // matching on parent, name and type alone.
            if (oProperty.PropertyType == PropertyTypes.MetadataBody || oProperty.PropertyType == PropertyTypes.MetadataLongText) {
                sql = "select Serogate,PropertyValue from MetadataProperties Where ParentObject = " + oProperty.ParentObject +
                " AND PropertyName = \'" + EscapeSqlText(oProperty.Name) + "\'" +
                " AND PropertyType = '" + (int)oProperty.PropertyType + "'";


            } else if (oProperty.PropertyType == PropertyTypes.SourceMapping || oProperty.PropertyType == PropertyTypes.TargetMapping) {

                sql = "select Serogate,PropertyValue from MetadataProperties Where ParentObject = " + oProperty.ParentObject +
                " AND PropertyName = \'" + EscapeSqlText(oProperty.Name) + "\'" +
                " AND PropertyType = '" + (int)oProperty.PropertyType + "'" +
                " AND PropertyValue = '" + EscapeSqlText(Convert.ToString(oProperty.Value)) + "'";



            } else {
                sql = "select Serogate,PropertyValue from MetadataProperties Where ParentObject = " + oProperty.ParentObject +
                " AND PropertyName = \'" + EscapeSqlText(oProperty.Name) + "\'" +
                " AND PropertyType = '" + (int)oProperty.PropertyType + "'";
            }

            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sql);
            // Only the first matching row is used. When none matches, the method returns 0 and
            // leaves pValue as the caller passed it.
            if (ds.Tables[0].Rows.Count > 0) {
                pValue = ds.Tables[0].Rows[0]["PropertyValue"].ToString();
                return Convert.ToInt32(ds.Tables[0].Rows[0]["Serogate"]);
            }
            return 0;

        }

        /// <summary>
        /// Finds one stored part of a long value by its parent property and PartSequence. It
        /// returns the part's Serogate and writes the part text into pValue; with no row it returns
        /// 0 and leaves pValue untouched.
        /// </summary>
        public int FetchPropertyPartKeyValue(long ParentPropertyKey, int Sequence, ref string pValue) {

            string sql = "select Serogate,MetadataPart from MetadataParts Where ParentProperty = " + ParentPropertyKey +
            " AND PartSequence = \'" + Sequence + "\'";
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sql);
            if (ds.Tables[0].Rows.Count > 0) {
                pValue = ds.Tables[0].Rows[0]["MetadataPart"].ToString();
                return Convert.ToInt32(ds.Tables[0].Rows[0]["Serogate"]);
            }
            return 0;

        }

        /// <summary>
        /// This property runs a new query on every read and returns each profile name once.
        /// </summary>
        public DataSet FetchScanProfileNames {
            get {
                string sql = "select distinct ProfileName from OrganicFileTypesProfile";
                return SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sql);
            }
        }

        /// <summary>
        /// Returns every file type row stored under one scan profile name.
        /// </summary>
        public DataSet FetchScanProfileDetail(string profilename) {
            string sql = "select * from OrganicFileTypesProfile Where ProfileName = \'" + EscapeSqlText(profilename) + "\'";
            return SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sql);
        }



        /// <summary>
        /// Returns scan history for one catalog, matched on both catalog and source name, or null
        /// when there is none.
        /// </summary>
        public DataSet FetchScanHistory(Catalog oCatalog) {
            string sql = "select * from ScanningHistory where metadatacatalog=\'" +
                                EscapeSqlText(oCatalog.MetadataCatalogName) + "\'" + " AND metadatasource=\'" + EscapeSqlText(oCatalog.MetadataSourceName) + "\'";


            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sql);
            if (ds.Tables[0].Rows.Count > 0) {
                return ds;
            } else {
                return null;
            }
        }

        /// <summary>
        /// Returns the scan history rows produced under one parent automatic scan job, or null when
        /// there are none.
        /// </summary>
        public DataSet FetchScanHistory(long ParentScanJobId) {
            string sql = "select * from ScanningHistory where ParentAutoScanJob=" + ParentScanJobId;
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sql);
            if (ds.Tables[0].Rows.Count > 0) {
                return ds;
            } else {
                return null;
            }
        }

        /// <summary>
        /// Uses the configured repository connection. The null check is needed because the overload
        /// already maps an empty result to null.
        /// </summary>
        public DataSet FetchRepositoryVersion() {

            DataSet ds = FetchRepositoryVersion(ConfigurationRunningValues.RepositoryConnectionString);


            if (ds != null && ds.Tables[0].Rows.Count > 0) {
                return ds;
            } else {
                return null;
            }

        }

        /// <summary>
        /// Reads ReposVersion and ReposBuild from the Serogates table through the given connection
        /// string, so a database other than the configured repository can be queried. An empty
        /// table gives null.
        /// </summary>
        public DataSet FetchRepositoryVersion(string ConnectionString) {
            string sql = "select ReposVersion,ReposBuild from Serogates";

            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConnectionString, CommandType.Text, sql);

            if (ds.Tables[0].Rows.Count > 0) {
                return ds;
            } else {
                return null;
            }

        }

        /// <summary>
        /// Fills PathArray with the URL of each OrganicUrls row and FileTypesArray with the
        /// FileType of each OrganicFileTypes row for the catalog, then returns 1. An empty table
        /// gives an empty array, not null. On an exception it logs and returns 0; if the second
        /// query fails, PathArray has already been replaced while FileTypesArray keeps the caller's
        /// value.
        /// </summary>
        public int FetchURLS(ref string[] PathArray, ref string[] FileTypesArray, Catalog oCatalog) {

            try {
                string sql = "Select * from OrganicUrls where MetadataCatalog = \'" +
                EscapeSqlText(oCatalog.MetadataCatalogName) + "\'" +
                "  AND MetadataSource = \'" + EscapeSqlText(oCatalog.MetadataSourceName) + "\'";

                DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sql);

                List<string> lstPath = new List<string>();

                if (ds.Tables[0].Rows.Count > 0) {
                    foreach (DataRow dr in ds.Tables[0].Rows) {
                        lstPath.Add(dr["URL"].ToString());
                    }
                }
                PathArray = lstPath.ToArray();

                sql = "Select * from OrganicFileTypes where MetadataCatalog = \'" +
                EscapeSqlText(oCatalog.MetadataCatalogName) + "\'" +
                "  AND MetadataSource = \'" + EscapeSqlText(oCatalog.MetadataSourceName) + "\'";

                ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sql);

                List<string> lstTypes = new List<string>();
                if (ds.Tables[0].Rows.Count > 0) {
                    foreach (DataRow dr in ds.Tables[0].Rows) {
                        lstTypes.Add(dr["FileType"].ToString());
                    }
                }
                FileTypesArray = lstTypes.ToArray();
            } catch (Exception exc) {
                CriticalErrorHandler(exc, exc.TargetSite.ToString());
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// The always-true 1=1 condition lets BuildQueryResultsArgsSQL append its AND clause
        /// without checking whether a condition already exists.
        /// </summary>
        public DataSet FetchLineageCategories(RepositoryQueryResultArgs QueryResultArgsArgs) {
            string sql = "select * from LineageCategory Where 1=1";
            BuildQueryResultsArgsSQL(QueryResultArgsArgs, ref sql);


            // ExecuteDataSet turns an empty result into null.
            return ExecuteDataSet(sql);
        }

        /// <summary>
        /// Returns the lineage categories under one parent lineage map, with the deleted filter
        /// applied, or null when none match.
        /// </summary>
        public DataSet FetchLineageCategory(long ParentLineageMapId, RepositoryQueryResultArgs QueryResultArgsArgs) {
            string sql = "select * from LineageCategory Where ParentLineageMapId=" + ParentLineageMapId;
            BuildQueryResultsArgsSQL(QueryResultArgsArgs, ref sql);

            return ExecuteDataSet(sql);
        }

        /// <summary>
        /// Looks a category up by name, returning null when none match.
        /// </summary>
        public DataSet FetchLineageCategory(string LineageCategoryName, RepositoryQueryResultArgs QueryResultArgsArgs) {
            string sql = "select * from LineageCategory Where LineageCategory='" + EscapeSqlText(LineageCategoryName) + "'";
            BuildQueryResultsArgsSQL(QueryResultArgsArgs, ref sql);

            return ExecuteDataSet(sql);
        }

        /// <summary>
        /// Appends the shared deleted-mode filter to a query that already has a WHERE clause. The
        /// string is changed through ref, so the caller's variable holds the result, and any other
        /// mode leaves it unchanged.
        /// </summary>
        private void BuildQueryResultsArgsSQL(RepositoryQueryResultArgs QueryResultArgsArgs, ref string SQLString) {

            if (QueryResultArgsArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly) {
                SQLString = SQLString + " AND Deleted ='1'";
            }

            if (QueryResultArgsArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted) {
                SQLString = SQLString + " AND Deleted ='0'";
            }

        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted SQL literal: it's becomes
        /// it''s. Null is returned as null, and concatenation then adds nothing, producing an empty
        /// literal.
        /// </summary>
        private static string EscapeSqlText(string value) {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Logs the exception through ErrorLogger. Callers then return their own failure value,
        /// null or 0.
        /// </summary>
        private void CriticalErrorHandler(Exception e, string Source) {
            ErrorLogger.WriteError(e);
        }

    }

}
