namespace SydeVel.ScanEngine
{
    using System;
    using System.Data;
    using System.Data.OleDb;
    using System.IO;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Web;
    using DataAccess = SydeVel.DataAccess;
    using MetaModel = SydeVel.MetaModel;
    using API = SydeVel.API;
    using SydeVel.ApplicationFramework;
    using SydeVel.IO;
    using SydeVel.Notifications;

    /// <summary>
    /// A scanner object is an object that iterates a Catalog and creates a virual array of Metadata for each Datasource publishable object
    /// All Scanners are COM control libraries that share same method and behaviours
    /// This object controls the operation of a Scanner object - the currently loaded Scanner COM control
    /// The Scanner object will be slightly on the inefficient side and do the majority of the leg work for invoking the various scanner object in the 
    /// SydeVel suite.
    /// </summary>
    [Guid("0F195CA3-7EBC-4de3-9AC8-9FB8D27C112F")]
    public class ScanControl : ScannerBase
    {
        #region "Constants"
        private string _ScanJobStatus;
        /// <summary>
        /// The overall total of objects added to the scanjobs table
        /// </summary>
        private int _TotalJobObjectsCount;
        /// <summary>
        /// The overall total of changes noted by the link library.
        /// </summary>
        private int _TotalChangesCount;
        /// <summary>
        /// The overall total of objects marked as deleted by the check for deleted function.
        /// </summary>
        private int _TotalDeletedCount;
        /// <summary>
        /// The overall total of new objects scanned during a scanjob
        /// </summary>
        private int _TotalNewCount;
        /// <summary>
        /// flag to indicate wether this is a snapshot job or not
        /// </summary>
        private bool _Snapshot;
        /// <summary>
        /// Total objects in a snapshot
        /// </summary>
        private int _TotalSnapshotObjects;
        /// <summary>
        /// Increments in the event of multiple snapshots being taken
        /// </summary>
        private long _CurrentSnapshotSequence;
        private int _Percentdone;

        protected DateTime _ScanJobTime = new DateTime();
        private DateTime _ScanJobStarted = new DateTime();
        private DateTime _ScanJobFinished = new DateTime();
        private MetaModel.Catalog _Catalog;
        private string _CurrentScanner_COM_ProgID;
        public enum ScanJobCompletionStatus
        {
            Completion_Status_Success,
            Completion_Status_Warnings,
            Completion_Status_Errors,
            Completion_Status_Critical,
            Completion_Status_Aborted,
        }

        public enum ScanJobStatusValues
        {
            Started,
            Errors,
            Warnings,
            Cancelled,
            Complete
        }

        public enum ScanMode
        {
            Scan_Mode_Delta,
            Scan_Mode_New_Scan
        }
        #endregion

        #region "Public Properties"

        /// <summary>
        /// Overall status of the current running scan (as opposed to an individual Scanner execution)
        /// </summary>
        public string ScanJobStatus
        {
            get { return _ScanJobStatus; }
            set { this._ScanJobStatus = value; }
        }
        
        /// <summary>
        /// The overall total of objects added to the scanjobs table
        /// </summary>
        public int TotalJobObjectsCount
        {
            get { return _TotalJobObjectsCount; }
            set { _TotalJobObjectsCount = value; }
        }
        /// <summary>
        /// The overall total of changes noted by the link library.
        /// </summary>
        public int TotalChangesCount
        {
            get { return _TotalChangesCount; }
            set { _TotalChangesCount = value; }
        }
        /// <summary>
        /// The overall total of objects marked as deleted by the check for deleted function.
        /// </summary>
        public int TotalDeletedCount
        {
            get { return _TotalDeletedCount; }
            set { _TotalDeletedCount = value; }
        }
        /// <summary>
        /// The overall total of new objects scanned during a scanjob
        /// </summary>
        public int TotalNewCount
        {
            get { return _TotalNewCount; }
            set { _TotalNewCount = value; }
        }
        /// <summary>
        /// flag to indicate wether this is a snapshot job or not
        /// </summary>
        public bool Snapshot
        {
            get { return _Snapshot; }
            set { _Snapshot = value; }
        }
        /// <summary>
        /// Total objects in a snapshot
        /// </summary>
        public int TotalSnapshotObjects
        {
            get { return _TotalSnapshotObjects; }
            set { _TotalSnapshotObjects = value; }
        }
        /// <summary>
        /// Increments in the event of multiple snapshots being taken
        /// </summary>
        public long CurrentSnapshotSequence
        {
            get { return _CurrentSnapshotSequence; }
            set { _CurrentSnapshotSequence = value; }
        }
        /// <summary>
        /// The percentage of the current scan that is done
        /// </summary>
        public int PercentDone
        {
            get { return _Percentdone; }
            set { _Percentdone = value; }
        }
        /// <summary>
        /// The overall time the ScanJob ran for.
        /// </summary>
        public TimeSpan ScanJobTime
        {
            // Before a finish time is set, this is the negative of the start time's distance from
            // DateTime.MinValue.
            get { return _ScanJobFinished.Subtract(_ScanJobStarted); }
        }
        /// <summary>
        /// the current time of the running ScanJob
        /// </summary>
        public TimeSpan ScanJobRunningElapsedTime
        {
            get
            {
                TimeSpan ElapsedTime = DateTime.Now.Subtract(ScanJobTimeStarted);
                // Duration makes the value positive if the start time is later than now.
                return ElapsedTime.Duration();
            }
        }

