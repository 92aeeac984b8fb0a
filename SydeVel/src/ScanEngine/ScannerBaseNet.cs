using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using SydeVel.Notifications;

namespace SydeVel.ScanEngine
{
public class ScannerBaseNet : InfiniteMarshalByRefObjectBase, IProcessingEvents, IScannerArguments
{
  public List<MetaModel.MetadataObject> ObjectsList = new System.Collections.Generic.List<MetaModel.MetadataObject>();

  #region DataFields

	private ScannerArguments _ScannerArgs;

  public enum ScanningStatus
  {
    Started,
    Errors,
    /// <summary>
    /// if there are warning the scan will not be corectly identified and there for not marked as a good catalog
    /// </summary>
    Warnings,
    /// <summary>
    /// A good scan has been identified and the catalog has no user identifiable changes
    /// </summary>
    Successfull,
    /// <summary>
    /// This scan resluted in at least one user identifiable change. The catalog will be archived and a new catalog created at the end of the scan
    /// </summary>
    Complete,
    /// <summary>
    /// This scan resultes in absolutely no changes and no changes to the catalog will take place. The new scan will be discarded.
    /// </summary>
    Incomplete,

  }

  private SydeVel.Logging.Logger mErrorLogger;

  private ScanningStatus _Status; //Keeps track of the scan status
  private int _DeletedCount;
  private int _ScanErrors;
  private int _ScanWarnings;
  private int _CurrentObjectCount;
  private int _CurrentScanObjectCount;
  protected System.DateTime _ScanTime;
  private System.DateTime _ScanStarted;
  private System.DateTime _ScanFinished;
  private int _scanID;
  private Scanner _ScannerObject;

  private string _ScanLog;

  private MetadataMapper _MetadataMapper;
  public bool InitialScan;
  public BulkProcessing BulkProcessEngine;

  public ScanningStatus ScanStatus
  {
    get { return this._Status; }
    set { this._Status = value; }
  }
  public int DeletedCount
  {
    get { return this._DeletedCount; }
    set { this._DeletedCount = value; }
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
    get
    {
      // Only meaningful once both start and finish are set; otherwise the result comes from
      // default DateTime values.
      return _ScanFinished.Subtract(_ScanStarted);
    }
  }

  public TimeSpan ScanRunningElapsedTime
  {
    get
    {
      TimeSpan el = DateTime.Now.Subtract(ScanTimeStarted);
      // Duration() keeps the value positive if the clock was set back, e.g. -5 s becomes 5 s.
      return el.Duration(); // In case time went backwards on the local machine.
    }
  }

  public DateTime ScanTimeStarted
  {
    get
    {
      return this._ScanStarted;
    }
    set
    {
      _ScanStarted = value;
    }
  }

  public DateTime ScanTimeFinished
  {
    get
    {
      return this._ScanFinished;
    }
    set
    {
      _ScanFinished = value;
    }
  }

  public int ScanID
  {
    get
    {
      return this._scanID;
    }
    set
    {
      _scanID = value;
    }
  }

  public Scanner ScannerObject
  {
    get
    {
      return this._ScannerObject;
    }
    set
    {
      _ScannerObject = value;
    }
  }

	public string ScanLog
  {
    get { return this._ScanLog; }
    set { this._ScanLog = value; }
  }

  #endregion

	#region Events
	// Object count event
  public event ObjectCountEventHandler ObjectCount;

  /// <summary>
  /// Returns the current delegate list, or null when nobody has subscribed; callers must check for
  /// null before calling it.
  /// </summary>
  public ObjectCountEventHandler ObjectCountEvent
  {
    get { return ObjectCount; }
  }

  //Progress Percent Done
  public event ProgressPercentEventHandler ProgressPercent;

  public ProgressPercentEventHandler ProgressPercentEvent
  {
    get { return ProgressPercent; }
  }

  //Reset Progress Bar event
  public event ResetProgressEventHandler ResetProgress;

  public ResetProgressEventHandler ResetProgressEvent
  {
    get { return ResetProgress; }
  }

  public event ProgressMessageEventHandler ProgressMessage;

  public ProgressMessageEventHandler ProgressMessageEvent
  {
    get { return ProgressMessage; }
  }

