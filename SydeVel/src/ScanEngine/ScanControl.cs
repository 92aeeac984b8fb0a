/*
 * Drives one metadata scan from start to finish. A scanner implementation is loaded from its own
 * assembly into a host, wrapped as a proxy, given event callbacks and run, while this class keeps
 * job counters, timings and status. Scan arguments flow from the catalog and stored adapter
 * settings into ScanArgs, are written back to the repository before scanning, and then drive the
 * proxy's ScanMetadata call. Progress, counts and errors raised by the proxy come back through the
 * ScannerProxy_ handlers, which update counters and send output to a log file, to repository job
 * tables or to both, depending on the logging flags. After the scan a deletion check runs, a
 * completion status is chosen from the warning and error counters, and ScanControl_ScanFinished
 * logs it and resets the per-scan counters.
 */
using System;
using System.Collections.Generic;
using SydeVel.Notifications;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using SydeVel.ApplicationFramework;
using SydeVel.IO;
using SydeVel.API;
using SydeVel.Logging;
using SydeVel.Security;
using SydeVel.DataAccess;


namespace SydeVel.ScanEngine
{
        /// <summary>
        /// ScanArgs, ScanStatus, ScanErrors, ScanWarnings, CurrentObjectCount, DeletedCount and the
        /// raised events come from the ScannerBaseNet base; the fields below hold job-level values
        /// kept alongside them.
        /// </summary>
        public class ScanControl : ScannerBaseNet, IDisposable
    {
        #region "ScannerObject Proxy Properties"

        /// <summary>
        /// Proxy to the scanner instance created inside mScannerHost; every scan and parameter call
        /// goes through it, and it is null after Dispose or when no scanner was loaded.
        /// </summary>
        private IScannerBaseNet mScannerProxy;
        private AssemblyHost mScannerHost;
        #endregion

        #region "Configuration Object Locals"

        #region "Scan Job Locals"

        private string _ScanJobStatus;
        /// <summary>
        /// ScanControl_ScanFinished adds CurrentObjectCount to this value, and neither
        /// InitializeGlobals nor ResetCounters clears it, so it sums objects over every scan this
        /// instance has finished.
        /// </summary>
        private int _TotalJobObjectsCount;
        private int _TotalChangesCount;
        private int _TotalDeletedCount;
        private int _TotalNewCount;
        private bool _Snapshot;
        private int _TotalSnapshotObjects;        
        private long _CurrentSnapshotSequence;
        private int _Percentdone;
        
     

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
      

        protected DateTime _ScanJobTime;


        /// <summary>
        /// Only meaningful once ScanControl_ScanFinished has set the finish time; before that the
        /// finish field still holds DateTime.MinValue, so the result is a large negative span.
        /// </summary>
        public TimeSpan ScanJobTime
        {
            get
            {
                return _ScanJobFinished.Subtract(_ScanJobStarted);
            }
        }

        /// <summary>
        /// Measured against the wall clock on each read; Duration() keeps the span positive.
        /// </summary>
        public TimeSpan ScanJobRunningElapsedTime
        {
            get
            {
                TimeSpan t = System.DateTime.Now.Subtract(ScanJobTimeStarted);
                return t.Duration();
            }
        }


        private DateTime _ScanJobStarted;
        private DateTime _ScanJobFinished;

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

        #endregion

        #endregion

        #region "Catalog Wrapper Class Locals"

        //Catalog Object Passed from the UI
        private SydeVel.MetaModel.Catalog _Catalog;

        public SydeVel.MetaModel.Catalog Catalog
        {
            get { return _Catalog; }
            set { _Catalog = value; }
        }


        #endregion      

        #region "Catalog and Snapshot methods"

        /// <summary>
        /// Repository keys of the current scan-job row and its history header; WriteDbLog refreshes
        /// both on every database log write, and UpdateScanErrorsHistory tags each error row with
        /// the history key.
        /// </summary>
        private long CurrentScanJobKey;
        private long CurrentScanJobHistoryKey;
       
        #endregion
    

        #region "Scanning Engine related Events to catch"

        /// <summary>
        /// ScanMetadata invokes this delegate directly, without a null check, so it depends on the
        /// subscription made just before that call.
        /// </summary>
        ScanFinishedEventHandler2 mScanFinished;

