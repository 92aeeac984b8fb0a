/*
 * Walks the repository's mapping graph outward from one object and returns every object reached,
 * each stamped with a position string. GetLineages resets the shared result list and flag, then
 * GetLineageNextLevel recurses depth first. For each node it asks GetSourceLineages,
 * GetTargetLineages or both, depending on LineageDirection, and follows only objects not already
 * collected. Each query method opens dbManager and runs two MetadataProperties queries. It
 * resolves each matching row to an object through MapObject, which must run while that connection
 * is open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SydeVel.MetaModel;
using System.Data;
using System.Globalization;
using SydeVel.DataAccess;
using SydeVel.ScanEngine;
using SydeVel.ApplicationFramework;
using SydeVel.API;
//Lineage Engine - data access class, deals with all the sql select statements required to execute the complex lineage
namespace SydeVel.API
{
    public class LineageEngine
    {
        /// <summary>
        /// Holds the result of the current run. GetLineages clears and returns this same instance,
        /// so a list returned earlier is emptied and refilled by the next call on this engine.
        /// </summary>
        private List<SydeVel.MetaModel.MetadataObject> _LineageCollection = null;
        private List<SydeVel.MetaModel.ObjectType> _ObjectTypesFilterList = null;
        /// <summary>
        /// Static, so it is shared by every LineageEngine. It is set when a mapping leads to an
        /// object already collected, cleared when a new object is added, and checked on entry to
        /// GetLineageNextLevel.
        /// </summary>
        private static bool PreviousFound;
 
        /// <summary>
        /// Not initialised, so it starts as Target (0) until a caller sets it.
        /// </summary>
        private LineageDirectionMode _LineageDirection;
        
        private MetaModelORM ORMap;
        public List<SydeVel.MetaModel.ObjectType> ObjectTypesFilterList
        {
            get
            {
                return _ObjectTypesFilterList;
            }
            set
            { 
                _ObjectTypesFilterList = value; 
            }
        }
        public LineageDirectionMode LineageDirection
        {
            get
            {
                return _LineageDirection;
            }
            set
            { 
                _LineageDirection = value;  
            }
        }
        
        /// <summary>
        /// Opened at the start of each lineage query method and disposed in its finally block;
        /// MapObject runs on it in between.
        /// </summary>
        private IDBManager dbManager = new DBManager(DataProvider.OleDb);
        long x = 0;
        long y = 0;
        public enum LineageDirectionMode
        {
            Target=0,
            Source=1,
            All=2
        }
        private static Predicate<SydeVel.MetaModel.MetadataObject> ById(int id) {
            return MetadataObject => MetadataObject.ID == id;
        }
        public LineageEngine()
        {
            dbManager.ConnectionString = ConfigurationRunningValues.RepositoryConnectionString;
            _LineageCollection = new List<MetadataObject>();
            ORMap = new MetaModelORM();
        }
        //This method execute the lineage nested method GetLineageNextLevel(). This method is where you start the execution of the lineage model.
        public List<SydeVel.MetaModel.MetadataObject> GetLineages(long objectId)
        {
            //clear the collection
            _LineageCollection.Clear();
            PreviousFound = false;
            x = 1;
            // The start object itself is not added to the result. Its first neighbour is numbered
            // 2 at level 1.
            y= GetLineageNextLevel(objectId, 1, 2);
           return _LineageCollection;
        }
        //This method excutes recursivesly until all lineage levels are associated
        private long GetLineageNextLevel(long nodeKey, long level, long count)
        {
            bool Executed = false;
            if (!PreviousFound)
            {
                List<SydeVel.MetaModel.MetadataObject> LineageMapping = new List<MetadataObject>();
                if (_LineageDirection == LineageDirectionMode.Source) LineageMapping = GetSourceLineages(nodeKey);
                if (_LineageDirection == LineageDirectionMode.Target) LineageMapping = GetTargetLineages(nodeKey);
                // Sources come first, then targets. An object in both lists is added only once,
                // because the collected-ID check below skips the second copy.
                if (_LineageDirection == LineageDirectionMode.All)
                {
                    LineageMapping = GetSourceLineages(nodeKey);
                    LineageMapping.AddRange(GetTargetLineages(nodeKey));
                }
               
                IEnumerable<SydeVel.MetaModel.MetadataObject> matchingMetadataObjects;
                foreach (SydeVel.MetaModel.MetadataObject oobject in LineageMapping)
                {
                    Executed = false;
                    // Linear search of everything collected so far. This stops the walk on cycles:
                    // an object reached again is neither re-added nor expanded, so the first path
                    // to it decides its number.
                    matchingMetadataObjects = from item in _LineageCollection where item.ID == oobject.ID select item;
                    if (matchingMetadataObjects.Count() > 0) 
                    { 
                        Executed = true; 
                    }
                    if (!Executed)
                    {
                        // Stamps the position as "count,level". Example: from the start object,
                        // neighbours A and B get "2,1" and "3,1"; A's first neighbour, reached
                        // with count 3, gets "3,2".
                        oobject.LineageUrl = count + "," + level;
                        _LineageCollection.Add(oobject);
                        PreviousFound = false;
                    }
                    else
                    {
                        // Offsets the increment below, so a skipped duplicate does not use up a
                        // number.
                        count = count - 1;
                        PreviousFound = true;
                    }
                    count = count + 1;
                    // count is passed by value, so numbering inside this subtree does not advance
                    // the siblings' count here.
                    if (!Executed) GetLineageNextLevel(oobject.ID, level + 1, count);
                }
            }
            return 1;

        }
        //This method retrieve all lineages that satisfy the association condition S=>X, X's are sources relative to a S target
        public List<SydeVel.MetaModel.MetadataObject> GetSourceLineages(Int64 key)
        {
            List<SydeVel.MetaModel.MetadataObject> MappingList = new List<MetadataObject>();
            try
            {
                dbManager.Open();
                // The first query finds type-3 properties whose value is this key, and each row
                // resolves to the object that owns it (ParentObject). The second finds type-2
                // properties owned by this key, and each resolves to the object named by its
                // value.
                string sqlstring = "SELECT * FROM MetadataProperties where Deleted =0 AND  (propertytype=3) and propertyvalue='" + key +
                    "'";
                string sqlstring2 = "SELECT * FROM MetadataProperties where Deleted =0 AND parentobject=" + key +
                    " and propertytype=2";
                DataSet ds = dbManager.ExecuteDataSet(CommandType.Text, sqlstring);
                DataRow dr;
                foreach (object obj in ds.Tables[0].Rows)
                {
                    dr = (DataRow)obj;
                    AddInferredMappings(dr, ref MappingList);
                }
                DataSet ds2 = dbManager.ExecuteDataSet(CommandType.Text, sqlstring2);
                foreach (object obj in ds2.Tables[0].Rows)
                {
                    dr = (DataRow)obj;
                    AddDirectMappings(dr, ref MappingList);
                }
            }
            catch (Exception ex)
            {

            }
            finally
            {
                // Runs after both queries and every MapObject call. If anything above throws, the
                // empty catch ends the work and the objects mapped so far are returned.
                dbManager.Dispose();
            }

            return MappingList;
        }
        //This method retrieve all lineages that satisfy the association condition S<=X, X's are targets relative to a S source
        public List<SydeVel.MetaModel.MetadataObject> GetTargetLineages(Int64 key)
        {
            List<SydeVel.MetaModel.MetadataObject> MappingList = new List<MetadataObject>();
            try
            {
                dbManager.Open();
                // Mirror of GetSourceLineages. Type-3 properties owned by this key resolve to the
                // objects their values name, and type-2 properties whose value is this key resolve
                // to their owners.
                string sqlstring = "SELECT * FROM MetadataProperties where Deleted =0 AND  (propertytype=3) and ParentObject=" + key;

                string sqlstring2 = "SELECT * FROM MetadataProperties where Deleted =0 AND PropertyValue='" + key +
                    "' and propertytype=2";
                DataSet ds = dbManager.ExecuteDataSet(CommandType.Text, sqlstring);
                DataRow dr;
                foreach (object obj in ds.Tables[0].Rows)
                {
                    dr = (DataRow)obj;
                    AddDirectMappings(dr, ref MappingList);
                }
                DataSet ds2 = dbManager.ExecuteDataSet(CommandType.Text, sqlstring2);
                foreach (object obj in ds2.Tables[0].Rows)
                {
                    dr = (DataRow)obj;
                    AddInferredMappings(dr, ref MappingList);
                }
            }
            catch (Exception ex)
            { 
            }
            finally
            {
                dbManager.Dispose();
            }
            return MappingList;
        }
        private void AddDirectMappings(DataRow dr, ref List<SydeVel.MetaModel.MetadataObject> MappingList)
        {
            // Reads the row's PropertyValue as the object key. A non-numeric or DBNull value
            // throws, and the calling query method's catch absorbs it.
            MapObject("select * from  metadataorganicobjects where Deleted =0 AND  serogate=" + 
                Convert.ToInt64(dr["PropertyValue"], CultureInfo.InvariantCulture), ref MappingList);              
        }
        private void AddInferredMappings(DataRow dr, ref List<SydeVel.MetaModel.MetadataObject> MappingList)
        {
            // Same as AddDirectMappings, but resolves the row's owner, ParentObject, instead of
            // its value.
            MapObject("select * from  metadataorganicobjects where Deleted =0 AND serogate=" +
                Convert.ToInt64(dr["ParentObject"], CultureInfo.InvariantCulture) ,ref MappingList);  
        }
        private void MapObject(string sqlstring,ref List<SydeVel.MetaModel.MetadataObject> MappingList)
        {
            DataSet ds=null;
            MetadataObject oobject=new MetadataObject();
            ds = dbManager.ExecuteDataSet(CommandType.Text, sqlstring);
            // Only the first live row (Deleted = 0) is used. If the key has none, nothing is
            // added, so a mapping to a deleted object is dropped.
            if (ds.Tables[0].Rows.Count > 0)
            {
                ORMap.PopulateMetadataObjectLite(ds.Tables[0].Rows[0], ref oobject);               
                MappingList.Add(oobject);
            }
        }  
    }
}
