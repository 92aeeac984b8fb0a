/*
 * Reads and writes the SydeVel metadata repository over OLE DB. It allocates surrogate keys
 * (reusing keys from a recycle table where it can), soft- and hard-deletes rows, and upserts
 * sources, catalogs, objects, properties, object types, categories and domain mappings. It also
 * records change-history snapshots, renames items and answers lookups. Almost every method builds
 * SQL text and runs it through SqlOLEDBHelper with
 * ConfigurationRunningValues.RepositoryConnectionString. Existence checks go through
 * DataAccessLayer (DAL), and MetaModelORM turns result rows into model objects. Upserts look the
 * item up first, then update the found row or take a new key from GetNextKey and insert. Long
 * property values are split into MetadataParts rows, and the property row keeps the text "Long
 * Text Data" as a marker that the readers expand. The class is exposed to COM with an
 * automatically generated dual interface.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Data;
using System.Data.OleDb;
using System.Xml;
using System.Collections;
using System.Text;
using System.Diagnostics;

using System.Web.Configuration;

using SydeVel;

using SydeVel.Xml;
using SydeVel.Diagnostics.ErrorHandling;
using SydeVel.Diagnostics.MemoryIntermediateLayer;

using SydeVel.Security;
using SydeVel.ExceptionHandling.ILExceptions;
using SydeVel.DataAccess.FileScanCatalogs;
using SydeVel.DataAccess.SQLCatalogs;
using SydeVel.Statements;

using SydeVel.Logging;

using SydeVel.ApplicationFramework;
using SydeVel.ScanEngine;
using SydeVel.Utilities;
using SydeVel.MetaModel;
using SydeVel.DataAccess;
using SydeVel.IO;



namespace SydeVel.API
{
    #region Repository
    /// <summary>
    /// 
    /// Represents the primary metadata repository class used throughout the SydeVel .NET toolset.
    /// 
    /// </summary>
    /// <remarks>
    /// 
    /// Class includes the following general category of operation:
    /// 
    /// Fetch operations
    /// Take in a specific type identifier and return a collection of metadata objects
    /// of that particular type
    /// 
    /// Next Key Operaration
    /// Acquires a new metadata identifier in the repository for the sake of insertion
    /// of the new object.
    /// 
    /// Update operations
    /// Encapsulate insert and update operations for the object
    /// 
    /// Delete Operations
    /// Encapulate delete operations used by the object
    /// 
    /// 
    /// </remarks>
    #endregion

    [Guid("7AC45148-2D95-48bd-B27F-14699CD98A05"),
    ClassInterface(ClassInterfaceType.AutoDual)]
    public class Repository
    {
        /// <summary>
        /// Gives the instance-wide dbManager the configured repository connection string and opens
        /// it once. Only the Rename methods run their statements through this manager. Every other
        /// method hands the connection string to SqlOLEDBHelper on each call.
        /// </summary>
        public Repository()
        {
            // sets the initial connection and connection string
            dbManager.ConnectionString = ConfigurationRunningValues.RepositoryConnectionString;
            dbManager.Open();
        }

        #region API_Functions
        /// <summary>
        /// Opens the persistent connection to the DB, this is meant to reduce the lag and multiple connection issues of repeatedly caling connection
        /// </summary>
        public void API_OpenConnection()
        {
            // Hands the configured repository connection string to SqlOLEDBHelper. That string is
            // the same one every other helper call in this class passes.
            SqlOLEDBHelper.SetOpenConnection(ConfigurationRunningValues.RepositoryConnectionString);

            return;
        }

        /// <summary>
        /// Closes the persistent connection to the DB, this is meant to reduce the lag and multiple connection issues of repeatedly caling connection
        /// </summary>
        public void API_CloseConnection()
        {
            // Names the connection by the same configured string that API_OpenConnection used, so
            // the two calls refer to one connection.
            SqlOLEDBHelper.CloseConnection(ConfigurationRunningValues.RepositoryConnectionString);

            return;
        }
        #endregion
        /// <summary>
        /// These are XML template nodes that recurseXMIMetadataObjects clones. TableTemplate is
        /// cloned once per table and UMLFeature once per table as the container for its columns.
        /// ColumnTemplate is cloned per column, and UMLtagValue and TaggedValueTemplate per
        /// column's tagged values. Schema receives each finished table. All of them must hold
        /// templates before an XMI walk starts.
        /// </summary>
        private XmlNode TableTemplate;
        private XmlNode UMLFeature;
        private XmlNode ColumnTemplate;
        private XmlNode UMLtagValue;
        private XmlNode TaggedValueTemplate;
        private XmlNode Schema;

        /// <summary>
        /// These are working nodes shared across the recursive calls of recurseXMIMetadataObjects.
        /// A column visit reads tableNode's xmi.id and appends itself to feature, and both were set
        /// by the enclosing table visit. A column is therefore placed correctly only when it is
        /// reached through its table.
        /// </summary>
        private XmlNode tableNode = null;
        private XmlNode columnNode = null;
        private XmlNode feature = null;

        /// <summary>
        /// Logger named after this class. CriticalErrorHandler and GetMetadataSourcesDetail write
        /// exceptions to it.
        /// </summary>
        private Logger ErrorLogger = new Logger(typeof(Repository).ToString());



        /// <summary>
        /// Read once when the instance is created. It is stamped into ChangedBy columns, history
        /// rows and property ModifiedBy values whenever the incoming value carries no "|:" marker.
        /// </summary>
        public string CURRENT_USER_NAME = Utility.GetUserName();

        /// <summary>
        /// OLE DB manager for this instance, opened by the constructor and used by the Rename
        /// methods. DbManagerResults creates its own separate manager instead.
        /// </summary>
        IDBManager dbManager = new DBManager(DataProvider.OleDb);

        /// <summary>
        /// Data layer used for keyed lookups: object keys and GUIDs, domain-map and category keys,
        /// hierarchy links and property parts. It is public, so callers can run the same lookups.
        /// </summary>
        public DataAccessLayer DAL = new DataAccessLayer();

        /// <summary>
        /// Maps DataSets and DataRows returned by queries into MetadataObject, Catalog, ObjectType,
        /// Property and other model objects.
        /// </summary>
        private MetaModelORM ORMap = new MetaModelORM();


        #region Next_Key

        /// <summary>
        /// Acquire the next serogate sequentially (serogates are not recycled and start at 100000).  This serogate
        /// will be assigned to either an metadata object or an object's properties.
        /// </summary>
        public long GetNextKey
        {
            // Hands out one surrogate per read of the property, so every insert path that reads
            // GetNextKey uses up a key. On an Oracle provider it only reads Get_Next_Key from DUAL
            // and writes nothing back. Otherwise it reads Serogates.NextSerogate, writes that
            // value plus one, and returns the value it read. Example: NextSerogate is 100000, the
            // call returns 100000 and the table then holds 100001.
            get
            {
                // The provider test is made from the configured string on every call. A connection
                // string naming MSDAORA or oraOLEDB takes the Get_Next_Key path, and any other
                // string uses the Serogates table.
                bool OLERepository = ConfigurationRunningValues.RepositoryConnectionString.Contains("MSDAORA") || ConfigurationRunningValues.RepositoryConnectionString.Contains("oraOLEDB");
                // Monitor locks belong to one object, so only threads using this same Repository
                // instance are serialized around the read and the write-back.
                lock (this)
                {
                    string szCommand = "";
                    if (OLERepository)
                        szCommand = "Select Get_Next_Key FROM DUAL"; //add for physical synchronous call to database to prevent process colisions
                    else
                        szCommand = "Select NextSerogate from Serogates";
                    // ExecuteScalar yields the single counter value. Nothing has been reserved at
                    // this point.
                    object number_obj = SqlOLEDBHelper.ExecuteScalar(
                    ConfigurationRunningValues.RepositoryConnectionString,
                    CommandType.Text,
                    szCommand);

                    // number_lng is the value written back, one past the key being handed out.
                    long number_lng = Convert.ToInt32(number_obj) + 1;

                    // retrieve next serogate, then insert incremented serogate into serogate repository table.
                    if (!OLERepository)
                    {

                        // The WHERE NextSerogate = old value makes the write apply only if the row
                        // still holds the value just read. If the row has already moved, no row
                        // changes and the method still returns the value it read.
                        OleDbCommand cmd = new OleDbCommand

                            ("Update Serogates set NextSerogate = " + number_lng + " where NextSerogate = " + number_obj);

                        SqlOLEDBHelper.ExecuteNonQ(cmd, ConfigurationRunningValues.RepositoryConnectionString);

                    }

                    // Returns the value read, not number_lng. The next call therefore starts from
                    // the incremented counter.
                    return Convert.ToInt32(number_obj);


                }
            }
        }
        /// <summary>
        /// Returns a fresh random GUID as a string, for callers that need an identifier without
        /// reserving a surrogate.
        /// </summary>
        public string GetNewGUID()
        {
            return Guid.NewGuid().ToString();
        }
        /// <summary>
        /// Looks up the stored GUID of an object by its surrogate. It returns null when the lookup
        /// yields null, and otherwise the value's string form.
        /// </summary>
        public string GetMetadataObjectGUID(long ObjectId)
        {
            object ObjectGUID = null;
            ObjectGUID = DAL.FetchMetadataObjectGUID(ObjectId);

            if (ObjectGUID == null)
            {
                return null;
            }
            else
            {
                return ObjectGUID.ToString();
            }

        }

        /// <summary>
        /// Reserves a block of number keys. With UseRecycled it first asks GetRecycledKeys, which
        /// returns exactly number keys or none; a full set is returned without touching Serogates.
        /// Otherwise NextSerogate moves to stored + number + 1 and the keys stored+1 through
        /// stored+number are returned. Example: stored 500 and number 3 give keys 501, 502 and 503,
        /// and NextSerogate becomes 504. On an exception the error is logged and whatever list was
        /// built so far comes back, so callers should check its Count.
        /// </summary>
        public List<long> GetNextKeys(int number, bool UseRecycled)
        {
            List<long> keys = new List<long>();
            string szCommand = "";
            object number_obj;
            long storedkey = 0;
            long thiskey = 0;

            try
            {
                lock (this)
                {

                    // retrieve next serogate, then insert incremented serogate into serogate repository table.
                    szCommand = "Select NextSerogate from Serogates";
                    // This path always reads the Serogates table, whatever the provider, unlike
                    // GetNextKey.
                    number_obj = SqlOLEDBHelper.ExecuteScalar(
                    ConfigurationRunningValues.RepositoryConnectionString,
                    CommandType.Text,
                    szCommand);

                    // The counter is read before recycling is tried, so the value used below is
                    // the one seen when this locked section began.
                    storedkey = Convert.ToInt32(number_obj);
                    // A recycled list is either complete or empty, so recycled and fresh keys are
                    // never mixed in one result.
                    if (UseRecycled)
                        keys = GetRecycledKeys(number);
                    //    if we have enough keys from the recyclenon null we are done
                    if (keys.Count == number)
                    {
                        return keys;
                    }
                    //if we don not update as normal with remainder needed
                    long number_lng = storedkey + number + 1;

                    OleDbCommand cmd = new OleDbCommand

                        ("Update Serogates set NextSerogate = " + number_lng);

                    // The counter is written before the keys are generated. If this write throws,
                    // the catch returns the list as it stands, which at this point is empty.
                    SqlOLEDBHelper.ExecuteNonQ(cmd, ConfigurationRunningValues.RepositoryConnectionString);
                    // Keys run in ascending order from stored+1, so the first list entry is the
                    // lowest key.
                    for (int i = 1; i <= number; i++)
                    {
                        thiskey = storedkey + i;
                        keys.Add(thiskey);
                    }
                    if (keys.Contains(0))
                        Debug.Print("Not A valid Key in Get Keys Value 0");
                    return keys;
                }
            }
            catch (Exception e)
            {
                CriticalErrorHandler(e, "SydeVel.API.GetNextKeys");
                return keys;
            }
        }
        /// <summary>
        /// Claims exactly number keys from the Recycle table, or none. It counts the unlocked rows
        /// and, if there are enough, stamps up to number of them with Locked='1' and a GUID made
        /// for this call. It then reads back the rows carrying that GUID. If it got exactly number
        /// rows, it returns their RecycleThis values and deletes those rows. Example: 10 unlocked
        /// rows and number 4 give four keys and leave six rows.
        /// </summary>
        public List<long> GetRecycledKeys(int number)
        {
            //this should only be called from inside around lock(this) to prevent deadlocks in NEXTKEYS
            List<long> keys = new List<long>();
            string szCommand = "";
            // One GUID per call tags the rows this call locks. The read-back and the delete filter
            // on it, so they only see this call's own claims.
            Guid g = Guid.NewGuid();
            // The provider test chooses between Oracle ROWNUM syntax and SQL Server TOP syntax
            // below.
            bool OLERepository = ConfigurationRunningValues.RepositoryConnectionString.Contains("MSDAORA") || ConfigurationRunningValues.RepositoryConnectionString.Contains("oraOLEDB");
            try
            {
                // Rows count as unlocked when Locked is anything other than '1', including NULL.
                szCommand = "SELECT COUNT(RecycleThis) FROM Recycle Where (Locked !='1' or Locked IS NULL)";

                object number_obj = SqlOLEDBHelper.ExecuteScalar(
                    ConfigurationRunningValues.RepositoryConnectionString,
                    CommandType.Text,
                    szCommand);

                // The count is converted to a number so it can be compared with the requested
                // amount.
                long number_lng = Convert.ToInt32(number_obj);

                // With fewer unlocked rows than requested, the method returns an empty list and
                // locks nothing. A request for 3 with 2 rows available yields no keys at all.
                if (number_lng >= number)
                {
                    lock (this)
                    {
                        if (OLERepository)
                        {
                            // Oracle has no UPDATE TOP, so the row limit goes through a ROWNUM
                            // subquery over unlocked rows. The outer Locked test keeps rows
                            // already claimed out of the update.
                            szCommand = "UPDATE Recycle SET Locked = '1' , Guid='" + g.ToString() + "'  WHERE (Locked !='1' or Locked IS NULL) AND RecycleThis IN (SELECT RecycleThis FROM (SELECT RecycleThis FROM Recycle Where (Locked !='1' or Locked IS NULL)) WHERE ROWNUM <= " + number + ")";
                            SqlOLEDBHelper.ExecuteNonQ(szCommand, ConfigurationRunningValues.RepositoryConnectionString);

                        }
                        else
                        {
                            // SQL Server form: TOP(n) caps how many unlocked rows one statement
                            // stamps with this call's GUID.
                            szCommand = "update TOP(" + number + ") Recycle set Locked = '1', Guid='" + g.ToString() + "' Where (Locked !='1' or Locked IS NULL)";
                            SqlOLEDBHelper.ExecuteNonQ(szCommand, ConfigurationRunningValues.RepositoryConnectionString);
                        }

                        // The rows claimed by this call are read back into this DataSet.
                        DataSet nineTRecRec = new DataSet();
                        if (OLERepository)
                        {
                            // The Oracle read-back keeps the whole row but caps it at number rows
                            // through ROWNUM.
                            szCommand = "select * from (Select * from Recycle where locked ='1' and GUID='" + g.ToString() + "') where rownum <= " + number;
                        }
                        else
                        {
                            // The SQL Server read-back selects only the RecycleThis column for
                            // this call's GUID.
                            szCommand = "Select TOP(" + number + ") RecycleThis  FROM Recycle where locked ='1' and GUID='" + g.ToString() + "'";
                        }

                        nineTRecRec = SqlOLEDBHelper.ExecuteDataset(
                                ConfigurationRunningValues.RepositoryConnectionString,
                                CommandType.Text,
                                szCommand);

                        // Only a complete set is used. Deleting those rows by GUID removes them
                        // from the table, so the table never hands out the same recycled key
                        // twice.
                        if (nineTRecRec.Tables[0].Rows.Count == number)
                        {
                            foreach (DataRow mr in nineTRecRec.Tables[0].Rows)
                            {
                                // DBToLong converts each stored recycled value to a long key.
                                keys.Add(SqlOLEDBHelper.DBToLong(mr["RecycleThis"]));
                            }
                            szCommand = "Delete from Recycle WHERE GUID = '" + g + "'";

                            SqlOLEDBHelper.ExecuteNonQ(szCommand.ToString(), ConfigurationRunningValues.RepositoryConnectionString);

                        }
                        else if (nineTRecRec.Tables[0].Rows.Count > 0) //this is already marked locked but we didnt get enough keys so release them
                        {
                            // A partial claim is released so that a later request can take those
                            // rows. Their Guid stays, but Locked '0' makes them eligible again.
                            szCommand = "update Recycle set Locked = '0' WHERE Guid='" + g + "'";
                            SqlOLEDBHelper.ExecuteNonQ(szCommand, ConfigurationRunningValues.RepositoryConnectionString);
                        }
                    }
                }
                return keys;
            }
            catch (Exception e)
            {
                // Failures are logged and the list gathered so far is returned to the caller.
                CriticalErrorHandler(e, "SydeVel.API.GetRecycledKeys");
                return keys;
            }
        }

        /// <summary>
        /// Puts keys back into the Recycle table so GetRecycledKeys can hand them out again. It
        /// opens its own OleDbConnection for the call and closes it in finally. On SQL Server all
        /// inserts go out as one concatenated batch; on Oracle each insert runs as its own command.
        /// Returns true on success and false after logging an exception.
        /// </summary>
        public bool SaveKeysToRecycle(List<long> keys)
        {
            // One builder collects the SQL Server statements so they can be sent in a single round
            // trip.
            StringBuilder sb = new StringBuilder(100000);
            OleDbConnection _Connection = new OleDbConnection(ConfigurationRunningValues.RepositoryConnectionString);
            OleDbCommand _Command = new OleDbCommand("", _Connection);
            // The connection opens before the try block, so a failure to open reaches the caller
            // instead of returning false. The Oracle flag and the per-statement list are prepared
            // on the same line.
            _Connection.Open(); bool OLERepository = ConfigurationRunningValues.RepositoryConnectionString.Contains("MSDAORA") || ConfigurationRunningValues.RepositoryConnectionString.Contains("oraOLEDB"); List<string> oraSB = new List<string>();
            try
            {
                foreach (long key in keys)
                {
                    // Each key is cast to int before it is written into the statement text.
                    int keyparm = (int)key;

                    if (OLERepository)
                        oraSB.Add("Insert Into Recycle (RecycleThis) VALUES (" + keyparm + ") ");

                    else
                        sb.Append("Insert Into Recycle (RecycleThis) VALUES (" + keyparm + ") ");

                }
                // On SQL Server the statements are appended, each with a trailing space, and sent
                // together. With an empty key list the command text is empty and OleDbCommand
                // rejects it; that lands in the catch and returns false.
                if (!OLERepository)
                {

                    // execute  statments
                    _Command.CommandText = sb.ToString();
                    long test = _Command.ExecuteNonQuery();
                }
                else
                {
                    // Each Oracle insert runs as a separate command on the same open connection.
                    foreach (string oraStr in oraSB)
                    {
                        _Command.CommandText = oraStr;
                        long test = _Command.ExecuteNonQuery();
                    }
                }
                // Reached only when every statement ran without throwing.
                return true;
            }
            catch (Exception e)
            {
                CriticalErrorHandler(e, "SydeVel.API.SaveKeysToRecycle");
                return false;

            }
            finally
            {
                _Connection.Close();
            }
        }
        /// <summary>
        /// Produces number placeholder MetadataObject instances, each with a key, a fresh GUID and
        /// the name "Blank", for callers that pop one key per insert. Recycled keys are used when
        /// exactly number are available. Otherwise the keys stored+1 through stored+number come
        /// from Serogates and the counter moves to stored+number+1. Keys are pushed in ascending
        /// order onto a Stack, so Pop returns the highest first. Example: stored 700 and number 3
        /// push 701, 702 and 703, and the first Pop gives 703.
        /// </summary>
        internal Stack<MetadataObject> GetNextKeysBatch(int number)
        {
            Stack<MetadataObject> keys = new Stack<MetadataObject>();
            List<long> keysIntermed = new List<long>();
            bool OLERepository = ConfigurationRunningValues.RepositoryConnectionString.Contains("MSDAORA") || ConfigurationRunningValues.RepositoryConnectionString.Contains("oraOLEDB");
            lock (this)
            {
                string szCommand = "";
                long number_lng = 0;
                long storedkey = 0;
                MetadataObjects recylcedMos = new MetadataObjects();
                // A partial recycle returns an empty list, so in that case the whole batch comes
                // from the counter.
                keysIntermed = GetRecycledKeys(number);
                if (keysIntermed.Count == number)
                {
                    //this code is for temp records and just returns empty meta records with guids on them.
                    foreach (long recycledKey in keysIntermed)
                    {
                        // Recycled keys are pushed in the order the Recycle read-back returned
                        // them.
                        keys.Push(new MetadataObject(recycledKey, Guid.NewGuid().ToString(), "Blank", 0));
                    }
                }

                else
                {

                    // retrieve next serogate, then insert incremented serogate into serogate repository table.

                    szCommand = "Select NextSerogate from Serogates";
                    // The counter is read from Serogates inside the same lock that covers the
                    // recycle attempt.
                    object number_obj = SqlOLEDBHelper.ExecuteScalar(
                    ConfigurationRunningValues.RepositoryConnectionString,
                    CommandType.Text,
                    szCommand);

                    // The placeholders are pushed before the counter update below. If that update
                    // throws, the exception goes to the caller and the batch is not returned.
                    storedkey = Convert.ToInt32(number_obj);
                    for (int i = 1; i <= number; i++)
                    {
                        number_lng = storedkey + i;
                        keys.Push(new MetadataObject(number_lng, Guid.NewGuid().ToString(), "Blank", 0));
                    }
                    //if we don not update as normal with remainder needed
                    number_lng = storedkey + number + 1;

                    OleDbCommand cmd = new OleDbCommand

                        ("Update Serogates set NextSerogate = " + number_lng);

                    SqlOLEDBHelper.ExecuteNonQ(cmd, ConfigurationRunningValues.RepositoryConnectionString);


                }
                // The caller owns the stack. Keys it does not pop stay reserved and are not
                // written back anywhere by this method.
                return keys;
            }
        }
        /// <summary>
        /// Same reservation as GetNextKeysBatch, but the placeholders are Property instances. Pop
        /// again yields the highest fresh key first.
        /// </summary>
        internal Stack<Property> GetNextPropertyKeysBatch(int number)
        {
            Stack<Property> keys = new Stack<Property>();
            List<long> keysIntermed = new List<long>();
            lock (this)
            {
                string szCommand = "";
                long number_lng = 0;
                long storedkey = 0;
                Properties recylcedMos = new Properties();
                // A complete recycled set is preferred; otherwise every key comes from Serogates.
                keysIntermed = GetRecycledKeys(number);
                if (keysIntermed.Count == number)
                {
                    //this code is for temp records and just returns empty meta records with guids on them.
                    foreach (long recycledKey in keysIntermed)
                    {
                        keys.Push(new Property(recycledKey, Guid.NewGuid().ToString(), "Blank", 0));
                    }
                }

                else
                {

                    // retrieve next serogate, then insert incremented serogate into serogate repository table.

                    szCommand = "Select NextSerogate from Serogates";
                    object number_obj = SqlOLEDBHelper.ExecuteScalar(
                    ConfigurationRunningValues.RepositoryConnectionString,
                    CommandType.Text,
                    szCommand);

                    // Property keys share the Serogates counter with object keys, so both kinds
                    // are drawn from one sequence.
                    storedkey = Convert.ToInt32(number_obj);
                    for (int i = 1; i <= number; i++)
                    {
                        number_lng = storedkey + i;
                        keys.Push(new Property(number_lng, Guid.NewGuid().ToString(), "Blank", 0));
                    }

                    // The counter ends one past the last property key handed out.
                    number_lng = storedkey + number + 1;

                    OleDbCommand cmd = new OleDbCommand

                        ("Update Serogates set NextSerogate = " + number_lng);

                    SqlOLEDBHelper.ExecuteNonQ(cmd, ConfigurationRunningValues.RepositoryConnectionString);


                }
                return keys;
            }
        }
        /// <summary>
        /// Key source for MetadataOrganicHistory rows. It mirrors GetNextKey but uses the
        /// SnapshotSerogates table on non-Oracle providers. On Oracle it reads the same
        /// Get_Next_Key as GetNextKey, so there both key spaces come from one sequence.
        /// </summary>
        public long GetNextSnapshotKey
        {
            get
            {
                bool OLERepository = ConfigurationRunningValues.RepositoryConnectionString.Contains("MSDAORA") || ConfigurationRunningValues.RepositoryConnectionString.Contains("oraOLEDB");
                lock (this)
                {
                    string szCommand = "";
                    if (OLERepository)
                        szCommand = "Select Get_Next_Key FROM DUAL"; //add for physical synchronous call to database to prevent process colisions
                    else
                        szCommand = "Select NextSerogate from SnapshotSerogates";

                    // Reads the snapshot counter, or the Oracle sequence value.
                    object number_obj = SqlOLEDBHelper.ExecuteScalar(
                    ConfigurationRunningValues.RepositoryConnectionString,
                    CommandType.Text,
                    szCommand);

                    // number_lng is the value written back; the key returned is the one read.
                    long number_lng = Convert.ToInt32(number_obj) + 1;

                    // retrieve next serogate, then insert incremented serogate into serogate repository table.
                    if (!OLERepository)
                    {

                        // Same conditional write as GetNextKey: the counter only moves if it still
                        // holds the value just read.
                        OleDbCommand cmd = new OleDbCommand

                            ("Update SnapShotSerogates set NextSerogate = " + number_lng + " where NextSerogate = " + number_obj);

                        SqlOLEDBHelper.ExecuteNonQ(cmd, ConfigurationRunningValues.RepositoryConnectionString);

                    }

                    // Returns the value read; the table now holds that value plus one.
                    return Convert.ToInt32(number_obj);

                }
            }
        }
        #endregion

        #region Delete_Operations

        /// <summary>
        /// Physically deletes the dictionary row whose Serogate matches the row passed in. A null
        /// row is ignored.
        /// </summary>
        public void RemoveFromDataDictionary(DataRow dr)
        {
            if (dr == null)
                return;

            string szCommand = "";

            // The row's Serogate value goes into the statement as its string form.
            szCommand = "DELETE From MetadataDictionary Where Serogate = " + dr["Serogate"];

            if (szCommand != "")
                SqlOLEDBHelper.ExecuteNonQ(
                szCommand,
                ConfigurationRunningValues.RepositoryConnectionString);

            return;

        }
        /// <summary>
        /// Physically deletes the MetadataSources row by name. Catalogs, objects and scan settings
        /// of the source are left alone; RemoveCatalogs, RemoveFromRepository and the Remove file
        /// methods handle those.
        /// </summary>
        public void RemoveDataSource(
           string DataSource)
        {
            OleDbCommand cmd = new OleDbCommand(
                "delete from MetadataSources Where MetadataSourceName='" + SqlText(DataSource) + "'");

            SqlOLEDBHelper.ExecuteNonQ(
                cmd,
                ConfigurationRunningValues.RepositoryConnectionString);

        }
        /// <summary>
        /// Deletes the scan file types of a source. A null catalog name widens the delete to every
        /// catalog of that source, while an empty string still filters on an empty catalog name.
        /// </summary>
        public void RemoveFileExtentions(
           string metadataSourceName, string metadataCatalogName)
        {
            string delStatement = "delete from OrganicFileTypes Where MetadataSourceName= '" + SqlText(metadataSourceName) + "'";
            if (metadataCatalogName != null)
                delStatement = delStatement + " AND MetadataCatalogName = '" + SqlText(metadataCatalogName) + "'";
            OleDbCommand cmd = new OleDbCommand();

            SqlOLEDBHelper.ExecuteNonQ(
                delStatement,
                ConfigurationRunningValues.RepositoryConnectionString);

        }
        /// <summary>
        /// Deletes one file type. As above, a null catalog drops the catalog filter, but the
        /// extension filter always applies.
        /// </summary>
        public void RemoveFileExtention(
           string metadataSourceName, string metadataCatalogName, string extension)
        {
            string delStatement = "delete from OrganicFileTypes Where MetadataSourceName= '" + SqlText(metadataSourceName) + "'";
            if (metadataCatalogName != null)
                delStatement = delStatement + " AND MetadataCatalogName = '" + SqlText(metadataCatalogName) + "'";
            delStatement = delStatement + " AND FileType='" + SqlText(extension) + "'";
            OleDbCommand cmd = new OleDbCommand();

            SqlOLEDBHelper.ExecuteNonQ(
                delStatement,
                ConfigurationRunningValues.RepositoryConnectionString);
        }
        /// <summary>
        /// URL counterpart of RemoveFileExtentions: a null catalog removes every URL row of the
        /// source.
        /// </summary>
        public void RemoveFileUrls(
           string metadataSourceName, string metadataCatalogName)
        {
            string delStatement = "delete from OrganicUrls Where MetadataSourceName= '" + SqlText(metadataSourceName) + "'";
            if (metadataCatalogName != null)
                delStatement = delStatement + " AND MetadataCatalogName = '" + SqlText(metadataCatalogName) + "'";
            OleDbCommand cmd = new OleDbCommand();

            SqlOLEDBHelper.ExecuteNonQ(
                delStatement,
                ConfigurationRunningValues.RepositoryConnectionString);

        }
        /// <summary>
        /// The URL condition is appended together with the catalog condition. When the catalog is
        /// null neither is added, and every URL row of the source is deleted.
        /// </summary>
        public void RemoveFileUrl(
           string metadataSourceName, string metadataCatalogName, string url)
        {
            string delStatement = "delete from OrganicUrls Where MetadataSourceName= '" + SqlText(metadataSourceName) + "'";
            if (metadataCatalogName != null)
                delStatement = delStatement + " AND MetadataCatalogName = '" + SqlText(metadataCatalogName) + "' and URL = '" + SqlText(url) + "'";
            OleDbCommand cmd = new OleDbCommand();

            SqlOLEDBHelper.ExecuteNonQ(
                delStatement,
                ConfigurationRunningValues.RepositoryConnectionString);
        }
        /// <summary>
        /// Physically deletes every catalog row of the named source.
        /// </summary>
        public void RemoveCatalogs(
            string DataSource)
        {
            OleDbCommand cmd = new OleDbCommand(
                "delete from MetadataCatalogs Where MetadataSourceName= '" + SqlText(DataSource) + "'");

            SqlOLEDBHelper.ExecuteNonQ(
                cmd,
                ConfigurationRunningValues.RepositoryConnectionString);
        }
        /// <summary>
        /// Physically deletes one catalog row, matched by source and catalog name.
        /// </summary>
        public void RemoveCatalog(
           string DataSource, string Catalog)
        {
            OleDbCommand cmd = new OleDbCommand(
                "delete from MetadataCatalogs Where MetadataSourceName= '" + SqlText(DataSource) + "' and MetadataCatalogName= '" + SqlText(Catalog) + "'");

            SqlOLEDBHelper.ExecuteNonQ(
                cmd,
                ConfigurationRunningValues.RepositoryConnectionString);
        }
        /// <summary>
        /// Physically deletes organic objects of a source. A null or empty catalog keeps all
        /// catalogs in scope, and a null or empty name keeps all objects in scope. Example: ("Src",
        /// "", null) removes every object of Src.
        /// </summary>
        public void RemoveFromRepository(
           string szDatasource,
           string szCatalog,
           string name)
        {
            string szCommand = "DELETE FROM MetadataOrganicObjects where MetadataSourceName = '" + SqlText(szDatasource) + "'";

            if (szCatalog != null && szCatalog.Length > 0)
                szCommand = szCommand + " AND MetadataCatalogName = '" + SqlText(szCatalog) + "'";

            if (name != null && name.Length > 0)
                szCommand = szCommand + " AND ObjectName = '" + SqlText(name) + "'";

            SqlOLEDBHelper.ExecuteNonQ(
                szCommand,
                ConfigurationRunningValues.RepositoryConnectionString);

        }
        /// <summary>
        /// Deletes every row of a scan profile using a bound parameter instead of embedded text.
        /// </summary>
        public void RemoveScanProfile(
           string profilename)
        {

            OleDbCommand cmd = new OleDbCommand();
            // OLE DB binds ? placeholders by position. The parameter name added next is only used
            // to look the parameter up.
            cmd.CommandText = "DELETE FROM OrganicFileTypesProfile WHERE (ProfileName = ?)";
            // The value is sent as a variable-length Unicode string of up to 35 characters.
            cmd.Parameters.Add(new OleDbParameter("ProfileName", OleDbType.VarWChar, 35, "ProfileName"));
            cmd.Parameters["ProfileName"].Value = profilename;

            SqlOLEDBHelper.ExecuteNonQ(cmd, ConfigurationRunningValues.RepositoryConnectionString);
        }

        /// <summary>
        /// Deletes the hierarchy links in which the given type is the parent.
        /// </summary>
        public void RemoveTypeChildren(long ParentID)
        {
            string szCommand = "Delete from ObjectTypesHierarchy where ParentId=" + ParentID;
            SqlOLEDBHelper.ExecuteNonQ(
                                        szCommand,
                                        ConfigurationRunningValues.RepositoryConnectionString);

        }
        /// <summary>
        /// Deletes the type row and then the links where it is the parent. Links in which this type
        /// is a child remain.
        /// </summary>
        public void RemoveType(long typeID)
        {
            string szCommand = "Delete from ObjectTypes where ObjectTypeId=" + typeID;
            SqlOLEDBHelper.ExecuteNonQ(
                                        szCommand,
                                        ConfigurationRunningValues.RepositoryConnectionString);
            RemoveTypeChildren(typeID);

        }
        /// <summary>
        /// Hard-deletes the chunk rows of one long property. The Clear methods remove rows
        /// outright, unlike the Delete_ methods further down, which only set Deleted='1'.
        /// </summary>
        private void ClearParts(
            long PropertySerogate)
        {
            string szCommand = "DELETE FROM  MetadataParts WHERE ParentProperty = " + PropertySerogate;

            SqlOLEDBHelper.ExecuteNonQ(
                szCommand,
                ConfigurationRunningValues.RepositoryConnectionString);

        }
        /// <summary>
        /// Hard-deletes one property row by its surrogate. Its parts are left for ClearParts.
        /// </summary>
        private void ClearProperty(
            long PropertySerogate)
        {
            string szCommand =
                    "DELETE FROM  MetadataProperties WHERE Serogate = " +
                    PropertySerogate;

            SqlOLEDBHelper.ExecuteNonQ(
                szCommand,
                ConfigurationRunningValues.RepositoryConnectionString);

        }
        /// <summary>
        /// Hard-deletes every property row of one object.
        /// </summary>
        private void ClearProperties(
            long ParentObjectSerogate)
        {
            string szCommand =
                "DELETE FROM  MetadataProperties WHERE ParentObject = " +
                ParentObjectSerogate;

            SqlOLEDBHelper.ExecuteNonQ(
                szCommand,
                ConfigurationRunningValues.RepositoryConnectionString);


        }
        #endregion Delete_Operations

        #region Delete_Singlular_Object
        public bool Delete_DomainMapping(
            DomainMappingTypes MappingType,
            long ItemId,
            string CategoryName,
            long ParentCategoryId)
        {
            return false;
        }

        public bool Delete_Category(long CateogryID)
        {
            return false;
        }

        /// <summary>
        /// Soft-deletes a source and cascades into the catalogs the query finds. The catalog query
        /// also filters on MetadataCatalog, so only the named catalog is cascaded. Each catalog
        /// found goes through Delete_MetadataCatalogCascadeChildren before the source row itself is
        /// flagged. Always returns true; database errors surface as exceptions.
        /// </summary>
        public bool Delete_MetadataSourceCascadeChildren(
            string MetadataSource, string MetadataCatalog)
        {

            string szCommand = "Select MetadataCatalog from MetadataCatalogs where Metadatasource ='" +
                SqlText(MetadataSource) + "' AND MetadataCatalog='" + SqlText(MetadataCatalog) + "'";
            DataSet dsCatalogs = SqlOLEDBHelper.ExecuteDataset(
                                                                ConfigurationRunningValues.RepositoryConnectionString,
                                                                CommandType.Text,
                                                                szCommand);
            // A source with no matching catalog is still flagged below.
            if (dsCatalogs.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in dsCatalogs.Tables[0].Rows)
                {
                    // The catalog name read from the row is passed on with the source name; the
                    // cascade flags its objects and then the catalog itself.
                    Delete_MetadataCatalogCascadeChildren(
                        MetadataSource, SqlOLEDBHelper.DBToString(dr["MetadataCatalog"]));
                }
            }
            // The source row is flagged and stamped with the current time and user, and it stays
            // in the table.
            szCommand =
                    "Update MetadataSources set Deleted = '1', LastUpdated= '" +
                    DateTime.Now.ToString() + "', ChangedBy='" +
                    CURRENT_USER_NAME + "' " +
                    " WHERE MetadataSource='" +
                    SqlText(MetadataSource) +
                    "'";
            SqlOLEDBHelper.ExecuteNonQ(
                szCommand,
                ConfigurationRunningValues.RepositoryConnectionString);
            return true;
        }
        /// <summary>
        /// Flags every organic object of the catalog, then the catalog row itself, each stamped
        /// with the current time and user. Properties of those objects keep their own Deleted
        /// values.
        /// </summary>
        public bool Delete_MetadataCatalogCascadeChildren(
                                string MetadataSource, string MetadataCatalog)
        {
            string szCommand = "";

            // Objects are flagged first, so their catalog is never flagged while its objects
            // remain active.
            szCommand =
                    "Update MetadataOrganicObjects set Deleted = '1', LastUpdated= '" +
                    DateTime.Now.ToString() + "', ChangedBy='" +
                    CURRENT_USER_NAME + "' " +
                    " WHERE Metadatasource ='" +
                    SqlText(MetadataSource) +
                    "' AND MetadataCatalog='" +
                    SqlText(MetadataCatalog) +
                    "'";
            SqlOLEDBHelper.ExecuteNonQ(
                szCommand,
                ConfigurationRunningValues.RepositoryConnectionString);

            szCommand =
                 "Update MetadataCatalogs set Deleted = '1', LastUpdated= '" +
                 DateTime.Now.ToString() + "',ChangedBy='" +
                 CURRENT_USER_NAME + "' " +
                 " WHERE MetadataSource='" +
                 SqlText(MetadataSource) +
                 "' AND MetadataCatalog='" +
                 SqlText(MetadataCatalog) +
                 "'";
            SqlOLEDBHelper.ExecuteNonQ(
                szCommand,
                ConfigurationRunningValues.RepositoryConnectionString);




            return true;
        }
        /// <summary>
        /// Soft-deletes one object by surrogate. Its properties are flagged separately through
        /// Delete_Properties.
        /// </summary>
        public bool Delete_MetadataObject(long ObjectID)
        {
            string szCommand =
                    "Update MetadataOrganicObjects set Deleted = '1', LastUpdated= '" +
                    DateTime.Now.ToString() + "', ChangedBy='" +
                    CURRENT_USER_NAME + "' " +
                    " WHERE Serogate=" +
                    ObjectID;

            SqlOLEDBHelper.ExecuteNonQ(
                szCommand,
                ConfigurationRunningValues.RepositoryConnectionString);


            return true;
        }

        /// <summary>
        /// Reverses Delete_MetadataObject by setting Deleted back to '0' with a fresh audit stamp.
        /// </summary>
        public bool UnDelete_MetadataObject(long ObjectID)
        {
            string szCommand =
                    "Update MetadataOrganicObjects set Deleted = '0', LastUpdated= '" +
                    DateTime.Now.ToString() + "', ChangedBy='" +
                    CURRENT_USER_NAME + "' " +
                    " WHERE Serogate=" +
                    ObjectID;

            SqlOLEDBHelper.ExecuteNonQ(
                szCommand,
                ConfigurationRunningValues.RepositoryConnectionString);
            return true;
        }

        /// <summary>
        /// Flags every property of one object as deleted and stamps the time and user.
        /// </summary>
        public bool Delete_Properties(
            long ParentObjectKey)
        {
            string szCommand =
                    "Update MetadataProperties set Deleted = '1', LastUpdated= '" +
                    DateTime.Now.ToString() + "', ChangedBy='" +
                    CURRENT_USER_NAME + "' " +
                    " WHERE ParentObject=" +
                    ParentObjectKey;

            SqlOLEDBHelper.ExecuteNonQ(
                szCommand,
                ConfigurationRunningValues.RepositoryConnectionString);

            return true;
        }

        /// <summary>
        /// Clears the deleted flag on every property of the object, including properties deleted
        /// one by one earlier.
        /// </summary>
        public bool UnDelete_Properties(
            long ParentObjectKey)
        {
            string szCommand =
                    "Update MetadataProperties set Deleted = '0', LastUpdated= '" +
                    DateTime.Now.ToString() + "', ChangedBy='" +
                    CURRENT_USER_NAME + "' " +
                    " WHERE ParentObject=" +
                    ParentObjectKey.ToString();

            SqlOLEDBHelper.ExecuteNonQ(
                szCommand,
                ConfigurationRunningValues.RepositoryConnectionString);

            return true;
        }
        /// <summary>
        /// Matches by parent object, value and property type rather than by surrogate. Every
        /// property of that object with the same value and type is flagged at once.
        /// </summary>
        public bool Delete_Property(Property oProperty)
        {
            string szCommand =
                    "Update MetadataProperties set Deleted = '1', LastUpdated= '" + DateTime.Now.ToString() + "', ChangedBy='" + CURRENT_USER_NAME + "' " +
                        " WHERE ParentObject=" + oProperty.ParentObject +
                        " AND PropertyValue= '" + SqlText(oProperty.Value) + "' and PropertyType = " + Convert.ToInt32(oProperty.PropertyType);

            SqlOLEDBHelper.ExecuteNonQ(
                szCommand,
                ConfigurationRunningValues.RepositoryConnectionString);


            return true;
        }

        /// <summary>
        /// The matching mirrors Delete_Property, so the same set of rows is restored.
        /// </summary>
        public bool UnDelete_Property(Property oProperty)
        {
            string szCommand =
                    "Update MetadataProperties set Deleted = '0', LastUpdated= '" + DateTime.Now.ToString() + "', ChangedBy='" + CURRENT_USER_NAME + "' " +
                        " WHERE ParentObject=" + oProperty.ParentObject +
                        " AND PropertyValue= '" + SqlText(oProperty.Value) + "' and PropertyType = " + Convert.ToInt32(oProperty.PropertyType);

            SqlOLEDBHelper.ExecuteNonQ(
                szCommand,
                ConfigurationRunningValues.RepositoryConnectionString);


            return true;
        }
        /// <summary>
        /// Flags the type and the hierarchy rows where it is the child (ObjectTypeId), unlike
        /// RemoveTypeChildren, which works on ParentId.
        /// </summary>
        public bool Delete_ObjectType(long ObjectTypeId)
        {
            string szCommand =
                    "Update ObjectTypes set Deleted = '1', LastUpdated= '" +
                    DateTime.Now.ToString() + "', ChangedBy='" +
                    CURRENT_USER_NAME + "' " +
                    " WHERE ObjectTypeId=" +
                    ObjectTypeId;

            SqlOLEDBHelper.ExecuteNonQ(
                szCommand,
                ConfigurationRunningValues.RepositoryConnectionString);
            // Hierarchy rows get no audit columns here; only Deleted changes.
            szCommand = "Update ObjecttypesHierarchy SET Deleted ='1' WHERE ObjectTypeId=" + ObjectTypeId;
            SqlOLEDBHelper.ExecuteNonQ(
                szCommand,
                ConfigurationRunningValues.RepositoryConnectionString);
            return true;
        }

        /// <summary>
        /// Restores the type row and its child-side hierarchy rows.
        /// </summary>
        public bool UnDelete_ObjectType(long ObjectTypeId)
        {
            string szCommand =
                    "Update ObjectTypes set Deleted = '0', LastUpdated= '" +
                    DateTime.Now.ToString() + "', ChangedBy='" +
                    CURRENT_USER_NAME + "' " +
                    " WHERE ObjectTypeId=" +
                    ObjectTypeId;

            SqlOLEDBHelper.ExecuteNonQ(
                szCommand,
                ConfigurationRunningValues.RepositoryConnectionString);
            szCommand = "Update ObjecttypesHierarchy SET Deleted ='0' WHERE ObjectTypeId=" + ObjectTypeId;
            SqlOLEDBHelper.ExecuteNonQ(
                szCommand,
                ConfigurationRunningValues.RepositoryConnectionString);
            return true;
        }

        /// <summary>
        /// Calls Delete_ObjectTypeProperty for each item. Returns true even for an empty
        /// collection.
        /// </summary>
        public bool Delete_ObjectTypeProperties(CustomProperties CustomPropertiesCollection)
        {
            foreach (CustomProperty prop in CustomPropertiesCollection)
            {
                Delete_ObjectTypeProperty(prop.ID);
            }
            return true;
        }

        /// <summary>
        /// Restores each item in turn and always returns true.
        /// </summary>
        public bool UnDelete_ObjectTypeProperties(CustomProperties CustomPropertiesCollection)
        {
            foreach (CustomProperty prop in CustomPropertiesCollection)
            {
                UnDelete_ObjectTypeProperty(prop.ID);
            }
            return true;
        }

        /// <summary>
        /// Soft-deletes one custom property definition. No audit columns are written.
        /// </summary>
        public bool Delete_ObjectTypeProperty(long PropertyKey)
        {
            string szCommand =
                    "Update ObjectTypeProperties set Deleted='1'" +
                    " Where Serogate= " +
                    PropertyKey;

            SqlOLEDBHelper.ExecuteNonQ(
                szCommand,
                ConfigurationRunningValues.RepositoryConnectionString);

            return true;
        }

        /// <summary>
        /// Restores one custom property definition by surrogate.
        /// </summary>
        public bool UnDelete_ObjectTypeProperty(long PropertyKey)
        {
            string szCommand =
                    "Update ObjectTypeProperties set Deleted='0'" +
                    " Where Serogate= " +
                    PropertyKey;

            SqlOLEDBHelper.ExecuteNonQ(
                szCommand,
                ConfigurationRunningValues.RepositoryConnectionString);

            return true;
        }

        #endregion 	Delete_Singlular_Object

        #region Update_Singlular_Object
        /// <summary>
        /// Makes sure a link between a parent type and a child type exists, then marks the parent
        /// as having children. A link already found by DAL.FetchHierarchySerogate is left as it is,
        /// so repeated calls create no duplicates. The HasChildren update runs every time.
        /// </summary>
        public void UpdateTypeHierarchy(
            long ParentID,
            long ChildID,
            string ParentGUID)
        {

            string szCommand = "";
            long ExistingHierarchySerogate = DAL.FetchHierarchySerogate(ParentID, ChildID);
            // A value of 0 from the lookup means no link row exists yet.
            if (ExistingHierarchySerogate == 0)
            {
                // A new link takes its surrogate from GetNextKey and starts undeleted, with the
                // parent's GUID copied into it.
                szCommand = "INSERT INTO ObjectTypesHierarchy(Serogate, ParentId, ObjectTypeId,Deleted,ParentGUID) " +
                            "VALUES(" + GetNextKey + ", " + ParentID + "," + ChildID + "," + '0' + ",'" + SqlText(ParentGUID) + "')";
                SqlOLEDBHelper.ExecuteNonQ(
                            szCommand,
                            ConfigurationRunningValues.RepositoryConnectionString);
            }

            // Runs whether or not a link was inserted, so the flag is also set again for an
            // existing link.
            szCommand = "Update ObjectTypes SET HasChildren='1' WHERE ObjectTypeId=" + ParentID;
            SqlOLEDBHelper.ExecuteNonQ(
                                        szCommand,
                                        ConfigurationRunningValues.RepositoryConnectionString);


        }
        /// <summary>
        /// Replaces a profile: all of its rows are deleted first, then one row is inserted per
        /// comma-separated extension, each with its own surrogate. Example: ("txt,xml", "P1")
        /// leaves two rows. The split does not trim, so "txt, xml" stores " xml" with a leading
        /// space.
        /// </summary>
        public void UpdateScanProfile(
            string FileType,
            string ProfileName)
        {

            // Clearing first makes the list of extensions passed in the whole new content of the
            // profile.
            RemoveScanProfile(ProfileName);

            OleDbCommand cmd = new OleDbCommand();
            cmd.CommandText = "INSERT INTO OrganicFileTypesProfile(FileType, ProfileName, Serogate)" +
                              " VALUES (?, ?, ?)";

            // FileType holds up to 10 characters and ProfileName up to 35; Serogate is an 18-digit
            // decimal with no scale.
            cmd.Parameters.Add(new OleDbParameter("FileType", OleDbType.VarWChar, 10, "FileType"));
            cmd.Parameters.Add(new OleDbParameter("ProfileName", OleDbType.VarWChar, 35, "ProfileName"));
            cmd.Parameters.Add(new OleDbParameter("Serogate", OleDbType.Decimal, 0,
                ParameterDirection.Input, false, ((System.Byte)(18)), ((System.Byte)(0)), "Serogate", DataRowVersion.Current, null));
            string[] arFileTypes = FileType.Split(',');
            foreach (string fileExtension in arFileTypes)
            {
                // One command is reused for every extension; only the parameter values change.
                cmd.Parameters["FileType"].Value = fileExtension;
                cmd.Parameters["ProfileName"].Value = ProfileName;
                // Each row draws a new key, so a profile of n extensions uses up n keys.
                cmd.Parameters["Serogate"].Value = GetNextKey.ToString().Trim();
                SqlOLEDBHelper.ExecuteNonQ(cmd, ConfigurationRunningValues.RepositoryConnectionString);
            }

        }

        /// <summary>
        /// Replaces the scan URLs and file types of one catalog. Existing rows for the catalog and
        /// source are deleted, then one row per URL and one per file type is inserted, each with a
        /// surrogate from GetNextKey. Empty arrays leave the catalog with no rows of that kind.
        /// </summary>
        public void UpdateURLS(
            string[] arURLs,
            string szDatasource,
            string szCatalog,
            string[] FileTypesArray)
        {
            // The delete matches on catalog and source together, so other catalogs of the same
            // source keep their URLs.
            string szCommand =
                    "delete from OrganicUrls where MetadataCatalog = '" +
                    SqlText(szCatalog) + "'  AND MetadataSource = '" +
                    SqlText(szDatasource) + "'";
            SqlOLEDBHelper.ExecuteNonQ(
                szCommand,
                ConfigurationRunningValues.RepositoryConnectionString);
            szCommand =
                    " delete from OrganicFileTypes where MetadataCatalog = '" +
                    SqlText(szCatalog) + "'  AND MetadataSource = '" +
                    SqlText(szDatasource) + "'";
            SqlOLEDBHelper.ExecuteNonQ(
                szCommand,
                ConfigurationRunningValues.RepositoryConnectionString);
            szCommand = "";

            OleDbCommand ucmd = new OleDbCommand();
            // Positional placeholders; the parameters below must be added in the order of the
            // column list.
            ucmd.CommandText = "INSERT INTO OrganicUrls(Serogate, MetadataSource, MetadataCatalog, URL)" +
                        " VALUES (?, ?, ?, ?)";
            ucmd.Parameters.Add(new OleDbParameter("Serogate", OleDbType.Decimal, 0,
                 ParameterDirection.Input, false, ((System.Byte)(18)), ((System.Byte)(0)), "Serogate", DataRowVersion.Current, null));
            ucmd.Parameters.Add(new OleDbParameter("MetadataSource", OleDbType.VarWChar, 128, "MetadataSource"));
            // Catalog names are sent as strings of up to 35 characters; URLs may be up to 600.
            ucmd.Parameters.Add(new OleDbParameter("MetadataCatalog", OleDbType.VarWChar, 35, "MetadataCatalog"));
            ucmd.Parameters.Add(new OleDbParameter("URL", OleDbType.VarWChar, 600, "URL"));

            foreach (string url in arURLs)
            {

                // Each URL gets its own key from GetNextKey.
                ucmd.Parameters["Serogate"].Value = GetNextKey;
                ucmd.Parameters["MetadataSource"].Value = szDatasource;
                ucmd.Parameters["MetadataCatalog"].Value = szCatalog;
                ucmd.Parameters["URL"].Value = url;

                SqlOLEDBHelper.ExecuteNonQ(ucmd, ConfigurationRunningValues.RepositoryConnectionString);
            }

            // A new command carries the file-type parameters. Their names only serve as lookup
            // keys, because the ? placeholders bind in the order the parameters were added.
            ucmd = new OleDbCommand();
            ucmd.CommandText = "INSERT INTO OrganicFileTypes(Serogate, MetadataSource, MetadataCatalog, FileType)" +
                        " VALUES (?, ?, ?, ?)";
            ucmd.Parameters.Add(new OleDbParameter("Serogate", OleDbType.Decimal, 0,
                 ParameterDirection.Input, false, ((System.Byte)(18)), ((System.Byte)(0)), "Serogate", DataRowVersion.Current, null));
            ucmd.Parameters.Add(new OleDbParameter("MetadataDataSource", OleDbType.VarWChar, 128, "MetadataDataSource"));
            ucmd.Parameters.Add(new OleDbParameter("MetadataCatalog", OleDbType.VarWChar, 35, "MetadataCatalog"));
            ucmd.Parameters.Add(new OleDbParameter("FileType", OleDbType.VarWChar, 35, "FileType"));

            foreach (string FileType in FileTypesArray)
            {

                // Each file type also gets its own key.
                ucmd.Parameters["Serogate"].Value = GetNextKey;
                ucmd.Parameters["MetadataDataSource"].Value = szDatasource;
                ucmd.Parameters["MetadataCatalog"].Value = szCatalog;
                ucmd.Parameters["FileType"].Value = FileType;

                SqlOLEDBHelper.ExecuteNonQ(ucmd, ConfigurationRunningValues.RepositoryConnectionString);
            }


        }

        /// <summary>
        /// Appends one URL row without looking for an existing one, so calling it twice stores the
        /// URL twice.
        /// </summary>
        public void UpdateFileScanUrl(
            string MetadataSourceName, string MetadataCatalogName, string URL)
        {

            string szCommand = "";

            // The key comes from GetNextKey and the text values are quote-doubled through SqlText.
            szCommand = "INSERT INTO OrganicUrls(Serogate, MetadataSource, MetadataCatalog, URL)" +
                     " VALUES(" + GetNextKey +
                     ",'" + SqlText(MetadataSourceName) +
                     "','" + SqlText(MetadataCatalogName) +
                     "','" + SqlText(URL) +
                     "')";
            SqlOLEDBHelper.ExecuteNonQ(
                szCommand,
                ConfigurationRunningValues.RepositoryConnectionString);




        }

        /// <summary>
        /// Appends one file-type row, again without checking for duplicates.
        /// </summary>
        public void UpdateFileScanExt(
            string MetadataSourceName, string MetadataCatalogName, string FileType)
        {

            string szCommand = "";

            szCommand = "INSERT INTO OrganicFileTypes(Serogate, MetadataSource, MetadataCatalog, FileType)" +
                     "VALUES(" + GetNextKey +
                     ",'" + SqlText(MetadataSourceName) +
                     "','" + SqlText(MetadataCatalogName) +
                     "','" + SqlText(FileType) +
                     "')";

            SqlOLEDBHelper.ExecuteNonQ(
                szCommand,
                ConfigurationRunningValues.RepositoryConnectionString);


        }
        /// <summary>
        /// Upserts a domain mapping keyed by name, type, item and parent category. An existing
        /// mapping gets fresh audit columns and is undeleted; otherwise a new DomainMapID comes
        /// from GetNextKey and the row is inserted. Returns the mapping key, or 0 after any
        /// failure, so callers can treat 0 as an error.
        /// </summary>
        public long UpdateDomainMap(ILDomainMap DomainMapping)
        {
            string szCommand = "";
            long ExistingMapKey = 0;
            try
            {
                // The enum type and the item and parent IDs go into the lookup through
                // Convert.ToInt32.
                ExistingMapKey = DAL.FetchDomainMapKey(DomainMapping.Name, Convert.ToInt32(DomainMapping.Type), DomainMapping.ItemID, DomainMapping.ParentID);

                // A key above 0 means a mapping row exists. FetchDomainMapKey's 0 leads to the
                // insert.
                if (ExistingMapKey > 0)
                {

                    // The update leaves name, type and item alone and only refreshes the audit
                    // values and the deleted flag.
                    szCommand = "UPDATE DomainMap SET LastUpdated='" +
                    DateTime.Now.ToString() + "', ChangedBy='" +
                    CURRENT_USER_NAME + "', Deleted='0' WHERE DomainMapID=" + ExistingMapKey;

                }
                else
                {
                    // The new key is also what the method returns.
                    ExistingMapKey = GetNextKey;
                    szCommand = "INSERT INTO  DomainMap (DomainMapID,DomainName, ItemType, ItemId, LastUpdated, ChangedBy,Deleted,ParentCategoryID) VALUES(" +
                                ExistingMapKey + ",'" + DomainMapping.Name.Replace("'", "''") + "', " + Convert.ToInt32(DomainMapping.Type) + ", " +
                                Convert.ToInt32(DomainMapping.ItemID) + ", '" + DateTime.Now.ToString() + "','" + CURRENT_USER_NAME + "'" + ", " +
                                "'0', " + Convert.ToInt32(DomainMapping.ParentID) + ")";
                }




                SqlOLEDBHelper.ExecuteNonQ(
                    szCommand,
                    ConfigurationRunningValues.RepositoryConnectionString);
                return ExistingMapKey;
            }
            catch (Exception e)
            {

                // At most the first 50 characters of the message are logged, with commas turned
                // into spaces, through FileSystem.Write.
                FileSystem.Write(234242, e.Message.ToString().Replace(",", " ").Substring(0, Math.Min(50, e.Message.Length)), "Update Domain Mapping");
                return 0;
            }
        }

        /// <summary>
        /// Upserts a category keyed by name, type and parent category through DAL.FetchCategoryKey.
        /// Name, Description and Comments must not be null: a null makes Replace throw inside the
        /// try, which logs the error and returns 0.
        /// </summary>
        public long UpdateCategory(Category oCategory)
        {
            string szCommand = "";
            long ExistingCategoryKey = 0;
            try
            {
                ExistingCategoryKey = DAL.FetchCategoryKey(
                    oCategory.Name, oCategory.Type, oCategory.ParentCategoryID);

                if (ExistingCategoryKey > 0)
                {

                    // The update rewrites name, description and comments and clears the deleted
                    // flag. Type and parent stay as they were.
                    szCommand = "UPDATE Categories " +
                                " SET CategoryName='" + oCategory.Name.Replace("'", "''") +
                                "',  LastUpdated='" + DateTime.Now.ToString() +
                                "',  Description='" + oCategory.Description.Replace("'", "''") +
                                "',  Comments='" + oCategory.Comments.Replace("'", "''") +
                                "',  ChangedBy='" + CURRENT_USER_NAME +
                                "',  Deleted='0' WHERE CategoryID=" + ExistingCategoryKey;



                }
                else
                {
                    // A new category takes its CategoryId from GetNextKey, and that key is
                    // returned.
                    ExistingCategoryKey = GetNextKey;
                    szCommand = "INSERT INTO  Categories (CategoryId,CategoryName, Description, Comments, ParentCategoryId, CategoryType,LastUpdated,ChangedBy,Deleted) VALUES(" +
                                ExistingCategoryKey + ",'" + oCategory.Name.Replace("'", "''") + "', '" + oCategory.Description.Replace("'", "''") + "', '" + oCategory.Comments.Replace("'", "''") + "', " +
                                Convert.ToInt32(oCategory.ParentCategoryID) + ", " + Convert.ToInt32(oCategory.Type) + ", '" + DateTime.Now.ToString() + "', '" + CURRENT_USER_NAME + "', '0')";


                }

                SqlOLEDBHelper.ExecuteNonQ(
                    szCommand,
                    ConfigurationRunningValues.RepositoryConnectionString);

                return ExistingCategoryKey;
            }
            catch (Exception e)
            {

                // The same 50-character log line as UpdateDomainMap, then 0.
                FileSystem.Write(234242, e.Message.ToString().Replace(",", " ").Substring(0, Math.Min(50, e.Message.Length)), "Update Category");
                return 0;
            }
        }
        /// <summary>
        /// Upserts a data source keyed by its name. The GUID comes from the source passed in, or is
        /// newly made if that is empty. It is written on update too, so updating with an empty GUID
        /// replaces the stored one. Returns the source surrogate, or 0 after a logged failure.
        /// </summary>
        public long UpdateDataSource(
            MetadataSource metadataSource)
        {
            string szCommand = "";
            long ExistingSourceKey = 0;

            string theGUID = "";
            if (String.IsNullOrEmpty(metadataSource.GUID))
                theGUID = Guid.NewGuid().ToString();
            else
                theGUID = metadataSource.GUID;

            try
            {

                // Existence is decided by name alone through DAL.FetchDataSourceKey.
                ExistingSourceKey = DAL.FetchDataSourceKey(metadataSource.Name);


                if (ExistingSourceKey > 0)
                {

                    // On update Description has its quotes removed rather than doubled, while the
                    // other text columns double them.
                    szCommand =
                                    "UPDATE MetadataSources SET MetadataSource='" +
                                    metadataSource.Name.Replace("'", "''") +
                                    "', ExtendedInfo='" +
                                    metadataSource.ExtendedInfo.Replace("'", "''") +
                                    "', Comments='" +
                                    metadataSource.Comments.Replace("'", "''") +
                                    "', VersionInfo='" +
                                    metadataSource.VersionInfo.Replace("'", "''") +
                                    "', Description='" +
                                    metadataSource.Description.Replace("'", "") +
                                    "',GUID='" + theGUID +
                                    "', LastUpdated='" +
                                    DateTime.Now.ToString() +
                                    "', ChangedBy='" +
                                    CURRENT_USER_NAME +
                                    "', Deleted='0' WHERE Serogate=" +
                                    ExistingSourceKey;

                }
                else
                {

                    // A new source takes its surrogate from GetNextKey.
                    ExistingSourceKey = GetNextKey;

                    // The inserted name has its quotes removed, while the other text columns
                    // double them.
                    string meta = metadataSource.Name.ToString().Replace("'", "");
                    szCommand =
                                    "INSERT INTO  MetadataSources (Serogate, MetadataSource, VersionInfo, ExtendedInfo, Description, Comments, LastUpdated,ChangedBy,Deleted,GUID) " +
                                    "VALUES(" +
                                                    ExistingSourceKey +

                                                    ",'" +
                                                    meta +
                                                    "','" +
                                                    metadataSource.VersionInfo.Replace("'", "''") +
                                                    "','" +
                                                    metadataSource.ExtendedInfo.Replace("'", "''") +
                                                    "', '" +
                                                    metadataSource.Description.Replace("'", "''") +
                                                    "', '" +
                                                    metadataSource.Comments.Replace("'", "''") +
                                                    "', '" +
                                                    DateTime.Now.ToString() +
                                                    "', '" +
                                                    CURRENT_USER_NAME + "', '0','" +
                                                    theGUID + "')";

                }



                SqlOLEDBHelper.ExecuteNonQ(
                    szCommand,
                    ConfigurationRunningValues.RepositoryConnectionString);


                return ExistingSourceKey;
            }
            catch (Exception e)
            {

                // Logs the first 50 characters of the message and returns 0.
                FileSystem.Write(234242, e.Message.ToString().Replace(",", " ").Substring(0, Math.Min(50, e.Message.Length)), "Update Metadata Source");
                return 0;
            }


        }
        /// <summary>
        /// Upserts a catalog; on update only the description, comments, strongly-defined-taxonomy
        /// flag, audit columns and the two GUIDs are refreshed, and scan settings are left alone.
        /// The insert path writes the full row with an empty szKey. GUID and parent GUID are kept
        /// from the stored catalog when present. Otherwise a new GUID is made and the parent GUID
        /// comes from DAL.FetchDataSourceChecksum for the source. Returns the catalog surrogate, or
        /// 0 after a logged failure.
        /// </summary>
        public long UpdateCatalogLite(
            Catalog metadataCatalog)
        {
            string szCommand = "";
            long ExistingCatalogKey = 0;

            Catalog ExistingCatalog = new Catalog();
            // GetMetadataCatalog returns null for an unknown source and catalog pair. ExistingKey
            // 0 then selects the insert path.
            ExistingCatalog = this.GetMetadataCatalog(metadataCatalog.MetadataSourceName, metadataCatalog.MetadataCatalogName);
            string ExistingGUID;
            string ExistingParentGUID;
            long ExistingKey;
            if (null != ExistingCatalog)
            {
                ExistingGUID = ExistingCatalog.GUID;
                ExistingParentGUID = ExistingCatalog.ParentGUID;
                ExistingKey = ExistingCatalog.ID;
            }
            else
            {
                ExistingGUID = string.Empty;
                ExistingParentGUID = string.Empty;
                ExistingKey = 0;
            }

            string theGUID;
            if (String.IsNullOrEmpty(ExistingGUID))
                theGUID = System.Guid.NewGuid().ToString();
            else
                theGUID = ExistingGUID;

            string theParentGUID;
            // The parent GUID is only looked up when the stored catalog has none.
            if (String.IsNullOrEmpty(ExistingParentGUID))
                theParentGUID = this.DAL.FetchDataSourceChecksum(metadataCatalog.MetadataSourceName);
            else
                theParentGUID = ExistingParentGUID;


            try
            {
                ExistingCatalogKey = ExistingKey;
                string szKey = "";

                string sRescan;
                string sRecursion;
                string sCheckFileDeletions;
                string sRequireApproval;
                string sAutoApprove;
                string sUseThesuarus;
                string sPurgeDel;
                string sPurgeChangeHistory;
                string sAllowRepeatingTypesinTaxonomy;
                string sIsStronglyDefinedTaxonomy;

                // Each flag becomes "1" or "0". The [0] used below takes that single character for
                // the quoted column value.
                sIsStronglyDefinedTaxonomy = metadataCatalog.IsStronglyDefinedTaxonomy ? "1" : "0";
                sRescan = metadataCatalog.Rescan ? "1" : "0";
                sRecursion = metadataCatalog.Recursive ? "1" : "0";
                sCheckFileDeletions = metadataCatalog.CheckForDeletionsOnRescan ? "1" : "0";
                sRequireApproval = metadataCatalog.RequiresApproval ? "1" : "0";
                sAutoApprove = metadataCatalog.AutoApproveChanges ? "1" : "0";
                sUseThesuarus = metadataCatalog.UseThesuarus ? "1" : "0";
                sPurgeDel = metadataCatalog.PurgeDeletedOnRescan ? "1" : "0";
                sPurgeChangeHistory = metadataCatalog.PurgeChangeHistoryOnRescan ? "1" : "0";
                sAllowRepeatingTypesinTaxonomy = metadataCatalog.AllowRepeatingTypesinTaxonomy ? "1" : "0";

                // A positive stored surrogate means update; 0 means insert.
                if (ExistingCatalogKey > 0)
                {
                    if (szKey.Length <= 0)
                        szKey = " ";

                    #region formatting
                    // Only these columns change on update; the scan flags computed above are used
                    // only by the insert.
                    szCommand =
                        "UPDATE MetadataCatalogs SET  Description = '" + SqlText(metadataCatalog.Description) + "',"  +
                        " Comments = '" + SqlText(metadataCatalog.Comments) + "', IsStronglyDefinedTaxonomy= '" + sIsStronglyDefinedTaxonomy[0] + "',"+
                        " LastUpdated='" + DateTime.Now.ToString() +
                        "', ChangedBy='" + CURRENT_USER_NAME + "', Deleted='0', GUID = '" + theGUID + "', ParentMetadataSourceGUID = '" +
                        theParentGUID + "'" +
                        " WHERE Serogate = " + ExistingCatalogKey;
                    #endregion
                }
                else
                {
                    string meta = metadataCatalog.Name.ToString().Replace("'", "");
                    // A new catalog takes its surrogate from GetNextKey.
                    ExistingCatalogKey = GetNextKey;
                    #region formatting
                    // The column list must line up with the VALUES order: flags go in as '1' or
                    // '0', and ChangeRetention and ObjectType as bare numbers.
                    szCommand =
                    "INSERT INTO  MetadataCatalogs (Serogate,MetadataSource,MetadataCatalog,Description, Comments, Provider , VersionInfo , Category , " +
                        "Rescan, Recursive , CheckForDeletions , RequireApproval, AutoApprove, UseThesaurus, PurgeOrgDeleted, PurgeChanges, InferTaxonomy, IsStronglyDefinedTaxonomy, ChangeRetention, CatalogSteward , Telephone , " +
                        "Email, szKey ,LastUpdated, ChangedBy, Deleted,ObjectType,DefaultPublicationMode,PublicationMode,GUID,ParentMetadataSourceGUID) " +
                        "VALUES(" + ExistingCatalogKey + ",'" +
                        SqlText(metadataCatalog.MetadataSourceName) + "','" +
                        SqlText(metadataCatalog.MetadataCatalogName) + "','" +
                        SqlText(metadataCatalog.Description) + "','" +
                        SqlText(metadataCatalog.Comments) + "','" +
                        SqlText(Convert.ToString(metadataCatalog.Provider)) + "','" +
                        SqlText(Convert.ToString(metadataCatalog.xVersionInfo)) + "','" +
                        SqlText(Convert.ToString(metadataCatalog.Category)) + "','" +
                        sRescan[0] + "','" +
                        sRecursion[0] + "','" +
                        sCheckFileDeletions[0] + "','" +
                        sRequireApproval[0] + "','" +
                        sAutoApprove[0] + "','" +
                        sUseThesuarus[0] + "','" +
                        sPurgeDel[0] + "','" +
                        sPurgeChangeHistory[0] + "','" +
                        sAllowRepeatingTypesinTaxonomy[0]+ "','" +
                        sIsStronglyDefinedTaxonomy[0] + "'," +
                        metadataCatalog.ChangeRetention + ",'" +
                        SqlText(Convert.ToString(metadataCatalog.DataSteward)) + "','" +
                        SqlText(Convert.ToString(metadataCatalog.Phone)) + "','" +
                        SqlText(Convert.ToString(metadataCatalog.Email)) + "','" +
                        szKey + "','" +
                        DateTime.Now.ToString() + "','" +
                        CURRENT_USER_NAME + "','0'," +
                        metadataCatalog.ObjectTypeID + ",'" +
                        ((int)metadataCatalog.DefaultPublicationMode) + "','" +
                        ((int)metadataCatalog.PublicationMode) +
                        "','" +
                        theGUID +
                         "','" +
                        theParentGUID
                        + "')";
                    #endregion
                }

                SqlOLEDBHelper.ExecuteNonQ(
                    szCommand,
                    ConfigurationRunningValues.RepositoryConnectionString);


                return ExistingCatalogKey;
            }
            catch (Exception e)
            {

                // Logs the first 50 characters of the message and returns 0.
                FileSystem.Write(234242, e.Message.ToString().Replace(",", " ").Substring(0, Math.Min(50, e.Message.Length)), "Update Metadata Catalog Lite");
                return 0;
            }
        }
        /// <summary>
        /// Full upsert of a catalog, covering scan flags, steward contacts, publication modes and
        /// the connection key. The lookup and the GUID and parent-GUID handling match
        /// UpdateCatalogLite. Returns the catalog surrogate, or 0 after a logged failure.
        /// </summary>
        public long UpdateCatalog(
            Catalog metadataCatalog)
        {
            string szCommand = "";
            long ExistingCatalogKey = 0;

            Catalog ExistingCatalog = new Catalog();
            ExistingCatalog = this.GetMetadataCatalog(metadataCatalog.MetadataSourceName, metadataCatalog.MetadataCatalogName);
            string ExistingGUID;
            string ExistingParentGUID;
            long ExistingKey;
            if (null != ExistingCatalog)
            {
                ExistingGUID = ExistingCatalog.GUID;
                ExistingParentGUID = ExistingCatalog.ParentGUID;
                ExistingKey = ExistingCatalog.ID;
            }
            else
            {
                ExistingGUID = string.Empty;
                ExistingParentGUID = string.Empty;
                ExistingKey = 0;
            }

            string theGUID;
            if (String.IsNullOrEmpty(ExistingGUID))
                theGUID = System.Guid.NewGuid().ToString();
            else
                theGUID = ExistingGUID;

            string theParentGUID;
            if (String.IsNullOrEmpty(ExistingParentGUID))
                theParentGUID = this.DAL.FetchDataSourceChecksum(metadataCatalog.MetadataSourceName);
            else
                theParentGUID = ExistingParentGUID;


            try
            {
                ExistingCatalogKey = ExistingKey;
                string szKey = "";

                // A non-empty key is encrypted with SydeVel.Security.Encryption before it is
                // stored. A null or empty key leaves szKey empty.
                if ((metadataCatalog.Key != null) &&
                    (metadataCatalog.Key.Length > 0))
                    szKey = SydeVel.Security.Encryption.EncryptProperty(metadataCatalog.Key, "66");

                string sRescan;
                string sRecursion;
                string sCheckFileDeletions;
                string sRequireApproval;
                string sAutoApprove;
                string sUseThesuarus;
                string sPurgeDel;
                string sPurgeChangeHistory;
                string sAllowRepeatingTypesinTaxonomy;
                string sIsStronglyDefinedTaxonomy;

                // Each boolean becomes "1" or "0", and its first character goes into the
                // statement.
                if (metadataCatalog.Rescan == true)
                    sRescan = "1";
                else
                    sRescan = "0";

                if (metadataCatalog.Recursive == true)
                    sRecursion = "1";
                else
                    sRecursion = "0";

                if (metadataCatalog.CheckForDeletionsOnRescan == true)
                    sCheckFileDeletions = "1";
                else
                    sCheckFileDeletions = "0";

                if (metadataCatalog.RequiresApproval == true)
                    sRequireApproval = "1";
                else
                    sRequireApproval = "0";

                if (metadataCatalog.AutoApproveChanges == true)
                    sAutoApprove = "1";
                else
                    sAutoApprove = "0";

                if (metadataCatalog.UseThesuarus == true)
                    sUseThesuarus = "1";
                else
                    sUseThesuarus = "0";

                if (metadataCatalog.PurgeDeletedOnRescan == true)
                    sPurgeDel = "1";
                else
                    sPurgeDel = "0";

                if (metadataCatalog.PurgeChangeHistoryOnRescan == true)
                    sPurgeChangeHistory = "1";
                else
                    sPurgeChangeHistory = "0";
                if (metadataCatalog.AllowRepeatingTypesinTaxonomy == true)
                    sAllowRepeatingTypesinTaxonomy = "1";
                else
                    sAllowRepeatingTypesinTaxonomy = "0";
                if (metadataCatalog.IsStronglyDefinedTaxonomy == true)
                    sIsStronglyDefinedTaxonomy = "1";
                else
                    sIsStronglyDefinedTaxonomy = "0";

                if (ExistingCatalogKey > 0)
                {
                    // On update a missing key is written as a single space, so any stored key is
                    // replaced when none is supplied.
                    if (szKey.Length <= 0)
                        szKey = " ";

                    #region formatting
                    // The update writes every catalog setting, both GUIDs and both publication
                    // modes. The publication modes are written as the integer values of their
                    // enums.
                    szCommand =
                        "UPDATE MetadataCatalogs SET  Description = '" + SqlText(metadataCatalog.Description) + "', Comments = '" + SqlText(metadataCatalog.Comments) +
                        "', Rescan = '" + sRescan[0] + "', Recursive = '" + sRecursion[0] + "', CheckForDeletions = '" + sCheckFileDeletions[0] +
                        "', RequireApproval= '" + sRequireApproval[0] + "', AutoApprove= '" + sAutoApprove[0] + "', UseThesaurus= '" + sUseThesuarus[0] +
                        "', PurgeOrgDeleted= '" + sPurgeDel[0] + "', PurgeChanges= '" + sPurgeChangeHistory[0] + "', InferTaxonomy= '" + sAllowRepeatingTypesinTaxonomy[0]+
                        "', IsStronglyDefinedTaxonomy= '" + sIsStronglyDefinedTaxonomy[0] + "'," +
                        " ChangeRetention = " + metadataCatalog.ChangeRetention + ", CatalogSteward = '" + SqlText(Convert.ToString(metadataCatalog.DataSteward)) +
                        "', Telephone = '" + SqlText(Convert.ToString(metadataCatalog.Phone)) + "', Email= '" + SqlText(Convert.ToString(metadataCatalog.Email)) + "', szKey = '" + szKey + "', LastUpdated='" + DateTime.Now.ToString() +
                        "', ChangedBy='" + CURRENT_USER_NAME + "', Deleted='0',ObjectType = " + metadataCatalog.ObjectTypeID +
                        ", DefaultPublicationMode = '" + ((int)metadataCatalog.DefaultPublicationMode) + "', GUID = '" + theGUID + "', ParentMetadataSourceGUID = '" +
                        theParentGUID + "', PublicationMode = '" + (int)metadataCatalog.PublicationMode + "'" +
                        " WHERE Serogate = " + ExistingCatalogKey;
                    
                        #endregion
                }
                else
                {
                    string meta = metadataCatalog.Name.ToString().Replace("'", "");
                    // A new catalog takes its surrogate from GetNextKey.
                    ExistingCatalogKey = GetNextKey;
                    #region formatting
                    szCommand =
                    "INSERT INTO  MetadataCatalogs (Serogate,MetadataSource,MetadataCatalog,Description, Comments, Provider , VersionInfo , Category , " +
                        "Rescan, Recursive , CheckForDeletions , RequireApproval, AutoApprove, UseThesaurus, PurgeOrgDeleted, PurgeChanges, InferTaxonomy, IsStronglyDefinedTaxonomy, ChangeRetention, CatalogSteward , Telephone , " +
                        "Email, szKey ,LastUpdated, ChangedBy, Deleted,ObjectType,DefaultPublicationMode,PublicationMode,GUID,ParentMetadataSourceGUID) " +
                        "VALUES(" + ExistingCatalogKey + ",'" +
                        SqlText(metadataCatalog.MetadataSourceName) + "','" +
                        SqlText(metadataCatalog.MetadataCatalogName) + "','" +
                        SqlText(metadataCatalog.Description) + "','" +
                        SqlText(metadataCatalog.Comments) + "','" +
                        SqlText(Convert.ToString(metadataCatalog.Provider)) + "','" +
                        SqlText(Convert.ToString(metadataCatalog.xVersionInfo)) + "','" +
                        SqlText(Convert.ToString(metadataCatalog.Category)) + "','" +
                        sRescan[0] + "','" +
                        sRecursion[0] + "','" +
                        sCheckFileDeletions[0] + "','" +
                        sRequireApproval[0] + "','" +
                        sAutoApprove[0] + "','" +
                        sUseThesuarus[0] + "','" +
                        sPurgeDel[0] + "','" +
                        sPurgeChangeHistory[0] + "','"+
                        sAllowRepeatingTypesinTaxonomy[0] + "','" +
                        sIsStronglyDefinedTaxonomy[0] + "'," +
                        metadataCatalog.ChangeRetention + ",'" +
                        SqlText(Convert.ToString(metadataCatalog.DataSteward)) + "','" +
                        SqlText(Convert.ToString(metadataCatalog.Phone)) + "','" +
                        SqlText(Convert.ToString(metadataCatalog.Email)) + "','" +
                        szKey + "','" +
                        DateTime.Now.ToString() + "','" +
                        CURRENT_USER_NAME + "','0'," +
                        metadataCatalog.ObjectTypeID + ",'" +
                        ((int)metadataCatalog.DefaultPublicationMode) + "','" +
                        ((int)metadataCatalog.PublicationMode) +
                        "','" +
                        theGUID +
                         "','" +
                        theParentGUID
                        + "')";
                    #endregion
                }

                SqlOLEDBHelper.ExecuteNonQ(
                    szCommand,
                    ConfigurationRunningValues.RepositoryConnectionString);


                return ExistingCatalogKey;
            }
            catch (Exception e)
            {

                // Logs the first 50 characters of the message and returns 0.
                FileSystem.Write(234242, e.Message.ToString().Replace(",", " ").Substring(0, Math.Min(50, e.Message.Length)), "Update Metadata Catalog");
                return 0;
            }
        }
        /// <summary>
        /// Applies the pending changes of the first table to MetadataDictionary according to row
        /// state. Added rows are inserted with a new surrogate, modified rows are updated by
        /// Serogate, and deleted rows are removed; unchanged rows are skipped. A row that fails is
        /// logged and the loop moves on to the next one.
        /// </summary>
        public void UpdateDataDictionary(
            DataSet ds)
        {
            string szCommand = "";

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                szCommand = "";
                // RowState tells which statement a row needs. Detached and unchanged rows match
                // none of the branches.
                if (dr.RowState == DataRowState.Added)
                {
                    try
                    {
                        // The key for a new row comes from GetNextKey; any Serogate value in the
                        // row is not used.
                        szCommand =
                            "INSERT INTO MetadataDictionary(Serogate, ObjectName, ShortDescription, Comments) " +
                                            "VALUES(" +
                                            GetNextKey +
                                            ",'" +
                                            dr["ObjectName"].ToString().Replace("'", "''") +
                                            "','" +
                                            dr["ShortDescription"].ToString().Replace("'", "''") +
                                            "','" +
                                            dr["Comments"].ToString().Replace("'", "''") +
                                            "')";

                        SqlOLEDBHelper.ExecuteNonQ(
                            szCommand,
                            ConfigurationRunningValues.RepositoryConnectionString);
                    }
                    catch (Exception e)
                    {
                        FileSystem.Write(23423423, e.Message, "Repository.UpdateDataDictionary");
                        continue;
                    }
                }
                else if (dr.RowState == DataRowState.Modified)
                {
                    try
                    {
                        // Modified rows are matched by their current Serogate value.
                        szCommand =
                            "UPDATE MetadataDictionary SET " +
                            "ObjectName='" +
                            dr["ObjectName"].ToString().Replace("'", "''") +
                            "', ShortDescription='" +
                            dr["ShortDescription"].ToString().Replace("'", "''") +
                            "', Comments='" +
                            dr["Comments"].ToString().Replace("'", "''") +
                            "' WHERE Serogate = " +
                            dr["Serogate"];
                        SqlOLEDBHelper.ExecuteNonQ(
                            szCommand,
                            ConfigurationRunningValues.RepositoryConnectionString);
                    }
                    catch (Exception e)
                    {
                        FileSystem.Write(23423423, e.Message, "Repository.UpdateDataDictionary");
                        continue;
                    }

                }
                else if (dr.RowState == DataRowState.Deleted)
                {
                    try
                    {
                        // A deleted DataRow cannot be read through its current version, so the key
                        // is taken from the Original version.
                        szCommand =
                            "DELETE FROM MetadataDictionary WHERE Serogate = " +
                            dr["Serogate", DataRowVersion.Original];

                        SqlOLEDBHelper.ExecuteNonQ(
                            szCommand,
                            ConfigurationRunningValues.RepositoryConnectionString);
                    }
                    catch (Exception e)
                    {
                        FileSystem.Write(23423423, e.Message, "Repository.UpdateDataDictionary");
                        continue;
                    }

                }

            }
            return;
        }
        /// <summary>
        /// Writes the integer flag as a bare number into the Rescan column of one catalog.
        /// </summary>
        public void UpdateILScanFlag(
            int tflag, string szCatalog, string szDatasource)
        {

            string szCommand =
                    "UPDATE MetadataCatalogs " +
                    "SET Rescan=" + tflag +
                    " WHERE MetadataSourceName='" + SqlText(szDatasource) +
                    "' AND MetadataCatalogName = '" + SqlText(szCatalog) + "'";

            SqlOLEDBHelper.ExecuteNonQ(
                szCommand,
                ConfigurationRunningValues.RepositoryConnectionString);

            return;
        }

        /// <summary>
        /// Inserts a dictionary entry only when no entry with that name exists. An existing entry
        /// is left unchanged, and Description and Comments are then ignored.
        /// </summary>
        public void UpdateDictionaryObject(
            string ElementName,
            string Description,
            string Comments)
        {
            // The lookup matches by name alone, so an entry under any parent or type blocks the
            // insert.
            DataDictionaryEntry dde = this.GetDataDictionaryObject(ElementName);
            string szCommand = "";
            if (dde == null)
            {
                szCommand = "INSERT INTO MetadataDictionary (Serogate, ObjectName, ShortDescription, Comments) " +
                            "VALUES(" + GetNextKey + ",'" +
                            SqlText(ElementName) + "','" + SqlText(Description) + "' , '" + SqlText(Comments) + "')";
                try
                {
                    SqlOLEDBHelper.ExecuteNonQ(
                        szCommand,
                        ConfigurationRunningValues.RepositoryConnectionString);
                }
                catch (Exception e)
                {
                    FileSystem.Write(23423423, e.Message, "Repository.UpdateDictionaryObject");
                }
            }
        }

        /// <summary>
        /// Returns the ID set by UpdateObjectWithReturn. After a failure inside it, this is
        /// whatever ID the object already held.
        /// </summary>
        public long UpdateObject(MetadataObject oMetadataObject)
        {
            MetadataObject oMT = new MetadataObject();
            oMT = UpdateObjectWithReturn(oMetadataObject);
            return oMT.ID;

        }
        /// <summary>
        /// Upserts one organic object and its properties, and returns the same instance carrying
        /// its surrogate, GUIDs and audit values. It first fills in missing parent information and
        /// cuts Description and Comments to 512 characters. It then looks the object up by type,
        /// source, catalog, name, parent and parent ID, and updates or inserts. Inside lock(this)
        /// it runs the statement, appends the body as a property and writes every property through
        /// UpdateMetadataProperties. The parent steps run before the try, so a null Description,
        /// Comments or Parent, or an unknown catalog, throws to the caller instead of being logged.
        /// </summary>
        public MetadataObject UpdateObjectWithReturn(MetadataObject oMetadataObject)
        {
            string szCommand = "";
            bool changetype = false;
            // The object's LastUpdated is set here, and the same text goes into the update and
            // insert statements.
            oMetadataObject.LastUpdated = DateTime.Now.ToString();

            // A ChangedBy containing "|:" is kept with the marker removed, so "|:loader" becomes
            // "loader". Any other value, or null, is replaced by the current user.
            if (null != oMetadataObject.ChangedBy)
            {
                if (oMetadataObject.ChangedBy.Contains("|:"))
                    oMetadataObject.ChangedBy = oMetadataObject.ChangedBy.Replace("|:", "");
                else
                    oMetadataObject.ChangedBy = CURRENT_USER_NAME;
            }
            else
            {
                oMetadataObject.ChangedBy = CURRENT_USER_NAME;
            }


            // An empty ParentGUID is normalized to null so the lookups below treat it as missing.
            if (oMetadataObject.ParentGUID != null && oMetadataObject.ParentGUID.Length < 1)
                oMetadataObject.ParentGUID = null;

            // With no parent GUID and a parent ID above 1, the GUID is fetched for that ID. Parent
            // ID 1 is left without a GUID.
            if (oMetadataObject.ParentGUID == null && oMetadataObject.ParentId > 0)
            {
                if (oMetadataObject.ParentId == 1)
                { }
                else
                {
                    oMetadataObject.ParentGUID = DAL.FetchMetadataObjectGUID(oMetadataObject.ParentId);
                }
            }
            // With a parent GUID but no parent ID, the ID is looked up from the GUID.
            if (oMetadataObject.ParentGUID != null && oMetadataObject.ParentId < 1)
            { oMetadataObject.ParentId = DAL.FetchMetadataObjectKey(oMetadataObject.ParentGUID.ToString()); }
            // The parent name is filled in from the parent ID when it is empty.
            if (oMetadataObject.Parent.Length < 1 && oMetadataObject.ParentId > 0)
            {
                oMetadataObject.Parent = DAL.FetchMetadataObjectParentName(oMetadataObject.ParentId);
            }
            // A root-level object in a strongly defined taxonomy gets its ParentId from a key
            // lookup on its type, source, catalog, name and parent with parent ID 0.
            if (oMetadataObject.ParentId == 0)
            {
                Catalog cat = GetMetadataCatalog(oMetadataObject.MetadataSource, oMetadataObject.MetadataCatalog);
                if (cat.IsStronglyDefinedTaxonomy)
                {
                    oMetadataObject.ParentId = DAL.FetchMetadataObjectKey(oMetadataObject.ObjectTypeID, oMetadataObject.MetadataSource,
                        oMetadataObject.MetadataCatalog, oMetadataObject.Name, oMetadataObject.Parent, 0);
                }
            }

            // Both texts are cut to 512 characters before comparison and storage. A longer text
            // whose first 512 characters equal the stored value therefore compares as unchanged.
            oMetadataObject.Description = oMetadataObject.Description.Length > 512 ? oMetadataObject.Description.Substring(0, 512) : oMetadataObject.Description;
            oMetadataObject.Comments = oMetadataObject.Comments.Length > 512 ? oMetadataObject.Comments.Substring(0, 512) : oMetadataObject.Comments;

            try
            {
                long ExistingKey = 0;

                // Quotes are stripped from catalog, name and parent before the lookup.
                MetadataObject existingMetadataObject = GetMetadataObjectLite(oMetadataObject.ObjectTypeID, oMetadataObject.MetadataSource, oMetadataObject.MetadataCatalog.Replace("'", ""),
                    oMetadataObject.Name.ToString().Replace("'", ""), oMetadataObject.Parent.Replace("'", ""), oMetadataObject.ParentId);
                // A null lite result means no such object, and key 0 selects the insert path.
                ExistingKey = (null == existingMetadataObject) ? 0 : existingMetadataObject.ID;

                // An object arriving without a GUID gets a new one, but a stored GUID and parent
                // GUID take precedence over the values passed in.
                if (string.IsNullOrEmpty(oMetadataObject.GUID))
                    oMetadataObject.GUID = System.Guid.NewGuid().ToString();

                if (null != existingMetadataObject)
                {
                    oMetadataObject.GUID = string.IsNullOrEmpty(existingMetadataObject.GUID) ? oMetadataObject.GUID : existingMetadataObject.GUID;
                    oMetadataObject.ParentGUID = string.IsNullOrEmpty(existingMetadataObject.ParentGUID) ? oMetadataObject.ParentGUID : existingMetadataObject.ParentGUID;
                }

                if (ExistingKey > 0)
                {
                    // An existing object is only rewritten when Description or Comments differ.
                    // Otherwise no statement runs, but the properties are still written below.
                    if (existingMetadataObject.Description.ToString() != oMetadataObject.Description.ToString() ||
                            existingMetadataObject.Comments.ToString() != oMetadataObject.Comments.ToString())
                    {
                        // The SET list is built in pieces. Description is included only when
                        // non-blank; Comments, together with the audit columns and GUIDs, only
                        // when Comments is non-empty. If neither applies the statement is dropped.
                        szCommand = "UPDATE MetadataOrganicObjects SET ";
                        if (oMetadataObject.Description != null && oMetadataObject.Description.Trim().Length > 0)
                            szCommand = szCommand + "Description='" + oMetadataObject.Description.Replace("'", "''") + "'";

                        // The EndsWith(" SET ") check decides whether a comma is needed before the
                        // Comments part.
                        if (oMetadataObject.Comments != null && oMetadataObject.Comments.Length > 0)
                            szCommand = szCommand + (szCommand.EndsWith(" SET ") ? "" : ", ") +
                                " Comments='" + oMetadataObject.Comments.Replace("'", "''")
                                + "', LastUpdated='" + oMetadataObject.LastUpdated + "', ChangedBy='"
                                + SqlText(oMetadataObject.ChangedBy) + "', Deleted='0', GUID='" + SqlText(oMetadataObject.GUID) + "', ParentGUID='"
                                + SqlText(oMetadataObject.ParentGUID) + "'";

                        if (!szCommand.EndsWith(" SET "))
                            szCommand = szCommand + " WHERE Serogate=" + ExistingKey;
                        else
                            szCommand = "";
                    }
                }
                else
                {
                    string meta = oMetadataObject.Name.ToString().Replace("'", "");
                    // A new object takes its surrogate from GetNextKey, and the type-name column
                    // is filled from GetObjectTypeDescription.
                    ExistingKey = GetNextKey;
                    szCommand = "INSERT INTO  MetadataOrganicObjects (Serogate, MetadataCatalog, MetadataSource, ObjectName, Description, Comments, Parent, ObjectType,ObjectTypeName,LastUpdated,ChangedBy,Deleted,ParentID,ParentGUID,GUID) " +
                                "VALUES(" +
                                ExistingKey + ", '" +
                                SqlText(oMetadataObject.MetadataCatalog) + "','" +
                                SqlText(oMetadataObject.MetadataSource) + "', " +
                                "'" + SqlText(oMetadataObject.Name) + "', " +
                                "'" + oMetadataObject.Description.Replace("'", "''") + "'," +
                                "'" + oMetadataObject.Comments.Replace("'", "''") + "', " +
                                "'" + oMetadataObject.Parent.Replace("'", "") + "', " +
                                oMetadataObject.ObjectTypeID + ",'" +
                                SqlText(GetObjectTypeDescription(oMetadataObject.ObjectTypeID)) + "', '" +
                                oMetadataObject.LastUpdated + "', " +
                                "'" + SqlText(oMetadataObject.ChangedBy) + "', " +
                                "'" + 0 + "', " +
                                oMetadataObject.ParentId +
                                    ",'" +
                                SqlText(oMetadataObject.ParentGUID) +
                                "', '" +
                                SqlText(oMetadataObject.GUID) + "')";
                }
                // The statement, the body property and the property writes run under the instance
                // lock, so they do not interleave with another thread writing an object through
                // this instance.
                lock (this)
                {
                    if (szCommand.Length > 0)
                        SqlOLEDBHelper.ExecuteNonQ(
                            szCommand,
                            ConfigurationRunningValues.RepositoryConnectionString);

                    // The body is stored as an ordinary property named Metadata-Body. It is
                    // appended to the caller's collection, so the object carries it afterwards.
                    if (oMetadataObject.Body != null && oMetadataObject.Body.Trim().Length > 0)
                        oMetadataObject.PropertyCollection.Add(new Property(
                                                    "Metadata-Body",
                                                    oMetadataObject.Body,
                                                    PropertyTypes.MetadataBody));

                    try
                    {
                        // The surrogate is set before properties are written, because
                        // UpdateMetadataProperties uses oMetadataObject.ID as ParentObject.
                        oMetadataObject.ID = ExistingKey;
                        if (oMetadataObject.PropertyCollection.Count > 0)
                        {
                            // With sqlsafe true, property values have their quotes doubled in
                            // place.
                            UpdateMetadataProperties(oMetadataObject, true);
                        }
                    }
                    catch (Exception en)
                    {
                        // A property failure is logged here, and the object is still returned with
                        // its row written.
                        FileSystem.Write(234242, en.Message.ToString().Replace(",", " ").Substring(0, Math.Min(50, en.Message.Length)), "UpdateProperties");
                    }
                }
                return oMetadataObject;
            }
            catch (Exception e)
            {
                // Logs the first 50 characters of the message and returns the object as it stands
                // at the failure.
                FileSystem.Write(234242, e.Message.ToString().Replace(",", " ").Substring(0, Math.Min(50, e.Message.Length)), "Update Object");
                return oMetadataObject;
            }
        }
        /// <summary>
        /// Writes all properties of an object as one batch. It loads the object's stored properties
        /// and reserves one key per property through GetNextKeysBatch. For each property it either
        /// finds a stored match and prepares an UPDATE when the value checksum changed, or pops a
        /// reserved key and prepares an INSERT. Long values become MetadataParts statements, and
        /// the row value becomes "Long Text Data". All statements are joined and sent in one
        /// ExecuteNonQuery over a dedicated connection, which is closed in finally.
        /// </summary>
        public void UpdateMetadataProperties(
            MetadataObject oMetadataObject, bool sqlsafe)
        {

            List<PropertySerializer> pSerializer = new List<PropertySerializer>();
            PropertySerializer propSerializer;
            string szCommand = string.Empty;
            int i;

            // This connection is used only for the final batch; the lookups go through
            // SqlOLEDBHelper.
            System.Data.OleDb.OleDbConnection _Connection = new System.Data.OleDb.OleDbConnection(ConfigurationRunningValues.RepositoryConnectionString);
            System.Data.OleDb.OleDbCommand _Command = new System.Data.OleDb.OleDbCommand("", _Connection);
            // load the existing properties of this object
            string szCommandTwo = "SELECT * From MetadataProperties ";
            szCommandTwo = szCommandTwo + " WHERE ParentObject = (" + oMetadataObject.ID + ")";   //add the parent object condition to pull the proper object
            // All stored properties of the object are loaded once, so matching below happens in
            // memory.
            DataSet dsProperties = SqlOLEDBHelper.ExecuteDataset(
                    ConfigurationRunningValues.RepositoryConnectionString,
                    CommandType.Text,
                    szCommandTwo);
            // One key is reserved per property, enough for the case where none of them matches a
            // stored row.
            Stack<MetadataObject> recylcedProps = GetNextKeysBatch(oMetadataObject.PropertyCollection.Count);
            foreach (Property p in oMetadataObject.PropertyCollection)// start looping thru the real properties of a object
            {
                // ModifiedBy follows the same "|:" rule as ChangedBy in UpdateObjectWithReturn.
                if (null != p.ModifiedBy)
                {
                    if (p.ModifiedBy.Contains("|:"))
                        p.ModifiedBy = p.ModifiedBy.Replace("|:", "");
                    else
                        p.ModifiedBy = CURRENT_USER_NAME;
                }
                else
                {
                    p.ModifiedBy = CURRENT_USER_NAME;
                }
                if (p.ParentObject == 298621662 && p.Name == "Component Source Column")
                    Debug.Print("");
                // Properties without a parent are bound to this object and take its GUID as their
                // ParentGUID.
                if (p.ParentObject < 1)
                    p.ParentObject = oMetadataObject.ID;
                if (null == p.ParentGUID)
                    p.ParentGUID = oMetadataObject.GUID;
                // Quote doubling changes the caller's property, so its Value holds the escaped
                // text afterwards.
                if (sqlsafe)
                    p.Value = p.Value.Replace("'", "''");
                // A property without a GUID gets a new one; a stored match below overwrites it
                // with the stored GUID.
                if (null == p.GUID)
                    p.GUID = System.Guid.NewGuid().ToString();
                // Every property written is marked undeleted and dirty, and stamped with the
                // current time.
                p.Deleted = false;
                p.IsDirty = true;
                p.LastChanged = System.DateTime.Now.ToString();
                // Each property gets its own serializer, holding its row statement and any part
                // statements.
                propSerializer = new PropertySerializer();
                bool update = false;
                if (dsProperties.Tables[0].Rows.Count > 0)//start looping thru the existing properties of a object
                {
                    foreach (DataRow dr in dsProperties.Tables[0].Rows)
                    {
                        // Mapping properties (SourceMapping, TargetMapping) match only when
                        // parent, name, type and value all agree, so several mappings with one
                        // name can coexist. A mapping whose value changed therefore becomes a new
                        // row.
                        if ((p.PropertyType == PropertyTypes.SourceMapping || p.PropertyType == PropertyTypes.TargetMapping) &&
                            p.ParentObject == SqlOLEDBHelper.DBToInt32(dr["ParentObject"])
                            && p.Name == SqlOLEDBHelper.DBToString(dr["PropertyName"])
                            && (int)p.PropertyType == SqlOLEDBHelper.DBToInt32(dr["PropertyType"])
                            && p.Value.ToString() == SqlOLEDBHelper.DBToString(dr["PropertyValue"]))

                        {
                            update = true;
                            // The stored surrogate and GUID are taken over before the checksums
                            // are computed.
                            p.ID = SqlOLEDBHelper.DBToInt32(dr["Serogate"]);
                            p.GUID = (((dr["GUID"].ToString()).Trim()) == null) ? System.Guid.NewGuid().ToString() : (dr["GUID"].ToString()).Trim();
                            p.Checksum = p.ToChecksum();
                            p.ValueChecksum = p.ToValueChecksum();
                            // Only a changed value checksum produces a statement; an identical
                            // value is skipped entirely.
                            if (p.ValueChecksum != SqlOLEDBHelper.DBToString(dr["ValueChecksum"]))
                            {

                                propSerializer.propertySQL = "UPDATE MetadataProperties SET PropertyValue = '" + p.Value +
                                 "', ChangedBy = '" + SqlText(p.ModifiedBy) + "', LastUpdated = '" +
                                 DateTime.Now.ToString() + "' , Checksum='" + p.Checksum + "' , ValueChecksum='" + p.ValueChecksum
                                 + "' , Deleted = '0' WHERE Serogate = " + p.ID;

                                pSerializer.Add(propSerializer);
                            }
                            break;
                        }
                        else if ((p.PropertyType != PropertyTypes.SourceMapping && p.PropertyType != PropertyTypes.TargetMapping)
                              && p.ParentObject == SqlOLEDBHelper.DBToInt32(dr["ParentObject"])
                              && p.Name == SqlOLEDBHelper.DBToString(dr["PropertyName"])
                              && (int)p.PropertyType == SqlOLEDBHelper.DBToInt32(dr["PropertyType"]))
                        {
                            // Other properties match on parent, name and type alone. Each name
                            // therefore holds one value per object, and a new value updates that
                            // row.
                            update = true;
                            p.ID = SqlOLEDBHelper.DBToInt32(dr["Serogate"]);
                            p.GUID = (((dr["GUID"].ToString()).Trim()) == null) ? System.Guid.NewGuid().ToString() : (dr["GUID"].ToString()).Trim();
                            p.Checksum = p.ToChecksum();
                            p.ValueChecksum = p.ToValueChecksum();
                            if (p.ValueChecksum != SqlOLEDBHelper.DBToString(dr["ValueChecksum"]))
                            {
                                //if the property is too long - split it into chuncks.
                                if (p.Value.Length > ConfigurationRunningValues.PropertyStorageChunkSize)
                                {
                                    // A value longer than PropertyStorageChunkSize gets its chunk
                                    // statements prepared, and the row then stores the marker
                                    // text.
                                    propSerializer.PartsSQL = UpdateMetadataPropertyPartsSQLSerializer(p, sqlsafe);

                                    p.Value = "Long Text Data";
                                }



                                // The statement also clears Deleted, so a soft-deleted property
                                // comes back when its value changes.
                                propSerializer.propertySQL = "UPDATE MetadataProperties SET PropertyValue = '" + p.Value +
                                    "', ChangedBy = '" + SqlText(p.ModifiedBy) + "', LastUpdated = '" +
                                    DateTime.Now.ToString() + "' , Checksum='" + p.Checksum + "' , ValueChecksum='" + p.ValueChecksum
                                    + "' , Deleted = '0'  WHERE Serogate = " + p.ID;

                                pSerializer.Add(propSerializer);
                            }
                            break;
                        }

                        if (update)
                        {
                            break;
                        }
                    }
                }
                // No stored match: the property takes the next reserved key from the stack.
                if (!(update))
                {

                    p.ID = recylcedProps.Pop().ID;
                    p.Checksum = p.ToChecksum();
                    p.ValueChecksum = p.ToValueChecksum();

                   
                    // The same chunking as the update path, applied here to every property type.
                    if (p.Value.Length > ConfigurationRunningValues.PropertyStorageChunkSize)
                    {
                        propSerializer.PartsSQL = UpdateMetadataPropertyPartsSQLSerializer(p, sqlsafe);
                        p.Value = "Long Text Data";
                    }

                    // The insert carries the property's checksums and is stamped with the current
                    // time.
                    propSerializer.propertySQL =
                        "INSERT INTO MetadataProperties(Serogate,ParentObject,PropertyName,PropertyValue,PropertyType,ChangedBy,LastUpdated,GUID,ParentGUID,Deleted,CheckSum,ValueChecksum) " +
                         "VALUES(" +
                         p.ID +
                         ", " +
                         p.ParentObject +
                         ", '" +
                         SqlText(p.Name) +
                         "', '" +
                         p.Value +
                         "', " +
                         (int)p.PropertyType +
                         ", '" +
                         SqlText(p.ModifiedBy) + "', '" +
                         DateTime.Now.ToString() +
                         "','" +
                         p.GUID +
                         "','" +
                         p.ParentGUID + "', '0','" + p.Checksum + "','" + p.ValueChecksum + "' )";

                    pSerializer.Add(propSerializer);

                }
               
            }
                // With nothing to write, the connection is never opened.
                if (pSerializer.Count == 0)
                {
                }
                else
                {
                    try
                    {
                        // Each property's statement is placed in the buffer ahead of its part
                        // statements.
                        StringBuilder sb = new StringBuilder(15728640);
                        _Connection.Open();
                        foreach (PropertySerializer ps in pSerializer)
                        {
                            if (ps.propertySQL.Length > 0)
                            {
                                sb.Append(ps.propertySQL);
                            }
                            foreach(string part in ps.PartsSQL)
                            {
                                if (part.Length > 0)
                                {
                                    sb.Append(part);
                                }
                            }
                        }
                        // The whole batch goes to the database as one command. A failure anywhere
                        // is logged through CriticalErrorHandler with the failing method taken
                        // from the exception's TargetSite.
                        _Command.CommandText = sb.ToString();
                        i = _Command.ExecuteNonQuery();
                    }
                    catch (Exception e1)
                    {
                        CriticalErrorHandler(e1, e1.TargetSite.ToString());
                    }
                    finally
                    {
                        _Connection.Close();
                    }
                }
        }

        /// <summary>
        /// Returns, without running them, the statements that store a long value as MetadataParts
        /// rows. The value is cut into PropertyStorageChunkSize pieces. For each sequence number,
        /// DAL.FetchPropertyPartKeyValue returns the stored part key and text. A missing part gets
        /// an INSERT with a key from GetNextKey, and a part whose text differs gets an UPDATE;
        /// unchanged parts produce nothing. Example: chunk size 4 and "abcdefghij" give "abcd",
        /// "efgh" and "ij" at sequences 0, 1 and 2.
        /// </summary>
        public List<string> UpdateMetadataPropertyPartsSQLSerializer(
            Property p, bool sqlsafe)
        {
            List<string> sqlstatements = new List<string>();
            ArrayList Parts = new ArrayList();
            int i = 0;
            string x = p.Value;
            string szCommand = "";
            string nx = "";
            // All parts inserted by this call share one new GUID and use the property's GUID as
            // their parent GUID.
            string sPropertyGUID = System.Guid.NewGuid().ToString();
            string sCurrentParentGUID = p.GUID;

            // The last piece takes only the characters left, so the pieces together rebuild the
            // value exactly.
            while (i < x.Length)
            {
                //this logic fucks up the last chunk when it's less than
                //the chunk size so just get the size without having
                //to inspect
                if ((x.Length - i) < ConfigurationRunningValues.PropertyStorageChunkSize)
                    Parts.Add(x.Substring(i, (x.Length - i)));
                else
                    Parts.Add(x.Substring(i, ConfigurationRunningValues.PropertyStorageChunkSize));
                // Advancing by a full chunk each time ends the loop once i passes the end,
                // including after a short last piece.
                i += ConfigurationRunningValues.PropertyStorageChunkSize;
            }

            for (i = 0; i < Parts.Count; i++)
            {
                if ((string)Parts[i] != "")
                {

                    // nx receives the stored text of the part at this sequence and the return
                    // value its key. A key of 0 or less means no such part exists.
                    long rval = this.DAL.FetchPropertyPartKeyValue(p.ID, i, ref nx);
                    if (rval <= 0)
                    {
                        // Part text goes in as taken from p.Value, which the caller has already
                        // quote-doubled when sqlsafe is set.
                        szCommand = "INSERT INTO MetadataParts(Serogate,ParentProperty,PartSequence,MetadataPart,GUID,ParentGUID)" +
                           " VALUES(" + GetNextKey + ", " +
                           p.ID + ", " +
                           i +
                           ", '" +
                           (string)Parts[i] + "','" + sPropertyGUID + "','" + sCurrentParentGUID + "')";
                        sqlstatements.Add(szCommand);

                    }
                    else if (nx != (string)Parts[i])
                    {
                        szCommand = "UPDATE MetadataParts " +
                                    "SET MetadataPart = '" +
                                    (string)Parts[i] +
                                    "' WHERE Serogate = " +
                                    rval +
                                    " AND PartSequence = " +
                                    i;
                        // The property surrogate is added to the filter along with the part
                        // surrogate and sequence.
                        szCommand = szCommand + " AND ParentProperty = " + p.ID;
                        sqlstatements.Add(szCommand);

                    }
                }
            }
            return sqlstatements;
        }
        /// <summary>
        /// Writes one property straight away. It doubles quotes when sqlsafe is set and looks for
        /// an existing row; mapping types also match on value. It updates that row when the stored
        /// value differs or the row is flagged deleted, or inserts a new row with a key from
        /// GetNextKey. A long non-mapping value is written to MetadataParts first, and the row
        /// stores "Long Text Data". ForceChecksum only affects new rows: when false they keep
        /// whatever checksums the property already has. Returns the property surrogate, or 0 after
        /// a logged failure.
        /// </summary>
        public long UpdateMetadataProperty(Property oProperty, bool sqlsafe, bool ForceChecksum = true)
        {
            if (oProperty.ParentObject == 298621662 && oProperty.Name == "Component Source Column")
                Debug.Print("");
            string szCommand = string.Empty;
            try
            {
                if (sqlsafe)
                    oProperty.Value = oProperty.Value.Replace("'", "''");
                // szStoredValue is what the row holds. The full value stays in oProperty.Value
                // until the parts are written.
                string szStoredValue = oProperty.Value;
                if (oProperty.PropertyType != PropertyTypes.SourceMapping && oProperty.PropertyType != PropertyTypes.TargetMapping &&
                    oProperty.Value.Length > ConfigurationRunningValues.PropertyStorageChunkSize)
                    szStoredValue = "Long Text Data";

                string szCheck;
                // As in UpdateMetadataProperties, mapping types include the value in the match and
                // other types do not.
                if (oProperty.PropertyType == PropertyTypes.SourceMapping || oProperty.PropertyType == PropertyTypes.TargetMapping)
                {
                    szCheck =
                        "select * from MetadataProperties " +
                        "Where ParentObject = " + oProperty.ParentObject +
                        " AND PropertyName = '" + SqlText(oProperty.Name) +
                        "' AND PropertyType = '" + (int)oProperty.PropertyType +
                        "' AND PropertyValue = '" + oProperty.Value + "'";
                }
                else
                {
                    szCheck = "select * from MetadataProperties Where ParentObject = " + oProperty.ParentObject + " AND PropertyName = '" + SqlText(oProperty.Name) + "' AND PropertyType = '" + (int)oProperty.PropertyType + "'";
                }


                DataSet values = SqlOLEDBHelper.ExecuteDataset(
                        ConfigurationRunningValues.RepositoryConnectionString,
                        CommandType.Text,
                        szCheck);

                if (values.Tables[0].Rows.Count > 0)
                {
                    // The first matching row supplies the surrogate and the GUID.
                    oProperty.ID = Convert.ToInt32(values.Tables[0].Rows[0]["Serogate"]);
                    oProperty.GUID = (((values.Tables[0].Rows[0]["GUID"].ToString()).Trim()) == null) ? System.Guid.NewGuid().ToString() : (values.Tables[0].Rows[0]["GUID"].ToString()).Trim();
                    oProperty.Checksum = oProperty.ToChecksum();
                    oProperty.ValueChecksum = oProperty.ToValueChecksum();


                    // A row is rewritten when its value text differs or its Deleted column is not
                    // "0", which also restores a soft-deleted property.
                    if (values.Tables[0].Rows[0]["PropertyValue"].ToString() != oProperty.Value ||
                        values.Tables[0].Rows[0]["Deleted"].ToString() != "0")
                    {

                        szCommand = "UPDATE MetadataProperties SET PropertyValue = '" + szStoredValue +
                                    "', ChangedBy = '" + CURRENT_USER_NAME + "', LastUpdated = '" +
                                    DateTime.Now.ToString() + "' , Checksum='" + oProperty.Checksum + "' , ValueChecksum='" + oProperty.ValueChecksum
                                    + "' , Deleted = '0' WHERE Serogate = " + oProperty.ID;

                    }

                }
                else
                {

                    // A new row takes its surrogate from GetNextKey and gets a fresh GUID.
                    oProperty.ID = GetNextKey;
                    oProperty.GUID = System.Guid.NewGuid().ToString();
                    // A missing parent GUID is looked up from the parent object's surrogate.
                    if (null == oProperty.ParentGUID)
                        oProperty.ParentGUID = DAL.FetchMetadataObjectGUID(oProperty.ParentObject);
                    if (ForceChecksum)
                    {
                        oProperty.Checksum = oProperty.ToChecksum();
                        oProperty.ValueChecksum = oProperty.ToValueChecksum();
                    }
                    szCommand =
                        "INSERT INTO MetadataProperties(Serogate,ParentObject,PropertyName,PropertyValue,PropertyType,ChangedBy,LastUpdated,GUID,ParentGUID,Deleted,Checksum,ValueChecksum) " +
                         "VALUES(" +
                         oProperty.ID +
                         ", " +
                         oProperty.ParentObject +
                         ", '" +
                         SqlText(oProperty.Name) +
                         "', '" +
                         szStoredValue +
                         "', " +
                         (int)oProperty.PropertyType +
                         ", '" +
                         CURRENT_USER_NAME + "', '" +
                         DateTime.Now.ToString() +
                         "','" +
                         oProperty.GUID +
                         "','" +
                         oProperty.ParentGUID + "', '0','" + oProperty.Checksum + "','" + oProperty.ValueChecksum + "' )";
                }

                //if the property is too long - split it into chuncks.
                if (oProperty.PropertyType != PropertyTypes.SourceMapping && oProperty.PropertyType != PropertyTypes.TargetMapping)
                {
                    // Parts are written here, before the property row itself is executed below.
                    if (oProperty.Value.Length > ConfigurationRunningValues.PropertyStorageChunkSize)
                    {
                        UpdateMetadataPropertyParts(oProperty.ID, oProperty.Value, oProperty.GUID, sqlsafe);

                        // Once the parts are stored, the property's Value is replaced by the
                        // marker text, so callers see the marker rather than the long value.
                        oProperty.Value = "Long Text Data";
                    }
                }


                if (szCommand.Length > 0)
                    SqlOLEDBHelper.ExecuteNonQ(
                        szCommand,
                        ConfigurationRunningValues.RepositoryConnectionString);

                return oProperty.ID;
            }
            catch (Exception e)
            {
                // Failures are logged and 0 is returned; parts written before the failure remain.
                CriticalErrorHandler(e, "Repository.UpdateProperty");
                return 0;
            }

        }
        /// <summary>
        /// Same chunking and comparison as UpdateMetadataPropertyPartsSQLSerializer, but each
        /// statement runs at once. A failure on one part is logged and the remaining parts are
        /// still processed. Always returns true.
        /// </summary>
        private bool UpdateMetadataPropertyParts(
            long PropertyKey, string PropertyValue, string PropertyGUID, bool sqlsafe)
        {
            ArrayList Parts = new ArrayList();
            int i = 0;
            string x = PropertyValue;
            string szCommand = "";
            string nextPart = "";
            string sPropertyGUID = System.Guid.NewGuid().ToString();
            string sCurrentParentGUID = PropertyGUID;

            while (i < x.Length)
            {
                //this logic fucks up the last chunk when it's less than
                //the chunk size so just get the size without having
                //to inspect
                if ((x.Length - i) < ConfigurationRunningValues.PropertyStorageChunkSize)
                    Parts.Add(x.Substring(i, (x.Length - i)));
                else
                    Parts.Add(x.Substring(i, ConfigurationRunningValues.PropertyStorageChunkSize));
                i += ConfigurationRunningValues.PropertyStorageChunkSize;
            }

            for (i = 0; i < Parts.Count; i++)
            {
                if ((string)Parts[i] != "")
                {

                    // Returns the stored key for this sequence and fills nextPart with its text.
                    long rval = this.DAL.FetchPropertyPartKeyValue(PropertyKey, i, ref nextPart);
                    if (rval <= 0)
                    {
                        szCommand = "INSERT INTO MetadataParts(Serogate,ParentProperty,PartSequence,MetadataPart,GUID,ParentGUID)" +
                           " VALUES(" + GetNextKey + ", " +
                           PropertyKey + ", " +
                           i +
                           ", '" +
                           (string)Parts[i] + "','" + sPropertyGUID + "','" + sCurrentParentGUID + "')";



                    }
                    else if (nextPart != (string)Parts[i])
                    {
                        szCommand = "UPDATE MetadataParts " +
                                    "SET MetadataPart = '" +
                                    (string)Parts[i] +
                                    "' WHERE Serogate = " +
                                    rval +
                                    " AND PartSequence = " +
                                    i;
                        szCommand = szCommand + " AND ParentProperty = " + PropertyKey;

                    }
                    try
                    {
                        if (szCommand.Length > 0)
                            SqlOLEDBHelper.ExecuteNonQ(
                                szCommand,
                                ConfigurationRunningValues.RepositoryConnectionString);
                    }
                    catch (Exception e1)
                    {
                        CriticalErrorHandler(e1, e1.TargetSite.ToString());
                    }
                }
            }
            return true;
        }
        #endregion Update_Singular

        #region Update

        /// <summary>
        /// Makes sure the category exists, creating it through UpdateCategory when its ID is below
        /// 1, then upserts the type. When the type ID is positive it records a domain mapping
        /// between the category and the type. Returns the type's ObjectTypeId.
        /// </summary>
        public long UpdateObjectType(ObjectType ot, Category Category)
        {
            long CategoryId = Category.ID;
            if (Category.ID < 1)
                CategoryId = this.UpdateCategory(Category);
            {
                long objtype_id = this.UpdateObjectType(ot);
                // A type ID of 0 or less means the upsert produced no usable type, so no mapping
                // is written.
                if (objtype_id > 0)
                {
                    long ret = this.UpdateDomainMap(new ILDomainMap(CategoryId, Category.Name, objtype_id, DomainMappingTypes.ObjectType));
                }
                return objtype_id;
            }
        }

        /// <summary>
        /// Assigns the given GUID to the type, then runs the single-argument upsert.
        /// </summary>
        public long UpdateObjectType(ObjectType ot, Category Category, string GUID)
        {
            ot.GUID = GUID;
            return this.UpdateObjectType(ot);
        }
        /// <summary>
        /// Upserts an object type, found by ObjectTypeId when ot.ID is positive and by name
        /// otherwise. An existing row keeps its name and ID; its parent and child flags,
        /// description, audit columns and GUID are refreshed. A new row takes a surrogate from
        /// GetNextKey and an ObjectTypeId from GetNewTypeID. When the type has a parent, the
        /// hierarchy link is ensured. Returns ObjectTypeId, not the surrogate.
        /// </summary>
        public long UpdateObjectType(ObjectType ot)
        {
            string szCommand = "";
            string szObjectTypeDescription = String.Empty;
            long ExistingTypeKey = 0;

            long ObjectTypeId = ot.ID;
            // The type's audit values are overwritten with the current time and user before they
            // go into the statement.
            ot.LastUpdated = System.DateTime.Now.ToString();
            ot.ChangedBy = this.CURRENT_USER_NAME;
            ObjectType ExistingObjectType;
            if (ot.ID > 0)
                ExistingObjectType = this.GetObjectType(ot.ID);
            else
                ExistingObjectType = this.GetObjectType(ot.Name);
            // OrganicKey is the row surrogate used in the update's WHERE clause; ID is the
            // ObjectTypeId returned to callers.
            ExistingTypeKey = (null == ExistingObjectType) ? 0 : ExistingObjectType.OrganicKey;
            ObjectTypeId = (null == ExistingObjectType) ? 0 : ExistingObjectType.ID;

            // GUIDs shorter than 2 characters count as missing. A stored GUID of 2 or more
            // characters wins over the one passed in.
            if (null == ot.GUID || ot.GUID.Length < 2)
                ot.GUID = System.Guid.NewGuid().ToString();
            if ((null != ExistingObjectType) && (null != ExistingObjectType.GUID))
            {
                ot.GUID = (ExistingObjectType.GUID.Length < 2) ? ot.GUID : ExistingObjectType.GUID;
            }
            // The parent GUID is looked up from the parent type ID when missing.
            if (null == ot.ParentGUID)
            {
                ot.ParentGUID = DAL.FetchObjectTypeGUID(ot.ParentId);
            }
            // Description is cut to 512 characters; a null or empty description is stored as empty
            // text.
            if (!String.IsNullOrEmpty(ot.MetadataDescription))
                szObjectTypeDescription =
                        ot.MetadataDescription.Length > 512 ?
                        ot.MetadataDescription.Substring(0, 512) :
                        ot.MetadataDescription;


            if (ExistingTypeKey > 0)
            {
                szCommand =
                        "UPDATE ObjectTypes SET HasParent=" +
                        Convert.ToInt32(ot.HasParent) +
                        ", HasChildren=" +
                        Convert.ToInt32(ot.HasChildren) +
                        ", MetadataDescription='" +
                        SqlText(szObjectTypeDescription) +
                        "',Deleted='0', LastUpdated='" +
                        ot.LastUpdated + "', ChangedBy='" +
                        SqlText(ot.ChangedBy) + "', GUID='" +
                        SqlText(ot.GUID) +
                        "' WHERE Serogate=" +
                        ExistingTypeKey;

            }
            else
            {
                ExistingTypeKey = GetNextKey;
                // New type IDs are the highest existing ObjectTypeId plus one.
                ObjectTypeId = this.GetNewTypeID();
                szCommand =
                        "INSERT INTO  ObjectTypes (Serogate, ObjectTypeId, ObjectType, HasParent, HasChildren, MetadataDescription,Deleted,LastUpdated,ChangedBy,GUID) " +
                            "VALUES(" +
                            ExistingTypeKey +
                            " , " +
                            ObjectTypeId +
                            " , '" +
                            SqlText(ot.Name) +
                            "', " +
                            Convert.ToInt32(ot.HasParent) +
                            " , " +
                            Convert.ToInt32(ot.HasChildren) +
                            " , '" +
                            SqlText(szObjectTypeDescription) +
                            "','0','" + ot.LastUpdated + "', '" + SqlText(ot.ChangedBy) + "','" + SqlText(ot.GUID) + "')";
            }

            SqlOLEDBHelper.ExecuteNonQ(
                szCommand,
                ConfigurationRunningValues.RepositoryConnectionString);

            //handle relationships
            if (ot.HasParent && ot.ParentId > 0)
                this.UpdateTypeHierarchy(ot.ParentId, ObjectTypeId, ot.ParentGUID);

            return ObjectTypeId;
        }
        /// <summary>
        /// Convenience upsert by name only. An existing type with that name is refreshed, and
        /// otherwise a new type with default settings is created.
        /// </summary>
        public long UpdateObjectType(string ObjectTypeName)
        {
            ObjectType ot = new ObjectType();
            ot.Name = ObjectTypeName;
            return UpdateObjectType(ot);
        }

        /// <summary>
        /// Same as the name-only upsert, with a description added.
        /// </summary>
        public long UpdateObjectType(string ObjectTypeName, string ObjectTypeDescription)
        {
            ObjectType ot = new ObjectType();
            ot.Name = ObjectTypeName;
            ot.MetadataDescription = ObjectTypeDescription;
            return UpdateObjectType(ot);
        }


        /// <summary>
        /// Upserts a custom property definition keyed by parent object type and property name.
        /// Valid values are joined with semicolons, so {"Low", "High"} is stored as "Low;High". A
        /// new GUID is generated on every call and written on update as well. Returns the
        /// definition's surrogate.
        /// </summary>
        public long UpdateObjectTypeProperty(CustomProperty oProperty)
        {
            long ExistingPropertyKey = this.DAL.FetchCustomPropertyKey(oProperty.ParentObjectType, oProperty.Name);
            string szCommand;
            // The required flag is stored as '1' or '0'.
            string bPropertyRequired = oProperty.ValueRequired == true ? "1" : "0";
            string sGUID = System.Guid.NewGuid().ToString();
            if (ExistingPropertyKey > 0)
            {
                szCommand =
                    "UPDATE ObjectTypeProperties Set " +
                    "PropertyRequired='" +
                    bPropertyRequired +
                    "',ValidValues='" +
                    SqlText(string.Join(";", oProperty.ValidValues)) +
                    "',MetadataPropertyDescription='" +
                    SqlText(oProperty.MetadataDescription) +
                    "',InputMask='" +
                    SqlText(oProperty.InputMask.ToString()) +
                    "',CustomPropertyType=" +
                    Convert.ToInt32(oProperty.CustomPropertyType) +
                    ",DomainMappingType=" +
                    Convert.ToInt32(oProperty.DomainMappingType) +
                    ",GUID='" + sGUID +
                    "',Ordinal=" + oProperty.Ordinal +
                    ",Deleted = '0' " +
                    "WHERE Serogate=" +
                    ExistingPropertyKey;
            }
            else
            {
                // A new definition takes its surrogate from GetNextKey.
                ExistingPropertyKey = GetNextKey;
                szCommand =
                "INSERT INTO  ObjectTypeProperties (Serogate, ParentObjectType, PropertyName, PropertyRequired,ValidValues, Deleted,MetadataPropertyDescription,InputMask,CustomPropertyType,DomainMappingType,GUID,Ordinal) " +
                "VALUES(" + ExistingPropertyKey + " , " + oProperty.ParentObjectType + " , '" +
                SqlText(oProperty.Name) + "','" + bPropertyRequired + "','" + SqlText(string.Join(";", oProperty.ValidValues)) + "','0','" +
                SqlText(oProperty.MetadataDescription) + "','" + SqlText(Convert.ToString(oProperty.InputMask)) + "'," + Convert.ToInt32(oProperty.CustomPropertyType) +
                "," + Convert.ToInt32(oProperty.DomainMappingType) + ",'" + sGUID + "'," + oProperty.Ordinal + ")";

            }

            SqlOLEDBHelper.ExecuteNonQ(
                szCommand,
                ConfigurationRunningValues.RepositoryConnectionString);

            return ExistingPropertyKey;
        }

        /// <summary>
        /// Inserts a lineage category when no non-deleted category with that name exists. A
        /// soft-deleted category of the same name does not count, so another row is added. An
        /// existing active category is not changed.
        /// </summary>
        public void UpdateLineageCategory(string LineageCategoryName, string Description)
        {
            LineageCategory Exisiting = this.GetLineageCategory(LineageCategoryName, new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted));
            string szCommand = "";
            if (null == Exisiting)
            {
                // The row gets a key from GetNextKey, the current user and time, and a fresh GUID.
                szCommand = "INSERT INTO LineageCategory (Serogate, LineageCategory, LineageCategoryMetadataDescription, ChangedBy,LastUpdated,Deleted,GUID) " +
                            "VALUES(" + GetNextKey + ",'" +
                            SqlText(LineageCategoryName) + "','" + SqlText(Description) + "' , '" + CURRENT_USER_NAME + "' ,'" + DateTime.Now.ToString() + "', '0','" + Guid.NewGuid() + "'    )";
                try
                {
                    SqlOLEDBHelper.ExecuteNonQ(
                        szCommand,
                        ConfigurationRunningValues.RepositoryConnectionString);
                }
                catch (Exception e)
                {
                    CriticalErrorHandler(e, "Repository.UpdateLineageCategory");
                }
            }
        }
        #endregion Update

        #region change_object_history
        /// <summary>
        /// Records a snapshot of an object and its properties in MetadataOrganicHistory. It writes
        /// one row for the object itself (PropertyName "BaseObject", the object's name as value,
        /// property type 0) keyed by a snapshot key. It then writes one row per property, each with
        /// its own snapshot key and with IndexKey set to the object row's key, which ties the
        /// snapshot together. Returns the object row's key, or 0 if the whole block fails; a
        /// failing property row is logged and skipped.
        /// </summary>
        public long SubmitChangeObject(MetadataObject oMetadataObject, ChangeInfo.ChangeStatus ChangeStatus)
        {
            // The snapshot's timestamp is the object's LastUpdated text.
            oMetadataObject.Change_Info.TimeStamp = oMetadataObject.LastUpdated;
            // The object row takes its key from the snapshot counter, not from Serogates.
            long ExistingMetaRowKey = GetNextSnapshotKey;
            string szPropertyName = "BaseObject";
            string szPropertyValue = oMetadataObject.Name;
            long iPropertyType = 0;
            string szPropertyType = "ORGANIC_OBJECT";
            oMetadataObject.Change_Info.Status = ChangeStatus;
            // Change flags are normalized to "1" or "0"; anything other than "1" becomes "0".
            oMetadataObject.Change_Info.DeletedItem = oMetadataObject.Deleted == true ? "1" : "0";
            oMetadataObject.Change_Info.NewItem = oMetadataObject.Change_Info.NewItem == "1" ? "1" : "0";
            oMetadataObject.Change_Info.ChangedItem = oMetadataObject.Change_Info.ChangedItem == "1" ? "1" : "0";
            string szCommand = "";
            // RowGUID is computed with Encryption.HexedSHA1 over the identifying fields: ID,
            // source, catalog, name, parent, type and parent ID. It depends only on identity, so
            // the same object gives the same value in every snapshot.
            string szCheckSum = "";
            szCheckSum += oMetadataObject.ID;
            szCheckSum += oMetadataObject.MetadataSource;
            szCheckSum += oMetadataObject.MetadataCatalog;
            szCheckSum += oMetadataObject.Name;
            szCheckSum += oMetadataObject.Parent;
            szCheckSum += oMetadataObject.ObjectTypeID;
            szCheckSum += oMetadataObject.ParentId;
            oMetadataObject.Change_Info.GUID = SydeVel.Security.Encryption.HexedSHA1(szCheckSum);

            // CheckSum adds the description, the comments and the base-object property fields, so
            // it changes when the content changes.
            szCheckSum = "";
            szCheckSum += oMetadataObject.ID;
            szCheckSum += oMetadataObject.MetadataSource;
            szCheckSum += oMetadataObject.MetadataCatalog;
            szCheckSum += oMetadataObject.Name;
            szCheckSum += oMetadataObject.Description;
            szCheckSum += oMetadataObject.Comments;
            szCheckSum += oMetadataObject.Parent;
            szCheckSum += oMetadataObject.ObjectTypeID;
            szCheckSum += oMetadataObject.ParentId;
            szCheckSum += szPropertyName;
            szCheckSum += szPropertyValue;
            szCheckSum += iPropertyType;
            oMetadataObject.Change_Info.CheckSum = SydeVel.Security.Encryption.HexedSHA1(szCheckSum);
            try
            {
                // Serogate and IndexKey are both the object row's snapshot key, and PropertyKey is
                // 0. OrganicKey carries the live object's ID.
                szCommand =

                        "INSERT INTO  MetadataOrganicHistory (Serogate, MetadataCatalog, MetadataSource, ObjectName, Description, Comments, Parent, ObjectType,ObjectTypeName,ObjectLastUpdated,ObjectChangedBy,ParentID,GUID,PropertyType,PropertyTypeName,PropertyValue,PropertyName,PropertyKey,IndexKey,ChangeComments,OrganicKey,Deleted,New,Changed,RowGUID,szCheckSum,TimeStamp,CMStatus) " +
                        "VALUES(" +
                            ExistingMetaRowKey + ", '" +
                            SqlText(oMetadataObject.MetadataCatalog) + "'," +
                            "'" + SqlText(oMetadataObject.MetadataSource) + "', " +
                            "'" + SqlText(oMetadataObject.Name) + "', " +
                            "'" + oMetadataObject.Description.Replace("'", "''") + "'," +
                            "'" + oMetadataObject.Comments.Replace("'", "''") + "', " +
                            "'" + oMetadataObject.Parent.Replace("'", "") + "', " +
                            oMetadataObject.ObjectTypeID + ",'" +
                            SqlText(GetObjectTypeDescription(oMetadataObject.ObjectTypeID)) + "', '" +
                            oMetadataObject.LastUpdated + "', " +
                            "'" + SqlText(oMetadataObject.ChangedBy) + "', " +
                            oMetadataObject.ParentId + "," +
                            "'" + SqlText(oMetadataObject.GUID) + "'," +
                            iPropertyType + ",'" +
                            szPropertyType + "','" +
                            SqlText(szPropertyValue) + "','" +
                            SqlText(szPropertyName) + "'," +
                            0 + "," +
                            ExistingMetaRowKey +
                            ",'" +
                            SqlText(oMetadataObject.Change_Info.ChangeComments) + "'," +
                            oMetadataObject.ID + ",'" +
                            oMetadataObject.Change_Info.DeletedItem + "','" +
                            oMetadataObject.Change_Info.NewItem + "','" +
                            oMetadataObject.Change_Info.ChangedItem + "','" +
                            oMetadataObject.Change_Info.GUID + "','" +
                            oMetadataObject.Change_Info.CheckSum + "','" +
                            oMetadataObject.Change_Info.TimeStamp + "'," +
                            Convert.ToInt32(oMetadataObject.Change_Info.Status) +
                            ")";

                // The object row and its property rows are written under the instance lock, so one
                // snapshot is not interleaved with another from this instance.
                lock (this)
                {
                    if (szCommand.Length > 0)
                        SqlOLEDBHelper.ExecuteNonQ(
                            szCommand,
                            ConfigurationRunningValues.RepositoryConnectionString);
                    // Body is a property, but isn't counted as such in the display, 
                    //so it doesn't appear in _PropertiesCollection,  add it to count
                    if (oMetadataObject.Body != null &&
                        oMetadataObject.Body.Trim().Length > 0)
                        oMetadataObject.PropertyCollection.Add(new Property(
                                                    "Metadata-Body",
                                                    oMetadataObject.Body.Replace("'", "''"),
                                                    PropertyTypes.MetadataBody));

                    try
                    {
                        if (oMetadataObject.PropertyCollection.Count > 0)
                        {
                            foreach (Property obj in oMetadataObject.PropertyCollection)
                            {
                                try
                                {
                                    szCheckSum += oMetadataObject.ID;
                                    szCheckSum += oMetadataObject.MetadataSource;
                                    szCheckSum += oMetadataObject.MetadataCatalog;
                                    szCheckSum += oMetadataObject.Name;
                                    szCheckSum += oMetadataObject.Parent;
                                    szCheckSum += oMetadataObject.ObjectTypeID;
                                    szCheckSum += oMetadataObject.ParentId;
                                    obj.Change_Info.GUID = SydeVel.Security.Encryption.HexedSHA1(szCheckSum);

                                    szCheckSum = "";
                                    szCheckSum += oMetadataObject.ID;
                                    szCheckSum += oMetadataObject.MetadataSource;
                                    szCheckSum += oMetadataObject.MetadataCatalog;
                                    szCheckSum += oMetadataObject.Name;
                                    szCheckSum += oMetadataObject.Parent;
                                    szCheckSum += oMetadataObject.ObjectTypeID;
                                    szCheckSum += oMetadataObject.ParentId;
                                    szCheckSum += obj.Name;
                                    szCheckSum += obj.Value;
                                    szCheckSum += obj.PropertyType;
                                    obj.Change_Info.CheckSum = SydeVel.Security.Encryption.HexedSHA1(szCheckSum);


                                    szPropertyName = obj.Name;
                                    // Property values longer than 4000 characters are cut in the
                                    // history row.
                                    szPropertyValue = obj.Value.Length > 4000 ? obj.Value.Substring(0, 4000) : obj.Value;
                                    iPropertyType = Convert.ToInt32(obj.PropertyType);
                                    szPropertyType = obj.PropertyType.ToString();
                                    obj.Change_Info.Status = ChangeStatus;
                                    obj.Change_Info.DeletedItem = obj.Deleted == true ? "1" : "0";
                                    obj.Change_Info.NewItem = obj.Change_Info.NewItem == "1" ? "1" : "0";
                                    obj.Change_Info.ChangedItem = obj.Change_Info.ChangedItem == "1" ? "1" : "0";
                                    // Property rows share the object's timestamp and status, so
                                    // they group with their object row.
                                    obj.Change_Info.TimeStamp = oMetadataObject.Change_Info.TimeStamp;
                                    // Each property row takes a fresh snapshot key, and its
                                    // IndexKey points at the object row.
                                    szCommand =
                                     "INSERT INTO  MetadataOrganicHistory (Serogate, MetadataCatalog, MetadataSource, ObjectName, Description, Comments, Parent, ObjectType,ObjectTypeName,ObjectLastUpdated,ObjectChangedBy,ParentID,GUID,PropertyType,PropertyTypeName,PropertyValue,PropertyName,PropertyKey,IndexKey,ChangeComments,OrganicKey,Deleted,New,Changed,RowGUID,szCheckSum,TimeStamp,CMStatus) " +
                                     "VALUES(" +
                                     GetNextSnapshotKey + ", '" + SqlText(oMetadataObject.MetadataCatalog) + "','" +
                           SqlText(oMetadataObject.MetadataSource) + "', " +
                           "'" + SqlText(oMetadataObject.Name) + "', " +
                           "'" + oMetadataObject.Description.Replace("'", "''") + "'," +
                           "'" + oMetadataObject.Comments.Replace("'", "''") + "', " +
                           "'" + oMetadataObject.Parent.Replace("'", "") + "', " +
                           oMetadataObject.ObjectTypeID + ",'" +
                           SqlText(GetObjectTypeDescription(oMetadataObject.ObjectTypeID)) + "', '" +
                           oMetadataObject.LastUpdated + "', " +
                           "'" + SqlText(oMetadataObject.ChangedBy) + "', " +
                           oMetadataObject.ParentId + "," +
                           "'" + SqlText(obj.GUID) + "'," +
                           iPropertyType + ",'" +
                           szPropertyType + "','" +
                           szPropertyValue + "','" +
                           SqlText(szPropertyName) + "'," +
                           obj.ID + "," +
                           ExistingMetaRowKey +
                           ",'" +
                           SqlText(obj.Change_Info.ChangeComments) + "'," +
                           oMetadataObject.ID + ",'" +
                           obj.Change_Info.DeletedItem + "','" +
                           obj.Change_Info.NewItem + "','" +
                           obj.Change_Info.ChangedItem + "','" +
                           obj.Change_Info.GUID + "','" +
                           obj.Change_Info.CheckSum + "','" +
                           obj.Change_Info.TimeStamp + "'," +
                           Convert.ToInt32(oMetadataObject.Change_Info.Status) +
                           ")";
                                    if (szCommand.Length > 0)
                                        SqlOLEDBHelper.ExecuteNonQ(
                                            szCommand,
                                            ConfigurationRunningValues.RepositoryConnectionString);
                                }
                                catch (Exception e)
                                {
                                    // One failing property is logged and the rest are still
                                    // written.
                                    FileSystem.Write(389798, e.Message, "Create Property History");
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        FileSystem.Write(234242, e.Message.ToString().Replace(",", " ").Substring(0, Math.Min(50, e.Message.Length)), "Create Object History");
                    }
                }
                // The object row's key identifies this snapshot for GetPropertiesFromHistory.
                return ExistingMetaRowKey;
            }
            catch (Exception e)
            {
                FileSystem.Write(234242, e.Message.ToString().Replace(",", " ").Substring(0, Math.Min(50, e.Message.Length)), "Create Object History Block");
                return 0;
            }

        }

        #endregion change_object_history

        #region rename_operations
        /// <summary>
        /// Renames the type and the type name copied into each organic object of that type. The two
        /// statements run separately on the instance dbManager, so if the second fails the first
        /// stays applied. Returns false after logging.
        /// </summary>
        public bool RenameObjectType(ObjectType oType, string NewName)
        {
            try
            {
                dbManager.ExecuteNonQuery(
                CommandType.Text,
                "Update ObjectTypes Set ObjectType='" + SqlText(NewName) + "' Where ObjectTypeId=" + oType.ID);
                dbManager.ExecuteNonQuery(
                CommandType.Text,
                "Update MetadataOrganicObjects Set ObjectTypeName='" + SqlText(NewName) + "' Where ObjectType=" + oType.ID);

                return true;
            }
            catch (Exception e)
            {
                CriticalErrorHandler(e, "Repository.RenameObjectType");
                return false;
            }
        }
        /// <summary>
        /// Renames one category row. DomainMap rows keep their own DomainName text.
        /// </summary>
        public bool RenameCategory(Category oCategory, string NewName)
        {
            try
            {
                dbManager.ExecuteNonQuery(
                CommandType.Text,
                "Update Categories Set CategoryName='" + SqlText(NewName) + "' Where CategoryId=" + oCategory.ID);


                return true;
            }
            catch (Exception e)
            {
                CriticalErrorHandler(e, "Repository.RenameCategory");
                return false;
            }
        }
        /// <summary>
        /// Renames the source by surrogate, then updates the source name copied into its catalogs
        /// and objects. Those are matched by the old name taken from oSource.Name, so that must
        /// still hold the name before the rename. Each statement runs on its own; false after a
        /// logged failure.
        /// </summary>
        public bool RenameMetadataSource(MetadataSource oSource, string NewName)
        {
            try
            {
                dbManager.ExecuteNonQuery(
                CommandType.Text,
                "Update MetadataSources Set MetadataSource='" + SqlText(NewName) + "' Where serogate=" + oSource.ID);
                dbManager.ExecuteNonQuery(
                CommandType.Text,
                "Update MetadataCatalogs Set MetadataSource='" + SqlText(NewName) + "' Where MetadataSource='" + SqlText(oSource.Name) + "'");
                dbManager.ExecuteNonQuery(
                CommandType.Text,
                "Update MetadataOrganicObjects Set MetadataSource='" + SqlText(NewName) + "' Where MetadataSource='" + SqlText(oSource.Name) + "'");
                return true;
            }
            catch (Exception e)
            {
                CriticalErrorHandler(e, "Repository.RenameMetadataSource");
                return false;
            }
        }
        /// <summary>
        /// Renames the catalog by surrogate, then the objects carrying the old catalog name. It
        /// then renames the Parent text of top-level objects within the source (ParentId 1, 0 or
        /// null) whose Parent is the catalog name. The second statement matches by catalog name
        /// alone, not by source.
        /// </summary>
        public bool RenameMetadataCatalog(Catalog oCatalog, string NewName)
        {
            try
            {
                dbManager.ExecuteNonQuery(
                CommandType.Text,
                "Update MetadataCatalogs Set MetadataCatalog='" + SqlText(NewName) + "' Where serogate=" + oCatalog.ID);
                dbManager.ExecuteNonQuery(
                CommandType.Text,
                "Update MetadataOrganicObjects Set MetadataCatalog='" + SqlText(NewName) + "' Where MetadataCatalog='" + SqlText(oCatalog.Name) + "'");
                dbManager.ExecuteNonQuery(
                CommandType.Text,
                "Update MetadataOrganicObjects Set Parent='" + SqlText(NewName) + "' Where Parent='" + SqlText(oCatalog.Name) + "' AND (ParentId=1 OR ParentId is NULL OR ParentId=0) AND MetadataSource='" + SqlText(oCatalog.MetadataSourceName) + "'");
                return true;
            }
            catch (Exception e)
            {
                CriticalErrorHandler(e, "Repository.RenameMetadataCatalog");
                return false;
            }
        }
        /// <summary>
        /// Renames the object, then rewrites the Parent text of its direct children, found by
        /// ParentId and the old name.
        /// </summary>
        public bool RenameObject(MetadataObject oobject, string NewName)
        {
            try
            {
                dbManager.ExecuteNonQuery(
                CommandType.Text,
                "Update MetadataOrganicobjects Set ObjectName='" + SqlText(NewName) + "' Where serogate=" + oobject.ID);
                dbManager.ExecuteNonQuery(
                CommandType.Text,
                "Update MetadataOrganicObjects Set Parent='" + SqlText(NewName) + "' Where Parent='" + SqlText(oobject.Name) + "' AND " +
                " ParentId=" + oobject.ID);
                return true;
            }
            catch (Exception e)
            {
                CriticalErrorHandler(e, "Repository.RenameObject");
                return false;
            }
        }
        #endregion



        /// <summary>
        /// writes any critical errors to a log file
        /// </summary>
        /// <param name="e">the source exception</param>
        private void CriticalErrorHandler(Exception e, string Source)
        {

            ErrorLogger.WriteError(e);
        }

        /// <summary>
        /// escapes a text value for use inside a quoted SQL literal
        /// </summary>
        private static string SqlText(string value)
        {
            // Null becomes empty text and each single quote is doubled, so "it's" becomes "it''s"
            // inside a quoted literal.
            return value == null ? "" : value.Replace("'", "''");
        }

        #region engineEntry_Management

        public void DbManagerResults()
        {
            IDBManager dbManager = new DBManager(DataProvider.OleDb);
            dbManager.ConnectionString = ConfigurationRunningValues.RepositoryConnectionString;

            try
            {
                dbManager.Open();

                DataSet ds = dbManager.ExecuteDataSet(
                CommandType.Text,
                "Select * from ObjectTypes ");
                if (ds.Tables[0].Rows.Count > 0)
                {

                }
            }
            catch (Exception)
            {}
            finally { dbManager.Dispose(); }
        }
        /// <summary>
        /// gets the objects matching a keyword search
        /// </summary>
        /// <param name="keyword">a keyword to search for</param>
        /// <returns>a MetadataObjects collection</returns>
        public MetadataObjects GetObjectsByKeywordSearch(string keyword)
        {


            // Matches the keyword as a substring of object name, property name, description,
            // comments, property value or part text in MetadataMasterView, leaving out deleted
            // objects. Any % or _ in the keyword acts as a LIKE wildcard.
            string szCommand =
                    "SELECT Serogate,ObjectName,MetadataSource,MetadataCatalog,ObjectType,ObjectTypeName,Description,Comments,Parent,ParentId,Guid,ParentGuid,LastUpdated,ChangedBy,ObjectDeleted from MetadataMasterView " +
                    "where (ObjectName like '%" + SqlText(keyword) + "%' OR PropertyName like '%" + SqlText(keyword) + "%' OR Description like '%" + SqlText(keyword) +
                    "%' or Comments  like '%" + SqlText(keyword) +
                    "%' or PropertyValue like '%" + SqlText(keyword) +
                    "%' or MetadataPart like '%" + SqlText(keyword) +
                    "%') and (" +
                        "ObjectDeleted='0')";

            DataSet ds = SqlOLEDBHelper.ExecuteDataset(
                                                        ConfigurationRunningValues.RepositoryConnectionString,
                                                        CommandType.Text,
                                                        szCommand);

            MetadataObjects Results = new MetadataObjects();

            // Returns null rather than an empty collection when nothing matches.
            if (ds.Tables[0].Rows.Count > 0)
            {

                ORMap.PopulateMetadataObjectsLite(ds, ref Results);
                return Results;
            }
            else
                return null;
        }

        public List<String> GetCrumbs(long id)
        {
            string sql = @"
                WITH MooCTE(KeyCol,ObjectName,ParentId,LEVEL, treepath) AS
                (
                    SELECT Serogate AS KeyCol, ObjectName, parentId, 0 AS LEVEL, CAST(ObjectName AS VARCHAR(1024)
                ) AS treepath	
                FROM MetadataOrganicObjects
                --WHERE GUID='58D984B1-D04C-44C1-BC14-799F18D98E57'
                WHERE Serogate= 12694209     
	            UNION ALL -- and now for the recursive part
	
                SELECT d.Serogate AS deptid, d.ObjectName, d.parentId,
                MooCTE.LEVEL + 1 AS LEVEL,
                CAST(MooCTE.treepath + ' ->  ' +
                CAST(d.ObjectName AS VARCHAR(1024))
                AS VARCHAR(1024)) AS treepath
                FROM MetadataOrganicObjects d
                INNER JOIN MooCTE
                ON MooCTE.parentId= d.Serogate)
                SELECT *
                FROM MooCTE
                ORDER BY LEVEL DESC;
                ";
            return new List<string>();
        }

        public MetadataObject GetMetadataObjectFromProperty(
                long ObjectTypeID,
                string szDataSourceName,
                string szCatalogName,
                string ObjectName,
                string parent,
                long ParentId,
                string PropertyName,
                string PropertyValue,
            PropertyTypes PropertyType)
        {

            // Joins properties to objects and keeps objects that own a property with the given
            // name, value and type at the given source, catalog, type, parent name and parent ID.
            // The first match is returned in lite form, or null.
            string szCommand =
                    "select b.* from metadataProperties a,MetadataOrganicObjects b where a.PropertyValue='" +
                    SqlText(PropertyValue) +
                    "' AND a.PropertyName='" +
                    SqlText(PropertyName) +
                    "' AND a.PropertyType=" +
                    (int)PropertyType +
                    " AND b.MetadataCatalog = '" +
                    SqlText(szCatalogName) + "' AND b.MetadataSource='" +
                    SqlText(szDataSourceName) + "' " +
                    "AND b.objecttype=" +
                    ObjectTypeID +
                    " AND b.Parent='" + SqlText(parent) + "' AND b.Parentid=" +
                    ParentId +
                    " and a.ParentObject=b.Serogate";

            DataSet ds = SqlOLEDBHelper.ExecuteDataset(
                                                        ConfigurationRunningValues.RepositoryConnectionString,
                                                        CommandType.Text,
                                                        szCommand);
            MetadataObject oMetadataObject = new MetadataObject();

            if (ds.Tables[0].Rows.Count > 0)
            {
                ORMap.PopulateMetadataObjectLite(ds.Tables[0].Rows[0], out oMetadataObject);
                return oMetadataObject;
            }
            else
                return null;
        }

        /// <summary>
        /// gets the data dictionary entries for a particular object
        /// </summary>
        /// <param name="ObjectName">an object name</param>
        /// <returns>a DataDictionaryEntry, describing what a particular element type is</returns>
        public DataDictionaryEntry GetDataDictionaryObject(
            string ObjectName, string parent, long typeid)
        {
            // Matches on name, parent and type; the type is compared as a quoted value.
            string szCommand =
                    "select * from MetadataDictionary Where ObjectName = '" +
                    SqlText(ObjectName) + "' And Parent = '" + SqlText(parent) + "' And ObjectType= '" + typeid + "'";

            DataSet ds = SqlOLEDBHelper.ExecuteDataset(
                                                        ConfigurationRunningValues.RepositoryConnectionString,
                                                        CommandType.Text,
                                                        szCommand);
            DataDictionaryEntry oDataDictionaryEntry = new DataDictionaryEntry();
            // Returns null when no entry matches.
            if (ds.Tables[0].Rows.Count > 0)
            {

                ORMap.PopulateOrganicDDObject(
                    ds.Tables[0].Rows[0], out oDataDictionaryEntry);
                return oDataDictionaryEntry;
            }
            else
                return null;
        }
        /// <summary>
        /// gets the data dictionary entries for a particular object
        /// </summary>
        /// <param name="ObjectName">an object name</param>
        /// <returns>a DataDictionaryEntry, describing what a particular element type is</returns>
        public DataDictionaryEntry GetDataDictionaryObject(
            string ObjectName)
        {
            // Matches by name alone; with several entries of one name, the first row returned
            // wins.
            string szCommand =
                "select * from MetadataDictionary Where ObjectName = '" +
                SqlText(ObjectName) + "'";

            DataSet ds = SqlOLEDBHelper.ExecuteDataset(
                                                        ConfigurationRunningValues.RepositoryConnectionString,
                                                        CommandType.Text,
                                                        szCommand);
            DataDictionaryEntry oDataDictionaryEntry = new DataDictionaryEntry();
            if (ds.Tables[0].Rows.Count > 0)
            {

                ORMap.PopulateOrganicDDObject(ds.Tables[0].Rows[0], out oDataDictionaryEntry);
                return oDataDictionaryEntry;
            }
            else
                return null;
        }
        /// <summary>
        /// gets the data dictionary entries for a particular keyword search in the object
        /// name column of the user data dictionary
        /// </summary> 
        /// <param name="keyword">a keyword to search against</param>
        /// <returns>a DataDictionaryCollection with the matches, if any</returns> 
        public DataDictionaryCollection GetDataDictionaryObjectLike(
            string keyword)
        {
            // Always returns a collection, empty when nothing matches, unlike the single-entry
            // lookups, which return null.
            DataDictionaryCollection oDataDictionaryEntrys = new DataDictionaryCollection();
            string szCommand =
                    "select * from MetadataDictionary where ObjectName like '%" + SqlText(keyword) + "%' Order by ObjectName ";

            DataSet ds = SqlOLEDBHelper.ExecuteDataset(
                                                        ConfigurationRunningValues.RepositoryConnectionString,
                                                        CommandType.Text,
                                                        szCommand);

            ORMap.PopulateOrganicDDObjects(ds, ref oDataDictionaryEntrys);
            return oDataDictionaryEntrys;

        }
        /// <summary>
        /// The same search as GetDataDictionaryObjectLike, returned as the raw DataSet.
        /// </summary>
        public DataSet GetDataDictionaryDataSetLike(string keyword)
        {
            string szCommand =
                    "select * from MetadataDictionary where ObjectName like '%" + SqlText(keyword) + "%' Order by ObjectName ";

            DataSet ds = SqlOLEDBHelper.ExecuteDataset(
                                                        ConfigurationRunningValues.RepositoryConnectionString,
                                                        CommandType.Text,
                                                        szCommand);

            return ds;

        }
        /// <summary>
        /// Runs a full query every time the property is read.
        /// </summary>
        public DataDictionaryCollection GetDataDictionary
        {
            get
            {
                DataDictionaryCollection oDataDictionaryEntrys = new DataDictionaryCollection();

                string szCommand = "select * from MetadataDictionary Order by ObjectName";

                DataSet ds = SqlOLEDBHelper.ExecuteDataset(
                ConfigurationRunningValues.RepositoryConnectionString,
                CommandType.Text,
                szCommand);
                ORMap.PopulateOrganicDDObjects(ds, ref oDataDictionaryEntrys);
                return oDataDictionaryEntrys;
            }
        }
        public DataSet GetDataDictionaryDataSet
        {
            get
            {
                string szCommand = "select * from MetadataDictionary Order by ObjectName";

                DataSet ds = SqlOLEDBHelper.ExecuteDataset(
                                                                ConfigurationRunningValues.RepositoryConnectionString,
                                                                CommandType.Text,
                                                                szCommand);
                return ds;
            }
        }
        /// <summary>
        /// Selects exactly the four columns that UpdateDataDictionary reads from each row.
        /// </summary>
        public DataSet GetDataDictionaryDataSetDD()
        {
            string szCommand = "SELECT Serogate,ObjectName,ShortDescription,Comments from MetadataDictionary Order by ObjectName";

            DataSet ds = SqlOLEDBHelper.ExecuteDataset(
                                                            ConfigurationRunningValues.RepositoryConnectionString,
                                                            CommandType.Text,
                                                            szCommand);
            return ds;
        }
        /// <summary>
        /// get the metadata object with the specified serogate
        /// </summary>
        /// <param name="ObjectID">the serogate of the object</param>
        /// <returns>the metadata object from the repository</returns>
        public MetadataObject GetMetadataObject(
            long ObjectID)
        {
            // Full population, deleted objects included; null when the surrogate is unknown. This
            // repository is passed along to the mapper.
            DataSet ds = DAL.FetchMetadataObject(ObjectID);
            MetadataObject mo = new MetadataObject();
            if (ds.Tables[0].Rows.Count > 0)
            {
                this.ORMap.PopulateMetadataObject(ds.Tables[0].Rows[0],
                    out mo,
                    new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.IncludeDeleted),
                    this);
                return mo;
            }
            else
                return null;
        }
        /// <summary>
        /// get the metadata object with the specified GUID
        /// </summary>
        /// <param name="GUID">the GUID of the object</param>
        /// <returns>the metadata object from the repository</returns>
        public MetadataObject GetMetadataObject(
            string GUID)
        {
            // Same as the surrogate lookup, but keyed by GUID.
            DataSet ds = DAL.FetchMetadataObject(GUID);
            MetadataObject mo = new MetadataObject();
            if (ds.Tables[0].Rows.Count > 0)
            {
                this.ORMap.PopulateMetadataObject(ds.Tables[0].Rows[0],
                    out mo,
                    new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.IncludeDeleted),
                    this);
                return mo;
            }
            else
                return null;
        }


        public MetadataObjects GetMetadataObjectsByType(long ObjectTypeID,
        string szDataSourceName, string szCatalogName, string szParent, RepositoryQueryResultArgs QueryResultArgs)
        {
            // Parent ID 0 is passed, so objects are selected by the parent name in szParent.
            DataSet ds = DAL.FetchMetadataObjects(
                ObjectTypeID, szDataSourceName, szCatalogName, szParent, 0, QueryResultArgs);
            MetadataObjects mos = new MetadataObjects();
            this.ORMap.PopulateMetadataObjects(ds, out mos, QueryResultArgs, this);
            return mos;


        }

        /// <summary>
        /// get the metadata object that matches the specific object types settings, as the 
        /// same object name could apply to more object types
        /// </summary>
        /// <param name="ObjectTypeID">the object type of the object</param>
        /// <param name="szDataSourceName">the name of the data source the object belongs to</param>
        /// <param name="szCatalogName">the catalog the object belongs to</param>
        /// <param name="ObjectName">the name of the object</param>
        /// <param name="parent">the parent name of the object</param>
        /// <param name="ParentId">the serogate of the parent object</param>
        /// <returns>the metadata object from the repository</returns>
        public MetadataObject GetMetadataObject(
                            long ObjectTypeID,
                            string szDataSourceName,
                            string szCatalogName,
                            string ObjectName,
                            string parent,
                            long ParentId, RepositoryQueryResultArgs QueryResultArgs)
        {
            // The row is selected by source, catalog, type, parent name, name and parent ID, and
            // deleted objects are included in the population.
            DataSet ds = DAL.FetchMetadataObject(
                szDataSourceName,
                szCatalogName,
                ObjectTypeID,
                parent,
                ObjectName,
                ParentId);
            MetadataObject mo = new MetadataObject();
            if (ds.Tables[0].Rows.Count > 0)
            {
                this.ORMap.PopulateMetadataObject(ds.Tables[0].Rows[0], out mo,
                    new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.IncludeDeleted),
                    this);
                return mo;
            }
            else
                return null;
        }
        /// <summary>
        /// Existence check that returns the surrogate, or 0 when no such object exists.
        /// </summary>
        public long GetMetadataObject(
                            long ObjectTypeID,
                            string szDataSourceName,
                            string szCatalogName,
                            string ObjectName,
                            string parent,
                            long ParentId)
        {

            long Exists = 0;
            MetadataObject ex;
            ex = this.GetMetadataObjectLite(ObjectTypeID, szDataSourceName, szCatalogName, ObjectName, parent, ParentId);
            Exists = (null == ex) ? 0 : ex.ID;
            return Exists;
        }
        /// <summary>
        /// Lite population of the same lookup; UpdateObjectWithReturn uses it to choose between
        /// update and insert.
        /// </summary>
        public MetadataObject GetMetadataObjectLite(long ObjectTypeID,
            string szDataSourceName,
                                  string szCatalogName,
                                  string ObjectName,
                                  string parent,
                                  long ParentId)
        {
            DataSet ds = DAL.FetchMetadataObject(
                szDataSourceName,
                szCatalogName,
                ObjectTypeID,
                parent,
                ObjectName,
                ParentId);

            MetadataObject mo = new MetadataObject();

            if (ds.Tables[0].Rows.Count > 0)
            {
                this.ORMap.PopulateMetadataObjectLite(ds.Tables[0].Rows[0], out mo);
                return mo;
            }
            else
                return null;

        }
        /// <summary>
        /// get the metadata objects of a specific object type in a data source
        /// </summary>
        /// <param name="ObjectTypeID">the object type of the object</param>
        /// <param name="szDataSourceName">the name of the data source the object belongs to</param>
        /// <returns>the metadata objects from the repository</returns>
        public MetadataObjects GetMetadataObjectsByType(long ObjectTypeID,
        string szDataSourceName, RepositoryQueryResultArgs QueryResultArgs)
        {
            // An empty catalog and parent with parent ID 0 are passed, which selects across the
            // whole source.
            DataSet ds = DAL.FetchMetadataObjects(
                                                    ObjectTypeID,
                                                    szDataSourceName,
                                                    "", "", 0, QueryResultArgs);
            MetadataObjects mos = new MetadataObjects();
            this.ORMap.PopulateMetadataObjects(ds, out mos, QueryResultArgs, this);
            return mos;

        }

        /// <summary>
        /// get a range of history objects from the snapshot repository based
        /// on a metadata object's organic key, that's the unifying object key
        /// across the history table
        /// </summary>
        /// <param name="ObjectID">the organic key of the object</param>
        /// <returns>the metadata object from the history repository</returns>
        public MetadataObjects GetOrganicHistoryObjects(long ObjectID, RepositoryQueryResultArgs QueryResultArgs)
        {
            // fetch all the data from the history repository
            DataSet ds = DAL.FetchHistoryObjects(ObjectID);
            MetadataObjects mos = new MetadataObjects();
            // History rows are mapped using the caller's deleted-mode settings.
            ORMap.PopulateMetadataObjectsFromHistory(ds, out mos, QueryResultArgs);
            return mos;
        }

        /// <summary>
        /// get a range of history objects from the snapshot repository based
        /// on a metadata object's organic key, that's the unifying object key
        /// across the history table
        /// </summary>
        /// <param name="ObjectID">the organic key of the object</param>
        /// <returns>the metadata object from the history repository</returns>
        public MetadataObject GetOrganicHistoryObject(long ObjectID, string TimeStamp, RepositoryQueryResultArgs QueryResultArgs)
        {

            // Selects one object's snapshot at the given timestamp; deleted objects are included.
            DataSet ds = DAL.FetchHistoryObject(ObjectID, TimeStamp);

            MetadataObject mo = new MetadataObject();

            if (ds.Tables[0].Rows.Count > 0)
            {
                ORMap.PopulateMetadataObject(
                    ds.Tables[0].Rows[0],
                    out mo,
                    new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.IncludeDeleted),
                    this);
                return mo;
            }
            else
                return null;
        }

        /// <summary>
        /// Builds a tree under oobj.ChildMetadataObjects. For each distinct type among objects in
        /// the same source and catalog whose Parent equals oobj.Name, it fetches those non-deleted
        /// objects and wraps them in a CatalogTypeObject named after the type. It then recurses
        /// into each child. Children are found by parent name, not by ID.
        /// </summary>
        private void recurseMetadataObjectsByTypes(MetadataObject oobj)
        {

            int[] idarray = GetDistinctObjectTypeIds(
                oobj.MetadataSource, oobj.MetadataCatalog, oobj.Name);

            foreach (int childidstr in idarray)
            {

                MetadataObjects childoids =
                    GetMetadataObjectsByType((long)Convert.ToInt32(childidstr), oobj.MetadataSource,
                    oobj.MetadataCatalog, oobj.Name, new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted));

                CatalogTypeObject cto;
                ObjectType typeObject;
                if (childoids.Count > 0)
                {
                    cto = new CatalogTypeObject();
                    typeObject =
                        GetObjectType((long)Convert.
                        ToInt32(childidstr));

                    cto.Name = typeObject.Name;
                    cto.ID = Convert.ToInt32(childidstr);
                    cto.CatalogMetadataObjects = childoids;

                    // Add returns the index of the new group, which is used to walk the objects
                    // just attached.
                    int i = oobj.ChildMetadataObjects.Add(cto);

                    foreach (MetadataObject childobj in oobj.ChildMetadataObjects[i].CatalogMetadataObjects)
                        recurseMetadataObjectsByTypes(childobj);

                }
            }


        }

        /// <summary>
        /// Returns the snapshot through the MetadataObject return type; null when no row exists.
        /// </summary>
        public MetadataObject GetMartSnapshotObject(string Serogate)
        {
            DataSet ds = DAL.FetchMartSnapshotObject(Serogate);

            SnapshotObject sso = new SnapshotObject();

            if (ds.Tables[0].Rows.Count > 0)
            {
                this.ORMap.PopulateMartSnapshotObject(
                    ds.Tables[0].Rows[0], out sso);
                return sso;
            }
            else
                return null;

        }

        /// <summary>
        /// gets the properties for a specific history mart object
        /// </summary>
        /// <param name="ParentObjectId">the organic key of the parent object</param>
        /// <param name="IndexKey">the index key column to bind properties to</param>
        /// <returns>the properties collection for a specific history mart object</returns>
        public Properties GetPropertiesFromHistory(long ParentObjectId, long IndexKey)
        {
            Properties oProps = new Properties();
            // Properties are bound to one snapshot by the IndexKey that SubmitChangeObject writes.
            DataSet ds = DAL.FetchPropertiesFromHistory(ParentObjectId, IndexKey);

            ORMap.PopulatePropertiesFromHistory(ds, out oProps);
            return oProps;
        }

        /// <summary>
        /// gets the properties for the serogate parameter from the database
        /// </summary>
        /// <param name="ParentObjectId">while this parameter is the parent serogate 
        /// of the property serogate, realistically it will always be
        /// the metadata serogate property of the instance of the object</param>
        /// <returns>a Properties collection</returns>
        public Properties GetProperties(long ParentObjectId, RepositoryQueryResultArgs QueryResultArgs)
        {
            Properties oProps = new Properties();
            // Deleted-mode filtering is left to DAL.FetchProperties.
            DataSet ds = DAL.FetchProperties(ParentObjectId, QueryResultArgs);
            ORMap.PopulateProperties(ds, out oProps);
            return oProps;
        }
        public Properties GetProperties(long ParentObjectId, long ObjectType,
            PropertyTypes PropertyType, bool Readonly, RepositoryQueryResultArgs QueryResultArgs)
        {
            Properties oProps = new Properties();
            DataSet ds = DAL.FetchPropertiesByType(ParentObjectId, ObjectType, PropertyType, Readonly, QueryResultArgs);
            ORMap.PopulateProperties(ds, out oProps);
            return oProps;
        }
        /// <summary>
        /// gets a named property of the parent object from the database
        /// </summary>
        /// <param name="ParentObjectId">while this parameter is the parent serogate 
        /// of the property serogate, realistically it will always be
        /// the metadata serogate property of the instance of the object</param>
        /// <returns>a Property</returns>
        public Property GetProperty(long ParentObjectId, string PropertyName)
        {
            // Returns an empty Property, not null, when no row matches.
            Property oProperty = new Property();
            DataSet ds = DAL.FetchProperty(ParentObjectId, PropertyName);
            if (ds.Tables[0].Rows.Count > 0)
                ORMap.PopulateProperty(
                    ds.Tables[0].Rows[0], out oProperty);
            return oProperty;
        }

        /// <summary>
        /// gets the properties for the properties defined by the metadata object type
        /// </summary>
        /// <param name="ParentObjectId">the serogate of the parent object</param>
        public CustomProperties GetCustomProperties(long ParentObjectId, long ObjectType, RepositoryQueryResultArgs QueryResultArgs)
        {
            CustomProperties oProps = new CustomProperties();
            // Definitions are fetched by object type, and each is populated with ParentObjectId so
            // that object's values can be bound.
            DataSet ds = DAL.FetchCustomProperties(ObjectType, QueryResultArgs);

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                oProps.Add(this.ORMap.PopulateCustomProperty(dr, ParentObjectId, this));
            }
            return oProps;
        }
        public CustomProperty GetCustomProperty(string CustomPropertyName, long ParentObjectTypeId)
        {
            string szStatement = "select *  from ObjectTypeProperties where PropertyName= '" + SqlText(CustomPropertyName) + "' AND ParentObjectType=" +
                ParentObjectTypeId;

            DataSet ds = SqlOLEDBHelper.ExecuteDataset(
                                                            ConfigurationRunningValues.RepositoryConnectionString,
                                                            CommandType.Text,
                                                            szStatement);

            if (ds.Tables[0].Rows.Count > 0)
            {
                // Parent object 0 is passed, giving the definition without values for any
                // particular object.
                return this.ORMap.PopulateCustomProperty(ds.Tables[0].Rows[0], 0, this);
            }
            return null;

        }

        /// <summary>
        /// gets the body property of the parent object from the database
        /// </summary>
        /// <param name="ParentObjectId">while this parameter is the parent serogate 
        /// of the property serogate, realistically it will always be
        /// the metadata serogate property of the instance of the object</param>
        /// <returns>a Property</returns>
        public Property GetBodyProperty(long ParentObjectId)
        {
            Property oProperty = new Property();

            // The body is found by its fixed name Metadata-Body. A key of 0 means there is no
            // body, and null is returned.
            long Serogate = DAL.FetchPropertyKey(ParentObjectId, "Metadata-Body");
            if (Serogate != 0)
            {
                oProperty = new Property(Serogate, "Metadata-Body", DAL.FetchRawPropertyValue(Serogate));
                // The marker text written for long values means the real body is in MetadataParts;
                // DAL.FetchLongPropertyValue reassembles it.
                if (oProperty.Value == "Long Text Data")
                {
                    oProperty.Value = DAL.FetchLongPropertyValue(oProperty.ID);
                }

                return oProperty;
            }
            else
                return null;
        }
        public string GetCustomPropertyValidValuesString(string CustomPropertyName, long ParentObjectTypeId)
        {
            string szStatement = "select *  from ObjectTypeProperties where PropertyName= '" + SqlText(CustomPropertyName) + "' AND ParentObjectType=" +
                ParentObjectTypeId;

            DataSet ds = SqlOLEDBHelper.ExecuteDataset(
                                                            ConfigurationRunningValues.RepositoryConnectionString,
                                                            CommandType.Text,
                                                            szStatement);

            // Returns the raw semicolon-joined text written by UpdateObjectTypeProperty, or null
            // when the definition does not exist.
            if (ds.Tables[0].Rows.Count > 0)
                return ds.Tables[0].Rows[0]["ValidValues"].ToString();
            else return null;



        }
        public string GetCustomPropertyMetadataDescription(string CustomPropertyName, long ParentObjectTypeId)
        {
            string szStatement = "select *  from ObjectTypeProperties where PropertyName= '" + SqlText(CustomPropertyName) + "' AND ParentObjectType=" +
                ParentObjectTypeId;

            DataSet ds = SqlOLEDBHelper.ExecuteDataset(
                                                            ConfigurationRunningValues.RepositoryConnectionString,
                                                            CommandType.Text,
                                                            szStatement);

            // Returns the definition's description text, or null when the definition does not
            // exist.
            if (ds.Tables[0].Rows.Count > 0)
                return ds.Tables[0].Rows[0]["MetadataPropertyDescription"].ToString();
            else return null;



        }
        /// <summary>
        /// gets a list of all the object types in the plume metadata repository
        /// </summary>
        /// <returns>a string array of all the object types</returns>
        public string[] GetObjectTypes(RepositoryQueryResultArgs QueryResultArgs)
        {
            string szCommand;
            szCommand = "select distinct ObjectType from ObjectTypes";
            // Three deleted modes: GetDeletedOnly keeps '1', ExcludeDeleted keeps '0', and any
            // other mode adds no filter.
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
                szCommand = szCommand + " WHERE Deleted ='1'";
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
                szCommand = szCommand + " WHERE Deleted ='0'";
            szCommand = szCommand + " ORDER BY ObjectType";
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(
                                                        ConfigurationRunningValues.RepositoryConnectionString,
                                                        CommandType.Text,
                                                        szCommand);
            // Utility.GetArray pulls the ObjectType column into a string array.
            return Utility.GetArray(ds, "ObjectType");


        }

        public string[] GetObjectTypeIDs(RepositoryQueryResultArgs QueryResultArgs)
        {
            string szCommand;
            szCommand = "Select Distinct ObjectTypeID from ObjectTypes";
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
                szCommand = szCommand + " WHERE Deleted ='1'";
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
                szCommand = szCommand + " WHERE Deleted ='0'";

            szCommand = szCommand + " ORDER BY ObjectTypeID";
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(
                                                        ConfigurationRunningValues.RepositoryConnectionString,
                                                        CommandType.Text,
                                                        szCommand);
            // The IDs come back as strings in ascending order.
            return Utility.GetArray(ds, "ObjectTypeID");

        }

        /// <summary>
        /// gets a list of all the object types in the plume metadata repository
        /// </summary>
        /// <returns>an ObjectTypes collection of all the object types</returns>
        public ObjectTypes GetObjectTypesDetail(RepositoryQueryResultArgs QueryResultArgs)
        {

            string szCommand;
            szCommand = "select * from ObjectTypes ";
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
                szCommand = szCommand + " WHERE Deleted ='1'";
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
                szCommand = szCommand + " WHERE Deleted ='0'";
            szCommand = szCommand + " ORDER BY ObjectType";
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(
                                                        ConfigurationRunningValues.RepositoryConnectionString,
                                                        CommandType.Text,
                                                        szCommand);
            return this.ORMap.PopulateObjectTypes(ds);


        }
        public Categories GetItemsCategories(DomainMappingTypes MappingType, long ItemId, RepositoryQueryResultArgs QueryResultArgs)
        {


            // Categories of one item, read from DomainMap and filtered by item ID. Each row
            // becomes a Category built from its ParentCategoryID and DomainName and tagged with
            // the mapping type passed in; rows with an empty name are skipped.
            string szCommand =
            "SELECT * FROM DomainMap WHERE ItemId=" + ItemId;

            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
                szCommand = szCommand + " AND Deleted ='1'";
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
                szCommand = szCommand + " AND Deleted ='0'";

            szCommand = szCommand + " ORDER by DomainName";

            DataSet ds =
            SqlOLEDBHelper.ExecuteDataset(
                                            ConfigurationRunningValues.RepositoryConnectionString,
                                            CommandType.Text,
                                            szCommand);

            Categories oCategories = new Categories();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (dr["DomainName"] != null && dr["DomainName"].ToString().Length > 0)
                    oCategories.Add(new Category(
                        SqlOLEDBHelper.DBToLong(dr["ParentCategoryID"]), dr["DomainName"].ToString(), MappingType, 0));
            }
            return oCategories;
        }

        public Categories GetDistinctCategoriesByType(DomainMappingTypes MappingType, long ParentCategoryID, RepositoryQueryResultArgs QueryResultArgs)
        {

            // A left self-join counts each category's children. A category without children still
            // appears, with a count of 0, because COUNT over unmatched rows counts nothing.
            string szCommand = "SELECT A.CategoryId, A.CategoryName,A.description,A.Comments,A.ParentCategoryId,A.LastUpdated,A.ChangedBy,count(b.CategoryId) as ChildCount from Categories A LEFT OUTER JOIN  Categories B ON b.ParentCategoryId=a.CategoryID";
            szCommand = szCommand + " WHERE A.CategoryType=" + Convert.ToInt32(MappingType) +
                " AND A.ParentCategoryID=" + ParentCategoryID;
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
                szCommand = szCommand + " AND A.Deleted ='1'";
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
                szCommand = szCommand + " AND A.Deleted ='0'";
            // The grouping lists every non-aggregated selected column, so the count is per
            // category.
            szCommand = szCommand + " GROUP by A.CategoryId, A.CategoryName,A.description,A.Comments,A.ParentCategoryId,A.LastUpdated,A.ChangedBy";
            szCommand = szCommand + " ORDER by a.CategoryName";
            DataSet ds =
            SqlOLEDBHelper.ExecuteDataset(
                                            ConfigurationRunningValues.RepositoryConnectionString,
                                            CommandType.Text,
                                            szCommand);

            Categories oCategories = new Categories();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (dr["CategoryName"] != null && dr["CategoryName"].ToString().Length > 0)
                    oCategories.Add(new Category(SqlOLEDBHelper.DBToLong(dr["CategoryID"]), dr["CategoryName"].ToString(), MappingType, SqlOLEDBHelper.DBToLong(dr["ChildCount"]), ParentCategoryID));
            }

            return oCategories;
        }

        public ILDomainMaps GetDistinctDomainMappings(DomainMappingTypes MappingType, RepositoryQueryResultArgs QueryResultArgs)
        {

            // Distinct domain names for one item type; empty names are skipped.
            string szCommand = "Select distinct DomainName from DomainMap where ItemType=" + Convert.ToInt32(MappingType);
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
                szCommand = szCommand + " AND Deleted ='1'";
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
                szCommand = szCommand + " AND Deleted ='0'";
            szCommand = szCommand + " ORDER BY DomainName";
            DataSet ds =
            SqlOLEDBHelper.ExecuteDataset(
                                            ConfigurationRunningValues.RepositoryConnectionString,
                                            CommandType.Text,
                                            szCommand);
            ILDomainMaps mappings = new ILDomainMaps();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (dr["DomainName"] != null && dr["DomainName"].ToString().Length > 0)
                    mappings.Add(
                        new ILDomainMap(dr["DomainName"].ToString(), MappingType));
            }


            return mappings;

        }

        public ObjectTypes GetRootObjectTypesByDomain(string DomainName, RepositoryQueryResultArgs QueryResultArgs)
        {
            // Root types (HasParent '0') linked to the domain through DomainMap rows with ItemType
            // 1. The deleted mode applies to both the type and the mapping.
            string szCommand = "Select * from ObjectTypes A,DomainMap B";
            szCommand = szCommand + " WHERE A.ObjectTypeId =B.ItemId";
            szCommand = szCommand + " AND B.ItemType=1";
            szCommand = szCommand + " AND B.DomainName='" + SqlText(DomainName) + "'";
            szCommand = szCommand + " AND A.HasParent='0'";
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
            {
                szCommand = szCommand + " AND A.Deleted ='1'";
                szCommand = szCommand + " AND B.Deleted ='1'";
            }
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
            {
                szCommand = szCommand + " AND A.Deleted ='0'";
                szCommand = szCommand + " AND B.Deleted ='0'";
            }
            szCommand = szCommand + " ORDER BY A.ObjectType";
            DataSet ds =
            SqlOLEDBHelper.ExecuteDataset(
                                            ConfigurationRunningValues.RepositoryConnectionString,
                                            CommandType.Text,
                                            szCommand);

            return this.ORMap.PopulateObjectTypes(ds);
        }

        public ILDomainMaps GetDomainMappingsByTypeAndCategory(DomainMappingTypes MappingType, string DomainName, RepositoryQueryResultArgs QueryResultArgs)
        {
            // Mapping rows for one item type and domain name, under the chosen deleted mode.
            string szCommand = "Select * from DomainMap where ItemType=" + Convert.ToInt32(MappingType);
            szCommand = szCommand + " AND DomainName='" + SqlText(DomainName) + "'";
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
                szCommand = szCommand + " AND Deleted ='1'";
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
                szCommand = szCommand + " AND Deleted ='0'";
            szCommand = szCommand + " ORDER BY DomainName";
            DataSet ds =
            SqlOLEDBHelper.ExecuteDataset(
                                            ConfigurationRunningValues.RepositoryConnectionString,
                                            CommandType.Text,
                                            szCommand);

            return this.ORMap.PopulateDomainMappings(ds);
        }
        public ObjectTypes GetRootObjectTypesCategories(RepositoryQueryResultArgs QueryResultArgs)
        {
            // Root types are those with HasParent '0'.
            string szCommand = "Select * from ObjectTypes where hasparent ='0'";
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
                szCommand = szCommand + " AND Deleted ='1'";
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
                szCommand = szCommand + " AND Deleted ='0'";
            szCommand = szCommand + " ORDER BY ObjectType";
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(
                                                        ConfigurationRunningValues.RepositoryConnectionString,
                                                        CommandType.Text,
                                                        szCommand);

            return ORMap.PopulateObjectTypes(ds);
        }
        public ObjectTypes GetRootObjectTypesDetail(RepositoryQueryResultArgs QueryResultArgs)
        {
            // Same query as GetRootObjectTypesCategories.
            string szCommand = "Select * from ObjectTypes where hasparent ='0'";
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
                szCommand = szCommand + " AND Deleted ='1'";
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
                szCommand = szCommand + " AND Deleted ='0'";
            szCommand = szCommand + " ORDER BY ObjectType";
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(
                                                        ConfigurationRunningValues.RepositoryConnectionString,
                                                        CommandType.Text,
                                                        szCommand);

            return this.ORMap.PopulateObjectTypes(ds);
        }

        /// <summary>
        /// Caution. This is not I/O efficient, but without a fancy db source view we are stuck looping thru indivadual
        /// ids to fetch and populate a list.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="QueryResultArgs"></param>
        /// <returns></returns>
        public ObjectTypes GetObjectTypesByParentID(string id, RepositoryQueryResultArgs QueryResultArgs)
        {
            // Child type IDs come from the hierarchy table, and each one is then fetched by ID,
            // one query per child.
            string[] szObjectTypeIDs = this.GetTypesHierarchy(id, QueryResultArgs);
            ObjectTypes oObjectTypes = new ObjectTypes();
            foreach (string s in szObjectTypeIDs)
            {
                // GetObjectType returns null for an ID with no type row, and that null is added to
                // the list as it is.
                ObjectType tomefound = this.GetObjectType(Convert.ToInt32(s));
                oObjectTypes.Add(tomefound);
            }
            return oObjectTypes;


        }

        /// <summary>
        /// gets the type description for the specific object type id
        /// </summary>
        /// <param name="objectTypeID">the object type id</param>
        /// <returns>a string describing the type</returns>
        public string GetObjectTypeDescription(long objectTypeID)
        {

            // Returns the ObjectType column, which holds the type's name. The insert and history
            // paths use it for ObjectTypeName.
            string szCommand =
                    "select ObjectType from ObjectTypes where ObjectTypeId =" +
                    objectTypeID;

            return SqlOLEDBHelper.DBToString(SqlOLEDBHelper.ExecuteScalar(
                                                                            ConfigurationRunningValues.RepositoryConnectionString,
                                                                            CommandType.Text,
                                                                            szCommand));
        }
        public string GetObjectTypeMetadataDescription(long objectTypeID)
        {

            // Returns the MetadataDescription text of the type.
            string szCommand =
                    "select MetadataDescription from ObjectTypes where ObjectTypeId =" +
                    objectTypeID;

            return SqlOLEDBHelper.DBToString(SqlOLEDBHelper.ExecuteScalar(
                                                                            ConfigurationRunningValues.RepositoryConnectionString,
                                                                            CommandType.Text,
                                                                            szCommand));
        }
        public string GetObjectTypeMetadataDescription(string GUID)
        {

            // Same description lookup, keyed by the type's GUID.
            string szCommand =
                    "select MetadataDescription from ObjectTypes where GUID= '" +
                    SqlText(GUID) + "'";

            return SqlOLEDBHelper.DBToString(SqlOLEDBHelper.ExecuteScalar(
                                                                            ConfigurationRunningValues.RepositoryConnectionString,
                                                                            CommandType.Text,
                                                                            szCommand));
        }
        public string GetObjectTypeName(string GUID)
        {

            string szCommand =
                    "select ObjectType from ObjectTypes where GUID= '" +
                    SqlText(GUID) + "'";

            return SqlOLEDBHelper.DBToString(SqlOLEDBHelper.ExecuteScalar(
                                                                            ConfigurationRunningValues.RepositoryConnectionString,
                                                                            CommandType.Text,
                                                                            szCommand));
        }
        public string GetObjectTypeName(long ID)
        {

            // Looks up by the row surrogate, not by ObjectTypeId;
            // GetObjectTypeNameFromObjectTypeID covers that case.
            string szCommand =
                            "select ObjectType from ObjectTypes where Serogate= " +
                            ID;

            return SqlOLEDBHelper.DBToString(SqlOLEDBHelper.ExecuteScalar(
                                                                            ConfigurationRunningValues.RepositoryConnectionString,
                                                                            CommandType.Text,
                                                                            szCommand));
        }
        public string GetObjectTypeNameFromObjectTypeID(long ObjectTypeID)
        {

            string szCommand =
                            "select ObjectType from ObjectTypes where ObjectTypeID= " +
                            ObjectTypeID;

            return SqlOLEDBHelper.DBToString(SqlOLEDBHelper.ExecuteScalar(
                                                                            ConfigurationRunningValues.RepositoryConnectionString,
                                                                            CommandType.Text,
                                                                            szCommand));
        }
        /// <summary>
        /// gets the object type ids that sit directly beneath the given parent type
        /// </summary>
        /// <returns>a string array of the objecttype ids</returns>
        public string[] GetTypesHierarchy(string parentid, RepositoryQueryResultArgs QueryResultArgs)
        {
            // parentid must be numeric text; Convert.ToInt64 throws FormatException otherwise.
            string szCommand = "select ObjectTypeId from ObjectTypesHierarchy where ParentId=" + Convert.ToInt64(parentid);
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
                szCommand = szCommand + " AND Deleted ='1'";
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
                szCommand = szCommand + " AND Deleted ='0'";
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(
                                                        ConfigurationRunningValues.RepositoryConnectionString,
                                                        CommandType.Text,
                                                        szCommand);
            return Utility.GetArray(ds, "ObjectTypeId");

        }

        /// <summary>
        /// gets an array of all the distinct object type ids relating
        /// to objects found in a particular object hierarchy
        /// </summary>
        /// <param name="DataSourceName">the data source the object exists in</param>
        /// <param name="CatalogName">the catalog the object exists in</param>
        /// <param name="Parent">the parent name of the object</param>
        /// <returns>an int array of the distinct object type ids
        /// </returns>
        public int[] GetDistinctObjectTypeIds(string DataSourceName, string CatalogName, string Parent)
        {
            // A null or empty Parent drops the parent filter and returns the types across the
            // whole catalog.
            string szCommand =

                "select distinct ObjectType from MetadataOrganicObjects where MetadataCatalog='" + SqlText(CatalogName) + "' AND MetadataSource='" + SqlText(DataSourceName) + "'";
            if (Parent != null && Parent.Length > 0)
                szCommand = szCommand + " AND Parent='" + SqlText(Parent) + "'";
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(
                                                        ConfigurationRunningValues.RepositoryConnectionString,
                                                        CommandType.Text,
                                                        szCommand);

            return ORMap.PopulateObjectTypeIDs(ds);

        }
        /// <summary>
        /// gets an object type for the object type id specified
        /// </summary>
        /// <param name="objectTypeId">find the object type by the object type id in object_types</param>
        /// <returns>an object type corresponding to objectTypeId</returns>
        public ObjectType GetObjectType(long objectTypeId)
        {
            string szCommand =
                    "select * from ObjectTypes where ObjectTypeId=" +
                    objectTypeId;
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(
                                                        ConfigurationRunningValues.RepositoryConnectionString,
                                                        CommandType.Text,
                                                        szCommand);

            // Returns null when no type has that ID.
            if (ds.Tables[0].Rows.Count > 0)
                return ORMap.PopulateObjectType(ds.Tables[0].Rows[0]);
            else
                return null;
        }
        public ObjectType GetObjectType(string ObjectTypeName)
        {
            string szCommand = "select * from ObjectTypes where ObjectType='" + SqlText(ObjectTypeName) + "'";

            DataSet ds = SqlOLEDBHelper.ExecuteDataset(
                                                        ConfigurationRunningValues.RepositoryConnectionString,
                                                        CommandType.Text,
                                                        szCommand);

            if (ds.Tables[0].Rows.Count > 0)
                return ORMap.PopulateObjectType(ds.Tables[0].Rows[0]);
            else
                return null;
        }
        public ObjectType GetObjectType(string GUID, bool Federated)
        {
            // Lookup by GUID; the Federated flag only selects this overload.
            string szCommand = "select * from ObjectTypes where GUID='" + SqlText(GUID) + "'";

            DataSet ds = SqlOLEDBHelper.ExecuteDataset(
                                                        ConfigurationRunningValues.RepositoryConnectionString,
                                                        CommandType.Text,
                                                        szCommand);
            if (ds.Tables[0].Rows.Count > 0)
                return ORMap.PopulateObjectType(ds.Tables[0].Rows[0]);
            else
                return null;
        }
        /// <summary>
        /// gets the object type serogate for the object type id specified
        /// </summary>
        /// <param name="objectTypeId">find the object type by the object type id in object_types</param>
        /// <returns>an object type serogate corresponding to objectTypeId</returns>
        public long GetObjectTypeSerogate(long objectTypeId)
        {
            string szCommand =
                    "select Serogate from ObjectTypes where ObjectTypeId=" +
                    objectTypeId;

            // Convert.ToInt64 turns a null scalar into 0.
            return Convert.ToInt64(
                SqlOLEDBHelper.ExecuteScalar(
                                                ConfigurationRunningValues.RepositoryConnectionString,
                                                CommandType.Text,
                                                szCommand));
        }
        /// <summary>
        /// gets an object type for the object name specified
        /// </summary>
        /// <param name="objectTypeName">find the object type serogate by the name of the object type</param>
        /// <returns>an object type serogate corresponding to objectTypeName</returns>
        public long GetObjectTypeSerogate(string objectTypeName)
        {
            string szCommand = "select Serogate from ObjectTypes where ObjectType='" + SqlText(objectTypeName) + "'";

            return Convert.ToInt64(
                SqlOLEDBHelper.ExecuteScalar(
                                                ConfigurationRunningValues.RepositoryConnectionString,
                                                CommandType.Text,
                                                szCommand));
        }
        /// <summary>
        /// gets the object type id for the object type name specified
        /// </summary>
        /// <param name="objectTypeName">the name of the object type</param>
        /// <returns>an object type id corresponding to objectTypeName</returns>
        public long GetObjectTypeId(string objectTypeName)
        {
            string szCommand = "select ObjectTypeId from ObjectTypes where ObjectType='" + SqlText(objectTypeName) + "'";

            return Convert.ToInt64(
                SqlOLEDBHelper.ExecuteScalar(
                                                ConfigurationRunningValues.RepositoryConnectionString,
                                                CommandType.Text,
                                                szCommand));
        }
        /// <summary>
        /// gets the object type id for the GUID specified
        /// </summary>
        /// <param name="GUID">the GUID of the object type</param>
        /// <returns>an object type id corresponding to GUID</returns>
        public long GetObjectTypeIdFromGUID(string GUID)
        {
            string szCommand = "select ObjectTypeId from ObjectTypes where GUID='" + SqlText(GUID) + "'";

            return Convert.ToInt64(
                SqlOLEDBHelper.ExecuteScalar(
                                                ConfigurationRunningValues.RepositoryConnectionString,
                                                CommandType.Text,
                                                szCommand));
        }
        public MetadataSources GetRootMetadataSourcesByDomain(string DomainName, RepositoryQueryResultArgs QueryResultArgs)
        {
            // Sources linked to the domain through DomainMap rows with ItemType 2. The deleted
            // mode applies to both tables.
            string szCommand = "Select * From MetadataSources A, DomainMap B";
            szCommand = szCommand + " WHERE A.Serogate=B.ItemId";
            szCommand = szCommand + " AND B.ItemType=2";
            szCommand = szCommand + " AND B.DomainName='" + SqlText(DomainName) + "'";
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
            {
                szCommand = szCommand + " AND A.Deleted ='1'";
                szCommand = szCommand + " AND B.Deleted ='1'";
            }
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
            {
                szCommand = szCommand + " AND A.Deleted ='0'";
                szCommand = szCommand + " AND B.Deleted ='0'";
            }
            szCommand = szCommand + " ORDER BY A.MetadataSource";
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(
                                                        ConfigurationRunningValues.RepositoryConnectionString,
                                                        CommandType.Text,
                                                        szCommand);

            return this.ORMap.PopulateDataSources(ds);

        }

        /// <summary>
        /// gets all the metadata data sources from the database, returns
        /// a collection object
        /// </summary>
        /// <returns>a MetadataSources collection</returns>
        public MetadataSources GetMetadataSources(RepositoryQueryResultArgs QueryResultArgs)
        {
            // All sources ordered by name, filtered by the deleted mode.
            string szCommand = "select * from MetadataSources";
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
                szCommand = szCommand + " WHERE Deleted ='1'";
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
                szCommand = szCommand + " WHERE Deleted ='0'";
            szCommand = szCommand + " ORDER BY MetadataSource";
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(
                                                        ConfigurationRunningValues.RepositoryConnectionString,
                                                        CommandType.Text,
                                                        szCommand);

            return this.ORMap.PopulateDataSources(ds);

        }

        public Catalogs GetMetadataCatalogs(RepositoryQueryResultArgs QueryResultArgs)
        {
            string szCommand = "select * from MetadataCatalogs";
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
                szCommand = szCommand + " WHERE Deleted ='1'";
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
                szCommand = szCommand + " WHERE Deleted ='0'";
            szCommand = szCommand + " ORDER BY MetadataCatalog";
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(
                                                        ConfigurationRunningValues.RepositoryConnectionString,
                                                        CommandType.Text,
                                                        szCommand);

            return this.ORMap.PopulateCatalogs(ds);

        }
        public Catalogs GetMetadataCatalogs(string MetadataSourceName, RepositoryQueryResultArgs QueryResultArgs)
        {
            // The catalogs of one source, ordered by catalog name.
            string szCommand = "select * from MetadataCatalogs where MetadataSource = '" + SqlText(MetadataSourceName) + "'";
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
                szCommand = szCommand + " AND Deleted ='1'";
            if (QueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)
                szCommand = szCommand + " AND Deleted ='0'";
            szCommand = szCommand + " ORDER BY MetadataCatalog";
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(
                                                        ConfigurationRunningValues.RepositoryConnectionString,
                                                        CommandType.Text,
                                                        szCommand);

            return this.ORMap.PopulateCatalogs(ds);

        }
        public Catalog GetMetadataCatalog(string MetadataSourceName, string MetadataCatalogName)
        {
            // Matched by source and catalog name; returns null when no row is found, which the
            // catalog upserts rely on.
            string szCommand = "select * from MetadataCatalogs where MetadataSource = '" + SqlText(MetadataSourceName) + "' AND MetadataCatalog = '"
                + SqlText(MetadataCatalogName) + "'";
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(
                                                        ConfigurationRunningValues.RepositoryConnectionString,
                                                        CommandType.Text,
                                                        szCommand);

            if (ds.Tables[0].Rows.Count > 0)
                return this.ORMap.PopulateCatalog(ds.Tables[0].Rows[0]);
            else
                return null;

        }
        public MetadataSources GetMetadataSourcesDetail(RepositoryQueryResultArgs QueryResultArgs)
        {
            // Builds the tree of sources, catalogs and root types in memory. Every catalog is
            // compared with every source by name. A matching catalog gets its root object types
            // from TaxonomyManager, each tagged with the catalog and source names, and is attached
            // to the source. On failure the error is logged and the sources collected so far are
            // returned.
            MetadataSources oDataSources = new MetadataSources();
            try
            {
                MetadataSources oMetadataSources = GetMetadataSources(QueryResultArgs);

                Catalogs oMetadataCatalogs = GetMetadataCatalogs(QueryResultArgs);

                oDataSources = new MetadataSources();

                foreach (MetadataSource ods in oMetadataSources)
                {
                    // Ds is the same instance as ods, so catalogs are attached to the objects
                    // returned by GetMetadataSources.
                    MetadataSource Ds = ods;
                    foreach (Catalog oCatalog in oMetadataCatalogs)
                    {
                        if (oCatalog.MetadataSourceName == ods.Name)
                        {
                            Catalog Cat = oCatalog;
                            ObjectTypes RootObjectTypes = new TaxonomyManager().GetMetadataCatalogRootObjectTypes(Cat.MetadataSourceName, Cat.MetadataCatalogName, QueryResultArgs);
                            if (RootObjectTypes != null)
                            {
                                foreach (ObjectType ot in RootObjectTypes)
                                {
                                    ot.TaxonomyParentCatalog = Cat.MetadataCatalogName;
                                    ot.TaxonomyParentDataSource = Cat.MetadataSourceName;
                                    Cat.CatalogObjectTypes.Add(ot);
                                }
                            }
                            Ds.MetadataCatalogs.Add(Cat);
                        }
                    }
                    oDataSources.Add(Ds);
                }
                return oDataSources;
            }
            catch (Exception e)
            {
                this.ErrorLogger.WriteError(e);
                CriticalErrorHandler(e, "Repository.GetMetadataSourcesDetail");
                return oDataSources;
            }
        }
        /// <summary>
        /// The same pairing of sources and catalogs, without root types.
        /// </summary>
        public MetadataSources GetMetadataSourcesCatalogs(RepositoryQueryResultArgs QueryResultArgs)
        {

            MetadataSources oDataSources = new MetadataSources();
            try
            {
                MetadataSources oMetadataSources = GetMetadataSources(QueryResultArgs);
                Catalogs oMetadataCatalogs = GetMetadataCatalogs(QueryResultArgs);
                oDataSources = new MetadataSources();
                foreach (MetadataSource ods in oMetadataSources)
                {
                    foreach (Catalog oCatalog in oMetadataCatalogs)
                    {
                        if (oCatalog.MetadataSourceName == ods.Name)
                        {
                            ods.MetadataCatalogs.Add(oCatalog);
                        }
                    }
                    oDataSources.Add(ods);
                }
                return oDataSources;
            }
            catch (Exception e)
            {
                CriticalErrorHandler(e, "Repository.GetMetadataSourcesCatalogs");
                return oDataSources;
            }
        }

        public int GetCatalogObjectsCount(string MetadataSource, string MetadataCatalog)
        {
            try
            {
                // Counts every object of the catalog, deleted ones included. Returns 0 after a
                // logged failure.
                string szCommand = "Select count(serogate) from MetadataOrganicObjects " +
                    "WHERE MetadataCatalog='" + SqlText(MetadataCatalog) + "' AND MetadataSource='" + SqlText(MetadataSource) + "'";

                object obj = SqlOLEDBHelper.ExecuteScalar(
                                                            ConfigurationRunningValues.RepositoryConnectionString,
                                                            CommandType.Text,
                                                            szCommand);
                return Convert.ToInt32(obj);

            }
            catch (Exception e)
            {
                CriticalErrorHandler(e, "Repository.GetCatalogObjectsCount");
                return 0;
            }
        }

        public Scanner GetScanner(string CatalogProviderType)
        {
            Scanner oScanner = new Scanner();
            // Scanners are registered per machine, so only the row for this machine's name and the
            // given type is used. Returns null when the DAL returns no DataSet or no row.
            string szCommand = "select * from Scanners where ScannerType = '" + SqlText(CatalogProviderType) + "' AND MachineName='" +
                              SqlText(System.Environment.MachineName.ToString()) + "'";

            DataSet ds = this.DAL.ExecuteDataSet(szCommand);
            if(ds!=null)
            if (ds.Tables[0].Rows.Count > 0)
            {
                ORMap.PopulateScanner(ds.Tables[0].Rows[0], ref oScanner);
                return oScanner;
            }
            else
                return null;
            else return null;

        }

        public Scanners GetScanners()
        {
            Scanners oScanners = new Scanners();
            // Scanners of this machine marked for the wizard, ordered by type.
            string szCommand = "select * from Scanners where MachineName = '" + System.Environment.
                MachineName + "' AND WizardTab = '1' ORDER BY ScannerType";
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(
                                                    ConfigurationRunningValues.RepositoryConnectionString,
                                                    CommandType.Text,
                                                    szCommand);
            ORMap.PopulateScanners(ds, out oScanners);
            return oScanners;
        }

        public Scanners GetAdapters()
        {
            Scanners oScanners = new Scanners();
            // Only scanners whose ProgId is the generic .NET adapter proxy.
            string szCommand = "select * from Scanners where MachineName = '" + System.Environment.
                MachineName + "' AND WizardTab = '1' AND ProgId='ILGenericNetAdapterProxy.ILScanner' ORDER BY ScannerType";

            DataSet ds = SqlOLEDBHelper.ExecuteDataset(
                                                    ConfigurationRunningValues.RepositoryConnectionString,
                                                    CommandType.Text,
                                                    szCommand);
            ORMap.PopulateScanners(ds, out oScanners);
            return oScanners;
        }
        public Links GetFileScanPathsDetail(string datasource, string catalog)
        {
            Links oFilePaths = new Links();

            // URL rows of one catalog, mapped to Links.
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(
                                                        ConfigurationRunningValues.RepositoryConnectionString,
                                                        CommandType.Text,
                                                        "Select * from OrganicUrls where MetadataSourceName='"
                                                        + SqlText(datasource) + "' AND MetadataCatalogName= '" + SqlText(catalog) + "'");
            ORMap.PopulateOrganicUrls(ds, out oFilePaths);
            return oFilePaths;
        }
        public string[] GetFileScanPaths(string datasource, string catalog)
        {


            DataSet ds = SqlOLEDBHelper.ExecuteDataset(
                                                        ConfigurationRunningValues.RepositoryConnectionString,
                                                        CommandType.Text,
                                                        "Select * from OrganicUrls where MetadataSourceName='"
                                                        + SqlText(datasource) + "' AND MetadataCatalogName= '" + SqlText(catalog) + "'");
            // Only the URL column, as strings.
            return SydeVel.Utilities.Utility.GetArray(ds, "URL");
        }

        public Links GetFileScanTypes(string datasource, string catalog)
        {

            Links oLinks = new Links();
            // File-type rows of one catalog, mapped to Links.
            DataSet ds = SqlOLEDBHelper.ExecuteDataset(
                                                        ConfigurationRunningValues.RepositoryConnectionString,
                                                        CommandType.Text,
                                                        "Select * from OrganicFileTypes where MetadataSourceName='"
                                                        + SqlText(datasource) + "' AND MetadataCatalogName= '" + SqlText(catalog) + "'");
            ORMap.PopulateFileScanTypes(ds, out oLinks);
            return oLinks;


        }
        public string[] GetFileScanExtensions(string datasource, string catalog)
        {

            DataSet ds = SqlOLEDBHelper.ExecuteDataset(
                                                        ConfigurationRunningValues.RepositoryConnectionString,
                                                        CommandType.Text,
                                                        "Select * from OrganicFileTypes where MetadataSourceName='"
                                                        + SqlText(datasource) + "' AND MetadataCatalogName= '" + SqlText(catalog) + "'");
            // Only the FileType column, as strings.
            return SydeVel.Utilities.Utility.GetArray(ds, "FileType");


        }

        public string[] GetFileScanProfileDetail(string profilename)
        {
            // File types of the named profile.
            DataSet ds = DAL.FetchScanProfileDetail(
                profilename);

            return SydeVel.Utilities.Utility.GetArray(ds, "FileType");
        }
        public string[] GetFileScanProfileNames()
        {
            // FetchScanProfileNames is a property of the data layer.
            DataSet ds = DAL.FetchScanProfileNames;

            return SydeVel.Utilities.Utility.GetArray(ds, "ProfileName");
        }

        /// <summary>
        /// Emits XMI nodes for a tree of tables and columns. A table clones the table template and
        /// gets xmi.id "parentid.count" and a feature container. It then recurses into its child
        /// objects with their own counter starting at 1, and is attached to Schema last. A column
        /// clones the column template with xmi.id "&lt;table id&gt;.&lt;count&gt;" and adds one
        /// tagged value per property. Example: parentid "S" and table count 2 give table "S.2",
        /// whose third column is "S.2.3". Other type IDs are ignored.
        /// </summary>
        private void recurseXMIMetadataObjects(MetadataObject oobj,
            string parentid, int count)
        {

            switch (oobj.ObjectTypeID)
            {
                //we are only reading tables=4 and columns=5
                case 4:
                    tableNode = TableTemplate.Clone();
                    tableNode.Attributes["xmi.id"].InnerText = parentid + "." + count;
                    tableNode.Attributes["name"].InnerText = oobj.Name;

                    feature = UMLFeature.Clone();
                    tableNode.AppendChild(feature);




                    foreach (CatalogTypeObject cto in oobj.ChildMetadataObjects)
                    {
                        int innercount = 1;
                        foreach (MetadataObject childobj in cto.CatalogMetadataObjects)
                        {
                            recurseXMIMetadataObjects(childobj, parentid, innercount);
                            innercount++;
                        }
                    }

                    // The namespace attribute carries parentid. The table is attached only after
                    // its columns, so Schema receives complete tables.
                    tableNode.Attributes["namespace"].InnerText = parentid;
                    Schema.AppendChild(tableNode);
                    count++;

                    break;
                case 5:
                    columnNode = ColumnTemplate.Clone();
                    columnNode.Attributes["name"].InnerText = oobj.Name;
                    columnNode.Attributes["type"].InnerText = "";
                    columnNode.Attributes["isNullable"].InnerText = "";
                    columnNode.Attributes["length"].InnerText = "";
                    columnNode.Attributes["scale"].InnerText = "";
                    // Owner and id both come from tableNode, the table set by the enclosing call.
                    columnNode.Attributes["owner"].InnerText = tableNode.Attributes["xmi.id"].InnerText;
                    columnNode.Attributes["xmi.id"].InnerText = tableNode.Attributes["xmi.id"].InnerText + "." + count;

                    XmlNode tagValues = UMLtagValue.Clone();
                    XmlNode tagValue = TaggedValueTemplate.Clone();
                    int propcount = 1;
                    foreach (Property p in oobj.PropertyCollection)
                    {

                        tagValue = TaggedValueTemplate.Clone();
                        // Each tagged value's id extends the column id, and modelElement points
                        // back at the column.
                        tagValue.Attributes["xmi.id"].InnerText = columnNode.Attributes["xmi.id"].InnerText + "." + propcount;
                        tagValue.Attributes["tag"].InnerText = p.Name;
                        tagValue.Attributes["value"].InnerText = p.Value;
                        tagValue.Attributes["modelElement"].InnerText = columnNode.Attributes["xmi.id"].InnerText;

                        tagValues.AppendChild(tagValue);
                    }
                    columnNode.AppendChild(tagValues);
                    feature.AppendChild(columnNode);
                    break;
            }
        }
        /// <summary>
        /// gets a list of all the snapshot times in the metadata objects mart
        /// </summary>
        /// <returns>a collection of dates</returns>
        public ArrayList GetSnapShotTimes()
        {
            // Snapshot values are read as text and converted to DateTime one by one.
            string szCommand = "SELECT DISTINCT Snapshot From MetadataObjectsMart order by snapshot desc";

            DataSet ds = SqlOLEDBHelper.ExecuteDataset(
                                                        ConfigurationRunningValues.RepositoryConnectionString,
                                                        CommandType.Text,
                                                        szCommand);

            if (ds.Tables[0].Rows.Count > 0)
            {
                ArrayList oSnaps = new ArrayList();
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    oSnaps.Add(SqlOLEDBHelper.DBToDateTime(dr["SnapShot"].ToString().Trim()));
                }

                // The SQL ORDER BY sorts the stored values as text, so the list is sorted again in
                // memory as DateTime values with GeneralComparer.
                oSnaps.Sort(new GeneralComparer(true, ""));

                return oSnaps;
            }
            else
                return null;
        }
        /// <summary>
        /// gets a data source based on a particular name
        /// </summary>
        /// <param name="DataSource">the name of the data source</param>
        /// <returns>a data source</returns>
        public MetadataSource GetMetadataSource(string DataSource)
        {
            // Looks the source up by name; null when it does not exist.
            DataSet ds = DAL.FetchDataSource(DataSource);

            if (ds.Tables[0].Rows.Count > 0)
                return ORMap.PopulateDataSource(ds.Tables[0].Rows[0]);
            else
                return null;
        }

        /// <summary>
        /// get the next available object type id
        /// </summary>
        /// <returns>a new object type id</returns>
        public int GetNewTypeID()
        {
            // ExecuteScalar yields the first row's ObjectTypeId, which the descending order makes
            // the highest. The new ID is that plus one, so a highest ID of 57 gives 58.
            string szCommand = "Select ObjectTypeId from ObjectTypes Order By ObjectTypeId desc";

            return SqlOLEDBHelper.DBToInt32(
                SqlOLEDBHelper.ExecuteScalar(
                                                ConfigurationRunningValues.RepositoryConnectionString,
                                                CommandType.Text,
                                                szCommand)) + 1;
        }

        /// <summary>
        /// age older objects off the mart so new ones can enter
        /// </summary>
        /// <param name="numDays">the number of days to age off, based off the 
        /// current system date</param>
        public void AgeOff(int numDays)
        {
            // In T-SQL, getdate() minus an integer subtracts that many days, so AgeOff(30) removes
            // snapshots older than 30 days before now.
            string szCommand = "delete FROM  MetadataObjectsMart where CAST(SnapShot AS datetime) < getdate()- " + numDays;

            SqlOLEDBHelper.ExecuteNonQ(szCommand, ConfigurationRunningValues.RepositoryConnectionString);
        }
        public VersionInfo GetRepositoryVersionInfo()
        {
            DataSet ds = DAL.FetchRepositoryVersion();
            if (ds.Tables[0].Rows.Count > 0)
                return ORMap.PopulateRepositoryVersionInfo(ds.Tables[0].Rows[0]);
            else
                return null;
        }

        public VersionInfo GetRepositoryVersionInfo(string ConnectionString)
        {

            // Reads the version from the database named by the connection string, not from the
            // configured repository.
            DataSet ds = DAL.FetchRepositoryVersion(ConnectionString);

            if (ds.Tables[0].Rows.Count > 0)
                return ORMap.PopulateRepositoryVersionInfo(ds.Tables[0].Rows[0]);
            else
                return null;
        }
        public LineageCategory GetLineageCategory(long ParentLineageMapId, RepositoryQueryResultArgs QueryResultArgs)
        {
            // Returns null when no category is found.
            DataSet ds = DAL.FetchLineageCategory(ParentLineageMapId, QueryResultArgs);
            LineageCategory oLC = new LineageCategory();
            if (ds.Tables[0].Rows.Count > 0)
            {
                ORMap.PopulateLineageCategory(ds.Tables[0].Rows[0], out oLC);
                return oLC;
            }

            else
                return null;

        }
        public LineageCategory GetLineageCategory(string LineageCategoryName, RepositoryQueryResultArgs QueryResultArgs)
        {
            // Lookup by name under the caller's deleted mode; UpdateLineageCategory uses it with
            // ExcludeDeleted.
            DataSet ds = DAL.FetchLineageCategory(LineageCategoryName, QueryResultArgs);
            LineageCategory oLC = new LineageCategory();
            if (ds.Tables[0].Rows.Count > 0)
            {
                ORMap.PopulateLineageCategory(ds.Tables[0].Rows[0], out oLC);
                return oLC;
            }

            else
                return null;

        }
        public LineageCategories GetLineageCategories(RepositoryQueryResultArgs QueryResultArgs)
        {
            // Returns null rather than an empty collection when there are no categories.
            DataSet ds = DAL.FetchLineageCategories(QueryResultArgs);
            LineageCategories oLCs = new LineageCategories();
            if (ds.Tables[0].Rows.Count > 0)
            {
                ORMap.PopulateLineageCategories(ds, out oLCs);
                return oLCs;
            }

            else
                return null;

        }
        #endregion

    }
}