  public event cRaiseErrorEventHandler cRaiseError;

  public cRaiseErrorEventHandler cRaiseErrorEvent
  {
    get { return cRaiseError; }
  }

  #endregion

  public ScannerArguments ScanArgs
  {
    get { return _ScannerArgs; }
    set { _ScannerArgs = value; }
  }
	#region Logging
	public bool LogOptionWriteScanLogFiles { get; set; }
	// Summary:
	//     Gets or sets a flag for logging of Scan Logs to the Repository
	//
	// Returns:
	//     True/False
	public bool LogOptionWriteRepositoryScanLogs { get; set; }

	// Summary:
	//     Gets or sets a flag to enable logging of Scan Log Details to the WindowsEventLogging System.
	//
	// Returns:
	//     True/False - Default is False
	public bool LogOptionWriteScanLogDetailsToWindowsEventLogs { get; set; }
	#endregion

  SydeVel.API.Repository mRepository;

  public SydeVel.API.Repository Repository
  {
    get { return mRepository; }
  }

  public MetadataMapper RepositoryMapper
  {
    get { return _MetadataMapper; }
  }

  /// <summary>
  /// The repository opens here, so building a scanner already touches the repository before any
  /// arguments are given.
  /// </summary>
  public ScannerBaseNet()
  {
    LogOptionWriteRepositoryScanLogs = false;
    LogOptionWriteScanLogDetailsToWindowsEventLogs = false;
    LogOptionWriteScanLogFiles = false;
    InitialScan = false;
    mRepository = new SydeVel.API.Repository();
    BulkProcessEngine = new BulkProcessing(this);
    BulkProcessEngine.OpenRepository();
    ScanArgs = new ScannerArguments();
    // The logger is named after the runtime type, so log entries show the derived scanner rather
    // than this base class.
    mErrorLogger = new SydeVel.Logging.Logger(this.GetType().ToString());
  }

  #region Scanning, Mapping and Repository Updating
  /// <summary>
  /// 
  /// 
	/// InitializeScannerArguments
  ///   1:Timestamp, 2:ProviderString, 3:DataSource, 4:Catalog, 5:DataSourceDescription, 6:DataSourceComments,
  ///   7:CatalogDescription, 8:CatalogComments, 9:Path - string (comma seperated values), 10: FileExtensions - string (comma seperated values)
	///   11:Recursive - boolean 
  /// 
  /// 
  /// in Class Scanner:  
  /// 
  /// Dim objXMLSCAN As New XMLScanner()
  /// Dim szArgs As Object() = {Now, Me.txtServer.Text, "Dispatch", "NORTHWIND", "Northwind sample database for Access.",
  ///     "This is db Northwind used with Access", "NORTHWIND", "Northwind sample database for Access.",
  ///     (/c), ".xml", False)
  /// 
  /// 
  /// </summary>
  /// <param name="ScanArgs"></param>
  /// <returns></returns>
	public bool InitializeScannerArguments(ScannerArguments ScanArgs)
  {
		return InitializeScannerArguments(ScanArgs.ToObjectArgs());
	}