        /// <summary>
        /// Time the Scanjob was started
        /// </summary>
        public DateTime ScanJobTimeStarted
        {
            get { return _ScanJobStarted; }
            set { _ScanJobStarted = value; }
        }
        /// <summary>
        /// The time the ScanJob finished
        /// </summary>
        public DateTime ScanJobTimeFinished
        {
            get { return _ScanJobFinished; }
            set { _ScanJobFinished = value; }
        }

        /// <summary>
        /// the Catalog Object that is currently being due to be scanned
        /// </summary>
        public MetaModel.Catalog Catalog
        {
            get
            {
                return _Catalog;
            }
            set
            {
                this._Catalog = value;
            }
        }
        #endregion

        #region "Events"
        /// <summary>
        /// Eventhandler for updating a progress bar for %Done
        /// </summary>
        public event OverallProgressPercentEventHandler OverallProgressPercent;
        /// <summary>
        /// Eventhandler for resetting a progress bar
        /// </summary>
        public event ResetOverallProgressEventHandler ResetOverallProgress;
        public event ScanFinishedEventHandler ScanFinished;
        public event ScanStartedEventHandler ScanStarted;
        /// <summary>
        /// The Scanner object.
        /// </summary>
        ScanControlCOMProxy.iScannerClass ScanControlProxy = new ScanControlCOMProxy.iScannerClass();
        /// <summary>
        /// Is the Option flag to write ScanLog files to disk
        /// </summary>
        public bool WriteScanLogFiles
        {
            get { return this.LogOptionWriteScanLogFiles; }
            set { this.LogOptionWriteScanLogFiles = value; }
        }
        /// <summary>
        /// Is the Option flag to write ScanLog files to the SydeVel Repository
        /// </summary>
        public bool WriteRepositoryScanLogs
        {
            get { return this.LogOptionWriteRepositoryScanLogs; }
            set { this.LogOptionWriteRepositoryScanLogs = value; }
        }
        /// <summary>
        /// Is the Option Flag to write ScanLog files to Windows Event Logs
        /// </summary>
        public bool WriteScanLogDetailsToWindowsEventLogs
        {
            get { return this.LogOptionWriteScanLogDetailsToWindowsEventLogs; }
            set { this.LogOptionWriteScanLogDetailsToWindowsEventLogs = value; }
        }
        #endregion

        #region "Constructors"

        private long CurrentScanJobKey = 0;
        private long CurrentScanJobHistoryKey = 0;
        API.DataAccessLayer DAL = new API.DataAccessLayer();
        private API.Repository repo;

        public ScanControl(MetaModel.Catalog oCatalog)
        {
            Catalog = oCatalog;
            repo = this.Repository;
            
            Scanner oScannerObject = repo.GetScanner(Catalog.Category);
            // recall aggregation and interface method - ie the ScannerBase and interface iScanner
            if (oScannerObject == null)
                return;
            ScanArgs.ProviderString = Catalog.Key;
            ScanArgs.Catalog = Catalog.MetadataCatalogName;
            ScanArgs.DataSource = Catalog.MetadataSourceName;
            ScanArgs.CatalogComments = Catalog.Comments;
            ScanArgs.CatalogDescription = Catalog.Description;
            ScanArgs.TimeStamp = DateTime.Now.ToString();
            string[] arrURLS = null;
            string[] arrExts = null;
            // Only scanners whose class contains "FILE" get path and file type arrays; the others
            // keep whatever ScanArgs already held.
            if (oScannerObject.Class.Contains("FILE"))
            {
                // only file scanners require these two values
                DAL.FetchURLS(ref arrURLS, ref arrExts, oCatalog);  // collect up the url's and file types for this catalog    
                ScanArgs.PathArray = arrURLS;
                ScanArgs.FileTypesArray = arrExts;
            }
            // always add these, regardless of scanner class
            ScanArgs.Recursive = Catalog.Recursive; // this feature is available to all scanners
            // Arguments are pushed to the base class before ScannerObject is assigned.
            Array argsArray = this.ScanArgs.ToArrayArgs();
            this.InitializeScannerArguments(argsArray);

            this.TotalChangesCount = 0;
            this.TotalDeletedCount = 0;
            this.TotalNewCount = 0;
            this.Snapshot = false;
            this.TotalSnapshotObjects = 0;
            this.CurrentSnapshotSequence = 0;
            this.PercentDone = 0;
            this.ScannerObject = oScannerObject;
            this._CurrentScanner_COM_ProgID = oScannerObject.ProgId;

            // and finally the object gets a scanlog objectname built.
            string TimeStampString = DateTime.Now.ToString();
            // DateTime.Now.ToString() follows the current culture, so slashes and colons are
            // replaced to make a legal file name, e.g. "3/4/2011 10:05:07 AM" becomes "3-4-2011
            // 10.05.07 AM.log".
            TimeStampString = TimeStampString.Replace("/", "-");
            TimeStampString = TimeStampString.Replace(":", ".");

            string AssemblysLocation = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
            AssemblysLocation = AssemblysLocation.Substring(6);
            this.ScanLog = AssemblysLocation + "\\ScanLogs\\" + TimeStampString + ".log";
        }

