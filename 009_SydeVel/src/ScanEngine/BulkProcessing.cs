/*
 * Loads batches of scanned metadata objects and their properties into a relational repository over
 * OLE DB, using checksums to tell new records from ones already stored. The caller opens the
 * repository, starts a runtime batch, passes blocks of objects through ProcessBlock, then calls
 * CommitRuntimeBatch. Each block is matched against MetadataOrganicObjects and MetadataProperties.
 * Property rows are written at once with per-row INSERT or UPDATE statements, while objects are
 * staged in ObjectsCache under the batch GUID. The commit remaps XML inner text in the cache,
 * inserts new rows, updates existing ones and deletes the batch's cache rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using System.Xml.Serialization;
using System.Data;
using System.Reflection;
using SydeVel.ScanEngine;
using SydeVel.Engines.FileEngine;
using SydeVel.Utilities;
using System.Text;
using SydeVel.Notifications;

namespace SydeVel.ScanEngine
{
    /// <summary>
    /// An instance holds one repository connection and one batch's state: the batch GUID, the
    /// shared SQL builders and the mapping flags. Its methods must therefore run in order:
    /// OpenRepository, then StartRuntimeBatch, then any number of ProcessBlock calls, then
    /// CommitRuntimeBatch.
    /// </summary>
    public class BulkProcessing
    {
        #region Class Variables

        internal SydeVel.MetaModel.MetadataObject m_oMetadataObject;
        /// <summary>
        /// Shared by every command this class runs; it stays null until OpenRepository creates and
        /// opens it.
        /// </summary>
        internal OleDbConnection m_connRepos = null;
        internal string m_szSqlstring;
        private string m_szCurrentUserName = null;
        /// <summary>
        /// Connection string taken from the metadata query engine in SetupRepositoryConnection.
        /// </summary>
        internal string m_szConn;

        public bool UseBatchSize;
        public int BatchSize;
        /// <summary>
        /// MapInnerTextToProperty and MapInnerTextToBody are read in ProcessIncommingBatch. They
        /// decide whether objects typed "XML Element-Value" contribute properties, which are then
        /// attached to the parent object instead.
        /// </summary>
        public bool MapInnerTextToProperty;
        public bool MapInnerTextToDescription;
        public bool MapInnerTextToComments;
        public bool MapInnerTextToBody;
        /// <summary>
        /// MapInnerTextToParent gates every remap in ProcessRemaps; MapObjectNameFromAttribute,
        /// MapInnerTextToDescription and MapInnerTextToComments each enable one remap statement
        /// inside that gate.
        /// </summary>
        public bool MapInnerTextToParent;
        public bool MapObjectNameFromAttribute;
        public string ObjectNameFromXMLAttributeValue;
        /// <summary>
        /// Batch identifier written into every ObjectsCache row of this batch; the commit INSERT
        /// and the cache DELETE filter on it. It is empty until StartRuntimeBatch runs.
        /// </summary>
        internal string m_szGUID;
        /// <summary>
        /// Copied as it stands into the TimeStamp column of each cached row; the constructor sets
        /// it empty.
        /// </summary>
        internal string TimeStamp;
        /// <summary>
        /// Receives progress, message, object-count and error notifications. It is used without a
        /// null check throughout, so the constructor argument must not be null.
        /// </summary>
        private IProcessingEvents CallerEvents;
        /// <summary>
        /// SQL text builders allocated by StartRuntimeBatch and reset or cleared by each step that
        /// uses them; SelectStmt serves both the object lookup and the cache inserts.
        /// </summary>
        private StringBuilder SelectStmt;
        private StringBuilder SelectStmtProperties;

        public string CurrentUserName
        {
            get { return m_szCurrentUserName; }
            set { m_szCurrentUserName = value; }
        }


        
        internal OleDbDataAdapter Q_DataAdapter = new OleDbDataAdapter();


        private SydeVel.Logging.Logger ErrorLogger = new Logging.Logger(typeof(BulkProcessing).ToString());
        /// <summary>
        /// Repository API used for object-type upserts, property key allocation, key recycling and
        /// writes of oversized property values.
        /// </summary>
        private SydeVel.API.Repository APIDataFetch = new API.Repository();

        #endregion  //Class Variables

        #region Constructors

        /// <summary>
        /// Sets batch defaults, reads the commit batch size from configuration and records the
        /// current user name. That name becomes ChangedBy in the property, cache and update
        /// statements.
        /// </summary>
        public BulkProcessing(IProcessingEvents ICallerProcessingEvents)
        {
            m_oMetadataObject = new SydeVel.MetaModel.MetadataObject();
            m_szSqlstring = "";
            UseBatchSize = false;
            m_szGUID = "";
            TimeStamp = "";
            BatchSize = SydeVel.ApplicationFramework.ConfigurationRunningValues.RepositoryTransactionCommitBatchSize;

            // A null user name gets one more attempt and may still be null afterwards. SqlEscape
            // then returns null, and string concatenation turns it into empty text in the SQL.
            m_szCurrentUserName = SydeVel.Utilities.Utility.GetUserName();

            if (null == m_szCurrentUserName)
            {
                m_szCurrentUserName = SydeVel.Utilities.Utility.GetUserName();
            }

            CallerEvents = ICallerProcessingEvents;
        }

        #endregion //Constructors

        #region Setup Repository Environment

        /// <summary>
        /// Fetches the connection string, then creates the shared connection and opens it if it is
        /// not already open. A failure while creating or opening the connection is passed to
        /// ReportError and the method returns false.
        /// </summary>
        private bool SetupRepositoryConnection()
        {
            ILMetaEngine.IMetaDataQueryClass q = new ILMetaEngine.IMetaDataQueryClass();

            m_szConn = q.GetReposConnectString();
            
            q = null;
            
            try
            {
                m_connRepos = new OleDbConnection(m_szConn);

                if (m_connRepos.State != ConnectionState.Open)
                    m_connRepos.Open();
            }
            catch (Exception Ex)
            {
                ReportError(Ex, Ex.TargetSite.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Public entry point for connecting. Its own catch also covers the connection-string
        /// lookup, which runs outside the inner try, so every failure is reported and ends as
        /// false.
        /// </summary>
        public bool OpenRepository()
        {
            try
            {
                if (!SetupRepositoryConnection())
                    return false;
            }
            catch (Exception Ex)
            {
                ReportError(Ex, Ex.TargetSite.ToString());
                return false;
            }
            return true;
        }

        #endregion

        #region Predicates

        /// <summary>
        /// Predicate that matches a metadata object by ID; BypId below does the same for
        /// properties.
        /// </summary>
        private static Predicate<MetaModel.MetadataObject> ById(int id)
        {
            return MetadataObject => MetadataObject.ID == id;
        }

        private static Predicate<MetaModel.Property> BypId(int id)
        {
            return property => property.ID == id;
        }

        #endregion //Predicates

        #region Object Types

        /// <summary>
        /// Upserts a single object type through the repository API and returns the ID that the API
        /// reports.
        /// </summary>
        public long CreateObjectType(string objectTypeName, string objectTypeDescription)
        {
            return APIDataFetch.UpdateObjectType(new MetaModel.ObjectType(objectTypeName, objectTypeDescription));
        }

        /// <summary>
        /// Converts the typed collection to a list and forwards it to the list overload, which does
        /// the work.
        /// </summary>
        public List<MetaModel.ObjectType> CreateObjectTypes(MetaModel.ObjectTypes objectTypes)
        {
            return CreateObjectTypes(objectTypes.ToList<MetaModel.ObjectType>());
        }

        /// <summary>
        /// Wraps each name as an object type with an empty description before the shared overload
        /// runs. Repeated names become separate ObjectType instances that are then passed through
        /// Distinct.
        /// </summary>
        public List<MetaModel.ObjectType> CreateObjectTypes(List<string> objectTypes)
        {
            SydeVel.MetaModel.ObjectType o;
            List<MetaModel.ObjectType> ocList = new List<SydeVel.MetaModel.ObjectType>();

            foreach (string ot in objectTypes)
            {
                o = new MetaModel.ObjectType(ot, "");
                ocList.Add(o);
            }

            return CreateObjectTypes(ocList);
        }

        /// <summary>
        /// Distinct uses ObjectType's own equality, which is reference equality unless the type
        /// overrides it. Each remaining type is then upserted and given the returned ID. Progress
        /// is reset to the type count and advanced by one per type, so three types report 1, 2 and
        /// 3 of 3, then finish at 100 of 100. The de-duplicated input is returned with its IDs
        /// filled in.
        /// </summary>
        public List<MetaModel.ObjectType> CreateObjectTypes(List<MetaModel.ObjectType> objectTypes)
        {
            objectTypes = objectTypes.Distinct<MetaModel.ObjectType>().ToList<MetaModel.ObjectType>();
            int i = 0;

            //fetch all meta objects
            List<MetaModel.ObjectType> allObjectTypes = new List<SydeVel.MetaModel.ObjectType>();
            allObjectTypes = APIDataFetch.GetObjectTypesDetail(new API.RepositoryQueryResultArgs(API.RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)).ToList<MetaModel.ObjectType>();

            CallerEvents.ResetProgressEvent(objectTypes.Count<MetaModel.ObjectType>());

            //iterate through our new types
            foreach (MetaModel.ObjectType objectType in objectTypes)
            {
                CallerEvents.ProgressMessageEvent("Verifying and Creating Object Types..." + objectType.Name);

                objectType.ID = APIDataFetch.UpdateObjectType(objectType);

                CallerEvents.ProgressPercentEvent(++i);
            }
            CallerEvents.ResetProgressEvent(100);
            CallerEvents.ProgressPercentEvent(100);

            //return all passed in types.
            return objectTypes;
        }

        #endregion //Object Types

        #region Processing

        /// <summary>
        /// Copies the collection into a list and runs ProcessLoadBatch on it. Progress starts at 0
        /// and reaches 10 before the batch stages take it further.
        /// </summary>
        public int ProcessBlock(SydeVel.MetaModel.MetadataObjects oMetadataObjects)
        {
            CallerEvents.ResetProgressEvent(100);
            CallerEvents.ProgressPercentEvent(0);
            
            int intRecordsProcessed = 0;
            List<MetaModel.MetadataObject> metadataObjects = new List<MetaModel.MetadataObject>();

            foreach (MetaModel.MetadataObject mo in oMetadataObjects)
            {
                metadataObjects.Add(mo);
            }

            CallerEvents.ProgressPercentEvent(10);
            intRecordsProcessed = ProcessLoadBatch(metadataObjects);

            oMetadataObjects = new SydeVel.MetaModel.MetadataObjects();

            foreach (MetaModel.MetadataObject mo in metadataObjects)
            {
                oMetadataObjects.Add(mo);
            }

            return intRecordsProcessed;
        }


        /// <summary>
        /// List overload that skips the copy and the opening progress steps.
        /// </summary>
        public int ProcessBlock(List<MetaModel.MetadataObject> oObjects)
        {
            return ProcessLoadBatch(oObjects);
        }

        #endregion  //Processing

        #region Batch

        /// <summary>
        /// Starts a batch. A fresh GUID tags this batch's ObjectsCache rows, and each builder gets
        /// an initial capacity of 15 × 1024 × 1024 = 15,728,640 characters. Call it after
        /// OpenRepository and before ProcessBlock, which uses these builders.
        /// </summary>
        public bool StartRuntimeBatch()
        {
            m_szGUID = System.Guid.NewGuid().ToString();
            SelectStmt = new StringBuilder(15 * 1024 * 1024);
            SelectStmtProperties = new StringBuilder(15 * 1024 * 1024);
            return true;
        }


        /// <summary>
        /// Ends the batch by committing the staged objects, then deleting every ObjectsCache row
        /// that carries this batch GUID. The delete runs second because the commit reads those
        /// rows. An exception from either step is reported and returns -1; otherwise the commit's
        /// count is returned.
        /// </summary>
        public int CommitRuntimeBatch()
        {
            int intRecordsProcessed = 0;
            OleDbCommand dbCommand;
            
            dbCommand = new OleDbCommand("DELETE FROM ObjectsCache WHERE GUID = '" + m_szGUID + "'", m_connRepos);

            try
            {
                CallerEvents.ProgressMessageEvent("Commiting Changes to the Repository...");
                intRecordsProcessed = CommitObjectsToRepository();

                CallerEvents.ProgressMessageEvent("Clearing Cache...");
                dbCommand.ExecuteNonQuery();

                CallerEvents.ProgressMessageEvent("Processing Complete.");
            }
            catch (Exception Ex)
            {
                ReportError(Ex, Ex.TargetSite.ToString());
                intRecordsProcessed = -1;
            }

            dbCommand.Dispose();
            return intRecordsProcessed;
        }


        /// <summary>
        /// Runs one block through its stages in order, with progress at each: match objects and
        /// gather properties (25), stage objects in ObjectsCache (50), write property rows (75),
        /// report the object count (100). Properties reach MetadataProperties now, while objects
        /// wait in the cache until CommitRuntimeBatch. Exceptions are reported under "Process Load
        /// Batch".
        /// </summary>
        internal int ProcessLoadBatch(List<MetaModel.MetadataObject> MetadataObjects)
        {

            int intCount = MetadataObjects.Count<MetaModel.MetadataObject>();
            int intRecordsProcessed = 0;
            
            try
            {
                CallerEvents.ProgressMessageEvent("Batch Started ");

                CallerEvents.ResetProgressEvent(100);
                CallerEvents.ProgressPercentEvent(25);
                
                SydeVel.MetaModel.Properties oProperties = ProcessIncommingBatch(MetadataObjects);
                
                CallerEvents.ProgressPercentEvent(50);
                if (!LoadObjectsIntoCache(MetadataObjects))
                {
                    return -1;
                }

                CallerEvents.ProgressPercentEvent(75);

                UpdatePropertiesBulk(oProperties);

                // Empties the property collection once its statements have run.
                oProperties.Clear();

                CallerEvents.ProgressMessageEvent("Batch Completed " + MetadataObjects.Count  + " Objects Processed");
                CallerEvents.ProgressPercentEvent(100);
            }
            catch (Exception Ex)
            {
                ReportError(Ex, "Process Load Batch");
            }
            return intRecordsProcessed;
        }
 
        #endregion //Batch Processing

        #region Properties

        /// <summary>
        /// Matches the block against MetadataOrganicObjects by checksum and tags each object NEW or
        /// DUPLICATE in szProperties. A duplicate takes over the stored ID, GUID, ParentGUID and
        /// ParentId. The properties of every included object are then pointed at their owner and
        /// passed to ProcessProperties along with a lookup query over the owners' IDs. Both
        /// builders are cleared in finally. On an exception the properties gathered so far are
        /// returned.
        /// </summary>
        internal SydeVel.MetaModel.Properties ProcessIncommingBatch(List<MetaModel.MetadataObject> MetadataObjects)
        {
            //First verify that the object exists then  verify flags and such to determine if any properties exist.

            SydeVel.MetaModel.Properties oArrProperties = new SydeVel.MetaModel.Properties();

            // The builders are reset because the same instances serve every block of the batch.
            SelectStmt.Length = 0;
            SelectStmtProperties.Length = 0;

            CallerEvents.ProgressMessageEvent("Serializing Objects and Calculating Deltas...");

           
            // IDs already carried by incoming objects that turn out to be duplicates; they are
            // handed back to the API for reuse.
            List<long> keysToRecycle = new List<long>();

            try
            {
                bool blnFirstOne = true;
                bool blnFirstOneProp = true;
                MetaModel.MetadataObject oObject;
                bool foundIt = false;

                // The filter uses only the first object's source and catalog, so every object in
                // the block is matched within that pair. An empty block fails here at index 0 and
                // goes to the catch.
                SelectStmt.Append(@"SELECT * From MetadataOrganicObjects " 
                                 +" WHERE MetadataSource='" + SqlEscape(MetadataObjects[0].MetadataSource) + "' "
                                 + "AND MetadataCatalog='" + SqlEscape(MetadataObjects[0].MetadataCatalog) + "' "
                                 +"AND Checksum IN ( ");

                foreach (MetaModel.MetadataObject meta in MetadataObjects)
                {
                    oObject = meta;
                    
                    // SourceChecksum is computed only when it is missing, and Checksum is then set
                    // from it, so both end up equal. An object arriving with SourceChecksum "abc"
                    // keeps "abc" in both fields; one arriving with none gets ToChecksum() in
                    // both.
                    oObject.SourceChecksum = string.IsNullOrEmpty(oObject.SourceChecksum) ? oObject.ToChecksum() : oObject.SourceChecksum;
                    oObject.Checksum = string.IsNullOrEmpty(oObject.SourceChecksum) ? oObject.ToChecksum() : oObject.SourceChecksum;
                    
                    // Builds the IN list as quoted values separated by commas, with no comma
                    // before the first, e.g. 'a','b','c'.
                    SelectStmt.Append((blnFirstOne == false) ? ",'" + SqlEscape(oObject.SourceChecksum) + "'" : "'" + SqlEscape(oObject.SourceChecksum) + "'");

                    blnFirstOne = false;
                }

                SelectStmt.Append(")");

                foundIt = false;
                // Runs the object lookup; only rows returned here can make an incoming object a
                // DUPLICATE.
                DataSet bdds = SydeVel.DataAccess.SqlOLEDBHelper.ExecuteDataset(this.m_connRepos, CommandType.Text, this.SelectStmt.ToString());

                Dictionary<string, int> dict = new Dictionary<string, int>();
                int key = 0;
                List<MetaModel.MetadataObject> objects = new List<SydeVel.MetaModel.MetadataObject>();
                if (bdds.Tables[0].Rows.Count > 0)
                {
                    // Each stored row becomes a MetadataObject, and dict maps its trimmed checksum
                    // to its surrogate key. A second row with the same checksum makes dict.Add
                    // throw, and the empty catch skips it, so dict keeps the first row's key.
                    foreach (DataRow row in bdds.Tables[0].Rows)
                    {
                        try
                        {
                            objects.Add(
                                new MetaModel.MetadataObject(
                                    SydeVel.DataAccess.SqlOLEDBHelper.DBToInt32(row["Serogate"]),
                                    row["GUID"].ToString().Trim(),
                                    row["ParentGUID"].ToString().Trim(),
                                    SydeVel.DataAccess.SqlOLEDBHelper.DBToInt32(row["ParentId"]),
                                    row["ObjectName"].ToString().Trim(),
                                    SydeVel.DataAccess.SqlOLEDBHelper.DBToInt32(row["ObjectType"]),
                                    row["Parent"].ToString().Trim(),
                                    row["Checksum"].ToString().Trim(),
                                    row["Checksum"].ToString().Trim()));

                            dict.Add(row["Checksum"].ToString().Trim(), SydeVel.DataAccess.SqlOLEDBHelper.DBToInt32(row["Serogate"]));
                        }
                        catch (Exception incomingBatchEx)
                        {

                        }
                    }
                }

                //  Building the property select statement for multi-property 
                //  loading.
                SelectStmtProperties.Append(@"SELECT * From MetadataProperties "
                                +" WHERE ParentObject IN ( ");

                MetaModel.MetadataObject FoundObject = new MetaModel.MetadataObject();
                

                foreach (MetaModel.MetadataObject meta in MetadataObjects)
                {
                    oObject = meta;

                    // A non-blank Body is added as a MetadataBody property, so it goes through the
                    // same property matching as the others.
                    if (oObject.Body != null && oObject.Body.Trim().Length > 0)
                    {
                        oObject.PropertyCollection.Add(new MetaModel.Property("Metadata-Body", oObject.Body, MetaModel.PropertyTypes.MetadataBody));
                    }
                    foundIt = false;

                    if (bdds.Tables[0].Rows.Count > 0)
                    {
                        int k;
                        // A checksum hit turns this object into the stored one. Its ID, GUIDs and
                        // ParentId are replaced, so later steps update rather than insert. Any
                        // positive ID the incoming object already carried is set aside for
                        // recycling first.
                        if (dict.TryGetValue(oObject.Checksum, out k))
                        {
                            // Looks up the stored object whose surrogate the dict entry holds.
                            FoundObject = objects.Find(c => c.ID == k);

                            if (oObject.ID > 0) keysToRecycle.Add(oObject.ID);

                            foundIt = true;
                            oObject.ID = FoundObject.ID;
                            oObject.GUID = FoundObject.GUID;
                            oObject.ParentGUID = FoundObject.ParentGUID;
                            oObject.ParentId = FoundObject.ParentId;
                            oObject.szProperties = @"DUPLICATE";
                        }
                    }

                    if (foundIt == false)
                    {
                        // NEW or DUPLICATE is written to the Properties column of ObjectsCache,
                        // where CommitObjectsToRepository reads it to choose between insert and
                        // update.
                        oObject.szProperties = "NEW";
                    }

                    // All objects are included except "XML Element-Value" ones, which are included
                    // only when inner text maps to a property or body. Those then use the parent's
                    // ID both in the lookup list and on their properties. For example, an
                    // Element-Value object with ID 40 and ParentId 12 adds 12 to the IN list, and
                    // its properties get ParentObject 12.
                    if (!(oObject.ObjectTypeName == "XML Element-Value") || MapInnerTextToProperty || MapInnerTextToBody)
                    {
                        if (oObject.ObjectTypeName == "XML Element-Value" && (MapInnerTextToProperty || MapInnerTextToBody))
                        {
                            SelectStmtProperties.Append((blnFirstOneProp == false) ? "," + oObject.ParentId.ToString() : oObject.ParentId.ToString());
                        }
                        else
                        {
                            SelectStmtProperties.Append((blnFirstOneProp == false) ? "," + oObject.ID.ToString() : oObject.ID.ToString());
                        }

                        blnFirstOneProp = false;

                        //Now process any properties of the object and link it back to the object that is currently getting processed.
                        foreach (MetaModel.Property meta2 in oObject.PropertyCollection)
                        {
                            //Set the parent of the property.
                            meta2.ParentObject = oObject.ID;
                            meta2.ParentGUID = oObject.GUID;

                            if (oObject.ObjectTypeName == "XML Element-Value" && (MapInnerTextToProperty || MapInnerTextToBody))
                            {
                                meta2.ParentObject = oObject.ParentId;
                                meta2.ParentGUID = oObject.ParentGUID;
                            }


                            // Quotes are doubled in the stored value itself before both checksums
                            // are computed, so the checksums cover the escaped text. The INSERT
                            // and UPDATE in ProcessProperties therefore use Value without escaping
                            // it again.
                            meta2.Value = meta2.Value.Replace("'", "''");
                            meta2.Checksum = meta2.ToChecksum();
                            meta2.ValueChecksum = meta2.ToValueChecksum();

                            oArrProperties.Add(meta2);
                        }
                    }

                    //Some additional checking.
                    //Make sure the lengths are setup for the Repository.
                    oObject.Description = (oObject.Description.Length > 512 ? oObject.Description.Substring(0, 512) : oObject.Description);
                    // Comments, like Description above, keep only their first 512 characters, so a
                    // 600-character value loses its last 88.
                    oObject.Comments = (oObject.Comments.Length > 512 ? oObject.Comments.Substring(0, 512) : oObject.Comments);
                    // Name and Parent keep only their first 255 characters.
                    oObject.Name = (oObject.Name.Length > 255 ? oObject.Name.Substring(0, 255) : oObject.Name);

                    oObject.Parent = (oObject.Parent.Length > 255 ? oObject.Parent.Substring(0, 255) : oObject.Parent);
                }


                SelectStmtProperties.Append(")");
                objects.Clear();
                dict.Clear();
                // Recycled IDs are sent in a single call, and only when there are any.
                if (keysToRecycle.Count > 0)
                    APIDataFetch.SaveKeysToRecycle(keysToRecycle);
                
                // Property matching runs last because it needs the final object IDs assigned
                // above.
                oArrProperties = ProcessProperties(oArrProperties, SelectStmtProperties);
            }
            catch (Exception Ex)
            {
                ReportError(Ex, "Generating Keys");
                return oArrProperties;
            }
            finally
            {
                SelectStmt.Clear();
                SelectStmtProperties.Clear();
            }
            return oArrProperties;

        }

        /// <summary>
        /// Matches the gathered properties against MetadataProperties rows owned by the block's
        /// objects and gives each one a SQLStatement. Unmatched properties get an INSERT with a
        /// freshly allocated key. Matched properties get an UPDATE only when their value checksum
        /// changed. The same collection is returned with IDs and GUIDs filled in, and it is also
        /// returned as it stands after an exception.
        /// </summary>
        internal SydeVel.MetaModel.Properties ProcessProperties(SydeVel.MetaModel.Properties oproperties,
                                                                        StringBuilder SelectStmtProperties)
        {
            SydeVel.MetaModel.Property oProperty = new SydeVel.MetaModel.Property();
            List<long> keysToRecyle = new List<long>();
            

            int intNewProps = 0;
            int intChangedProps = 0;


            CallerEvents.ProgressMessageEvent("Serializing Properties and Calculating Deltas... ");

           
            try
            {
                bool foundIt;

                foundIt = false;
                DataSet bdds = SydeVel.DataAccess.SqlOLEDBHelper.ExecuteDataset(this.m_connRepos, CommandType.Text, SelectStmtProperties.ToString());

                // Pre-allocates count + 1 keys as a stack. Each property pops at most once, either
                // as a new row or as a match that already carried an ID, so 10 properties use at
                // most 10 of the 11 keys.
                Stack<MetaModel.Property> _kys = APIDataFetch.GetNextPropertyKeysBatch(oproperties.Count + 1);
                Dictionary<string, int> dict = new Dictionary<string, int>();
                int propertyKey = 0;
                List<MetaModel.Property> props = new List<SydeVel.MetaModel.Property>();
                
                if (bdds.Tables[0].Rows.Count > 0)
                {
                    // dict maps each stored checksum to its surrogate. As in the object lookup, a
                    // repeated checksum makes Add throw and the empty catch keeps the first row's
                    // key.
                    foreach (DataRow row in bdds.Tables[0].Rows)
                    {                        
                        try
                        {
                            props.Add(
                                new MetaModel.Property(
                                    SydeVel.DataAccess.SqlOLEDBHelper.DBToInt32(row["Serogate"]),
                                    row["PropertyName"].ToString().Trim(),
                                    row["PropertyValue"].ToString().Trim(),
                                    SydeVel.DataAccess.SqlOLEDBHelper.DBToInt32(row["ParentObject"]),
                                    (MetaModel.PropertyTypes)SydeVel.DataAccess.SqlOLEDBHelper.DBToLong(row["PropertyType"]),
                                    true,
                                    row["GUID"].ToString().Trim(),
                                    row["ParentGUID"].ToString().Trim(),
                                    row["Checksum"].ToString().Trim(),
                                    row["ValueChecksum"].ToString().Trim()));
                            dict.Add(row["Checksum"].ToString().Trim(), SydeVel.DataAccess.SqlOLEDBHelper.DBToInt32(row["Serogate"]));
                         }
                        catch(Exception propertiesEx)
                        {
                        
                        }
                    }
                }

                MetaModel.Property FoundProperty = new MetaModel.Property();
                

                foreach (MetaModel.Property meta in oproperties)
                {
                    foundIt = false;
                    
                    //If it's a new object then just insert, else we need to determine the deltas
                    if (bdds.Tables[0].Rows.Count > 0)
                    {
                        
                        // A checksum hit counts only when the owner, name and type also match;
                        // otherwise the property is treated as new.
                        if (dict.TryGetValue(meta.Checksum, out propertyKey))
                        {
                            FoundProperty = props.Find(a => a.ID == propertyKey);

                            if (meta.ParentObject == FoundProperty.ParentObject && meta.Name == FoundProperty.Name && meta.PropertyType == FoundProperty.PropertyType)
                            {
                                foundIt = true;
                                // For a property that already had an ID, one allocated key is
                                // popped and sent for recycling, instead of the property's own ID.
                                if (meta.ID > 0)
                                {
                                    oProperty = _kys.Pop();
                                    keysToRecyle.Add(oProperty.ID);                                    
                                }

                                meta.ID = FoundProperty.ID;
                                meta.GUID = FoundProperty.GUID;
                                meta.ParentGUID = FoundProperty.ParentGUID;
                                
                                // An UPDATE is built only when the value checksum differs; an
                                // equal checksum builds no statement here.
                                if (meta.ValueChecksum != FoundProperty.ValueChecksum)
                                {
                                    // Value goes in as it stands because ProcessIncommingBatch
                                    // already doubled its quotes; the row is also set to not
                                    // deleted.
                                    meta.SQLStatement = "UPDATE MetadataProperties SET PropertyValue = '" + meta.Value +
                                                              "', ChangedBy = '" + SqlEscape(m_szCurrentUserName) + "', LastUpdated = '" + System.DateTime.Now.ToString() + "' " +
                                                              ", Checksum='" + SqlEscape(meta.Checksum) + "' " +
                                                              ", ValueChecksum='" + SqlEscape(meta.ValueChecksum) + "' " +
                                                              ", Deleted = '0'" +
                                                              " WHERE Serogate = " + meta.ID + "";
                                    intChangedProps++;

                                }
                            }
                        }
                    }

                    // An unmatched property takes the next allocated key and GUID. Its
                    // ParentObject and ParentGUID were already set from the owning object.
                    if (foundIt == false)
                    {
                        intNewProps++;
                        oProperty = _kys.Pop();
                        meta.ID = oProperty.ID;
                        meta.GUID = oProperty.GUID;
                        meta.SQLStatement = "INSERT INTO MetadataProperties(Serogate,ParentObject,PropertyName,PropertyValue,PropertyType,ChangedBy,LastUpdated,GUID,ParentGUID,Deleted,CheckSum,ValueChecksum) VALUES(" +
                                                              meta.ID + ", " +
                                                              meta.ParentObject + ", '" +
                                                              SqlEscape(meta.Name) + "', '" +
                                                              meta.Value + "', " +
                                                              (int)meta.PropertyType + ", '" +
                                                              SqlEscape(this.m_szCurrentUserName) + "', '" +
                                                              System.DateTime.Now.ToString() +
                                                              "','" + SqlEscape(Convert.ToString(meta.GUID)) +
                                                              "','" + SqlEscape(Convert.ToString(meta.ParentGUID)) +
                                                              "', '0','" + SqlEscape(meta.Checksum) + "','" + SqlEscape(meta.ValueChecksum) + "')";
                    }
                }

                CallerEvents.ProgressMessageEvent(intNewProps.ToString() + " New Properties ");
                CallerEvents.ProgressMessageEvent(intChangedProps.ToString() + " Changed Properties ");

                props.Clear();
                dict.Clear();

                // Popped keys that no row used are returned for reuse in a single call.
                if (keysToRecyle.Count > 0)
                    APIDataFetch.SaveKeysToRecycle(keysToRecyle);
            }
            catch (Exception Ex)
            {
                ReportError(Ex, "Generating Keys");
                return oproperties;
            }
            finally
            {
                SelectStmtProperties.Clear();
            }

            return oproperties;

        }
        #endregion //Properties

        #region Object Caching

        /// <summary>
        /// Runs each property's prepared statement on the shared connection with a 120-second
        /// timeout and skips properties that have none. A value longer than the configured
        /// PropertyStorageChunkSize is written through the repository API instead of its statement.
        /// The first exception stops the loop and is reported; statements that already ran stay
        /// applied.
        /// </summary>
        internal bool UpdatePropertiesBulk(SydeVel.MetaModel.Properties oProperties)
        {
            bool blnReturn = false;
            

            CallerEvents.ProgressMessageEvent("Adding and updating properties...");

            
            int recCode = 0;
            OleDbCommand myCommand = new OleDbCommand("", m_connRepos);
            myCommand.CommandTimeout = 120;
            
            try
            {

                foreach (SydeVel.MetaModel.Property property in oProperties)
                {
                    if (!string.IsNullOrEmpty(property.SQLStatement))
                    {
                        // The length test uses the escaped value, so doubled quotes count toward
                        // the chunk size.
                        if (property.Value.Length > SydeVel.ApplicationFramework.ConfigurationRunningValues.PropertyStorageChunkSize)
                        {
                            APIDataFetch.UpdateMetadataProperty(property, true, false);
                        }
                        else
                        {
                            myCommand.CommandText = property.SQLStatement;
                            recCode = myCommand.ExecuteNonQuery();
                        }
                    }
                }
            }

            catch (Exception Ex)
            {
                ReportError(Ex, Ex.TargetSite.ToString());
            }

            finally
            {
                SelectStmt.Clear();
                myCommand.Dispose();
            }
            return blnReturn;
        }



        /// <summary>
        /// Stages every object of the block in ObjectsCache with its key, names, parent links,
        /// element IDs, checksum, the batch GUID and its NEW or DUPLICATE tag. Errors are reported,
        /// SelectStmt is cleared and true is returned in every case.
        /// </summary>
        internal bool LoadObjectsIntoCache(System.Collections.Generic.List<SydeVel.MetaModel.MetadataObject> MetadataObjects)
        {
            
            string szSQL = string.Empty;
            int iReturn = 0;
            int iObjectsLoadedIntoCache = 0;
            string szSQLPart = "";

            SelectStmt.Length = 0;
            // MSDAORA and OraOLEDB are Oracle OLE DB providers. This connection-string test
            // selects the Oracle SQL path here and in the commit and remap steps.
            bool blnParameterQuery = 
                (SydeVel.ApplicationFramework.ConfigurationRunningValues.RepositoryConnectionString.Contains("MSDAORA") ||
                SydeVel.ApplicationFramework.ConfigurationRunningValues.RepositoryConnectionString.Contains("oraOLEDB")) ? true : false;

            List<string> oracleList = new List<string>();

            CallerEvents.ProgressMessageEvent("Caching Objects...");

            // Column list shared by every row's INSERT; szSQLPart supplies the matching VALUES.
            string szFixedSQLPart = "INSERT INTO ObjectsCache(Serogate, MetadataCatalog, MetadataSource, ObjectName, Description, Comments, Parent, ObjectType, ObjectTypeName, ChangedBy, LastUpdated, CheckedOut, Deleted, Properties,TimeStamp,GUID,ParentId,ObjectGUID,ObjectParentGUID,ElementId,ParentElementId,Checksum) ";

            OleDbCommand myCommand = new OleDbCommand("", m_connRepos);
            
            foreach (MetaModel.MetadataObject meta in MetadataObjects)
            {
                // The Checksum column receives SourceChecksum, which ProcessIncommingBatch made
                // equal to Checksum. ParentId may be 0 here, and ProcessRemaps uses that value to
                // find rows without a parent link.
                szSQLPart = "Values(" + meta.ID + ",'" + SqlEscape(meta.MetadataCatalog) + "', '" + SqlEscape(meta.MetadataSource) + "', '" + SqlEscape(meta.Name) + "', '" + SqlEscape(meta.Description) + "', '" + SqlEscape(meta.Comments) + "', '" + SqlEscape(meta.Parent) + "', " + meta.ObjectTypeID + ", '" + SqlEscape(meta.ObjectTypeName) + "', '" + SqlEscape(m_szCurrentUserName) + "', '" + DateTime.Now + "', '0', '0', '" + meta.szProperties + "', '" + TimeStamp + "','" + m_szGUID + "'," + meta.ParentId + ",'" + SqlEscape(Convert.ToString(meta.GUID)) + "','" + SqlEscape(Convert.ToString(meta.ParentGUID)) + "','" + SqlEscape(Convert.ToString(meta.ElementID)) + "','" + SqlEscape(Convert.ToString(meta.ParentElementID)) + "','" + SqlEscape(meta.SourceChecksum) + "') ";

                // The Oracle path keeps one INSERT per command; other providers get every INSERT
                // concatenated into a single command text.
                if (blnParameterQuery)
                    oracleList.Add(szFixedSQLPart + szSQLPart);
                else
                    SelectStmt.Append(szFixedSQLPart + szSQLPart);
            }

            try
            {
                if (!blnParameterQuery)
                {
                    myCommand.CommandText = SelectStmt.ToString();
                    iObjectsLoadedIntoCache = myCommand.ExecuteNonQuery();
                }
                else
                {
                    foreach (string sql in oracleList)
                    {
                        myCommand.CommandText = sql;
                        iObjectsLoadedIntoCache = myCommand.ExecuteNonQuery();
                    }
                }
            }
            
            catch (Exception Ex)
            {
                ReportError(Ex, Ex.TargetSite.ToString());
            }
            finally
            {
                SelectStmt.Clear();
            }
            myCommand.Dispose();
            return true;
        }

        #endregion // Object Caching

        #region Update Cache

        /// <summary>
        /// Moves the staged batch into MetadataOrganicObjects. Remaps run first, then NEW rows of
        /// this batch are inserted. DUPLICATE rows then update the stored description, comments,
        /// editor, time, check-out flag and deleted flag. The update's row count is returned and
        /// also sent as the object count; any exception is reported and returns 0.
        /// </summary>
        internal int CommitObjectsToRepository()
        {
            int intReturn = 0;

            OleDbCommand myCommand = new OleDbCommand("", m_connRepos);

            bool blnParameterQuery = 
                (SydeVel.ApplicationFramework.ConfigurationRunningValues.RepositoryConnectionString.Contains("MSDAORA") ||
                SydeVel.ApplicationFramework.ConfigurationRunningValues.RepositoryConnectionString.Contains("oraOLEDB")) ? true : false;

            CallerEvents.ResetProgressEvent(100);
            CallerEvents.ProgressPercentEvent(0);
            // The remaps edit ObjectsCache rows, so they must run before those rows are copied
            // out.
            ProcessRemaps();

            CallerEvents.ProgressPercentEvent(10);

            // To enhance performance of the commit statements 
            //  converting tables to updates and inserts
            string strSQL2 = string.Empty;

            
            // Oracle has no UPDATE ... FROM, so that path sets the columns from a correlated
            // subquery and limits the rows with EXISTS. Both forms update from DUPLICATE cache
            // rows that share the record's surrogate.
            if (blnParameterQuery)
            {
                strSQL2 = "UPDATE MetadataOrganicObjects moo Set (Description , Comments, ChangedBy , LastUpdated , CheckedOut ,Deleted)  " +
                          " = (SELECT  oc.Description , oc.Comments,  '" + SqlEscape(m_szCurrentUserName) +
                          "', '" + System.DateTime.Now + "', '0',oc.Deleted  FROM ObjectsCache oc WHERE moo.Serogate = oc.Serogate AND oc.Properties = 'DUPLICATE')" +
                          " WHERE EXISTS (SELECT 1 FROM ObjectsCache oc WHERE moo.Serogate = oc.Serogate AND oc.Properties = 'DUPLICATE')";
            }
            else
            {
                strSQL2 = "UPDATE moo Set Description = oc.Description , Comments = oc.Comments,  ChangedBy = '" +
                                                            SqlEscape(m_szCurrentUserName) +
                                                            "', LastUpdated = '" +
                                                            System.DateTime.Now +
                                                            "', CheckedOut = '0',Deleted = oc.Deleted  " +
                                                          "FROM MetadataOrganicObjects  moo, ObjectsCache  oc " +
                                                          " WHERE moo.Serogate = oc.Serogate AND oc.Properties = 'DUPLICATE'";
            }


            // Copies NEW rows of this batch; ObjectGUID and ObjectParentGUID in the cache become
            // GUID and ParentGUID. The editor here is APIDataFetch.CURRENT_USER_NAME, while the
            // update uses m_szCurrentUserName.
            String strSQL1 = "INSERT INTO MetadataOrganicObjects (Serogate,MetadataCatalog,MetadataSource,ObjectName,Description,Comments,Parent,ObjectType,ObjectTypeName,ChangedBy,LastUpdated,CheckedOut,Deleted,ParentId,GUID,ParentGUID,Checksum)" +
                            "SELECT  Serogate,MetadataCatalog,MetadataSource,ObjectName,Description,Comments,Parent,ObjectType,ObjectTypeName,'" +
                            SqlEscape(Convert.ToString(APIDataFetch.CURRENT_USER_NAME)) + "','" + DateTime.Now.ToString() +
                            "',0,Deleted,ParentId,ObjectGUID,ObjectParentGUID,Checksum FROM ObjectsCache oc WHERE oc.Properties = 'NEW' AND oc.GUID='" + m_szGUID + "'";

            try
            {
                myCommand.CommandText = strSQL1;
                CallerEvents.ProgressMessageEvent("Loading New Values Into the Repository...");
                myCommand.CommandTimeout = 180;
                intReturn = myCommand.ExecuteNonQuery();
                CallerEvents.ResetProgressEvent(75);
                CallerEvents.ResetProgressEvent(50);

                CallerEvents.ProgressMessageEvent("Updating Deltas to the Repository...");

                myCommand.CommandText = strSQL2;
                // intReturn now holds the update count, replacing the insert count from above.
                intReturn = myCommand.ExecuteNonQuery();

                CallerEvents.ProgressMessageEvent("Scanning complete " + intReturn + " objects processed.");
                CallerEvents.ObjectCountEvent(intReturn);

                CallerEvents.ProgressPercentEvent(100);
            }
            catch (System.InvalidOperationException invalidOpEx)
            {
                ReportError(invalidOpEx, invalidOpEx.TargetSite.ToString());
                myCommand.Dispose();
                return 0;
            }
            catch (Exception Ex)
            {
                ReportError(Ex, Ex.TargetSite.ToString());
                myCommand.Dispose();
                return 0;
            }

            return intReturn;

        }

        /// <summary>
        /// Applies the XML inner-text options to ObjectsCache rows, and only when
        /// MapInnerTextToParent is set. Inside that gate, the parent relink, description copy and
        /// comment copy each run only when their own flag is set. Afterwards every "XML
        /// Element-Value" row is flagged Deleted='1', and the commit carries that flag into the
        /// repository. Any exception is reported and returns false.
        /// </summary>
        private bool ProcessRemaps()
        {
            bool blnParameterQuery = 
                (SydeVel.ApplicationFramework.ConfigurationRunningValues.RepositoryConnectionString.Contains("MSDAORA") ||
                SydeVel.ApplicationFramework.ConfigurationRunningValues.RepositoryConnectionString.Contains("oraOLEDB")) ? true : false;

            int ret = 0;
            OleDbCommand myCommand = new OleDbCommand("", m_connRepos);

            // Issues when remaping a child to a parent element. The child needed the parent element id loaded first
            string udatePParentIdSQL = string.Empty;

            // A row still at ParentId 0 whose ParentElementId equals the ElementId of another row
            // at ParentId 0 takes that row's surrogate, GUID and name as its parent. For example,
            // a row with ParentElementId 7 is linked to the row whose ElementId is 7.
            if (!blnParameterQuery)
                udatePParentIdSQL = "update OC2 " +
                                    "SET OC2.ParentId = OC.Serogate," +
                                    "OC2.ObjectParentGUID=OC.ObjectGuid," +
                                    "OC2.Parent=OC.ObjectName " +
                                    "from ObjectsCache OC, ObjectsCache OC2 " +
                                    "where OC2.ParentElementId=OC.ElementId and OC2.parentid=0 and OC.parentid=0";
            else
                udatePParentIdSQL = "UPDATE ObjectsCache OC2 " +
                                    "SET (ParentId, ObjectParentGUID, Parent) = (SELECT OC.Serogate, OC.ObjectGuid, OC.ObjectName " +
                                    "from ObjectsCache OC " +
                                    "where OC2.ParentElementId=OC.ElementId and OC.parentid=0) " +
                                    "where OC2.parentid=0 and EXISTS (SELECT 1 from ObjectsCache OC " +
                                    "where OC2.ParentElementId=OC.ElementId and OC.parentid=0)";


            string udateDescSQL = string.Empty;

            // Each element takes the ObjectName of its "XML Element-Value" child, matched on
            // ParentElementId; udateCommenttSQL below does the same for Comments.
            if (!blnParameterQuery)
                udateDescSQL = "update OC set OC.Description= OC2.ObjectName " +
                                        "from ObjectsCache OC, ObjectsCache OC2 " +
                                        "where OC2.ParentElementId=OC.ElementId and OC2.ObjectTypeName='XML Element-Value'";
            else
                udateDescSQL = "UPDATE ObjectsCache OC " +
                                    "SET Description = (Select OC2.ObjectName " +
                                    "from ObjectsCache OC2 " +
                                    "where OC2.ParentElementId=OC.ElementId AND OC2.ObjectTypeName='XML Element-Value') " +
                                    "where EXISTS (Select 1 from ObjectsCache OC2 " +
                                    "where OC2.ParentElementId=OC.ElementId AND OC2.ObjectTypeName='XML Element-Value')";


            string udateCommenttSQL = string.Empty;

            if (!blnParameterQuery)
                udateCommenttSQL = "update OC set OC.Comments= OC2.ObjectName " +
                                        "from ObjectsCache OC, ObjectsCache OC2 " +
                                        "where OC2.ParentElementId=OC.ElementId and OC2.ObjectTypeName='XML Element-Value'";
            else
                udateCommenttSQL = "UPDATE ObjectsCache OC " +
                                    "SET Comments= (Select OC2.ObjectName " +
                                    "from ObjectsCache OC2 " +
                                    "where OC2.ParentElementId=OC.ElementId AND OC2.ObjectTypeName='XML Element-Value') " +
                                    "where EXISTS (Select 1 from ObjectsCache OC2 " +
                                    "where OC2.ParentElementId=OC.ElementId AND OC2.ObjectTypeName='XML Element-Value')";


            // Runs after the inner text has been copied into the parents.
            string deleteSQL = "Update ObjectsCache set Deleted='1' where ObjectTypeName='XML Element-Value'";
            try
            {

                
                CallerEvents.ResetProgressEvent(10);
                
                // Without MapInnerTextToParent no statement runs and the method returns true.
                if (MapInnerTextToParent)
                {

                    if (MapObjectNameFromAttribute)
                    {
                        CallerEvents.ResetProgressEvent(20);
                        CallerEvents.ProgressMessageEvent("Calculating Taxonomy Relationships...");
                        myCommand.CommandText = udatePParentIdSQL;
                        ret = myCommand.ExecuteNonQuery();
                    }
                    if (MapInnerTextToDescription)
                    {
                        CallerEvents.ProgressMessageEvent("Setting Inner Text Options and Values...");
                        myCommand.CommandText = udateDescSQL;
                        ret = myCommand.ExecuteNonQuery();
                    }
                    if (MapInnerTextToComments)
                    {
                        CallerEvents.ProgressMessageEvent("Setting Inner Text Options and Values...");
                        myCommand.CommandText = udateCommenttSQL;
                        ret = myCommand.ExecuteNonQuery();
                    }

                    CallerEvents.ProgressMessageEvent("Purging Inactive Cache...");
                    myCommand.CommandText = deleteSQL;
                    ret = myCommand.ExecuteNonQuery();
                }

                return true;

            }
            catch (Exception Ex)
            {
                ReportError(Ex, Ex.TargetSite.ToString());
                myCommand.Dispose();
                return false;
            }
        }
        #endregion //Update Cache

        #region SQL Helpers

        private static string SqlEscape(string value)
        {
            // Doubles single quotes for use inside SQL string literals; null is returned
            // unchanged.
            return value == null ? value : value.Replace("'", "''");
        }

        #endregion //SQL Helpers

        #region Error Handling

        /// <summary>
        /// Logs the exception, then raises the caller's error event with its message, code 0 and
        /// the given source text.
        /// </summary>
        private void ReportError(Exception e, string From)
        {
            ErrorLogger.WriteError(e);
            CallerEvents.cRaiseErrorEvent(e.Message, 0, From);
        }

        /// <summary>
        /// Logs only; no caller event is raised.
        /// </summary>
        private void CriticalErrorHandler(Exception e, string Source)
        {
            ErrorLogger.WriteError(e);
        }


        #endregion //Error Handling


        #region non_utilized_methods
        /// <summary>
        /// Removes later list items whose Checksum equals an earlier item's. Because of the break
        /// after each removal, at most one later match is removed per outer position. iMax follows
        /// the shrinking count so the indexes stay in range.
        /// </summary>
        internal bool RemoveDupes(ref List<MetaModel.MetadataObject> arrMetadataObjects)
        {
            int iIdx;
            int iIdx2;

            int iMax = arrMetadataObjects.Count;

            try
            {
                for (iIdx = 0; iIdx < iMax; iIdx++)
                {
                    MetaModel.MetadataObject oTemp1 = arrMetadataObjects[iIdx];

                    for (iIdx2 = iIdx + 1; iIdx2 < iMax; iIdx2++)
                    {
                        MetaModel.MetadataObject oTemp2 = arrMetadataObjects[iIdx2];

                        if (oTemp1.Checksum == oTemp2.Checksum)
                        {
                            arrMetadataObjects.RemoveAt(iIdx2);
                            iMax = arrMetadataObjects.Count;
                            break;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                ReportError(Ex, Ex.TargetSite.ToString());
            }
            return true;
        }

        /// <summary>
        /// Same pass as the list overload, but over an ArrayList and comparing ID instead of
        /// Checksum. An item that is not a MetadataObject makes the cast throw into the catch.
        /// </summary>
        internal bool RemoveDupes(ArrayList arrMetadataObjects)
        {
            int iIdx;
            int iIdx2;

            int iMax = arrMetadataObjects.Count;

            try
            {
                for (iIdx = 0; iIdx < iMax; iIdx++)
                {
                    MetaModel.MetadataObject oTemp1 = (MetaModel.MetadataObject)arrMetadataObjects[iIdx];

                    for (iIdx2 = iIdx + 1; iIdx2 < iMax; iIdx2++)
                    {
                        MetaModel.MetadataObject oTemp2 = (MetaModel.MetadataObject)arrMetadataObjects[iIdx2];

                        if (oTemp1.ID == oTemp2.ID)
                        {
                            arrMetadataObjects.RemoveAt(iIdx2);
                            iMax = arrMetadataObjects.Count;
                            break;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                ReportError(Ex, Ex.TargetSite.ToString());
            }
            return true;
        }

        /// <summary>
        /// Returns true when both arguments are the same reference, or when both are non-null,
        /// share a runtime type and every public property gives the same ToString text. A property
        /// that is null on both sides is skipped.
        /// </summary>
        private bool ObjectTypesAreEqual(MetaModel.ObjectType oType1, MetaModel.ObjectType oType2)
        {
            if (object.ReferenceEquals(oType1, oType2))
            {
                return true;
            }
            if (((oType1 == null) || (oType2 == null)))
            {
                return false;
            }
            Type TypeOf1 = oType1.GetType();
            Type TypeOf2 = oType2.GetType();
         
            if (TypeOf1 == TypeOf2)
            {
                PropertyInfo[] piPropertyInfoCollection = TypeOf1.GetProperties();
                PropertyInfo thisPropInfo;
                foreach (PropertyInfo tempLoopVarThisPropInfo in piPropertyInfoCollection)
                {
                    thisPropInfo = tempLoopVarThisPropInfo;
                    if ((TypeOf1.GetProperty(thisPropInfo.Name).GetValue(oType1, null) == null) && 
                        TypeOf2.GetProperty(thisPropInfo.Name).GetValue(oType2, null) == null)
                    {
                        continue;
                    }

                    if (!(TypeOf1.GetProperty(thisPropInfo.Name).GetValue(oType1, null).ToString() == TypeOf2.GetProperty(thisPropInfo.Name).GetValue(oType2, null).ToString()))
                    {
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }

            return true;

        }


        #endregion //Non Utilized Methods

    }//class
}
