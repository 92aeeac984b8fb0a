/*
 * Builds a lineage list for a metadata object by walking mapping rows in a repository database
 * reached through an OleDb connection. GetLineages resets the shared state and starts the
 * recursive GetLineageNextLevel, which picks GetSourceLineages, GetTargetLineages or both
 * according to LineageDirection. Each query reads MetadataProperties rows of property type 2 or 3
 * and resolves the linked id in metadataorganicobjects through MapObject. Set LineageDirection
 * before calling GetLineages; with Parent or Child no mappings are fetched, so the result is
 * empty.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SydeVel.ApplicationFramework;
using SydeVel.DataAccess;
using SydeVel.Logging;
using SydeVel.MetaModel;
using SydeVel.MetaModel.Data;
using SydeVel.Utilities;

#endregion

namespace SydeVel.API
{
    public class LineageEngine
    {
        #region LineageDirectionMode enum

        /// <summary>
        /// Only Target, Source and All select queries in GetLineageNextLevel; Parent and Child
        /// leave the mapping list empty.
        /// </summary>
        public enum LineageDirectionMode
        {
            Target,
            Source,
            All,
            Parent,
            Child
        };

        #endregion

        private static bool PreviousFound;
        private LineageDirectionMode _LineageDirection;
        /// <summary>
        /// Owned by the instance and returned by reference from GetLineages, so the next call
        /// clears a list the caller may still hold.
        /// </summary>
        private List<MetadataObject> _LineageCollection;
        private List<ObjectType> _ObjectTypesFilterList;

        private long y;

        public List<ObjectType> ObjectTypesFilterList
        {
            get { return _ObjectTypesFilterList; }
            set { _ObjectTypesFilterList = value; }
        }

        public LineageDirectionMode LineageDirection
        {
            get { return _LineageDirection; }
            set { _LineageDirection = value; }
        }

        /// <summary>
        /// Builds a predicate that matches a MetadataObject by its ID.
        /// </summary>
        private static Predicate<MetadataObject> ById(int id)
        {
            return delegate(MetadataObject MetadataObject) { return MetadataObject.ID == id; };
        }

        private IDBManager dbManager = new DBManager(DataProvider.OleDb);
        private Logger ErrorLogger = new Logger(typeof (LineageEngine).ToString());

        /// <summary>
        /// The connection string is copied once here, so later changes to the running configuration
        /// do not reach an existing instance.
        /// </summary>
        public LineageEngine()
        {
            dbManager.ConnectionString = ConfigurationRunningValues.RepositoryConnectionString;
            _LineageCollection = new List<MetadataObject>();
        }


        /// <summary>
        /// Every object reached, once each and in depth-first order, with the start object itself
        /// not included unless a mapping leads back to it.
        /// </summary>
        public List<MetadataObject> GetLineages(long objectId)
        {
            _LineageCollection.Clear();
            // PreviousFound is static: a repeat met by an earlier walk must not stop this one.
            PreviousFound = false;
            y = GetLineageNextLevel(objectId, 1, 2);
            return _LineageCollection;
        }

        /// <summary>
        /// Each returned item is added only if its ID is not yet collected, stamped with count and
        /// level, then expanded before its next sibling. Count is passed by value, so a child's
        /// increments never move its parent's count. Example: start (level 1, count 2) with new
        /// items A and B: A gets "2,1" and is expanded at level 2 from count 3; B gets "3,1".
        /// </summary>
        private long GetLineageNextLevel(long nodeKey, long level, long count)
        {
            bool ValueExists = false;

            // PreviousFound is static, shared by every instance; GetLineages clears it. While it
            // is true, a call adds nothing and does not recurse.
            if (PreviousFound == false)
            {
                List<MetadataObject> MappingList = new List<MetadataObject>();

                if (_LineageDirection == LineageDirectionMode.Source)
                {
                    MappingList = GetSourceLineages(nodeKey);
                }

                if (_LineageDirection == LineageDirectionMode.Target)
                {
                    MappingList = GetTargetLineages(nodeKey);
                }

                // Source results come first, then target results; an object in both appears twice
                // here but is collected once.
                if (_LineageDirection == LineageDirectionMode.All)
                {
                    MappingList = GetSourceLineages(nodeKey);
                    MappingList.AddRange(GetTargetLineages(nodeKey));
                }


                foreach (var o in MappingList)
                {
                    ValueExists = false;

                    // A linear scan of the collected items, so each check grows with the number of
                    // objects already found.
                    IEnumerable<MetadataObject> list = from item in _LineageCollection
                                                       where item.ID == o.ID
                                                       select item;

                    if (list.Count() > 0)
                        ValueExists = true;

                    if (!ValueExists)
                    {
                        o.LineageUrl = count + "," + level;
                        _LineageCollection.Add(o);
                        PreviousFound = false;
                    }
                    else
                    {
                        // Cancels the increment below, so a repeated item takes no position.
                        count = count - 1;
                        PreviousFound = true;
                    }

                    count = count + 1;

                    if (!ValueExists)
                    {
                        // Recurses only into newly added items. The child's level is one below
                        // this item's and its starting count is the next position.
                        GetLineageNextLevel(o.ID, level + 1, count);
                    }
                }
            }

            return 1;
        }


        /// <summary>
        /// Property rows link ParentObject and PropertyValue. Here a type 3 row whose value is the
        /// key yields its ParentObject, and a type 2 row owned by the key yields its PropertyValue.
        /// </summary>
        public List<MetadataObject> GetSourceLineages(long key)
        {
            var MappingList = new List<MetadataObject>();

            try
            {
                dbManager.Open();

                string sqlstring;

                string sqlstring1;

                sqlstring = "SELECT * FROM MetadataProperties where Deleted =0 AND  (propertytype=3) and propertyvalue='" + key + "'";

                sqlstring1 = "SELECT * FROM MetadataProperties where Deleted =0 AND parentobject=" + key + " and propertytype=2";


                var ds = dbManager.ExecuteDataSet(CommandType.Text, sqlstring);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    AddInferredMappings(dr, ref  MappingList);
                }

                var ds1 = dbManager.ExecuteDataSet(CommandType.Text, sqlstring1);
                foreach (DataRow dr1 in ds1.Tables[0].Rows)
                {
                    AddDirectMappings(dr1, ref  MappingList);
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and the items gathered so far are returned, so a partial
                // list looks like a complete one.
                ErrorLogger.WriteError(ex);
            }
            finally
            {
                dbManager.Dispose();
            }
            return MappingList;
        }

        /// <summary>
        /// The mirror of GetSourceLineages: type 3 rows owned by the key yield their PropertyValue,
        /// and type 2 rows whose value is the key yield their ParentObject.
        /// </summary>
        public List<MetadataObject> GetTargetLineages(long key)
        {
            var MappingList = new List<MetadataObject>();

            try
            {
                dbManager.Open();

                string sqlstring;

                string sqlstring1;

                sqlstring = "SELECT * FROM MetadataProperties where Deleted =0 AND  (propertytype=3) and ParentObject=" + key;

                sqlstring1 = "SELECT * FROM MetadataProperties where Deleted =0 AND PropertyValue='" + key +
                             "' and propertytype=2";


                var ds = dbManager.ExecuteDataSet(CommandType.Text, sqlstring);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    AddDirectMappings(dr, ref  MappingList);
                }

                var ds1 = dbManager.ExecuteDataSet(CommandType.Text, sqlstring1);
                foreach (DataRow dr1 in ds1.Tables[0].Rows)
                {
                    AddInferredMappings(dr1, ref  MappingList);
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.WriteError(ex);
            }
            finally
            {
                dbManager.Dispose();
            }
            return MappingList;
        }

        /// <summary>
        /// PropertyValue must convert to a 64-bit integer; otherwise Convert throws and the
        /// caller's catch ends the current query loop.
        /// </summary>
        private void AddDirectMappings(DataRow dr, ref List<MetadataObject> MappingList)
        {
            string sqlstring;
            sqlstring = "select * from  metadataorganicobjects where Deleted =0 AND  serogate=" + Convert.ToInt64(dr["PropertyValue"]);
            MapObject(sqlstring, ref MappingList);
        }

        /// <summary>
        /// Follows the row back to the object that owns the property.
        /// </summary>
        private void AddInferredMappings(DataRow dr, ref List<MetadataObject> MappingList)
        {
            string sqlstring;
            sqlstring = "select * from  metadataorganicobjects where Deleted =0 AND serogate=" + Convert.ToInt64(dr["ParentObject"]);
            MapObject(sqlstring, ref MappingList);
        }

        /// <summary>
        /// Runs on the connection the caller has already opened; only the first matching row is
        /// hydrated, and no match adds nothing.
        /// </summary>
        private void MapObject(string sqlstring, ref List<MetadataObject> MappingList)
        {
            DataSet ds;

            var metadataObject = new MetadataObject();

            ds = dbManager.ExecuteDataSet(CommandType.Text, sqlstring);
            if (ds.Tables[0].Rows.Count > 0)
                MappingList.Add(ModelHydration.Hydrate(metadataObject, ds.Tables[0].Rows[0]));
        }
    }
}