        public ScanControl(Scanner oScannerObject)
        {
            // An empty ProgID returns before the repository is set, so later repository calls on
            // this instance would fail.
            if (oScannerObject.ProgId == "")
                return;
            repo = this.Repository;
            this.TotalChangesCount = 0;
            this.TotalDeletedCount = 0;
            this.TotalNewCount = 0;
            this.Snapshot = false;
            this.TotalSnapshotObjects = 0;
            this.CurrentSnapshotSequence = 0;
            this.PercentDone = 0;
            this.ScannerObject = oScannerObject;
            this._CurrentScanner_COM_ProgID = oScannerObject.ProgId;
            // and finally the object gets a scanlog objectname built.
            string TimeStampString = DateTime.Now.ToString();
            TimeStampString = TimeStampString.Replace("/", "-");
            TimeStampString = TimeStampString.Replace(":", ".");

            string AssemblysLocation = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
            AssemblysLocation = AssemblysLocation.Substring(6);
            this.ScanLog = AssemblysLocation + "\\ScanLogs\\" + TimeStampString + ".log";
        }
        #endregion

        #region "Implementation Methods - iScanner"

        /// <summary>
        /// Implement ScannerBase Abstract Method GetUserParams.
        /// This method loads the nominated Scanner progID and calls the Scanner objects GetUserParams
        /// This method ignored the datatype flag and builds a legacy binary array structure of UserParams regardless
        /// </summary>
        /// <param name="UserParams">a binary Array of Scanner UserParams</param>
        /// <returns>wether the call was successful or nor</returns>
        public override bool GetUserParams(ref Object[] UserParams)
        {
            Array pArray;
            pArray = ScanArgs.ToArrayArgs();
            // The current arguments go to the scanner as an array; the parameters it returns,
            // already applied to the arguments, are handed back to the caller.
            GetUserParams(ref pArray);
            UserParams = (Object[])pArray;
            Catalog = repo.GetMetadataCatalog(ScanArgs.DataSource, ScanArgs.Catalog);
            return true;
        }

        /// <summary>
        /// Implement ScannerBase Abstract Method GetUserParams.
        /// This method loads the nominated Scanner progID and calls the Scanner objects GetUserParams
        /// This method ignored the datatype flag and builds a legacy binary array structure of UserParams regardless
        /// </summary>
        /// <param name="UserParams">a binary Array of Scanner UserParams</param>
        /// <returns>wether the call was successful or nor</returns>
        public override bool GetUserParams(ref Array UserParams)
        {
            // The COM scanner named by the ProgID must be loaded before any parameter call on the
            // proxy.
            ScanControlProxy.InitializeScanner(ref this._CurrentScanner_COM_ProgID);
            // get current Scanner params as an array
            try
            {
                bool GetUserParamsresult = ScanControlProxy.GetUserParams(ref UserParams);
                // A null array from the scanner leaves the current arguments and catalog as they
                // are.
                if (UserParams != null)
                {
                    InitializeScannerArguments(UserParams);
                    Catalog = repo.GetMetadataCatalog(ScanArgs.DataSource, ScanArgs.Catalog);
                }
                return GetUserParamsresult;
            }
            catch (Exception ex)
            {
                throw new Exception("Unable to Load adapter" + "\r\n" +
                "GaldeRio.ScanningControl.GetUserParams()", ex);
            }
        }


        /// <summary>
        /// Implement ScannerBase Abstract Method SetUserParams.
        /// This method loads the nominated Scanner progID and calls the Scanner objects SetUserParams
        /// This method ignored the datatype flag and builds a legacy binary array structure to make the call
        /// </summary>
        /// <param name="Array">a binary Array of Scanner UserParams</param>
        /// <returns>wether the call was successful or nor</returns>
        public override bool SetUserParams(ref Object[] UserParams)
        {
            Array pArray;
            pArray = ScanArgs.ToArrayArgs();
            SetUserParams(ref pArray);
            return true;
        }

        public override bool SetUserParams(ref Array UserParams)
        {
            ScanControlProxy.InitializeScanner(ref this._CurrentScanner_COM_ProgID);
            try
            {
                bool SetUserParamsresult = ScanControlProxy.SetUserParams(ref UserParams);
                // The proxy is released after saving, so this instance cannot make further proxy
                // calls unless it is recreated.
                ScanControlProxy = null;
                GC.Collect();
                return SetUserParamsresult;
            }
            catch (Exception ex)
            {
                throw new Exception("Unable to Load Scanner" + "\r\n" +
                "GaldeRio.ScanningControl.SetUserParams()", ex);
            }
        }
        /// <summary>
        /// Implement ScannerBase Abstract Method ScanMetadata.
        /// This method loads the nominated Scanner progID and calls the Scanner objects ScanMetadata
        /// This method ignored the datatype flag and builds a legacy binary array structure to make the call.
        /// The Scanners Userparams are stored locally so the original reference is always ignored.
        /// </summary>
        /// <param name="Array">a binary Array of Scanner UserParams</param>
        /// <returns>wether the call was successful or not</returns>
        public override int ScanMetadata(ref Object[] szScannerArgs)
        {
            Array pArray;
            pArray = ScanArgs.ToArrayArgs();
            int ScanResults = ScanMetadata(ref pArray);
            return ScanResults;
        }