  /// <summary>
  /// Expects eleven entries in the order listed on the ScannerArguments overload above; entries 8
  /// and 9 must be object arrays (or null) and entry 10 convertible to bool. Any failure is logged
  /// and reported as false rather than thrown.
  /// </summary>
  public bool InitializeScannerArguments(object[] szScannerArgs)
  {
    try
    {
      ScanArgs.TimeStamp = Convert.ToString(szScannerArgs[0]);

      string providerString = Convert.ToString(szScannerArgs[1]);
      ScanArgs.ProviderString = providerString;
      // The provider string holds extra options as "key|value" pairs separated by ';', e.g.
      // "UseBatches|True;BatchSize|500" sets two custom properties. Pairs without '|' or with an
      // empty value are skipped, so an empty value never overwrites an earlier one.
      if (providerString.Contains("|") && providerString.Length > 0)
      {
        string[] pairs = providerString.Split(new char[] { ';' });
        for (int i = 0; i < pairs.Length; i++)
        {
          if (pairs[i] != "" && pairs[i].Contains("|"))
          {
            // Only the first two parts are used; "a|b|c" stores key "a" with value "b".
            string[] keyValue = pairs[i].Split(new char[] { '|' });
            if (keyValue[1] != "")
              ScanArgs.CustomProperties.Set(keyValue[0], keyValue[1]);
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

      //See if the catalog exists if it does it is not an initial scan
      SydeVel.API.Repository _repo = new SydeVel.API.Repository();
      // A catalog with zero objects counts as new, so the whole scan is treated as an initial
      // scan.
      int count = _repo.GetCatalogObjectsCount(ScanArgs.DataSource, ScanArgs.Catalog);
      //Determine if is initial scan. The catalog has no objects in its folder.
      if (count == 0)
      {
        this.InitialScan = true;
      }
      else
      {
        this.InitialScan = false;
      }

      // Only the exact text "True" turns batching on; "true" or "1" leave it off.
      this.BulkProcessEngine.UseBatchSize = (ScanArgs.CustomProperties.Get("UseBatches") == "True") ? true : false;
      // A missing or empty BatchSize gives 0. A value that is not a whole number throws, and the
      // catch below logs it and returns false.
      if (ScanArgs.CustomProperties.Get("BatchSize") == "")
        this.BulkProcessEngine.BatchSize = 0;
      else
        this.BulkProcessEngine.BatchSize = Convert.ToInt32(ScanArgs.CustomProperties.Get("BatchSize"));

      // The mapper is built last because it reads the arguments and custom properties filled in
      // above; it takes the handlers attached at this moment, so subscribers added later may not
      // reach it.
      _MetadataMapper = new MetadataMapper(ScanArgs,true,ProgressMessageEvent,cRaiseErrorEvent);

      return true;
    }
    catch (Exception ex)
    {
      mErrorLogger.WriteError(ex);
      return false;
    }
  }

  /// <summary>
  /// Same parsing as the object[] overload, but errors are not caught here and reach the caller. It
  /// checks the catalog through the shared Repository instead of a new one and passes false to the
  /// mapper.
  /// </summary>
  public bool InitializeScannerArguments(System.Array szScannerArgs)
  {
    ScanArgs.TimeStamp = Convert.ToString(szScannerArgs.GetValue(0));

    string providerString = Convert.ToString(szScannerArgs.GetValue(1));
    ScanArgs.ProviderString = providerString;
    if (providerString.Contains("|") && providerString.Length > 0)
    {
      string[] pairs = providerString.Split(new char[] { ';' });
      for (int i = 0; i < pairs.Length; i++)
      {
        if (pairs[i] != "" && pairs[i].Contains("|"))
        {
          string[] keyValue = pairs[i].Split(new char[] { '|' });
          if (keyValue[1] != "")
            ScanArgs.CustomProperties.Set(keyValue[0], keyValue[1]);
        }
      }
    }
		ScanArgs.DataSource = Convert.ToString(szScannerArgs.GetValue(2));
    ScanArgs.Catalog = Convert.ToString(szScannerArgs.GetValue(3));
    ScanArgs.DataSourceDescription = Convert.ToString(szScannerArgs.GetValue(4));
    ScanArgs.DataSourceComments = Convert.ToString(szScannerArgs.GetValue(5));
    ScanArgs.CatalogDescription = Convert.ToString(szScannerArgs.GetValue(6));
    ScanArgs.CatalogComments = Convert.ToString(szScannerArgs.GetValue(7));
    // GetValue(8) must be an array or null; any other type throws an invalid cast.
    ScanArgs.PathArray = ToString((System.Array)szScannerArgs.GetValue(8));
    ScanArgs.FileTypesArray = ToString((System.Array)szScannerArgs.GetValue(9));
    ScanArgs.Recursive = Convert.ToBoolean(szScannerArgs.GetValue(10));

    //See if the catalog exists if it does it is not an initial scan
    int count = Repository.GetCatalogObjectsCount(ScanArgs.DataSource, ScanArgs.Catalog);
    //Determine if is initial scan. The catalog has no objects in its folder.
    if (count == 0)
    {
      this.InitialScan = true;
    }
    else
    {
      this.InitialScan = false;
    }

    this.BulkProcessEngine.UseBatchSize = (ScanArgs.CustomProperties.Get("UseBatches") == "True") ? true : false;
    if (ScanArgs.CustomProperties.Get("BatchSize") == "")
      this.BulkProcessEngine.BatchSize = 0;
    else
      this.BulkProcessEngine.BatchSize = Convert.ToInt32(ScanArgs.CustomProperties.Get("BatchSize"));

    _MetadataMapper = new MetadataMapper(ScanArgs,false,ProgressMessageEvent,cRaiseErrorEvent);

    return true;
  }

  /// <summary>
  /// Custom properties are shared by reference, so later changes on either side are seen by both.
  /// </summary>
  public void FillUserParams(ref ScannerArguments userParams)
  { 
    userParams.Catalog = ScanArgs.Catalog;
    userParams.CatalogComments = ScanArgs.CatalogComments;
    userParams.CatalogDescription = ScanArgs.CatalogDescription;
    userParams.CustomProperties = ScanArgs.CustomProperties;
    userParams.DataSource = ScanArgs.DataSource;
    userParams.DataSourceComments = ScanArgs.DataSourceComments;
    userParams.DataSourceDescription = ScanArgs.DataSourceDescription;
    userParams.FileTypesArray = ScanArgs.FileTypesArray;
    userParams.PathArray = ScanArgs.PathArray;
    userParams.ProviderString = ScanArgs.ProviderString;
    userParams.Recursive = ScanArgs.Recursive;
    userParams.TimeStamp = ScanArgs.TimeStamp;
  }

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

  #endregion

  /// <summary>
	/// This method handles the pre-scan activities - getting file arrays to set
  /// </summary>
  /// <param name="szScannerArgs"></param>
  /// <returns></returns>

  protected ArrayList GetFilesToScan(object[] szScannerArgs)
  {
    int j;
    int i;
    int intFiles;
    int intExt;
    bool subDirs = (bool)szScannerArgs[10];
    string[] paths;
    string[] incPaths = ToString((object[])szScannerArgs[8]);
    string[] incTypes = ToString((object[])szScannerArgs[9]);

    ArrayList Files = new ArrayList();
    SearchOption sb;
    string searHStr = "";
    if (subDirs)
    {
      sb = System.IO.SearchOption.AllDirectories;
    }
    else
    {
      sb = System.IO.SearchOption.TopDirectoryOnly;
    }
    int incPathsLength = incPaths.Length;
    int incTypesLength = incTypes.Length;
    for(intExt=0;intExt<incTypesLength;intExt++)
    {
      // Extensions are given without the dot: "xml" becomes "*.xml". A value that already has a
      // dot, like ".xml", gives "*..xml".
      searHStr = @"*." + incTypes[intExt];
      for(j=0;j<incPathsLength;j++)
      {
				// Throws if a path does not exist or cannot be read, which stops the whole
				// listing.
				paths = System.IO.Directory.GetFiles(incPaths[j], searHStr, sb);
        for(intFiles=paths.Length,i=0;i<intFiles;i++)
        {
			    Files.Add(paths[i]);
        }
      }
    }
    return Files;
  }

	#region Convert String

  /// <summary>
  /// Null gives null, not an empty array, so callers that read Length must check for null. A null
  /// element throws.
  /// </summary>
  private string[] ToString(Array Arry)
  {
    if (Arry == null)
    { 
      return null; 
    }
    string[] tmp = new string[Arry.Length];
    for (int i = 0; i < Arry.Length; i++)
    {
      tmp[i] = Arry.GetValue(i).ToString();
    }
    return tmp;
  }

  private string[] ToString(object[] Arry)
  {
    if (Arry == null)
    {
      return null;
    }
    string[] tmp = new string[Arry.Length];
    for (int i = 0; i < Arry.Length; i++)
    {
      tmp[i] = Arry[i].ToString();
    }
    return tmp;
  }

  private List<string> AnyListToStrList(IEnumerable AList)
  {
    List<string> tmp = new List<string>();
    foreach (object itm in AList)
    {
      tmp.Add(itm.ToString());
    }
    return tmp;
  }
    #endregion
  }

}
