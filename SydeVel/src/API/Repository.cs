/*
 * Reads and writes a metadata repository over OLE DB with SQL text: sources, catalogs, organic
 * objects with their properties and long-value parts, object types and their hierarchy,
 * categories, domain maps, dictionary entries, scan settings and change history. Queries run
 * either through the instance's _dbManager, opened in the constructor, or through static
 * SqlOLEDBHelper calls given the configured connection string. Remove* methods delete rows
 * outright, while Delete_* and UnDelete_* only set a '1' or '0' Deleted flag that reads filter on
 * through RepositoryQueryResultArgs and that PurgeDeleted later turns into real deletes. New keys
 * come from counter tables read and advanced by GetNextKey, GetNextKeysBatch and
 * GetNextSnapshotKey.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Reflection;
using SydeVel.MetaModel;
using SydeVel.MetaModel.Extensions;
using SydeVel.Utilities;
using SydeVel.ApplicationFramework;
using SydeVel.DataAccess;
using SydeVel.Logging;
using SydeVel.IO;
using SydeVel.MetaModel.Data;

namespace SydeVel.API
{
    /// <summary>
    /// AutoDual makes the runtime generate a dual COM interface from the class's public members,
    /// and the fixed Guid gives the COM class the same identifier on every registration, so COM
    /// clients can bind to this repository directly.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("7AC45148-2D95-48bd-B27F-14699CD98A05")]
    public class Repository
    {
        #region Class Constructor & Variables
        /// <summary>
        /// Set by a field initializer, so the user name is read once when the instance is built.
        /// Every LastUpdated/ChangedBy write in this class uses it, except where a caller supplies
        /// a name carrying the "|:" marker that the object and property update methods keep.
        /// </summary>
        public string CURRENT_USER_NAME = Utility.GetUserName();
        /// <summary>
        /// Logger for this module
        /// </summary>
        private Logger ErrorLogger = new Logger(typeof(Repository).ToString());

        /// <summary>
        /// Database management object for this API
        /// </summary>
        private IDBManager _dbManager = new DBManager(DataProvider.OleDb);
        /// <summary>
        /// Holds the DAL lookups (Fetch* methods) that many getters and the update methods rely on
        /// for keys, GUIDs and raw rows; it is exposed read-only through the DAL property near the
        /// end of the class.
        /// </summary>
        private DataAccessLayer _DAL = new DataAccessLayer();
        public Repository()
        {
            // Field initializers have already run here, so _dbManager exists; the connection
            // string is assigned before Open because Open needs it. Every Repository opens its own
            // connection this way, including the extra instances created inside
            // GetMetadataObjectsChildren.
            _dbManager.ConnectionString = ConfigurationRunningValues.RepositoryConnectionString;
            _dbManager.Open();
        }
        /// <summary>
        /// API_OpenConnection
        /// </summary>
        public void API_OpenConnection()
        {
            // Works on the static SqlOLEDBHelper connection keyed by the repository connection
            // string, which is separate from the _dbManager connection opened in the constructor.
            SqlOLEDBHelper.SetOpenConnection(ConfigurationRunningValues.RepositoryConnectionString);
        }
        /// <summary>
        /// API_CloseConnection
        /// </summary>
        public void API_CloseConnection()
        {
            // Closes only the SqlOLEDBHelper connection for the repository connection string; the
            // instance's _dbManager is left as it is.
            SqlOLEDBHelper.CloseConnection(ConfigurationRunningValues.RepositoryConnectionString);
        }
        #endregion

        #region DropRoutines

        /// <summary>
        /// Physically deletes one data dictionary entry, keyed by the Serogate column of the row
        /// passed in; a null row does nothing.
        /// </summary>
        public void RemoveFromDataDictionary(DataRow dr)
        {
            if (dr != null)
            {
                string sqlString = "";
                sqlString = "DELETE From MetadataDictionary Where Serogate = " + dr["Serogate"];
                if (sqlString != "")
                    SqlOLEDBHelper.ExecuteNonQ(sqlString, ConfigurationRunningValues.RepositoryConnectionString);
            }
        }
        /// <summary>
        /// Deletes only the MetadataSources row with that exact name; its catalogs, URLs and file
        /// types are removed by RemoveCatalogs, RemoveFileUrls and RemoveFileExtentions, which the
        /// caller has to run separately.
        /// </summary>
        public void RemoveDataSource(string DataSource)
        {
            OleDbCommand cmd = new OleDbCommand("delete from MetadataSources Where MetadataSourceName='" + DataSource + "'");
            SqlOLEDBHelper.ExecuteNonQ(
                cmd
                , ConfigurationRunningValues.RepositoryConnectionString);
        }

        /// <summary>
        /// A null catalog name widens the delete to every file type of the source; a non-null one
        /// narrows it to that catalog. An empty string is not null, so "" only matches rows whose
        /// catalog name is itself empty. Example: ("Src", null) clears all OrganicFileTypes rows of
        /// Src.
        /// </summary>
        public void RemoveFileExtentions(string metadataSourceName, string metadataCatalogName)
        {
            string sqlString = "delete from OrganicFileTypes Where MetadataSourceName= '" + metadataSourceName + "'";
            if (metadataCatalogName != null)
                sqlString = sqlString + " AND MetadataCatalogName = '" + metadataCatalogName + "'";

            OleDbCommand cmd = new OleDbCommand();
            SqlOLEDBHelper.ExecuteNonQ(sqlString, ConfigurationRunningValues.RepositoryConnectionString);
        }
        /// <summary>
        /// Removes one extension; the extension filter is always applied, and a null catalog name
        /// removes that extension from every catalog of the source. Example: ("Src", null, "txt")
        /// deletes each txt row under Src.
        /// </summary>
        public void RemoveFileExtention(string metadataSourceName, string metadataCatalogName, string extension)
        {
            string sqlString = "delete from OrganicFileTypes Where MetadataSourceName= '" + metadataSourceName + "'";
            if (metadataCatalogName != null)
                sqlString = sqlString + " AND MetadataCatalogName = '" + metadataCatalogName + "'";
            sqlString = sqlString + " AND FileType='" + extension + "'";

            OleDbCommand cmd = new OleDbCommand();
            SqlOLEDBHelper.ExecuteNonQ(sqlString, ConfigurationRunningValues.RepositoryConnectionString);
        }
        /// <summary>
        /// Same scoping rule as RemoveFileExtentions, applied to the OrganicUrls table: a null
        /// catalog removes the URLs of every catalog of the source.
        /// </summary>
        public void RemoveFileUrls(string metadataSourceName, string metadataCatalogName)
        {
            string sqlString = "delete from OrganicUrls Where MetadataSourceName= '" + metadataSourceName + "'";
            if (metadataCatalogName != null)
                sqlString = sqlString + " AND MetadataCatalogName = '" + metadataCatalogName + "'";

            OleDbCommand cmd = new OleDbCommand();
            SqlOLEDBHelper.ExecuteNonQ(sqlString, ConfigurationRunningValues.RepositoryConnectionString);
        }
        public void RemoveFileUrl(string metadataSourceName, string metadataCatalogName, string url)
        {
            string sqlString = "delete from OrganicUrls Where MetadataSourceName= '" + metadataSourceName + "'";
            if (metadataCatalogName != null)
                sqlString = sqlString + " AND MetadataCatalogName = '" + metadataCatalogName + "' and URL = '" + url + "'";

            OleDbCommand cmd = new OleDbCommand();
            SqlOLEDBHelper.ExecuteNonQ(sqlString, ConfigurationRunningValues.RepositoryConnectionString);
        }

        /// <summary>
        /// Physically deletes every catalog row of the named source; objects and scan settings of
        /// those catalogs are untouched here.
        /// </summary>
        public void RemoveCatalogs(string DataSource)
        {
            OleDbCommand cmd = new OleDbCommand("delete from MetadataCatalogs Where MetadataSourceName= '" + DataSource + "'");

            SqlOLEDBHelper.ExecuteNonQ(
                   cmd
                , ConfigurationRunningValues.RepositoryConnectionString);


        }
        /// <summary>
        /// Deletes the single catalog row matching both the source name and the catalog name.
        /// </summary>
        public void RemoveCatalog(string DataSource, string Catalog)
        {
            OleDbCommand cmd = new OleDbCommand("delete from MetadataCatalogs Where MetadataSourceName= '" + DataSource + "' and MetadataCatalogName= '" + Catalog + "'");

            SqlOLEDBHelper.ExecuteNonQ(
                   cmd
                , ConfigurationRunningValues.RepositoryConnectionString);


        }
        /// <summary>
        /// Each filter is added only when its argument is non-empty, so the scope grows as
        /// arguments are left out. Example: ("Src", "Cat", "") removes all objects of Cat, and
        /// ("Src", null, null) removes every object of Src. Their MetadataProperties rows stay
        /// until PurgeDeleted clears orphans.
        /// </summary>
        public void RemoveFromRepository(string szDatasource, string szCatalog, string name)
        {
            string sqlString = "DELETE FROM MetadataOrganicObjects where MetadataSourceName = '" + szDatasource + "'";
            if (szCatalog != null && szCatalog.Length > 0)
                sqlString = sqlString + " AND MetadataCatalogName = '" + szCatalog + "'";
            if (name != null && name.Length > 0)
                sqlString = sqlString + " AND ObjectName = '" + name + "'";

            SqlOLEDBHelper.ExecuteNonQ(sqlString, ConfigurationRunningValues.RepositoryConnectionString);

        }
        /// <summary>
        /// Uses a positional OleDb parameter, so the "?" in the text is bound to the single
        /// parameter by order; the parameter is declared as VarWChar of length 35.
        /// </summary>
        public void RemoveScanProfile(string profilename)
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.CommandText = "DELETE FROM OrganicFileTypesProfile WHERE (ProfileName = ?)";
            cmd.Parameters.Add(new OleDbParameter("ProfileName", OleDbType.VarWChar, 35, "ProfileName"));
            cmd.Parameters["ProfileName"].Value = profilename;

            SqlOLEDBHelper.ExecuteNonQ(cmd, ConfigurationRunningValues.RepositoryConnectionString);
        }



        /// <summary>
        /// Deletes hierarchy links in which the given type is the parent; the child ObjectTypes
        /// rows themselves remain.
        /// </summary>
        public void RemoveTypeChildren(long ParentID)
        {
            string sqlString = "Delete from ObjectTypesHierarchy where ParentId=" + ParentID;
            SqlOLEDBHelper.ExecuteNonQ(sqlString, ConfigurationRunningValues.RepositoryConnectionString);
        }
        /// <summary>
        /// Deletes the type row first and then the hierarchy links that name it as parent; links
        /// that name it as a child are not touched here.
        /// </summary>
        public void RemoveType(long typeID)
        {
            string sqlString = "Delete from ObjectTypes where ObjectTypeId=" + typeID;
            SqlOLEDBHelper.ExecuteNonQ(sqlString, ConfigurationRunningValues.RepositoryConnectionString);
            RemoveTypeChildren(typeID);
        }

        /// <summary>
        /// Removes all parts of one property. UpdateMetadataProperty calls it before rewriting a
        /// changed long value so parts beyond the new length do not survive: an old value of 3
        /// parts replaced by a 2-part value would otherwise keep part 2.
        /// </summary>
        private void ClearParts(long PropertyKey)
        {
            string sqlString = "DELETE FROM  MetadataParts WHERE ParentProperty = " + PropertyKey;
            SqlOLEDBHelper.ExecuteNonQ(sqlString, ConfigurationRunningValues.RepositoryConnectionString);
        }
        /// <summary>
        /// Physically deletes one property row by its serogate; its MetadataParts rows are not
        /// removed here.
        /// </summary>
        private void ClearProperty(long PropertySerogate)
        {
            string sqlString = "DELETE FROM  MetadataProperties WHERE Serogate = " + PropertySerogate;
            SqlOLEDBHelper.ExecuteNonQ(sqlString, ConfigurationRunningValues.RepositoryConnectionString);
        }
        /// <summary>
        /// Physically deletes every property row of one object; parts of those properties remain
        /// until PurgeDeleted removes them as orphans.
        /// </summary>
        private void ClearProperties(long ParentObjectSerogate)
        {
            string sqlString = "DELETE FROM  MetadataProperties WHERE ParentObject = " + ParentObjectSerogate;
            SqlOLEDBHelper.ExecuteNonQ(sqlString, ConfigurationRunningValues.RepositoryConnectionString);
        }
        /// <summary>
        /// Unlike the other Delete_ methods this one removes the DomainMap row outright rather than
        /// flagging it; it returns true unless the statement throws.
        /// </summary>
        public bool Delete_DomainMapping(long id)
        {
            string sqlString = "Delete FROM DomainMap where DomainMapId=" + id;

            SqlOLEDBHelper.ExecuteNonQ(sqlString, ConfigurationRunningValues.RepositoryConnectionString);
            return true;
        }


        //Deletion Routines

        public bool Delete_Category(long CategoryID)
        {
            // Soft delete: only the category row is flagged, so child categories and its DomainMap
            // rows stay as they are until PurgeDeleted removes flagged rows.
            _dbManager.ExecuteNonQuery(CommandType.Text, String.Format("Update Categories set deleted='1' where categoryid={0}", CategoryID));
            return true;
        }
        public bool UnDelete_Category(long CategoryID)
        {
            // Clears the flag set by Delete_Category; child categories are not affected.
            _dbManager.ExecuteNonQuery(CommandType.Text, String.Format("Update Categories set deleted='0' where categoryid={0}", CategoryID));
            return true;
        }
        public bool Delete_MetadataSourceCascadeChildren(string MetadataSource, string MetadataCatalog)
        {
            //find any catalogs that are in this datasource
            string sql = "Select MetadataCatalog from MetadataCatalogs where Metadatasource ='" + MetadataSource + "'";

            // Every catalog row listed under this source is cascaded, each one flagging its
            // objects and then itself, before the source row is flagged below.
            DataSet ds = _dbManager.ExecuteDataSet(CommandType.Text, sql);
            if (ds.Tables[0].Rows.Count > 0)//then delete them
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    Delete_MetadataCatalogCascadeChildren(MetadataSource, SqlOLEDBHelper.DBToString(dr["MetadataCatalog"]));

                }

            }
            //Flag the source as deleted
            {
                // The timestamp is DateTime.Now rendered with the current culture's format, the
                // same way as every other LastUpdated written in this class.
                string sqlcommand = "Update MetadataSources set Deleted = '1', LastUpdated= '" + DateTime.Now.ToString() + "',ChangedBy='" + CURRENT_USER_NAME + "' WHERE MetadataSource='" + MetadataSource + "'";
                _dbManager.ExecuteNonQuery(CommandType.Text, sqlcommand);
                return true;
            }



        }
        /// <summary>
        /// Reverses Delete_MetadataSourceCascadeChildren. Because no record is kept of which
        /// catalogs were deleted on their own, every catalog of the source and all of their objects
        /// come back, including ones flagged separately earlier.
        /// </summary>
        public bool UnDelete_MetadataSourceCascadeChildren(string MetadataSource, string MetadataCatalog)
        {
            //find any catalogs that are in this datasource
            string sql = "Select MetadataCatalog from MetadataCatalogs where Metadatasource ='" + MetadataSource + "'";

            DataSet ds = _dbManager.ExecuteDataSet(CommandType.Text, sql);
            if (ds.Tables[0].Rows.Count > 0)//then undelete them
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    UnDelete_MetadataCatalogCascadeChildren(MetadataSource, SqlOLEDBHelper.DBToString(dr["MetadataCatalog"]));

                }

            }
            //Clear the deleted flag of the source
            {
                string sqlcommand = "Update MetadataSources set Deleted = '0', LastUpdated= '" + DateTime.Now.ToString() + "',ChangedBy='" + CURRENT_USER_NAME + "' WHERE MetadataSource='" + MetadataSource + "'";
                _dbManager.ExecuteNonQuery(CommandType.Text, sqlcommand);
                return true;
            }



        }

        /// <summary>
        /// Objects are flagged before the catalog itself. Their property rows are not flagged; they
        /// stay Deleted='0' and are removed by PurgeDeleted as orphans once the flagged objects are
        /// physically deleted.
        /// </summary>
        public bool Delete_MetadataCatalogCascadeChildren(string MetadataSource, string MetadataCatalog)
        {
            //Flag any objects that are in this Catalog as deleted
            string sql = "Update MetadataOrganicObjects set Deleted = '1', LastUpdated= '" + DateTime.Now.ToString() + "', ChangedBy='" + CURRENT_USER_NAME + "' WHERE Metadatasource ='" + MetadataSource + "' AND MetadataCatalog='" + MetadataCatalog + "'";
            _dbManager.ExecuteNonQuery(CommandType.Text, sql);

            //Flag the Catalog as deleted
            sql = "Update MetadataCatalogs set Deleted = '1', LastUpdated= '" + DateTime.Now.ToString() + "',ChangedBy='" + CURRENT_USER_NAME + "' WHERE MetadataSource='" + MetadataSource + "' AND MetadataCatalog='" + MetadataCatalog + "'";

            _dbManager.ExecuteNonQuery(CommandType.Text, sql);

            return true;



        }
        /// <summary>
        /// Clears the deleted flag on every object of the catalog, not only those flagged by the
        /// matching cascade delete, then on the catalog row.
        /// </summary>
        public bool UnDelete_MetadataCatalogCascadeChildren(string MetadataSource, string MetadataCatalog)
        {
            //Clear the deleted flag of any objects that are in this Catalog
            string sql = "Update MetadataOrganicObjects set Deleted = '0', LastUpdated= '" + DateTime.Now.ToString() + "', ChangedBy='" + CURRENT_USER_NAME + "' WHERE Metadatasource ='" + MetadataSource + "' AND MetadataCatalog='" + MetadataCatalog + "'";
            _dbManager.ExecuteNonQuery(CommandType.Text, sql);

            //Clear the deleted flag of the Catalog
            sql = "Update MetadataCatalogs set Deleted = '0', LastUpdated= '" + DateTime.Now.ToString() + "',ChangedBy='" + CURRENT_USER_NAME + "' WHERE MetadataSource='" + MetadataSource + "' AND MetadataCatalog='" + MetadataCatalog + "'";

            _dbManager.ExecuteNonQuery(CommandType.Text, sql);

            return true;



        }
        public bool Delete_MetadataObject(long ObjectID)
        {
            //Flag as deleted
            string sql = "Update MetadataOrganicObjects set Deleted = '1', LastUpdated= '" + DateTime.Now.ToString() + "', ChangedBy='" + CURRENT_USER_NAME + "' WHERE Serogate=" + ObjectID;
            // Flags only this object; its children keep their flag, which is what
            // Delete_MetadataObjectCascadeDescendants is for.
            SqlOLEDBHelper.ExecuteNonQ(sql, ConfigurationRunningValues.RepositoryConnectionString);
            return true;
        }

        public bool Delete_MetadataObjectCascadeDescendants(long objectId)
        {
            bool successValue = false;
            // Only children with Deleted='0' are walked, so a subtree below an already deleted
            // child is not reached again.
            List<MetadataObject> metadataObjectsList = GetMetadataObjectsDescendants(objectId);

            foreach (MetadataObject metadataObject in metadataObjectsList)
            {
                // Each descendant is flagged with its own UPDATE statement before the object
                // itself is flagged on the next line.
                successValue = Delete_MetadataObject(metadataObject.ID) || successValue;
            }

            // The value returned is the result of this last call for the root object.
            successValue = Delete_MetadataObject(objectId);
            return successValue;
        }

        /// <summary>
        /// Depth-first collection built bottom-up: direct children come first, then every
        /// descendant of each child in turn. Example: A has children B and C, and B has child D;
        /// for A the list is [B, C] plus [D] plus [], giving [B, C, D]. ParentID links must form a
        /// tree, since a cycle would recurse without end.
        /// </summary>
        private List<MetadataObject> GetMetadataObjectsDescendants(long objectId)
        {
            List<MetadataObject> metadataObjects = GetMetadataObjectsChildren(objectId);
            List<MetadataObject> tempMetadataObjects = new List<MetadataObject>();
            foreach (MetadataObject metadataObject in metadataObjects)
            {
                tempMetadataObjects.AddRange(GetMetadataObjectsDescendants(metadataObject.ID));
            }

            metadataObjects.AddRange(tempMetadataObjects);
            return metadataObjects;
        }

        /// <summary>
        /// Reads the non-deleted children of one object through DbManager and hydrates each with
        /// HydrateLite, then loads its properties.
        /// </summary>
        private List<MetadataObject> GetMetadataObjectsChildren(long objectId)
        {
            List<MetadataObject> metadataObjects = new List<MetadataObject>();
            string sqlBaseStr
                = @"SELECT
                                *
                                FROM
                                MetadataOrganicObjects
                                WHERE
                                Deleted = '0'
                                and ParentID = {0}";

            StringBuilder sqlCommand = new StringBuilder();
            sqlCommand.AppendFormat(sqlBaseStr, objectId);
            DataSet dataSet = DbManager.ExecuteDataSet(CommandType.Text, sqlCommand.ToString());

            // Only an absent table short-cuts; an empty table simply yields no iterations and an
            // empty list.
            if (dataSet.Tables.Count == 0)
            {
                return metadataObjects;
            }

            MetadataObject metadataObject;
            foreach (DataRow line in dataSet.Tables[0].Rows)
            {
                metadataObject = new MetadataObject();
                ModelHydration.HydrateLite(metadataObject, line);
                // Each child's properties are loaded including deleted ones through a fresh
                // Repository, which opens its own connection in its constructor, so every child
                // costs one extra connection and query.
                metadataObject.PropertyCollection = new Repository().GetProperties(SqlOLEDBHelper.DBToInt32(metadataObject.ID), new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.IncludeDeleted));

                metadataObjects.Add(metadataObject);
            }

            return metadataObjects;
        }

        /// <summary>
        /// Clears the flag on this one object only; descendants flagged by the cascade stay
        /// flagged.
        /// </summary>
        public bool UnDelete_MetadataObject(long ObjectID)
        {
            //Clear the deleted flag
            string sql = "Update MetadataOrganicObjects set Deleted = '0', LastUpdated= '" + DateTime.Now.ToString() + "', ChangedBy='" + CURRENT_USER_NAME + "' WHERE Serogate=" + ObjectID;
            SqlOLEDBHelper.ExecuteNonQ(sql, ConfigurationRunningValues.RepositoryConnectionString);
            return true;
        }
        /// <summary>
        /// Flags every property row of the object in one statement; parts are not flagged.
        /// </summary>
        public bool Delete_Properties(long ParentObjectKey)
        {
            //Flag as deleted

            string sql = "Update MetadataProperties set Deleted = '1', LastUpdated= '" + DateTime.Now.ToString() + "', ChangedBy='" + CURRENT_USER_NAME + "' WHERE ParentObject=" + ParentObjectKey;
            SqlOLEDBHelper.ExecuteNonQ(sql, ConfigurationRunningValues.RepositoryConnectionString);
            return true;
        }
        /// <summary>
        /// Clears the deleted flag on every property of the object, whichever call flagged it.
        /// </summary>
        public bool UnDelete_Properties(long ParentObjectKey)
        {
            //Clear the deleted flag

            string sql = "Update MetadataProperties set Deleted = '0', LastUpdated= '" + DateTime.Now.ToString() + "', ChangedBy='" + CURRENT_USER_NAME + "' WHERE ParentObject=" + ParentObjectKey;
            SqlOLEDBHelper.ExecuteNonQ(sql, ConfigurationRunningValues.RepositoryConnectionString);
            return true;
        }
        /// <summary>
        /// Rows are matched by parent object, stored value and property type, not by name, so every
        /// property of that type on the object holding the same value is flagged together.
        /// </summary>
        public bool Delete_Property(Property oProperty)
        {
            string sql = "Update MetadataProperties set Deleted = '1', LastUpdated= '"
                + DateTime.Now.ToString()
                + "', ChangedBy='" + CURRENT_USER_NAME
                + "' WHERE ParentObject=" + oProperty.ParentObject + " AND PropertyValue= '"
                + oProperty.Value + "' and PropertyType = "
                + Convert.ToInt32(oProperty.PropertyType);

            SqlOLEDBHelper.ExecuteNonQ(sql, ConfigurationRunningValues.RepositoryConnectionString);
            return true;
        }
        /// <summary>
        /// Uses the same parent/value/type match as Delete_Property to clear the flag.
        /// </summary>
        public bool UnDelete_Property(Property oProperty)
        {
            string sql = "Update MetadataProperties set Deleted = '0', LastUpdated= '"
           + DateTime.Now.ToString()
           + "', ChangedBy='" + CURRENT_USER_NAME
           + "' WHERE ParentObject=" + oProperty.ParentObject + " AND PropertyValue= '"
           + oProperty.Value + "' and PropertyType = "
           + Convert.ToInt32(oProperty.PropertyType);

            SqlOLEDBHelper.ExecuteNonQ(sql, ConfigurationRunningValues.RepositoryConnectionString);
            return true;
        }

        /// <summary>
        /// The type row is flagged first, then every hierarchy row where it appears as the child;
        /// ReconcileObjectTypes later deletes both and recomputes HasChildren.
        /// </summary>
        public bool Delete_ObjectType(long ObjectTypeId)
        {
            string sql = "Update ObjectTypes set Deleted = '1', LastUpdated= '"
                + DateTime.Now.ToString()
                + "', ChangedBy='" + CURRENT_USER_NAME
                + "' WHERE ObjectTypeId=" + ObjectTypeId;
            SqlOLEDBHelper.ExecuteNonQ(sql, ConfigurationRunningValues.RepositoryConnectionString);

            //flag its hierarchy entries as well
            sql = "Update ObjecttypesHierarchy SET Deleted ='1' WHERE ObjectTypeId=" + ObjectTypeId;

            SqlOLEDBHelper.ExecuteNonQ(sql, ConfigurationRunningValues.RepositoryConnectionString);
            return true;
        }
        /// <summary>
        /// Mirror of Delete_ObjectType: clears the type's flag and the flag on hierarchy rows where
        /// it is the child.
        /// </summary>
        public bool UnDelete_ObjectType(long ObjectTypeId)
        {
            string sql = "Update ObjectTypes set Deleted = '0', LastUpdated= '"
                + DateTime.Now.ToString()
                + "', ChangedBy='" + CURRENT_USER_NAME
                + "' WHERE ObjectTypeId=" + ObjectTypeId;
            SqlOLEDBHelper.ExecuteNonQ(sql, ConfigurationRunningValues.RepositoryConnectionString);

            //clear the flag of its hierarchy entries as well
            sql = "Update ObjecttypesHierarchy SET Deleted ='0' WHERE ObjectTypeId=" + ObjectTypeId;

            SqlOLEDBHelper.ExecuteNonQ(sql, ConfigurationRunningValues.RepositoryConnectionString);
            return true;
        }
        /// <summary>
        /// Flags each custom property of the collection by its ID in turn; an exception from one
        /// entry stops the loop and reaches the caller.
        /// </summary>
        public bool Delete_ObjectTypeProperties(CustomProperties CustomPropertiesCollection)
        {
            foreach (CustomProperty op in CustomPropertiesCollection)
            {
                Delete_ObjectTypeProperty(op.ID);
            }
            return true;

        }
        /// <summary>
        /// Clears the flag for each custom property of the collection in order.
        /// </summary>
        public bool UnDelete_ObjectTypeProperties(CustomProperties CustomPropertiesCollection)
        {
            foreach (CustomProperty op in CustomPropertiesCollection)
            {
                UnDelete_ObjectTypeProperty(op.ID);
            }
            return true;

        }

        /// <summary>
        /// Soft delete keyed by the property definition's Serogate; PurgeDeleted removes flagged
        /// rows.
        /// </summary>
        public bool Delete_ObjectTypeProperty(long PropertyKey)
        {
            string sql = "Update ObjectTypeProperties set Deleted='1' Where Serogate= " + PropertyKey;
            SqlOLEDBHelper.ExecuteNonQ(sql, ConfigurationRunningValues.RepositoryConnectionString);
            return true;
        }
        /// <summary>
        /// Clears the deleted flag on one custom property definition.
        /// </summary>
        public bool UnDelete_ObjectTypeProperty(long PropertyKey)
        {
            string sql = "Update ObjectTypeProperties set Deleted='0' Where Serogate= " + PropertyKey;
            SqlOLEDBHelper.ExecuteNonQ(sql, ConfigurationRunningValues.RepositoryConnectionString);
            return true;
        }

        /// <summary>
        /// Turns the soft deletes of object types into real deletes; returns true on success and
        /// false, after logging, when any statement throws.
        /// </summary>
        public bool ReconcileObjectTypes(string Identity)
        {

            try
            {
                // The Exception object is only a carrier for the audit message and is never
                // thrown; its Data entry "Type" = "Information" labels it for the logger.
                Exception exi = new Exception("Object Types flagged for deletion in the repository have been purged by " + Identity);
                exi.Source = "Repository Maintenance.";
                exi.Data.Add("Type", "Information");


                // HasChildren is reset to '0' for every type that no longer parents a live
                // (deleted='0') hierarchy row; it is never set to '1' here. Example: type 7 whose
                // only child link is flagged ends with HasChildren='0'.
                string stmt = @"UPDATE ObjectTypes Set HasChildren='0' where ObjectTypeId not in
                                        (Select ParentId from ObjectTypesHierarchy where deleted='0')";

                string stmt1 = "DELETE FROM ObjectTypesHierarchy where deleted='1'";

                string stmt2 = "DELETE FROM ObjectTypes where deleted='1'";
                // Runs without a transaction in the order flag reset, hierarchy delete, type
                // delete; if a later statement throws, the earlier ones stay applied and the
                // method returns false.
                _dbManager.ExecuteNonQuery(CommandType.Text, stmt);
                _dbManager.ExecuteNonQuery(CommandType.Text, stmt1);
                _dbManager.ExecuteNonQuery(CommandType.Text, stmt2);


                // The audit entry is written only after all three statements have succeeded.
                ErrorLogger.WriteAuditLog(exi, EventLogEntryType.Information, EventLogEntryType.Warning);
                return true;

            }
            catch (Exception e)
            {
                CriticalErrorHandler(e, "Repository.ReconcileObjectTypes");
                return false;
            }


        }

        /// <summary>
        /// Physically removes everything soft-deleted and the rows left orphaned by those removals;
        /// returns false after logging if any statement throws.
        /// </summary>
        public bool PurgeDeleted(string Identity)
        {

            try
            {
                Exception exi = new Exception("Objects flagged for deletion in the repository have been purged by " + Identity);
                exi.Source = "Repository Maintenance.";
                exi.Data.Add("Type", "Information");

                // Order matters: objects go first so that stmt2 finds their now-orphaned
                // properties, and stmt3 runs after stmt2 so it sees parts whose property has just
                // been removed. Example: a flagged object with one long property loses its object
                // row, its property row and then its parts in a single pass.
                string stmt = @"Delete from MetadataOrganicObjects where deleted='1'";

                string stmt2 = @"Delete from MetadataProperties where ParentObject not in 
                                                (Select serogate from MetadataOrganicObjects)";
                string stmt3 = @"Delete from MetadataParts where ParentProperty not in 
                                                (Select serogate from MetadataProperties)";

                // Flagged sources and catalogs are removed after the object purge; their objects
                // were flagged by the cascade deletes and are already gone by this point.
                string stmt4 = @"Delete from MetadataSources where deleted='1'";
                string stmt5 = @"Delete from MetadataCatalogs where deleted='1'";

                // Removes properties of type 2 or 3 whose stored value is not the serogate of any
                // remaining object, comparing PropertyValue directly against object keys.
                string stmt6 = @"Delete from MetadataProperties where (PropertyType=2 or PropertyType=3) And PropertyValue
                                        NOT IN (Select Serogate from MetadataOrganicObjects)";

                string stmt7 = @"Delete from Categories where deleted='1'";

                string stmt8 = @"Delete from DomainMap where deleted='1'";

                string stmt9 = @"Delete from ObjectTypeProperties where deleted='1'";

                // The nine statements run one after another with no transaction, so a failure
                // leaves the earlier ones applied and the later ones unrun.
                _dbManager.ExecuteNonQuery(CommandType.Text, stmt);
                _dbManager.ExecuteNonQuery(CommandType.Text, stmt2);
                _dbManager.ExecuteNonQuery(CommandType.Text, stmt3);
                _dbManager.ExecuteNonQuery(CommandType.Text, stmt4);
                _dbManager.ExecuteNonQuery(CommandType.Text, stmt5);
                _dbManager.ExecuteNonQuery(CommandType.Text, stmt6);
                _dbManager.ExecuteNonQuery(CommandType.Text, stmt7);
                _dbManager.ExecuteNonQuery(CommandType.Text, stmt8);
                _dbManager.ExecuteNonQuery(CommandType.Text, stmt9);

                // As in ReconcileObjectTypes, the audit entry is written only when every statement
                // has succeeded.
                ErrorLogger.WriteAuditLog(exi, EventLogEntryType.Information, EventLogEntryType.Warning);
                return true;
            }
            catch (Exception e)
            {
                CriticalErrorHandler(e, "Repository.PurgeDeleted");
                return false;
            }

        }
        //Base Search Function

        public MetadataObjects GetObjectsByKeywordSearch(string keyword)
        {
            // Matches the keyword as a substring of object name, property name, description,
            // comments, property value or part text in MetadataMasterView, for non-deleted objects
            // only. ObjectDeleted is aliased to Deleted so the hydrator finds the column it reads.
            // An empty keyword turns every LIKE into '%%'.
            string outputString = "SELECT Serogate,ObjectName,MetadataSource,MetadataCatalog,ObjectType,ObjectTypeName,Description,Comments,Parent,ParentId,Guid,ParentGuid,LastUpdated,ChangedBy,ObjectDeleted AS Deleted from MetadataMasterView where (ObjectName like '%" + keyword + "%' OR PropertyName like '%" + keyword + "%' OR Description like '%" + keyword + "%' or Comments  like '%" + keyword + "%' or PropertyValue like '%" + keyword + "%' or MetadataPart like '%" + keyword + "%') and (ObjectDeleted='0')";

            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, outputString);
            MetadataObjects objects = new MetadataObjects();
            // An empty result returns null rather than an empty collection, so callers must check
            // for null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return ModelHydration.HydrateLite(objects, ds);
            }
            return null;

        }
        public List<string> GetCrumbs(long id)
        {
            return new List<string>();
        }

        /// <summary>
        /// Finds an object by one of its properties plus its full identity: the comma join is tied
        /// by a.ParentObject = b.Serogate, and PropertyType is compared as its integer value. Only
        /// the first matching row is hydrated, with HydrateLite; no match returns null.
        /// </summary>
        public MetadataObject GetMetadataObjectFromProperty(long ObjectTypeID, string szDataSourceName, string szCatalogName, string ObjectName, string parent, long ParentId, string PropertyName, string PropertyValue, PropertyTypes PropertyType)
        {

            string sqlString = "select b.* from metadataProperties a,MetadataOrganicObjects b where a.PropertyValue='" + PropertyValue + "' AND a.PropertyName='" + PropertyName + "' AND a.PropertyType=" + (int)PropertyType + " AND b.MetadataCatalog = '" + szCatalogName + "' AND b.MetadataSource='" + szDataSourceName + "' AND b.objecttype=" + ObjectTypeID + " AND b.Parent='" + parent + "' AND b.Parentid=" + ParentId + " and a.ParentObject=b.Serogate";
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString);
            MetadataObject defMeta = new MetadataObject();
            if (ds.Tables[0].Rows.Count > 0)
            {

                return ModelHydration.HydrateLite(defMeta, ds.Tables[0].Rows[0]);
            }
            else
                return null;

        }

        /// <summary>
        /// Exact match on name, parent and type; the first matching dictionary row is hydrated and
        /// null is returned when there is none.
        /// </summary>
        public DataDictionaryEntry GetDataDictionaryObject(string ObjectName, string parent, long typeid)
        {


            string sqlString = "select * from MetadataDictionary Where ObjectName = '" + ObjectName + "' And Parent = '" + parent + "' And ObjectType= '" + typeid + "'";
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString);
            DataDictionaryEntry defMeta = new DataDictionaryEntry();
            if (ds.Tables[0].Rows.Count > 0)
            {

                return ModelHydration.Hydrate(defMeta, ds.Tables[0].Rows[0]);
            }
            else
                return null;



        }
        /// <summary>
        /// Matches on name alone, so when several entries share a name only the first row returned
        /// is hydrated.
        /// </summary>
        public DataDictionaryEntry GetDataDictionaryObject(string ObjectName)
        {


            string sqlString = "select * from MetadataDictionary Where ObjectName = '" + ObjectName + "'";
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString);
            DataDictionaryEntry defMeta = new DataDictionaryEntry();
            if (ds.Tables[0].Rows.Count > 0)
            {

                return ModelHydration.Hydrate(defMeta, ds.Tables[0].Rows[0]);
            }
            else
                return null;



        }
        /// <summary>
        /// Substring match on ObjectName ordered by name, hydrated into a collection; the DataSet
        /// variant below returns the same rows unhydrated.
        /// </summary>
        public DataDictionaryCollection GetDataDictionaryObjectLike(string keyword)
        {
            string sqlString = "select * from MetadataDictionary where ObjectName like '%" + keyword + "%' Order by ObjectName ";
            DataDictionaryCollection dictionary = new DataDictionaryCollection();
            DataSet manager = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString);

            return ModelHydration.Hydrate(dictionary, manager);


        }
        /// <summary>
        /// Returns the same rows as GetDataDictionaryObjectLike as a raw DataSet.
        /// </summary>
        public DataSet GetDataDictionaryDataSetLike(string keyword)
        {
            string sqlString = "select * from MetadataDictionary where ObjectName like '%" + keyword + "%' Order by ObjectName ";

            DataSet manager = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString);

            return manager;


        }
        /// <summary>
        /// Whole dictionary ordered by name, hydrated into a DataDictionaryCollection.
        /// </summary>
        public DataDictionaryCollection GetDataDictionary()
        {

            string sqlString = "select * from MetadataDictionary Order by ObjectName";
            DataDictionaryCollection dictionary = new DataDictionaryCollection();
            DataSet manager = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString);

            return ModelHydration.Hydrate(dictionary, manager);

        }
        /// <summary>
        /// Whole dictionary as a raw DataSet; UpdateDataDictionary accepts such a DataSet back
        /// after its rows have been edited.
        /// </summary>
        public DataSet GetDataDictionaryDataSet()
        {

            string sqlString = "select * from MetadataDictionary Order by ObjectName";

            DataSet manager = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString);

            return manager;

        }
        /// <summary>
        /// Restricted to the four columns that UpdateDataDictionary writes, so edits made on this
        /// set can be saved through that method.
        /// </summary>
        public DataSet GetDataDictionaryDataSetDD()
        {
            string sqlString = "SELECT Serogate,ObjectName,ShortDescription,Comments from MetadataDictionary Order by ObjectName";

            DataSet manager = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString);

            return manager;

        }
        /// <summary>
        /// Full hydration through ModelHydration.Hydrate, unlike GetMetadataObjectLite which uses
        /// HydrateLite; null when the key has no row.
        /// </summary>
        public MetadataObject GetMetadataObject(long ObjectID)
        {


            DataSet ds = DAL.FetchMetadataObject(ObjectID);
            MetadataObject defMeta = new MetadataObject();
            if (ds.Tables[0].Rows.Count > 0)
            {

                return ModelHydration.Hydrate(defMeta, ds.Tables[0].Rows[0]);
            }
            else
                return null;

        }

        /// <summary>
        /// Same as the key overload but looked up by the object's GUID.
        /// </summary>
        public MetadataObject GetMetadataObject(string GUID)
        {


            DataSet ds = DAL.FetchMetadataObject(GUID);
            MetadataObject defMeta = new MetadataObject();
            if (ds.Tables[0].Rows.Count > 0)
            {

                return ModelHydration.Hydrate(defMeta, ds.Tables[0].Rows[0]);
            }
            else
                return null;

        }

        /// <summary>
        /// The parent id is passed to the DAL as 0 while the parent name comes from szParent.
        /// </summary>
        public MetadataObjects GetMetadataObjectsByType(long ObjectTypeID, string szDataSourceName, string szCatalogName, string szParent, RepositoryQueryResultArgs QueryResultArgs)
        {


            DataSet ds = DAL.FetchMetadataObjects(ObjectTypeID, szDataSourceName, szCatalogName, szParent, 0, QueryResultArgs);

            MetadataObjects defMetas = new MetadataObjects();
            return ModelHydration.Hydrate(defMetas, ds);



        }
        /// <summary>
        /// Looks up by source, catalog, type, parent name, object name and parent id, and fully
        /// hydrates the first matching row; null when none.
        /// </summary>
        public MetadataObject GetMetadataObject(long ObjectTypeID, string szDataSourceName, string szCatalogName, string ObjectName, string parent, long ParentId, RepositoryQueryResultArgs QueryResultArgs)
        {


            DataSet ds = DAL.FetchMetadataObject(szDataSourceName, szCatalogName, ObjectTypeID, parent, ObjectName, ParentId);
            MetadataObject defMeta = new MetadataObject();
            if (ds.Tables[0].Rows.Count > 0)
            {

                return ModelHydration.Hydrate(defMeta, ds.Tables[0].Rows[0]);
            }
            else
                return null;



        }
        /// <summary>
        /// Gets the serogate of the object from the parameters
        /// </summary>
        /// <param name="ObjectTypeID"></param>
        /// <param name="szDataSourceName"></param>
        /// <param name="szCatalogName"></param>
        /// <param name="ObjectName"></param>
        /// <param name="parent"></param>
        /// <returns>long serogate</returns>
        public long GetMetadataObject(long ObjectTypeID, string szDataSourceName, string szCatalogName, string ObjectName, string parent, long ParentId)
        {
            // Returns the serogate of the matching object or 0 when no object matches, so 0 is the
            // "not found" value for callers. Example: a lite match with ID 1042 yields 1042.
            long tObject = 0;
            MetadataObject tobj = GetMetadataObjectLite(ObjectTypeID, szDataSourceName, szCatalogName, ObjectName, parent, ParentId);
            tObject = tobj == null ? 0 : tobj.ID;
            return tObject;
        }
        /// <summary>
        /// Same identity lookup as the full overload but hydrated with HydrateLite;
        /// UpdateObjectWithReturn uses it to decide between UPDATE and INSERT.
        /// </summary>
        public MetadataObject GetMetadataObjectLite(long ObjectTypeID, string szDataSourceName, string szCatalogName, string ObjectName, string parent, long ParentId)
        {


            DataSet ds = DAL.FetchMetadataObject(szDataSourceName, szCatalogName, ObjectTypeID, parent, ObjectName, ParentId);
            MetadataObject defMeta = new MetadataObject();
            if (ds.Tables[0].Rows.Count > 0)
            {

                return ModelHydration.HydrateLite(defMeta, ds.Tables[0].Rows[0]);
            }
            else
                return null;



        }
        /// <summary>
        /// Empty catalog and parent strings and parent id 0 are handed to the DAL for a source-wide
        /// lookup by type.
        /// </summary>
        public MetadataObjects GetMetadataObjectsByType(long ObjectTypeID, string szDataSourceName, RepositoryQueryResultArgs QueryResultArgs)
        {


            DataSet ds = DAL.FetchMetadataObjects(ObjectTypeID, szDataSourceName, "", "", 0, QueryResultArgs);

            MetadataObjects defMetas = new MetadataObjects();
            return ModelHydration.Hydrate(defMetas, ds);



        }
        /// <summary>
        /// History rows of one object are hydrated through HydrateFromHistory rather than the
        /// regular hydrator.
        /// </summary>
        public MetadataObjects GetOrganicHistoryObjects(long ObjectID, RepositoryQueryResultArgs QueryResultArgs)
        {


            DataSet ds = DAL.FetchHistoryObjects(ObjectID);

            MetadataObjects defMetas = new MetadataObjects();
            return ModelHydration.HydrateFromHistory(defMetas, ds);



        }


        /// <summary>
        /// Fetches one history row of the object at the given timestamp text and hydrates the first
        /// row; null when nothing matches.
        /// </summary>
        public MetadataObject GetOrganicHistoryObject(long ObjectID, string TimeStamp, RepositoryQueryResultArgs QueryResultArgs)
        {


            DataSet ds = DAL.FetchHistoryObject(ObjectID, TimeStamp);
            MetadataObject defMeta = new MetadataObject();
            if (ds.Tables[0].Rows.Count > 0)
            {

                return ModelHydration.Hydrate(defMeta, ds.Tables[0].Rows[0]);
            }
            else
                return null;



        }


        /// <summary>
        /// Performs a recursive search of the metadataobjectsbytype method
        /// </summary>
        /// <param name="oobj"></param>
        private void recurseMetadataObjectsByTypes(MetadataObject oobj)
        {
            // Builds a tree grouped by type: for each distinct type among objects whose parent
            // name is oobj.Name, the matching non-deleted objects are wrapped in a
            // CatalogTypeObject and attached, and each of them is then expanded the same way.
            int[] ids = GetDistinctObjectTypeIds(oobj.MetadataSource, oobj.MetadataCatalog, oobj.Name);


            foreach (int id in ids)
            {

                MetadataObjects metadataObjectsByType = GetMetadataObjectsByType(Convert.ToInt32(id), oobj.MetadataSource, oobj.MetadataCatalog, oobj.Name, new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted));

                if (metadataObjectsByType.Count > 0)
                {
                    CatalogTypeObject cto = new CatalogTypeObject();
                    ObjectType ot = GetObjectType(Convert.ToInt32(id));
                    cto.Name = ot.Name;
                    cto.ID = Convert.ToInt32(id);
                    cto.CatalogMetadataObjects = metadataObjectsByType;

                    // Add returns the index of the new entry, which is used to walk the objects
                    // just attached and recurse into each.
                    int index = oobj.ChildMetadataObjects.Add(cto);
                    foreach (MetadataObject om in oobj.ChildMetadataObjects[index].CatalogMetadataObjects)
                    {
                        recurseMetadataObjectsByTypes(om);
                    }

                }

            }
        }

        /// <summary>
        /// Reads one mart snapshot row by its serogate text into a SnapshotObject; null when there
        /// is no row.
        /// </summary>
        public MetadataObject GetMartSnapshotObject(string Serogate)
        {


            DataSet ds = DAL.FetchMartSnapshotObject(Serogate);

            SnapshotObject defMeta = new SnapshotObject();
            if (ds.Tables[0].Rows.Count > 0)
            {

                return ModelHydration.Hydrate(defMeta, ds.Tables[0].Rows[0]);
            }
            else
                return null;




        }
        /// <summary>
        /// Properties of an object as recorded in history under the given index key, hydrated
        /// through HydrateFromHistory.
        /// </summary>
        public Properties GetPropertiesFromHistory(long ParentObjectId, long IndexKey)
        {

            Properties properties = new Properties();


            DataSet ds = DAL.FetchPropertiesFromHistory(ParentObjectId, IndexKey);


            return ModelHydration.HydrateFromHistory(properties, ds); ;


        }
        /// <summary>
        /// Returns every property row of the object that passes the deleted filter in
        /// QueryResultArgs.
        /// </summary>
        public Properties GetProperties(long ParentObjectId, RepositoryQueryResultArgs QueryResultArgs)
        {

            Properties properties = new Properties();


            DataSet ds = DAL.FetchProperties(ParentObjectId, QueryResultArgs);


            return ModelHydration.Hydrate(properties, ds); ;


        }
        /// <summary>
        /// Narrows the property fetch by object type, property type and read-only flag before
        /// hydrating.
        /// </summary>
        public Properties GetProperties(long ParentObjectId, long ObjectType, PropertyTypes PropertyType, bool Readonly, RepositoryQueryResultArgs QueryResultArgs)
        {

            Properties properties = new Properties();


            DataSet ds = DAL.FetchPropertiesByType(ParentObjectId, ObjectType, PropertyType, Readonly, QueryResultArgs);


            return ModelHydration.Hydrate(properties, ds); ;




        }

        /// <summary>
        /// Returns the first property with this name on the object, or null.
        /// </summary>
        public Property GetProperty(long ParentObjectId, string PropertyName)
        {

            Property property = new Property();


            DataSet ds = DAL.FetchProperty(ParentObjectId, PropertyName);
            if (ds.Tables[0].Rows.Count > 0)
            {


                return ModelHydration.Hydrate(property, ds.Tables[0].Rows[0]);
            }
            else
                return null;


        }
        /// <summary>
        /// Custom properties are defined per object type, so the fetch uses only ObjectType;
        /// ParentObjectId is handed to the hydrator to attach the results to the object.
        /// </summary>
        public CustomProperties GetCustomProperties(long ParentObjectId, long ObjectType, RepositoryQueryResultArgs QueryResultArgs)
        {

            CustomProperties customProperties = new CustomProperties();


            DataSet ds = DAL.FetchCustomProperties(ObjectType, QueryResultArgs);


            return ModelHydration.Hydrate(customProperties, ds, ParentObjectId); ;




        }
        /// <summary>
        /// Looks up one definition by name and owning type; the hydrator gets 0 as the parent
        /// object id because a definition belongs to no object.
        /// </summary>
        public CustomProperty GetCustomProperty(string CustomPropertyName, long ParentObjectTypeId)
        {
            string sqlString = "select *  from ObjectTypeProperties where PropertyName= '"
                    + CustomPropertyName + "' AND ParentObjectType="
                    + ParentObjectTypeId;
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString);
            CustomProperty customProperty = new CustomProperty();
            if (ds.Tables[0].Rows.Count > 0)
            {

                return ModelHydration.Hydrate(customProperty, ds.Tables[0].Rows[0], (long)0);
            }
            else
                return null;

        }


        /// <summary>
        /// The body is stored as the property named "Metadata-Body"; a key of 0 means the object
        /// has no body and null is returned.
        /// </summary>
        public Property GetBodyProperty(long ParentObjectId)
        {

            Property body = new Property();


            long key = DAL.FetchPropertyKey(ParentObjectId, "Metadata-Body");
            if (key != 0)
            {
                body = new Property(key, "Metadata-Body", DAL.FetchRawPropertyValue(key));
                // "Long Text Data" is the text stored in PropertyValue when the update methods
                // split a value longer than the configured chunk size into MetadataParts, so the
                // real value is fetched from the parts.
                if (body.Value == "Long Text Data")
                {
                    body.Value = DAL.FetchLongPropertyValue(body.ID);

                }

                return body;

            }
            else
                return null;



        }


        /// <summary>
        /// Returns the ValidValues column as stored; UpdateObjectTypeProperty writes it as the
        /// valid values joined with ";". Null when no definition matches.
        /// </summary>
        public string GetCustomPropertyValidValuesString(string CustomPropertyName, long ParentObjectTypeId)
        {
            string sqlString = "select *  from ObjectTypeProperties where PropertyName= '" + CustomPropertyName + "' AND ParentObjectType=" + ParentObjectTypeId;
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return ds.Tables[0].Rows[0]["ValidValues"].ToString();
            }
            else
                return null;

        }


        /// <summary>
        /// Returns the MetadataPropertyDescription column of the first matching definition, or null
        /// when there is none.
        /// </summary>
        public string GetCustomPropertyMetadataDescription(string CustomPropertyName, long ParentObjectTypeId)
        {
            string sqlString = "select *  from ObjectTypeProperties where PropertyName= '" + CustomPropertyName + "' AND ParentObjectType=" + ParentObjectTypeId;
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return ds.Tables[0].Rows[0]["MetadataPropertyDescription"].ToString();
            }
            else
                return null;

        }
        /// <summary>
        /// Both a missing definition and a DBNull CustomPropertyType yield TextProperty; otherwise
        /// the stored number is cast to the enum.
        /// </summary>
        public CustomPropertyTypes GetCustomPropertyType(string CustomPropertyName, long ParentObjectTypeId)
        {
            //0=text
            //1=number
            //2=object
            //3=Mapping
            //4=Combo

            CustomPropertyTypes propertyIndent = CustomPropertyTypes.TextProperty;
            string sqlString = "select *  from ObjectTypeProperties where PropertyName= '" + CustomPropertyName + "' AND ParentObjectType=" + ParentObjectTypeId;
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString);
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0]["CustomPropertyType"] is DBNull || ds.Tables[0].Rows[0]["CustomPropertyType"] == (object)"0")
                {
                    return CustomPropertyTypes.TextProperty;
                }
                else
                {
                    return (CustomPropertyTypes)Convert.ToInt32(ds.Tables[0].Rows[0]["CustomPropertyType"]);
                }
            }
            else
                return propertyIndent;

        }

        /// <summary>
        /// DeletedResultsBehavior holds a single mode, so at most one of the two WHERE clauses is
        /// appended; any other mode adds no filter and returns deleted and live types alike.
        /// </summary>
        public string[] GetObjectTypes(RepositoryQueryResultArgs QueryResultArgs)
        {
            string sqlString = "select distinct ObjectType from ObjectTypes";
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
            {
                sqlString = sqlString + " WHERE Deleted ='1'";
            }
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
            {
                sqlString = sqlString + " WHERE Deleted ='0'";

            }
            sqlString = sqlString + " ORDER BY ObjectType";
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString);

            return Utility.GetArray(ds, "ObjectType");

        }
        /// <summary>
        /// Same deleted filtering as GetObjectTypes, returning type ids as strings ordered by id.
        /// </summary>
        public string[] GetObjectTypeIDs(RepositoryQueryResultArgs QueryResultArgs)
        {
            string sqlString = "Select Distinct ObjectTypeID from ObjectTypes";

            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
            {
                sqlString = sqlString + " WHERE Deleted ='1'";
            }
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
            {
                sqlString = sqlString + " WHERE Deleted ='0'";

            }
            sqlString = sqlString + " ORDER BY ObjectTypeID";
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString);

            return Utility.GetArray(ds, "ObjectTypeID");

        }
        /// <summary>
        /// Full type rows with the same deleted filtering, hydrated into an ObjectTypes collection.
        /// </summary>
        public ObjectTypes GetObjectTypesDetail(RepositoryQueryResultArgs QueryResultArgs)
        {
            string sqlString = "select * from ObjectTypes ";

            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
            {
                sqlString = sqlString + " WHERE Deleted ='1'";
            }
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
            {
                sqlString = sqlString + " WHERE Deleted ='0'";

            }

            sqlString = sqlString + " ORDER BY ObjectType";
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString);
            ObjectTypes objectTypes = new ObjectTypes();

            return ModelHydration.Hydrate(objectTypes, ds);

        }

        //Domains
        public Categories GetItemsCategories(DomainMappingTypes MappingType, long ItemId, RepositoryQueryResultArgs QueryResultArgs)
        {
            // Lists the domain map rows of one item as Category objects: ID is filled from
            // ParentCategoryID and Tag carries the DomainMapId of the row. Note that MappingType
            // is only stamped on the results and not used to filter.
            string sqlString = "SELECT * FROM DomainMap WHERE ItemId=" + ItemId;
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
            {
                sqlString = sqlString + " AND Deleted ='1'";

            }
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
            {
                sqlString = sqlString + " AND Deleted ='0'";

            }

            sqlString = sqlString + " ORDER by DomainName";

            DataSet ds = _dbManager.ExecuteDataSet(CommandType.Text, sqlString);
            Categories c = new Categories();
            Category cat = new Category();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // A DBNull column renders as an empty string through ToString, so the length check
                // is what skips rows without a domain name.
                if (dr["DomainName"] != null && dr["DomainName"].ToString().Length > 0)
                {
                    cat = new Category();

                    cat.ID = SqlOLEDBHelper.DBToLong(dr["ParentCategoryID"]);
                    cat.Name = dr["DomainName"].ToString();
                    cat.Type = MappingType;
                    cat.ChildCount = 0;
                    cat.Tag = dr["DomainMapId"];
                    c.Add(cat);
                }

            }
            return c;

        }

        public Categories GetDistinctCategoriesByType(DomainMappingTypes MappingType, long ParentCategoryID, RepositoryQueryResultArgs QueryResultArgs)
        {
            // The self left join counts children per category through b.ParentCategoryId; children
            // are counted whatever their Deleted flag, because only A is filtered. Every
            // non-aggregated column has to be repeated in the GROUP BY below.
            string sqlString = @"SELECT A.CategoryId, A.CategoryName,A.description,A.Comments,A.ParentCategoryId,A.LastUpdated,A.ChangedBy,A.Deleted,A.CategoryType,a.GUID,a.ParentGUID,count(b.CategoryId) as ChildCount from Categories A LEFT OUTER JOIN  Categories B ON b.ParentCategoryId=a.CategoryID";
            sqlString = sqlString + " WHERE A.CategoryType=" + Convert.ToInt32(MappingType) + " AND A.ParentCategoryID=" + ParentCategoryID;
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
            {
                sqlString = sqlString + " AND A.Deleted ='1'";

            }
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
            {
                sqlString = sqlString + " AND A.Deleted ='0'";

            }
            sqlString = sqlString + " GROUP by A.CategoryId, A.CategoryName,A.description,A.Comments,A.ParentCategoryId,A.LastUpdated,A.ChangedBy,A.Deleted,A.CategoryType,a.GUID,a.ParentGUID";
            sqlString = sqlString + " ORDER by a.CategoryName";

            DataSet ds = _dbManager.ExecuteDataSet(CommandType.Text, sqlString);
            Categories c = new Categories();
            return ModelHydration.Hydrate(c, ds);




        }
        public ILDomainMaps GetDistinctDomainMappings(DomainMappingTypes MappingType, RepositoryQueryResultArgs QueryResultArgs)
        {
            // Distinct domain names for one item type, each wrapped as an ILDomainMap; empty names
            // are skipped as in GetItemsCategories.
            string sqlString = "Select distinct DomainName from DomainMap where ItemType=" + Convert.ToInt32(MappingType);
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
            {
                sqlString = sqlString + " AND Deleted ='1'";

            }
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
            {
                sqlString = sqlString + " AND Deleted ='0'";

            }
            sqlString = sqlString + " ORDER BY DomainName";
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString);
            ILDomainMaps m = new ILDomainMaps();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (dr["DomainName"] != null && dr["DomainName"].ToString().Length > 0)
                    m.Add(new ILDomainMap(dr["DomainName"].ToString(), MappingType));
            }
            return m;

        }
        public ObjectTypes GetRootObjectTypesByDomain(string DomainName, RepositoryQueryResultArgs QueryResultArgs)
        {
            // Root types (HasParent='0') linked to the domain through DomainMap rows of item type
            // ObjectType; the deleted filter is applied to both the type and the mapping row.
            string sqlString = "Select * from ObjectTypes A,DomainMap B";
            sqlString = sqlString + " WHERE A.ObjectTypeId =B.ItemId";
            sqlString = sqlString + " AND B.ItemType=" + (int)DomainMappingTypes.ObjectType;
            sqlString = sqlString + @" AND B.DomainName='" + DomainName + "'";
            sqlString = sqlString + " AND A.HasParent='0'";
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
            {
                sqlString = sqlString + " AND A.Deleted ='1'";
                sqlString = sqlString + " AND B.Deleted ='1'";
            }
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
            {
                sqlString = sqlString + " AND A.Deleted ='0'";
                sqlString = sqlString + " AND B.Deleted ='0'";
            }
            sqlString = sqlString + " ORDER BY A.ObjectType";
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString);
            ObjectTypes objectTypes = new ObjectTypes();

            return ModelHydration.Hydrate(objectTypes, ds); ;
        }
        /// <summary>
        /// All mapping rows of one item type within one domain, hydrated into ILDomainMaps.
        /// </summary>
        public ILDomainMaps GetDomainMappingsByTypeAndCategory(DomainMappingTypes MappingType, string DomainName, RepositoryQueryResultArgs QueryResultArgs)
        {
            string sqlString = "Select * from DomainMap where ItemType=" + Convert.ToInt32(MappingType);
            sqlString = sqlString + @" AND DomainName='" + DomainName + "'";
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
            {
                sqlString = sqlString + " AND Deleted ='1'";

            }
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
            {
                sqlString = sqlString + " AND Deleted ='0'";

            }
            sqlString = sqlString + " ORDER BY DomainName";
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString);
            ILDomainMaps m = new ILDomainMaps();
            return ModelHydration.Hydrate(m, ds);
        }
        /// <summary>
        /// Root types are those with hasparent='0'; the same query as GetRootObjectTypesDetail.
        /// </summary>
        public ObjectTypes GetRootObjectTypesCategories(RepositoryQueryResultArgs QueryResultArgs)
        {
            string sqlString = "Select * from ObjectTypes where hasparent ='0'";
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
            {
                sqlString = sqlString + " AND Deleted ='1'";

            }
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
            {
                sqlString = sqlString + " AND Deleted ='0'";

            }
            sqlString = sqlString + " ORDER BY ObjectType";
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString);
            ObjectTypes objectTypes = new ObjectTypes();

            return ModelHydration.Hydrate(objectTypes, ds);

        }
        /// <summary>
        /// Retrieves all of the object types that have no parent
        /// </summary>
        /// <returns></returns>
        public ObjectTypes GetRootObjectTypesDetail(RepositoryQueryResultArgs QueryResultArgs)
        {
            // Same filter as GetRootObjectTypesCategories.
            string sqlString = "Select * from ObjectTypes where hasparent ='0'";
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
            {
                sqlString = sqlString + " AND Deleted ='1'";

            }
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
            {
                sqlString = sqlString + " AND Deleted ='0'";

            }
            sqlString = sqlString + " ORDER BY ObjectType";
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString);
            ObjectTypes objectTypes = new ObjectTypes();

            return ModelHydration.Hydrate(objectTypes, ds);

        }
        /// <summary>
        /// Retreives all of the object types whose parent key corresponds to the passed value
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ObjectTypes GetObjectTypesByParentID(string id, RepositoryQueryResultArgs QueryResultArgs)
        {
            // One query fetches the child type ids, then each child is loaded through
            // GetObjectType, which runs two more queries per id.
            string[] typesarray = GetTypesHierarchy(id, QueryResultArgs);
            ObjectTypes objectTypes = new ObjectTypes();

            foreach (string aType in typesarray)
            {
                ObjectType tObj = GetObjectType(Convert.ToInt32(aType));
                objectTypes.Add(tObj);
            }
            return objectTypes;
        }
        /// <summary>
        /// Fills the parent id and parent GUID of the object type from the type hierarchy
        /// </summary>
        public void GetObjectTypeHierarchyParentAttributes(ref ObjectType oType)
        {
            // Get the parent objecttypeid and the parentId
            DataSet ds = _dbManager.ExecuteDataSet(CommandType.Text, "Select * from ObjectTypesHierarchy Where ObjectTypeId = " + oType.ID);
            // Only the first hierarchy row is used, so a type linked under several parents reports
            // one of them; a type with no row keeps its current ParentId and ParentGUID.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                oType.ParentId = Convert.ToInt32(dr["ParentId"]);
                oType.ParentGUID = dr["ParentGUID"].ToString();

            }
        }
        /// <summary>
        /// Returns the ObjectType column, which holds the type's name; the object insert methods
        /// use it to fill the denormalized ObjectTypeName column.
        /// </summary>
        public string GetObjectTypeDescription(long objectTypeID)
        {
            string sqlString = "select ObjectType from ObjectTypes where ObjectTypeId =" + objectTypeID;
            return SqlOLEDBHelper.DBToString(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString));


        }
        /// <summary>
        /// Returns the free-text MetadataDescription of the type with this type id.
        /// </summary>
        public string GetObjectTypeMetadataDescription(long objectTypeID)
        {
            string sqlString = "select MetadataDescription from ObjectTypes where ObjectTypeId =" + objectTypeID;
            return SqlOLEDBHelper.DBToString(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString));


        }
        /// <summary>
        /// Same as the id overload but keyed by the type's GUID.
        /// </summary>
        public string GetObjectTypeMetadataDescription(string GUID)
        {
            string sqlString = "select MetadataDescription from ObjectTypes where GUID= '" + GUID + "'";
            return SqlOLEDBHelper.DBToString(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString));


        }
        /// <summary>
        /// Name of the type with this GUID, read from the ObjectType column.
        /// </summary>
        public string GetObjectTypeName(string GUID)
        {
            string sqlString = "select ObjectType from ObjectTypes where GUID= '" + GUID + "'";
            return SqlOLEDBHelper.DBToString(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString));


        }
        /// <summary>
        /// This overload matches on Serogate, the row key, not on ObjectTypeId;
        /// GetObjectTypeNameFromObjectTypeID below matches on the type id.
        /// </summary>
        public string GetObjectTypeName(long ID)
        {
            string sqlString = "select ObjectType from ObjectTypes where Serogate= " + ID;
            return SqlOLEDBHelper.DBToString(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString));


        }
        /// <summary>
        /// Name of the type matched by ObjectTypeID, the id used elsewhere in objects and hierarchy
        /// rows.
        /// </summary>
        public string GetObjectTypeNameFromObjectTypeID(long ObjectTypeID)
        {
            string sqlString = "select ObjectType from ObjectTypes where ObjectTypeID= " + ObjectTypeID;
            return SqlOLEDBHelper.DBToString(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString));
        }
        /// <summary>
        /// Gets from the object types hierarchy table the child objecttypeids of the parentid passed
        /// </summary>
        /// <param name="parentid"></param>
        /// <returns>array of ids</returns>
        public string[] GetTypesHierarchy(string parentid, RepositoryQueryResultArgs QueryResultArgs)
        {

            // parentid is placed in the SQL text unquoted, so it must be a numeric string.
            string sqlString = "select ObjectTypeId from ObjectTypesHierarchy where ParentId=" + parentid;
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
            {
                sqlString = sqlString + " AND Deleted ='1'";

            }
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
            {
                sqlString = sqlString + " AND Deleted ='0'";

            }
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString);

            return Utility.GetArray(ds, "ObjectTypeId");

        }
        /// <summary>
        /// Gets the unique objecttypeids for description generter purposes
        /// </summary>
        /// <param name="DataSourceName"></param>
        /// <param name="CatalogName"></param>
        /// <param name="Parent"></param>
        /// <returns></returns>
        public int[] GetDistinctObjectTypeIds(string DataSourceName, string CatalogName, string Parent)
        {
            // The parent filter is added only when Parent is non-empty, widening the result to the
            // whole catalog otherwise.
            string sqlString = "select distinct ObjectType from MetadataOrganicObjects where MetadataCatalogName='" + CatalogName;
            sqlString = sqlString + "' AND MetadataSourceName='" + DataSourceName + "'";
            if (Parent != null && Parent.Length > 0)
            {
                sqlString = sqlString + " AND Parent='" + Parent + "'";
            }
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString);
            return PopulateObjectTypeIDs(ds);
        }
        /// <summary>
        /// Reads the objecttype column of the first table into an array of ids
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public int[] PopulateObjectTypeIDs(DataSet ds)
        {
            // The array is sized from the row count and filled in row order. Example: rows with
            // objecttype 3 and 7 give [3, 7]. The lower-case column name still resolves because
            // DataRow column lookup falls back to a case-insensitive match.
            int[] at = new int[ds.Tables[0].Rows.Count];
            int i = 0;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                at[i] = Convert.ToInt32(dr["objecttype"]);
                i += 1;

            }
            return at;
        }
        /// <summary>
        /// Gets the objecttype object using the objecttypeid
        /// </summary>
        /// <param name="objectTypeId"></param>
        /// <returns></returns>
        public ObjectType GetObjectType(long objectTypeId)
        {
            // Returns null when no type has this id.
            string sqlString = "select * from ObjectTypes where ObjectTypeId=" + objectTypeId;
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString);
            ObjectType ot = new ObjectType();

            if (ds.Tables[0].Rows.Count > 0)
            {
                // ID is set before the hierarchy lookup because that query filters on oType.ID;
                // hydration then fills the rest from the row.
                ot.ID = objectTypeId;
                GetObjectTypeHierarchyParentAttributes(ref ot);
                return ModelHydration.Hydrate(ot, ds.Tables[0].Rows[0]);
            }
            else
                return null;
        }

        public ObjectType GetObjectType(string ObjectTypeName)
        {
            // Looks the type up by its name and hydrates the first match; null when none.
            string sqlString = "select * from ObjectTypes where ObjectType='" + ObjectTypeName + "'";
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString);
            ObjectType ot = new ObjectType();

            if (ds.Tables[0].Rows.Count > 0)
            {
                GetObjectTypeHierarchyParentAttributes(ref ot);
                return ModelHydration.Hydrate(ot, ds.Tables[0].Rows[0]);
            }
            else
                return null;
        }
        public ObjectType GetObjectType(string GUID, bool Federated)
        {
            // Looks the type up by its GUID and hydrates the first match; null when none.
            string sqlString = "select * from ObjectTypes where GUID='" + GUID + "'";
            ObjectType ot = new ObjectType();
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString);
            if (ds.Tables[0].Rows.Count > 0)
            {
                GetObjectTypeHierarchyParentAttributes(ref ot);
                return ModelHydration.Hydrate(ot, ds.Tables[0].Rows[0]);
            }
            else
                return null;
        }


        /// <summary>
        /// Row key (Serogate) of the type with this type id, read through ExecuteScalar and
        /// converted with Convert.ToInt64.
        /// </summary>
        public long GetObjectTypeSerogate(long objectTypeId)
        {
            string sqlString = "select Serogate from ObjectTypes where ObjectTypeId=" + objectTypeId;
            return Convert.ToInt64(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString)); ;

        }
        /// <summary>
        /// Row key of the type with this name.
        /// </summary>
        public long GetObjectTypeSerogate(string objectTypeName)
        {
            string sqlString = "select Serogate from ObjectTypes where ObjectType='" + objectTypeName + "'";
            return Convert.ToInt64(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString)); ;

        }
        /// <summary>
        /// Type id of the type with this name, the id used in objects and hierarchy rows.
        /// </summary>
        public long GetObjectTypeId(string objectTypeName)
        {
            string sqlString = "select ObjectTypeId from ObjectTypes where ObjectType='" + objectTypeName + "'";
            return Convert.ToInt64(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString)); ;

        }
        /// <summary>
        /// Type id of the type with this GUID.
        /// </summary>
        public long GetObjectTypeIdFromGUID(string GUID)
        {
            string sqlString = "select ObjectTypeId from ObjectTypes where GUID='" + GUID + "'";
            return Convert.ToInt64(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString)); ;

        }

        public MetadataSources GetRootMetadataSourcesByDomain(string DomainName, RepositoryQueryResultArgs QueryResultArgs)
        {
            // Sources are linked to domains through DomainMap rows whose ItemId is the source's
            // Serogate and whose ItemType is MetadataSource; the deleted filter applies to both
            // tables.
            string sqlString = "Select * From MetadataSources A, DomainMap B";
            sqlString = sqlString + " WHERE A.Serogate=B.ItemId";
            sqlString = sqlString + " AND B.ItemType=" + (int)DomainMappingTypes.MetadataSource;
            sqlString = sqlString + @" AND B.DomainName='" + DomainName + "'";
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
            {
                sqlString = sqlString + " AND A.Deleted ='1'";
                sqlString = sqlString + " AND B.Deleted ='1'";
            }
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
            {
                sqlString = sqlString + " AND A.Deleted ='0'";
                sqlString = sqlString + " AND B.Deleted ='0'";
            }
            sqlString = sqlString + " ORDER BY A.MetadataSource";
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString);
            MetadataSources sources = new MetadataSources();
            return ModelHydration.Hydrate(sources, ds);



        }

        public MetadataSources GetMetadataSources(RepositoryQueryResultArgs QueryResultArgs)
        {
            // Same deleted-mode handling as GetObjectTypes: only one WHERE clause can be appended.
            string sqlString = "select * from MetadataSources";
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
            {
                sqlString = sqlString + " WHERE Deleted ='1'";

            }
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
            {
                sqlString = sqlString + " WHERE Deleted ='0'";

            }
            sqlString = sqlString + " ORDER BY MetadataSource";
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString);
            MetadataSources sources = new MetadataSources();
            return ModelHydration.Hydrate(sources, ds);



        }
        public Catalogs GetMetadataCatalogs(RepositoryQueryResultArgs QueryResultArgs)
        {
            // All catalogs across sources with the shared deleted filtering, ordered by catalog
            // name.
            string sqlString = "select * from MetadataCatalogs";

            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
            {
                sqlString = sqlString + " WHERE Deleted ='1'";

            }
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
            {
                sqlString = sqlString + " WHERE Deleted ='0'";

            }
            sqlString = sqlString + " ORDER BY MetadataCatalog";
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString);
            Catalogs catalogs = new Catalogs();

            return ModelHydration.Hydrate(catalogs, ds);


        }
        public Catalogs GetMetadataCatalogs(string MetadataSourceName, RepositoryQueryResultArgs QueryResultArgs)
        {
            // Catalogs of one source, with the deleted filter appended with AND.
            string sqlString = "select * from MetadataCatalogs where MetadataSource = '" + MetadataSourceName + "'";
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
            {
                sqlString = sqlString + " AND Deleted ='1'";

            }
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
            {
                sqlString = sqlString + " AND Deleted ='0'";

            }
            sqlString = sqlString + " ORDER BY MetadataCatalog";
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString);
            Catalogs catalogs = new Catalogs();

            return ModelHydration.Hydrate(catalogs, ds);

        }
        public Catalog GetMetadataCatalog(string MetadataSourceName, string MetadataCatalogName)
        {
            // Exact match on source and catalog name; UpdateCatalog and UpdateCatalogLite use this
            // to find the existing key and GUIDs.
            string sqlString = "select * from MetadataCatalogs where MetadataSource = '" + MetadataSourceName + "' AND MetadataCatalog = '" + MetadataCatalogName + "'";
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString);
            Catalog catalog = new Catalog();

            if (ds.Tables[0].Rows.Count > 0)
            {

                return ModelHydration.Hydrate(catalog, ds.Tables[0].Rows[0]);
            }
            else
                return null;

        }
        public Catalog GetMetadataCatalog(long Id)
        {
            // Looks the catalog up by its row key; null when absent.
            string sqlString = "select * from MetadataCatalogs where Serogate =" + Id;
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString);
            Catalog catalog = new Catalog();

            if (ds.Tables[0].Rows.Count > 0)
            {

                return ModelHydration.Hydrate(catalog, ds.Tables[0].Rows[0]);
            }
            else
                return null;

        }
        /// <summary>
        /// On an exception the error is logged and whatever sources were added before the failure
        /// are returned.
        /// </summary>
        public MetadataSources GetMetadataSourcesDetail(RepositoryQueryResultArgs QueryResultArgs)
        {
            MetadataSources sources = new MetadataSources();
            try
            {
                //Fetch all the metadata sources and all the catalogs
                MetadataSources ms = GetMetadataSources(QueryResultArgs);
                Catalogs catalogs = GetMetadataCatalogs(QueryResultArgs);

                sources = new MetadataSources();

                // Every catalog is compared with every source by name, so the work grows with
                // sources times catalogs; catalogs whose source is missing from the list are
                // dropped.
                foreach (MetadataSource d in ms)
                {
                    foreach (Catalog cat in catalogs)
                    {
                        if (cat.MetadataSourceName == d.Name)
                        {
                            //Load the root object types of the catalog
                            TaxonomyManager taxman = new TaxonomyManager();
                            // A new TaxonomyManager is created for each matching catalog to load
                            // its root object types.
                            ObjectTypes ots = taxman.GetMetadataCatalogRootObjectTypes(cat.MetadataSourceName, cat.MetadataCatalogName, QueryResultArgs);
                            if (ots != null)
                                foreach (ObjectType ot in ots)
                                {
                                    // Each root type is tagged with the catalog and source it was
                                    // loaded under before being attached.
                                    ot.TaxonomyParentCatalog = cat.MetadataCatalogName;
                                    ot.TaxonomyParentDataSource = cat.MetadataSourceName;
                                    cat.CatalogObjectTypes.Add(ot);
                                }

                            d.MetadataCatalogs.Add(cat);
                        }
                    }

                    sources.Add(d);
                }

                return sources;


            }

            catch (Exception e)
            {
                ErrorLogger.WriteError(e);
                CriticalErrorHandler(e, "Repository.GetMetadataSourcesDetail");
                return sources;
            }

        }


        /// <summary>
        /// Same source-to-catalog grouping as GetMetadataSourcesDetail but without loading object
        /// types.
        /// </summary>
        public MetadataSources GetMetadataSourcesCatalogs(RepositoryQueryResultArgs QueryResultArgs)
        {
            MetadataSources sources = new MetadataSources();
            try
            {


                MetadataSources ms = GetMetadataSources(QueryResultArgs);
                Catalogs catalogs = GetMetadataCatalogs(QueryResultArgs);

                sources = new MetadataSources();

                //For each metadata source
                foreach (MetadataSource d in ms)
                {
                    foreach (Catalog c in catalogs)
                    {
                        if (c.MetadataSourceName == d.Name)
                        {
                            d.MetadataCatalogs.Add(c);

                        }
                    }


                    sources.Add(d);

                }

                return sources;


            }

            catch (Exception e)
            {
                CriticalErrorHandler(e, "Repository.GetMetadataSourcesCatalogs");
                return sources;
            }

        }

        public int GetCatalogObjectsCount(string MetadataSource, string MetadataCatalog)
        {

            try
            {
                // Counts every object row of the catalog, deleted or not, since no Deleted filter
                // is applied; 0 is returned on error.
                string sqlString = "Select count(serogate) from MetadataOrganicObjects WHERE MetadataCatalog='" + MetadataCatalog + "' AND MetadataSource='" + MetadataSource + "'";
                object cnt = SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString);
                return Convert.ToInt32(cnt);
            }

            catch (Exception e)
            {
                CriticalErrorHandler(e, "Repository.GetCatalogObjectsCount");
                return 0;
            }
        }

        public Links GetFileScanPathsDetail(string datasource, string catalog)
        {


            Links urls = new Links();
            // Scan URLs of one catalog hydrated into Links; GetFileScanPaths returns the same rows
            // as plain strings.
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, "Select * from OrganicUrls where MetadataSourceName='" + datasource + "' AND MetadataCatalogName= '" + catalog + "'");
            return ModelHydration.Hydrate(urls, ds);


        }
        public string[] GetFileScanPaths(string datasource, string catalog)
        {


            // Returns the URL column of the catalog's scan URL rows as a string array.
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, "Select * from OrganicUrls where MetadataSourceName='" + datasource + "' AND MetadataCatalogName= '" + catalog + "'");
            return Utility.GetArray(ds, "URL");


        }

        public Links GetFileScanTypes(string datasource, string catalog)
        {


            Links urls = new Links();
            // File-type rows are hydrated into a Links collection, the same container type used
            // for URLs.
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, "Select * from OrganicFileTypes where MetadataSourceName='" + datasource + "' AND MetadataCatalogName= '" + catalog + "'");
            return ModelHydration.Hydrate(urls, ds);


        }
        public string[] GetFileScanExtensions(string datasource, string catalog)
        {


            // Returns the FileType column of the catalog's file-type rows.
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, "Select * from OrganicFileTypes where MetadataSourceName='" + datasource + "' AND MetadataCatalogName= '" + catalog + "'");
            return Utility.GetArray(ds, "FileType");


        }



        public string[] GetFileScanProfileDetail(string profilename)
        {


            // File types of a named scan profile as strings; UpdateScanProfile writes one row per
            // type.
            DataSet ds = DAL.FetchScanProfileDetail(profilename);

            return Utility.GetArray(ds, "FileType");


        }
        public string[] GetFileScanProfileNames()
        {


            // FetchScanProfileNames is a property of the DAL, read here without a call.
            DataSet ds = DAL.FetchScanProfileNames;

            return Utility.GetArray(ds, "ProfileName");


        }
        public ArrayList GetSnapShotTimes()
        {
            // Distinct snapshot values are parsed into DateTime objects and then sorted in memory
            // with GeneralComparer; null is returned when there are no snapshots.
            string sqlString = "SELECT DISTINCT Snapshot From MetadataObjectsMart order by snapshot desc";
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString);
            if (ds.Tables[0].Rows.Count > 0)
            {
                ArrayList aL = new ArrayList();
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    aL.Add(SqlOLEDBHelper.DBToDateTime(dr["SnapShot"].ToString().Trim()));
                }
                aL.Sort(new GeneralComparer(true, ""));
                return aL;
            }
            else
                return null;


        }


        public MetadataSource GetMetadataSource(string DataSource)
        {


            // Looks a source up by name and hydrates the first row; null when absent.
            DataSet ds = DAL.FetchDataSource(DataSource);
            MetadataSource defMeta = new MetadataSource();
            if (ds.Tables[0].Rows.Count > 0)
            {

                return ModelHydration.Hydrate(defMeta, ds.Tables[0].Rows[0]);
            }
            else
                return null;

        }
        public MetadataSource GetMetadataSource(long Id)
        {


            // Looks a source up by key; null when absent.
            DataSet ds = DAL.FetchDataSource(Id);
            MetadataSource defMeta = new MetadataSource();
            if (ds.Tables[0].Rows.Count > 0)
            {

                return ModelHydration.Hydrate(defMeta, ds.Tables[0].Rows[0]);
            }
            else
                return null;

        }
        public Category GetCategory(long Id)
        {

            Category c = new Category();
            // The category must exist: the first row is read without a count check, so an unknown
            // id fails when Rows[0] is accessed.
            string sqlString = String.Format("select * from Categories where CategoryId ={0}", Id);
            DataSet ds = _dbManager.ExecuteDataSet(CommandType.Text, sqlString);
            return ModelHydration.Hydrate(c, ds.Tables[0].Rows[0]);
        }
        public int GetNewTypeID()
        {
            // Returns a unique ID for a new object type

            string sqlString = "Select ObjectTypeId from ObjectTypes Order By ObjectTypeId desc";
            // The scalar is the first column of the first row, which with descending order is the
            // highest type id; one is added. Example: ids 3, 17, 41 give 42. This is separate from
            // the Serogates counter used for row keys.
            return SqlOLEDBHelper.DBToInt32(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString)) + 1;
        }
        public void AgeOff(int numDays)
        {
            // Snapshots older than numDays days are removed; getdate() minus a number subtracts
            // that many days. Example: numDays 30 deletes every snapshot dated more than 30 days
            // before now.
            string sqlString = "delete FROM  MetadataObjectsMart where CAST(SnapShot AS datetime) < getdate()- " + numDays;
            SqlOLEDBHelper.ExecuteNonQ(sqlString, ConfigurationRunningValues.RepositoryConnectionString);
        }



        public VersionInfo GetRepositoryVersionInfo()
        {


            // Returns the repository's version row, or null when the table is empty.
            DataSet ds = DAL.FetchRepositoryVersion();
            VersionInfo defMeta = new VersionInfo();
            if (ds.Tables[0].Rows.Count > 0)
            {

                return ModelHydration.Hydrate(defMeta, ds.Tables[0].Rows[0]);
            }
            else
                return null;
        }
        public VersionInfo GetRepositoryVersionInfo(string ConnectionString)
        {


            // Reads the version row of the repository at the given connection string rather than
            // the configured one.
            DataSet ds = DAL.FetchRepositoryVersion(ConnectionString);
            VersionInfo defMeta = new VersionInfo();
            if (ds.Tables[0].Rows.Count > 0)
            {

                return ModelHydration.Hydrate(defMeta, ds.Tables[0].Rows[0]);
            }
            else
                return null;
        }

         public LineageCategory GetLineageCategory(long ParentLineageMapId, RepositoryQueryResultArgs QueryResultArgs)
        {


            // First lineage category row under the given parent map id, or null.
            DataSet ds = DAL.FetchLineageCategory(ParentLineageMapId, QueryResultArgs);
            LineageCategory defMeta = new LineageCategory();
            if (ds.Tables[0].Rows.Count > 0)
            {

                return ModelHydration.Hydrate(defMeta, ds.Tables[0].Rows[0]);
            }
            else
                return null;
        }
         public LineageCategory GetLineageCategory(string LineageCategoryName, RepositoryQueryResultArgs QueryResultArgs)
         {
             // Lookup by name; UpdateLineageCategory uses it to skip inserting a name that already
             // exists.
             DataSet ds = DAL.FetchLineageCategory(LineageCategoryName, QueryResultArgs);
             LineageCategory defMeta = new LineageCategory();
             if (ds.Tables[0].Rows.Count > 0)
             {

                 return ModelHydration.Hydrate(defMeta, ds.Tables[0].Rows[0]);
             }
             else
                 return null;
         }
         public LineageCategories GetLineageCategories(RepositoryQueryResultArgs QueryResultArgs)
         {
             // An empty result returns null rather than an empty collection.
             DataSet ds = DAL.FetchLineageCategories(QueryResultArgs);
             LineageCategories defMetas = new LineageCategories();
             if (ds.Tables[0].Rows.Count > 0)
             {
                 return ModelHydration.Hydrate(defMetas, ds);
             }
             else
                 return null;
         }
         public Vocabularies GetVocabularies(DomainMappingTypes domainMappingTypes, long ItemId)
         {
             // Vocabulary terms assigned to one item of the given mapping type.
             DataSet ds = DAL.FetchMetadataVerbs(domainMappingTypes, ItemId);
             Vocabularies vocabularies = new Vocabularies();

             return ModelHydration.Hydrate(vocabularies, ds);
         }
         public Vocabularies GetVocabularies(DomainMappingTypes domainMappingTypes)
         {
             // All vocabulary terms for the mapping type, returned as a collection that is empty
             // when none exist.
             DataSet ds = DAL.FetchMetadataVerbs(domainMappingTypes);
             Vocabularies vocabularies = new Vocabularies();

             return ModelHydration.Hydrate(vocabularies, ds);
         }

        #endregion

        #region InsertRoutines

         public void SelfRegister()
         {
             DataSet ds;
             // A machine already registered returns at once, so repeated calls add no second row
             // for the same machine name.
             ds = _dbManager.ExecuteDataSet(CommandType.Text, String.Format("Select * from RemoteFeature where MachineName='{0}'", System.Environment.MachineName));
             if (ds.Tables[0].Rows.Count > 0)
                 return;
             // GetNextKey is evaluated while the string is formatted, so a key is consumed from
             // the counter; every feature flag of the new row starts as '0'.
             string sqlString = String.Format(@"INSERT INTO REMOTEFEATURE  
                    (Serogate,MachineName,AutoScanner,DataDictionary,Launchscan,ManualScan,ObjectModeler,
                    CreateSubjectArea,CreateCatalogs) VALUES ({0},'{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}')", GetNextKey, System.Environment.MachineName.ToString(), "0", "0", "0", "0", "0", "0", "0", "0");
             _dbManager.ExecuteNonQuery(CommandType.Text, sqlString);

         }

        /// <summary>
        /// Keys of the map are item ids and values are vocabulary ids. Every existing assignment of
        /// each item is deleted before any insert runs, so an item ends with exactly the one
        /// assignment given here.
        /// </summary>
        public void UpdateControlledVocabularyVerbs(DomainMappingTypes DomainMappingType, Dictionary<long, long> VocabularyTermToItemMap)
        {
            foreach (KeyValuePair<long, long> entry in VocabularyTermToItemMap)
            {
                DbManager.ExecuteNonQuery(CommandType.Text, String.Format("Delete From VocabularyAssign WHERE DomainMappingType={0} AND ItemId={1}", Convert.ToInt32(DomainMappingType), entry.Key));

            }
            foreach (KeyValuePair<long, long> entry in VocabularyTermToItemMap)
            {

                // Each insert draws its own MapId from GetNextKey; Deleted is written as '0'.
                DbManager.ExecuteNonQuery(CommandType.Text, String.Format(@"Insert into VocabularyAssign(MapId,DomainMappingType,VocabularyId,ItemId,LastUpdated,ChangedBy,Deleted)
                    VALUES({0},{1},{2},{3},'{4}','{5}','{6}')", GetNextKey, Convert.ToInt32(DomainMappingType), entry.Value, entry.Key, DateTime.Now, CURRENT_USER_NAME, '0'));

            }
        }

        public void UpdateTypeHierarchy(long ParentID, long ChildID, string ParentGUID)
        {

            string sql;
            long sKey;
            // A key of 0 means no hierarchy row links this parent and child yet, so one is
            // inserted; an existing link is left untouched.
            sKey = DAL.FetchHierarchySerogate(ParentID, ChildID);

            if (sKey == 0)
            {

                sql = "INSERT INTO ObjectTypesHierarchy(Serogate, ParentId, ObjectTypeId,Deleted,ParentGUID) VALUES(" + GetNextKey + ", " + ParentID + "," + ChildID + "," + '0' + ",'" + ParentGUID + "')";
                SqlOLEDBHelper.ExecuteNonQ(sql, ConfigurationRunningValues.RepositoryConnectionString);

            }
            // HasChildren on the parent is set to '1' whether or not a row was inserted;
            // ReconcileObjectTypes is what later resets it.
            sql = "Update ObjectTypes SET HasChildren='1' WHERE ObjectTypeId=" + ParentID;
            SqlOLEDBHelper.ExecuteNonQ(sql, ConfigurationRunningValues.RepositoryConnectionString);


        }
        public void UpdateScanProfile(string FileType, string ProfileName)
        {
            // Saving a profile replaces it: all its rows are removed first, so the profile ends
            // with exactly the types passed here.
            RemoveScanProfile(ProfileName);
            OleDbCommand cmd = new OleDbCommand();
            cmd.CommandText = "INSERT INTO OrganicFileTypesProfile(FileType, ProfileName, Serogate) VALUES (?, ?, ?)";
            cmd.Parameters.Add(new OleDbParameter("FileType", OleDbType.VarWChar, 10, "FileType"));
            cmd.Parameters.Add(new OleDbParameter("ProfileName", OleDbType.VarWChar, 35, "ProfileName"));
            cmd.Parameters.Add(new OleDbParameter("Serogate", OleDbType.Decimal, 0, ParameterDirection.Input, false, ((System.Byte)(18)), ((System.Byte)(0)), "Serogate", DataRowVersion.Current, null));
            // Split on commas with no trimming. Example: "txt, csv" yields "txt" and " csv", the
            // second keeping its leading space.
            string[] fta = FileType.Split(new char[] { ',' });
            foreach (string a in fta)
            {

                // The same command object is reused, with only the parameter values changed per
                // row; each row gets a fresh key from GetNextKey.
                cmd.Parameters["FileType"].Value = a;
                cmd.Parameters["ProfileName"].Value = ProfileName;
                cmd.Parameters["Serogate"].Value = GetNextKey.ToString().Trim();
                SqlOLEDBHelper.ExecuteNonQ(cmd, ConfigurationRunningValues.RepositoryConnectionString);
            }

        }

        public void UpdateURLS(string[] arURLs, string szDatasource, string szCatalog, string[] FileTypesArray)
        {
            //delete urls for this catlog
            string sqlString = "delete from OrganicUrls where MetadataCatalog = '" + szCatalog + "'  AND MetadataSource = '" + szDatasource + "'";
            // All URLs of this catalog are deleted first and then re-inserted from arURLs, so the
            // call replaces the URL list.
            SqlOLEDBHelper.ExecuteNonQ(sqlString, ConfigurationRunningValues.RepositoryConnectionString);

            //delete extentions for this catlog
            sqlString = " delete from OrganicFileTypes where MetadataCatalog = '" + szCatalog + "'  AND MetadataSource = '" + szDatasource + "'";
            // File types are replaced the same way from FileTypesArray.
            SqlOLEDBHelper.ExecuteNonQ(sqlString, ConfigurationRunningValues.RepositoryConnectionString);

            sqlString = "";
            OleDbCommand sqlCommand = new OleDbCommand();
            sqlCommand.CommandText = "INSERT INTO OrganicUrls(Serogate, MetadataSource, MetadataCatalog, URL) VALUES (?, ?, ?, ?)";
            sqlCommand.Parameters.Add(new OleDbParameter("Serogate", OleDbType.Decimal, 0, ParameterDirection.Input, false, ((System.Byte)(18)), ((System.Byte)(0)), "Serogate", DataRowVersion.Current, null));
            sqlCommand.Parameters.Add(new OleDbParameter("MetadataSource", OleDbType.VarWChar, 128, "MetadataSource"));
            sqlCommand.Parameters.Add(new OleDbParameter("MetadataCatalog", OleDbType.VarWChar, 35, "MetadataCatalog"));
            sqlCommand.Parameters.Add(new OleDbParameter("URL", OleDbType.VarWChar, 600, "URL"));

            // One command object, parameter values changed per URL; OleDb binds the four "?"
            // markers by position in the order the parameters were added.
            foreach (string aurl in arURLs)
            {
                sqlCommand.Parameters["Serogate"].Value = GetNextKey;
                sqlCommand.Parameters["MetadataSource"].Value = szDatasource;
                sqlCommand.Parameters["MetadataCatalog"].Value = szCatalog;
                sqlCommand.Parameters["URL"].Value = aurl;
                SqlOLEDBHelper.ExecuteNonQ(sqlCommand, ConfigurationRunningValues.RepositoryConnectionString);

            }
            sqlCommand = new OleDbCommand();
            sqlCommand.CommandText = "INSERT INTO OrganicFileTypes(Serogate, MetadataSource, MetadataCatalog, FileType) VALUES (?, ?, ?, ?)";
            sqlCommand.Parameters.Add(new OleDbParameter("Serogate", OleDbType.Decimal, 0, ParameterDirection.Input, false, ((System.Byte)(18)), ((System.Byte)(0)), "Serogate", DataRowVersion.Current, null));
            // Because OleDb binds by position, this parameter only needs its name to match the
            // indexer lookup below, not the column name.
            sqlCommand.Parameters.Add(new OleDbParameter("MetadataDataSource", OleDbType.VarWChar, 128, "MetadataDataSource"));
            sqlCommand.Parameters.Add(new OleDbParameter("MetadataCatalog", OleDbType.VarWChar, 35, "MetadataCatalog"));
            sqlCommand.Parameters.Add(new OleDbParameter("FileType", OleDbType.VarWChar, 35, "FileType"));

            foreach (string atype in FileTypesArray)
            {
                sqlCommand.Parameters["Serogate"].Value = GetNextKey;
                sqlCommand.Parameters["MetadataDataSource"].Value = szDatasource;
                sqlCommand.Parameters["MetadataCatalog"].Value = szCatalog;
                sqlCommand.Parameters["FileType"].Value = atype;
                SqlOLEDBHelper.ExecuteNonQ(sqlCommand, ConfigurationRunningValues.RepositoryConnectionString);

            }

        }


        public void UpdateFileScanUrl(string MetadataSourceName, string MetadataCatalogName, string URL)
        {

            string sql = "";
            // Appends a row without checking for an existing one, so calling twice with the same
            // URL stores it twice.
            sql = "INSERT INTO OrganicUrls(Serogate, MetadataSource, MetadataCatalog, URL) VALUES(" + GetNextKey + ",'" + MetadataSourceName + "','" + MetadataCatalogName + "','" + URL + "')";
            SqlOLEDBHelper.ExecuteNonQ(sql, ConfigurationRunningValues.RepositoryConnectionString);

        }

        public void UpdateFileScanExt(string MetadataSourceName, string MetadataCatalogName, string FileType)
        {

            string sql = "";
            // Appends a file type without a duplicate check, like UpdateFileScanUrl.
            sql = "INSERT INTO OrganicFileTypes(Serogate, MetadataSource, MetadataCatalog, FileType)VALUES(" + GetNextKey + ",'" + MetadataSourceName + "','" + MetadataCatalogName + "','" + FileType + "')";
            SqlOLEDBHelper.ExecuteNonQ(sql, ConfigurationRunningValues.RepositoryConnectionString);

        }
        public long UpdateDomainMap(ILDomainMap DomainMapping)
        {
            string sqlString = "";
            long dkey = 0;

            try
            {

                // A mapping is identified by name, type, item id and parent id; a positive key
                // means it already exists.
                dkey = DAL.FetchDomainMapKey(DomainMapping.Name, Convert.ToInt32(DomainMapping.Type), DomainMapping.ItemID, DomainMapping.ParentID);
                if (dkey > 0)
                {
                    // Re-saving an existing mapping also clears its Deleted flag, so this doubles
                    // as an undelete.
                    sqlString = "UPDATE DomainMap SET LastUpdated='" + DateTime.Now.ToString() + "', ChangedBy='" + CURRENT_USER_NAME + "', Deleted='0' WHERE DomainMapID=" + dkey;
                }
                else
                {
                    dkey = GetNextKey;
                    // The new row gets the next key as DomainMapID and a fresh DomainGUID; ItemID
                    // and ParentID are converted to int.
                    sqlString = "INSERT INTO  DomainMap (DomainMapID,DomainName, ItemType, ItemId, LastUpdated, ChangedBy,Deleted,ParentCategoryID,ParentGUID,DomainGUID) VALUES(" + dkey + ",'" + DomainMapping.Name.Replace(@"'", @"''") + "', " + Convert.ToInt32(DomainMapping.Type) + ", " + Convert.ToInt32(DomainMapping.ItemID) + ", '" + DateTime.Now.ToString() + "','" + CURRENT_USER_NAME + "', '0', " + Convert.ToInt32(DomainMapping.ParentID) + ",'" + DomainMapping.Guid + "','" + Guid.NewGuid() + "')";
                }

                SqlOLEDBHelper.ExecuteNonQ(sqlString, ConfigurationRunningValues.RepositoryConnectionString);
                return dkey;
            }
            catch (Exception see)
            {
                // Failures are written through FileSystem.Write with a shortened message and
                // reported by returning 0 instead of a key.
                FileSystem.Write(234242, TruncateMessage(see.Message), "Update Domain Mapping");
                return 0;
            }



        }
        public long UpdateCategory(Category oCategory)
        {
            string sqlString = "";
            long dkey = 0;
            try
            {
                // A category is identified by name, type and parent id; a positive key means
                // update, otherwise insert.
                dkey = DAL.FetchCategoryKey(oCategory.Name, oCategory.Type, oCategory.ParentCategoryID);
                if (dkey > 0)
                {
                    // Name, Description and Comments are dereferenced for Replace, so all three
                    // must be non-null; re-saving also clears the Deleted flag.
                    sqlString = "UPDATE Categories  SET CategoryName='" + oCategory.Name.Replace(@"'", @"''") + "',  LastUpdated='" + DateTime.Now.ToString() + "',  Description='" + oCategory.Description.Replace(@"'", @"''") + "',  Comments='" + oCategory.Comments.Replace(@"'", @"''") + "',  ChangedBy='" + CURRENT_USER_NAME + "',  Deleted='0' WHERE CategoryID=" + dkey;
                }
                else
                {
                    dkey = GetNextKey;
                    // A new category gets a fresh GUID and takes its ParentGUID from the caller's
                    // object.
                    sqlString = "INSERT INTO  Categories (CategoryId,CategoryName, Description, Comments, ParentCategoryId, CategoryType,LastUpdated,ChangedBy,Deleted,GUID,ParentGUID) VALUES(" + dkey + ",'" + oCategory.Name.Replace(@"'", @"''") + "', '" + oCategory.Description.Replace(@"'", @"''") + "', '" + oCategory.Comments.Replace(@"'", @"''") + "', " + Convert.ToInt32(oCategory.ParentCategoryID) + ", " + Convert.ToInt32(oCategory.Type) + ", '" + DateTime.Now.ToString() + "', '" + CURRENT_USER_NAME + "', '0','" + Guid.NewGuid() + "','" + oCategory.ParentGUID + "')";
                }
                SqlOLEDBHelper.ExecuteNonQ(sqlString, ConfigurationRunningValues.RepositoryConnectionString);
                return dkey;

            }
            catch (Exception see)
            {
                FileSystem.Write(234242, TruncateMessage(see.Message), "Update Category");
                return 0;
            }



        }
        public long UpdateDataSource(MetadataSource metadataSource)
        {
            string sqlString = "";
            long dkey = 0;
            string tGUID;

            // A missing GUID is generated so the source row always gets one; an existing GUID is
            // kept.
            if (String.IsNullOrEmpty(metadataSource.GUID))
                tGUID = Guid.NewGuid().ToString();
            else
                tGUID = metadataSource.GUID;

            try
            {

                // Sources are matched by name only, so a second source with the same name updates
                // the first.
                dkey = DAL.FetchDataSourceKey(metadataSource.Name);
                if (dkey > 0)
                {
                    sqlString = "UPDATE MetadataSources"
                         + " SET MetadataSource='" + metadataSource.Name.Replace(@"'", @"''") + "'"
                         + " , ExtendedInfo='" + metadataSource.ExtendedInfo.Replace(@"'", @"''") + "'"
                         + " , Comments='" + metadataSource.Comments.Replace(@"'", @"''") + "',"
                         + " VersionInfo='" + metadataSource.VersionInfo.Replace(@"'", @"''") + "'"
                        + ", Description='" + metadataSource.Description.Replace(@"'", @"") + "'"
                        + ",GUID='" + tGUID + "'"
                        + ", LastUpdated='" + DateTime.Now.ToString() + "'"
                        + ", ChangedBy='" + CURRENT_USER_NAME + "'"
                        + ", Deleted='0' WHERE Serogate=" + dkey;
                }
                else
                {
                    dkey = GetNextKey;
                    // For a new source the apostrophes are stripped from the name rather than
                    // doubled. Example: "Sales'Data" is stored as "SalesData".
                    string dnm = metadataSource.Name.ToString().Replace(@"'", @"");
                    sqlString = "INSERT INTO  MetadataSources (Serogate, MetadataSource, VersionInfo, ExtendedInfo, Description, Comments, LastUpdated,ChangedBy,Deleted,GUID) VALUES(" + dkey + ",'" + dnm + "'"
                                + ",'" + metadataSource.VersionInfo.Replace(@"'", @"''") + "'"
                                + ",'" + metadataSource.ExtendedInfo.Replace(@"'", @"''") + "'"
                                + ", '" + metadataSource.Description.Replace(@"'", @"''") + "', '" + metadataSource.Comments.Replace(@"'", @"''") + "', '" + DateTime.Now.ToString() + "', '" + CURRENT_USER_NAME + "', '0','" + tGUID + "')";
                }
                SqlOLEDBHelper.ExecuteNonQ(sqlString, ConfigurationRunningValues.RepositoryConnectionString);
                return dkey;
            }
            catch (Exception see)
            {
                FileSystem.Write(234242, TruncateMessage(see.Message), "Update Metadata Source");
                return 0;
            }



        }
        public long UpdateCatalogLite(Catalog metadataCatalog)
        {
            string sqlString = "";
            long dkey = 0;
            Catalog oldCat = new Catalog();
            //Repair missing GUIDS
            oldCat = GetMetadataCatalog(metadataCatalog.MetadataSourceName, metadataCatalog.MetadataCatalogName);
            string tGUID, tPGUID;
            long tKey;
            if (oldCat != null)
            {
                tGUID = oldCat.GUID;
                tPGUID = oldCat.ParentGUID;
                tKey = oldCat.ID;

            }
            else
            {
                tGUID = String.Empty;
                tPGUID = String.Empty;
                tKey = 0;
            }

            if (String.IsNullOrEmpty(tGUID))
                tGUID = Guid.NewGuid().ToString();
            else
                tGUID = tGUID;
            // A catalog without a parent GUID takes the value DAL.FetchDataSourceChecksum returns
            // for its source name.
            if (String.IsNullOrEmpty(tPGUID))
                tPGUID = DAL.FetchDataSourceChecksum(metadataCatalog.MetadataSourceName);
            else
                tPGUID = tPGUID;

            //end repair GUIDS


            try
            {
                dkey = tKey;
                string sKey;
                sKey = "";
                string tTax;
                string tTel;
                string tRes;
                string tRec;
                string tCfD;
                string tApp;
                string tApC;
                string tTha;
                string tPOR;
                string tPCh;


                // Each flag becomes "1" or "0", and [0] below takes its single character for the
                // SQL text.
                tTax = (metadataCatalog.IsStronglyDefinedTaxonomy) ? "1" : "0";
                tTel = (metadataCatalog.Rescan) ? "1" : "0";
                tRes = (metadataCatalog.Recursive) ? "1" : "0";
                tRec = (metadataCatalog.CheckForDeletionsOnRescan) ? "1" : "0";
                tCfD = (metadataCatalog.RequiresApproval) ? "1" : "0";
                tApp = (metadataCatalog.AutoApproveChanges) ? "1" : "0";
                tApC = (metadataCatalog.UseThesuarus) ? "1" : "0";
                tTha = (metadataCatalog.PurgeDeletedOnRescan) ? "1" : "0";
                tPOR = (metadataCatalog.PurgeChangeHistoryOnRescan) ? "1" : "0";
                tPCh = (metadataCatalog.AllowRepeatingTypesinTaxonomy) ? "1" : "0";
                // On an existing catalog only description, comments, the taxonomy flag, audit
                // columns and GUIDs are written; every other setting keeps its stored value.
                if (dkey > 0)
                {
                    {
                        if (sKey.Length <= 0)
                            sKey = " ";
                        sqlString = "UPDATE MetadataCatalogs SET  Description = '" + metadataCatalog.Description + "', Comments = '" + metadataCatalog.Comments + "', IsStronglyDefinedTaxonomy= '" + tTax[0] + "', LastUpdated='" + DateTime.Now.ToString() + "', ChangedBy='" + CURRENT_USER_NAME + "', Deleted='0', GUID = '" + tGUID + "', ParentMetadataSourceGUID = '" + tPGUID + "' WHERE Serogate = " + dkey;

                    }


                }

                else
                {
                    string dnm = metadataCatalog.Name.ToString().Replace(@"'", @"");
                    dkey = GetNextKey;

                    // A new catalog row receives all settings; the key column is written as an
                    // empty string because sKey stays "".
                    sqlString = "INSERT INTO  MetadataCatalogs (Serogate,MetadataSource,MetadataCatalog,Description, Comments, Provider , VersionInfo , Category , Rescan, Recursive , CheckForDeletions , RequireApproval, AutoApprove, UseThesaurus, PurgeOrgDeleted, PurgeChanges, InferTaxonomy, IsStronglyDefinedTaxonomy, ChangeRetention, CatalogSteward , Telephone , Email, szKey ,LastUpdated, ChangedBy, Deleted,ObjectType,DefaultPublicationMode,PublicationMode,GUID,ParentMetadataSourceGUID) VALUES(" + dkey + ",'" + metadataCatalog.MetadataSourceName + "','" + metadataCatalog.MetadataCatalogName + "','"
                            + metadataCatalog.Description + "','" + metadataCatalog.Comments + "','"
                            + metadataCatalog.Provider + "','" + metadataCatalog.ExtendedVersionInfo + "','" + metadataCatalog.Category + "','"
                            + tTel[0] + "','" + tRes[0] + "','" + tRec[0] + "','" + tCfD[0]
                            + "','" + tApp[0] + "','" + tApC[0] + "','" + tTha[0] + "','" + tPOR[0] + "','" + tPCh[0] + "','" + tTax[0] + "'," + metadataCatalog.ChangeRetention + ",'" + metadataCatalog.DataSteward + "','" + metadataCatalog.Phone + "','" + metadataCatalog.Email + "','"
                            + sKey + "','" + DateTime.Now.ToString() + "','" + CURRENT_USER_NAME + "','0'," + metadataCatalog.ObjectTypeID + ",'" + (int)metadataCatalog.DefaultPublicationMode + "','" + (int)metadataCatalog.PublicationMode + "','" + tGUID + "','" + tPGUID + "')";
                }
                SqlOLEDBHelper.ExecuteNonQ(sqlString, ConfigurationRunningValues.RepositoryConnectionString);
                return dkey;

            }
            catch (Exception see)
            {
                // Failures are logged through FileSystem.Write and reported as key 0.
                FileSystem.Write(234242, TruncateMessage(see.Message), "Update Metadata Catalog Lite");
                return 0;
            }



        }
        public long UpdateCatalog(Catalog metadataCatalog)
        {
            string sqlString = "";
            long dkey = 0;
            Catalog oldCat = new Catalog();
            //Repair missing GUIDS
            oldCat = GetMetadataCatalog(metadataCatalog.MetadataSourceName, metadataCatalog.MetadataCatalogName);
            string tGUID, tPGUID;
            long tKey;
            if (oldCat != null)
            {
                tGUID = oldCat.GUID;
                tPGUID = oldCat.ParentGUID;
                tKey = oldCat.ID;

            }
            else
            {
                tGUID = String.Empty;
                tPGUID = String.Empty;
                tKey = 0;
            }

            if (String.IsNullOrEmpty(tGUID))
                tGUID = Guid.NewGuid().ToString();
            else
                tGUID = tGUID;
            if (String.IsNullOrEmpty(tPGUID))
                tPGUID = DAL.FetchDataSourceChecksum(metadataCatalog.MetadataSourceName);
            else
                tPGUID = tPGUID;

            //end repair GUIDS


            try
            {
                dkey = tKey;
                OleDbCommand cmd = new OleDbCommand();
                string sKey;
                sKey = "";
                // A non-empty key is passed through Security.Encryption.EncryptProperty before
                // storage; an empty or null key is stored as "".
                if (metadataCatalog.Key != null && metadataCatalog.Key.Length > 0)
                    sKey = Security.Encryption.EncryptProperty(metadataCatalog.Key, "66");

                string tTel;
                string tRec;
                string tCfD;
                string tApp;
                string tApC;
                string tTha;
                string tPOR;
                string tPCh;
                string tIDT;
                string tSDT;


                tTel = (metadataCatalog.Rescan) ? "1" : "0";
                tRec = (metadataCatalog.Recursive) ? "1" : "0";
                tCfD = (metadataCatalog.CheckForDeletionsOnRescan) ? "1" : "0";
                tApp = (metadataCatalog.RequiresApproval) ? "1" : "0";
                tApC = (metadataCatalog.AutoApproveChanges) ? "1" : "0";
                tTha = (metadataCatalog.UseThesuarus) ? "1" : "0";
                tPOR = (metadataCatalog.PurgeDeletedOnRescan) ? "1" : "0";
                tPCh = (metadataCatalog.PurgeChangeHistoryOnRescan) ? "1" : "0";
                tIDT = (metadataCatalog.AllowRepeatingTypesinTaxonomy) ? "1" : "0";
                tSDT = (metadataCatalog.IsStronglyDefinedTaxonomy) ? "1" : "0";
                if (dkey > 0)
                {
                    {
                        // On the update path an empty key is written as a single space.
                        if (sKey.Length <= 0)
                            sKey = " ";
                        // The key is the only value bound through a parameter: the "?" in this
                        // text is filled by the szKey parameter added next, while every other
                        // value is written into the SQL text.
                        sqlString = "UPDATE MetadataCatalogs SET  Description = '" + metadataCatalog.Description + "', Comments = '" + metadataCatalog.Comments + "', Rescan = '" + tTel[0] + "', Recursive = '" + tRec[0] + "', CheckForDeletions = '" + tCfD[0] + "', RequireApproval= '" + tApp[0] + "', AutoApprove= '" + tApC[0] + "', UseThesaurus= '" + tTha[0] + "', PurgeOrgDeleted= '" + tPOR[0] + "', PurgeChanges= '" + tPCh[0] + "', InferTaxonomy= '" + tIDT[0] + "', IsStronglyDefinedTaxonomy= '" + tSDT[0] + "', ChangeRetention = " + metadataCatalog.ChangeRetention + ", CatalogSteward = '" + metadataCatalog.DataSteward + "', Telephone = '" + metadataCatalog.Phone + "', Email= '" + metadataCatalog.Email + "', szKey = ?, LastUpdated='" + DateTime.Now.ToString() + "', ChangedBy='" + CURRENT_USER_NAME + "', Deleted='0',ObjectType = " + metadataCatalog.ObjectTypeID + ", DefaultPublicationMode = '" + (int)metadataCatalog.DefaultPublicationMode + "', GUID = '" + tGUID + "', ParentMetadataSourceGUID = '" + tPGUID + "', PublicationMode = '" + (int)metadataCatalog.PublicationMode + "' WHERE Serogate = " + dkey;
                        // OleDb binds by position, and this is the only "?" in the statement, so
                        // the single parameter lines up with szKey.
                        cmd.Parameters.Add(new OleDbParameter("szKey", OleDbType.VarWChar, 255, "szKey"));
                        cmd.Parameters["szKey"].Value = sKey;

                    }


                }

                else
                {
                    string dnm = metadataCatalog.Name.ToString().Replace(@"'", @"");
                    dkey = GetNextKey;

                    // The insert path embeds sKey in the SQL text and leaves the command without
                    // parameters.
                    sqlString = "INSERT INTO  MetadataCatalogs (Serogate,MetadataSource,MetadataCatalog,Description, Comments, Provider , VersionInfo , Category , Rescan, Recursive , CheckForDeletions , RequireApproval, AutoApprove, UseThesaurus, PurgeOrgDeleted, PurgeChanges, InferTaxonomy, IsStronglyDefinedTaxonomy, ChangeRetention, CatalogSteward , Telephone , Email, szKey ,LastUpdated, ChangedBy, Deleted,ObjectType,DefaultPublicationMode,PublicationMode,GUID,ParentMetadataSourceGUID) VALUES(" + dkey + ",'" + metadataCatalog.MetadataSourceName + "','" + metadataCatalog.MetadataCatalogName + "','"
                            + metadataCatalog.Description + "','" + metadataCatalog.Comments + "','"
                            + metadataCatalog.Provider + "','" + metadataCatalog.ExtendedVersionInfo + "','" + metadataCatalog.Category + "','"
                            + tTel[0] + "','" + tRec[0] + "','" + tCfD[0] + "','" + tApp[0]
                            + "','" + tApC[0] + "','" + tTha[0] + "','" + tPOR[0] + "','" + tPCh[0] + "','" + tIDT[0] + "','" + tSDT[0] + "'," + metadataCatalog.ChangeRetention + ",'" + metadataCatalog.DataSteward + "','" + metadataCatalog.Phone + "','" + metadataCatalog.Email + "','"
                            + sKey + "','" + DateTime.Now.ToString() + "','" + CURRENT_USER_NAME + "','0'," + metadataCatalog.ObjectTypeID + ",'" + (int)metadataCatalog.DefaultPublicationMode + "','" + (int)metadataCatalog.PublicationMode + "','" + tGUID + "','" + tPGUID + "')";
                }

                // The same command runs both branches, so the update carries its key parameter and
                // the insert runs without one.
                cmd.CommandText = sqlString;
                SqlOLEDBHelper.ExecuteNonQ(cmd, ConfigurationRunningValues.RepositoryConnectionString);
                return dkey;

            }
            catch (Exception see)
            {

                FileSystem.Write(234242, TruncateMessage(see.Message), "Update Metadata Catalog");
                return 0;
            }



        }

        public void UpdateDataDictionary(DataSet ds)
        {
            string sqlString = "";
            // Rows are handled by RowState: Added rows insert with a new key, Modified rows update
            // by Serogate and Deleted rows delete; Unchanged rows are skipped. RowState is not
            // reset here, so the caller decides when to accept changes.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                sqlString = "";
                if (dr.RowState == DataRowState.Added)
                {

                    try
                    {

                        // Apostrophes are doubled in each text column, and the new row takes its
                        // key from GetNextKey.
                        sqlString = "INSERT INTO MetadataDictionary(Serogate, ObjectName, ShortDescription, Comments) VALUES(" + GetNextKey + ",'" + dr["ObjectName"].ToString().Replace("'", "''") + "','" + dr["ShortDescription"].ToString().Replace("'", "''") + "','" + dr["Comments"].ToString().Replace("'", "''") + "')";
                        SqlOLEDBHelper.ExecuteNonQ(sqlString, ConfigurationRunningValues.RepositoryConnectionString);
                    }
                    catch (Exception see)
                    {
                        // A failed row is logged and the loop moves on, so one bad row does not
                        // stop the others.
                        FileSystem.Write(23423423, see.Message, "Repository.UpdateDataDictionary");
                        continue;

                    }

                }

                if (dr.RowState == DataRowState.Modified)
                {
                    try
                    {
                        // The row's current values are written back, matched on the row's
                        // Serogate.
                        sqlString = "UPDATE MetadataDictionary SET ObjectName='" + dr["ObjectName"].ToString().Replace("'", "''") + "', ShortDescription='" + dr["ShortDescription"].ToString().Replace("'", "''") + "', Comments='" + dr["Comments"].ToString().Replace("'", "''") + "' WHERE Serogate = " + dr["Serogate"];
                        SqlOLEDBHelper.ExecuteNonQ(sqlString, ConfigurationRunningValues.RepositoryConnectionString);
                    }
                    catch (Exception see)
                    {
                        FileSystem.Write(23423423, see.Message, "Repository.UpdateDataDictionary");
                        continue;

                    }

                }
                if (dr.RowState == DataRowState.Deleted)
                {
                    try
                    {
                        // A Deleted row has no current version in ADO.NET and reading one throws,
                        // so the key is read from the Original version.
                        sqlString = "DELETE FROM MetadataDictionary WHERE Serogate = " + dr["Serogate", DataRowVersion.Original];
                        SqlOLEDBHelper.ExecuteNonQ(sqlString, ConfigurationRunningValues.RepositoryConnectionString);
                    }
                    catch (Exception see)
                    {
                        FileSystem.Write(23423423, see.Message, "Repository.UpdateDataDictionary");
                    }

                }
            }
        }
        public void UpdateILScanFlag(int tflag, string szCatalog, string szDatasource)
        {
            // The flag is written as a bare number, and the row is matched on source and catalog
            // names.
            string sqlString = "UPDATE MetadataCatalogs SET Rescan=" + tflag + " WHERE MetadataSourceName='" + szDatasource + "' AND MetadataCatalogName = '" + szCatalog + "'";
            SqlOLEDBHelper.ExecuteNonQ(sqlString, ConfigurationRunningValues.RepositoryConnectionString);
        }
        public void UpdateDictionaryObject(string ElementName, string Description, string Comments)
        {
            // Inserts only when no entry with this name exists; an existing entry is left
            // unchanged.
            DataDictionaryEntry defMeta = GetDataDictionaryObject(ElementName);

            string sqlString = "";

            if (defMeta == null)
            {
                sqlString = "INSERT INTO MetadataDictionary (Serogate, ObjectName, ShortDescription, Comments) VALUES(" + GetNextKey + ",'" + ElementName + "','" + Description + "' , '" + Comments + "')";

                try
                {
                    SqlOLEDBHelper.ExecuteNonQ(sqlString, ConfigurationRunningValues.RepositoryConnectionString);

                }
                catch (Exception see)
                {
                    FileSystem.Write(23423423, see.Message, "Repository.UpdateDictionaryObject");

                }
            }


        }
        public long UpdateObject(MetadataObject oMetadataObject)
        {
            // Wrapper that returns only the key; because UpdateObjectWithReturn returns the object
            // even after a failure, the ID is then whatever the object held.
            MetadataObject mo = new MetadataObject();
            mo = UpdateObjectWithReturn(oMetadataObject);
            return mo.ID;
        }

        public MetadataObject UpdateObjectWithReturn(MetadataObject oMetadataObject)
        {
            string sqlString = "";
            // A "|:" inside the caller's ChangedBy marks a name to keep: the marker is stripped
            // and the name stays. Any other value, or null, is replaced by the current user.
            // Example: "|:import" becomes "import", while "import" becomes CURRENT_USER_NAME.
            oMetadataObject.LastUpdated = DateTime.Now.ToString();
            if (oMetadataObject.ChangedBy != null)
            {
                if (oMetadataObject.ChangedBy.Contains("|:"))
                {
                    oMetadataObject.ChangedBy = oMetadataObject.ChangedBy.Replace("|:", "");
                }
                else
                    oMetadataObject.ChangedBy = CURRENT_USER_NAME;
            }
            else
                oMetadataObject.ChangedBy = CURRENT_USER_NAME;
            //0.72b fix
            if (oMetadataObject.ParentGUID != null && oMetadataObject.ParentGUID.Length < 1)
                oMetadataObject.ParentGUID = null;

            // Parent ids 0 and 1 are excluded from this lookup; for any other positive id the
            // parent's GUID is read from the DAL.
            if (oMetadataObject.ParentGUID == null && oMetadataObject.ParentId > 0 && oMetadataObject.ParentId != 1)
                oMetadataObject.ParentGUID = DAL.FetchMetadataObjectGUID(oMetadataObject.ParentId);

            // When only the parent GUID is known, the parent key is resolved from it.
            if (oMetadataObject.ParentGUID != null && oMetadataObject.ParentId < 1)//0.72b Fix
                oMetadataObject.ParentId = DAL.FetchMetadataObjectKey(oMetadataObject.ParentGUID.ToString());

            // Parent must be non-null here; a blank parent name is filled from the parent object.
            if (oMetadataObject.Parent.Length < 1 && oMetadataObject.ParentId > 0)//0.72b fix for saving the parent object to an object
            {
                oMetadataObject.Parent = DAL.FetchMetadataObjectParentName(oMetadataObject.ParentId);
            }

            //if a strongly defined taxonomy then the parentid cannot be 0, the object wont save
            if (oMetadataObject.ParentId == 0)
            {
                // The catalog must exist, since its IsStronglyDefinedTaxonomy flag is read without
                // a null check.
                Catalog tCat = GetMetadataCatalog(oMetadataObject.MetadataSource, oMetadataObject.MetadataCatalog);
                if (tCat.IsStronglyDefinedTaxonomy)
                {
                    oMetadataObject.ParentId = DAL.FetchMetadataObjectKey(oMetadataObject.ObjectTypeID, oMetadataObject.MetadataSource, oMetadataObject.MetadataCatalog, oMetadataObject.Name, oMetadataObject.Parent, 0);

                }

            }

            // Description and Comments must be non-null and are cut to 512 characters. Example: a
            // 600-character description keeps its first 512.
            oMetadataObject.Description = (oMetadataObject.Description.Length > 512) ? oMetadataObject.Description.Substring(0, 512) : oMetadataObject.Description;
            oMetadataObject.Comments = (oMetadataObject.Comments.Length > 512) ? oMetadataObject.Comments.Substring(0, 512) : oMetadataObject.Comments;
            try
            {
                long mKey = 0;
                mKey = 0;  // this object does not exist already in the repository
                // An existing object is one matching type, source, catalog, name, parent name and
                // parent id; its key decides between UPDATE and INSERT.
                MetadataObject oldObject = GetMetadataObjectLite(oMetadataObject.ObjectTypeID, oMetadataObject.MetadataSource, oMetadataObject.MetadataCatalog, oMetadataObject.Name, oMetadataObject.Parent, oMetadataObject.ParentId);
                mKey = (oldObject == null) ? 0 : oldObject.ID;
                //Fix bad GUID
                if (oMetadataObject.GUID == null || oMetadataObject.GUID.Length < 1)
                    oMetadataObject.GUID = Guid.NewGuid().ToString();
                // An existing object's stored GUID and ParentGUID win over the caller's, so
                // identities stay stable across saves.
                if (oldObject != null)
                {
                    oMetadataObject.GUID = (oldObject.GUID == null || oldObject.GUID.Length < 1) ? oMetadataObject.GUID : oldObject.GUID;
                    oMetadataObject.ParentGUID = (oldObject.ParentGUID == null || oldObject.ParentGUID.Length < 1) ? oMetadataObject.ParentGUID : oldObject.ParentGUID;
                }
                if (mKey > 0)
                {

                    // The row is rewritten only when description, comments or parent id differ;
                    // otherwise sqlString stays empty and only the properties are processed.
                    if (oldObject.Description.ToString() != oMetadataObject.Description.ToString() || oldObject.Comments.ToString() != oMetadataObject.Comments.ToString() || oMetadataObject.ParentId != oldObject.ParentId)
                    {
                        sqlString = "UPDATE MetadataOrganicObjects SET ";
                        if (oMetadataObject.Description != null && oMetadataObject.Description.Trim().Length > 0)
                        {
                            sqlString = sqlString + "Description='" + oMetadataObject.Description.Replace("'", "''") + "'";
                        }
                        if (oMetadataObject.Comments != null && oMetadataObject.Comments.Length > 0)
                        {
                            // The comma is added only when a Description clause came first.
                            // Example: with both set the text reads "SET Description='x',
                            // Comments='y', ..."; with only comments it reads "SET  Comments='y',
                            // ...".
                            sqlString = sqlString + ((sqlString.EndsWith(" SET ")) ? "" : ", ") + " Comments='" + oMetadataObject.Comments.Replace("'", "''") + "', LastUpdated='" + oMetadataObject.LastUpdated + "', ChangedBy='" + oMetadataObject.ChangedBy + "', Deleted='0', GUID='" + oMetadataObject.GUID + "', ParentGUID='" + oMetadataObject.ParentGUID + "'";
                        }
                        // When neither clause was added the statement is dropped rather than run
                        // as an empty SET.
                        if (!sqlString.EndsWith(" SET "))
                        {
                            sqlString = sqlString + " WHERE Serogate=" + mKey;

                        }
                        else
                            sqlString = "";

                    }


                }

                else//creating it
                {
                    string dnm = oMetadataObject.Name.ToString().Replace(@"'", @"");
                    // New objects take the next key from GetNextKey and are inserted with Deleted
                    // '0'.
                    mKey = GetNextKey;
                    //ParentGUID

                    sqlString = "INSERT INTO  MetadataOrganicObjects (Serogate, MetadataCatalog, MetadataSource, ObjectName, Description, Comments, Parent, ObjectType,ObjectTypeName,LastUpdated,ChangedBy,Deleted,ParentID,ParentGUID,GUID) VALUES(" + mKey + ", '" + oMetadataObject.MetadataCatalog + "','" + oMetadataObject.MetadataSource + "', '" + oMetadataObject.Name + "', '" + oMetadataObject.Description.Replace("'", "''") + "','" + oMetadataObject.Comments.Replace("'", "''") + "', '" + oMetadataObject.Parent + "', " + oMetadataObject.ObjectTypeID + ",'" + GetObjectTypeDescription(oMetadataObject.ObjectTypeID) + "', '" + oMetadataObject.LastUpdated + "', '" + oMetadataObject.ChangedBy + "', '" + 0 + "', " + oMetadataObject.ParentId + ",' " + oMetadataObject.ParentGUID + "', '" + oMetadataObject.GUID + "')";
                }

                // The lock serializes the object write and its property sync within this instance;
                // GetNextKey and GetNextKeysBatch lock the same object, which works because
                // Monitor locks are re-entrant.
                lock (this)
                {
                    if (sqlString.Length > 0)
                        SqlOLEDBHelper.ExecuteNonQ(sqlString, ConfigurationRunningValues.RepositoryConnectionString);

                    //this will get the body regardless of whether the props have it or not
                    if (oMetadataObject.Body != null && oMetadataObject.Body.Trim().Length > 0)
                    {
                        // The body is stored as a property named "Metadata-Body" of type
                        // MetadataBody, which is where GetBodyProperty looks; it is added to the
                        // caller's collection.
                        oMetadataObject.PropertyCollection.Add(new Property("Metadata-Body", oMetadataObject.Body, PropertyTypes.MetadataBody));
                    }
                    try
                    {
                        // The key is assigned before the property sync because
                        // UpdateMetadataProperties uses the object ID as each property's parent.
                        oMetadataObject.ID = mKey;
                        if (oMetadataObject.PropertyCollection.Count > 0)
                        {
                            UpdateMetadataProperties(oMetadataObject, true);
                        }

                    }
                    catch (Exception see)
                    {
                        // Property failures are logged but do not undo the object row, and the
                        // object is still returned.
                        FileSystem.Write(234242, TruncateMessage(see.Message), "UpdateProperties");

                    }
                }
                return oMetadataObject;

            }
            catch (Exception see)
            {
                // Errors are logged and the object is returned as it stands, so callers cannot
                // tell failure from success by the return value.
                FileSystem.Write(234242, TruncateMessage(see.Message), "Update Object");
                return oMetadataObject;

            }



        }

        /// <summary>
        /// Writes straight to the row with the object's ID, without an existence check, and also
        /// sets name, parent, parent id and parent GUID, which is how an object is moved; failures
        /// are logged under "Move Object".
        /// </summary>
        public MetadataObject UpdateMetadataObject(MetadataObject oMetadataObject)
        {
            string sqlString = "";
            try
            {
                oMetadataObject.LastUpdated = DateTime.Now.ToString();
                if (oMetadataObject.ChangedBy != null)
                {
                    if (oMetadataObject.ChangedBy.Contains("|:"))
                    {
                        oMetadataObject.ChangedBy = oMetadataObject.ChangedBy.Replace("|:", "");
                    }
                    else
                        oMetadataObject.ChangedBy = CURRENT_USER_NAME;
                }
                else
                    oMetadataObject.ChangedBy = CURRENT_USER_NAME;

                sqlString = "UPDATE MetadataOrganicObjects SET ";
                if (oMetadataObject.Description != null && oMetadataObject.Description.Trim().Length > 0)
                {
                    sqlString = sqlString + "Description='" + oMetadataObject.Description.Replace("'", "''") + "'";
                }

                if (oMetadataObject.Comments != null && oMetadataObject.Comments.Length > 0)
                {
                    sqlString = sqlString + ((sqlString.EndsWith(" SET ")) ? "" : ", ") + " Comments='" + oMetadataObject.Comments.Replace("'", "''") + "', LastUpdated='" + oMetadataObject.LastUpdated + "', ChangedBy='" + oMetadataObject.ChangedBy + "', Deleted='0', GUID='" + oMetadataObject.GUID + "', ObjectName='" + oMetadataObject.Name + "', Parent='" + oMetadataObject.Parent + "', ParentId=" + oMetadataObject.ParentId + ", ParentGUID='" + oMetadataObject.ParentGUID + "'";

                }
                if (!sqlString.EndsWith(" SET "))
                {
                    sqlString = sqlString + " WHERE Serogate=" + oMetadataObject.ID;

                }
                else
                    sqlString = "";

                // Same locking, body and property sync as UpdateObjectWithReturn, but the object
                // ID is taken as given.
                lock (this)
                {
                    if (sqlString.Length > 0)
                        SqlOLEDBHelper.ExecuteNonQ(sqlString, ConfigurationRunningValues.RepositoryConnectionString);

                    //this will get the body regardless of whether the props have it or not
                    if (oMetadataObject.Body != null && oMetadataObject.Body.Trim().Length > 0)
                    {
                        oMetadataObject.PropertyCollection.Add(new Property("Metadata-Body", oMetadataObject.Body, PropertyTypes.MetadataBody));
                    }
                    try
                    {
                        if (oMetadataObject.PropertyCollection.Count > 0)
                        {
                            UpdateMetadataProperties(oMetadataObject, true);
                        }

                    }
                    catch (Exception see)
                    {
                        FileSystem.Write(234242, TruncateMessage(see.Message), "UpdateProperties");

                    }
                }
                return oMetadataObject;

            }
            catch (Exception see)
            {
                FileSystem.Write(234242, TruncateMessage(see.Message), "Move Object");
                return oMetadataObject;

            }



        }

        /// <summary>
        /// Always inserts under a new key without looking for an existing object, so the caller
        /// must be sure the object is not already stored.
        /// </summary>
        public MetadataObject InsertMetadataObject(MetadataObject oMetadataObject)
        {
            string sqlString = "";
            oMetadataObject.LastUpdated = DateTime.Now.ToString();
            if (oMetadataObject.ChangedBy != null)
            {
                if (oMetadataObject.ChangedBy.Contains("|:"))
                {
                    oMetadataObject.ChangedBy = oMetadataObject.ChangedBy.Replace("|:", "");
                }
                else
                    oMetadataObject.ChangedBy = CURRENT_USER_NAME;
            }
            else
                oMetadataObject.ChangedBy = CURRENT_USER_NAME;


            // As in UpdateObjectWithReturn, parent ids 0 and 1 skip the parent GUID lookup.
            if (oMetadataObject.ParentGUID == null && oMetadataObject.ParentId > 0 && oMetadataObject.ParentId != 1)
                oMetadataObject.ParentGUID = DAL.FetchMetadataObjectGUID(oMetadataObject.ParentId);


            oMetadataObject.Description = (oMetadataObject.Description.Length > 512) ? oMetadataObject.Description.Substring(0, 512) : oMetadataObject.Description;
            oMetadataObject.Comments = (oMetadataObject.Comments.Length > 512) ? oMetadataObject.Comments.Substring(0, 512) : oMetadataObject.Comments;
            try
            {
                //Fix bad GUID
                if (oMetadataObject.GUID == null || oMetadataObject.GUID.Length < 1)
                    oMetadataObject.GUID = Guid.NewGuid().ToString();

                string dnm = oMetadataObject.Name.ToString().Replace(@"'", @"");
                // The key is taken before the insert and written back to the object below, so the
                // returned object carries its new key.
                long mKey = GetNextKey;
                //ParentGUID

                sqlString = "INSERT INTO  MetadataOrganicObjects (Serogate, MetadataCatalog, MetadataSource, ObjectName, Description, Comments, Parent, ObjectType,ObjectTypeName,LastUpdated,ChangedBy,Deleted,ParentID,ParentGUID,GUID) VALUES(" + mKey + ", '" + oMetadataObject.MetadataCatalog + "','" + oMetadataObject.MetadataSource + "', '" + oMetadataObject.Name + "', '" + oMetadataObject.Description.Replace("'", "''") + "','" + oMetadataObject.Comments.Replace("'", "''") + "', '" + oMetadataObject.Parent + "', " + oMetadataObject.ObjectTypeID + ",'" + GetObjectTypeDescription(oMetadataObject.ObjectTypeID) + "', '" + oMetadataObject.LastUpdated + "', '" + oMetadataObject.ChangedBy + "', '" + 0 + "', " + oMetadataObject.ParentId + ",' " + oMetadataObject.ParentGUID + "', '" + oMetadataObject.GUID + "')";


                lock (this)
                {
                    if (sqlString.Length > 0)
                        SqlOLEDBHelper.ExecuteNonQ(sqlString, ConfigurationRunningValues.RepositoryConnectionString);

                    //this will get the body regardless of whether the props have it or not
                    if (oMetadataObject.Body != null && oMetadataObject.Body.Trim().Length > 0)
                    {
                        oMetadataObject.PropertyCollection.Add(new Property("Metadata-Body", oMetadataObject.Body, PropertyTypes.MetadataBody));
                    }
                    try
                    {
                        oMetadataObject.ID = mKey;
                        if (oMetadataObject.PropertyCollection.Count > 0)
                        {
                            UpdateMetadataProperties(oMetadataObject, true);
                        }

                    }
                    catch (Exception see)
                    {
                        FileSystem.Write(234242, TruncateMessage(see.Message), "UpdateProperties");

                    }
                }
                return oMetadataObject;

            }
            catch (Exception see)
            {
                FileSystem.Write(234242, TruncateMessage(see.Message), "Update Object");
                return oMetadataObject;

            }



        }
        /// <summary>
        /// Syncs all properties of one object in a single pass: existing rows are fetched once,
        /// each property is matched to an existing row or given a new key, and the resulting
        /// statements are run together at the end. Properties are changed in place on the caller's
        /// object: quotes doubled, IDs, GUIDs, checksums and, for long values, the placeholder
        /// text.
        /// </summary>
        public void UpdateMetadataProperties(MetadataObject oMetadataObject, bool sqlsafe)
        {
            string sqlString;
            List<PropertySerializer> updateSerializers = new List<PropertySerializer>();
            PropertySerializer pSer;
            int rowsReturned = 0;
            //using the parent objects serogate fetch all the properties at once to reduce repository hits
            sqlString = "SELECT * From MetadataProperties ";
            // The fetch has no Deleted filter, so deleted rows are matched too and revived by the
            // Deleted = '0' in their update.
            sqlString = sqlString + " WHERE ParentObject = (" + oMetadataObject.ID + ")";
            DataSet dsAllProps;
            dsAllProps = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sqlString);

            Stack<long> keys = new Stack<long>();
            // One key is reserved per property up front so new rows need no key query each; keys
            // of properties that match an existing row are not used.
            foreach (long key in GetNextKeysBatch(oMetadataObject.PropertyCollection.Count))
            {
                keys.Push(key);
            }

            foreach (Property p in oMetadataObject.PropertyCollection)
            {
                if (p.ModifiedBy != null)
                {
                    if (p.ModifiedBy.Contains("|:"))
                    {
                        p.ModifiedBy = p.ModifiedBy.Replace("|:", "");
                    }
                    else
                        p.ModifiedBy = CURRENT_USER_NAME;
                }
                else
                    p.ModifiedBy = CURRENT_USER_NAME;

                // A property with no parent yet is attached to this object; the same goes for
                // ParentGUID below.
                if (p.ParentObject < 1)
                    p.ParentObject = oMetadataObject.ID;

                if (p.ParentGUID == null)
                    p.ParentGUID = oMetadataObject.GUID;

                // With sqlsafe the value's apostrophes are doubled on the caller's object, so
                // calling again doubles them again.
                if (sqlsafe)
                    p.Value = p.Value.Replace("'", "''");
                if (p.GUID == null)
                    p.GUID = Guid.NewGuid().ToString();
                p.Deleted = false;
                p.IsDirty = true;
                p.LastChanged = DateTime.Now.ToString();
                pSer = new PropertySerializer();

                //Check if exists, if so update else, create new
                bool found = false;
                if (dsAllProps.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in dsAllProps.Tables[0].Rows)
                    {
                        // Mapping types match on value as well as parent, name and type, so
                        // several mappings with the same name can coexist; other types keep one
                        // row per name and type.
                        if (p.PropertyType == PropertyTypes.SourceMapping || p.PropertyType == PropertyTypes.TargetMapping)
                        {

                            if (p.ParentObject == SqlOLEDBHelper.DBToInt32(dr["ParentObject"]) && p.Name == SqlOLEDBHelper.DBToString(dr["PropertyName"]) && (int)p.PropertyType == SqlOLEDBHelper.DBToInt32(dr["PropertyType"]) && p.Value.ToString() == SqlOLEDBHelper.DBToString(dr["PropertyValue"]))
                            {
                                found = true;
                                //if found we neee to fetch the serogate and checksum add this so we dont have to have a round trip to the repository
                                p.ID = SqlOLEDBHelper.DBToInt32(dr["Serogate"]);
                                p.GUID = (dr["GUID"].ToString().Trim() == null) ? Guid.NewGuid().ToString() : dr["GUID"].ToString().Trim();
                                // Checksums are taken on the full value, before any placeholder
                                // replaces it, so they reflect the real text.
                                p.Checksum = p.ToChecksum();
                                p.ValueChecksum = p.ToValueChecksum();
                                // An UPDATE is queued only when the stored ValueChecksum differs;
                                // an unchanged mapping produces no statement.
                                if (p.ValueChecksum != SqlOLEDBHelper.DBToString(dr["ValueChecksum"]))
                                {
                                    //but for now, we need to invalidate the deleted boolean
                                    pSer.propertySQL = "UPDATE MetadataProperties SET PropertyValue = '" + p.Value + "', ChangedBy = '" + p.ModifiedBy + "', LastUpdated = '" + DateTime.Now.ToString() + "' , Checksum='" + p.Checksum + "' , ValueChecksum='" + p.ValueChecksum + "' , Deleted = '0' WHERE Serogate = " + p.ID;
                                    updateSerializers.Add(pSer);
                                }
                                break;
                            }

                        }
                        else
                        {
                            if (p.ParentObject == SqlOLEDBHelper.DBToInt32(dr["ParentObject"]) && p.Name == SqlOLEDBHelper.DBToString(dr["PropertyName"]) && (int)p.PropertyType == SqlOLEDBHelper.DBToInt32(dr["PropertyType"]))
                            {
                                found = true;
                                //if found we neee to fetch the serogate and checksum add this so we dont have to have a round trip to the repository
                                p.ID = SqlOLEDBHelper.DBToInt32(dr["Serogate"]);
                                p.GUID = (dr["GUID"].ToString().Trim() == null) ? Guid.NewGuid().ToString() : dr["GUID"].ToString().Trim();
                                p.Checksum = p.ToChecksum();
                                p.ValueChecksum = p.ToValueChecksum();
                                if (p.ValueChecksum != SqlOLEDBHelper.DBToString(dr["ValueChecksum"]))
                                {
                                    // A value longer than the chunk size is written as parts, and
                                    // the row itself stores the "Long Text Data" placeholder.
                                    if (p.Value.Length > ConfigurationRunningValues.PropertyStorageChunkSize)
                                    {
                                        pSer.PartsSQL = UpdateMetadataPropertyPartsSQLSerializer(p, sqlsafe);
                                        p.Value = "Long Text Data";
                                    }

                                    pSer.propertySQL = "UPDATE MetadataProperties SET PropertyValue = '" + p.Value + "', ChangedBy = '" + p.ModifiedBy + "', LastUpdated = '" + DateTime.Now.ToString() + "' , Checksum='" + p.Checksum + "' , ValueChecksum='" + p.ValueChecksum + "' , Deleted = '0'  WHERE Serogate = " + p.ID;
                                    updateSerializers.Add(pSer);
                                    // This break leaves the row loop only when an update was
                                    // queued; a match with an unchanged checksum leaves through
                                    // the found check below.
                                    break;
                                }

                            }
                        }
                        // Stops scanning rows once a match has been found.
                        if (found)
                            break;
                    }
                }

                //not found in the fetch

                if (!found)
                {

                    // A property with no matching row takes one of the keys reserved above.
                    p.ID = keys.Pop();


                    p.Checksum = p.ToChecksum();
                    p.ValueChecksum = p.ToValueChecksum();


                    // New long values are chunked the same way as updated ones, with the
                    // placeholder stored in the row.
                    if (p.Value.Length > ConfigurationRunningValues.PropertyStorageChunkSize)
                    {
                        pSer.PartsSQL = UpdateMetadataPropertyPartsSQLSerializer(p, sqlsafe);
                        p.Value = "Long Text Data";
                    }


                    pSer.propertySQL = "INSERT INTO MetadataProperties(Serogate,ParentObject,PropertyName,PropertyValue,PropertyType,ChangedBy,LastUpdated,GUID,ParentGUID,Deleted,CheckSum,ValueChecksum) VALUES(" + p.ID + ", " + p.ParentObject + ", '" + p.Name + "', '" + p.Value + "', " + (int)p.PropertyType + ", '" + p.ModifiedBy + "', '" + DateTime.Now.ToString() + "','" + p.GUID + "','" + p.ParentGUID + "', '0','" + p.Checksum + "','" + p.ValueChecksum + "' )";
                    updateSerializers.Add(pSer);
                }
            }
            // Nothing changed or added means no write at all.
            if (updateSerializers.Count == 0)
                return;
            try
            {
                bool docheck;
                // The isOracle-style detection: a connection string naming msdaora or oraoledb
                // runs each statement on its own rather than as one batch.
                if (ConfigurationRunningValues.RepositoryConnectionString.ToLower().Contains("msdaora") || ConfigurationRunningValues.RepositoryConnectionString.ToLower().Contains("oraoledb"))
                {
                    docheck = true;
                }
                else
                {
                    docheck = false;
                }

                //build a large query string and run it all at once
                StringBuilder sqlCommand = new StringBuilder(1024 * 15 * 1024);
                // sqlCommand starts with room for 15,728,640 characters (1024 × 15 × 1024) so a
                // large batch does not regrow; sqlCmds keeps the same statements one by one for
                // the per-statement path.
                List<string> sqlCmds = new List<string>();
                foreach (PropertySerializer s in updateSerializers)
                {
                    if (s.propertySQL.Length > 0)
                    {
                        sqlCommand.Append(s.propertySQL);
                        sqlCmds.Add(s.propertySQL);
                    }
                    // Parts statements follow their property statement in order, so each
                    // property's parts are written right after its row.
                    foreach (string sPart in s.PartsSQL)
                    {
                        if (sPart.Length > 0)
                        {
                            sqlCommand.Append(sPart);
                            sqlCmds.Add(sPart);
                        }
                    }

                }

                if (docheck)
                {
                    foreach (string s in sqlCmds)
                    {
                        rowsReturned += DbManager.ExecuteNonQuery(CommandType.Text, s);
                    }
                }
                else
                {
                    // Every queued statement is concatenated and run in one call against
                    // DbManager.
                    rowsReturned = DbManager.ExecuteNonQuery(CommandType.Text, sqlCommand.ToString());

                }

            }
            catch (Exception e)
            {
                // A failure is logged with the failing method as source; the property objects keep
                // the values assigned above.
                CriticalErrorHandler(e, e.TargetSite.ToString());
            }
        }
        /// <summary>
        /// Builds, without running them, the INSERT or UPDATE statements for the parts of one long
        /// property value; UpdateMetadataProperties queues them after the property row.
        /// </summary>
        public List<string> UpdateMetadataPropertyPartsSQLSerializer(Property p, bool sqlsafe)
        {
            List<string> retList = new List<string>();
            ArrayList alValue = new ArrayList();
            int valueLength = 0;
            string tValue = p.Value;
            string mKey = "";

            string value = "";
            string propGUID = Guid.NewGuid().ToString();
            string parentGUID = p.GUID;

            // The value is cut into pieces of PropertyStorageChunkSize; the last piece holds the
            // remainder. Example: a chunk size of 4000 and a 9000-character value give pieces
            // 0–3999, 4000–7999 and 8000–8999.
            while (valueLength < tValue.Length)
            {
                if (tValue.Length - valueLength < ConfigurationRunningValues.PropertyStorageChunkSize)
                {
                    alValue.Add(tValue.Substring(valueLength, tValue.Length - valueLength));
                }
                else
                {
                    alValue.Add(tValue.Substring(valueLength, ConfigurationRunningValues.PropertyStorageChunkSize));
                }
                valueLength += ConfigurationRunningValues.PropertyStorageChunkSize;
            }


            for (int i = 0; i < alValue.Count; i++)
            {
                if ((string)alValue[i] != "")
                {
                    //lets see if it exists

                    long tPropertyKey = DAL.FetchPropertyPartKeyValue(p.ID, i, ref value);
                    if (tPropertyKey <= 0)
                    {
                        // Every new part of this call shares one new GUID, and its ParentGUID is
                        // the property's GUID.
                        mKey = "INSERT INTO MetadataParts(Serogate,ParentProperty,PartSequence,MetadataPart,GUID,ParentGUID) VALUES(" + GetNextKey + ", " + p.ID + ", " + i + ", '" + (string)alValue[i] + "','" + propGUID + "','" + parentGUID + "')";
                        retList.Add(mKey);
                    }
                    else
                    {
                        // An existing part is rewritten only when its text differs from the new
                        // piece.
                        if (value != (string)alValue[i])  // there is something to update
                        {
                            mKey = "UPDATE MetadataParts SET MetadataPart = '" + (string)alValue[i] + "' WHERE Serogate = " + tPropertyKey + " AND PartSequence = " + i;
                            mKey = mKey + " AND ParentProperty = " + p.ID;
                            retList.Add(mKey);
                        }
                    }
                }
            }


            return retList;
        }

        /// <summary>
        /// Saves a single property right away: it finds the row by parent, name and type (plus
        /// value for mapping types), updates or inserts it, and writes parts for long values.
        /// Returns the property key, or 0 after logging an error.
        /// </summary>
        public long UpdateMetadataProperty(Property oProperty, bool sqlsafe, bool ForceChecksum = true)
        {
            string sqlString = string.Empty;

            try
            {

                // With sqlsafe the apostrophes are doubled on the caller's object before the value
                // is used in the lookup and the writes.
                if (sqlsafe)
                    oProperty.Value = oProperty.Value.Replace("'", "''");
                string scmd;
                if (oProperty.PropertyType == PropertyTypes.SourceMapping || oProperty.PropertyType == PropertyTypes.TargetMapping)
                {
                    // Mapping properties are matched on their value too, as in
                    // UpdateMetadataProperties.
                    scmd = String.Concat("select * from MetadataProperties Where ParentObject = ", oProperty.ParentObject, " AND PropertyName = '", oProperty.Name, "' AND PropertyType = '", (int)oProperty.PropertyType, "' AND PropertyValue = '", oProperty.Value, "'");
                }
                else
                {
                    scmd = String.Concat("select * from MetadataProperties Where ParentObject = ", oProperty.ParentObject, " AND PropertyName = '", oProperty.Name, "' AND PropertyType = '", (int)oProperty.PropertyType, "'");
                }
                DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, scmd);

                if (ds.Tables[0].Rows.Count > 0)
                {

                    // The first matching row supplies the key and GUID; checksums are then taken
                    // on the full value.
                    oProperty.ID = Convert.ToInt32(ds.Tables[0].Rows[0]["Serogate"]);
                    oProperty.GUID = (ds.Tables[0].Rows[0]["GUID"].ToString().Trim() == null) ? Guid.NewGuid().ToString() : ds.Tables[0].Rows[0]["GUID"].ToString().Trim();
                    oProperty.Checksum = oProperty.ToChecksum();
                    oProperty.ValueChecksum = oProperty.ToValueChecksum();

                    //to see if we need to chunk it
                    if (oProperty.PropertyType != PropertyTypes.SourceMapping && oProperty.PropertyType != PropertyTypes.TargetMapping && oProperty.Value.Length > ConfigurationRunningValues.PropertyStorageChunkSize)
                    {
                        string dbString;
                        dbString = DAL.FetchLongPropertyValue(oProperty.ID);
                        //clear the parts if we are going to readd them again
                        if (dbString != oProperty.Value)
                        {
                            ClearParts(oProperty.ID);
                        }

                        // The parts are written immediately by UpdateMetadataPropertyParts, before
                        // the property row itself.
                        UpdateMetadataPropertyParts(oProperty.ID, oProperty.Value, oProperty.GUID, sqlsafe);
                        oProperty.Value = "Long Text Data";
                    }
                    // Same "|:" rule as for objects: a marked name is kept without the marker,
                    // anything else becomes the current user.
                    if (oProperty.ModifiedBy != null)
                    {
                        if (oProperty.ModifiedBy.Contains("|:"))
                        {
                            oProperty.ModifiedBy = oProperty.ModifiedBy.Replace("|:", "");
                        }
                        else
                            oProperty.ModifiedBy = CURRENT_USER_NAME;
                    }
                    else
                        oProperty.ModifiedBy = CURRENT_USER_NAME;
                    // The row is rewritten only when its stored value differs or it is flagged
                    // deleted; a re-save therefore also undeletes.
                    if (ds.Tables[0].Rows[0]["PropertyValue"].ToString() != oProperty.Value || ds.Tables[0].Rows[0]["Deleted"].ToString() != "0")
                    {
                        sqlString = "UPDATE MetadataProperties SET PropertyValue = '" + oProperty.Value + "', ChangedBy = '" + oProperty.ModifiedBy + "', LastUpdated = '" + DateTime.Now.ToString() + "' , Checksum='" + oProperty.Checksum + "' , ValueChecksum='" + oProperty.ValueChecksum + "' , Deleted = '0' WHERE Serogate = " + oProperty.ID;

                    }



                }
                else//add this
                {

                    // A new property takes the next key and a fresh GUID; a missing ParentGUID is
                    // read from its parent object.
                    oProperty.ID = GetNextKey;
                    oProperty.GUID = Guid.NewGuid().ToString();
                    if (oProperty.ParentGUID == null)
                        oProperty.ParentGUID = DAL.FetchMetadataObjectGUID(oProperty.ParentObject);
                    // With ForceChecksum false, the Checksum and ValueChecksum set by the caller
                    // are kept as they are.
                    if (ForceChecksum)//OBJECT HISTORY STAGING WILL SET THESE VALUES
                    {
                        oProperty.Checksum = oProperty.ToChecksum();
                        oProperty.ValueChecksum = oProperty.ToValueChecksum();
                    }
                    if (oProperty.PropertyType != PropertyTypes.SourceMapping && oProperty.PropertyType != PropertyTypes.TargetMapping && oProperty.Value.Length > ConfigurationRunningValues.PropertyStorageChunkSize)
                    {
                        UpdateMetadataPropertyParts(oProperty.ID, oProperty.Value, oProperty.GUID, sqlsafe);
                        oProperty.Value = "Long Text Data";
                    }
                    if (oProperty.ModifiedBy != null)
                    {
                        if (oProperty.ModifiedBy.Contains("|:"))
                        {
                            oProperty.ModifiedBy = oProperty.ModifiedBy.Replace("|:", "");
                        }
                        else
                            oProperty.ModifiedBy = CURRENT_USER_NAME;
                    }
                    else
                        oProperty.ModifiedBy = CURRENT_USER_NAME;
                    sqlString = "INSERT INTO MetadataProperties(Serogate,ParentObject,PropertyName,PropertyValue,PropertyType,ChangedBy,LastUpdated,GUID,ParentGUID,Deleted,Checksum,ValueChecksum) VALUES(" + oProperty.ID + ", " + oProperty.ParentObject + ", '" + oProperty.Name + "', '" + oProperty.Value + "', " + (int)oProperty.PropertyType + ", '" + oProperty.ModifiedBy + "', '" + DateTime.Now.ToString() + "','" + oProperty.GUID + "','" + oProperty.ParentGUID + "', '0','" + oProperty.Checksum + "','" + oProperty.ValueChecksum + "' )";

                }
                if (sqlString.Length > 0)
                    SqlOLEDBHelper.ExecuteNonQ(sqlString, ConfigurationRunningValues.RepositoryConnectionString);
                // The key is returned whether the row was updated, inserted or left as it was.
                return oProperty.ID;

            }
            catch (Exception see)
            {
                CriticalErrorHandler(see, "Repository.UpdateProperty");
                return 0;

            }



        }
        /// <summary>
        /// Same chunking and part matching as UpdateMetadataPropertyParts SQL serializer, but each
        /// statement runs at once; a failing part is logged and the remaining parts are still
        /// written.
        /// </summary>
        private bool UpdateMetadataPropertyParts(long PropertyKey, string PropertyValue, string PropertyGUID, bool sqlsafe)
        {
            ArrayList alValue = new ArrayList();
            int valueLength = 0;
            string tValue = PropertyValue;
            string mKey = "";
            string value = "";
            string propGUID = Guid.NewGuid().ToString();
            string parentGUID = PropertyGUID;

            while (valueLength < tValue.Length)
            {
                if (tValue.Length - valueLength < ConfigurationRunningValues.PropertyStorageChunkSize)
                {
                    alValue.Add(tValue.Substring(valueLength, tValue.Length - valueLength));
                }
                else
                {
                    alValue.Add(tValue.Substring(valueLength, ConfigurationRunningValues.PropertyStorageChunkSize));
                }
                valueLength += ConfigurationRunningValues.PropertyStorageChunkSize;
            }

            for (int i = 0; i < alValue.Count; i++)
            {
                if ((string)alValue[i] != "")
                {
                    //lets see if it exists
                    mKey = "";

                    long tPropertyKey = DAL.FetchPropertyPartKeyValue(PropertyKey, i, ref value);
                    if (tPropertyKey <= 0)
                    {
                        // A new part takes its key from GetNextKey; all parts from this call share
                        // propGUID.
                        mKey = "INSERT INTO MetadataParts(Serogate,ParentProperty,PartSequence,MetadataPart,GUID,ParentGUID) VALUES(" + GetNextKey + ", " + PropertyKey + ", " + i + ", '" + (string)alValue[i] + "','" + propGUID + "','" + parentGUID + "')";

                    }
                    else
                    {
                        if (value != (string)alValue[i])  // there is something to update
                        {
                            mKey = "UPDATE MetadataParts SET MetadataPart = '" + (string)alValue[i] + "' WHERE Serogate = " + tPropertyKey + " AND PartSequence = " + i;
                            mKey = mKey + " AND ParentProperty = " + PropertyKey;

                        }
                    }
                    // mKey stays empty when the stored part already matches, so nothing is run for
                    // it.
                    try
                    {
                        if (mKey.Length > 0)
                            SqlOLEDBHelper.ExecuteNonQ(mKey, ConfigurationRunningValues.RepositoryConnectionString);
                    }
                    catch (Exception stue)
                    {
                        CriticalErrorHandler(stue, stue.TargetSite.ToString());
                    }
                }
            }


            // Returns true even when some part statements failed, since those failures are only
            // logged.
            return true;

        }
        public long UpdateObjectType(ObjectType ot, Category Category)
        {
            // A category with no ID is created first so its key can be linked.
            long tid = Category.ID;
            if (Category.ID < 1)
                tid = UpdateCategory(Category);

            // The mapping below is added only when the type save returned a positive type id.
            long tCat = UpdateObjectType(ot);
            //bolt on a link
            if (tCat > 0)
            {

                // Links the type to the category with a DomainMap row of type ObjectType;
                // UpdateDomainMap revives the row if it already exists.
                UpdateDomainMap(new ILDomainMap(tid, Category.Name, tCat, DomainMappingTypes.ObjectType, Category.Guid));
            }
            return tCat;
        }
        public long UpdateObjectType(ObjectType ot, Category Category, string GUID)
        {
            // The given GUID is placed on the type before saving; UpdateObjectType still keeps a
            // stored GUID of an existing type.
            ot.GUID = GUID;
            return UpdateObjectType(ot);
        }
        public long UpdateObjectType(ObjectType ot)
        {
            string sqlString;
            string tdesc = String.Empty;
            long mKey = 0;
            long tTemp = ot.ID;
            ot.LastUpdated = DateTime.Now.ToString();
            ot.ChangedBy = CURRENT_USER_NAME;
            ObjectType oldOT;
            // A positive ID finds the existing type by id, otherwise it is found by name.
            if (ot.ID > 0)
                oldOT = GetObjectType(ot.ID);
            else
                oldOT = GetObjectType(ot.Name);
            // OrganicKey is the row key used in the UPDATE, while tTemp is the type id that is
            // returned and used in the hierarchy.
            mKey = (oldOT == null) ? 0 : oldOT.OrganicKey;
            tTemp = (oldOT == null) ? 0 : oldOT.ID;
            // A GUID shorter than two characters counts as missing, both on the caller's type and
            // on the stored one.
            if (ot.GUID == null || ot.GUID.Length < 2)
                ot.GUID = Guid.NewGuid().ToString();
            if (oldOT != null)
            {
                ot.GUID = (oldOT.GUID == null || oldOT.GUID.Length < 2) ? ot.GUID : oldOT.GUID;
            }
            // A missing parent GUID is read from the parent type's id.
            if (ot.ParentGUID == null)
                ot.ParentGUID = DAL.FetchObjectTypeGUID(ot.ParentId);
            // Only the first 512 characters of MetadataDescription are kept; a null or empty
            // description is stored as "".
            if (!String.IsNullOrEmpty(ot.MetadataDescription))
                tdesc = (ot.MetadataDescription.Length > 512) ? ot.MetadataDescription.Substring(0, 512) : ot.MetadataDescription;

            if (mKey > 0)
            {
                // The name is not part of the update; RenameObjectType handles renames.
                sqlString = "UPDATE ObjectTypes"
                        + " SET HasParent=" + Convert.ToInt32(ot.HasParent)
                        + ", HasChildren=" + Convert.ToInt32(ot.HasChildren)
                        + ", MetadataDescription='" + tdesc + "'"
                         + ",Deleted='0'"
                        + ", LastUpdated='" + ot.LastUpdated + "'"
                        + ", ChangedBy='" + ot.ChangedBy + "'"
                        + ", GUID='" + ot.GUID + "' WHERE Serogate=" + mKey;
            }
            else //create
            {
                // A new type takes a row key from GetNextKey and a type id from GetNewTypeID, two
                // separate counters.
                mKey = GetNextKey;
                tTemp = GetNewTypeID();
                sqlString = "INSERT INTO  ObjectTypes (Serogate, ObjectTypeId, ObjectType, HasParent, HasChildren, MetadataDescription,Deleted,LastUpdated,ChangedBy,GUID) VALUES(" + mKey + " , " + tTemp + " , '" + ot.Name + "', " + Convert.ToInt32(ot.HasParent) + " , " + Convert.ToInt32(ot.HasChildren) + " , '" + tdesc + "','0','" + ot.LastUpdated + "', '" + ot.ChangedBy + "','" + ot.GUID + "')";
            }

            SqlOLEDBHelper.ExecuteNonQ(sqlString, ConfigurationRunningValues.RepositoryConnectionString);
            // A hierarchy link is added only when the type has a parent and a positive ParentId.
            if (ot.HasParent)
            {
                if (ot.ParentId > 0)
                {
                    UpdateTypeHierarchy(ot.ParentId, tTemp, ot.ParentGUID);
                }
            }
            // Returns the type id, not the row key.
            return tTemp;
        }
        public long UpdateObjectType(string ObjectTypeName)
        {
            // Creates or updates a type by name alone, with default flags and no description.
            ObjectType ot = new ObjectType();
            ot.Name = ObjectTypeName;
            return UpdateObjectType(ot);
        }
        public long UpdateObjectType(string ObjectTypeName, string ObjectTypeDescription)
        {
            // Creates or updates a type by name with the given description.
            ObjectType ot = new ObjectType();
            ot.Name = ObjectTypeName;
            ot.MetadataDescription = ObjectTypeDescription;
            return UpdateObjectType(ot);
        }
        public long UpdateObjectTypeProperty(CustomProperty oProperty)
        {
            string sqlString;
            // Definitions are matched by owning type and property name; a positive key means
            // update.
            long pKey = DAL.FetchCustomPropertyKey(oProperty.ParentObjectType, oProperty.Name);
            string embolden = (oProperty.ValueRequired) ? "1" : "0";
            // A fresh GUID is generated on every save, so an updated definition also gets a new
            // GUID.
            string tGUID = Guid.NewGuid().ToString();
            if (String.IsNullOrEmpty(oProperty.ParentGUID))
                oProperty.ParentGUID = DAL.FetchObjectTypeGUID(oProperty.ParentObjectType);

            if (pKey > 0)
            {
                // ValidValues are joined with ";", the form GetCustomPropertyValidValuesString
                // returns.
                sqlString = "UPDATE ObjectTypeProperties"
                    + " Set PropertyRequired=" + "'" + embolden + "'"
                    + ",ValidValues=" + "'" + String.Join(";", oProperty.ValidValues) + "'"
                    + ",MetadataPropertyDescription=" + "'" + oProperty.MetadataDescription + "'"
                    + ",InputMask=" + "'" + oProperty.InputMask.ToString() + "'"
                    + ",CustomPropertyType=" + Convert.ToInt32(oProperty.CustomPropertyType)
                    + ",DomainMappingType=" + Convert.ToInt32(oProperty.DomainMappingType)
                     + ",GUID=" + "'" + tGUID + "'"
                    + ",Ordinal=" + oProperty.Ordinal
                    + ",Disabled=" + Convert.ToInt32(oProperty.Disabled)
                    + ",ReadOnly=" + Convert.ToInt32(oProperty.ReadOnly)
                    + ",DefaultValue=" + "'" + oProperty.DefaultValue + "'"
                    + ",ValueRequired=" + Convert.ToInt32(oProperty.ValueRequired)
                    + ",Deleted = '0',ParentGUID='" + oProperty.ParentGUID + "'"
                    + " WHERE Serogate=" + pKey;
            }
            else //create
            {
                // A new definition takes its key from GetNextKey and is inserted with Deleted '0'.
                pKey = GetNextKey;
                sqlString = "INSERT INTO  ObjectTypeProperties (Serogate, ParentObjectType, PropertyName, PropertyRequired,ValidValues, Deleted,MetadataPropertyDescription,InputMask,CustomPropertyType,DomainMappingType,GUID,Ordinal,Disabled,ReadOnly,DefaultValue,ValueRequired,ParentGUID) VALUES(" + pKey + " , " + oProperty.ParentObjectType + " , '" + oProperty.Name + "','" + embolden + "','" + String.Join(";", oProperty.ValidValues) + "','0','" + oProperty.MetadataDescription + "','" + oProperty.InputMask + "'," + Convert.ToInt32(oProperty.CustomPropertyType) + "," + Convert.ToInt32(oProperty.DomainMappingType) + ",'" + tGUID + "'," + oProperty.Ordinal + "," + Convert.ToInt32(oProperty.Disabled) + "," + Convert.ToInt32(oProperty.ReadOnly) + ",'" + oProperty.DefaultValue + "'," + Convert.ToInt32(oProperty.ValueRequired) + ",'" + oProperty.ParentGUID + "')";

            }

            // Runs on DbManager; the key is returned for both update and insert.
            DbManager.ExecuteNonQuery(CommandType.Text, sqlString);
            return pKey;

        }

        public void UpdateLineageCategory(string LineageCategoryName, string Description)
        {


            // Only a name not already present as a live category is inserted; existing names are
            // left unchanged.
            LineageCategory defMeta = GetLineageCategory(LineageCategoryName, new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted));

            string sqlString = "";

            if (defMeta == null)
            {
                // A new lineage category is written with the current user, the current time and a
                // fresh GUID.
                sqlString = "INSERT INTO LineageCategory (Serogate, LineageCategory, LineageCategoryMetadataDescription, ChangedBy,LastUpdated,Deleted,GUID) VALUES("
                    + GetNextKey + ",'" + LineageCategoryName + "','" + Description + "' , '" + CURRENT_USER_NAME + "' ,'" + DateTime.Now.ToString() + "','0','" + Guid.NewGuid() + "'    )";

                try
                {
                    SqlOLEDBHelper.ExecuteNonQ(sqlString, ConfigurationRunningValues.RepositoryConnectionString);

                }
                catch (Exception see)
                {
                    CriticalErrorHandler(see, "Repository.UpdateLineageCategory");

                }
            }


        }



        /// <summary>
        /// Writes one history row for the object and one per property, all sharing tkey as IndexKey
        /// so they can be read back together; returns tkey, or 0 if the object row fails.
        /// </summary>
        public long SubmitChangeObject(MetadataObject oMetadataObject, ChangeInfo.ChangeStatus ChangeStatus)
        {
            oMetadataObject.Change_Info.TimeStamp = oMetadataObject.LastUpdated;
            string sqlString = "";

            long tHistoryKey = 0;
            // The object row is stored as a pseudo-property named "BaseObject" whose value is the
            // object name and whose type is 0.
            string tName = "BaseObject";

            string tPropValue = oMetadataObject.Name;
            long tPropType = 0;
            string tPropTypeName = "ORGANIC_OBJECT";

            // The snapshot key comes from its own counter, SnapshotSerogates, separate from
            // Serogates.
            long tkey = GetNextSnapshotKey;
            oMetadataObject.Change_Info.Status = ChangeStatus;
            oMetadataObject.Change_Info.DeletedItem = (oMetadataObject.Deleted) ? "1" : "0";
            // Any NewItem or ChangedItem other than "1" is normalized to "0".
            oMetadataObject.Change_Info.NewItem = (oMetadataObject.Change_Info.NewItem == "1") ? "1" : "0";
            oMetadataObject.Change_Info.ChangedItem = (oMetadataObject.Change_Info.ChangedItem == "1") ? "1" : "0";

            //create the rowguid
            string crp = "";
            crp += oMetadataObject.ID;//IndexKey
            crp += oMetadataObject.MetadataSource;
            crp += oMetadataObject.MetadataCatalog;
            crp += oMetadataObject.Name;
            crp += oMetadataObject.Parent;
            crp += oMetadataObject.ObjectTypeID;
            crp += oMetadataObject.ParentId;

            // RowGUID is the hex SHA1 of the identity fields, so the same object identity always
            // produces the same RowGUID.
            oMetadataObject.Change_Info.GUID = Security.Encryption.HexedSHA1(crp);

            //create the checksum

            crp = "";
            crp += oMetadataObject.ID;//IndexKey
            crp += oMetadataObject.MetadataSource;
            crp += oMetadataObject.MetadataCatalog;
            crp += oMetadataObject.Name;
            crp += oMetadataObject.Description;
            crp += oMetadataObject.Comments;
            crp += oMetadataObject.Parent;
            crp += oMetadataObject.ObjectTypeID;
            crp += oMetadataObject.ParentId;
            crp += tName;
            crp += tPropValue;
            crp += tPropType;

            // The checksum adds description, comments and the pseudo-property fields to the
            // identity, so it changes when those change.
            oMetadataObject.Change_Info.CheckSum = Security.Encryption.HexedSHA1(crp);

            try
            {
                // Apostrophes are doubled only in Description and Comments; ChangeComments and the
                // other text fields are written as given.
                sqlString = "INSERT INTO  MetadataOrganicHistory (Serogate, MetadataCatalog, MetadataSource, ObjectName, Description, Comments, Parent, ObjectType,ObjectTypeName,ObjectLastUpdated,ObjectChangedBy,ParentID,GUID,PropertyType,PropertyTypeName,PropertyValue,PropertyName,PropertyKey,IndexKey,ChangeComments,OrganicKey,Deleted,New,Changed,RowGUID,szCheckSum,TimeStamp,CMStatus) VALUES(" + tkey + ", '" + oMetadataObject.MetadataCatalog + "','" + oMetadataObject.MetadataSource + "', '" + oMetadataObject.Name + "', '" + oMetadataObject.Description.Replace("'", "''") + "','" + oMetadataObject.Comments.Replace("'", "''") + "','" + oMetadataObject.Parent + "'," + oMetadataObject.ObjectTypeID + ",'" + GetObjectTypeDescription(oMetadataObject.ObjectTypeID) + "','" + oMetadataObject.LastUpdated + "','" + oMetadataObject.ChangedBy + "'," + oMetadataObject.ParentId + ",'" + oMetadataObject.GUID + "'," + tPropType + ",'" + tPropTypeName + "','" + tPropValue + "','" + tName + "'," + tHistoryKey + "," + tkey + ",'" + oMetadataObject.Change_Info.ChangeComments + "'," + oMetadataObject.ID + ",'" + oMetadataObject.Change_Info.DeletedItem + "','" + oMetadataObject.Change_Info.NewItem + "','" + oMetadataObject.Change_Info.ChangedItem + "','" + oMetadataObject.Change_Info.GUID + "','" + oMetadataObject.Change_Info.CheckSum + "','" + oMetadataObject.Change_Info.TimeStamp + "'," + Convert.ToInt32(oMetadataObject.Change_Info.Status) + ")";

                lock (this)
                {

                    if (sqlString.Length > 0)
                        SqlOLEDBHelper.ExecuteNonQ(sqlString, ConfigurationRunningValues.RepositoryConnectionString);

                    //this will get the body regardless of whether the props have it or not
                    if (oMetadataObject.Body != null && oMetadataObject.Body.Trim().Length > 0)
                    {
                        // The body is added as a property with apostrophes already doubled, since
                        // property rows here take the value as it is.
                        oMetadataObject.PropertyCollection.Add(new Property("Metadata-Body", oMetadataObject.Body.Replace("'", "''"), PropertyTypes.MetadataBody));
                    }
                    try
                    {
                        if (oMetadataObject.PropertyCollection.Count > 0)
                        {
                            foreach (Property p in oMetadataObject.PropertyCollection)
                            {
                                try
                                {

                                    // compute the rowguid and unique checksum

                                    crp += oMetadataObject.ID;//propkey
                                    crp += oMetadataObject.MetadataSource;
                                    crp += oMetadataObject.MetadataCatalog;
                                    crp += oMetadataObject.Name;
                                    crp += oMetadataObject.Parent;
                                    crp += oMetadataObject.ObjectTypeID;
                                    crp += oMetadataObject.ParentId;

                                    p.Change_Info.GUID = Security.Encryption.HexedSHA1(crp);

                                    //create the checksum

                                    crp = "";
                                    crp += oMetadataObject.ID;//PropKey
                                    crp += oMetadataObject.MetadataSource;
                                    crp += oMetadataObject.MetadataCatalog;
                                    crp += oMetadataObject.Name;
                                    crp += oMetadataObject.Parent;
                                    crp += oMetadataObject.ObjectTypeID;
                                    crp += oMetadataObject.ParentId;
                                    crp += p.Name;
                                    crp += p.Value;
                                    crp += p.PropertyType;



                                    p.Change_Info.CheckSum = Security.Encryption.HexedSHA1(crp);

                                    //calculate the insert values
                                    tName = p.Name;
                                    // Property values are cut to 4000 characters in history.
                                    // Example: a 9000-character value keeps only its first 4000.
                                    tPropValue = (p.Value.Length > 4000) ? p.Value.Substring(0, 4000) : p.Value;
                                    tPropType = Convert.ToInt32(p.PropertyType);
                                    tPropTypeName = p.PropertyType.ToString();

                                    p.Change_Info.Status = ChangeStatus;
                                    p.Change_Info.DeletedItem = (p.Deleted) ? "1" : "0";
                                    p.Change_Info.NewItem = (p.Change_Info.NewItem == "1") ? "1" : "0";
                                    p.Change_Info.ChangedItem = (p.Change_Info.ChangedItem == "1") ? "1" : "0";

                                    p.Change_Info.TimeStamp = oMetadataObject.Change_Info.TimeStamp;
                                    // Each property row gets its own snapshot key but shares tkey
                                    // as IndexKey; PropertyKey holds the property's key and the
                                    // status comes from the object.
                                    sqlString = "INSERT INTO  MetadataOrganicHistory (Serogate, MetadataCatalog, MetadataSource, ObjectName, Description, Comments, Parent, ObjectType,ObjectTypeName,ObjectLastUpdated,ObjectChangedBy,ParentID,GUID,PropertyType,PropertyTypeName,PropertyValue,PropertyName,PropertyKey,IndexKey,ChangeComments,OrganicKey,Deleted,New,Changed,RowGUID,szCheckSum,TimeStamp,CMStatus) VALUES(" + GetNextSnapshotKey + ", '" + oMetadataObject.MetadataCatalog + "','" + oMetadataObject.MetadataSource + "', '" + oMetadataObject.Name + "', '" + oMetadataObject.Description.Replace("'", "''") + "','" + oMetadataObject.Comments.Replace("'", "''") + "','" + oMetadataObject.Parent + "'," + oMetadataObject.ObjectTypeID + ",'" + GetObjectTypeDescription(oMetadataObject.ObjectTypeID) + "','" + oMetadataObject.LastUpdated + "','" + oMetadataObject.ChangedBy + "'," + oMetadataObject.ParentId + ",'" + p.GUID + "'," + tPropType + ",'" + tPropTypeName + "','" + tPropValue + "','" + tName + "'," + p.ID + "," + tkey + ",'" + p.Change_Info.ChangeComments + "'," + oMetadataObject.ID + ",'" + p.Change_Info.DeletedItem + "','" + p.Change_Info.NewItem + "','" + p.Change_Info.ChangedItem + "','" + p.Change_Info.GUID + "','" + p.Change_Info.CheckSum + "','" + p.Change_Info.TimeStamp + "'," + Convert.ToInt32(oMetadataObject.Change_Info.Status) + ")";
                                    if (sqlString.Length > 0)
                                        SqlOLEDBHelper.ExecuteNonQ(sqlString, ConfigurationRunningValues.RepositoryConnectionString);

                                }
                                catch (Exception see)
                                {
                                    // A failing property row is logged and the loop continues with
                                    // the next property.
                                    FileSystem.Write(389798, see.Message, "Create Property History");

                                }


                            }
                        }


                    }
                    catch (Exception see)
                    {
                        FileSystem.Write(234242, TruncateMessage(see.Message), "Create Object History");


                    }

                }
                // The base key is returned even when some property rows failed.
                return tkey;

            }
            catch (Exception see)
            {
                FileSystem.Write(234242, TruncateMessage(see.Message), "Create Object History Block");
                return 0;

            }



        }

        #endregion

        #region RenameRoutines
        public bool RenameObjectType(ObjectType oType, string NewName)
        {
            try
            {
                // The name is also written into the denormalized ObjectTypeName of every object of
                // that type, so both stay in step.
                _dbManager.ExecuteNonQuery(CommandType.Text, "Update ObjectTypes Set ObjectType='" + NewName + "' Where ObjectTypeId=" + oType.ID);
                _dbManager.ExecuteNonQuery(CommandType.Text, "Update MetadataOrganicObjects Set ObjectTypeName='" + NewName + "' Where ObjectType=" + oType.ID);
                return true;
            }
            catch (Exception e)
            {
                CriticalErrorHandler(e, "Repository.RenameObjectType");
                return false;
            }

        }
        public bool RenameCategory(Category oCategory, string NewName)
        {
            try
            {
                // The DomainMap rows are matched on the category's current name, so oCategory.Name
                // must still hold the old name when this is called.
                _dbManager.ExecuteNonQuery(CommandType.Text, String.Format("Update Categories Set CategoryName='{0}', LastUpdated='{1}',ChangedBy='{2}' Where CategoryId={3}", NewName, DateTime.Now.ToString(), CURRENT_USER_NAME, oCategory.ID));
                //Update the domain map
                _dbManager.ExecuteNonQuery(CommandType.Text, String.Format(@"Update DomainMap Set DomainName='{0}' Where ItemType={1} AND DomainName='{2}'
                        AND ParentCategoryId={3}", NewName, Convert.ToInt32(oCategory.Type), oCategory.Name, oCategory.ID));
                return true;
            }
            catch (Exception e)
            {
                CriticalErrorHandler(e, "Repository.RenameCategory");
                return false;
            }

        }
        public bool RenameMetadataSource(MetadataSource oSource, string NewName)
        {
            try
            {
                // Objects and catalogs are renamed by matching the old name, and the source row by
                // its key last, so every statement still finds its rows.
                _dbManager.ExecuteNonQuery(CommandType.Text, "Update MetadataOrganicObjects Set MetadataSource='" + NewName + "' Where MetadataSource='" + oSource.Name + "'");
                _dbManager.ExecuteNonQuery(CommandType.Text, "Update MetadataCatalogs Set MetadataSource='" + NewName + "' Where MetadataSource='" + oSource.Name + "'");
                _dbManager.ExecuteNonQuery(CommandType.Text, "Update MetadataSources Set MetadataSource='" + NewName + "' Where serogate=" + oSource.ID);
                return true;
            }
            catch (Exception e)
            {
                CriticalErrorHandler(e, "Repository.RenameMetadataSource");
                return false;
            }

        }

        public bool RenameMetadataCatalog(Catalog oCatalog, string NewName)
        {
            try
            {
                // Rename any objects with their parent as this unit
                string stmt = "Update MetadataOrganicObjects Set Parent='" + NewName + "' Where Parent='" + oCatalog.Name + "' AND MetadataSource='" + oCatalog.MetadataSourceName + "' AND MetadataCatalog='" + oCatalog.Name + "'";

                // This first statement matches on MetadataCatalog holding the old name, so it must
                // run before the next statement renames that column; swapping them would match
                // nothing.
                _dbManager.ExecuteNonQuery(CommandType.Text, stmt);

                // Rename any objects located in this catalog
                _dbManager.ExecuteNonQuery(CommandType.Text, "Update MetadataOrganicObjects Set MetadataCatalog='" + NewName + "' Where MetadataCatalog='" + oCatalog.Name + "' AND MetadataSource='" + oCatalog.MetadataSourceName + "'");
                //rename this catalog
                _dbManager.ExecuteNonQuery(CommandType.Text, "Update MetadataCatalogs Set MetadataCatalog='" + NewName + "' Where serogate=" + oCatalog.ID);
                return true;
            }
            catch (Exception e)
            {
                CriticalErrorHandler(e, "Repository.RenameMetadataCatalog");
                return false;
            }

        }

        public bool RenameObject(MetadataObject oobject, string NewName)
        {
            try
            {
                // Children are found by the old name together with ParentId, so only this object's
                // children have their Parent name changed.
                _dbManager.ExecuteNonQuery(CommandType.Text, "Update MetadataOrganicobjects Set ObjectName='" + NewName + "' Where serogate=" + oobject.ID);
                _dbManager.ExecuteNonQuery(CommandType.Text, "Update MetadataOrganicObjects Set Parent='" + NewName + "' Where Parent='" + oobject.Name + "' AND  ParentId=" + oobject.ID);
                return true;
            }
            catch (Exception e)
            {
                CriticalErrorHandler(e, "Repository.RenameObject");
                return false;
            }

        }
        #endregion

        #region Class Variables
        public IDBManager DbManager
        {
            get
            {
                // The instance's connection, opened in the constructor; every DbManager call in
                // this class goes through it.
                return _dbManager;
            }
        }
        public DataAccessLayer DAL
        {
            get
            {
                // The data access object that the Fetch lookups in this class go through.
                return _DAL;
            }
        }
        #endregion

        #region SystemLevel
        /// <summary>
        /// Gets a new unique key for a database record.  This method is not re-entrant unless 
        /// multiple instances of SydeVel are utilized.
        /// </summary>
        public long GetNextKey
        {

            get
            {

                bool isOracle;
                // The isOracle path is chosen when the connection string names msdaora or
                // oraoledb; it reads keys from Get_Next_Key instead of the Serogates table.
                if (ConfigurationRunningValues.RepositoryConnectionString.ToLower().Contains("msdaora") || ConfigurationRunningValues.RepositoryConnectionString.ToLower().Contains("oraoledb"))
                { isOracle = true; }
                else
                    isOracle = false;
                object rowValue;
                string sqlString = "";
                long nKey;
                // The lock covers only this instance; across instances the conditional UPDATE
                // below keeps two writers from taking the same key.
                lock (this)
                {
                    if (isOracle)
                    {
                        sqlString = "Select Get_Next_Key FROM DUAL";
                    }
                    else
                    {
                        sqlString = "Select NextSerogate from Serogates";
                    }
                    rowValue = DbManager.ExecuteScalar(CommandType.Text, sqlString);
                    // The value read is the key returned, and nKey is the new counter. Example:
                    // Serogates holds 500, the counter moves to 501 and 500 is returned.
                    nKey = Convert.ToInt32(rowValue) + 1;
                    if (!isOracle)
                    {
                        // The update succeeds only if the counter still holds the value read; if
                        // another writer moved it, no row changes and the getter retries, which
                        // works inside the lock since Monitor locks are re-entrant.
                        sqlString = "Update Serogates set NextSerogate = " + nKey + " where NextSerogate = " + rowValue;
                        if (DbManager.ExecuteNonQuery(CommandType.Text, sqlString) != 1)
                            return GetNextKey;
                    }

                }
                return Convert.ToInt32(rowValue);
            }
        }
        public string GetNewGUID()
        {
            // A fresh GUID in its default string form.
            return Guid.NewGuid().ToString();
        }
        public string GetMetadataObjectGUID(long ObjectId)
        {
            object tGuid = null;

            tGuid = DAL.FetchMetadataObjectGUID(ObjectId);
            // Returns null when the DAL finds no GUID for the object.
            if (tGuid == null)
                return null;
            else
                return tGuid.ToString();
        }
        /// <summary>
        /// Grabs the next available keys, using recycled keys first.
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public List<long> GetNextKeys(int number, bool UseRecycled)
        {
            // Hands off to GetNextKeysBatch, which draws on recycled keys first outside the
            // isOracle path.
            return GetNextKeysBatch(number);
        }
        public List<long> GetRecycledKeys(int number)
        {
            List<long> ret = new List<long>();
            string sqlString = "";
            Guid g = Guid.NewGuid();
            bool isOracle;
            if (ConfigurationRunningValues.RepositoryConnectionString.ToLower().Contains("msdaora") || ConfigurationRunningValues.RepositoryConnectionString.ToLower().Contains("oraoledb"))
            { isOracle = true; }
            else
                isOracle = false;

            // The isOracle path never recycles and returns an empty list.
            if (isOracle)
                return ret;//no recycling on oracle


            try
            {
                // Locked != '1' alone would skip NULLs, since a comparison with NULL is not true
                // in SQL, so unlocked rows are those not '1' or NULL.
                sqlString = "SELECT COUNT(RecycleThis) FROM Recycle Where (Locked !='1' or Locked IS NULL)";
                Int64 cnt = Convert.ToInt64(DbManager.ExecuteScalar(CommandType.Text, sqlString));

                // Recycled keys are taken only when enough are free to cover the whole request;
                // otherwise the list comes back empty.
                if (cnt >= number)
                {
                    lock (this)
                    {
                        // Tags up to number free rows with this call's own GUID, so the rows read
                        // back are the ones this call claimed.
                        sqlString = "update TOP(" + number + ") Recycle set Locked = '1', Guid='" + g + "' Where (Locked !='1' or Locked IS NULL)";
                        DbManager.ExecuteNonQuery(CommandType.Text, sqlString);
                        sqlString = "Select TOP(" + number + ") RecycleThis " +
                          " FROM Recycle where locked ='1' and GUID='" + g + "'";
                        DataSet ds = DbManager.ExecuteDataSet(CommandType.Text, sqlString);
                        // With exactly the requested count the keys are returned and their rows
                        // deleted so they cannot be reused.
                        if (ds.Tables[0].Rows.Count == number)
                        {
                            foreach (DataRow dr in ds.Tables[0].Rows)
                            {
                                ret.Add(SqlOLEDBHelper.DBToLong(dr["RecycleThis"]));
                            }
                            sqlString = "Delete from Recycle WHERE GUID = '" + g + "'";
                            DbManager.ExecuteNonQuery(CommandType.Text, sqlString);
                        }
                        else
                        {
                            // A short claim releases its rows and returns none, so the caller
                            // falls back to the counter.
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                sqlString = "update Recycle set Locked = '0' WHERE Guid='" + g + "'";
                                DbManager.ExecuteNonQuery(CommandType.Text, sqlString);
                            }

                        }
                    }

                }
                return ret;

            }
            catch (Exception e)
            {
                CriticalErrorHandler(e, "SydeVel.API.GetRecycledKeys");
                return ret;
            }
        }
        public bool SaveKeysToRecycle(List<long> keys)
        {
            // Returns true on success or on the isOracle path, false after logging an error.
            bool b = true;
            StringBuilder sb = new StringBuilder(100000);

            bool isOracle;
            if (ConfigurationRunningValues.RepositoryConnectionString.ToLower().Contains("msdaora") || ConfigurationRunningValues.RepositoryConnectionString.ToLower().Contains("oraoledb"))
            { isOracle = true; }
            else
                isOracle = false;
            List<string> insertStrings = new List<string>();
            if (isOracle)
                return b;//Can only use scalar on oracle.
            try
            {
                foreach (long l in keys)
                {
                    int val = (int)l;
                    // All inserts are concatenated into one batch and run in a single call.
                    sb.Append("Insert Into Recycle (RecycleThis) VALUES (" + val + ") ");

                }
                DbManager.ExecuteNonQuery(CommandType.Text, sb.ToString());



            }
            catch (Exception e)
            {
                CriticalErrorHandler(e, "SydeVel.API.SaveKeysToRecycle");
                b = false;
            }
            return b;
        }
        internal List<long> GetNextKeysBatch(int count)
        {
            List<long> retList = new List<long>();
            bool isOracle;
            if (ConfigurationRunningValues.RepositoryConnectionString.ToLower().Contains("msdaora") || ConfigurationRunningValues.RepositoryConnectionString.ToLower().Contains("oraoledb"))
            { isOracle = true; }
            else
                isOracle = false;
            // Recycled keys come first, then the Serogates counter covers the rest.
            lock (this)
            {
                //Fetch any recycled serogates
                if (!isOracle)
                    retList.AddRange(GetRecycledKeys(count));

                //if we found them all, then we exit
                if (retList.Count == count)
                    return retList;

                //otherwise we have to compute the difference and call the kg
                int uncoveredKeys = count - retList.Count;
                // On the isOracle path each key is a separate Get_Next_Key call; otherwise one
                // read gives the start of a consecutive run.
                string sqlString = "Select NextSerogate from Serogates";
                if (isOracle)
                    sqlString = "Select Get_Next_Key FROM DUAL";

                Int64 keye = Convert.ToInt64(DbManager.ExecuteScalar(CommandType.Text, sqlString));

                if (isOracle)
                {
                    retList.Add(keye);
                }

                for (int i = 0; i < uncoveredKeys; i++)
                {
                    if (isOracle)
                    {
                        retList.Add(Convert.ToInt64(DbManager.ExecuteScalar(CommandType.Text, sqlString)));

                    }
                    else
                    {
                        // Keys are handed out from the counter upward. Example: count 3, none
                        // recycled, counter 500: keys 500, 501 and 502, and keye ends at 503.
                        retList.Add(keye++);


                    }
                }
                //Must update the serogate counter
                if (!isOracle)
                {
                    // The counter moves to keye only if it still holds its start value keye −
                    // uncoveredKeys, 500 in the example above.
                    sqlString = "Update Serogates set NextSerogate = " + keye + " where NextSerogate = ?";
                    DbManager.CreateParameters(1);
                    DbManager.AddParameters(0, "NextSerogate", keye - uncoveredKeys);

                    // If another writer moved the counter first, no row changes and the whole
                    // batch is requested again.
                    if (DbManager.ExecuteNonQuery(CommandType.Text, sqlString) != 1)
                        return GetNextKeysBatch(count);
                }
            }
            return retList;
        }

        public long GetNextSnapshotKey
        {

            get
            {
                // Same scheme as GetNextKey, using the separate SnapshotSerogates counter for
                // history rows.
                bool isOracle;
                if (ConfigurationRunningValues.RepositoryConnectionString.ToLower().Contains("msdaora") || ConfigurationRunningValues.RepositoryConnectionString.ToLower().Contains("oraoledb"))
                { isOracle = true; }
                else
                    isOracle = false;
                long nKey = 0;
                string sqlString;
                long retKey;
                lock (this)
                {
                    sqlString = "Select NextSerogate from SnapshotSerogates";
                    if (isOracle)
                        sqlString = "Select Get_Next_Key FROM DUAL";

                    nKey = Convert.ToInt64(DbManager.ExecuteScalar(CommandType.Text, sqlString));
                    retKey = nKey + 1;
                    if (!isOracle)
                    {
                        // Conditional advance as in GetNextKey; returns the value read, and
                        // retries when another writer got there first.
                        sqlString = "Update SnapShotSerogates set NextSerogate = " + retKey + " where NextSerogate = " + nKey;
                        if (DbManager.ExecuteNonQuery(CommandType.Text, sqlString) != 1)
                            return GetNextSnapshotKey;
                    }
                }
                return nKey;

            }



        }

        /// <summary>
        /// Writes the exception to ErrorLogger; callers then return their own failure value.
        /// </summary>
        public void CriticalErrorHandler(Exception e, string Source)
        {
            // Handle the critical error 
            ErrorLogger.WriteError(e);

        }

        private static string TruncateMessage(string message)
        {
            // Commas become spaces and the text is cut to 50 characters; null becomes "". Example:
            // "a,b" gives "a b", and an 80-character message keeps its first 50.
            string text = (message ?? string.Empty).Replace(",", " ");
            return (text.Length > 50) ? text.Substring(0, 50) : text;
        }
        #endregion
    }
}