        private void ScanControl_ScanStarted()
        {
            ScanTimeStarted = DateTime.Now;
            ScanJobTimeStarted = DateTime.Now;
            ScanStatus = ScanningStatus.Started;
            ScanJobStatus = ScanJobStatusValues.Started.ToString();
            WriteLogs(1, "Executing..." + this.ScannerObject.ScannerType + " for..." + ScanArgs.DataSource + "."
                + ScanArgs.Catalog, Application.ProductName);
        }
        private void ScanControl_ScanFinished(ScanJobCompletionStatus Status)
        {
            // stop the ScanJob Clock
            ScanJobTimeFinished = DateTime.Now;
            ScanTimeFinished = DateTime.Now;
            // The running total grows by this scan's object count every time a scan finishes, so
            // one job with several scans accumulates.
            TotalJobObjectsCount = TotalJobObjectsCount + this.CurrentObjectCount;
            switch (Status)
            {
                case ScanJobCompletionStatus.Completion_Status_Aborted:
                    {
                        ScanJobStatus = ScanJobStatusValues.Cancelled.ToString();
                        WriteLogs(1, "Scan was cancelled by the User!", ToString());
                        break;
                    }
                case ScanJobCompletionStatus.Completion_Status_Critical:
                    {
                        ScanJobStatus = ScanJobStatusValues.Errors.ToString();
                        WriteLogs(1001, this.ScannerObject.ScannerType + " Scanning completed with critical errors! Check the Scan Logs for more information." + CurrentObjectCount + " objects scanned", Application.ProductName.ToString());
                        break;
                    }
                case ScanJobCompletionStatus.Completion_Status_Errors:
                    {
                        ScanJobStatus = ScanJobStatusValues.Errors.ToString();
                        WriteLogs(1001, this.ScannerObject.ScannerType + " Scanning completed with errors!" + CurrentObjectCount + " objects scanned", Application.ProductName.ToString());
                        break;
                    }
                case ScanJobCompletionStatus.Completion_Status_Success:
                    {
                        ScanJobStatus = ScanJobStatusValues.Complete.ToString();
                        WriteLogs(1, this.ScannerObject.ScannerType + " Successfully scanned!" + ScanArgs.DataSource + "." + ScanArgs.Catalog + " " + CurrentObjectCount +
                        " objects scanned Total elapsed time:" + FormatTimeSpanToDBValue(ScanTime) + " - " + DeletedCount + " Objects marked as deleted since the last scan!", Application.ProductName.ToString());
                        break;
                    }
                case ScanJobCompletionStatus.Completion_Status_Warnings:
                    {
                        ScanJobStatus = ScanJobStatusValues.Warnings.ToString();
                        WriteLogs(0, this.ScannerObject.ScannerType + " Scanning completed with warnings!" + CurrentObjectCount + " objects scanned", Application.ProductName.ToString());
                        break;
                    }
            }
        }
        #endregion

        #region "Methods"

        /// <summary>
        /// Override ScannerBase Method PersistScanSettings
        /// Use this interface with the ILMetaEngine interface to update Metadata Repository tables
        /// with the latest metadata catalog scanner details thus persisting the Arguments to the repository
        /// </summary>
        /// <param name="ScannerArgs"></param>
        /// <returns></returns>
        public bool PersistScanSettings(Array ScannerArgs)
        {
            ILMetaEngine.IMetaDataQuery LibraryBrowserObject = new ILMetaEngine.IMetaDataQueryClass();
            string Now = System.DateTime.Now.ToString();
            Array pathsArray = this.ScanArgs.PathArray;
            Array extsArray = this.ScanArgs.FileTypesArray;
            string strDataSource = this.ScanArgs.DataSource;
            string strDataSourceDescription = this.ScanArgs.DataSourceDescription;
            string strDataSourceCommnets = this.ScanArgs.DataSourceComments;
            string strDataCatalog = this.ScanArgs.Catalog;
            string strDataCatalogDescription = this.ScanArgs.CatalogDescription;
            string strDataCatalogComments = this.ScanArgs.CatalogComments;
            bool DataSourceOfflineFlag = false;
            bool DataCatalogOfflineFlag = false;
            string scannercategory = this.ScannerObject.ScannerType;
            bool Recursive = this.ScanArgs.Recursive;
            int AutoScanJobFrequency = 0;
            object[] ScannerArray = this.ScanArgs.ToObjectArgs();
            string providerstring = this.ScanArgs.ProviderString;

            bool result = LibraryBrowserObject.SetMetadataSource(strDataSource, scannercategory,
            strDataSourceDescription, strDataSourceCommnets, ref Now, ref DataSourceOfflineFlag);
            // with binary arrays there is no flexible index and we have to pass full arrays
            result = LibraryBrowserObject.SetMetadataCatalog(strDataSource, strDataCatalog, scannercategory,
            strDataCatalogDescription, strDataCatalogComments, ref providerstring, ref Now,
            ref DataCatalogOfflineFlag, ref Recursive, ref AutoScanJobFrequency);
            // if paths and types exist, save them with the repository

            if (ScanArgs.PathArray != null && ScanArgs.FileTypesArray != null)
                repo.UpdateURLS(ScanArgs.PathArray, ScanArgs.DataSource, ScanArgs.Catalog,
                    ScanArgs.FileTypesArray);

            // Always true; the results of SetMetadataSource and SetMetadataCatalog are not
            // checked.
            return true;
        }
        #endregion

