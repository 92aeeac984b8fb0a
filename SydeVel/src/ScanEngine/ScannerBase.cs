/*
 * Base class for metadata scanners. It holds scan counters, timing and logging options, exposes
 * progress events, and turns a positional argument array into ScannerArguments.
 * InitializeScannerArguments, in its object[] or System.Array form, must run before scanning. It
 * fills ScanArgs from slots 0–10, reads batch settings from the provider string, sets InitialScan
 * from the repository's existing object count for the catalog, and builds the MetadataMapper from
 * the current progress and error delegates. GetFilesToScan reads the same slots 8–10 to list files
 * on disk, and derived scanners override the virtual ScanMetadata and user-parameter methods,
 * which do nothing here.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SydeVel.MetaModel;
using SydeVel.Notifications;
using SydeVel.API;
using SydeVel.Logging;
using System.Collections;
using SydeVel.DataAccess;
using System.Runtime.InteropServices;


namespace SydeVel.ScanEngine
{
    /// <summary>
    /// The fixed Guid gives the class a stable COM identity.
    /// </summary>
    [Guid("34A3914C-F764-4b0d-A5FB-46CDDDEC5766")]
    public class ScannerBase : IProcessingEvents, IScannerArguments
    {
        /// <summary>
        /// Overall outcome of a scan. Nothing in this class assigns it, so it stays Started, the
        /// first member, until a derived scanner or caller sets ScanStatus.
        /// </summary>
        public enum ScanningStatus
        {
            Started,
            Errors,
            Warnings,
            Successfull,
            Complete,
            Incomplete
        }

        private ScannerArguments _ScannerArgs;
        private Logger mErrrorLogger;
        private ScanningStatus _Status;
        /// <summary>
        /// These counters and timestamps are plain storage for derived scanners or callers, and no
        /// method here updates them.
        /// </summary>
        private int _DeletedCount;
        private int _ScanErrors;
        private int _ScanWarnings;
        private int _CurrentObjectCount;
        private int _CurrentScanObjectCount;
        /// <summary>
        /// This field is separate from the ScanTime property, which is computed from _ScanStarted
        /// and _ScanFinished instead.
        /// </summary>
        protected DateTime _ScanTime;
        private DateTime _ScanStarted;
        private DateTime _ScanFinished;
        private int _scanID;
        private Scanner _ScannerObject;
        string _ScanLog;

        public ScanningStatus ScanStatus
        {
            get { return _Status; }
            set { _Status = value; }
        }

        public int DeletedCount
        {
            get { return _DeletedCount; }
            set { _DeletedCount = value; }
        }

        public int ScanErrors
        {
            get { return _ScanErrors; }
            set { _ScanErrors = value; }
        }

        public int ScanWarnings
        {
            get { return _ScanWarnings; }
            set { _ScanWarnings = value; }
        }

        public int CurrentObjectCount
        {
            get { return _CurrentObjectCount; }
            set { _CurrentObjectCount = value; }
        }

        public int CurrentScanObjectCount
        {
            get { return _CurrentScanObjectCount; }
            set { _CurrentScanObjectCount = value; }
        }

        public TimeSpan ScanTime
        {
            // Gives finished minus started. If ScanTimeFinished is never set, it stays
            // DateTime.MinValue, so the span comes out negative.
            get { return _ScanFinished.Subtract(_ScanStarted); }
        }

        public TimeSpan ScanRunningElapsedTime
        {
            get
            {
                // Measured against local DateTime.Now. Duration() drops the sign, so a start time
                // in the future still yields a positive span.
                TimeSpan ts = DateTime.Now.Subtract(ScanTimeStarted);

                return ts.Duration();
            }
        }

        public DateTime ScanTimeStarted
        {
            get { return _ScanStarted; }
            set { _ScanStarted = value; }
        }

        public DateTime ScanTimeFinished
        {
            get { return _ScanFinished; }
            set { _ScanFinished = value; }
        }

        public int ScanID
        {
            get { return _scanID; }
            set { _scanID = value; }
        }

        public Scanner ScannerObject
        {
            get { return _ScannerObject; }
            set { _ScannerObject = value; }
        }

        public string ScanLog
        {
            get { return _ScanLog; }
            set { _ScanLog = value; }
        }

        /// <summary>
        /// All three logging switches are false after construction, and this class only stores
        /// them.
        /// </summary>
        public bool LogOptionWriteScanLogFiles { get; set; }
        public bool LogOptionWriteRepositoryScanLogs { get; set; }
        public bool LogOptionWriteScanLogDetailsToWindowsEventLogs { get; set; }

        #region IProcessingEvents

        public event ObjectCountEventHandler ObjectCount;
        public event ProgressPercentEventHandler ProgressPercent;
        public event ResetProgressEventHandler ResetProgress;
        public event ProgressMessageEventHandler ProgressMessage;
        public event cRaiseErrorEventHandler cRaiseError;

        /// <summary>
        /// Each ...Event property returns its event's current delegate, or null when nothing has
        /// subscribed, so the delegate can be handed to helpers that report on this scanner's
        /// behalf.
        /// </summary>
        public ProgressPercentEventHandler ProgressPercentEvent
        {
            get { return ProgressPercent; }
        }

        public ProgressMessageEventHandler ProgressMessageEvent
        {
            get { return ProgressMessage; }
        }

        public cRaiseErrorEventHandler cRaiseErrorEvent
        {
            get { return cRaiseError; }
        }

        public ResetProgressEventHandler ResetProgressEvent
        {
            get { return ResetProgress; }
        }

        public ObjectCountEventHandler ObjectCountEvent
        {
            get { return ObjectCount; }
        }

        #endregion // IProcessingEvents

        #region IScannerArguments
        public ScannerArguments ScanArgs
        {
            get { return _ScannerArgs; }
            set { _ScannerArgs = value; }
        }

        public Repository Repository
        {
            // Each read creates a separate Repository instance, and no instance is kept between
            // calls.
            get { return new Repository(); }
        }

        public MetadataMapper RepositoryMapper
        {
            // Stays null until InitializeScannerArguments has run to its final step.
            get { return _MetadataMapper; }
        }
        #endregion

        public List<MetadataObject> ObjectsList = new List<MetadataObject>();

        MetadataMapper _MetadataMapper;

        /// <summary>
        /// Set by InitializeScannerArguments: true when the repository held no objects for the data
        /// source and catalog, otherwise false.
        /// </summary>
        public bool InitialScan;

        public BulkProcessing BulkProcessEngine;

        /// <summary>
        /// The steps run in a fixed order. BulkProcessEngine is built around this scanner and its
        /// repository is opened before ScanArgs exists. The logger is named after the runtime type,
        /// so a derived scanner logs under its own class name.
        /// </summary>
        public ScannerBase()
        {
            LogOptionWriteRepositoryScanLogs = false;
            LogOptionWriteScanLogDetailsToWindowsEventLogs = false;
            LogOptionWriteScanLogFiles = false;

            InitialScan = false;
            BulkProcessEngine = new BulkProcessing(this);
            BulkProcessEngine.OpenRepository();
            ScanArgs = new ScannerArguments();
            mErrrorLogger = new Logger(this.GetType().ToString());
        }
        #region IScannerArguments

        /// <summary>
        /// The base versions of the parameter methods return false and ScanMetadata returns 0;
        /// derived scanners override them to do real work.
        /// </summary>
        public virtual bool GetUserParams(ref object[] UserParams)
        {
            return false;
        }

        public virtual bool GetUserParams(ref System.Array UserParams)
        {
            return false;
        }

        public virtual bool SetUserParams(ref object[] UserParams)
        {
            return false;
        }

        public virtual bool SetUserParams(ref System.Array UserParams)
        {
            return false;
        }

        public virtual int ScanMetadata(ref object[] szScannerArgs)
        {
            return 0;
        }

        public virtual int ScanMetadata(ref System.Array ScannerArgs)
        {
            return 0;
        }

        #endregion // IScannerArguments

        protected System.Collections.ArrayList GetFilesToScan(object[] szScannerArgs)
        {
            int i, j, k, l, m;
            // Slot 10 must hold a boxed bool here, because a string such as "True" throws
            // InvalidCastException, unlike Convert.ToBoolean in InitializeScannerArguments.
            bool bRecursive = (bool)(szScannerArgs[10]);
            string[] ScanFilter;
            string[] BasePaths = ToString((object[])szScannerArgs[8]);
            string[] FileExtensions = ToString((object[])szScannerArgs[9]);
            System.Collections.ArrayList outfiles = new System.Collections.ArrayList();
            SearchOption so;
            string searchPattern = "";

            if (bRecursive)
            {
                so = SearchOption.AllDirectories;
            }
            else
            {
                so = SearchOption.TopDirectoryOnly;
            }

            int pathCount = BasePaths.Length;

            // The outer loop runs over extensions and the inner loop over base paths, so results
            // are grouped by extension. For example, {"sql","txt"} with paths {A,B} gives A *.sql,
            // B *.sql, A *.txt, B *.txt, and a file matched more than once is added each time.
            for (k = 0, m = FileExtensions.Length; k < m; k++)
            {
                searchPattern = "*." + FileExtensions[k];
                for (i = 0; i < pathCount; i++)
                {
                    // Directory.GetFiles throws if a base path is missing or inaccessible, which
                    // ends the whole listing with no partial result.
                    ScanFilter = Directory.GetFiles(BasePaths[i], searchPattern, so);

                    for (j = 0, l = ScanFilter.Length; j < l; j++)
                    {
                        outfiles.Add(ScanFilter[j]);
                    }
                }
            }

            return outfiles;
        }

        /// <summary>
        /// Slot layout: 0 timestamp, 1 provider string, 2 data source, 3 catalog, 4–7 descriptions
        /// and comments, 8 path array, 9 file-type array, 10 recursive flag. Any exception, such as
        /// a short array or a bad cast, is logged and returns false, leaving ScanArgs partly
        /// filled.
        /// </summary>
        public bool InitializeScannerArguments(object[] szScannerArgs)
        {
            try
            {
                ScanArgs.TimeStamp = Convert.ToString(szScannerArgs[0]);

                string strProvider = Convert.ToString(szScannerArgs[1]);

                ScanArgs.ProviderString = strProvider;

                // The provider string holds ';'-separated key|value pairs. For example,
                // "UseBatches|True;BatchSize|500" stores UseBatches=True and BatchSize=500 in
                // CustomProperties. Segments without '|' and pairs with an empty value are
                // skipped, and only the first two '|' pieces of a segment are used.
                if (strProvider.Contains("|"))
                {
                    if (Convert.ToString(strProvider).Length > 0)
                    {
                        string[] provArray1 = strProvider.Split(';');

                        for (int i = 0; i < provArray1.Length; i++)
                        {
                            if (provArray1[i] != "" && provArray1[i].Contains("|"))
                            {
                                string[] provArray2 = provArray1[i].Split('|');

                                if (provArray2[1] != "")
                                {
                                    ScanArgs.CustomProperties.Set(provArray2[0].ToString(), provArray2[1].ToString());
                                }
                            }
                        }
                    }
                }

                ScanArgs.DataSource = Convert.ToString(szScannerArgs[2]);
                ScanArgs.Catalog = Convert.ToString(szScannerArgs[3]);
                ScanArgs.DataSourceDescription = Convert.ToString(szScannerArgs[4]);
                ScanArgs.DataSourceComments = Convert.ToString(szScannerArgs[5]);
                ScanArgs.CatalogDescription = Convert.ToString(szScannerArgs[6]);
                ScanArgs.CatalogComments = Convert.ToString(szScannerArgs[7]);
                ScanArgs.PathArray = ToString((object[])szScannerArgs[8]);                
                ScanArgs.FileTypesArray = ToString((object[])szScannerArgs[9]);
                ScanArgs.Recursive = Convert.ToBoolean(szScannerArgs[10]);

                Repository r = new Repository();                

                // A data source and catalog pair with no stored objects is treated as a first
                // scan.
                int catalogObjectCount = r.GetCatalogObjectsCount(ScanArgs.DataSource, ScanArgs.Catalog);

                if (catalogObjectCount == 0)
                {
                    InitialScan = true;
                }
                else
                {
                    InitialScan = false;                    
                }

                // UseBatches must equal exactly "True", case-sensitive, to enable batching. A
                // BatchSize that Get returns as "" becomes 0, while a non-numeric value throws and
                // makes this overload return false.
                BulkProcessEngine.UseBatchSize = (ScanArgs.CustomProperties.Get("UseBatches") == "True" ? true : false);
                BulkProcessEngine.BatchSize = ScanArgs.CustomProperties.Get("BatchSize") == "" ? 0 : Convert.ToInt32(ScanArgs.CustomProperties.Get("BatchSize"));

                // The mapper receives the ProgressMessage and cRaiseError delegates as they are at
                // this moment. Delegates are immutable, so handlers subscribed after this call
                // never reach the mapper; subscribe before initializing.
                _MetadataMapper = new MetadataMapper(ScanArgs, false, ProgressMessageEvent, cRaiseErrorEvent);

                return true;
            }
            catch (Exception ex)
            {
                mErrrorLogger.WriteError(ex);
                return false;
            }
        }

        /// <summary>
        /// This overload runs the same steps on a System.Array but has no try/catch. Exceptions
        /// reach the caller instead of the log, so whenever it returns, it returns true.
        /// </summary>
        public bool InitializeScannerArguments(System.Array szScannerArgs)
        {
            ScanArgs.TimeStamp = Convert.ToString(szScannerArgs.GetValue(0));

            string strProvider = Convert.ToString(szScannerArgs.GetValue(1));

            ScanArgs.ProviderString = strProvider;

            if (strProvider.Contains("|"))
            {
                if (Convert.ToString(strProvider).Length > 0)
                {
                    string[] provArray1 = strProvider.Split(';');

                    for (int i = 0; i < provArray1.Length; i++)
                    {
                        if (provArray1[i] != "" && provArray1[i].Contains("|"))
                        {
                            string[] provArray2 = provArray1[i].Split('|');

                            if (provArray2[1] != "")
                            {
                                ScanArgs.CustomProperties.Set(provArray2[0].ToString(), provArray2[1].ToString());
                            }
                        }
                    }
                }
            }

            ScanArgs.DataSource = Convert.ToString(szScannerArgs.GetValue(2));
            ScanArgs.Catalog = Convert.ToString(szScannerArgs.GetValue(3));
            ScanArgs.DataSourceDescription = Convert.ToString(szScannerArgs.GetValue(4));
            ScanArgs.DataSourceComments = Convert.ToString(szScannerArgs.GetValue(5));
            ScanArgs.CatalogDescription = Convert.ToString(szScannerArgs.GetValue(6));
            ScanArgs.CatalogComments = Convert.ToString(szScannerArgs.GetValue(7));
            ScanArgs.PathArray = ToString((System.Array)szScannerArgs.GetValue(8));
            ScanArgs.FileTypesArray = ToString((System.Array)szScannerArgs.GetValue(9));
            ScanArgs.Recursive = Convert.ToBoolean(szScannerArgs.GetValue(10));

            // The count comes from the Repository property, which creates a new instance for this
            // call.
            int catalogObjectCount = Repository.GetCatalogObjectsCount(ScanArgs.DataSource, ScanArgs.Catalog);

            if (catalogObjectCount == 0)
            {
                InitialScan = true;
            }
            else
            {
                InitialScan = false;
            }

            BulkProcessEngine.UseBatchSize = (ScanArgs.CustomProperties.Get("UseBatches") == "True" ? true : false);
            BulkProcessEngine.BatchSize = ScanArgs.CustomProperties.Get("BatchSize") == "" ? 0 : Convert.ToInt32(ScanArgs.CustomProperties.Get("BatchSize"));

            _MetadataMapper = new MetadataMapper(ScanArgs, false, ProgressMessageEvent, cRaiseErrorEvent);

            return true;
        }



        /// <summary>
        /// Converts each element with ToString. A null array gives null, and a null element throws
        /// NullReferenceException.
        /// </summary>
        private string[] ToString(System.Array Arry)
        {
            if (Arry == null)
            {
                return null;
            }

            string[] strArry = new string[Arry.Length];

            for (int i = 0; i < Arry.Length; i++)
            {
                strArry[i] = Arry.GetValue(i).ToString();
            }

            return strArry;
        }

        /// <summary>
        /// The object[] twin of the overload above, with the same null rules.
        /// </summary>
        private string[] ToString(object[] Arry)
        {
            if (Arry == null)
            {
                return null;
            }

            string[] strArry = new string[Arry.Length];

            for (int i = 0; i < Arry.Length; i++)
            {
                strArry[i] = Arry[i].ToString();
            }

            return strArry;
        }

        /// <summary>
        /// Accepts any IEnumerable: an empty source gives an empty list, while a null source or a
        /// null item throws NullReferenceException.
        /// </summary>
        private List<string> AnyListToStrList(System.Collections.IEnumerable AList)
        {
            List<string> _nList = new List<string>();

            foreach (object Item in AList)
            {
                _nList.Add(Item.ToString());
            }

            return _nList;
        }
    }
}
