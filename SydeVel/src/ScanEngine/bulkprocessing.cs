/*
 * Loads batches of scanned metadata objects and their properties into a repository database over
 * OleDb, staging the objects in the ObjectsCache table before merging them into
 * MetadataOrganicObjects. A caller opens the connection with OpenRepository and starts a run with
 * StartRuntimeBatch, which sets the run GUID and creates the shared string builders. It then
 * passes lists of objects through ProcessBlock and finishes with CommitRuntimeBatch. Each batch is
 * matched against existing rows by checksum, which tags every object NEW or DUPLICATE and gives
 * every changed property an INSERT or UPDATE statement that is run straight away. At commit,
 * cached rows are remapped to their parents, inserted or updated in the main table, and this run's
 * cache rows are deleted. Progress and errors go to the IProcessingEvents callback supplied at
 * construction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Data;
using System.Data.OleDb;

using Oracle.ManagedDataAccess.Client;

using System.Windows.Forms;
using System.Runtime.ExceptionServices;

using SydeVel.Utilities;
using SydeVel.Logging;
using SydeVel.ApplicationFramework;
using SydeVel.DataAccess;

using SydeVel.Notifications;
using SydeVel.MetaModel.Extensions;
using SydeVel.API;


namespace SydeVel.ScanEngine
{
    /// <summary>
    ///   Bulk Processing Class - Load/Update Repository and ObjectCache.
    /// </summary>
    public class BulkProcessing
    {
        #region " Variables "

        //INTERNAL OBJECTS AND VARIABLIBLES
        internal SydeVel.MetaModel.MetadataObject m_oMetadataObject;
        // ADODB OBJECTS
        internal OleDbConnection m_connRepos;
        //General
        internal string m_szSqlstring;
        /// <summary>
        /// User name written into ChangedBy and ModifiedBy whenever the incoming value lacks the
        /// "|:" marker.
        /// </summary>
        private string m_szCurrentUserName;
        /// <summary>
        /// Copied from configuration each time SetupRepositoryConnection runs.
        /// </summary>
        internal String m_szConn;
        /// <summary>
        /// Shared builder used for the object lookup query in ProcessIncommingBatch and for the
        /// cache insert text in LoadObjectsIntoCache. It is created only by StartRuntimeBatch, so
        /// that call must come before any batch work or these methods hit a null reference.
        /// </summary>
        private StringBuilder SelectStmt;
        /// <summary>
        /// Holds the property lookup query. It is built in ProcessIncommingBatch and handed to
        /// ProcessProperties, which runs it and then clears it.
        /// </summary>
        private StringBuilder SelectStmtProperties;

        //CALLBACKS
        private IProcessingEvents CallerEvents;

        //SCANNING OPTIONS
        public bool UseBatchSize = false;
        /// <summary>
        /// Assigned from the configured commit batch size in the constructor.
        /// </summary>
        public int BatchSize;
        public bool ResetParentNames = false;
        /// <summary>
        /// When this or MapInnerTextToBody is true, properties of "XML Element-Value" objects are
        /// kept and attached to the parent object's ID and GUID instead of the element's own.
        /// </summary>
        public bool MapInnerTextToProperty;
        /// <summary>
        /// Checked by ProcessRemaps, only when MapInnerTextToParent is also true, to run the
        /// description copy between an element-value row and its parent row in the cache.
        /// </summary>
        public bool MapInnerTextToDescription;
        /// <summary>
        /// Same as the description option but for the Comments column; also gated by
        /// MapInnerTextToParent.
        /// </summary>
        public bool MapInnerTextToComments;
        public bool MapInnerTextToBody;
        /// <summary>
        /// Master switch for ProcessRemaps: when false, no parent remap, description or comments
        /// copy, or element-value delete flag runs at commit.
        /// </summary>
        public bool MapInnerTextToParent;
        
        //Attribute Mapping
        public bool MapObjectNameFromAttribute;
        public List<string> ObjectNameFromXMLAttributeValue;

        // Cache Calulations BY
        public string CurrentUserName
        {
            get { return m_szCurrentUserName; }
            set { m_szCurrentUserName = value; }
        }
        
        //ADODB OBJECTS

        internal OleDbDataAdapter Q_DataAdapter = new OleDbDataAdapter();

        /// <summary>
        /// Receives every reported error. Per-row parse failures in the lookup loops go only here
        /// and are not raised to the caller.
        /// </summary>
        private Logger ErrorLogger = new Logger(typeof(BulkProcessing).ToString());
        /// <summary>
        /// Repository API used for object type lookup and creation, key reservation, key recycling
        /// and the chunked write of large property values.
        /// </summary>
        private SydeVel.API.Repository APIDataFetch = new SydeVel.API.Repository();

        //General Variables;
        internal String m_szGUID = "";
        /// <summary>
        /// Written into the TimeStamp column of each cache row; it stays empty unless something
        /// assigns it before LoadObjectsIntoCache runs.
        /// </summary>
        internal string TimeStamp = "";

        #endregion

        #region " Class Initializer "

        /// <summary>
        /// Stores the callback, reads the batch size and resolves the current user. No connection
        /// is opened here, so OpenRepository must succeed before any database method is used.
        /// </summary>
        public BulkProcessing(IProcessingEvents ICallerProcessingEvents)
        {

             m_oMetadataObject = new SydeVel.MetaModel.MetadataObject();
            //General
            m_szSqlstring = "";

            //Configure Database and Object Cache
            BatchSize = ConfigurationRunningValues.RepositoryTransactionCommitBatchSize;

            // The lookup is tried a second time if the first returns null. If it is still null,
            // the name columns get an empty string, because SqlEscape passes null through and
            // string concatenation treats null as empty.
            m_szCurrentUserName = Utility.GetUserName();
            if (m_szCurrentUserName == null) { m_szCurrentUserName = Utility.GetUserName(); }

            //Callbacks
            CallerEvents = ICallerProcessingEvents;
        }

        #endregion

        #region " Public DataAccess Methods "

        /// <summary>
        /// Builds a new OleDbConnection from the configured string on each call and replaces any
        /// connection held before. A failure to build or open it is reported and gives false.
        /// </summary>
        private bool SetupRepositoryConnection()
        {
            m_szConn = ConfigurationRunningValues.RepositoryConnectionString;

            try
            {
                m_connRepos = new OleDbConnection(m_szConn);
                // A newly built connection starts closed, so Open is always reached on this path.
                if (m_connRepos.State != ConnectionState.Open) { m_connRepos.Open(); }

   
            }
            catch (Exception ex)
            {
                
                // Passes the name of the method that threw as the error source for the caller's
                // error event.
                ReportError(ex,ex.TargetSite.ToString());
                return false;
            }


            return true;
        }

        
        /// <summary>
        /// Set repository connection
        /// </summary>
        /// <returns>Boolean</returns>
        public bool OpenRepository()
        {
            try
            {

                // Any failure is already reported inside SetupRepositoryConnection; here it only
                // becomes a false result.
                if (!SetupRepositoryConnection()) { return false; }

            }
            catch (Exception ex)
            {
                // Covers anything thrown outside SetupRepositoryConnection's own handler, so
                // callers only ever see true or false.
                ReportError(ex, ex.TargetSite.ToString());
                return false;
            }
            return true;
        }


        

        /// <summary>
        /// Builds a predicate for List.Find that matches a metadata object by ID.
        /// ProcessIncommingBatch uses it to fetch the existing object whose Serogate key was found
        /// by checksum.
        /// </summary>
        private static Predicate<SydeVel.MetaModel.MetadataObject> ById(int id)
        {
           return delegate(SydeVel.MetaModel.MetadataObject MetadataObject)
                  {
                      return MetadataObject.ID == id;
                  };
        }

        /// <summary>
        /// Property counterpart of ById, used by ProcessProperties to fetch the existing property
        /// whose Serogate key matched by checksum.
        /// </summary>
        private static Predicate<SydeVel.MetaModel.Property> BypId(int id)
        {
            return delegate(SydeVel.MetaModel.Property property)
            {
                return (property.ID == id);
            };
        }




        /// <summary>
        /// Creates an Object Type 
        /// </summary>
        /// <param name="objectTypeName"></param>
        /// <param name="objectTypeDescription"></param>
        /// <returns>ID of Object Type</returns>
        public long CreateObjectType(string objectTypeName, string objectTypeDescription)
        {
          // Creates the type through the API without checking for an existing type of the same
          // name, and returns the ID the API gives back.
          return APIDataFetch.UpdateObjectType(new SydeVel.MetaModel.ObjectType(objectTypeName, objectTypeDescription)); 
        }

        /// <summary>
        /// Creates an Object Type 
        /// </summary>
        /// <param name="objectTypes"></param>
        /// <returns>List of ObjectTypes with IDs</returns>
        public List<SydeVel.MetaModel.ObjectType> CreateObjectTypes(SydeVel.MetaModel.ObjectTypes objectTypes)
        {
            // Converts the collection to a list so the list overload does the matching and
            // creation.
            return CreateObjectTypes(objectTypes.ToList<SydeVel.MetaModel.ObjectType>());
        }

        /// <summary>
        /// Creates an Object Type 
        /// </summary>
        /// <param name="objectTypes"></param>
        /// <returns>List of ObjectTypes with IDs</returns>
        public List<SydeVel.MetaModel.ObjectType> CreateObjectTypes(List<string> objectTypes)
        {
            // Wraps each name in an ObjectType with an empty description; the list overload then
            // fills in the IDs.
            SydeVel.MetaModel.ObjectType ot;
            List<SydeVel.MetaModel.ObjectType> nobjectTypes = new List<SydeVel.MetaModel.ObjectType>();
            foreach (string o in objectTypes)
            {
                ot = new SydeVel.MetaModel.ObjectType(o, "");
                nobjectTypes.Add(ot);
            }
            return CreateObjectTypes(nobjectTypes);
        }

        /// <summary>
        /// Creates an Object Type 
        /// </summary>
        /// <param name="objectTypes"></param>
        /// <returns>List of ObjectTypes with IDs</returns>
        public List<SydeVel.MetaModel.ObjectType> CreateObjectTypes(List<SydeVel.MetaModel.ObjectType> objectTypes)
        {
            //GET UNIQUE TYPES
            objectTypes = objectTypes.Distinct().ToList();
 
            // Progress counter. The bar is reset to the number of distinct types, so each type
            // advances it by one.
            int ktr = 0;
            
            List<SydeVel.MetaModel.ObjectType> existingObjectTypes = new List<SydeVel.MetaModel.ObjectType>();
            // Fetches the existing non-deleted types once per call; every incoming type is
            // compared against this list instead of querying again.
            existingObjectTypes = APIDataFetch.GetObjectTypesDetail(new SydeVel.API.RepositoryQueryResultArgs(SydeVel.API.RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)).ToList<SydeVel.MetaModel.ObjectType>();

            // Sets the progress range to the type count so the per-type increments below run from
            // 1 to that count.
            CallerEvents.ResetProgressEvent(objectTypes.Count());
            foreach (SydeVel.MetaModel.ObjectType ot in objectTypes)
            {
                // ADD PROGRESS ENTRIES
                CallerEvents.ProgressMessageEvent("Verifying and Creating Object Types..." + ot.Name);

                bool blnExists = false;
                // Exact, case-sensitive name match. For example, with incoming "Table" and "View"
                // and a repository that holds "Table" with ID 7, "Table" gets 7 and only "View" is
                // created through UpdateObjectType.
                foreach (SydeVel.MetaModel.ObjectType oei in existingObjectTypes)
                {
                    if (oei.Name == ot.Name)
                    {
                        ot.ID = oei.ID;
                        blnExists = true;
                        break;
                    }
                }
                // New types are written one at a time through the API, which returns the new ID.
                if (!blnExists) { ot.ID = APIDataFetch.UpdateObjectType(ot); }
                CallerEvents.ProgressPercentEvent(++ktr);
            }
            // Sets the bar back to a 0–100 scale and shows it full once all types are resolved.
            CallerEvents.ResetProgressEvent(100);
            CallerEvents.ProgressPercentEvent(100);
            // Returns the same ObjectType instances that were passed in, now carrying repository
            // IDs.
            return objectTypes;
        }

        #endregion

        #region " METADATA OPERATIONS "


        /// <summary>
        /// Copies the collection into a list and runs it as one batch. The objects are the same
        /// instances, so the IDs, GUIDs and NEW or DUPLICATE tags set during the batch are visible
        /// through the caller's collection.
        /// </summary>
        public int ProcessBlock(SydeVel.MetaModel.MetadataObjects oMetadataObjects)
        {
            //Metadataobjects passed in
            CallerEvents.ResetProgressEvent(100);
            CallerEvents.ProgressPercentEvent(0);

            // Holds ProcessLoadBatch's result: 0, or -1 when caching the objects fails.
            int intPostResult= 0;

            List<SydeVel.MetaModel.MetadataObject> processObjects = new List<SydeVel.MetaModel.MetadataObject>();
            foreach (SydeVel.MetaModel.MetadataObject oobject in oMetadataObjects)
            {
                processObjects.Add(oobject);
            }

            // Progress jumps to 10 once the copy is done, before batch processing resets it.
            CallerEvents.ProgressPercentEvent(10);


                // Runs the whole batch in one pass; there is no splitting by BatchSize here.
                intPostResult = ProcessLoadBatch(processObjects);

                oMetadataObjects = new SydeVel.MetaModel.MetadataObjects();
                foreach (SydeVel.MetaModel.MetadataObject oobject in processObjects)
                {
                    oMetadataObjects.Add(oobject);
                }


            // The result is 0 or -1 as produced by ProcessLoadBatch.
            return intPostResult;
        }

        /// <summary>
        /// List overload that skips the copy and hands the list straight to ProcessLoadBatch.
        /// </summary>
        public int ProcessBlock(List<SydeVel.MetaModel.MetadataObject> oObjects)
        {
            return ProcessLoadBatch(oObjects);
        }

         
        #endregion

        #region " METADATA CACHE METHODS "

        //This instantiates the initial object to place the results into

        public bool StartRuntimeBatch()
        {
            // The run GUID tags every cache row written in this run, and the remap, commit and
            // purge statements filter on it. Call this once per run; calling it again mid-run
            // leaves earlier cached rows outside the commit and purge.
            m_szGUID = System.Guid.NewGuid().ToString();
            // Preallocates 15,728,640 characters (15 × 1024 × 1024) so that long concatenated
            // statements for large batches do not force repeated growth.
            SelectStmt = new StringBuilder(15728640); //PURGE & RESTART STRING BUILDER EVERY n ITERATIONS 
            SelectStmtProperties = new StringBuilder(15728640); //PURGE & RESTART STRING BUILDER EVERY n ITERATIONS 
            return true;
        }

        /// <summary>
        /// Commits this run's cached objects and then deletes its cache rows. It returns the row
        /// count from CommitObjectsToRepository, or -1 if an exception escapes.
        /// </summary>
        public int CommitRuntimeBatch()
        {
            int intRetVal = 0;
            // Deletes only the rows tagged with this run's GUID, so cache rows from other runs are
            // untouched.
            OleDbCommand CachePurgeCommand = new OleDbCommand("DELETE FROM ObjectsCache WHERE GUID = '" + m_szGUID + "'", m_connRepos);

            try
            {
                CallerEvents.ProgressMessageEvent("Commiting Changes to the Repository...");
                // CommitObjectsToRepository catches its own errors and returns 0, so the cache
                // purge below still runs after a failed commit.
                intRetVal = CommitObjectsToRepository();

                CallerEvents.ProgressMessageEvent("Clearing Cache...");
                // Runs after the commit because the insert and update statements read their source
                // rows from ObjectsCache.
                CachePurgeCommand.ExecuteNonQuery();

                CallerEvents.ProgressMessageEvent("Processing Complete.");
            }
            catch (Exception e)
            {
                ReportError(e, e.TargetSite.ToString());
                intRetVal = -1;
            }

            // Disposed on both the success path and the error path, since the catch does not
            // return early.
            CachePurgeCommand.Dispose();

            return intRetVal;
        }


        /// <summary>
        /// On .NET Framework this attribute lets the catch below receive corrupted-state exceptions
        /// such as access violations, which would otherwise bypass it.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        internal int ProcessLoadBatch(List<SydeVel.MetaModel.MetadataObject> MetadataObjects)
        {

            int intObjectCount = MetadataObjects.Count();
            // Stays 0 on every path except a cache failure, including when an exception is caught
            // below.
            int intRetVal = 0;

            try
            {
                CallerEvents.ProgressMessageEvent("Batch Started ");

                CallerEvents.ResetProgressEvent(100);
                CallerEvents.ProgressPercentEvent(25);
                // Runs first because it assigns existing IDs and GUIDs and the NEW or DUPLICATE
                // tag to each object, which LoadObjectsIntoCache then writes. An empty list fails
                // at MetadataObjects[0] inside that method, which reports the error and returns no
                // properties.
                SydeVel.MetaModel.Properties PropertyItems = ProcessIncommingBatch(MetadataObjects);

                CallerEvents.ProgressPercentEvent(50);
                // If caching fails, the method returns -1 and none of the property statements are
                // executed.
                if (!LoadObjectsIntoCache(MetadataObjects)) { return -1; }

                CallerEvents.ProgressPercentEvent(75);

                // Property statements go straight into MetadataProperties now, while the objects
                // only reach MetadataOrganicObjects at CommitRuntimeBatch.
                UpdatePropertiesBulk(PropertyItems);

          
                // Clears the collection once its statements have been run.
                PropertyItems.Clear();

                CallerEvents.ProgressMessageEvent("Batch Completed " + MetadataObjects.Count + " Objects Processed");
                CallerEvents.ProgressPercentEvent(100);
            }
            catch (Exception e)
            {
                // The error is reported but the return value stays 0.
                ReportError(e, "Process Load Batch");
            }

            return intRetVal;
        }

        /// <summary>
        /// Looks up existing objects by checksum to reuse their ID, GUID and parent data and to tag
        /// each object NEW or DUPLICATE. It then collects every kept property with its parent IDs
        /// and checksums, and ProcessProperties decides whether each one is inserted or updated.
        /// </summary>
        internal SydeVel.MetaModel.Properties ProcessIncommingBatch(List<SydeVel.MetaModel.MetadataObject> MetadataObjects)
        {
            SydeVel.MetaModel.Properties oProperties = new SydeVel.MetaModel.Properties();

            // Resets both shared builders; they must already exist from StartRuntimeBatch.
            SelectStmt.Length = 0;
            SelectStmtProperties.Length = 0;
            CallerEvents.ProgressMessageEvent("Serializing Objects and Calculating Deltas...");
            // IDs that incoming objects held before being replaced by an existing repository ID;
            // these are passed to SaveKeysToRecycle.
            List<long> slkeys = new List<long>();

            try
            {
                bool blnDoQuery = false;

                // Source and catalog come from the first object, so the batch is assumed to share
                // them. An object from another source or catalog cannot match here and is tagged
                // NEW.
                SelectStmt.Append("SELECT * From MetadataOrganicObjects " +
                                                " WHERE MetadataSource='" + SqlEscape(MetadataObjects[0].MetadataSource) + "' AND MetadataCatalog='" + SqlEscape(MetadataObjects[0].MetadataCatalog) + "' AND Checksum IN ( ");
                foreach (SydeVel.MetaModel.MetadataObject oMetadataObject in MetadataObjects)
                {

                    // Computes the source checksum only when the object has none, so a checksum
                    // supplied by the scanner is kept.
                    oMetadataObject.SourceChecksum = (string.IsNullOrEmpty(oMetadataObject.SourceChecksum) ? oMetadataObject.ToChecksum() : oMetadataObject.SourceChecksum);
                    // After the previous line SourceChecksum is normally filled, so Checksum takes
                    // the same value; ToChecksum is called again only if that value is still
                    // empty.
                    oMetadataObject.Checksum = (string.IsNullOrEmpty(oMetadataObject.SourceChecksum) ? oMetadataObject.ToChecksum() : oMetadataObject.SourceChecksum);
                    // The first checksum is written without a leading comma. For checksums a and b
                    // the clause ends as "IN ( 'a','b'" before the closing parenthesis.
                    SelectStmt.Append((blnDoQuery == false ? "'" + SqlEscape(oMetadataObject.SourceChecksum) + "'" : ",'" + SqlEscape(oMetadataObject.SourceChecksum) + "'"));
                    blnDoQuery = true;
                }

                SelectStmt.Append(")");
                bool blnHasProperties = false;
                // One round trip fetches every existing object that matches any checksum in the
                // batch.
                DataSet oExistingObjects = SqlOLEDBHelper.ExecuteDataset(m_connRepos, CommandType.Text, SelectStmt.ToString());

                // Maps each checksum to the existing row's Serogate. Only the first row seen for a
                // checksum is kept.
                Dictionary<string, int> TrackingArray = new Dictionary<string, int>();
                int ObjectKey = 0;
                List<SydeVel.MetaModel.MetadataObject> ExistingObjects = new List<SydeVel.MetaModel.MetadataObject>();
                if (oExistingObjects.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow orow in oExistingObjects.Tables[0].Rows)
                    {
                        try
                        {
                            // Later rows with an already seen checksum are skipped, so a duplicate
                            // in the table cannot raise an error from the dictionary Add.
                            if (TrackingArray.ContainsKey(orow["Checksum"].ToString().Trim())) { continue; }

                            // The Serogate value passed here is the key that ById later matches
                            // when the checksum is looked up.
                            ExistingObjects.Add(new SydeVel.MetaModel.MetadataObject(SqlOLEDBHelper.DBToInt32(orow["Serogate"]),
                                orow["GUID"].ToString().Trim(),
                                orow["ParentGUID"].ToString().Trim(),
                                SqlOLEDBHelper.DBToInt32(orow["ParentId"]),

                                orow["ObjectName"].ToString().Trim(),
                                SqlOLEDBHelper.DBToInt32(orow["ObjectType"]),
                                orow["Parent"].ToString().Trim(), orow["Checksum"].ToString().Trim(), orow["Checksum"].ToString().Trim()));
                            // The key is added only after the object was added, so a checksum
                            // found in TrackingArray always has a matching entry in
                            // ExistingObjects.
                            TrackingArray.Add(orow["Checksum"].ToString().Trim(), SqlOLEDBHelper.DBToInt32(orow["Serogate"]));
                        }
                        catch (Exception e)
                        {
                            // A row that cannot be converted is logged and left out, and the
                            // incoming object with that checksum is then treated as NEW.
                            ErrorLogger.WriteError(e);
                        }
                    }
                }

                // Only the start of the property lookup; parent IDs are appended for each object
                // in the loop below.
                SelectStmtProperties.Append("SELECT * From MetadataProperties " +
                                                " WHERE ParentObject IN ( ");

            
                SydeVel.MetaModel.MetadataObject oExistingObject = new SydeVel.MetaModel.MetadataObject();
          
                foreach (SydeVel.MetaModel.MetadataObject oMetadataObject in MetadataObjects)
                {
                    // A non-blank Body is added as a "Metadata-Body" property, so it goes through
                    // the same insert-or-update check as every other property.
                    if (oMetadataObject.Body != null && oMetadataObject.Body.Trim().Length > 0)
                    {

                        oMetadataObject.PropertyCollection.Add(new SydeVel.MetaModel.Property("Metadata-Body", oMetadataObject.Body, SydeVel.MetaModel.PropertyTypes.MetadataBody));
                    }

                    blnDoQuery = false;
                    // Matching is by the object's Checksum. When the lookup returned no rows,
                    // every object takes the NEW path.
                    if (oExistingObjects.Tables[0].Rows.Count > 0 && TrackingArray.TryGetValue(oMetadataObject.Checksum, out ObjectKey))
                    {

                        // Fetches the existing object by the Serogate key stored for this
                        // checksum.
                        oExistingObject = ExistingObjects.Find(ById(ObjectKey));

                        // The object's own ID is about to be replaced by the existing one, so a
                        // positive ID it already held is queued for recycling.
                        if (oMetadataObject.ID > 0)
                        {
                            slkeys.Add(oMetadataObject.ID);
                        }
                        blnDoQuery = true;
                        // Adopts the repository identity and parentage so cache rows and
                        // properties point at the existing object.
                        oMetadataObject.ID = oExistingObject.ID;
                        oMetadataObject.GUID = oExistingObject.GUID;
                        oMetadataObject.ParentGUID = oExistingObject.ParentGUID;
                        oMetadataObject.ParentId = oExistingObject.ParentId;
                        // szProperties is written to the cache Properties column, where
                        // CommitObjectsToRepository uses "DUPLICATE" to select rows to update.
                        oMetadataObject.szProperties = "DUPLICATE";

                    }
                    if (blnDoQuery == false)
                    {
                        // Rows tagged "NEW" are copied into MetadataOrganicObjects at commit.
                        oMetadataObject.szProperties = "NEW";
                    }
                    // Element-value objects contribute properties only when MapInnerTextToProperty
                    // or MapInnerTextToBody is set; every other object type always does.
                    if (oMetadataObject.ObjectTypeName != "XML Element-Value" || MapInnerTextToProperty || MapInnerTextToBody)
                    {
                        //Do not save the element value properties from xml documents on import, unless the mapping options state otherwise
                        // (MapInnerTextToProperty , DUMPINNERTEXTTO BODY)
                        if (oMetadataObject.ObjectTypeName == "XML Element-Value" )
                        {
                            //Assign the partent IDS temporarily, so the right parent IDs are assigned properties; thereafter reintialize the object IDS
                            if (MapInnerTextToProperty || MapInnerTextToBody)
                            {
                                // For element values, the parent's ID goes into the property
                                // lookup, because their properties are stored under the parent.
                                SelectStmtProperties.Append((blnHasProperties == false ? oMetadataObject.ParentId.ToString() : "," + oMetadataObject.ParentId.ToString()));
                            }
                        }
                          else
                            {
                            // Other objects look up their properties under their own ID, which at
                            // this point is either the existing ID or the ID they arrived with.
                            SelectStmtProperties.Append((blnHasProperties == false ? oMetadataObject.ID.ToString() : "," + oMetadataObject.ID.ToString()));
                        }
                        // Marks that the next appended ID needs a leading comma.
                        blnHasProperties = true;

                        foreach (SydeVel.MetaModel.Property oProperty in oMetadataObject.PropertyCollection)
                        {
                            // USE PARENT IDS
                            oProperty.ParentObject = oMetadataObject.ID;
                            // Properties are first tied to the object's own identity; element
                            // values are redirected to the parent below.
                            oProperty.ParentGUID = oMetadataObject.GUID;

                            if (oMetadataObject.ObjectTypeName == "XML Element-Value")
                            {
                                //Assign the partent IDS temporarily, so the right parent IDs are assigned properties; thereafter reintialize the object IDS
                                if (MapInnerTextToProperty || MapInnerTextToBody)
                                {
                                    // Element-value properties take the parent's ID and GUID, so
                                    // the inner text is stored on the parent object.
                                    oProperty.ParentObject = oMetadataObject.ParentId;
                                    oProperty.ParentGUID = oMetadataObject.ParentGUID;
                                }
                            }

                            // Doubles single quotes here because the property INSERT and UPDATE
                            // statements embed Value without SqlEscape; for example it's becomes
                            // it''s.
                            oProperty.Value = oProperty.Value.Replace("'", "''");
                            // Checksum is what ProcessProperties matches existing properties on,
                            // and ValueChecksum is what it compares to decide whether an UPDATE is
                            // needed. Both are computed after the quote doubling.
                            oProperty.Checksum = oProperty.ToChecksum();
                            oProperty.ValueChecksum = oProperty.ToValueChecksum();
                            oProperties.Add(oProperty);
                        }
                    }

                    // Truncates Description and Comments to 512 characters and Name and Parent to
                    // 255 before they are written into the cache insert.
                    oMetadataObject.Description = (oMetadataObject.Description.Length > 512 ? oMetadataObject.Description.Substring(0, 512) : oMetadataObject.Description);
                    oMetadataObject.Comments = (oMetadataObject.Comments.Length > 512 ? oMetadataObject.Comments.Substring(0, 512) : oMetadataObject.Comments);
                    oMetadataObject.Name = (oMetadataObject.Name.Length > 255 ? oMetadataObject.Name.Substring(0, 255) : oMetadataObject.Name);
                    oMetadataObject.Parent = (oMetadataObject.Parent.Length > 255 ? oMetadataObject.Parent.Substring(0, 255) : oMetadataObject.Parent);

                }
           
                // Closes the IN list of parent IDs collected above.
                SelectStmtProperties.Append(")");
                // The lookup structures are needed only for this batch.
                ExistingObjects.Clear();
                TrackingArray.Clear();


                if (slkeys.Count() > 0)
                {
                    // The recycle call is made only when some incoming ID was replaced.
                    APIDataFetch.SaveKeysToRecycle(slkeys);
                }

                // Hands the collected properties and the finished lookup query to
                // ProcessProperties, which fills in each property's ID, GUID and SQL statement.
                oProperties = (oProperties = ProcessProperties(oProperties, SelectStmtProperties));
            }
            catch (Exception ex)
            {
                // On error the properties collected so far are returned without statements, so
                // UpdatePropertiesBulk skips them.
                ReportError(ex, "Generating Keys");
                return oProperties;
            }
            finally
            {
                // Both builders are emptied whatever happens, so the next batch starts clean.
                SelectStmt.Clear();
                SelectStmtProperties.Clear();
            }
            return oProperties;
        }

        /// <summary>
        /// Runs the property lookup built by ProcessIncommingBatch and reserves one new key per
        /// property plus one. Each property then gets an UPDATE statement when it exists with a
        /// changed value, an INSERT statement when it is new, or no statement when it is unchanged.
        /// The same collection is returned with those statements attached.
        /// </summary>
        internal SydeVel.MetaModel.Properties ProcessProperties(SydeVel.MetaModel.Properties oproperties, StringBuilder SelectStmtProperties)
        {
         

            // Scratch holder for keys popped from the reserved stack.
            SydeVel.MetaModel.Property oProperty = new SydeVel.MetaModel.Property();


            // Popped keys collected here are handed to SaveKeysToRecycle at the end.
            List<long> slkeys = new List<long>();

            int NewCounter = 0;
            int ChangedCounter = 0;
            CallerEvents.ProgressMessageEvent("Serializing Properties and Calculating Deltas... ");

            //Get all existing properties, modified and new
            bool propertyExists = false;

            try
            {
                // One query fetches every existing property whose parent is among the batch's
                // objects.
                DataSet oExistingProperties = SqlOLEDBHelper.ExecuteDataset(m_connRepos, CommandType.Text, SelectStmtProperties.ToString());

                //Populate all new keys 
                Stack<long> reservedKeys = new Stack<long>();
                List<long> newKeys = new List<long> ();
                // Requests one more key than there are properties. Each property pops at most
                // once, either on the existing path with a positive ID or on the new path, so with
                // 3 properties 4 keys are reserved and at most 3 are used.
                newKeys = APIDataFetch.GetNextKeysBatch(oproperties.Count + 1); 
                foreach (long l in newKeys)
                {
                    reservedKeys.Push(l);
                }

                // Maps each existing property checksum to its Serogate; the first row per checksum
                // wins.
                Dictionary<string, int> TrackingArray = new Dictionary<string, int>();
                int propertyKey = 0;
                SydeVel.MetaModel.Property oExistingProperty = new SydeVel.MetaModel.Property();

                List<SydeVel.MetaModel.Property> ExistingProperties = new List<SydeVel.MetaModel.Property>();
                if (oExistingProperties.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow orow in oExistingProperties.Tables[0].Rows)
                    {
                        try
                        {
                            // Repeated checksums in the table are skipped, which keeps the
                            // dictionary Add from failing.
                            if (TrackingArray.ContainsKey(orow["Checksum"].ToString().Trim())) { continue; }

                            ExistingProperties.Add(new SydeVel.MetaModel.Property(SqlOLEDBHelper.DBToInt32(orow["Serogate"]),
                                orow["PropertyName"].ToString().Trim(),
                                orow["PropertyValue"].ToString().Trim(),
                                SqlOLEDBHelper.DBToInt32(orow["ParentObject"]),
                                (SydeVel.MetaModel.PropertyTypes)SqlOLEDBHelper.DBToLong(orow["PropertyType"]), true,
                                orow["GUID"].ToString().Trim(),
                                orow["ParentGUID"].ToString().Trim(),
                                orow["Checksum"].ToString().Trim(),
                                orow["ValueChecksum"].ToString().Trim()
                                ));
                            TrackingArray.Add(orow["Checksum"].ToString().Trim(), SqlOLEDBHelper.DBToInt32(orow["Serogate"]));
                        }
                        catch (Exception e)
                        {
                            // A row that cannot be converted is logged and skipped, so a property
                            // with that checksum will be inserted as new.
                            ErrorLogger.WriteError(e);
                        }
                    }
                }

                

                // A ModifiedBy value containing "|:" keeps the given name with the marker removed,
                // so "|:Name" becomes "Name". A null or unmarked value is replaced by the current
                // user.
                foreach (SydeVel.MetaModel.Property oroProperty in oproperties)
                {
                    //update the MODIFIEDBY
                    if (oroProperty.ModifiedBy != null)
                        if (oroProperty.ModifiedBy.Contains("|:"))
                            oroProperty.ModifiedBy = oroProperty.ModifiedBy.Replace("|:", "");
                        else
                            oroProperty.ModifiedBy = m_szCurrentUserName;
                    else
                        oroProperty.ModifiedBy = m_szCurrentUserName;

                    // Reset for every property; stays false unless an exact existing match is
                    // found below.
                    propertyExists = false;
                    // A checksum match alone is not enough; the parent, name and type are compared
                    // next.
                    if (oExistingProperties.Tables[0].Rows.Count > 0 && TrackingArray.TryGetValue(oroProperty.Checksum, out propertyKey))
                    {
                    

                        // TrackingArray gets a key only after its property was added, so this
                        // lookup finds an entry.
                        oExistingProperty = ExistingProperties.Find(BypId(propertyKey));

                        // The existing property is reused only when it has the same parent, name
                        // and type. Otherwise the property falls through to the new path and gets
                        // a fresh key.
                        if (oroProperty.ParentObject == oExistingProperty.ParentObject && oroProperty.Name == oExistingProperty.Name && oroProperty.PropertyType == oExistingProperty.PropertyType)
                        {
                            propertyExists = true;


                            // When the incoming property already carries an ID, a reserved key is
                            // popped and queued for recycling before the existing ID takes over.
                            if (oroProperty.ID > 0)
                            {
                                oProperty.ID = reservedKeys.Pop();

                                slkeys.Add(oProperty.ID);
                            }

                            //compare current value checksum to the one in the repository
                            oroProperty.ID = oExistingProperty.ID;
                            // Keeps the repository's GUIDs so the stored row's identity is
                            // unchanged.
                            oroProperty.GUID = oExistingProperty.GUID;
                            oroProperty.ParentGUID = oExistingProperty.ParentGUID;
                            // Only a changed value checksum produces a statement. Unchanged
                            // properties keep whatever statement they already had, and
                            // UpdatePropertiesBulk skips those whose statement is empty.
                            if (oroProperty.ValueChecksum != oExistingProperty.ValueChecksum)
                            {
                                // Value is inserted without SqlEscape because its quotes were
                                // already doubled in ProcessIncommingBatch. The timestamp uses
                                // DateTime.Now in the current culture's format.
                                oroProperty.SQLStatement = "UPDATE MetadataProperties SET PropertyValue = '" + oroProperty.Value + "', ChangedBy = '" + SqlEscape(oroProperty.ModifiedBy) + "', LastUpdated = '" + DateTime.Now.ToString() + "' , Checksum='" + SqlEscape(oroProperty.Checksum) + "' , ValueChecksum='" + SqlEscape(oroProperty.ValueChecksum) + "' , Deleted = '0' WHERE Serogate = " + oroProperty.ID;
                                ChangedCounter++;
                            }

                        }
                    }
                    if (propertyExists == false)
                    {
                        // Counts properties that will be inserted, for the progress message below.
                        NewCounter++;

                        // Popping from an empty stack throws InvalidOperationException, which the
                        // catch below reports, leaving the remaining properties without
                        // statements.
                        oProperty.ID = reservedKeys.Pop();
                        oroProperty.ID = oProperty.ID;
                        // New properties always get a fresh GUID; the ParentGUID set in
                        // ProcessIncommingBatch is kept.
                        oroProperty.GUID = System.Guid.NewGuid().ToString(); 
                        // ID, ParentObject and the numeric PropertyType are written unquoted;
                        // every new row starts with Deleted set to '0'.
                        oroProperty.SQLStatement = "INSERT INTO MetadataProperties(Serogate,ParentObject,PropertyName,PropertyValue,PropertyType,ChangedBy,LastUpdated,GUID,ParentGUID,Deleted,CheckSum,ValueChecksum) VALUES(" +
                        oroProperty.ID + ", " + oroProperty.ParentObject + ", '" + SqlEscape(oroProperty.Name) + "', '" + oroProperty.Value + "', " + (int)oroProperty.PropertyType +
                        ", '" + SqlEscape(oroProperty.ModifiedBy) + "', '" + DateTime.Now.ToString() + "','" + SqlEscape(oroProperty.GUID) + "','" + SqlEscape(oroProperty.ParentGUID) + "', '0','" + SqlEscape(oroProperty.Checksum) + "','" + SqlEscape(oroProperty.ValueChecksum) + "')";
                    }

             
                }

                // Reports the new and changed counts as two separate progress messages.
                CallerEvents.ProgressMessageEvent(NewCounter.ToString() + " New Properties ");
                CallerEvents.ProgressMessageEvent(ChangedCounter.ToString() + " Changed Properties ");


                ExistingProperties.Clear();
                TrackingArray.Clear();


                if (slkeys.Count() > 0)
                {
                    // Recycles the keys popped for properties that turned out to exist already.
                    APIDataFetch.SaveKeysToRecycle(slkeys);
                }
            }
            catch (Exception ex)
            {
                // On error the collection is returned as it stands: properties handled before the
                // failure carry statements, and later ones do not.
                ReportError(ex, "Generating Keys");
                return oproperties;
            }
            finally
            {
                // Clears the builder that was passed in, which is the same instance as the class
                // field.
                SelectStmtProperties.Clear();
            }
            return oproperties;

        }

        /// <summary>
        /// Executes the statement attached to each property on the repository connection. Values
        /// longer than the configured chunk size go through the API's property update instead.
        /// Failures are reported through ReportError rather than the return value, which stays
        /// false.
        /// </summary>
        internal bool UpdatePropertiesBulk(SydeVel.MetaModel.Properties oProperties)
        {
            bool blnRetValue = false;
            CallerEvents.ProgressMessageEvent("Adding and updating properties...");

            OleDbCommand PropertiesLoaderCommand = new OleDbCommand("", m_connRepos);
            // Allows each statement up to 120 seconds.
            PropertiesLoaderCommand.CommandTimeout = 120;

            try
            {
                
                foreach (SydeVel.MetaModel.Property oProperty in oProperties)
                {
                    // Properties with no statement are unchanged and are skipped.
                    if (!string.IsNullOrEmpty(oProperty.SQLStatement))
                    {
                        //If the property is > than the threshold go straight to a full api insert with chunking, else just do the insert
                        if (oProperty.Value.Length > ConfigurationRunningValues.PropertyStorageChunkSize)
                        {
                            // Large values bypass the inline SQL and go through the API write,
                            // called with the flags as given.
                            APIDataFetch.UpdateMetadataProperty(oProperty, true, false);
                        }
                        else
                        {
                            // The same command object is reused for each property, with only its
                            // text swapped.
                            PropertiesLoaderCommand.CommandText = oProperty.SQLStatement;
                            PropertiesLoaderCommand.ExecuteNonQuery();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // An exception stops the loop, so properties after the failing one are not written
                // in this batch.
                ReportError(ex, ex.TargetSite.ToString());
            }
            finally
            {
                // Clears the shared object builder as well, although only property statements are
                // executed here.
                SelectStmt.Clear();
                PropertiesLoaderCommand.Dispose();

            }
            return blnRetValue;
        }

        /// <summary>
        /// Writes one ObjectsCache row per object, tagged with the run GUID and the object's NEW or
        /// DUPLICATE status. Oracle providers get one INSERT per row; other providers get all the
        /// INSERTs in a single command. Returns false after reporting an error if the database
        /// rejects the insert.
        /// </summary>
        internal bool LoadObjectsIntoCache(List<SydeVel.MetaModel.MetadataObject> MetadataObjects)
        {
            string sql = string.Empty;
            string sqlValues = "";


            // Empties the shared builder before the insert text is built up in it.
            SelectStmt.Length = 0;

            // The connection string is checked case-insensitively for either of the two Oracle
            // OleDb provider names; any other provider takes the single-command path.
            bool blnOraOleDB = (ConfigurationRunningValues.RepositoryConnectionString.ToLower().Contains("msdaora") || ConfigurationRunningValues.RepositoryConnectionString.ToLower().Contains("oraoledb")) ? true : false;
            List<string> arrinserts = new List<string>();
            CallerEvents.ProgressMessageEvent("Caching Objects...");
            // Column order here must match the order of the values built below.
            string sqlheader = "INSERT INTO ObjectsCache(Serogate, MetadataCatalog, MetadataSource, ObjectName, Description, Comments, Parent, ObjectType, ObjectTypeName, ChangedBy, LastUpdated, CheckedOut, Deleted, Properties,TimeStamp,GUID,ParentId,ObjectGUID,ObjectParentGUID,ElementId,ParentElementId,Checksum) ";
            OleDbCommand oTransCmd = new OleDbCommand("", m_connRepos);
            foreach(SydeVel.MetaModel.MetadataObject oMetadataObject in MetadataObjects)

            {
                // Same marker rule as for properties: "|:" is removed from a given name, and a
                // null or unmarked value becomes the current user.
                if (oMetadataObject.ChangedBy != null)
                    if (oMetadataObject.ChangedBy.Contains("|:"))
                        oMetadataObject.ChangedBy = oMetadataObject.ChangedBy.Replace("|:", "");
                    else
                        oMetadataObject.ChangedBy = m_szCurrentUserName;
                else
                    oMetadataObject.ChangedBy = m_szCurrentUserName;

            // Checksum is filled from SourceChecksum, and Properties carries the NEW or DUPLICATE
            // tag. The GUID column holds the run GUID, while the object's own GUIDs go into
            // ObjectGUID and ObjectParentGUID.
            sqlValues = ("Values(" + oMetadataObject.ID + ",'" + SqlEscape(oMetadataObject.MetadataCatalog) + "', '" + SqlEscape(oMetadataObject.MetadataSource) + "', '" + SqlEscape(oMetadataObject.Name) + "', '" + SqlEscape(oMetadataObject.Description) + "', '" + SqlEscape(oMetadataObject.Comments) + "', '" + SqlEscape(oMetadataObject.Parent) + "', " + oMetadataObject.ObjectTypeID + ", '" + SqlEscape(oMetadataObject.ObjectTypeName) + "', '" + SqlEscape(oMetadataObject.ChangedBy) + "', '" + DateTime.Now + "', '0', '0', '" + SqlEscape(oMetadataObject.szProperties) + "', '" + SqlEscape(TimeStamp) + "','" + SqlEscape(m_szGUID) + "'," + oMetadataObject.ParentId + ",'" + SqlEscape(oMetadataObject.GUID) + "','" + SqlEscape(oMetadataObject.ParentGUID) + "','" + SqlEscape(oMetadataObject.ElementID) + "','" + SqlEscape(oMetadataObject.ParentElementID) + "','" + SqlEscape(oMetadataObject.SourceChecksum) + "') ");

            // Oracle statements are kept separate because they run one at a time below.
            if (blnOraOleDB)
            {
                arrinserts.Add(sqlheader + sqlValues);
            }
            else
            {
                // For other providers every INSERT is concatenated into a single batch of text.
                SelectStmt.Append(sqlheader + sqlValues);
            }
            
            }
       

            try
            {
                // The non-Oracle path sends the whole batch in one ExecuteNonQuery call.
                if (!blnOraOleDB)
                {
                    oTransCmd.CommandText = SelectStmt.ToString();
                    oTransCmd.ExecuteNonQuery();
                }
                else
                {
                    // Oracle rows are inserted one command at a time on the same command object.
                    foreach (string singlesql in arrinserts)
                    {
                             oTransCmd.CommandText = singlesql;
                             oTransCmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                // The first failing statement ends the insert; Oracle rows already inserted stay
                // in the cache.
                ReportError(ex, ex.TargetSite.ToString());
                oTransCmd.Dispose();
                return false;
            }
            finally
            {
                // The builder is emptied whether or not the insert succeeded.
                SelectStmt.Clear();
            }

            // Disposed here on success; the error path disposes it before returning.
            oTransCmd.Dispose();

            // Failed inserts were reported through ReportError and returned false above.
            return true;
        }

        //This commits full results to the repository once - returns complete object results
        internal int CommitObjectsToRepository()
        {
            // Holds the insert count first and then the update count, and the update count is the
            // one reported and returned.
            int recs = 0;
            OleDbCommand RepositoryUpdateCommand = new OleDbCommand("", m_connRepos);
            // Same provider test as in LoadObjectsIntoCache, choosing between Oracle and
            // non-Oracle SQL.
            bool blnOraOleDB = (ConfigurationRunningValues.RepositoryConnectionString.ToLower().Contains("msdaora") || ConfigurationRunningValues.RepositoryConnectionString.ToLower().Contains("oraoledb")) ? true : false;

            CallerEvents.ResetProgressEvent(100);
            CallerEvents.ProgressPercentEvent(0);

            // Remaps run first so parent IDs, parent GUIDs and parent names in the cache are set
            // before NEW rows are copied. Its false result is not checked, so a failed remap does
            // not stop the commit.
            ProcessRemaps();
            CallerEvents.ProgressPercentEvent(10);
            string szSql = string.Empty;

            if (blnOraOleDB)
            {
                // Oracle form: existing rows matched by Serogate to this run's DUPLICATE cache
                // rows get their description, comments and changed-by copied, the timestamp set,
                // and the Deleted and CheckedOut flags cleared.
                szSql = string.Format(@"MERGE
                                        INTO    MetadataOrganicObjects Moo
                                        USING   ObjectsCache OC
                                        ON      (
                                                 moo.Serogate = OC.Serogate AND OC.Properties = 'DUPLICATE' 
                                                 AND OC.GUID='{0}'
                                                )
                                        WHEN MATCHED THEN
                                        UPDATE
                                        SET 
                                        moo.Description = OC.Description,
                                        moo.Comments = OC.Comments,
                                        moo.ChangedBy = OC.ChangedBy,
                                        moo.LastUpdated='{1}',
                                        moo.Deleted='0',
                                        moo.CheckedOut='0'", m_szGUID, DateTime.Now);
            }
            else
            {
                // Same update written as an UPDATE with a joined FROM clause for non-Oracle
                // providers.
                szSql = string.Format(@"UPDATE moo Set Description = oc.Description , Comments = oc.Comments, 
                            ChangedBy = oc.ChangedBy, LastUpdated = '{0}', CheckedOut = '0',
                            Deleted = '0'  FROM MetadataOrganicObjects  moo, ObjectsCache  oc  
                            WHERE moo.Serogate = oc.Serogate AND oc.Properties = 'DUPLICATE' AND oc.GUID='{1}'", DateTime.Now, m_szGUID);
            }


            // Copies this run's NEW cache rows into the main table. ObjectGUID and
            // ObjectParentGUID become the GUID and ParentGUID columns, because the cache's own
            // GUID column holds the run GUID.
            string newobjectsql = string.Format(@"INSERT INTO MetadataOrganicObjects
                (Serogate,MetadataCatalog,MetadataSource,ObjectName,Description,Comments,
                    Parent,ObjectType,ObjectTypeName,ChangedBy,
                    LastUpdated,CheckedOut,Deleted,ParentId,GUID,ParentGUID,Checksum)
                SELECT  Serogate,MetadataCatalog,MetadataSource,ObjectName,Description
                ,Comments,Parent,ObjectType,ObjectTypeName
                ,ChangedBy,'{0}','0','0',ParentId,ObjectGUID,ObjectParentGUID,Checksum
                 FROM ObjectsCache oc
                WHERE oc.Properties = 'NEW' AND oc.GUID='{1}'", DateTime.Now.ToString(), m_szGUID);

            try
            { 
              // The insert runs before the update; they touch disjoint rows, NEW against
              // DUPLICATE.
              RepositoryUpdateCommand.CommandText = newobjectsql;
              CallerEvents.ProgressMessageEvent("Loading New Values Into the Repository...");
              // Gives each commit statement up to 180 seconds.
              RepositoryUpdateCommand.CommandTimeout = 180;

              recs = RepositoryUpdateCommand.ExecuteNonQuery();
              CallerEvents.ResetProgressEvent(75);
              CallerEvents.ResetProgressEvent(50);

              CallerEvents.ProgressMessageEvent("Updating Deltas to the Repository...");

              RepositoryUpdateCommand.CommandText = szSql;

              // Overwrites recs, so the message, the object count event and the return value
              // reflect the updated DUPLICATE rows only.
              recs = RepositoryUpdateCommand.ExecuteNonQuery();
           
              CallerEvents.ProgressMessageEvent("Scanning complete " + recs.ToString() + " objects processed.");
              // Reports the same count to the caller through the object count event.
              CallerEvents.ObjectCountEvent(recs);

              CallerEvents.ProgressPercentEvent(100);
            }
            catch (InvalidOperationException ioe)
            {
                // A failure on either statement returns 0 after reporting. If the insert already
                // ran, those rows stay in the main table.
                ReportError(ioe, ioe.TargetSite.ToString());
                RepositoryUpdateCommand.Dispose();
                return 0;
            }
            catch (Exception e)
            {
                // Any other exception is handled the same way: reported, command disposed, 0
                // returned.
                ReportError(e, e.TargetSite.ToString());
                RepositoryUpdateCommand.Dispose();
                return 0;
            }


            // Returns the updated row count from the second statement.
            return recs;
        }

        /// <summary>
        /// Rewrites parent links and inner text between rows of this run in ObjectsCache, according
        /// to the mapping options. Returns false after reporting if a statement fails; nothing runs
        /// when MapInnerTextToParent is false.
        /// </summary>
        private bool ProcessRemaps()
        {

            // Same provider test as elsewhere, choosing between the Oracle and the non-Oracle
            // statement text.
            bool blnOraOleDB = (ConfigurationRunningValues.RepositoryConnectionString.ToLower().Contains("msdaora") || ConfigurationRunningValues.RepositoryConnectionString.ToLower().Contains("oraoledb")) ? true : false;

            OleDbCommand UpdateCommand = new OleDbCommand("", m_connRepos);
            string szSql = string.Empty;
            string szDesc = string.Empty;
            string szComments = string.Empty;

            if (!blnOraOleDB)
            {
           
                // Links each cached row to the row whose ElementId equals its ParentElementId. For
                // example, if row A has ElementId e1 and row B has ParentElementId e1, B's
                // ParentId, ObjectParentGUID and Parent become A's Serogate, ObjectGUID and
                // ObjectName.
                szSql = string.Format(@"update OC2 
                                SET OC2.ParentId = OC.Serogate,OC2.ObjectParentGUID=OC.ObjectGuid,OC2.Parent=OC.ObjectName 
                                from ObjectsCache OC, ObjectsCache OC2 
                                where OC2.ParentElementId=OC.ElementId
                                and oc.GUID='{0}'
                                    and oc2.GUID='{1}'", m_szGUID, m_szGUID);

            }
            else
            {
                // Oracle form uses a correlated subquery. The EXISTS clause limits the update to
                // rows that have a parent in this run, so rows without one keep their values
                // instead of being set to null.
                szSql = string.Format(@"UPDATE ObjectsCache OC2
                                    SET (OC2.ParentId,OC2.ObjectParentGUID,OC2.Parent) =
                                    (
                                    Select 
                                    OC.serogate,
                                    OC.ObjectGUID,
                                    OC.ObjectName
                                    from ObjectsCache OC 
                                    where OC2.ParentElementId=OC.ElementId 
                                    and oc.GUID='{0}'
                                    and oc2.GUID='{1}')
                                    WHERE EXISTS (select 1 from ObjectsCache OC
                                    where OC2.ParentElementId=OC.ElementId 
                                    and oc.GUID='{2}'
                                    and oc2.GUID='{3}')", m_szGUID, m_szGUID, m_szGUID, m_szGUID);

            }

            if (!blnOraOleDB)
            {
                // Non-Oracle form: a row that has an element-value child in this run gets that
                // child's ObjectName as its Description.
                szDesc = string.Format(@"update OC 
                                                            set OC.Description= OC2.ObjectName 
                                                            from ObjectsCache OC, ObjectsCache OC2 
                                                            where OC2.ParentElementId=OC.ElementId 
                                                            and OC2.ObjectTypeName='XML Element-Value'  --Note hard coded Element Value object type name
                                                            and oc.GUID='{0}'
                                                            and oc2.GUID='{1}'",
    m_szGUID, m_szGUID);

            }
            else
            {
                // Oracle form: an element-value row whose parent is in this run gets the parent's
                // ObjectName as its Description, with EXISTS limiting the update to rows that have
                // such a parent.
                szDesc = string.Format(@"UPDATE ObjectsCache OC2
                                    SET OC2.Description =
                                    (
                                    Select 
                                    OC.ObjectName
                                    from ObjectsCache OC 
                                    where OC2.ParentElementId=OC.ElementId
                                    AND OC2.ObjectTypeName='XML Element-Value'
                                    and oc.GUID='{0}'
                                    and oc2.GUID='{1}')
                                    WHERE EXISTS (select 1 from ObjectsCache OC
                                    where OC2.ParentElementId=OC.ElementId 
                                    AND OC2.ObjectTypeName='XML Element-Value'
                                    and oc.GUID='{2}'
                                    and oc2.GUID='{3}')", m_szGUID, m_szGUID, m_szGUID, m_szGUID);

            }

            
            if (!blnOraOleDB)
            {
                // Non-Oracle form: a row that has an element-value child in this run gets that
                // child's ObjectName as its Comments.
                szComments = string.Format(@"update OC 
                                                        set OC.Comments= OC2.ObjectName 
                                                        from ObjectsCache OC, ObjectsCache OC2 
                                                        where OC2.ParentElementId=OC.ElementId 
                                                        and OC2.ObjectTypeName='XML Element-Value' --NOTE HARD CODED XML ELEMENT VALUE TYPE
                                                        and oc.GUID='{0}'
                                                        and oc2.GUID='{1}'",
    m_szGUID, m_szGUID);

            }
            else
            {
                // Oracle form: an element-value row whose parent is in this run gets the parent's
                // ObjectName as its Comments, with the same EXISTS limit.
                szComments = string.Format(@"UPDATE ObjectsCache OC2
                                    SET OC2.Comments =
                                    (
                                    Select 
                                    OC.ObjectName
                                    from ObjectsCache OC 
                                    where OC2.ParentElementId=OC.ElementId
                                    AND OC2.ObjectTypeName='XML Element-Value'
                                    and oc.GUID='{0}'
                                    and oc2.GUID='{1}')
                                    WHERE EXISTS (select 1 from ObjectsCache OC
                                    where OC2.ParentElementId=OC.ElementId 
                                    AND OC2.ObjectTypeName='XML Element-Value'
                                    and oc.GUID='{2}'
                                    and oc2.GUID='{3}')", m_szGUID, m_szGUID, m_szGUID, m_szGUID);

            }

            // Has no run GUID filter, so it flags every element-value row in ObjectsCache, not
            // only this run's rows.
            string delval = "Update ObjectsCache set Deleted='1' where ObjectTypeName='XML Element-Value'"; 
        
            try
            {
                // Resets the progress range before the optional steps.
                CallerEvents.ResetProgressEvent(10);
                // Every statement below depends on MapInnerTextToParent. The parent remap also
                // needs MapObjectNameFromAttribute, and the description and comments copies each
                // need their own option.
                if (MapInnerTextToParent == true)
                {
                    if (MapObjectNameFromAttribute == true)
                    {
                        CallerEvents.ResetProgressEvent(20);
                        CallerEvents.ProgressMessageEvent("Calculating Taxonomy Relationships...");
                        UpdateCommand.CommandText = szSql;


                        UpdateCommand.ExecuteNonQuery();
                    }
                    //Do not do this when saving a taxonomy definition- as that definition becomes ambigous
                    if (MapInnerTextToDescription == true)
                    {
                        // Runs the description copy chosen above for the current provider.
                        CallerEvents.ProgressMessageEvent("Setting Inner Text Options and Values...");
                        UpdateCommand.CommandText = szDesc;

                        // Runs after the parent remap because both use the same
                        // ParentElementId-to-ElementId link.
                        UpdateCommand.ExecuteNonQuery();
                    }
                    if (MapInnerTextToComments == true)
                    {
                        CallerEvents.ProgressMessageEvent("Setting Inner Text Options and Values...");
                        // Runs the comments copy chosen above for the current provider.
                        UpdateCommand.CommandText = szComments;

                        UpdateCommand.ExecuteNonQuery();
                    }
                    // The element-value delete flag is set last, after the copies have read those
                    // rows.
                    CallerEvents.ProgressMessageEvent("Purging Inactive Cache...");
                    UpdateCommand.CommandText = delval;
                    UpdateCommand.ExecuteNonQuery();
                }
                // Also reached when MapInnerTextToParent is false and nothing ran.
                return true;
            }
            catch (Exception e)
            {
                // A failing statement ends the sequence; updates that already ran stay applied.
                ReportError(e, e.TargetSite.ToString());
                UpdateCommand.Dispose();
                return false;
            }
        }

        #endregion

        #region " Private Methods "

        /// <summary>
        /// Doubles single quotes for use inside a SQL string literal, so it's becomes it''s. Null
        /// stays null, which string concatenation then treats as empty.
        /// </summary>
        private static string SqlEscape(object value)
        {
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Logs the exception and then raises the caller's error event with the message, a code of
        /// 0 and the given source label.
        /// </summary>
        private void ReportError(Exception e, string From)
        {
           ErrorLogger.WriteError(e);
           CallerEvents.cRaiseErrorEvent(e.Message, 0, From);

        }

        /// <summary>
        /// Logs only, without raising the caller's error event.
        /// </summary>
        private void CriticalErrorHandler(Exception e, string Source)
        {
            ErrorLogger.WriteError(e);
            
        }

        /// <summary>
        /// Removes objects whose checksum repeats an earlier one. Each outer pass removes at most
        /// the first later match, because of the break, and the count is reread after each removal.
        /// For checksums [a, b, a], pass 0 removes index 2, leaving [a, b]. Always returns true;
        /// errors are reported.
        /// </summary>
        internal bool RemoveDupes(ref List<SydeVel.MetaModel.MetadataObject> arrMetadataObjects)
        {
            int intCurrent, intDuplicate;
            int intCompareCount = arrMetadataObjects.Count;

            try
            {
                for (intCurrent = 0; intCurrent < intCompareCount; intCurrent++)
                {
                    SydeVel.MetaModel.MetadataObject oCurrent = arrMetadataObjects[intCurrent];

                    for (intDuplicate = intCurrent + 1; intDuplicate < intCompareCount; intDuplicate++)
                    {
                        SydeVel.MetaModel.MetadataObject oDuplicate = arrMetadataObjects[intDuplicate];

                        if (oCurrent.Checksum == oDuplicate.Checksum)
                        {
                            arrMetadataObjects.RemoveAt(intDuplicate);
                            intCompareCount = arrMetadataObjects.Count;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ReportError(ex, ex.TargetSite.ToString());
            }

            return true;
        }

        /// <summary>
        /// ArrayList variant that compares by ID instead of checksum and removes in the same way.
        /// An element that is not a MetadataObject makes the cast throw, which is reported.
        /// </summary>
        internal bool RemoveDupes(ArrayList arrMetadataObjects)
        {
            int intCurrent, intDuplicate;
            int intCompareCount = arrMetadataObjects.Count;

            try
            {
                for (intCurrent = 0; intCurrent < intCompareCount; intCurrent++)
                {
                    SydeVel.MetaModel.MetadataObject oCurrent = (SydeVel.MetaModel.MetadataObject)arrMetadataObjects[intCurrent];

                    for (intDuplicate = intCurrent + 1; intDuplicate < intCompareCount; intDuplicate++)
                    {
                        SydeVel.MetaModel.MetadataObject oDuplicate = (SydeVel.MetaModel.MetadataObject)arrMetadataObjects[intDuplicate];

                        if (oCurrent.ID == oDuplicate.ID)
                        {
                            arrMetadataObjects.RemoveAt(intDuplicate);
                            intCompareCount = arrMetadataObjects.Count;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ReportError(ex, ex.TargetSite.ToString());
            }

            return true;
        }

        /// <summary>
        /// Treats two object types as equal when they are the same reference, or when they have the
        /// same runtime type and every public property has the same ToString value. Properties that
        /// are null on both sides are skipped, and a null argument or differing runtime types give
        /// false.
        /// </summary>
        private bool ObjectTypesAreEqual(SydeVel.MetaModel.ObjectType oType1, SydeVel.MetaModel.ObjectType oType2)
        {
            if (object.ReferenceEquals(oType1, oType2))
                return true;
            if (((oType1 == null) || (oType2 == null)))
                return false;
            Type oTypeType1 = oType1.GetType();
            Type oTypeType2 = oType2.GetType();

            if ((oTypeType1 == oTypeType2))
            {
                System.Reflection.PropertyInfo[] piArray = oTypeType1.GetProperties();
                foreach (System.Reflection.PropertyInfo oPropInfo in piArray)
                {
                    // A property is compared only when at least one side has a value; the
                    // comparison uses the string form of the values.
                    if ((oTypeType1.GetProperty(oPropInfo.Name).GetValue(oType1, null) != null || oTypeType2.GetProperty(oPropInfo.Name).GetValue(oType2, null) != null))
                    {
                        if ((oTypeType1.GetProperty(oPropInfo.Name).GetValue(oType1, null).ToString() != oTypeType2.GetProperty(oPropInfo.Name).GetValue(oType2, null).ToString()))
                        {
                            return false;
                        }
                    }
                }
            }
            else
            {
                return false;
            }

            return true;
        }

 
        #endregion
    }
}