        #region "Event Handlers"
        private void ScanControlProxy_ResetProgress(short Max)
        {
            // A zero or negative maximum is ignored so the progress bar is never reset to an empty
            // range.
            if (Max > 0)
            {
                ResetProgressEvent.Invoke(Max);
            }
        }
        private void ScanControlProxy_ProgressPercent(short Percent)
        {
            ProgressPercentEvent.Invoke(Percent);
            this.PercentDone = Percent;
            // Every percent tick rewrites the history row when repository logging is on, so
            // progress is visible in the database while the scan runs.
            if (this.WriteRepositoryScanLogs)
                UpdateScanJobHistory();
        }
        private void ScanControlProxy_ProgressMessage(String Message)
        {
            // Each progress message is counted as one scanned object.
            this.CurrentScanObjectCount++;
            this.CurrentObjectCount = this.CurrentScanObjectCount;

            ProgressMessageEvent.Invoke(Message);

            // store the transaction
            if (this.WriteRepositoryScanLogs)
                UpdateScanErrorsHistory(1, Message, this.ScannerObject.ScannerType.ToString());
            if (this.WriteScanLogFiles)
                WriteScanLog(1, Message, Application.ProductName);
        }
        private void ScanControlProxy_ObjectCount(Int32 ObjectCount)
        {
            // The scanner's count is taken only when it moves ahead; a lower or equal report keeps
            // the locally counted value, so the shown count never goes backwards.
            if (ObjectCount > CurrentScanObjectCount)
            {
                CurrentObjectCount = ObjectCount;
                CurrentScanObjectCount = ObjectCount;
            }
            else
            {
                CurrentObjectCount = CurrentScanObjectCount;
            }
            ObjectCountEvent.Invoke(CurrentScanObjectCount);
        }

        /// <summary>
        /// ScannerCOM object event hadler cRaiseError
        /// </summary>
        /// <param name="Message">Error Message</param>
        /// <param name="Number">Error Number</param>
        /// <param name="Source">Error Origin</param>
        /// <returns></returns>
        private void ScanControlProxy_cRaiseError(String Message, Int32 Number, String Source)
        {
            // Warnings and Informational messages
            if (Number == 0)
                this.ScanWarnings = this.ScanWarnings + 1;
            else
                // Errors
                this.ScanErrors++;

            // re-raise the event to any consumers
            if (null != cRaiseErrorEvent)
            {
                cRaiseErrorEvent(Message, Number, Source);
            }
            // store the information in the logs as required
            WriteLogs(Number, Message, Source);
        }

        #endregion

        #region "Private Helper functions"
        /// <summary>
        /// Responsible for determing the correct and configured logging and auditing features of the system.
        /// </summary>
        /// <param name="Number">the error, warning, or event number</param>
        /// <param name="Message">the Message describing the event. will be truncated in the database to 255 chars</param>
        /// <param name="Source">the Source of the event. will be truncated in the database to 50 chars</param>
        private void WriteLogs(int Number, string Message, string Source)
        {
            if (this.WriteScanLogFiles)
                WriteScanLog(Number, Message, Source);
            if (this.WriteRepositoryScanLogs)
                WriteDbLog(Number, Message, Source);
        }

        private void WriteScanLog(int lNum, String Description, String sFrom)
        {
            String sBuf;
            // Each log line holds the number, description, source and a #-wrapped timestamp, in
            // that order.
            sBuf = lNum + ",\"" + Description + ",\"" + sFrom + "\",\"#" + DateTime.Now + "#\r\n";
            FileSystem.Write(this.ScanLog, sBuf);
            sBuf = null;
        }
        private void WriteDbLog(int lNum, String Description, String sFrom)
        {
            // Order matters: the ScanJobs row gives the parent key for ScanningHistory, and the
            // ScanningHistory key is written into each ScanErrorHistory row.
            UpdateScanJob();
            UpdateScanJobHistory();
            UpdateScanErrorsHistory(lNum, Description, sFrom);
        }
        public void WriteEventLog(int lNum, String Description, String sFrom)
        {
            string source = "SydeVel Studio 2010";
            string eventLog = "Application";
            string logMessage = "Event Logging";

            // Creating an event source needs administrative rights when the source is not yet
            // registered.
            if (!EventLog.SourceExists(source))
                EventLog.CreateEventSource(source, eventLog);

            EventLog.WriteEntry(source, logMessage);
            EventLog.WriteEntry(source, logMessage, EventLogEntryType.Warning, 234);

        }

