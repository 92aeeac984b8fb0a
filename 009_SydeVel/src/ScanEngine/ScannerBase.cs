/*
 * Acts as the shared base for metadata scanners. It holds a run's counters, status, timing and log
 * text, and exposes its progress events as plain delegate properties. It also turns an eleven-slot
 * positional argument array into a ScannerArguments object. The constructor builds a
 * BulkProcessing engine bound to this instance and opens its repository before the arguments
 * object exists. ScanArgs fields, InitialScan, the batch settings and RepositoryMapper are filled
 * only once InitializeScannerArguments has run, so a subclass's ScanMetadata must call it before
 * relying on them. GetFilesToScan reads slots 8 to 10 of the same array directly.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Data;
using SydeVel.IO;
using System.Runtime.InteropServices;
using SydeVel.API;
using SydeVel.Notifications;
using SydeVel.MetaModel;
using SydeVel.MetaModel.Attributes;


//This is the Public Implementation Interface, as well as the Primary MetaData Repository interface




namespace SydeVel.ScanEngine
{
    /// <summary>
    /// Fixed GUID that gives this class a stable identity when it is exposed through COM.
    /// </summary>
    [GuidAttribute("34A3914C-F764-4b0d-A5FB-46CDDDEC5766")]
    public class ScannerBase : IProcessingEvents, IScannerArguments  //inherits iprocessingevents which inturn inherits notificationevents
    {

        #region "Constructors"
        /// <summary>
        /// Replaced with a fresh instance by the constructor and then filled in place by
        /// InitializeScannerArguments.
        /// </summary>
        private ScannerArguments _ScannerArgs;


        /// <summary>
        /// These counters, times and the log text are plain stored values; this class's own methods
        /// never change them, so whoever runs the scan must set them.
        /// </summary>
        private Int32 _DeletedCount = 0;
        private Int32 _ScanErrors = 0;
        private Int32 _ScanWarnings = 0;
        private Int32 _CurrentObjectCount = 0;
        private Int32 _CurrentScanObjectCount = 0;
        private ScanningStatus _Status;
        protected DateTime _ScanTime;
        private DateTime _ScanStarted;
        private DateTime _ScanFinished;
        private int _scanID;
        private Scanner _ScannerObject;
        private string _ScanLog;

        public bool LogOptionWriteScanLogFiles { get; set; }
        public bool LogOptionWriteRepositoryScanLogs { get; set; }
        public bool LogOptionWriteScanLogDetailsToWindowsEventLogs { get; set; }

        #region "Events Declarations"
        public event ObjectCountEventHandler ObjectCount;
        public event ProgressPercentEventHandler ProgressPercent;
        public event ResetProgressEventHandler ResetProgress;
        public event ProgressMessageEventHandler ProgressMessage;
        public event cRaiseErrorEventHandler cRaiseError;

        //Note - These are needed for the native interface which does not support events directly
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
        #endregion
        #endregion


        #region "Public Properties"

        /// <summary>
        /// Simple read/write store; no method in this class sets it, so it keeps its default of
        /// Started until someone assigns it.
        /// </summary>
        public ScanningStatus ScanStatus
        {
            //An overall community accepted process status set flag which can be read by both the scanner and the calling program
            //used essentially as an exit argument in conjunction with Scanargs and the message log
            get { return _Status; }
            set { _Status = value; }
        }
        public Int32 DeletedCount
        {
            get { return _DeletedCount; }
            set { _DeletedCount = value; }
        }
        public Int32 ScanErrors
        {
            get { return _ScanErrors; }
            set { _ScanErrors = value; }
        }
        public Int32 ScanWarnings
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
        public System.TimeSpan ScanTime
        {
            // Valid only after both times are set: if only ScanTimeStarted is set, finished is
            // DateTime.MinValue and the result is a large negative span.
            get { return _ScanFinished.Subtract(_ScanStarted); }
        }
        public System.TimeSpan ScanRunningElapsedTime
        {
            get
            {
                // Measured against local Now; Duration turns a negative span into a positive one,
                // e.g. a start set 5 seconds in the future reads as 5 seconds.
                TimeSpan ts = System.DateTime.Now.Subtract(ScanTimeStarted);
                return ts.Duration();
            }
        }
        public System.DateTime ScanTimeStarted
        {
            get { return _ScanStarted; }
            set { _ScanStarted = value; }
        }
        public DateTime ScanTimeFinished
        {
            get { return _ScanFinished; }
            set { _ScanFinished = value; }
        }
        public int ScanID //ID of current scan process as assigned by Repository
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
        /// Starts as an empty list from the constructor; nothing in this class adds to it.
        /// </summary>
        public List<MetadataObject> ObjectsList;
        private MetadataMapper _MetadataMapper;

        /// <summary>
        /// Set by InitializeScannerArguments to true when the repository reports zero objects for
        /// the data source and catalog.
        /// </summary>
        public bool InitialScan;

        /// <summary>
        /// Created in the constructor with a back reference to this scanner; its batch settings
        /// come from the provider string during argument initialization.
        /// </summary>
        public BulkProcessing BulkProcessEngine;  

        public ScannerArguments ScanArgs  //unlike iscannerarguments.scanargs, which is an interface ref object that can be used by anyone, this is the private object instance
        {
            get { return _ScannerArgs; }
            set { _ScannerArgs = value; }
        }

        public SydeVel.API.Repository Repository
        {
            // Builds a new Repository on every read, so no state carries over between two uses of
            // this property.
            get { return new SydeVel.API.Repository(); }
        }

        public MetadataMapper RepositoryMapper
        {
            get
            {
                // Null until InitializeScannerArguments has run successfully.
                return _MetadataMapper;
            }
        }

        public enum ScanningStatus
        {
            Started,
            Errors,
            Warnings,
            Successfull,
            Complete,
            Incomplete
        }
        #endregion

        public ScannerBase()
        {

            LogOptionWriteRepositoryScanLogs = false ;
            LogOptionWriteScanLogDetailsToWindowsEventLogs = false;
            LogOptionWriteScanLogFiles = false ;


            ObjectsList = new List<MetadataObject>();
            InitialScan = false;  //defines if this is the first scan of a new repository
            // The engine's repository is opened here, before ScanArgs exists, so opening it cannot
            // depend on the scan arguments.
            BulkProcessEngine = new BulkProcessing(this);
	        BulkProcessEngine.OpenRepository();
            // Must exist before InitializeScannerArguments, which writes into this instance rather
            // than creating one.
            ScanArgs = new ScannerArguments();
        }

        #region "Virtual Scanner Functions to be over written "
        //these are candidates for abstract functions however they may need to be left so subclasses can override without requiring
        //them to all implement the functions, some may not in some cases

        //-----------------------------------------
        //Virtual so non VB.NET implementing scanners can overload then
        //Otherwise the tlb interface will get using the .NET Framework
        //We may want to use these for Scanner parameters consistency enforcement
        public virtual bool GetUserParams(ref object[] UserParams)
        {
            //Override to provide
            return false;
        }
        /// <summary>
        /// Both GetUserParams and SetUserParams overloads return false unless a subclass overrides
        /// them, and both ScanMetadata overloads return 0.
        /// </summary>
        public virtual bool GetUserParams(ref System.Array UserParams)
        {
            //Override to provide
            return false;
        }
        public virtual bool SetUserParams(ref object[] UserParams)
        {
            //Override to allow
            return false;
        }
        public virtual bool SetUserParams(ref System.Array UserParams)
        {
            //Override to allow
            return false;
        }

        //---------------------------------
        //Virtual so non VB.NET implementing scanners can overload
        //if so the tlb interface will get using the .NET Framework
        public virtual int ScanMetadata(ref object[] szScannerArgs)
        {

            //Override in subclasses
            return 0;
        }

        // Sub to Return Entire Array
        public virtual int ScanMetadata(ref System.Array ScannerArgs)
        {
            //Override in subclasses
            return 0;
        }

        #endregion
        #region  "Private Scanner functions"

        /// <summary>
        /// Reads slot 8 as the folder list, slot 9 as the extension list and slot 10 as the
        /// recursion flag, matching the layout InitializeScannerArguments uses.
        /// </summary>
        protected System.Collections.ArrayList GetFilesToScan(object[] szScannerArgs)
        {
            int p, i, j, k;

            // A direct cast, so slot 10 must hold a boxed bool; a string such as "True" throws
            // InvalidCastException here, although InitializeScannerArguments accepts it through
            // Convert.ToBoolean.
            bool Recursive = (bool)szScannerArgs[10];
            string[] _Files;
            string[] _Paths = ToString((object[])szScannerArgs[8]);
            string[] _Extensions = ToString((object[])szScannerArgs[9]);
            System.Collections.ArrayList all_files = new System.Collections.ArrayList();
            System.IO.SearchOption option;
            string finalPattern = "";

            if (Recursive)
                option = System.IO.SearchOption.AllDirectories;
            else
                option = System.IO.SearchOption.TopDirectoryOnly;

            int numPaths = _Paths.Length;
            int numExtensions = _Extensions.Length;

            // Extensions form the outer loop, so results are grouped by extension first. With
            // folders A and B and extensions sql and txt, the order is *.sql in A, *.sql in B,
            // *.txt in A, *.txt in B. Repeated folders or extensions add repeated entries.
            for (j = 0; j < numExtensions; j++)
            {
                finalPattern = "*." + _Extensions[j];
                for (p = 0; p < numPaths; p++)
                {
                    // Directory.GetFiles throws if a folder does not exist. With a three-letter
                    // extension, the pattern also matches longer extensions that start the same
                    // way, e.g. *.xls matches .xlsx.
                    _Files = System.IO.Directory.GetFiles(_Paths[p], finalPattern, option);
                    k = _Files.Length;
                    for (i = 0; i < k; i++)
                    {
                    all_files.Add(_Files[i]);
                    }
                }


            }

            return all_files;
        }

        /// <summary>
        /// Slot layout: 0 timestamp, 1 provider string, 2 data source, 3 catalog, 4 to 7
        /// descriptions and comments, 8 paths, 9 file types, 10 recursive flag. Any exception is
        /// written to the debug log and turned into a false return.
        /// </summary>
        protected bool InitializeScannerArguments(System.Object[] szScannerArgs)
        {

            try
            {
            
                ScanArgs.TimeStamp = Convert.ToString(szScannerArgs[0]);

                string sProvString = Convert.ToString(szScannerArgs[1]);
                ScanArgs.ProviderString = sProvString;

                //Load up the SessionCustomProperties with the provider string from the Scan Params
                if (sProvString.Contains("|"))
                {
                    if (Convert.ToString(sProvString).Length > 0)
                    {
                        string[] parse;
                        string[] parse2;

                        // The provider string is a list of key|value pairs separated by
                        // semicolons. For example, "UseBatches|True;BatchSize|500" sets UseBatches
                        // to True and BatchSize to 500. Segments without a bar are ignored, and no
                        // properties are loaded if the string has no bar at all.
                        parse = sProvString.Split(';');
                        for (int p = 0; p < parse.Length; p++)
                        {
                            if (parse[p] != "")
                            {
                                if (parse[p].Contains("|"))
                                {

                                    // Only the first two pieces are used, so "a|b|c" stores key a
                                    // with value b; a segment such as "Key|" is skipped and never
                                    // stores an empty value.
                                    parse2 = parse[p].Split('|');
                                    if (parse2[1] != "")
                                    {
                                        ScanArgs.CustomProperties.Set(parse2[0].ToString(), parse2[1].ToString());
                                    }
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

                SydeVel.API.Repository oRepository = new SydeVel.API.Repository();
                // The count decides InitialScan: zero existing objects for this data source and
                // catalog marks the run as the first scan.
                int Mobjects = oRepository.GetCatalogObjectsCount(ScanArgs.DataSource, ScanArgs.Catalog);

                if (Mobjects == 0) InitialScan = true;
                else InitialScan = false;



                // UseBatches must be exactly "True" (case-sensitive) to enable batching. An empty
                // BatchSize gives 0, and a non-numeric one throws FormatException, which is caught
                // below.
                BulkProcessEngine.UseBatchSize = ScanArgs.CustomProperties.Get("UseBatches") == "True" ? true : false;
                BulkProcessEngine.BatchSize =  ScanArgs.CustomProperties.Get("BatchSize") == "" ? 0 : Convert.ToInt32(ScanArgs.CustomProperties.Get("BatchSize"));

                // Built only after ScanArgs is fully populated, so the mapper receives the final
                // argument values.
                _MetadataMapper = new MetadataMapper(ScanArgs, false);

                return true;
            }
            catch (Exception ex)
            {
                FileSystem.writeDebugLog(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Same parsing as the object[] overload but reads through GetValue, so it accepts any
        /// one-dimensional array from COM. It has no try/catch, so failures reach the caller as
        /// exceptions instead of a false return.
        /// </summary>
        protected bool InitializeScannerArguments(System.Array  szScannerArgs)
        {

            ScanArgs.TimeStamp = Convert.ToString(szScannerArgs.GetValue(0));

            string sProvString = Convert.ToString(szScannerArgs.GetValue(1));
            ScanArgs.ProviderString = sProvString;

            //Load up the SessionCustomProperties with the provider string from the Scan Params
            if (sProvString.Contains("|"))
            {
                if (Convert.ToString(sProvString).Length > 0)
                {
                    string[] parse;
                    string[] parse2;

                    parse = sProvString.Split(';');
                    for (int p = 0; p < parse.Length; p++)
                    {
                        if (parse[p] != "")
                        {
                            if (parse[p].Contains("|"))
                            {

                                parse2 = parse[p].Split('|');
                                if (parse2[1] != "")
                                {
                                    ScanArgs.CustomProperties.Set(parse2[0].ToString(), parse2[1].ToString());
                                }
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

            // Goes through the Repository property, which creates a new Repository instance for
            // this one call.
            int Mobjects = Repository.GetCatalogObjectsCount(ScanArgs.DataSource, ScanArgs.Catalog);

            if (Mobjects == 0)
                InitialScan = true;
            else
                InitialScan = false;


            BulkProcessEngine.UseBatchSize = ScanArgs.CustomProperties.Get("UseBatches") == "True" ? true : false;
            BulkProcessEngine.BatchSize = ScanArgs.CustomProperties.Get("BatchSize") == "" ? 0 : Convert.ToInt32(ScanArgs.CustomProperties.Get("BatchSize"));

            _MetadataMapper = new MetadataMapper(ScanArgs, false);

            return true;
        }




        //We want to do this so we can work around the early bound .NET Interface to the tlb if we need to Redim
        //also allows us to assign string containers from COM
        private string[] ToString(System.Array Arry)
        {
            // A missing array yields null rather than an empty array.
            if ((Arry == null))
            {
                return null;
            }
            else
            {
                string[] o = new string[Arry.Length];
                for (int I = 0; I < Arry.Length; I++)
                {
                    // Each element is converted with its own ToString, so a null element throws
                    // NullReferenceException.
                    o[I] = Arry.GetValue(I).ToString();
                }
                return o;
            }
        }
        private string[] ToString(object[] Arry)
        {
            if ((Arry == null))
            {
                return null;
            }
            else
            {
                string[] o = new string[Arry.Length];
                for (int I = 0; I < Arry.Length; I++)
                {
                    o[I] = Arry[I].ToString();
                }
                return o;
            }
        }
        /// <summary>
        /// Converts each item of any enumerable with ToString and keeps the original order; a null
        /// item throws.
        /// </summary>
        private List <string> AnyListToStrList(IEnumerable  AList)
        {
         List<string> list = new List<string>();

			foreach (var item in AList)
            {
				list.Add(item.ToString());
            }

			return list;
        }


        #endregion
    }
}
