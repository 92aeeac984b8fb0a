/*
 * Base for metadata repository access: each instance opens its own OLE DB DBManager on the
 * repository connection string and shares it with all its methods. Most of the class hands out
 * surrogate keys. Single keys come from a one-row Serogates or SnapshotSerogates counter, or from
 * a Get_Next_Key function on Oracle. Batches take keys from a Recycle table when enough are free
 * and otherwise from the Serogates counter. Counter updates are guarded by the value read, and a
 * call that loses to another writer starts over; lock(this) only orders calls made through the
 * same instance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SydeVel.ApplicationFramework;
using SydeVel.DataAccess;
using SydeVel.Logging;
using SydeVel.MetaModel;
using System.Data;

namespace SydeVel.MetadataRepository
{
    public class RepositoryBase
    {
        /// <summary>
        /// The manager opened by the constructor; every query in this class, and any caller going
        /// through this property, uses that one opened manager.
        /// </summary>
        public IDBManager DbManager
        {
            get
            {
                return _dbManager;
            }
        }

        public DataAccessLayer DataAccessMethods
        {
            get { return _DAL; }
        }
        

        /// <summary>
        /// Named after the SydeVel.API.Repository type, not this class; CriticalErrorHandler writes
        /// to it.
        /// </summary>
        Logger ErrorLogger = new Logger(typeof(SydeVel.API.Repository).ToString());
        string CurrentConnectionString = ConfigurationRunningValues.RepositoryConnectionString;

        /// <summary>
        /// Read once, when the instance is built.
        /// </summary>
        public string CURRENT_USER_NAME = Utilities.Utility.GetUserName();

        private IDBManager _dbManager = new DBManager(DataProvider.OleDb);

        DataAccessLayer _DAL = new SydeVel.DataAccess.DataAccessLayer();



        #region Constructors

        /// <summary>
        /// Field initializers run first, so the manager already exists here; an exception from Open
        /// leaves the constructor and no instance is returned.
        /// </summary>
        public RepositoryBase()
        {
            _dbManager.ConnectionString = SydeVel.ApplicationFramework.ConfigurationRunningValues.RepositoryConnectionString;
            _dbManager.Open();
        }
        #endregion
        public long GetNextKey
        {
            get
            {
                // Oracle is recognized by "msdaora" or "oraoledb" anywhere in the lower-cased
                // connection string; any other provider takes the Serogates table path. The same
                // test recurs in the other key methods.
                bool isOracle = (ConfigurationRunningValues.RepositoryConnectionString.ToLower().Contains("msdaora") || ConfigurationRunningValues.RepositoryConnectionString.ToLower().Contains("oraoledb")) ? true : false;
                string SQLString = "";
                object NextKey;
                Int64 ret;
                Int64 theNextKey;

                // Monitor locks are re-entrant, so the recursive retry below runs while this lock
                // is still held.
                lock (this)
                {
                    if (isOracle)
                    {
                        // On Oracle the function's value is returned directly and nothing is
                        // updated here.
                        SQLString = "Select Get_Next_Key FROM DUAL";
                    }
                    else
                    {
                        SQLString = "Select NextSerogate from Serogates";
                    }

                    //First up, fetch the next serogate and increment it by one

                    NextKey = DbManager.ExecuteScalar(CommandType.Text, SQLString);
                    // Convert.ToInt32 confines keys to the int range: a counter above int.MaxValue
                    // throws OverflowException, which this getter does not catch.
                    theNextKey = Convert.ToInt32(NextKey) + 1;

                    if (!isOracle)
                    {

                        // Only succeeds if the counter still holds the value read: with 100 read,
                        // it becomes 101 and 100 is returned. If another writer got there first,
                        // no row matches and the getter runs again from a fresh read.
                        SQLString = "Update Serogates set NextSerogate = " + theNextKey + " where NextSerogate = " + NextKey;
                        if (DbManager.ExecuteNonQuery(CommandType.Text, SQLString) != 1)
                        {
                            return GetNextKey;
                        }
                    }
                    ret = Convert.ToInt32(NextKey);
                }

                return ret;
            }
        }

        public string GetNewGUID()
        {
            // Default format: 32 hex digits in hyphen-separated groups.
            return Guid.NewGuid().ToString();
        }

        public string GetMetadataObjectGUID(Int64 ObjectId)
        {
            object GUIDobj = null;
            GUIDobj = DataAccessMethods.FetchMetadataObjectGUID(ObjectId);

            // A null from the data-access layer is passed on as null; anything else is turned into
            // its string form.
            if (GUIDobj == null)
            { return null; }
            else
                return GUIDobj.ToString();
        }
        #region Methods for new insert framework (Alchemi active)
        //Server Side logic to generate next batch of keys.
        public List<Int64> GetNextKeys(int number, bool UseRecycled)
        {
            // Reads the counter, then tries the Recycle table when asked; recycled keys are
            // returned only if exactly number of them came back. Otherwise the counter is moved
            // past the batch and the consecutive keys after the value read are issued: with 100
            // read and number 3, the keys are 101, 102 and 103, and the counter becomes 104. With
            // number 0, an empty list returns before the counter is touched.
            List<Int64> keys = new List<Int64>();

            string SQLString = "";
            object NextSerogate;
            Int64 NextKeyNum = 0;
            Int64 ret = 0;
            Int64 Difference;

            try
            {
                lock (this)
                {
                    {
                        SQLString = "Select NextSerogate from Serogates";
                        NextSerogate = DbManager.ExecuteScalar(CommandType.Text, SQLString);
                        NextKeyNum = Convert.ToInt32(NextSerogate);

                        //Check if we want recycled, and see if were through.
                        if (UseRecycled)
                        {
                            keys = GetRecycledKeys(number);
                        }
                        // Unless an error interrupts it, GetRecycledKeys returns either number
                        // keys or none, so on the other branch this list is still empty when the
                        // counter keys are added.
                        if (keys.Count == number)
                        {
                            return keys;
                        }
                        else
                        {
                            //Not enough recycled keys, so advance the main key.
                            Difference = NextKeyNum + (number + 1);
                            if (!MoveSerogateCounter(Difference, NextKeyNum))
                            {
                                // Another writer moved the counter between the read and the
                                // update; the whole call restarts, recycled lookup included.
                                return GetNextKeys(number, UseRecycled);
                            }
                        }
                        for (int i = 1; i <= number; i++)
                        {

                            ret = NextKeyNum + i;

                            keys.Add(ret);

                        }

                        return keys;
                    }
                }
            }
            catch(Exception ex)
            {
                // The error is logged, and whatever keys were collected, possibly none, are
                // returned instead of throwing.
                CriticalErrorHandler(ex, "SydeVel.API.GetNextKeys");
                return keys;
            }
        }

        public List<Int64> GetRecycledKeys(int number)
        {
            List<Int64> keys = new List<Int64>();

            string SQLString = "";

            // The GUID tags the rows this call locks, so the read-back and the delete below act
            // only on those rows.
            Guid obtainKeysGuid = Guid.NewGuid();

            bool isOracle = (ConfigurationRunningValues.RepositoryConnectionString.ToLower().Contains("msdaora") || ConfigurationRunningValues.RepositoryConnectionString.ToLower().Contains("oraoledb")) ? true : false;

            try
            {

                //Check the table for number of rows, if there isnt enough numbers, then don't -- we'll use the serogates to insert

                SQLString = "SELECT COUNT(RecycleThis) FROM Recycle Where (Locked !='1' or Locked IS NULL)";
                object NextSerogate = DbManager.ExecuteScalar(CommandType.Text, SQLString);
                Int64 NextKeyNum = Convert.ToInt32(NextSerogate);

                // Fewer free rows than requested: the table is left alone and an empty list is
                // returned, so the caller falls back to the counter.
                if (NextKeyNum >= number)
                {
                    lock (this)
                    {
                        if (isOracle)
                        {
                            // Oracle has no UPDATE TOP, so the rows are limited through a ROWNUM
                            // subquery instead.
                            SQLString = "UPDATE Recycle SET Locked = '1' , Guid='" + obtainKeysGuid + "'  WHERE (Locked !='1' or Locked IS NULL) AND RecycleThis IN (SELECT RecycleThis FROM (SELECT RecycleThis FROM Recycle Where (Locked !='1' or Locked IS NULL)) WHERE ROWNUM <= " + number + ")";
                            DbManager.ExecuteNonQuery(CommandType.Text, SQLString);
                        }
                        else
                        {
                            SQLString = "update TOP(" + number + ") Recycle set Locked = '1', Guid='" + obtainKeysGuid + "' Where (Locked !='1' or Locked IS NULL)";
                            DbManager.ExecuteNonQuery(CommandType.Text, SQLString);
                        }

                        DataSet ds = new DataSet();
                        if (isOracle)
                        {
                            SQLString = "select * from (Select * from Recycle where locked ='1' and GUID='" + obtainKeysGuid + "') where rownum <= " + number;
                        }
                        else
                        {
                            SQLString = "Select TOP(" + number + ") RecycleThis  FROM Recycle where locked ='1' and GUID='" + obtainKeysGuid+ "'";
                        }

                        ds = DbManager.ExecuteDataSet(CommandType.Text, SQLString);
                        // Rows locked by another caller between the count and the update can leave
                        // fewer than number tagged rows. In that case any tagged rows are set back
                        // to '0' (their Guid value stays) and an empty list is returned: with 5
                        // asked for and 3 locked, the 3 go back to the pool.
                        if (ds.Tables[0].Rows.Count == number)
                        {
                            foreach (DataRow dr in ds.Tables[0].Rows)
                            {
                                keys.Add(SqlOLEDBHelper.DBToLong(dr["RecycleThis"]));
                            }
                            // Taken keys are removed from the table so they are not handed out
                            // again.
                            SQLString = "Delete from Recycle WHERE GUID = '" + obtainKeysGuid + "'";
                            DbManager.ExecuteNonQuery(CommandType.Text, SQLString);
                            return keys;
                        }
                        else
                        {
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                SQLString = "update Recycle set Locked = '0' WHERE Guid='" + obtainKeysGuid + "'";
                                DbManager.ExecuteNonQuery(CommandType.Text, SQLString);
                            }
                            return keys;
                        }
                    }
                }
                else
                {
                    return keys;
                }
            }
            catch (Exception ex)
            {
                // Logged; any keys already added are returned, which can be all of them if only
                // the delete failed.
                CriticalErrorHandler(ex, "SydeVel.API.GetRecycledKeys");
                return keys;
            }
        }

        public bool SaveKeysToRecycle(List<Int64> keys)
        {
            bool ret;

            StringBuilder SQLString = new StringBuilder(100000);

            bool isOracle = (ConfigurationRunningValues.RepositoryConnectionString.ToLower().Contains("msdaora") || ConfigurationRunningValues.RepositoryConnectionString.ToLower().Contains("oraoledb")) ? true : false;

            List<string> insertOracle = new List<string>();

            int recycleKey;

            try
            {

                // Each key is narrowed to int before being written into the statement text.
                foreach (Int64 key in keys)
                {
                    recycleKey = (int)key;

                    if (isOracle)
                    {
                        insertOracle.Add("Insert Into Recycle (RecycleThis) VALUES (" + recycleKey + ") ");
                    }
                    else
                    {
                        SQLString.Append("Insert Into Recycle (RecycleThis) VALUES (" + recycleKey + ") ");
                    }

                }
                // Non-Oracle providers get every insert in one space-separated batch that runs
                // once. On Oracle each insert runs on its own, and inserts already run before a
                // failure stay in the table.
                if (!isOracle)
                {
                    DbManager.ExecuteNonQuery(CommandType.Text, SQLString.ToString());
                }
                else
                {
                    foreach (string insertSql in insertOracle)
                    {
                        DbManager.ExecuteNonQuery(CommandType.Text, insertSql);
                    }
                }
                // True only means no exception reached here; an error is logged and gives false.
                ret = true;
            }
            catch (Exception ex)
            {
                CriticalErrorHandler(ex, "SydeVel.API.SaveKeysToRecycle");
                ret = false;
            }


            return ret;
        }

        internal Stack<MetadataObject> GetNextKeysBatch(int number)
        {
            // Same allocation as GetNextKeys, but the Recycle table is always tried first and each
            // key is wrapped in a new object built with the key, a fresh GUID string, "Blank" and
            // 0. Keys are pushed in ascending order, so pops return the highest first: counter 100
            // and number 3 pop 103, 102, 101, and the counter is left at 104.
            Stack<MetadataObject> keys = new Stack<MetadataObject>();
            List<long> RecycledKeys = new List<long>();

            bool isOracle = (ConfigurationRunningValues.RepositoryConnectionString.ToLower().Contains("msdaora") || ConfigurationRunningValues.RepositoryConnectionString.ToLower().Contains("oraoledb")) ? true : false;
            string SQLString = "";
            object NextSerogate;
            long NextKeyNum = 0;
            long Difference = 0;
            MetadataObjects objects = new MetadataObjects();

            lock (this)
            {

                RecycledKeys = GetRecycledKeys(number);

                if (RecycledKeys.Count == number)
                {
                    //we got enough, convert to batch input

                    foreach (long temp in RecycledKeys)
                    {
                        keys.Push(new MetadataObject(temp, System.Guid.NewGuid().ToString(), "Blank", 0));
                    }

                    return keys;
                }
                else
                {
                    SQLString = "Select NextSerogate from Serogates";
                    NextSerogate = DbManager.ExecuteScalar(CommandType.Text, SQLString);
                    NextKeyNum = Convert.ToInt32(NextSerogate);

                    for (int i = 1; i <= number; i++)
                    {

                        Difference = NextKeyNum + i;

                        keys.Push(new MetadataObject(Difference, System.Guid.NewGuid().ToString(), "Blank", 0));
                    }

                    Difference = NextKeyNum + (number + 1);

                    // On a lost update, the stack built above is discarded and the whole method,
                    // recycled lookup included, runs again inside the still-held lock.
                    if (!MoveSerogateCounter(Difference, NextKeyNum))
                    {
                        return GetNextKeysBatch(number);
                    }

                    return keys;
                }
            }



        }

        internal Stack<Property> GetNextPropertyKeysBatch(int number)
        {
            // Mirror of GetNextKeysBatch that builds Property objects instead, with the same
            // ordering, counter move and retry.
            Stack<Property> keys = new Stack<Property>();
            List<long> RecycledKeys = new List<long>();

            string SQLString = "";
            object NextSerogate;
            long NextKeyNum = 0;
            long Difference = 0;
            Properties objects = new Properties();

            lock (this)
            {

                RecycledKeys = GetRecycledKeys(number);

                if (RecycledKeys.Count == number)
                {
                    //we got enough, convert to batch input

                    foreach (long temp in RecycledKeys)
                    {
                        keys.Push(new Property(temp, System.Guid.NewGuid().ToString(), "Blank", 0));
                    }

                    return keys;
                }
                else
                {
                    SQLString = "Select NextSerogate from Serogates";
                    NextSerogate = DbManager.ExecuteScalar(CommandType.Text, SQLString);
                    NextKeyNum = Convert.ToInt32(NextSerogate);

                    for (int i = 1; i <= number; i++)
                    {

                        Difference = NextKeyNum + i;

                        keys.Push(new Property(Difference, System.Guid.NewGuid().ToString(), "Blank", 0));
                    }

                    Difference = NextKeyNum + (number + 1);

                    if (!MoveSerogateCounter(Difference, NextKeyNum))
                    {
                        return GetNextPropertyKeysBatch(number);
                    }

                    return keys;
                }
            }
        }

        /// <summary>
        /// Stores next as the Serogates counter, guarded by the value read: false when another
        /// writer moved the counter first, so the caller reads it again.
        /// </summary>
        private bool MoveSerogateCounter(long next, long read)
        {
            // One parameter slot, filled at index 0 with the value read; OLE DB binds ?
            // placeholders by position, so it matches the single ? in the statement. The new value
            // is written into the text.
            DbManager.CreateParameters(1);
            DbManager.AddParameters(0, "NextSerogate", read);
            return DbManager.ExecuteNonQuery(CommandType.Text, @"Update Serogates set NextSerogate = " + next + " where NextSerogate = ?") == 1;
        }

        public Int64 GetNextSnapshotKey
        {
            get
            {
                // Same scheme as GetNextKey, but on its own SnapshotSerogates counter; on Oracle
                // it calls the same Get_Next_Key function, so both getters draw from one source
                // there.
                bool isOracle = (ConfigurationRunningValues.RepositoryConnectionString.ToLower().Contains("msdaora") || ConfigurationRunningValues.RepositoryConnectionString.ToLower().Contains("oraoledb")) ? true : false;
                string SQLString = "";
                object NextKey;
                Int64 ret;
                Int64 theNextKey;

                lock (this)
                {
                    if (isOracle)
                    {
                        SQLString = "Select Get_Next_Key FROM DUAL";
                    }
                    else
                    {
                        SQLString = "Select NextSerogate from SnapshotSerogates";
                    }

                    //First up, fetch the next serogate and increment it by one

                    NextKey = DbManager.ExecuteScalar(CommandType.Text, SQLString);
                    theNextKey = Convert.ToInt32(NextKey) + 1;

                    if (!isOracle)
                    {
                        // Guarded by the old value, so a concurrent change leaves the row
                        // untouched and the key is read again. The value read, not the
                        // incremented one, is returned.
                        SQLString = "Update SnapShotSerogates set NextSerogate = " + theNextKey + " where NextSerogate = " + NextKey;
                        if (DbManager.ExecuteNonQuery(CommandType.Text, SQLString) != 1)
                        {
                            return GetNextSnapshotKey;
                        }
                    }


                    // As in GetNextKey, Convert.ToInt32 throws OverflowException for a counter
                    // beyond the int range.
                    ret = Convert.ToInt32(NextKey);
                }
                return ret;
            }
        }





        #endregion

        /// <summary>
        /// Zero-pads the Hours, Minutes and Seconds components to two digits each: 1 h 5 min 30 s
        /// gives "01:05:30". Whole days are not included, so 1 day 2 h gives "02:00:00".
        /// </summary>
        public string FormatTimeSpanToDBValue(TimeSpan TimeSpanObject)
        {
            string hours;
            string minutes;
            string seconds;

            if (TimeSpanObject.Hours <= 9)
            { hours = "0" + TimeSpanObject.Hours.ToString(); }
            else
            { hours = TimeSpanObject.Hours.ToString(); }

            if (TimeSpanObject.Minutes <= 9)
            { minutes = "0" + TimeSpanObject.Minutes.ToString(); }
            else
            { minutes = TimeSpanObject.Minutes.ToString(); }

            if (TimeSpanObject.Seconds <= 9)
            { seconds = "0" + TimeSpanObject.Seconds.ToString(); }
            else
            { seconds = TimeSpanObject.Seconds.ToString(); }

            return (hours+ ":" + minutes + ":" + seconds);
        }

        /// <summary>
        /// Writes the exception to ErrorLogger and returns, leaving each caller to return its own
        /// fallback value.
        /// </summary>
        public void CriticalErrorHandler(Exception e, string Source)
        {
            ErrorLogger.WriteError(e);
        }
    }
}