        /// <summary>
        /// Escapes a text value for use inside a quoted SQL literal.
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubling single quotes keeps the value inside a single-quoted SQL literal; null
            // passes through as null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Shortens a message to at most the given number of characters.
        /// </summary>
        private static string Truncate(string value, int length)
        {
            // A null value throws here.
            return value.Length > length ? value.Substring(0, length) : value;
        }
        #endregion

        public void StopScan()
        {
            ScanStatus = ScanningStatus.Incomplete;
            ScanJobStatus = ScanJobStatusValues.Cancelled.ToString();
            ScanTimeFinished = DateTime.Now;
            WriteLogs(1, "Scan was aborted!", Application.ProductName);
            // The proxy is dropped before the finish handler runs; the Aborted branch there sets
            // the status to Cancelled again and adds the job's object count to the total.
            ScanControlProxy = null;
            ScanControl_ScanFinished(ScanJobCompletionStatus.Completion_Status_Aborted);
        }

        /// <summary>
        /// Updates the ScanJob and LibraryScanning History tables with elapsed times, totals etc. Also
        /// Returns the CurrentScanJobKey (returned as a long) This is the PK of the parent AutoScanJob Table containing all the summary information
        /// for the AutoScanningJob
        /// This method is always called first before any other UpdateScanJobHistory() and UpdateScanErrors() methods. These require the ScanJobHistoryKey and ScanErrorKey to be set
        /// in the Class
        /// This method is always called before a scanner iterates a Datasource and before a scanners UpdateScanErrors() methods might be called. It is important that this is updated
        /// and run first so the system can always record the ScanJobKey in the UpdateScanErrors() table as FK
        /// </summary>
        /// <returns></returns>
        public long UpdateScanJob()
        {
            string strSQL;
            string SnapshotFlag;
            if (this.Snapshot)
                SnapshotFlag = "1";
            else
                SnapshotFlag = "0";
            try
            {
                // CurrentScanJobKey starts at 0, so the first call finds no row and inserts; later
                // calls in the same run update that row. A key above Int32 range is reported as
                // Int32.MaxValue, which still marks the row as found.
                int result = RetrieveScanJobKey(this.CurrentScanJobKey);
                if (result > 0)
                {
                    // this record was previously created for the current autoscanjob session
                    strSQL = "UPDATE ScanJobs SET ChangesCount =" + this.TotalChangesCount + ",ObjectScannedCount =" + CurrentObjectCount
                    + ",NewObjectsCount =" + this.TotalNewCount + ",DeletedObjectsCount =" + this.DeletedCount +
                    ",ScanningTotalTime ='" + FormatTimeSpanToDBValue(ScanJobRunningElapsedTime)
                    + "',TotalErrorsCount ='" + ScanErrors + "',SnapshotObjects =" + this.TotalSnapshotObjects
                    + ",TotalWarningsCount =" + ScanWarnings + ",PercentDone =" + PercentDone + ",Status ='" + SqlText(ScanJobStatus)
                    + "' WHERE Serogate=" + CurrentScanJobKey;
                }
                else
                {
                    // there is no previous AutoScanJob data
                    // calculate the Snapshot iteration
                    strSQL = "select max(SnapshotSequence) from ScanJobs";
                    // Convert.ToInt32 of a DBNull result (empty ScanJobs table) gives 0, which
                    // sends the sequence to 1 below; otherwise the new sequence is one past the
                    // current maximum, e.g. max 7 gives 8.
                    int MaxScanJobKey = Convert.ToInt32(DataAccess.SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, strSQL));
                    if (MaxScanJobKey != 0)
                    {
                        this.CurrentSnapshotSequence = ++MaxScanJobKey;
                    }
                    else
                    {
                        this.CurrentSnapshotSequence = 1;
                    }
                    // The job key must be set before any ScanningHistory insert, since that row
                    // stores it as ParentAutoScanJob.
                    CurrentScanJobKey = repo.GetNextKey;

                    strSQL = "INSERT INTO ScanJobs (Serogate,ChangesCount,ObjectScannedCount,NewObjectsCount,DeletedObjectsCount,"
                    + "ScanningTotalTime,TotalErrorsCount,BatchDateTime,SnapshotTaken,SnapshotSequence,SnapshotObjects,"
                    + "MachineName,UserName,TotalWarningsCount,PercentDone,Status)" +
                    "VALUES (" + CurrentScanJobKey + "," + this.TotalChangesCount + "," + CurrentObjectCount + "," + this.TotalNewCount + "," + DeletedCount +
                    ",'" + FormatTimeSpanToDBValue(ScanJobRunningElapsedTime) + "','" + ScanErrors + "','" + this.ScanTimeStarted + "','" + SnapshotFlag + "'," +
                    this.CurrentSnapshotSequence + "," + this.TotalSnapshotObjects + ",'" + SqlText(System.Environment.MachineName) + "','" + SqlText(repo.CURRENT_USER_NAME) + "'," +
                    ScanWarnings + "," + PercentDone + ",'" + SqlText(ScanJobStatus) + "')";

                }
                DataAccess.SqlOLEDBHelper.ExecuteNonQ(strSQL, ConfigurationRunningValues.RepositoryConnectionString);
                return CurrentScanJobKey;
            }
            catch (Exception ex)
            {
                // Commas are removed and the text cut to 50 characters so the message fits the
                // comma-separated log line; failures are swallowed and reported only through a 0
                // return and the Errors status.
                FileSystem.Write(100090, Truncate(ex.Message.ToString().Replace(",", " "), 50), "ScanControl.UpdateScanJob");
                this.ScanJobStatus = ScanJobStatusValues.Errors.ToString();

                return 0;
            }
        }
        public int RetrieveScanJobKey(long ScanJobKey)
        {
            string strSQL = "SELECT Serogate from ScanJobs where serogate=" + ScanJobKey;
            long key = Convert.ToInt64(DataAccess.SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, strSQL));
            return (int)Math.Min(key, int.MaxValue);
        }

        /// <summary>
        /// Updates the LibraryScanningHistory tables with elapsed times, totals etc. Also
        /// Returns the CurrentScanJobHistoryKey (returned as a long)
        /// This method is always called before UpdateScanErrorHistory() and after UpdateScanJob()
        /// This method is always called after the establishment and updating of the AutoScanJob Table (ParentAutoScan)
        /// </summary>
        /// <returns>long representing 18 char PK of the next Surrogate Key in the ScanJobHistory table where the current object was added</returns>
        public long UpdateScanJobHistory()
        {
            string strSQL;
            string strRunningTime;
            string strSubRunningTime;
            // Unpadded, e.g. 1:5:3.
            strSubRunningTime = ScanRunningElapsedTime.Hours.ToString() + ":" + ScanRunningElapsedTime.Minutes.ToString() + ":" + ScanRunningElapsedTime.Seconds.ToString();
            strRunningTime = strSubRunningTime.ToString();
            try
            {
                int result = RetrieveScanJobHistoryKey(this.CurrentScanJobHistoryKey);
                if (result > 0)
                {
                    // the current scanhistory (as defined by the ScanJob GUID) has already been created
                    // perform an update
                    strSQL = "UPDATE ScanningHistory SET ScanStatus='" + ScanStatus.ToString() + "',ScanObjectCount='"
                    + this.CurrentObjectCount + "',ScanElapsedTime='" + FormatTimeSpanToDBValue(this.ScanRunningElapsedTime) + "',ScanErrorsCount=" + this.ScanErrors +
                    ",ScanWarningsCount=" + ScanWarnings + ",PercentDone=" + PercentDone +
                    " WHERE Serogate=" + CurrentScanJobHistoryKey;
                }
                else
                {
                    // The history key is kept on the instance so every later error row and update
                    // in this run points at the same ScanningHistory row.
                    this.CurrentScanJobHistoryKey = repo.GetNextKey;
                    strSQL = "INSERT INTO ScanningHistory(Serogate," +
                    "MetadataSource,MetadataCatalog,ScannerType,ScanTimeStamp,ScanStatus," +
                    "ScanObjectCount,ScanElapsedTime,ScanErrorsCount,ScanType,ScanOwner,ScanMachineName,ParentAutoScanJob,ScanWarningsCount,PercentDone)VALUES (" + CurrentScanJobHistoryKey + ",'" +
                    SqlText(this.ScanArgs.DataSource) + "','" + SqlText(this.ScanArgs.Catalog) + "','" + SqlText(this.ScannerObject.ScannerType) + "','" + this.ScanTimeStarted + "','" +
                    ScanStatus.ToString() + "','" + CurrentObjectCount + "','" + FormatTimeSpanToDBValue(ScanRunningElapsedTime) + "'," + ScanErrors + ",'" +
                    SqlText(Application.ProductName.ToString()) + "','" + SqlText(repo.CURRENT_USER_NAME) + "','" +
                    SqlText(System.Environment.MachineName.ToString()) + "'," + CurrentScanJobKey + "," + ScanWarnings + "," + PercentDone + ")";
                }
                DataAccess.SqlOLEDBHelper.ExecuteNonQ(strSQL, ConfigurationRunningValues.RepositoryConnectionString);
                // This returns the job key, not the history key just assigned; callers wanting the
                // history key must read CurrentScanJobHistoryKey.
                return CurrentScanJobKey;
            }
            catch (Exception ex)
            {
                FileSystem.Write(100090, Truncate(ex.Message.ToString().Replace(",", " "), 50), "ScanControl.UpdateScanJobHistory");
                // A failed history write downgrades the job to Warnings rather than Errors, unlike
                // UpdateScanJob.
                this.ScanJobStatus = ScanJobStatusValues.Warnings.ToString();

                return 0;
            }
        }

        public int RetrieveScanJobHistoryKey(long ScanJobHistoryKey)
        {
            string strSQL = "SELECT Serogate from ScanningHistory where serogate=" + ScanJobHistoryKey;
            long key = Convert.ToInt64(DataAccess.SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, strSQL));
            return (int)Math.Min(key, int.MaxValue);
        }

        public void UpdateScanErrorsHistory(Int64 Number, String Message, String Source)
        {
            try
            {
                if (Message.Length > 255)
                    Message = Message.Substring(0, 255);
                if (Source.Length > 50)
                    Source = Source.Substring(0, 50);
                // Quotes are stripped from the message rather than doubled, so the stored text
                // loses apostrophes; the source is escaped with SqlText instead. Truncation
                // happens first, so the stored message is at most 255 characters.
                Message = Message.Replace("'", "");
                // The column list is not named, so the values must stay in the ScanErrorHistory
                // table's column order.
                string strSQL = "INSERT INTO ScanErrorHistory values(" + repo.GetNextKey + "," +
                    this.CurrentScanJobHistoryKey + "," + Number + ",'" + Message + "','" + SqlText(Source) + "','" + DateTime.Now + "')";
                DataAccess.SqlOLEDBHelper.ExecuteNonQ(strSQL, ConfigurationRunningValues.RepositoryConnectionString);
            }
            catch (Exception ex)
            {
                FileSystem.Write(100091, ex.Message, "ScanControl.UpdateScanJob");
                this.ScanJobStatus = ScanJobStatusValues.Errors.ToString();
            }
        }

        public void PostScanDeletedCheck()
        {
            try
            {
                if (Catalog.CheckForDeletionsOnRescan)
                {
                    WriteLogs(1, "Marking changes since last scan...", Application.ProductName.ToString());
                    ProgressMessageEvent.Invoke("Marking changes since last scan...");
                    int TotalRecordsWhichCouldBeDeleted = 0;
                    string strSQL = "select count(*) from MetadataOrganicObjects where metadatacatalog='" + SqlText(this.ScanArgs.Catalog) + "' AND metadatasource='" +
                    SqlText(this.ScanArgs.DataSource) + "' AND Deleted='0'";
                    TotalRecordsWhichCouldBeDeleted = Convert.ToInt32(DataAccess.SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, strSQL));
                    // A zero count skips the dataset load entirely; each qualifying row is then
                    // flagged with its own UPDATE and counted into DeletedCount.
                    if (TotalRecordsWhichCouldBeDeleted > 0)
                    {
                        strSQL = "select Serogate,LastUpdated from MetadataOrganicObjects where metadatacatalog='" + SqlText(this.ScanArgs.Catalog) + "' AND metadatasource='" +
                        SqlText(this.ScanArgs.DataSource) + "' AND Deleted='0'";
                        DataSet oDataset = DataAccess.SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, strSQL);

                        if (oDataset.Tables[0].Rows.Count > 0)
                        {
                            foreach (DataRow getrow in oDataset.Tables[0].Rows)
                            {
                                // An object counts as gone when its LastUpdated is older than
                                // this scan's start, i.e. the scan did not touch it.
                                if (Convert.ToDateTime(getrow["LastUpdated"]) < this.ScanTimeStarted.AddTicks(-(this.ScanTimeStarted.Ticks % TimeSpan.TicksPerSecond)))
                                {
                                    // apply deleted flags
                                    strSQL = "Update MetadataOrganicObjects SET Deleted ='1' WHERE serogate= " + getrow["Serogate"];
                                    DataAccess.SqlOLEDBHelper.ExecuteNonQ(strSQL, (ConfigurationRunningValues.RepositoryConnectionString));
                                    DeletedCount++;
                                }
                            }
                        }
                    }
                }
                else
                { WriteLogs(1, "Check for Deletions on re-scan skipped for this Catalog.", "ScanningControl.PostScanDeletedCheck"); }
            }
            catch (Exception ex)
            {
                FileSystem.Write(100091, ex.Message, "ScanControl.UpdateScanJob");
                this.ScanJobStatus = ScanJobStatusValues.Errors.ToString();
            }
        }
        public string FormatTimeSpanToDBValue(TimeSpan TimeSpanObject)
        {
            string hours;
            string minutes;
            string seconds;
            // Only the hours component is used, so a span of a day or more loses the days, e.g. 1
            // day 2:03:04 is written as "02:03:04".
            if (TimeSpanObject.Hours > 9)
                hours = TimeSpanObject.Hours.ToString();
            else
                hours = "0" + TimeSpanObject.Hours.ToString();
            if (TimeSpanObject.Minutes > 9)
                minutes = TimeSpanObject.Minutes.ToString();
            else
                minutes = "0" + TimeSpanObject.Minutes.ToString();
            if (TimeSpanObject.Seconds > 9)
                seconds = TimeSpanObject.Seconds.ToString();
            else
                seconds = "0" + TimeSpanObject.Seconds.ToString();
            string result = hours + ":" + minutes + ":" + seconds;
            return result;

        }
    }
}