        public event ScanFinishedEventHandler2 ScanFinished
        {
            // Lock-free subscribe: combine the handler with a snapshot, swap it in only if the
            // field still equals that snapshot, and retry with the newer value when another thread
            // changed it in the meantime, so concurrent add and remove calls never lose a handler.
            add
            {
                ScanFinishedEventHandler2 current = mScanFinished;
                ScanFinishedEventHandler2 comparand;
                do
                {
                    comparand = current;
                    current = System.Threading.Interlocked.CompareExchange(ref mScanFinished, (ScanFinishedEventHandler2)System.Delegate.Combine(comparand, value), comparand);
                }
                while (current != comparand);
            }
            // Same compare-and-swap loop as add, using Delegate.Remove on the snapshot.
            remove
            {
                ScanFinishedEventHandler2 current = mScanFinished;
                ScanFinishedEventHandler2 comparand;
                do
                {
                    comparand = current;
                    current = System.Threading.Interlocked.CompareExchange(ref mScanFinished, (ScanFinishedEventHandler2)System.Delegate.Remove(comparand, value), comparand);
                }
                while (current != comparand);
            }
        }

        ScanStartedEventHandler2 mScanStarted;

        /// <summary>
        /// Uses the same compare-and-swap add and remove pattern as ScanFinished.
        /// </summary>
        public event ScanStartedEventHandler2 ScanStarted
        {
            add
            {
                ScanStartedEventHandler2 current = mScanStarted;
                ScanStartedEventHandler2 comparand;
                do
                {
                    comparand = current;
                    current = System.Threading.Interlocked.CompareExchange(ref mScanStarted, (ScanStartedEventHandler2)System.Delegate.Combine(comparand, value), comparand);
                }
                while (current != comparand);
            }
            remove
            {
                ScanStartedEventHandler2 current = mScanStarted;
                ScanStartedEventHandler2 comparand;
                do
                {
                    comparand = current;
                    current = System.Threading.Interlocked.CompareExchange(ref mScanStarted, (ScanStartedEventHandler2)System.Delegate.Remove(comparand, value), comparand);
                }
                while (current != comparand);
            }
        }
        /// <summary>
        /// ScanJobCompletionStatus status flag enum
        /// </summary>
        public enum ScanJobCompletionStatus {
            /// <summary>
            /// ScanControl_ScanFinished maps each value to a ScanJobStatus string and a ScanStatus;
            /// within this class, Aborted is passed only by StopScan.
            /// </summary>
            Completion_Status_Success,
            Completion_Status_Warnings,
            Completion_Status_Errors,
            Completion_Status_Critical,
            Completion_Status_Aborted
        }

        #endregion

        #region "Logging Flags"

        /// <summary>
        /// These forward to the base logging options; WriteLogs and the progress handlers read them
        /// on each call, so a change takes effect for the next message.
        /// </summary>
        public bool WriteScanLogFiles
        {
            get { return base.LogOptionWriteScanLogFiles; }
            set { base.LogOptionWriteScanLogFiles = value; }
        }
        public bool WriteRepositoryScanLogs
        {
            get { return base.LogOptionWriteRepositoryScanLogs; }
            set { base.LogOptionWriteRepositoryScanLogs = value; }
        }
        public bool WriteScanLogDetailsToWindowsEventLogs
        {
            get { return base.LogOptionWriteScanLogDetailsToWindowsEventLogs; }
            set { base.LogOptionWriteScanLogDetailsToWindowsEventLogs = value; }
        }

        #endregion

        #region "Repository Scan Control Tables Persistence methods"

        /// <summary>
        /// Gateway for the scan-job, history, error and adapter-settings tables; each ScanControl
        /// creates its own instance.
        /// </summary>
        private SydeVel.MetadataRepository.AdaptersScanningRepository AdaptersRepos = new SydeVel.MetadataRepository.AdaptersScanningRepository();

        #endregion

        SydeVel.Logging.Logger ErrorLogger = new SydeVel.Logging.Logger(typeof(ScanControl).ToString());

        
        #region ENUMS

        /// <summary>
        /// Stored in ScanJobStatus as the enum name string, for example "Cancelled".
        /// </summary>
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


        #region CONSTRUCTORS

        //Backdrop for SMART Clients like the DataDictionary and ObjectModeler/ObjectDesigner
        public ScanControl()
        {        
            // Only prepares the log file path; mScannerProxy stays null, so scan and parameter
            // calls on an instance built this way have no proxy to call.
            SetupScanLogs();
        }


