/*
 * Runs one metadata scan for a catalog: it loads a scanner plug-in through an AssemblyHost proxy,
 * runs it, and records its progress, counts and outcome. Both constructors load the proxy, reset
 * the job counters and set a timestamped log file path; the catalog constructor also fills
 * ScanArgs from the catalog first. ScanMetadata saves the source and catalog settings and routes
 * the proxy's callbacks into private handlers through a ScanEvents object. It then raises
 * ScanStarted, runs the scan, flags objects the scan did not touch as deleted, and raises
 * ScanFinished with a status built from the warning and error counts. WriteLogs sends each entry
 * to a log file, to repository tables, or to both, depending on two flags. Repository logging
 * keeps one ScanJobs row and one ScanningHistory row per instance, with ScanErrorHistory rows tied
 * to the history row's key.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Collections.Generic;
using Microsoft.Win32;
using System.IO;
using System.Windows.Forms;
using SydeVel.ApplicationFramework;
using SydeVel.Notifications;
using SydeVel.API;
using SydeVel.DataAccess;
using SydeVel.Common;
using SydeVel.MetaModel;
using SydeVel.IO;


namespace SydeVel.ScanEngine
{
    public class ScanControl2 : ScannerBaseNet
    {

        #region - Scanner Proxy Declarations -
        /// <summary>
        /// Interface to the scanner object that the host loads. Every scan, parameter call and
        /// event hookup goes through it, so it must be set by InitScanProxy before any of those
        /// methods run.
        /// </summary>
        private IScannerBaseNet mScannerProxy;
        /// <summary>
        /// Keeps the host that loaded the scanner assembly. The proxy reference is unwrapped from
        /// this host's ObjectRef.
        /// </summary>
        private AssemblyHost mScannerHost;
        #endregion

        #region - Scan Job Feedback -
        private string _ScanJobStatus;
        private int _TotalJobObjectsCount;
        private int _TotalChangesCount;
        private int _TotalDeletedCount;
        private int _TotalNewCount;
        private bool _Snapshot;
        private int _TotalSnapshotObjects;
        /// <summary>
        /// Filled by UpdateScanJob when it first inserts the ScanJobs row. It is one more than the
        /// highest SnapshotSequence already in the table, or 1 otherwise.
        /// </summary>
        private long _CurrentSnapshotSequence;
        private int _Percentdone;
        protected DateTime _ScanJobTime;
        private DateTime _ScanJobStarted;
        private DateTime _ScanJobFinished;

        public enum ScanJobCompletionStatus
        {
            Completion_Status_Success,
            Completion_Status_Warnings,
            Completion_Status_Errors,
            Completion_Status_Critical,
            Completion_Status_Aborted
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

        public string ScanJobStatus
        {
            get { return _ScanJobStatus; }
            set { _ScanJobStatus = value; }
        }

        public int TotalJobObjectsCount
        {
            get { return _TotalJobObjectsCount; }
            set { _TotalJobObjectsCount = value; }
        }

        public int TotalChangesCount
        {
            get { return _TotalChangesCount; }
            set { _TotalChangesCount = value; }
        }

        public int TotalDeletedCount
        {
            get { return _TotalDeletedCount; }
            set { _TotalDeletedCount = value; }
        }

        public int TotalNewCount
        {
            get { return _TotalNewCount; }
            set { _TotalNewCount = value; }
        }

        public bool Snapshot
        {
            get { return _Snapshot; }
            set { _Snapshot = value; }
        }

        public int TotalSnapshotObjects
        {
            get { return _TotalSnapshotObjects; }
            set { _TotalSnapshotObjects = value; }
        }

        public long CurrentSnapshotSequence
        {
            get { return _CurrentSnapshotSequence; }
            set { _CurrentSnapshotSequence = value; }
        }

        public int PercentDone
        {
            get { return _Percentdone; }
            set { _Percentdone = value; }
        }

        /// <summary>
        /// Finished minus started. Both default to DateTime.MinValue, so this is TimeSpan.Zero
        /// until both times are set.
        /// </summary>
        public TimeSpan ScanJobTime
        {
            get { return (_ScanJobFinished.Subtract(_ScanJobStarted)); }
        }

        /// <summary>
        /// Measured from ScanJobTimeStarted up to now. Duration() keeps the result non-negative
        /// even if "now" reads earlier than the start, and UpdateScanJob stores this value as the
        /// running ScanningTotalTime.
        /// </summary>
        public TimeSpan ScanJobRunningElapsedTime
        {
            get
            {
                TimeSpan varTime;
                varTime = DateTime.Now.Subtract(ScanJobTimeStarted);
                return varTime.Duration();
            }
        }

        public DateTime ScanJobTimeStarted
        {
            get { return _ScanJobStarted; }
            set { _ScanJobStarted = value; }
        }

        public DateTime ScanJobTimeFinished
        {
            get { return _ScanJobFinished; }
            set { _ScanJobFinished = value; }
        }
        #endregion -End of Scan Job Feedback-

        #region - Scanner Events -

        /// <summary>
        /// Each event below keeps its own delegate field and explicit add/remove accessors.
        /// Delegate.Combine appends a handler, and Delegate.Remove drops the last matching one or
        /// leaves the list unchanged. A field stays null while it has no subscribers.
        /// </summary>
        OverallProgressPercentEventHandler overallProgressEventPercent;
        public event OverallProgressPercentEventHandler OverallProgressPercent
        {
            add { overallProgressEventPercent = (OverallProgressPercentEventHandler)System.Delegate.Combine(overallProgressEventPercent, value); }
            remove { overallProgressEventPercent = (OverallProgressPercentEventHandler)System.Delegate.Remove(overallProgressEventPercent, value); }
        }

        ResetOverallProgressEventHandler overallProgressReset;
        public event ResetOverallProgressEventHandler ResetOverallProgress
        {
            add { overallProgressReset = (ResetOverallProgressEventHandler)System.Delegate.Combine(overallProgressReset, value); }
            remove { overallProgressReset = (ResetOverallProgressEventHandler)System.Delegate.Remove(overallProgressReset, value); }
        }

        /// <summary>
        /// Invoked directly by ScanMetadata. That call works there because ScanMetadata subscribes
        /// ScanControl_ScanFinished just beforehand, so the field is non-null.
        /// </summary>
        ScanFinishedEventHandler2 myScanFinished;
        public event ScanFinishedEventHandler2 ScanFinished
        {
            add { myScanFinished = (ScanFinishedEventHandler2)System.Delegate.Combine(myScanFinished, value); }
            remove { myScanFinished = (ScanFinishedEventHandler2)System.Delegate.Remove(myScanFinished, value); }
        }

        ScanStartedEventHandler2 myScanStarted;
        public event ScanStartedEventHandler2 ScanStarted
        {
            add { myScanStarted = (ScanStartedEventHandler2)System.Delegate.Combine(myScanStarted, value); }
            remove { myScanStarted = (ScanStartedEventHandler2)System.Delegate.Remove(myScanStarted, value); }
        }

        #endregion

        #region - Scan Log Options -
        /// <summary>
        /// These three properties only forward to the base-class log option flags. WriteLogs and
        /// the progress handlers read the first two to decide where output goes.
        /// </summary>
        public bool WriteScanLogFiles
        {
            get { return this.LogOptionWriteScanLogFiles; }
            set { this.LogOptionWriteScanLogFiles = value; }
        }

        public bool WriteRepositoryScanLogs
        {
            get { return this.LogOptionWriteRepositoryScanLogs; }
            set { this.LogOptionWriteRepositoryScanLogs = value; }
        }

        public bool WriteScanLogDetailsToWindowsEventLogs
        {
            get { return this.LogOptionWriteScanLogDetailsToWindowsEventLogs; }
            set { this.LogOptionWriteScanLogDetailsToWindowsEventLogs = value; }
        }



        #endregion - Scan Log Options -


        //=================================================================
        // Local variables

        private long CurrentScanJobKey = 0;
        /// <summary>
        /// Together with CurrentScanJobKey, this is 0 until the first repository write. While a key
        /// is 0, RetrieveScan*Key finds no row, so the next Update call inserts a new row and
        /// stores the key it gets from repo.GetNextKey. Later calls update that same row.
        /// </summary>
        private long CurrentScanJobHistoryKey = 0;
        private DataAccessLayer DAL = new DataAccessLayer();
        private Catalog _Catalog;
        /// <summary>
        /// Taken from the base class in both constructors. It supplies scanner lookup, new
        /// surrogate keys, URL updates and the current user name.
        /// </summary>
        private Repository repo;


        public Catalog Catalog
        {
            get { return _Catalog; }
            set { _Catalog = value; }
        }

        //=================================================================
        public ScanControl2(Catalog oCatalog)
        {
            // Set first because the scanner category and every ScanArgs value below come from this
            // catalog.
            Catalog = oCatalog;

            repo = base.Repository;
            // If no scanner is registered for the category, the constructor returns at once. The
            // proxy, ScanArgs, counters and ScanLog then keep their default values.
            Scanner Scanner = repo.GetScanner(Catalog.Category);
            // Error checking
            if (Scanner == null) return;
            //Load the Scanner proxy
            InitScanProxy(Scanner);
            // Add the info for this catalog
            ScanArgs.ProviderString = Catalog.Key;
            ScanArgs.Catalog = Catalog.MetadataCatalogName;
            ScanArgs.DataSource = Catalog.MetadataSourceName;
            ScanArgs.CatalogComments = Catalog.Comments;
            ScanArgs.CatalogDescription = Catalog.Description;
            ScanArgs.TimeStamp = DateTime.Now.ToString();

            // The match on "FILE" is case-sensitive. Only for such scanners does DAL.FetchURLS
            // fill the path and file-type arrays through its ref parameters, and both arrays are
            // then copied into ScanArgs.
            if (Scanner.Class.Contains("FILE"))
            {
                string[] paths = null;
                string[] fileTypes = null;
                DAL.FetchURLS(ref paths, ref fileTypes, oCatalog);
                ScanArgs.PathArray = paths;
                ScanArgs.FileTypesArray = fileTypes;
            }
            ScanArgs.Recursive = Catalog.Recursive;

            Array oScanArgs;
            // The filled ScanArgs are packed into an array and passed to the base class's
            // InitializeScannerArguments after every field above has been set.
            oScanArgs = ScanArgs.ToArrayArgs();

            InitializeScannerArguments(oScanArgs);
            TotalChangesCount = 0;
            TotalDeletedCount = 0;
            TotalNewCount = 0;
            Snapshot = false;
            TotalSnapshotObjects = 0;
            CurrentSnapshotSequence = 0;
            PercentDone = 0;
            ScannerObject = Scanner;

            // LOG WRITING Below

            string LogDate = DateTime.Now.ToString();
            // DateTime.Now.ToString() is culture-formatted and may hold '/' and ':', which cannot
            // appear in a Windows file name. They become '-' and '.', so a time part like h:mm:ss
            // turns into h.mm.ss.
            LogDate = LogDate.Replace("/", "-");
            LogDate = LogDate.Replace(":", ".");

            // CodeBase is a URI, not a plain path. After GetDirectoryName, the first six
            // characters (the "file:" scheme text and one separator) are cut off to leave a local
            // directory, under which a ScanLogs folder is used.
            string tPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);
            tPath = tPath.Substring(6);
            string tLogPath = tPath + "\\ScanLogs\\";

            if (!Directory.Exists(tLogPath))
            {
                Directory.CreateDirectory(tLogPath);
            }

            // Each instance writes to its own file named after its creation time, for example
            // ScanLogs\<timestamp>.log. WriteScanLog appends to this path.
            ScanLog = tLogPath + LogDate + ".log";
        }
        //=================================================================
        public ScanControl2(Scanner oScannerObject)
        {
            // Unlike the catalog constructor, this one loads the proxy before reading the
            // repository. It never fills ScanArgs, so callers must supply the arguments
            // themselves, for example through SetUserParams.
            bool ObjectInitialized = InitScanProxy(oScannerObject);
            repo = base.Repository;

            TotalChangesCount = 0;
            TotalDeletedCount = 0;
            TotalNewCount = 0;
            Snapshot = false;
            TotalSnapshotObjects = 0;
            CurrentSnapshotSequence = 0;
            PercentDone = 0;
            ScannerObject = oScannerObject;

            // LOG WRITING
            string LogDate = DateTime.Now.ToString();
            LogDate = LogDate.Replace("/", "-");
            LogDate = LogDate.Replace(":", ".");

            string tPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);
            tPath = tPath.Substring(6);
            string tLogPath = tPath + "\\ScanLogs\\";

            if (!Directory.Exists(tLogPath))
            {
                Directory.CreateDirectory(tLogPath);
            }

            ScanLog = tLogPath + LogDate + ".log";
        }

        //=================================================================
        private bool InitScanProxy(Scanner scanner)
        {
            bool blnReturn = false;

            try
            {
                string strShadowPath = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "Shadow");
                if (!Directory.Exists(strShadowPath))
                {
                    Directory.CreateDirectory(strShadowPath);
                }

                string strAssemblyTypeName = scanner.Assembly;
                string strAssemblyPath = scanner.AssemblyPath;
                mScannerHost = new AssemblyHost(strAssemblyPath, strAssemblyTypeName, strShadowPath);
                mScannerHost.LoadAssembly();
                mScannerProxy = (IScannerBaseNet)mScannerHost.ObjectRef.Unwrap();
                blnReturn = true;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to Initialize Assembly from Class and Path provided.\r\n" + e.Message);
            }

            return blnReturn;
        }


        //=================================================================
        public bool GetUserParams(ref ScannerArguments userParams)
        {

            bool blnOK = false;

            try
            {
                blnOK = mScannerProxy.GetUserParams(ref userParams);

                // When parameters come back, the Catalog property is reloaded from the repository.
                // It is looked up by the DataSource and Catalog values in ScanArgs, not by those
                // in userParams.
                if (null != userParams)
                {
                    // This is only called when user clicks the OK button
                    Catalog = repo.GetMetadataCatalog(ScanArgs.DataSource, ScanArgs.Catalog);
                }
            }
            catch (Exception) { }
            return blnOK;
        }

        //=================================================================
        public bool SetUserParams(ref ScannerArguments userParams)
        {

            bool blnOK = false;

            try
            {
                blnOK = mScannerProxy.SetUserParams(ref userParams);
            }
            catch (Exception) { }

            return blnOK;
        }

        //=================================================================
        public int ScanMetadata(ref ScannerArguments scanArgs)
        {
            // Source, catalog and URL settings are written to the repository before the scan
            // begins.
            PersistScanSettings(scanArgs);

            this.ScanStarted += new ScanStartedEventHandler2(ScanControl_ScanStarted);
            this.ScanFinished += new ScanFinishedEventHandler2(ScanControl_ScanFinished);

            // The scanner reports through this ScanEvents object, and each of its events is routed
            // to a private handler below that updates counters and logs. It must be handed to the
            // proxy before the proxy's ScanMetadata runs, or no callbacks arrive.
            ScanEvents scanEvents = new ScanEvents();
            scanEvents.RaiseError += new cRaiseErrorEventHandler(ScanControlProxy_cRaiseError);
            scanEvents.ObjectCount += new ObjectCountEventHandler(ScanControlProxy_ObjectCount);
            scanEvents.ProgressMessage += new ProgressMessageEventHandler(ScanControlProxy_ProgressMessage);
            scanEvents.ProgressPercent += new ProgressPercentEventHandler(ScanControlProxy_ProgressPercent);
            scanEvents.ResetProgress += new ResetProgressEventHandler(ScanControlProxy_ResetProgress);
            mScannerProxy.SetScanEvents(scanEvents);

            bool blnOK = false;

            try
            {
                // Call the scan started here
                myScanStarted();
                // DoScanning here
                blnOK = mScannerProxy.ScanMetadata(ref scanArgs) == 0 ? true : false;
                // Clean-Up
                PostScanDeletedCheck();
                ScanTimeFinished = DateTime.Now;
                // Call the Scan has finished event
                if (this.ScanWarnings > 0 && this.ScanErrors == 0)
                {
                    this.ScanStatus = ScanningStatus.Warnings;
                    this.myScanFinished(ScanJobCompletionStatus.Completion_Status_Warnings);
                }
                else if (this.ScanErrors > 0)
                {
                    this.ScanStatus = ScanningStatus.Errors;
                    this.myScanFinished(ScanJobCompletionStatus.Completion_Status_Errors);
                }
                else
                {
                    this.ScanStatus = ScanningStatus.Successfull;
                    this.myScanFinished(ScanJobCompletionStatus.Completion_Status_Success);
                }
            }
            catch (Exception Ex)
            {
                // If the scan throws, the job is closed as Critical. The failure is logged as
                // entry 10006 with the exception's TargetSite, and the exception is rethrown with
                // its original stack trace.
                ScanTimeFinished = DateTime.Now;
                ScanStatus = ScanningStatus.Errors;
                this.myScanFinished(ScanJobCompletionStatus.Completion_Status_Critical);
                WriteLogs(10006, Ex.Message, Ex.TargetSite.ToString());
                throw;
            }

            return blnOK == true ? 1 : 0;
        }


        /// <summary>
        /// Handler for ScanStarted. It sets both the base ScanTimeStarted and this class's job
        /// start time, marks the status Started and logs which scanner runs against which source
        /// and catalog.
        /// </summary>
        private void ScanControl_ScanStarted()
        {

            ScanTimeStarted = DateTime.Now;
            ScanJobTimeStarted = DateTime.Now;
            ScanStatus = ScanningStatus.Started;
            ScanJobStatus = ScanJobStatusValues.Started.ToString();
            WriteLogs(1, "Executing..." + this.ScannerObject.ScannerType + " for..." + this.ScanArgs.DataSource + "." + this.ScanArgs.Catalog,
                      Application.ProductName);


        }


        /// <summary>
        /// Handler for ScanFinished, also called directly by StopScan. It adds this scan's
        /// CurrentObjectCount to TotalJobObjectsCount, so the total grows across scans on the same
        /// instance. It then maps the completion status to a ScanJobStatus text and a log number.
        /// </summary>
        private void ScanControl_ScanFinished(ScanJobCompletionStatus Status)
        {
            ScanJobTimeFinished = DateTime.Now;
            ScanTimeFinished = DateTime.Now;
            TotalJobObjectsCount = TotalJobObjectsCount + CurrentObjectCount;

            switch (Status)
            {
                case ScanJobCompletionStatus.Completion_Status_Aborted:
                    ScanJobStatus = ScanJobStatusValues.Cancelled.ToString();
                    WriteLogs(1, "Scan was cancelled by the User!", this.ToString());
                    break;

                // Critical and Errors both set the status text to Errors and log number 1001. Only
                // the message wording differs.
                case ScanJobCompletionStatus.Completion_Status_Critical:
                    ScanJobStatus = ScanJobStatusValues.Errors.ToString();
                    WriteLogs(1001, this.ScannerObject.ScannerType + " Scanning completed with critical errors! Check the Scan Logs for more information." + CurrentObjectCount + " objects scanned",
                               Application.ProductName.ToString());
                    break;
                case ScanJobCompletionStatus.Completion_Status_Errors:
                    ScanJobStatus = ScanJobStatusValues.Errors.ToString();
                    WriteLogs(1001, this.ScannerObject.ScannerType + " Scanning completed with errors!" + CurrentObjectCount + " objects scanned",
                               Application.ProductName.ToString());
                    break;
                case ScanJobCompletionStatus.Completion_Status_Success:
                    ScanJobStatus = ScanJobStatusValues.Complete.ToString();
                    WriteLogs(1, this.ScannerObject.ScannerType + " Successfully scanned!" + this.ScanArgs.DataSource + "." + this.ScanArgs.Catalog + " " +
                         CurrentObjectCount + " objects scanned Total elapsed time:" + this.FormatTimeSpanToDBValue(this.ScanTime) + " - " + this.DeletedCount +
                         " Objects marked as deleted since the last scan!",
                         Application.ProductName.ToString());
                    break;
                // Warnings log under number 0. WriteLogs passes that number through unchanged, and
                // ScanControlProxy_cRaiseError counts number 0 as a warning.
                case ScanJobCompletionStatus.Completion_Status_Warnings:
                    ScanJobStatus = ScanJobStatusValues.Warnings.ToString();
                    WriteLogs(0, this.ScannerObject.ScannerType + " Scanning completed with warnings!" + CurrentObjectCount + " objects scanned",
                               Application.ProductName.ToString());
                    break;
            }
        }

        //=================================================================
        public bool PersistScanSettings(ScannerArguments scanArgs)
        {
            ILMetaEngine.IMetaDataQuery oQuery = new ILMetaEngine.IMetaDataQueryClass();

            string LastUpdated = DateTime.Now.ToString();
            Array oPathArray = ScanArgs.PathArray;
            Array oFileTypesArray = ScanArgs.FileTypesArray;
            string dataSource = ScanArgs.DataSource;
            string dataSourceDescription = ScanArgs.DataSourceDescription;
            string dataSourceComments = ScanArgs.DataSourceComments;
            string Catalog = ScanArgs.Catalog;
            string catalogDescription = ScanArgs.CatalogDescription;
            string catalogComments = ScanArgs.CatalogComments;
            bool sourceExists = false;
            bool catalogExists = false;

            string ScannerType = this.ScannerObject.ScannerType;
            bool Recursive = ScanArgs.Recursive;
            Int32 ScanningExtensionKey = 0;

            object[] args = ScanArgs.ToObjectArgs();

            string connectionKey = this.ScanArgs.ProviderString;
            var ErrorCode = oQuery.SetMetadataSource(dataSource, ScannerType, dataSourceDescription, dataSourceComments, ref LastUpdated, ref sourceExists);
            ErrorCode = oQuery.SetMetadataCatalog(dataSource, Catalog, ScannerType, catalogDescription, catalogComments, ref connectionKey, ref LastUpdated, ref catalogExists, ref Recursive, ref ScanningExtensionKey);
            // URLs are updated only when both the path and file-type arrays are present. For the
            // catalog constructor that is only for FILE scanners.
            if (ScanArgs.PathArray != null && ScanArgs.FileTypesArray != null)
                repo.UpdateURLS(ScanArgs.PathArray, ScanArgs.DataSource, ScanArgs.Catalog, ScanArgs.FileTypesArray);

            return true;
        }

        /// <summary>
        /// Forwards a progress reset only when Max is positive, so a scanner that reports 0 or a
        /// negative value leaves the progress range unchanged.
        /// </summary>
        private void ScanControlProxy_ResetProgress(Int32 Max)
        {
            if (Max > 0)
                ResetProgressEvent(Max);
        }

        /// <summary>
        /// Besides forwarding the percent, this stores it in PercentDone and, with repository
        /// logging on, rewrites the ScanningHistory row so its PercentDone column follows the scan.
        /// </summary>
        private void ScanControlProxy_ProgressPercent(Int32 Percent)
        {
            ProgressPercentEvent(Percent);
            this.PercentDone = Percent;
            if (WriteRepositoryScanLogs)
                UpdateScanJobHistory();
        }

        /// <summary>
        /// Each progress message counts as one scanned object. CurrentScanObjectCount goes up by
        /// one and is copied to CurrentObjectCount before the event fires. The message is also
        /// stored as error-history number 1 and written to the log file when those options are on.
        /// </summary>
        private void ScanControlProxy_ProgressMessage(string Message)
        {
            // Fire the event
            CurrentScanObjectCount++;
            CurrentObjectCount = CurrentScanObjectCount;
            ProgressMessageEvent(Message);
            //Write it to the Scanerrorhistory table only
            if (WriteRepositoryScanLogs)
                UpdateScanErrorsHistory(1, Message, this.ScannerObject.ScannerType.ToString());

            if (WriteScanLogFiles)
                WriteScanLog(1, Message, "SydeVel Scan Control Engine");

        }

        /// <summary>
        /// Object counts only move forward. With 35 counted so far, a report of 40 sets both
        /// counters to 40, while a report of 30 leaves them at 35. The event always carries the
        /// kept count.
        /// </summary>
        private void ScanControlProxy_ObjectCount(int ObjectCount)
        {
            if (ObjectCount > CurrentScanObjectCount)
            {
                CurrentObjectCount = ObjectCount;
                CurrentScanObjectCount = ObjectCount;
            }
            else
            {
                CurrentObjectCount = CurrentScanObjectCount;
            }

            ObjectCountEvent(CurrentScanObjectCount);

        }

        /// <summary>
        /// Number 0 counts as a warning and any other number as an error. ScanMetadata later uses
        /// these two tallies to choose the completion status.
        /// </summary>
        private void ScanControlProxy_cRaiseError(string Message, int Number, string Source)
        {

            if (Number == 0)
                this.ScanWarnings++;
            else
                this.ScanErrors++;

            // The forwarded error event is raised only if something is subscribed. The entry is
            // logged either way.
            if (null != cRaiseErrorEvent)
            {
                cRaiseErrorEvent(Message, Number, Source);
            }
            WriteLogs(Number, Message, Source);
        }

        #region Logging Methods
        /// <summary>
        /// The single path for scan log output. A file entry is written when WriteScanLogFiles is
        /// set and repository rows when WriteRepositoryScanLogs is set. Both, one or neither may
        /// apply.
        /// </summary>
        private void WriteLogs(int Number, string Message, string Source)
        {
            if (WriteScanLogFiles)
                WriteScanLog(Number, Message, Source);

            if (WriteRepositoryScanLogs)
                WriteDbLog(Number, Message, Source);
        }

        private void WriteScanLog(int lNum, string Description, string sFrom)
        {
            string sDescription;
            // Each line holds the number, the description, the source and the current time wrapped
            // in '#' marks, separated by commas and ended with CRLF. It is appended to the file
            // named in ScanLog.
            sDescription = lNum + ",\"" + Description + ",\"" + sFrom + "\",\"#" + DateTime.Now + "#\r\n";
            FileSystem.Write(ScanLog, sDescription);

        }

        /// <summary>
        /// The order matters. UpdateScanJob sets CurrentScanJobKey, which UpdateScanJobHistory
        /// stores as ParentAutoScanJob, and that sets CurrentScanJobHistoryKey, which
        /// UpdateScanErrorsHistory stores on the error row.
        /// </summary>
        private void WriteDbLog(int lNum, string Description, string sFrom)
        {
            UpdateScanJob();
            UpdateScanJobHistory();
            UpdateScanErrorsHistory(lNum, Description, sFrom);
        }

        /// <summary>
        /// Registers the event source under the Application log if it is missing, then writes a
        /// fixed text entry twice, the second time as a Warning with event id 234. Creating an
        /// event source needs administrative rights on Windows.
        /// </summary>
        public void WriteEventLog(int lNum, string Description, string sFrom)
        {
            string sSource = "SydeVel Studio 2010";
            string sLog = "Application";
            string sEvent = "Event Logging";

            if (!EventLog.SourceExists(sSource))
                EventLog.CreateEventSource(sSource, sLog);

            EventLog.WriteEntry(sSource, sEvent);
            EventLog.WriteEntry(sSource, sEvent, EventLogEntryType.Warning, 234);
        }

        #endregion

        /// <summary>
        /// Marks the scan Incomplete and Cancelled, logs the abort and then calls the finish
        /// handler directly with Aborted. Because the ScanFinished event is not raised, other
        /// subscribers to it are not notified.
        /// </summary>
        public void StopScan()
        {
            ScanStatus = ScanningStatus.Incomplete;
            ScanJobStatus = ScanJobStatusValues.Cancelled.ToString();
            ScanTimeFinished = DateTime.Now;
            WriteLogs(1, "Scan was aborted!", Application.ProductName);
            ScanControl_ScanFinished(ScanJobCompletionStatus.Completion_Status_Aborted);
        }

        /// <summary>
        /// Inserts the ScanJobs row on the first call and updates it afterwards, returning
        /// CurrentScanJobKey. Any exception is written to the file log as number 100091 with the
        /// message shortened, the status becomes Errors, and 0 is returned.
        /// </summary>
        public long UpdateScanJob()
        {
            string strSql;
            string snapshotTaken = Snapshot ? "1" : "0";
            try
            {
                int lScanJobKey = RetrieveScanJobKey(CurrentScanJobKey);
                // The row is found by CurrentScanJobKey. On the first call that key is 0, no row
                // matches, and the insert branch runs.
                if (lScanJobKey > 0)
                    strSql = "UPDATE ScanJobs SET ChangesCount =" + TotalChangesCount +
                        ",ObjectScannedCount =" + CurrentObjectCount +
                        ",NewObjectsCount =" + this.TotalNewCount +
                        ",DeletedObjectsCount =" + this.DeletedCount +
                        ",ScanningTotalTime ='" + FormatTimeSpanToDBValue(ScanJobRunningElapsedTime) +
                        "',TotalErrorsCount ='" + ScanErrors +
                        "',SnapshotObjects =" + this.TotalSnapshotObjects +
                        ",TotalWarningsCount =" + this.ScanWarnings +
                        ",PercentDone =" + this.PercentDone +
                        ",Status ='" + SqlText(ScanJobStatus) + "' WHERE Serogate=" + CurrentScanJobKey;
                else
                {
                    // The new job's snapshot sequence is one past the table's maximum, so a
                    // maximum of 41 gives 42. When the maximum is 0 or less, numbering starts at
                    // 1.
                    strSql = "select max(SnapshotSequence) from ScanJobs";
                    var iMaxSequence = Convert.ToInt32(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, strSql));
                    if (iMaxSequence > 0)
                        CurrentSnapshotSequence = ++iMaxSequence;
                    else
                        CurrentSnapshotSequence = 1;
                    CurrentScanJobKey = repo.GetNextKey;
                    strSql = "INSERT INTO ScanJobs (Serogate,ChangesCount,ObjectScannedCount,NewObjectsCount,DeletedObjectsCount,ScanningTotalTime,TotalErrorsCount,BatchDateTime,SnapshotTaken,SnapshotSequence,SnapshotObjects,MachineName,UserName,TotalWarningsCount,PercentDone,Status)" +
                        "VALUES (" + CurrentScanJobKey + "," + TotalChangesCount + "," + CurrentObjectCount + "," + this.TotalNewCount + "," + this.DeletedCount +
                        ",'" + this.FormatTimeSpanToDBValue(ScanJobRunningElapsedTime) + "','" + ScanErrors + "','" + ScanTimeStarted + "','" + snapshotTaken +
                        "'," + CurrentSnapshotSequence + "," + TotalSnapshotObjects + ",'" + Environment.MachineName + "','" + SqlText(repo.CURRENT_USER_NAME) + "'"
                        + "," + ScanWarnings + "," + PercentDone + ",'" + SqlText(ScanJobStatus) + "')";
                }
                SqlOLEDBHelper.ExecuteNonQ(strSql, ConfigurationRunningValues.RepositoryConnectionString);
                return CurrentScanJobKey;
            }
            catch (Exception ex)
            {
                // Commas become spaces and the text is cut to at most 50 characters, so a
                // 120-character message keeps only its first 50.
                string errorText = ex.Message.ToString().Replace(",", " ");
                FileSystem.Write(100090, errorText.Substring(0, Math.Min(50, errorText.Length)),
                                 "ScanControl.UpdateScanJob");
                ScanJobStatus = ScanJobStatusValues.Errors.ToString();
                return 0;
            }
        }

        /// <summary>
        /// Returns the key when a ScanJobs row with that surrogate exists, or 0 when the helper's
        /// scalar is null, because Convert.ToInt64(null) is 0. A key above int.MaxValue is clamped
        /// to int.MaxValue, which is still positive, so callers still take the update branch.
        /// </summary>
        public int RetrieveScanJobKey(long ScanJobKey)
        {
            string strSql = "SELECT Serogate from ScanJobs where serogate=" + ScanJobKey;
            long key = Convert.ToInt64(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, strSql));
            return (int)Math.Min(key, int.MaxValue);
        }

        /// <summary>
        /// Works like UpdateScanJob but for the ScanningHistory row, keyed by
        /// CurrentScanJobHistoryKey. It records the base scan's status, object count, running time,
        /// errors, warnings and percent. On failure the job status becomes Warnings rather than
        /// Errors, and 0 is returned.
        /// </summary>
        public long UpdateScanJobHistory()
        {
            string strSql;
            try
            {
                int lScanJobHistoryKey = RetrieveScanJobHistoryKey(CurrentScanJobHistoryKey);
                if (lScanJobHistoryKey > 0)
                    strSql = "UPDATE ScanningHistory SET ScanStatus='" + ScanStatus.ToString()
                        + "',ScanObjectCount='" + CurrentObjectCount + "',ScanElapsedTime='" + FormatTimeSpanToDBValue(ScanRunningElapsedTime) + "'"
                        + ",ScanErrorsCount=" + ScanErrors + ",ScanWarningsCount=" + ScanWarnings + ",PercentDone=" + this.PercentDone + " WHERE Serogate=" + CurrentScanJobHistoryKey;
                else
                {
                    // The new history row's ParentAutoScanJob is the current CurrentScanJobKey.
                    // This is 0 if no ScanJobs row has been written yet, as when only the progress
                    // handler has called this method.
                    CurrentScanJobHistoryKey = repo.GetNextKey;
                    strSql = "INSERT INTO ScanningHistory(Serogate,MetadataSource,MetadataCatalog,ScannerType,ScanTimeStamp,ScanStatus,ScanObjectCount,ScanElapsedTime,ScanErrorsCount,ScanType,ScanOwner,ScanMachineName,ParentAutoScanJob,ScanWarningsCount,PercentDone)"
                        + "VALUES (" + CurrentScanJobHistoryKey + ",'" + SqlText(ScanArgs.DataSource) + "','" + SqlText(ScanArgs.Catalog) + "','" + SqlText(ScannerObject.ScannerType) + "','" + ScanTimeStarted + "'"
                        + ",'" + ScanStatus.ToString() + "','" + CurrentObjectCount + "','" + FormatTimeSpanToDBValue(ScanRunningElapsedTime) + "'," + this.ScanErrors + ",'"
                        + SqlText(Application.ProductName.ToString()) + "','" + SqlText(repo.CURRENT_USER_NAME) + "','" + Environment.MachineName.ToString() + "'," + CurrentScanJobKey + "," + this.ScanWarnings + "," + this.PercentDone + ")";
                }
                SqlOLEDBHelper.ExecuteNonQ(strSql, ConfigurationRunningValues.RepositoryConnectionString);
                return CurrentScanJobKey;
            }
            catch (Exception ex)
            {
                string errorText = ex.Message.ToString().Replace(",", " ");
                FileSystem.Write(100090, errorText.Substring(0, Math.Min(50, errorText.Length)),
                                 "ScanControl.UpdateScanJobHistory");
                ScanJobStatus = ScanJobStatusValues.Warnings.ToString();
                return 0;
            }
        }

        /// <summary>
        /// Same lookup and clamping as RetrieveScanJobKey, applied to ScanningHistory.
        /// </summary>
        public int RetrieveScanJobHistoryKey(long ScanJobHistoryKey)
        {
            string strSql = "SELECT Serogate from ScanningHistory where serogate=" + ScanJobHistoryKey;
            long key = Convert.ToInt64(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, strSql));
            return (int)Math.Min(key, int.MaxValue);
        }

        /// <summary>
        /// Adds one ScanErrorHistory row linked to the current history row. Any failure, including
        /// a null message or source, is caught, logged to file as 100091 and sets the status to
        /// Errors.
        /// </summary>
        public void UpdateScanErrorsHistory(long Number, string Message, string Source)
        {
            try
            {
                // The message is cut to 255 characters and the source to 50 before being built
                // into the SQL. Single quotes are removed from the message, while the source has
                // them doubled by SqlText.
                if (Message.Length > 255)
                    Message = Message.Substring(0, 255);

                if (Source.Length > 50)
                    Source = Source.Substring(0, 50);
                Message = Message.Replace("'", "");
                string strSql = "INSERT INTO ScanErrorHistory values(" + repo.GetNextKey + "," + this.CurrentScanJobHistoryKey + "," + Number + ",'" + Message + "','" + SqlText(Source) + "','" + DateTime.Now + "')";
                SqlOLEDBHelper.ExecuteNonQ(strSql, ConfigurationRunningValues.RepositoryConnectionString);
            }
            catch (Exception ex)
            {
                FileSystem.Write(100091, ex.Message, "ScanControl.UpdateScanJob");
                ScanJobStatus = ScanJobStatusValues.Errors.ToString();
            }
        }

        /// <summary>
        /// Runs after the scanner finishes and only for catalogs with CheckForDeletionsOnRescan
        /// set. Otherwise it only logs that it was skipped. Each row it flags adds one to
        /// DeletedCount. Any failure is logged to file and sets the status to Errors without
        /// stopping ScanMetadata.
        /// </summary>
        public void PostScanDeletedCheck()
        {
            try
            {

                if (this.Catalog.CheckForDeletionsOnRescan)
                {
                    WriteLogs(1, "Marking changes since last scan...", Application.ProductName.ToString());
                    ProgressMessageEvent("Marking changes since last scan...");
                    int lObjectsCount = 0;
                    string strSql = "select count(*) from MetadataOrganicObjects where metadatacatalog='" + SqlText(ScanArgs.Catalog) + "' AND metadatasource='" + SqlText(ScanArgs.DataSource) + "' AND Deleted='0'";
                    // A cheap count runs first, so the full row set is loaded only when the
                    // catalog has at least one row not yet deleted.
                    lObjectsCount = Convert.ToInt32(SqlOLEDBHelper.ExecuteScalar(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, strSql));
                    if (lObjectsCount > 0)
                    {
                        strSql = "select Serogate,LastUpdated from MetadataOrganicObjects where metadatacatalog='" + SqlText(ScanArgs.Catalog) +
                                 "' AND metadatasource='" + SqlText(ScanArgs.DataSource) + "' AND Deleted='0'";
                        DataSet ds = SqlOLEDBHelper.ExecuteDataset(ConfigurationRunningValues.RepositoryConnectionString, CommandType.Text, strSql);
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            foreach (DataRow dr in ds.Tables[0].Rows)
                            {
                                // A row whose LastUpdated is older than this scan's start time
                                // was not touched by this scan, so the object is taken as gone
                                // from the source and flagged Deleted='1'. Rows that are already
                                // deleted are left out by the query.
                                if (Convert.ToDateTime(dr["LastUpdated"]) < ScanTimeStarted.AddTicks(-(ScanTimeStarted.Ticks % TimeSpan.TicksPerSecond)))
                                {
                                    strSql = "Update MetadataOrganicObjects SET Deleted ='1' WHERE serogate= " + dr["Serogate"];
                                    SqlOLEDBHelper.ExecuteNonQ(strSql, ConfigurationRunningValues.RepositoryConnectionString);
                                    DeletedCount = DeletedCount + 1;
                                }
                            }
                        }
                    }
                }
                else
                {
                    WriteLogs(1, "Check for Deletions on re-scan skipped for this Catalog.", "ScanningControl.PostScanDeletedCheck");
                }
            }
            catch (Exception ex)
            {
                FileSystem.Write(100091, ex.Message, "ScanControl.UpdateScanJob");
                ScanJobStatus = ScanJobStatusValues.Errors.ToString();
            }
        }

        /// <summary>
        /// Doubles single quotes for SQL string literals, so "it's" becomes "it''s". Null stays
        /// null, and a null concatenated into the SQL adds nothing.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Formats hours, minutes and seconds as two-digit HH:MM:SS fields, so 1 h 5 min 9 s
        /// becomes "01:05:09". Only the Hours component is used and days are not included, so a
        /// span of 1.02:03:04 formats as "02:03:04".
        /// </summary>
        public string FormatTimeSpanToDBValue(TimeSpan TimeSpanObject)
        {
            string strHours = TimeSpanObject.Hours > 9 ? TimeSpanObject.Hours.ToString() : "0" + TimeSpanObject.Hours.ToString();
            string strMinutes = TimeSpanObject.Minutes > 9 ? TimeSpanObject.Minutes.ToString() : "0" + TimeSpanObject.Minutes.ToString();
            string strSeconds = TimeSpanObject.Seconds > 9 ? TimeSpanObject.Seconds.ToString() : "0" + TimeSpanObject.Seconds.ToString();
            string returnValue = strHours + ":" + strMinutes + ":" + strSeconds;
            return returnValue;
        }
    }
}
