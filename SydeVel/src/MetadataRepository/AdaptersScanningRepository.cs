/*
 * Reads and writes the repository's scan records: scanner registrations for the local machine,
 * per-catalog adapter configuration and parameters, file-type scan profiles, scan job and history
 * logs, and deleted flags on scanned objects. Most methods build SQL text and run it through
 * DbManager, while the profile methods use positional OleDb parameters through SqlOLEDBHelper. New
 * rows take their key from GetNextKey. The tables form chains that the methods rely on: ScanJobs
 * is referenced by ScanningHistory.ParentAutoScanJob, which is referenced by
 * ScanErrorHistory.ParentScan, and AdapterConfigMap is referenced by AdapterParameters. The key
 * returned by ScanJobUpdate is the one passed as the parent to ScanJobHistoryInsert, whose
 * returned key is in turn passed to the history update and error methods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Text;
using SydeVel.Security;
using SydeVel.MetaModel;
using SydeVel.DataAccess;
using SydeVel.MetaModel.Data;
using SydeVel.ApplicationFramework;
using SydeVel.ScanEngine;

namespace SydeVel.MetadataRepository
{
    /// <summary>
    /// Repository for scanner adapters and scan logs, built on RepositoryBase, which supplies
    /// DbManager, GetNextKey, FormatTimeSpanToDBValue and CURRENT_USER_NAME.
    /// </summary>
    public class AdaptersScanningRepository : RepositoryBase,IRepository<SydeVel.ScanEngine.Scanner>
    {
        /// <summary>
        /// Purges log data in three cascading steps, and the order matters: each delete removes the
        /// rows whose parent was removed by the delete before it.
        /// </summary>
        public void ClearScanJobDbLogs()
        {
            // Jobs whose status is Started-Remote, Started or Running are kept, so scans in
            // progress keep their job row.
            DbManager.ExecuteNonQuery(CommandType.Text, "Delete from ScanJobs WHERE Status not in ('Started-Remote','Started','Running')");
            // History rows whose parent job no longer exists are removed, including those orphaned
            // by the previous statement.
            DbManager.ExecuteNonQuery(CommandType.Text, "Delete  from ScanningHistory where ParentAutoScanJob NOT IN(Select serogate from ScanJobs)");
            DbManager.ExecuteNonQuery(CommandType.Text, "Delete from ScanErrorHistory where ParentScan NOT IN (Select serogate from ScanningHistory)");
        }

        /// <summary>
        /// Catalog-scoped purge: removes the history of one catalog and source pair, then the
        /// finished jobs left with no history at all, then error rows without a history parent.
        /// </summary>
        public void ClearScanJobDbLogs(Catalog metadataCatalog)
        {
            // Names are passed through EscapeSqlLiteral, so a catalog named O'Neil becomes
            // 'O''Neil' inside the literal.
            DbManager.ExecuteNonQuery(CommandType.Text, string.Format(@"Delete from ScanningHistory WHERE
            MetadataCatalog='{0}' AND MetadataSource='{1}'",EscapeSqlLiteral(metadataCatalog.MetadataCatalogName),
                                                                  EscapeSqlLiteral(metadataCatalog.MetadataSourceName)));
            // A finished job is deleted only if no history row of any catalog still points to it,
            // so jobs shared with other catalogs survive.
            DbManager.ExecuteNonQuery(CommandType.Text, string.Format(@"Delete from ScanJobs 
                WHERE Status not in ('Started-Remote','Started','Running') AND Serogate NOT IN
                (Select ParentAutoScanJob from ScanningHistory)", metadataCatalog.MetadataCatalogName));
            DbManager.ExecuteNonQuery(CommandType.Text, "Delete from ScanErrorHistory where ParentScan NOT IN (Select serogate from ScanningHistory)");
        }

        /// <summary> 			  
        /// gets the adapters to populate the Scan adapters combo box
        /// </summary>
        /// <returns></returns>
        public Scanners GetAdapters()
        {
            // Only scanners registered for this machine, on wizard tab 1 and with the single
            // listed ProgId are returned, sorted by ScannerType.
            Scanners aps = new Scanners();
            DataSet ds = DbManager.ExecuteDataSet(CommandType.Text, String.Format(@"select * from Scanners where MachineName ='{0}'  
                AND WizardTab = '1' AND (ProgId='ILGenericNetAdapterProxy.ILScanner' ) ORDER BY ScannerType", 
                Environment.MachineName.ToString()));
            return ModelHydration.Hydrate(aps, ds);
        }

        /// <summary>
        /// gets an adapter based on name
        /// </summary>
        /// <param name="adapterName"></param>
        /// <returns></returns>
        public Scanner GetAdapterByName(string adapterName)
        {
            // Same filter as GetAdapters, narrowed to one ScannerType, with the name escaped for
            // the literal.
            Scanner aps = new Scanner();
            DataSet ds = DbManager.ExecuteDataSet(CommandType.Text, String.Format(@"select * from Scanners where MachineName ='{0}'  
                AND WizardTab = '1' AND (ProgId='ILGenericNetAdapterProxy.ILScanner' ) and ScannerType='{1}' 
                ORDER BY ScannerType",Environment.MachineName.ToString(),EscapeSqlLiteral(adapterName)));
            // Only the first matching row is used, and indexing Rows[0] throws when no scanner
            // matches the name on this machine.
            DataRow dr = ds.Tables[0].Rows[0];
            return ModelHydration.Hydrate(aps, dr);
        }

        /// <summary>
        /// Gets catalog adapters
        /// </summary>
        /// <returns></returns>
        public Scanners GetCatalogAdapters(long catalogId)
        {
            // Joins Scanners to AdapterConfigMap so that only adapters configured for the catalog
            // and registered on this machine are returned.
            Scanners aps = new Scanners();
            DataSet ds = DbManager.ExecuteDataSet(CommandType.Text, String.Format(@" 
                    select s.* from
                    Scanners s , AdapterConfigMap mcc
                    where mcc.CatalogId={0}
                    AND s.serogate=mcc.AdapterScannerId ANd MachineName = 
                    '{1}' ORDER BY ScannerType", 
                catalogId, System.Environment.MachineName)); 

            // When the result holds no table, the empty collection created above is returned
            // instead of hydrating.
            if (ds.Tables.Count > 0) { return ModelHydration.Hydrate(aps, ds); }
             
            return aps;
        }

        /// <summary>
        /// tells if a Catalog has adapters configured
        /// </summary>
        /// <param name="catalogId"></param>
        /// <returns></returns>
        public bool CatalogHasAdapters(long catalogId)
        {
            // Runs the full adapter query and tests the count, so a catalog whose adapters are
            // configured only on other machines reports false here.
            Scanners aps = GetCatalogAdapters(catalogId);
            return (aps.Count > 0);
        }

        /// <summary>
        /// Replaces the file types stored for a scan profile
        /// </summary>
        /// <param name="FileType"></param>
        /// <param name="ProfileName"></param>
        public void UpdateScanProfile(string FileType, string ProfileName)
        {

            // Existing rows for the profile are removed first, so the call replaces the stored
            // list instead of adding to it.
            RemoveScanProfile(ProfileName);
            OleDbCommand d_Command = new OleDbCommand();
            //Set the necessary properties on the command
            d_Command.CommandText = "INSERT INTO OrganicFileTypesProfile(FileType, ProfileName, Serogate) VALUES (?, ?, ?)";
            // The sizes 10 and 35 bound the parameter lengths for the file type and the profile
            // name.
            d_Command.Parameters.Add(new OleDbParameter("FileType", System.Data.OleDb.OleDbType.VarWChar, 10, "FileType"));
            d_Command.Parameters.Add(new OleDbParameter("ProfileName", System.Data.OleDb.OleDbType.VarWChar, 35, "ProfileName"));
            d_Command.Parameters.Add(new OleDbParameter("Serogate", OleDbType.Decimal, 0, ParameterDirection.Input, false, ((System.Byte)(18)), ((System.Byte)(0)), "Serogate", DataRowVersion.Current, null));
            // One row is inserted per comma-separated entry: "txt,doc" stores txt and doc. Entries
            // are not trimmed, so "txt, doc" stores " doc" with its leading space.
            string[] oExtensionList = FileType.Split(',');
            foreach (string oExtension in oExtensionList)
            {
                // The same command object is reused for each row; only the parameter values
                // change, and each row takes a fresh key from GetNextKey.
                d_Command.Parameters["FileType"].Value = oExtension;
                d_Command.Parameters["ProfileName"].Value = ProfileName;
                d_Command.Parameters["Serogate"].Value = GetNextKey.ToString().Trim();
                SqlOLEDBHelper.ExecuteNonQ(d_Command, ConfigurationRunningValues.RepositoryConnectionString);
            }

        }

        /// <summary>
        /// deletes the extensions in a profile to be able to get new ones
        /// </summary>
        /// <param name="profilename"></param>
        public void RemoveScanProfile(string profilename)
        {
            // Removes every extension row of the profile; the name goes through an OleDb
            // parameter, so no quoting is needed.
            OleDbCommand d_Command = new OleDbCommand();
            //Set the necessary properties on the command
            d_Command.CommandText = "DELETE FROM OrganicFileTypesProfile WHERE (ProfileName = ?)";
            d_Command.Parameters.Add(new OleDbParameter("ProfileName", System.Data.OleDb.OleDbType.VarWChar, 35, "ProfileName"));
            d_Command.Parameters["ProfileName"].Value = profilename;
            SqlOLEDBHelper.ExecuteNonQ(d_Command, ConfigurationRunningValues.RepositoryConnectionString);
        }


        /// <summary>
        /// Updates a catalog adapter settings and configuration
        /// </summary>
        /// <param name="catalogId"></param>
        /// <param name="adapterKey"></param>
        /// <param name="scannerArguments"></param>
        public bool UpdateCatalogAdapterSettings(long catalogId, long adapterKey,ScannerArguments scannerArguments)
        {
            // GetCatalogAdapterConfigKey yields 0 when the catalog and adapter pair has no map
            // row, which selects the insert path below.
            long configKey = GetCatalogAdapterConfigKey(catalogId, adapterKey);
            //if a configKey exists , delete params and start from fresh
            if (configKey > 0)
            {
                // An existing mapping keeps its key, and only its parameter rows are rebuilt.
                UpdateAdapterParameters(configKey, scannerArguments);
            }
            // Checked after the first branch, which never changes configKey, so exactly one of the
            // two branches runs.
            if (configKey <= 0)
            {
                // A new map row is written with the column order key, catalog, adapter, which is
                // why the config key comes back first from GetCatalogAdapterConfigKey.
                configKey = GetNextKey;
                DbManager.ExecuteNonQuery(CommandType.Text,
                    string.Format("INSERT INTO AdapterConfigMap VALUES({0}, {1}, {2})",
                    configKey, catalogId, adapterKey));
                UpdateAdapterParameters(configKey, scannerArguments);
            }
            // Every path that finishes without an exception returns true.
            return true;
        }

        /// <summary>
        /// Rebuilds all parameter rows of one configuration: it deletes the old ones, then writes
        /// rows of the form key, config id, name, value, which GetCatalogAdapterSettings reads back
        /// by column position 2 and 3.
        /// </summary>
        private bool UpdateAdapterParameters(long configKey,ScannerArguments scannerArguments)
        {
            DbManager.ExecuteNonQuery(CommandType.Text,
                string.Format("DELETE FROM AdapterParameters Where AdapterConfigMapId = {0}",configKey));

            foreach (string custProp in scannerArguments.CustomProperties)
            {
                string paramName = custProp;
                // Custom property values are TripleDES-encrypted and stored as hex text;
                // GetCatalogAdapterSettings reverses this in its default branch.
                string paramValue = HexEncoding.BytesToHexString(Security.Encryption.TripleDESEncrypt(scannerArguments.CustomProperties[custProp]));
                DbManager.ExecuteNonQuery(CommandType.Text,
                        string.Format(@"INSERT INTO AdapterParameters VALUES({0}, {1},'{2}','{3}' )
                    ",GetNextKey,configKey,EscapeSqlLiteral(paramName), paramValue));
            }
            // Paths and file types are stored unencrypted, one row each, under the reserved names
            // SZ_PATH and SZ_FILETYPE.
            foreach (string path in scannerArguments.PathArray)
            {
                DbManager.ExecuteNonQuery(CommandType.Text,
                        string.Format(@"INSERT INTO AdapterParameters 
                                VALUES({0}, {1},'{2}','{3}')", GetNextKey, configKey, "SZ_PATH", EscapeSqlLiteral(path)));
            }
            // A custom property named SZ_PATH, SZ_FILETYPE or BOOL_RECURSIVE would be read back as
            // that reserved entry rather than decrypted.
            foreach (string fileType in scannerArguments.FileTypesArray)
            {
                DbManager.ExecuteNonQuery(CommandType.Text,
                        string.Format(@"INSERT INTO AdapterParameters 
                                VALUES({0},{1},'{2}','{3}')", GetNextKey, configKey, "SZ_FILETYPE", EscapeSqlLiteral(fileType)));
            }

            // The bool is formatted as True or False, which Convert.ToBoolean parses when the
            // setting is read back.
            DbManager.ExecuteNonQuery(CommandType.Text,
                        string.Format(@"INSERT INTO AdapterParameters 
                                VALUES({0}, {1},'{2}','{3}' )", GetNextKey, configKey, "BOOL_RECURSIVE", scannerArguments.Recursive));

            return true;
        }

        /// <summary>
        /// Gets the settings for the adapters for a catalog
        /// </summary>
        /// <param name="catalogId"></param>
        /// <param name="adapterKey"></param>
        /// <param name="scannerArguments"></param>
        public void GetCatalogAdapterSettings(long catalogId, long adapterKey, ref ScannerArguments scannerArguments)
        {
            // Loads all parameter rows for the catalog and adapter pair through their
            // AdapterConfigMap row.
            DataSet ds = DbManager.ExecuteDataSet(CommandType.Text,string.Format(
                @"SELECT P.* FROM  AdapterConfigMap M,AdapterParameters P 
                                WHERE  M.AdapterConfigMapId = P.AdapterConfigMapId
                                AND M.CatalogId= {0} AND M.AdapterScannerId= {1} ",catalogId,adapterKey));

            List<string> alPaths = new System.Collections.Generic.List<string>();
            List<string> alFileTypes = new System.Collections.Generic.List<string>();
            string argName = string.Empty;
            string argValue = string.Empty;
            string providerString = string.Empty;
            string tempstr ="";
            // Rows are sorted by their name column: the reserved names fill paths, file types and
            // the recursive flag, and every other name is treated as an encrypted custom property.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                argName = dr[2].ToString();
                argValue = dr[3].ToString();
                switch (argName)
                {
                    case "SZ_PATH":
                        alPaths.Add(argValue);
                            break;
                    case "SZ_FILETYPE":
                            alFileTypes.Add(argValue);
                        break;
                    case "BOOL_RECURSIVE":
                        scannerArguments.Recursive = System.Convert.ToBoolean(argValue);
                        break;
                    default:
                        // The hex text is turned back into bytes, decrypted and read as ASCII, so
                        // only ASCII custom values come back unchanged.
                        tempstr = System.Text.ASCIIEncoding.ASCII.GetString(Security.Encryption.TripleDESDecrypt(Security.HexEncoding.GetBytes(argValue)));
                        // Custom properties are joined as name|value; entries, for example two
                        // properties give "Server|host1;Db|main;".
                        providerString += argName +"|" + tempstr + ";";
                        break;
                } 
            }
            // Each member is assigned only when rows were found, so values already set on
            // scannerArguments are kept when the catalog has none.
            if (providerString.Length > 0) { scannerArguments.ProviderString = providerString; }
            if (alPaths.Count > 0) { scannerArguments.PathArray = alPaths.ToArray(); }
            if (alFileTypes.Count > 0) { scannerArguments.FileTypesArray = alFileTypes.ToArray(); }
        }



        /// <summary>
        /// Gets the adapter config id for a given catalog
        /// </summary>
        /// <param name="catalogId"></param>
        /// <param name="adapterKey"></param>
        /// <returns></returns>
        private long GetCatalogAdapterConfigKey(long catalogId, long adapterKey)
        {
            // ExecuteScalar returns the first column of the first row, which is the config key
            // given the insert order used in UpdateCatalogAdapterSettings.
            object configID = DbManager.ExecuteScalar(CommandType.Text,
                string.Format(@"Select * from AdapterConfigMap 
                                                WHERE CatalogId={0} AND AdapterScannerId={1}", catalogId, adapterKey));
            // Convert.ToInt32 turns a null result into 0, meaning no configuration exists.
            return (Convert.ToInt32(configID));
        }

        /// <summary>
        /// Doubles the single quotes of a value written into a SQL literal
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSqlLiteral(object value)
        {
            // Doubles each single quote so a value can sit inside a SQL literal: O'Brien becomes
            // O''Brien. Null is passed through as null.
            return value == null ? null : value.ToString().Replace("'", "''");
        }

           /// <summary>
            /// 			'Store the scan job results in the database
            /// </summary>
            /// <param name="scanJobKey"></param>
            /// <param name="scanJobStatus"></param>
            /// <param name="scanErrors"></param>
            /// <param name="scanWarnings"></param>
            /// <param name="percentDone"></param>
            /// <param name="scanStarted"></param>
            /// <param name="elapsedTime"></param>
            /// <param name="objectCount"></param>
            /// <param name="newCount"></param>
            /// <param name="changesCount"></param>
            /// <param name="deletedCount"></param>
            /// <param name="snapshotObjects"></param>
            /// <param name="SnapshotValue"></param>
            /// <returns></returns>
            public long ScanJobUpdate(long scanJobKey, string scanJobStatus, int scanErrors, int scanWarnings,int percentDone, System.DateTime scanStarted, System.TimeSpan elapsedTime, int objectCount, int newCount, int changesCount, int deletedCount, int snapshotObjects, string SnapshotValue)
            {

                string SQLStmt;

                //'Update
                if(scanJobKey > 0) { 
                    // A positive key updates that job's counters and status in place, and the same
                    // key is returned.
                    SQLStmt ="UPDATE ScanJobs SET ChangesCount =" + changesCount + ",ObjectScannedCount =" + objectCount + ",NewObjectsCount =" + newCount + ",DeletedObjectsCount =" + deletedCount + ",ScanningTotalTime ='" + FormatTimeSpanToDBValue(elapsedTime) + "',TotalErrorsCount ='" + scanErrors + "',SnapshotObjects =" + snapshotObjects + ",TotalWarningsCount =" + scanWarnings + ",PercentDone =" + percentDone + ",Status ='" + EscapeSqlLiteral(scanJobStatus) + "' WHERE Serogate=" + scanJobKey; }
            

                //'Insert
                else { 
                    object seq;
                    int nextval;

                    // The insert path first reads the highest SnapshotSequence in ScanJobs to
                    // choose the sequence value written for the new job.
                    SQLStmt = "select max(SnapshotSequence) from ScanJobs";
                    seq = SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, SQLStmt);

                    // Stores 0 when the table gives no maximum or a maximum of 0, and 1 otherwise.
                    if (seq.GetType() == typeof (DBNull) || System.Convert.ToInt32(seq) == 0) 
                    {
                        nextval = 0;  
                        nextval = nextval++;
                    }
                    else {
                        nextval = 1;
                    }

                    // The new job's key comes from GetNextKey and is returned, so later calls can
                    // pass it back to update this row.
                    scanJobKey = GetNextKey;
                     
                    // scanStarted is concatenated with DateTime's default string form, and the row
                    // also records this machine's name and the current user.
                    SQLStmt = "INSERT INTO ScanJobs (Serogate"
                   + ",ChangesCount"
                   + ",ObjectScannedCount"
                   + ",NewObjectsCount"
                   + ",DeletedObjectsCount"
                   + ",ScanningTotalTime"
                   + ",TotalErrorsCount"
                   + ",BatchDateTime"
                   + ",SnapshotTaken"
                   + ",SnapshotSequence"
                   + ",SnapshotObjects"
                   + ",MachineName"
                   + ",UserName"
                   + ",TotalWarningsCount"
                   + ",PercentDone"
                   + ",Status"
                   + ")"

               + "VALUES (" + scanJobKey + "," + changesCount + "," + objectCount + ","
                   + newCount + "," + deletedCount + ",'" + FormatTimeSpanToDBValue(elapsedTime) + "'," + "'" + scanErrors + "'" + ","
                   + "'" + scanStarted + "'" + "," + "'" + EscapeSqlLiteral(SnapshotValue) + "'"
                   + "," + nextval + "," + snapshotObjects + ",'" + Environment.MachineName + "'" + "," + "'" + EscapeSqlLiteral(CURRENT_USER_NAME) + "'"
                   + "," + scanWarnings + "," + percentDone + "," + "'" + EscapeSqlLiteral(scanJobStatus) + "'" + ")";
                }
                // Both branches end here; the statement is built with string concatenation, and
                // text values go through EscapeSqlLiteral.
                DbManager.ExecuteNonQuery(CommandType.Text, SQLStmt);
                return scanJobKey;
            }

            /// <summary>
            /// Returns the key of the scan job if it exists
            /// </summary>
            /// <param name="scanJobKey"></param>
            /// <returns></returns>
            public long RetrieveScanJobKey(long scanJobKey)
            {

                object scanJobScanJobKey;

                // Looks up the job by its own key, so the result is either the same key or 0 when
                // no row exists.
                scanJobScanJobKey = DbManager.ExecuteScalar(CommandType.Text, "SELECT Serogate from ScanJobs where serogate=" + scanJobKey);

                // A null scalar is replaced by 0 so that Convert.ToInt32 returns 0 for a missing
                // job.
                if ((scanJobScanJobKey == null))
                {
                    scanJobScanJobKey = 0;
                }
                return System.Convert.ToInt32(scanJobScanJobKey);

            }


            /// <summary>
            /// Returns the key of the scan history record if it exists
            /// </summary>
            /// <param name="scanJobHistoryKey"></param>
            /// <returns></returns>
            public long RetrieveScanJobHistoryKey(long scanJobHistoryKey)
            {
                object scanJobHistoryLogScanJobKey;

                // Same lookup as RetrieveScanJobKey, run against ScanningHistory.
                scanJobHistoryLogScanJobKey = DbManager.ExecuteScalar(CommandType.Text, "SELECT Serogate from ScanningHistory where serogate=" + scanJobHistoryKey);

                if ((scanJobHistoryLogScanJobKey == null))
                {
                    scanJobHistoryLogScanJobKey = 0;
                }
                return System.Convert.ToInt32(scanJobHistoryLogScanJobKey);
            }

            /// <summary>
            /// Stores a scan error in the history
            /// </summary>
            /// <param name="number"></param>
            /// <param name="message"></param>
            /// <param name="source"></param>
            /// <param name="scanJobHistoryKey"></param>
            /// <returns></returns>
            public bool ScanErrorHistoryInsert(long number, string message, string source, long scanJobHistoryKey)
            {
                //'if message part is too long, truncate
                if (message.Length > 255)
                {
                    // Message and source are cut to 255 and 50 characters before they are stored.
                    message = message.Substring(0, 255);
                }

                if (source.Length > 50)
                {
                    source = source.Substring(0, 50);
                }

                // Apostrophes are removed from the message, not doubled, so "can't open" is stored
                // as "cant open", whereas source is escaped and keeps its quotes.
                message = message.Replace("'", ""); 

                // Row layout: new key, parent history key, error number, message, source, and the
                // current local time as text.
                DbManager.ExecuteNonQuery(CommandType.Text, string.Format("INSERT INTO ScanErrorHistory values({0},{1},{2},'{3}','{4}','{5}')",
                GetNextKey, scanJobHistoryKey, number, message, EscapeSqlLiteral(source), DateTime.Now));
                // Returns true on every path that finishes without an exception.
                return true;
            }


            /// <summary>
            /// Stores the results of the scan into the history.
            /// </summary>
            /// <param name="scanJobStatus"></param>
            /// <param name="objectCount"></param>
            /// <param name="elapsedTime"></param>
            /// <param name="scanErrors"></param>
            /// <param name="scanWarnings"></param>
            /// <param name="percentDone"></param>
            /// <param name="scanJobHistoryKey"></param>
            /// <returns></returns>
            public bool ScanJobHistoryUpdate( string scanJobStatus, int objectCount, System.TimeSpan elapsedTime, int scanErrors, int scanWarnings, int percentDone, long scanJobHistoryKey)
            {
                string SQLStmt;

                // Overwrites the status and counters of an existing history row in place; no row
                // changes if the key does not exist.
                SQLStmt = "UPDATE ScanningHistory SET ScanStatus='" + EscapeSqlLiteral(scanJobStatus) + "',ScanObjectCount='" + objectCount + "',ScanElapsedTime='" + FormatTimeSpanToDBValue(elapsedTime) + "',ScanErrorsCount=" + scanErrors + ",ScanWarningsCount=" + scanWarnings + ",PercentDone=" + percentDone + " WHERE Serogate=" + scanJobHistoryKey;
                DbManager.ExecuteNonQuery(CommandType.Text, SQLStmt);

                return true;
            }

            /// <summary>
            /// 'Insert a record in History for All Scans
            /// </summary>
            /// <param name="scanJobKey"></param>
            /// <param name="scanJobStatus"></param>
            /// <param name="scanErrors"></param>
            /// <param name="scanWarnings"></param>
            /// <param name="percentDone"></param>
            /// <param name="scanStarted"></param>
            /// <param name="elapsedTime"></param>
            /// <param name="objectCount"></param>
            /// <param name="scanArgs"></param>
            /// <param name="scannnerObject"></param>
            /// <param name="productName"></param>
            /// <returns></returns>
            public long ScanJobHistoryInsert(long scanJobKey, string scanJobStatus, int scanErrors, int scanWarnings,
                int percentDone, DateTime scanStarted, TimeSpan elapsedTime, int objectCount,
                ScannerArguments scanArgs, Scanner scannnerObject, string productName)
            {

                string SQLStmt;

                //'Insert
                long scanHistoryKey;
                // The key of the new history row is taken before the insert and returned, so
                // errors and later updates can point to it.
                scanHistoryKey = GetNextKey;
                // Records the source, catalog and scanner type from the arguments, productName in
                // the ScanType column, and scanJobKey as ParentAutoScanJob, which links the row to
                // its job for the purges above.
                SQLStmt = "INSERT INTO ScanningHistory"
               + "(Serogate"
               + ",MetadataSource"
               + ",MetadataCatalog"
               + ",ScannerType"
               + ",ScanTimeStamp"
               + ",ScanStatus"
               + ",ScanObjectCount"
               + ",ScanElapsedTime"
               + ",ScanErrorsCount"
               + ",ScanType"
               + ",ScanOwner"
               + ",ScanMachineName"
               + ",ParentAutoScanJob"
               + ",ScanWarningsCount"
               + ",PercentDone"
               + ")"

               + "VALUES (" + scanHistoryKey + "," + "'" + EscapeSqlLiteral(scanArgs.DataSource) + "'" + ","
               + "'" + EscapeSqlLiteral(scanArgs.Catalog) + "'" + "," + "'" + EscapeSqlLiteral(scannnerObject.ScannerType) + "'"
               + "," + "'" + scanStarted + "'" + ","
               + "'" + EscapeSqlLiteral(scanJobStatus) + "'" + "," + "'" + objectCount + "'"
               + "," + "'" + FormatTimeSpanToDBValue(elapsedTime) + "'" + "," + scanErrors
               + "," + "'" + EscapeSqlLiteral(productName) + "'" + "," + "'" + EscapeSqlLiteral(CURRENT_USER_NAME) + "'"
               + "," + "'" + Environment.MachineName.ToString() + "'" + "," + scanJobKey
               + "," + scanWarnings + "," + percentDone + ")";


                // Written in a single insert; ScanObjectCount is quoted while the error count is
                // not.
                DbManager.ExecuteNonQuery(CommandType.Text, SQLStmt);

                return scanHistoryKey;
            }



        /// <summary>
        /// marks the objects of the catalog not updated since the catalog's last update as deleted
        /// </summary>
        /// <param name="scanArgs"></param>
        /// <param name="oCatalog"></param>
        /// <returns></returns>
        public int PostScanDeletedFlagUpdateObjects(ScannerArguments scanArgs, Catalog oCatalog)
        {
            int CountBefore = 0;
            int CountAfter = 0;
            string sQL;
            
            // Counts the catalog's objects not yet flagged as deleted; when none exist, the method
            // returns 0 without running the other queries.
            sQL = "select count(*) from MetadataOrganicObjects where metadatacatalog='" + EscapeSqlLiteral(scanArgs.Catalog) + "' AND metadatasource='" + EscapeSqlLiteral(scanArgs.DataSource) + "' AND Deleted='0'";
            CountBefore = System.Convert.ToInt32(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, sQL));
            
            
            if (CountBefore > 0)
            {
                sQL = string.Format(@"select Serogate,LastUpdated from MetadataOrganicObjects 
                    where metadatacatalog='{0}' AND MetadataSource='{1}' AND deleted='{2}'",
                    EscapeSqlLiteral(scanArgs.Catalog), EscapeSqlLiteral(scanArgs.DataSource), 0);
                // Loads key and LastUpdated for each object that is still live, so it can be
                // compared with the catalog's time.
                DataSet ds = DbManager.ExecuteDataSet(CommandType.Text, sQL);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // Only objects updated strictly before the catalog's LastUpdated are
                        // flagged: an object updated one second earlier is marked deleted, while
                        // one with the same timestamp is kept.
                        if (System.Convert.ToDateTime(dr["LastUpdated"]) < System.Convert.ToDateTime(oCatalog.LastUpdated))
                        {
                            // Objects are flagged one at a time by key, and each one is counted.
                            sQL = string.Format("Update MetadataOrganicObjects SET Deleted ='1' WHERE serogate={0} ",dr["Serogate"]);
                            DbManager.ExecuteNonQuery(CommandType.Text, sQL);
                            CountAfter++;
                        }
                    }
                }
            }
            // The result is the number of objects newly flagged as deleted, not the count read
            // before.
            return(CountAfter);
        }
    }
}
