/*
 * Base class for metadata scanners. It holds scan status, counters, timings and log switches,
 * exposes progress and error events, and turns a positional argument array into the shared
 * ScanArgs object. The constructor creates a BulkProcessing engine bound to this instance, opens
 * its repository, then creates empty arguments. Derived scanners override the virtual ScanMetadata
 * and user-parameter methods, then call InitializeScannerArguments before scanning. That call sets
 * InitialScan, the bulk batch settings and the metadata mapper, so RepositoryMapper stays null
 * until it has run to the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SydeVel.API;
using SydeVel.IO;
using SydeVel.MetaModel;
using SydeVel.Notifications;
using System.Xml.Serialization;
using System.Web;
using System.IO;
using System.Xml.Xsl;
using System.Data;

using System.Runtime.InteropServices.ComTypes;

using System.Linq;


namespace SydeVel.ScanEngine
{
	public class ScannerBaseNet : InfiniteMarshalByRefObjectBase, IProcessingEvents, IScannerArguments
	{
    /// <summary>
    /// Each member has an explicit integer value, so the numeric codes stay the same even if the
    /// members are reordered.
    /// </summary>
    public enum ScanningStatus : int
    {
      Started = 0,
      Errors = 1,
      Warnings = 2,
      Successfull = 3,
      Complete = 4, 
      Incomplete = 5
    }

    private ScannerArguments _ScannerArgs;
    private ScanningStatus _Status;
    protected DateTime _ScanTime;
    private DateTime _ScanStarted;
    private DateTime _ScanFinished;
    private int _scanID;
    private Scanner _ScannerObject;

    /// <summary>
    /// Counters start at zero and change only through their public setters; nothing in this class
    /// increments them.
    /// </summary>
    private int _DeletedCount = 0;
    private int _ScanErrors = 0;
    private int _ScanWarnings = 0;
    private int _CurrentObjectCount = 0;
    private int _CurrentScanObjectCount = 0;
    private string _ScanLog;
    private bool _LogOptionWriteScanLogFiles;
    private bool _LogOptionWriteRepositoryScanLogs;
    private bool _LogOptionWriteScanLogDetailsToWindowsEventLogs;

    public ScanningStatus ScanStatus { get { return _Status; } set { _Status = value; } }
    public int DeletedCount { get { return _DeletedCount; } set { _DeletedCount = value; } }
    public int ScanErrors { get { return _ScanErrors; } set { _ScanErrors = value; } }
    public int ScanWarnings { get { return _ScanWarnings; } set { _ScanWarnings = value; } }
    public int CurrentObjectCount { get { return _CurrentObjectCount; } set { _CurrentObjectCount = value; } }
    public int CurrentScanObjectCount { get { return _CurrentScanObjectCount; } set { _CurrentScanObjectCount = value; } }

    /// <summary>
    /// Both timestamps default to DateTime.MinValue, so the result is only meaningful once
    /// ScanTimeStarted and ScanTimeFinished have both been set; before the finish time is set it
    /// comes out negative.
    /// </summary>
    public TimeSpan ScanTime { get { return _ScanFinished.Subtract(_ScanStarted); } }
    public TimeSpan ScanRunningElapsedTime
    {
      // Duration() keeps the result non-negative. It uses local time, so ScanTimeStarted should be
      // set from DateTime.Now as well.
      get { TimeSpan dTSE = DateTime.Now.Subtract(ScanTimeStarted); return dTSE.Duration();}
    }
    public DateTime ScanTimeStarted { get { return _ScanStarted; } set { _ScanStarted = value; } }
    public DateTime ScanTimeFinished { get { return _ScanFinished; } set { _ScanFinished = value; } }

    public int ScanID { get { return _scanID; } set { _scanID = value; } }
    public Scanner ScannerObject { get { return _ScannerObject; } set { _ScannerObject = value; } }
    public string ScanLog { get { return _ScanLog; } set { _ScanLog = value; } }
    public bool LogOptionWriteScanLogFiles { get { return _LogOptionWriteScanLogFiles; } set { _LogOptionWriteScanLogFiles = value; } }
    public bool LogOptionWriteRepositoryScanLogs { get { return _LogOptionWriteRepositoryScanLogs; } set { _LogOptionWriteRepositoryScanLogs = value; } }
    public bool LogOptionWriteScanLogDetailsToWindowsEventLogs { get { return _LogOptionWriteScanLogDetailsToWindowsEventLogs; } set { _LogOptionWriteScanLogDetailsToWindowsEventLogs = value; } }

    public event ObjectCountEventHandler ObjectCount;
    public event ProgressPercentEventHandler ProgressPercent;
    public event ResetProgressEventHandler ResetProgress;
    public event ProgressMessageEventHandler ProgressMessage;
    public event cRaiseErrorEventHandler cRaiseError;

    /// <summary>
    /// Exposing the delegates lets code outside this class invoke the handlers, which the events
    /// alone do not allow. Each one is null while nobody is subscribed, so callers must check for
    /// null before invoking.
    /// </summary>
    public ProgressPercentEventHandler ProgressPercentEvent { get { return ProgressPercent; } }
    public ProgressMessageEventHandler ProgressMessageEvent { get { return ProgressMessage; } }
    public cRaiseErrorEventHandler cRaiseErrorEvent { get { return cRaiseError; } }
    public ResetProgressEventHandler ResetProgressEvent { get { return ResetProgress; } }
    public ObjectCountEventHandler ObjectCountEvent { get { return ObjectCount; } }

    public List<MetadataObject> ObjectsList;

    private MetadataMapper _MetadataMapper;
    /// <summary>
    /// Overwritten by InitializeScannerArguments: it is true only when the repository holds no
    /// objects for the data source and catalog.
    /// </summary>
    public bool InitialScan = false;
    public BulkProcessing BulkProcessEngine;

    public ScannerBaseNet ()
    {
      // DEFAULT PARAMETERS GO HERE

      // logging ...
      LogOptionWriteRepositoryScanLogs = false;
      LogOptionWriteScanLogDetailsToWindowsEventLogs = false;
      LogOptionWriteScanLogFiles = false;

      // entries list ...
      ObjectsList = new List<MetadataObject>();

      InitialScan = false;

      // define the object that handles the bulk saves into the repository ...
      BulkProcessEngine = new BulkProcessing(this);
      // The repository is opened at construction time, before any arguments are known. The engine
      // receives this scanner so it can work with it.
      BulkProcessEngine.OpenRepository();

      // define the arguments object that is used to store incoming arguments into the scanner as well as to  deliver them to different functions ...
      ScanArgs = new ScannerArguments();
    }

    public ScannerArguments ScanArgs { get { return _ScannerArgs; } set { _ScannerArgs = value; } }

    /// <summary>
    /// The base versions of the GetUserParams and SetUserParams overloads do nothing and return
    /// false; derived scanners override the overload matching how their caller passes arrays.
    /// </summary>
    public virtual bool GetUserParams(ref object[] UserParams)
    {
      return false;
    }

    public virtual bool GetUserParams(ref Array UserParams)
    {
      return false;
    }

    public virtual bool SetUserParams(ref object[] UserParams)
    {
      return false;
    }

    public virtual bool SetUserParams(ref Array UserParams)
    {
      return false;
    }

    /// <summary>
    /// Returns 0 unless overridden; both overloads take the same positional layout as
    /// InitializeScannerArguments.
    /// </summary>
    public virtual int ScanMetadata(ref object[] szScannerArgs)
    {
      return 0;
    }

    public virtual int ScanMetadata(ref Array ScannerArgs)
    {
      return 0;
    }

    public SydeVel.API.Repository Repository
    {
      // A new Repository object is built on every read; nothing is cached, so read it once per
      // operation.
      get { return new SydeVel.API.Repository(); }
    }

    public MetadataMapper RepositoryMapper
    {
      get { return _MetadataMapper; }
    }

    protected ArrayList GetFilesToScan(object[] szScannerArgs)
    {
      int i;
      int j;
      int k;
      int l;

      bool Recursive = (bool)szScannerArgs[10];
      string[] FolderArry;
      string[] szDirArry = ToString((object[])szScannerArgs[8]);
      string[] szFileTypesArry = ToString((object[])szScannerArgs[9]);
      ArrayList FileArry = new ArrayList();

      SearchOption option;
      string szSearch = "";

      if (Recursive)
        option = SearchOption.AllDirectories;
      else
        option = SearchOption.TopDirectoryOnly;

      int szDirArryCount = szDirArry.Length;
      int szFileTypesArryCount = szFileTypesArry.Length;

      //  LOAD DIRECTORIES INTO ARRAY

      for (k = 0; k < szFileTypesArryCount; k++)
      {
        // Types are expected without a dot, e.g. "sql" becomes "*.sql".
        szSearch = "*." + szFileTypesArry[k];
        for (i= 0; i < szDirArryCount; i++)
        {
          FolderArry = Directory.GetFiles(szDirArry[i], szSearch, option);
          l = FolderArry.Length;
          for (j = 0; j < l; j++)
          {
            FileArry.Add(FolderArry[j]);
          }
        }
      }
      return FileArry;
    }

    /// <summary>
    /// Flattens the arguments object into the positional array and reuses the object[] path,
    /// including its error handling.
    /// </summary>
    protected bool InitializeScannerArguments(ScannerArguments ScanArgs)
    {
      // used in .NET 4.x only

      return InitializeScannerArguments(ScanArgs.ToObjectArgs());
    }

    /// <summary>
    /// Expected layout: 0 timestamp, 1 provider string, 2 data source, 3 catalog, 4 to 7
    /// descriptions and comments, 8 paths, 9 file types, 10 recursive flag. Any exception is logged
    /// and false is returned. Fields already assigned to ScanArgs before the failure keep their new
    /// values.
    /// </summary>
    protected bool InitializeScannerArguments(object[] szScannerArgs)
    {
      try
      {
        //  Array(0) = timestamp
        //  Array(1) = DataSource provider string

        ScanArgs.TimeStamp = Convert.ToString(szScannerArgs[0]);

        string providerstring = Convert.ToString(szScannerArgs[1]);
        ScanArgs.ProviderString = providerstring;

        //custom parameters in providerstring
        if (providerstring.Contains("|"))
        {
          if (Convert.ToString(providerstring).Length > 0)
          {
            string[] stringArry= providerstring.Split(';');

            int i;
            for (i = 0; i < stringArry.Length; i++)
            {
              if (stringArry[i] != "" && stringArry[i].Contains("|"))
              {
                string[] propArry = stringArry[i].Split('|');
                if (propArry[1] != "")
                  ScanArgs.CustomProperties.Set(propArry[0].ToString(), propArry[1].ToString());
              }
            }
          }
        }

        //  Array(2) = DataSource
        ScanArgs.DataSource = Convert.ToString(szScannerArgs[2]);

        //  Array(3) = DataSource Catalog
        ScanArgs.Catalog = Convert.ToString(szScannerArgs[3]);

        //  Array(4) = DataSource description
        ScanArgs.DataSourceDescription = Convert.ToString(szScannerArgs[4]);

        //  Array(5) = DataSource comments
        ScanArgs.DataSourceComments = Convert.ToString(szScannerArgs[5]);

        //  Array(6) = Catalog description
        ScanArgs.CatalogDescription = Convert.ToString(szScannerArgs[6]);

        //  Array(7) = Catalog comments
        ScanArgs.CatalogComments = Convert.ToString(szScannerArgs[7]);

        //  Array(8) = Paths
        ScanArgs.PathArray = ToString((object[])szScannerArgs[8]);

        //  Array(9) = File Types
        ScanArgs.FileTypesArray = ToString((object[])szScannerArgs[9]);

        //  Array(10) = Scan Method (recursive)
        ScanArgs.Recursive = Convert.ToBoolean(szScannerArgs[10]);

        // Determine if this is an initial scan or subsequent scans...
        SydeVel.API.Repository myRepository = new SydeVel.API.Repository();
        // The count is taken before this scan writes anything, so it reflects only earlier scans
        // of this data source and catalog.
        int itemscount = myRepository.GetCatalogObjectsCount(ScanArgs.DataSource, ScanArgs.Catalog);
        if (itemscount == 0)
          InitialScan = true;
        else
          InitialScan = false;

        // for bulk copy operations, the number of objects per package/batch - set to 0 if you want all objects to be saved once...
        // uses the UseBatchSize bool form API property to determine whether or not to use batch copies ...
        BulkProcessEngine.UseBatchSize = (ScanArgs.CustomProperties.Get("UseBatches") == "True") ? true : false;
        // Only an empty string maps to 0, meaning everything is saved at once. Any other text goes
        // through Convert.ToInt32, so a non-numeric value throws and ends in the catch block.
        BulkProcessEngine.BatchSize = (ScanArgs.CustomProperties.Get("BatchSize") == "") ? 0 : Convert.ToInt32(ScanArgs.CustomProperties.Get("BatchSize"));

        // metadata mapper ...
        _MetadataMapper = new MetadataMapper(ScanArgs, false);
        return true;
      }
      catch (Exception ex)
      {
        // Only the message is written; the caller sees nothing but the false result.
        SydeVel.IO.FileSystem.writeDebugLog(ex.Message);
        return false;
      }
    }

    /// <summary>
    /// Same parsing as the object[] overload, but for elements read through Array.GetValue and with
    /// no try/catch, so any exception propagates to the caller. If it returns at all, it returns
    /// true.
    /// </summary>
    protected bool InitializeScannerArguments(Array szScannerArgs)
    {
      //  Array(0) = timestamp
      //  Array(1) = DataSource provider string

      ScanArgs.TimeStamp = Convert.ToString(szScannerArgs.GetValue(0));
      
      string providerstring = Convert.ToString(szScannerArgs.GetValue(1));
      ScanArgs.ProviderString = providerstring;
      //custom parameters in providerstring

      if (providerstring.Contains("|"))
      {
        if (Convert.ToString(providerstring).Length > 0)
        {
          string[] stringArry = providerstring.Split(';');

          int i;
          for (i = 0; i < stringArry.Length; i++)
          {
            if (stringArry[i] != "" && stringArry[i].Contains("|"))
            {
              string[] propArry = stringArry[i].Split('|');
              if (propArry[1] != "")
                ScanArgs.CustomProperties.Set(propArry[0].ToString(), propArry[1].ToString());
            }
          }
        }
      }

      //  Array(2) = DataSource
      ScanArgs.DataSource = Convert.ToString(szScannerArgs.GetValue(2));
      //  Array(3) = DataSource Catalog
      ScanArgs.Catalog = Convert.ToString(szScannerArgs.GetValue(3));
      //  Array(4) = DataSource description
      ScanArgs.DataSourceDescription = Convert.ToString(szScannerArgs.GetValue(4));
      //  Array(5) = DataSource comments
      ScanArgs.DataSourceComments = Convert.ToString(szScannerArgs.GetValue(5));
      //  Array(6) = Catalog description
      ScanArgs.CatalogDescription = Convert.ToString(szScannerArgs.GetValue(6));
      //  Array(7) = Catalog comments
      ScanArgs.CatalogComments = Convert.ToString(szScannerArgs.GetValue(7));
      //  Array(8) = Paths
      ScanArgs.PathArray = ToString((Array)szScannerArgs.GetValue(8));
      //  Array(9) = File Types
      ScanArgs.FileTypesArray = ToString((Array)szScannerArgs.GetValue(9));
      //  Array(10) = Scan Method (recursive)
      ScanArgs.Recursive = Convert.ToBoolean(szScannerArgs.GetValue(10));

      // Determine if this is an initial scan or subsequent scans...
      int itemscount = Repository.GetCatalogObjectsCount(ScanArgs.DataSource, ScanArgs.Catalog);
      // Repository here is the property, so this builds a fresh Repository for the count.
      if (itemscount == 0)
        InitialScan = true;
      else
        InitialScan = false;

      // for bulk copy operations, the number of objects per package/batch - set to 0 if you want all objects to be saved once...
      // uses the UseBatchSize bool form API property to determine whether or not to use batch copies ...
      BulkProcessEngine.UseBatchSize = (ScanArgs.CustomProperties.Get("UseBatches") == "True") ? true : false;
      BulkProcessEngine.BatchSize = (ScanArgs.CustomProperties.Get("BatchSize") == "") ? 0 : Convert.ToInt32(ScanArgs.CustomProperties.Get("BatchSize"));

      // metadata mapper ...
      _MetadataMapper = new MetadataMapper(ScanArgs, false);

      return true;
    }

    /// <summary>
    /// Null input gives null output. Each element is converted with its own ToString, so a null
    /// element throws.
    /// </summary>
    private string[] ToString(Array Arry)
    {
      //Used for C60 and 802
      if (Arry == null)
        return null;
      else
      {
        string[] newArry = new string[Arry.Length];
        for (int i = 0; i < Arry.Length; i++)
        {
          newArry[i] = Arry.GetValue(i).ToString();
        }
        return newArry;
      }
    }

    /// <summary>
    /// Chosen over the Array overload when the static type is object[]; it follows the same null
    /// rules.
    /// </summary>
    private string[] ToString(object[] Arry)
    {
      //Used for C80 and higher
      if (Arry == null)
        return null;
      else
      {
        string[] newArry = new string[Arry.Length];
        for (int i = 0; i < Arry.Length; i++)
        {
          newArry[i] = Arry[i].ToString();
        }
        return newArry;
      }
    }

    /// <summary>
    /// Converts any sequence to strings in order, e.g. {1, 2.5} becomes {"1", "2.5"}. A null item
    /// throws, and a null sequence throws when foreach starts.
    /// </summary>
    private List<string> AnyListToStrList(IEnumerable AList)
    {
      List<string> ListToStr = new List<string>();

      foreach (var item in AList)
        ListToStr.Add( item.ToString() );

      return ListToStr;
    }


  }
}