        /// <summary>
        /// With a null scanner this constructor returns right after storing the catalog, so no
        /// proxy, arguments, counters or log path are set up.
        /// </summary>
        public ScanControl(SydeVel.MetaModel.Catalog oCatalog, Scanner oScannerObject)
        {
            //We are dealing with a Catalog directly
            Catalog = oCatalog;

            //assign object defs passed through to Global
            if (oScannerObject == null) return;

            // The assembly is loaded first; if loading throws, the constructor fails before the
            // arguments, counters, ScannerObject or log path are set.
            InitScanProxy(oScannerObject);

            // s is pointed at ScanArgs after ScanArgs is filled, so GetCatalogAdapterSettings
            // starts from the catalog names and descriptions, and may update or replace s through
            // the ref parameter, before InitializeScannerArguments receives it.
            ScannerArguments s = new ScannerArguments();
            //Get Scanner Object Specific Arguments
            ScanArgs.Catalog = Catalog.MetadataCatalogName;
            ScanArgs.DataSource = Catalog.MetadataSourceName;
            ScanArgs.CatalogComments = Catalog.Comments; 
            ScanArgs.CatalogDescription = Catalog.Description;
            ScanArgs.TimeStamp = DateTime.Now.ToString();
            s = ScanArgs;

            // Stored adapter settings are keyed by the catalog ID and the scanner's ID converted
            // to int.
            AdaptersRepos.GetCatalogAdapterSettings(Catalog.ID, Convert.ToInt32(oScannerObject.ID), ref s);
         
            InitializeScannerArguments(s);
            InitializeGlobals();
            ScannerObject= oScannerObject;
            SetupScanLogs();
        }

        
        /// <summary>
        /// Builds a control without a catalog. Catalog stays null, so PostScanDeletedCheck ends in
        /// its catch block unless Catalog is assigned or GetUserParams loads one first.
        /// </summary>
        public ScanControl(Scanner oScannerObject)
        {
            InitScanProxy(oScannerObject);            
            InitializeGlobals();
            ScannerObject = oScannerObject;
            SetupScanLogs();
        } 
    
        #endregion        

        /// <summary>
        /// Zeroes the job totals and clears Snapshot; TotalJobObjectsCount and the base per-scan
        /// counters keep their values.
        /// </summary>
        private void InitializeGlobals()
        {
            TotalChangesCount = 0;
            TotalDeletedCount = 0;
            TotalNewCount = 0;
            Snapshot = false;
            TotalSnapshotObjects = 0;
            CurrentSnapshotSequence = 0;
            PercentDone = 0;            
        } 
    

        #region "Startup"

        /// <summary>
        /// Builds one log file name per call from the current time, replacing '/' and ':' because
        /// they cannot appear in a Windows file name. The file sits in a ScanLogs folder beside the
        /// executing assembly, which is created if missing. The default time string has no
        /// fractional seconds, so two instances set up in the same second share one file name.
        /// </summary>
        private void SetupScanLogs()
        {
            //identify the Scan log path
            string dateFileName = DateTime.Now.ToString();
            dateFileName = dateFileName.Replace("/", "-");
            dateFileName = dateFileName.Replace(":", ".");

            string sFilePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string folder = sFilePath + @"\ScanLogs\";

            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            ScanLog = folder + dateFileName + ".log";
        }      
        
        #endregion

        #region "Instantiate Scanner Object Proxies"

       /// <summary>
       /// Loads the class named by scanner.Assembly from scanner.AssemblyPath through AssemblyHost,
       /// using a Shadow folder beside the executing assembly. It either returns true or throws:
       /// any failure becomes a new Exception that carries the inner message and the host's
       /// ErrorMessage.
       /// </summary>
       bool InitScanProxy(Scanner scanner)
       {
           bool retValue = false;
           try
           {              
                //Config settings
                string sClass = scanner.Assembly;
                string sPath = scanner.AssemblyPath;
                //get current running location and add this to the path
                string sParentDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                string sShadow = Path.Combine(sParentDir, "Shadow");
                              
                mScannerHost = new AssemblyHost(sPath, sClass,sShadow);
                mScannerHost.LoadAssembly();
                // The cast fails if the loaded class does not implement IScannerBaseNet, and that
                // failure is reported through the catch below.
                mScannerProxy = (IScannerBaseNet)mScannerHost.ObjectRef.Unwrap();
                retValue = true;
            }
            catch (Exception ex)
            {
                throw new Exception("Unable to Initialize Assembly from Class and Path provided. Check Configuration\r\n" + ex.Message + "\r\n" + mScannerHost.ErrorMessage);           
            }            

            return retValue;
        }
        #endregion

        #region "User Params"
        //Get and Set Scanner Object user paramaters
        public bool GetUserParams(ref ScannerArguments userParams)
        {
            // Lets the scanner edit userParams, copies the result into this control's arguments,
            // then reloads the named catalog or builds a new one. Exceptions are logged and
            // swallowed; the result is what the proxy returned, or false if the proxy call itself
            // threw.
            bool bRetVal = false;
            //The adapter 's scan parameters
            try
            {
                bRetVal = mScannerProxy.GetUserParams(ref userParams);
                //this is passed by reference so breakout each setting and reset the local one 
                InitializeScannerArguments(userParams);

                //this is an edit of the catalog so refetch it
                if (userParams != null)
                {
                    // Looked up by the data source and catalog names now held in ScanArgs; when
                    // none exists, an in-memory catalog is built from those names and the
                    // description.
                    Catalog = Repository.GetMetadataCatalog(ScanArgs.DataSource, ScanArgs.Catalog);
                    
                    //New Barebones required here
                    if (Catalog == null)
                    {
                        Catalog = new SydeVel.MetaModel.Catalog(ScanArgs.DataSource, ScanArgs.Catalog, ScanArgs.CatalogDescription, true);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.WriteError(ex);
            }
            return bRetVal;
        }

        public bool SetUserParams(ref ScannerArguments userParams)
        {
            // Passes userParams straight to the scanner; an exception is logged and leaves the
            // result false when the proxy call itself threw.
            bool bRetVal = false;
            try
            {
                bRetVal = mScannerProxy.SetUserParams(ref userParams);
            }
            catch (Exception ex)
            {
                ErrorLogger.WriteError(ex);
            }
            return bRetVal;
        }
        #endregion
    
        #region "Scanning operations "

        public int ScanMetadata(ref ScannerArguments scanArgs)
        {
            // Runs one scan on the calling thread. It returns 1 when the scanner reported success
            // with its own return value 0, and 0 otherwise, so its convention is the reverse of
            // the proxy's. Settings are persisted before scanning, so they are saved even if the
            // scan fails.
            InitializeScannerArguments(scanArgs);
            // PersistScanSettings reads ScanArgs rather than its parameter, so it runs after
            // InitializeScannerArguments.
            PersistScanSettings(scanArgs);
                        
            //setup events before embarkation...
            ScanStarted += new ScanStartedEventHandler2(ScanControl_ScanStarted);
            ScanFinished += new ScanFinishedEventHandler2(ScanControl_ScanFinished);
            
            //Intercept ScanningEngine events
            ScanEvents e = new ScanEvents();
            e.RaiseError = new SydeVel.Notifications.cRaiseErrorEventHandler(this.ScannerProxy_cRaiseError);
            e.ObjectCount = new SydeVel.Notifications.ObjectCountEventHandler(this.ScannerProxy_ObjectCount);
            e.ProgressMessage = new SydeVel.Notifications.ProgressMessageEventHandler(this.ScannerProxy_ProgressMessage);
            e.ProgressPercent = new SydeVel.Notifications.ProgressPercentEventHandler(this.ScannerProxy_ProgressPercent);
            e.ResetProgress = new SydeVel.Notifications.ResetProgressEventHandler (this.ScannerProxy_ResetProgress);
            // From here on, the scanner's errors, counts, messages and progress arrive in the
            // ScannerProxy_ methods of this class.
            mScannerProxy.SetScanEvents(e);            
                      
            bool bRetVal = false;
            try
            {
                //Announce Scan start out...
                mScanStarted();
               
                int iRetVal = mScannerProxy.ScanMetadata(ref scanArgs);
                if (iRetVal == 0)
                {
                    bRetVal = true;
                }
                else
                {
                    bRetVal = false;
                }

                //Post Scan functions                                     
                PostScanDeletedCheck();   


                ScanTimeFinished = DateTime.Now;

                //Calc run values and return to caller
                //Store status and number of items scanned, as well as runtime!
                if (ScanWarnings > 0 && ScanErrors == 0)
                {
                    // Warnings are checked first, so warnings with no errors give Warnings even
                    // when the proxy returned nonzero. For example, ScanWarnings 2, ScanErrors 0
                    // and a proxy result of 5 end as Warnings, and the method still returns 0.
                    ScanStatus = ScanningStatus.Warnings;
                    mScanFinished(ScanJobCompletionStatus.Completion_Status_Warnings);
                }
                else if (ScanErrors > 0 || !bRetVal)
                {
                    // Reached when there is any counted error, or when the proxy result was
                    // nonzero and no warnings were counted.
                    ScanStatus = ScanningStatus.Errors;
                    mScanFinished(ScanJobCompletionStatus.Completion_Status_Errors);
                }
                else
                {
                    ScanStatus = ScanningStatus.Successfull;
                    mScanFinished(ScanJobCompletionStatus.Completion_Status_Success);
                }

            }
            catch (Exception ex)
            {
                // An exception from the proxy, the deletion check or the handlers is reported as
                // Critical, logged with number 10006 and rethrown to the caller.
                ScanTimeFinished = DateTime.Now;
                ScanStatus = ScanningStatus.Errors;                
                mScanFinished(ScanJobCompletionStatus.Completion_Status_Critical);
                WriteLogs(10006, ex.Message, ex.TargetSite.ToString());
                throw;
            }

            //if somehow we got here numerical value of bRetVal is 0
            if (bRetVal == false)
                return 0;
            else
                return 1;
        }

        public void ScanControl_ScanStarted()
        {            
            // Stamps both start times and marks the job Started before the scanner runs; the log
            // line reads ScannerObject and ScanArgs, so both must be set.
            ScanTimeStarted = DateTime.Now;
            ScanJobTimeStarted = DateTime.Now;
            ScanStatus = ScanningStatus.Started;
            ScanJobStatus = ScanJobStatusValues.Started.ToString();
            
            //First Collect Machine Status and print it out to the screen & logs
            WriteLogs(1, "Executing..." + ScannerObject.ScannerType + " for..." + ScanArgs.DataSource + "." + ScanArgs.Catalog, Application.ProductName);
        }

        public void ScanControl_ScanFinished(ScanJobCompletionStatus Status)
        {
            // Finishes a scan for any completion status: it stamps the finish times, adds this
            // scan's object count to TotalJobObjectsCount, maps the status and logs a message. The
            // success message reads DeletedCount and ScanTime, so ResetCounters has to come last.
            ScanJobTimeFinished = DateTime.Now;
            ScanTimeFinished = DateTime.Now;
            TotalJobObjectsCount += CurrentObjectCount;
                       
            switch (Status)
            {
                 case ScanJobCompletionStatus.Completion_Status_Aborted:
                    ScanJobStatus = ScanJobStatusValues.Cancelled.ToString();
                    // An aborted scan ends with ScanStatus Complete and ScanJobStatus Cancelled;
                    // this overwrites the Incomplete status that StopScan set.
                    ScanStatus = ScanningStatus.Complete;
                    WriteLogs(1, "Scan was cancelled by the User!", this.ToString());
                    break;
                 case ScanJobCompletionStatus.Completion_Status_Critical:
                    ScanJobStatus = ScanJobStatusValues.Errors.ToString();
                    ScanStatus = ScanningStatus.Errors;
                    WriteLogs(1001, ScannerObject.ScannerType + " Scanning completed with critical errors! Check the Scan Logs for more information." + CurrentObjectCount + " objects scanned", Application.ProductName.ToString());
                    break;
                 case ScanJobCompletionStatus.Completion_Status_Errors:
                    ScanJobStatus = ScanJobStatusValues.Errors.ToString();
                    ScanStatus = ScanningStatus.Errors;
                    WriteLogs(1001, ScannerObject.ScannerType + " Scanning completed with errors!" + CurrentObjectCount + " objects scanned", Application.ProductName.ToString());
                    break;
                 case ScanJobCompletionStatus.Completion_Status_Success:
                    ScanJobStatus = ScanJobStatusValues.Complete.ToString();
                    ScanStatus = ScanningStatus.Complete;
                    WriteLogs(1, ScannerObject.ScannerType + " Successfully scanned!" + ScanArgs.DataSource + "." + ScanArgs.Catalog + " " + CurrentObjectCount + " objects scanned Total elapsed time:" + AdaptersRepos.FormatTimeSpanToDBValue(ScanTime) + " - " + DeletedCount + " Objects marked as deleted since the last scan!", Application.ProductName.ToString());
                    break;
                 case ScanJobCompletionStatus.Completion_Status_Warnings:
                    ScanJobStatus = ScanJobStatusValues.Warnings.ToString();
                    ScanStatus = ScanningStatus.Warnings;
                    WriteLogs(0, ScannerObject.ScannerType + " Scanning completed with warnings!" + CurrentObjectCount + " objects scanned", Application.ProductName.ToString());
                    break;
            }
            ResetCounters();            
        }

        #endregion

        #region "Repository persistence of Catalog and scan settings"

        public bool PersistScanSettings(ScannerArguments scanArgs)
        {
            //Upsert the data source
            SydeVel.MetaModel.MetadataSource oDS = new SydeVel.MetaModel.MetadataSource();
            // Upserts the data source, then the catalog header, then the adapter settings under
            // the key returned by UpdateCatalogLite; the settings step needs that key, which fixes
            // the order. All values come from ScanArgs, the result is always true, and failures
            // surface as exceptions from the repository calls.
            oDS.Name = ScanArgs.DataSource;
            oDS.Description = ScanArgs.DataSourceDescription;
            oDS.Comments = ScanArgs.DataSourceComments;
            Repository.UpdateDataSource(oDS);
            
            //Upsert Catalog
             SydeVel.MetaModel.Catalog oCatalog = new SydeVel.MetaModel.Catalog();
             oCatalog.MetadataSourceName = ScanArgs.DataSource;
            oCatalog.Name = ScanArgs.Catalog;
            oCatalog.Description = ScanArgs.CatalogDescription;
            oCatalog.Comments = ScanArgs.CatalogComments; 
            // A persisted catalog starts with Rescan off, and IsStronglyDefinedTaxonomy is copied
            // from RepositoryMapper's current catalog.
            oCatalog.Rescan = false; //default value
            oCatalog.IsStronglyDefinedTaxonomy = RepositoryMapper.MetadataCatalog.IsStronglyDefinedTaxonomy;

            //Call the Management DAAB to persist this Catalog header
            long lCatalogGuid= Repository.UpdateCatalogLite(oCatalog);

            //Upsert the Scan params
            AdaptersRepos.UpdateCatalogAdapterSettings(lCatalogGuid, Convert.ToInt32(ScannerObject.ID), ScanArgs);

            return true;            
        }
        #endregion

        #region "Notification Sinks for Scenning Engine events"

       
        public void ScannerProxy_ResetProgress(int Max)
        {
            // Forwards a progress reset only for a positive maximum; zero or negative values are
            // dropped.
            if (Max > 0)
                ResetProgressEvent(Max);
        }

        public void ScannerProxy_ProgressPercent(int Percent)
        {
            ProgressPercentEvent(Percent);
            // The stored percentage is what UpdateScanJob and UpdateScanJobHistory report. The
            // history key returned below is not kept, so CurrentScanJobHistoryKey changes only in
            // WriteDbLog.
            PercentDone = Percent;
            if (WriteRepositoryScanLogs == true)
            {
                UpdateScanJobHistory();
            }
        }

        public void ScannerProxy_ProgressMessage(string Message)
        {
            // Messages go to error history with number 1 and to the log file, but not through
            // WriteLogs, so no job or history row is refreshed here.
            if (ProgressMessageEvent != null)
                ProgressMessageEvent(Message);
            if (WriteRepositoryScanLogs == true)
            {
                UpdateScanErrorsHistory(1, Message, ScannerObject.ScannerType.ToString());
            }
            if (WriteScanLogFiles == true)
            {
                WriteScanLog(1, Message, "SydeVel Scan Control Engine");
            }            
        }

        public void ScannerProxy_ObjectCount(int ObjectCount)
        {
            // Both counters take the scanner's latest total, which replaces the previous value
            // rather than adding to it.
            CurrentObjectCount = ObjectCount;
            CurrentScanObjectCount = ObjectCount;
            ObjectCountEvent(CurrentScanObjectCount);
        }

        public void ScannerProxy_cRaiseError(string Message, int Number, string Source)
        {
            //Count Errors
            if (Number == (int)ErrorLevel.Warning) ScanWarnings++;
            else if (Number > 1) ScanErrors++;

            if (cRaiseErrorEvent != null)
                cRaiseErrorEvent(Message, Number, Source);
            WriteLogs(Number, Message, Source);
        }        
        #endregion

        #region " log file methods "

        void WriteLogs(int Number, string Message, string Source)
        {
            // Sends one message to the log file and to the repository tables according to the two
            // logging flags; with both flags off, nothing is written.
            if (WriteScanLogFiles == true)
            {
                WriteScanLog(Number, Message, Source); 
            }
            if (WriteRepositoryScanLogs == true)
            {
                WriteDbLog(Number, Message, Source);
            }            
        }

        void WriteScanLog(int lNum, string Description, string sFrom)
        {
            // Each entry is one CRLF-terminated line holding the number, description, source and
            // current time, with the time wrapped in '#'.
            string Entry = lNum + ",\"" + Description + ",\"" + sFrom + "\",\"#" + DateTime.Now + "#\r\n";
            FileSystem.Write(ScanLog, Entry);
        }

        void WriteDbLog(int lNum, string Description, string sFrom)
        {
            // Order matters: the job key feeds the history insert, and the history key tags the
            // error row, so every database log write refreshes the job and history rows before
            // adding the message.
            CurrentScanJobKey = UpdateScanJob();
            CurrentScanJobHistoryKey = UpdateScanJobHistory();
            UpdateScanErrorsHistory(lNum, Description, sFrom);
        }

        public void WriteEventLog(int lNum, string Description, string sFrom)
        {            
            // Registers the source under the Application log if it is missing, which needs
            // administrative rights, then writes two entries with the text LOG_MACHINE, the second
            // as a Warning with event ID 234.
            string LOG_SOURCE = "SydeVel Studio 2010";
            string LOG_NAME = "Application";
            string LOG_MACHINE = "Event Logging";
            //if no log name specified, use 'Application'
            if (!System.Diagnostics.EventLog.SourceExists(LOG_SOURCE))
            {
                System.Diagnostics.EventLog.CreateEventSource(LOG_SOURCE, LOG_NAME);
            }
            System.Diagnostics.EventLog.WriteEntry(LOG_SOURCE, LOG_MACHINE);            
            System.Diagnostics.EventLog.WriteEntry(LOG_SOURCE, LOG_MACHINE, System.Diagnostics.EventLogEntryType.Warning, 234);
        }
        #endregion

        #region "Abort the scan"

        public void StopScan()
        {
            // Marks the scan aborted and logs it, then runs the finish handler with Aborted, which
            // sets the final statuses and clears the counters.
            ScanStatus = ScanningStatus.Incomplete;
            ScanJobStatus = ScanJobStatusValues.Cancelled.ToString();
            ScanTimeFinished = DateTime.Now;
            WriteLogs(1, "Scan was aborted!", Application.ProductName);            
            ScanControl_ScanFinished(ScanJobCompletionStatus.Completion_Status_Aborted);
            ResetCounters();
        }
        #endregion

        #region "Clear values"

        void ResetCounters()
        {
            // Clears only the per-scan counters; TotalJobObjectsCount and the Total and Snapshot
            // job fields are untouched.
            DeletedCount = 0;
            ScanErrors = 0;
            ScanWarnings = 0;
            CurrentObjectCount = 0;
            CurrentScanObjectCount = 0;

            DeletedCount = 0;
            ScanErrors = 0;
            ScanWarnings = 0;
            CurrentObjectCount = 0;
            CurrentScanObjectCount = 0;
        }
        #endregion



        #region "ScanJob "

        public  long UpdateScanJob()
        {
            // Snapshot is sent as the string "1" or "0". The repository's returned key replaces
            // CurrentScanJobKey when called from WriteDbLog.
            string bSnapshot = (Snapshot == true ? "1" : "0");

            try
            {
                return AdaptersRepos.ScanJobUpdate(CurrentScanJobKey, ScanStatus.ToString(), ScanErrors, ScanWarnings, PercentDone,
                    ScanTimeStarted, ScanJobRunningElapsedTime, CurrentObjectCount, TotalNewCount, TotalChangesCount, DeletedCount,
                    TotalSnapshotObjects, bSnapshot);
            }
            catch (Exception ex)
            {
                // On failure the first 50 characters of the message, with commas turned into
                // spaces, go to the file log under 100090. ScanJobStatus becomes Errors and 0 is
                // returned, which WriteDbLog stores as the job key.
                int iMessageLength = ex.Message.Length;

                //Truncate the message if it is too long
                if (50 < iMessageLength) iMessageLength = 50;

                FileSystem.Write(100090, ex.Message.ToString().Replace(",", " ").Substring(0, iMessageLength), "ScanControl.UpdateScanJob");
                ScanJobStatus = ScanJobStatusValues.Errors.ToString();
                return 0;
            }
        }


        public long UpdateScanJobHistory()
        {
            long RetVal = 0;
            try
            {           
                
                long lCurrentScanJobHistoryKey = CurrentScanJobHistoryKey;
                //insert new record here
                if (lCurrentScanJobHistoryKey > 0)
                {
                    AdaptersRepos.ScanJobHistoryUpdate(ScanStatus.ToString(), CurrentObjectCount, ScanTime, ScanErrors, ScanWarnings, PercentDone, CurrentScanJobHistoryKey);
                    RetVal = CurrentScanJobHistoryKey;
                }
                else
                {
                    //create the header record here          
                    RetVal = AdaptersRepos.ScanJobHistoryInsert(CurrentScanJobKey, ScanStatus.ToString(), ScanErrors, ScanWarnings, PercentDone,
                        ScanTimeStarted, ScanRunningElapsedTime, CurrentObjectCount, ScanArgs, ScannerObject, Application.ProductName);
                }

                return RetVal;
            }
            catch (Exception ex)
            {
                // On failure the message is cut to 50 characters and ScanJobStatus becomes
                // Warnings. The 0 returned makes the next WriteDbLog insert a new header.
                string sMessage = ex.Message;
                if (50 < sMessage.Length) sMessage = sMessage.Substring(0, 50);

                FileSystem.Write(100090, sMessage.Replace(",", " "), "ScanControl.UpdateScanJobHistory");
                ScanJobStatus = ScanJobStatusValues.Warnings.ToString();
                return 0;
            }
        }

        public void UpdateScanErrorsHistory(long Number, string Message, string Source)
        {
            // Failures are written under 100091 and set ScanJobStatus to Errors, and the exception
            // is swallowed so a failed log row does not stop the scan.
            try
            {
                AdaptersRepos.ScanErrorHistoryInsert(Number, Message, Source, CurrentScanJobHistoryKey);
            }
            catch (Exception ex)
            {
                FileSystem.Write(100091, ex.Message, "ScanControl.UpdateScanErrorsHistory");
                ScanJobStatus = ScanJobStatusValues.Errors.ToString();
            }
           
        }


        public void PostScanDeletedCheck()
        {
            // Runs after the scanner finishes and before ScanMetadata chooses a status; the
            // repository call returns how many objects it flagged, and that number is added to
            // DeletedCount. Any exception, including one from a null Catalog, is written under
            // 100091 and sets Errors, and the scan continues.
            try
            {
                if (Catalog.CheckForDeletionsOnRescan == true)
                {
                    WriteLogs(1, "Marking changes since last scan...", Application.ProductName.ToString());
                    ProgressMessageEvent("Marking changes since last scan...");
                    // Catalog was read before PersistScanSettings stamped it for this scan, so its
                    // LastUpdated is the previous scan's; objects this scan missed are older than
                    // this scan's start.
                    Catalog.LastUpdated = ScanTimeStarted.ToString();
                    DeletedCount += AdaptersRepos.PostScanDeletedFlagUpdateObjects(ScanArgs, Catalog);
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
        #endregion

        #region "Threaded Scan Metadata and Shutdown"

        public new virtual void ScanMetadata(object stateInfo)
        {
            // Matches the void(object) shape of thread-pool callbacks so a scan can start on a
            // worker thread; the current ScanArgs is used, and new hides the base member of the
            // same name.
            ScannerArguments args = ScanArgs;
            ScanMetadata(ref args);
        }


        public void Dispose()
        {
            // The proxy is dropped before its assembly is unloaded, so later calls through it
            // throw NullReferenceException; without a host, nothing happens.
            if (mScannerHost != null)
            {
                mScannerProxy = null;
                mScannerHost.UnloadAssembly();
            }
        }      
        #endregion
    }
}
