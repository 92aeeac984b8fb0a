/*
 * Coordinates a file walk, concurrent XML reading and a buffer from which a caller pulls parsed
 * records in batches. A worker thread started by Start subscribes to the reader, starts the
 * walker, then waits for either a stop or a request for records. Each file the walker finds raises
 * a pending-file count and is queued to the reader. Every record the reader raises is appended to
 * a locked buffer, and each EOF record lowers the count. GetXmlParserElements signals the worker,
 * which polls until enough records are buffered or the walk has finished, then takes them from the
 * front of the buffer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.IO;

namespace XmlParserLib
{
  public class XmlParserParams : List<XmlParserParam>
  {

  }

  public class XmlParserParam
  {
    public string FolderPath { get; set; }
    public string SearchPattern { get; set; }
    public SearchOption SearchOption { get; set; }
  }

  public class XmlParserElements : List<XmlParserElement>
  {
  }

  /// <summary>
  /// FullyQualifiedValue is computed, so it follows from the copied ParentValue and Value.
  /// </summary>
  public class XmlParserElement : XmlReadEventArgs
  {
    #region Constructors

    public XmlParserElement(XmlReadEventArgs e)
    {
      Id = e.Id;
      Key = e.Key;
      Guid = e.Guid;
      ParentId = e.ParentId;
      ParentKey = e.ParentKey;
      ParentGuid = e.ParentGuid;
      FileId = e.FileId;
      FileKey = e.FileKey;
      FileGuid = e.FileGuid;
      ReadType = e.ReadType;
      Attributes = e.Attributes;
      Value = e.Value;
      ParentValue = e.ParentValue;
      FullyQualifiedParentValue = e.FullyQualifiedParentValue;
      MD5 = e.MD5;
    }

    #endregion
  }
  
  public class XmlParser
  {
    #region Private Members

    /// <summary>
    /// Files found but not yet at EOF. It is raised on the walker thread and lowered on reader pool
    /// threads.
    /// </summary>
    int mNumFiles;

    /// <summary>
    /// The requested batch size. GetElementsCountCheck may lower it to the buffered count once the
    /// walk is over.
    /// </summary>
    int mNumElementsWanted;
    /// <summary>
    /// The buffer count after its last change, read by the polling worker.
    /// </summary>
    int mNumElementsAvailable;

    ProcessWatcher mCurrentProcess;

    FileSystemWalker mFileSystemWalker;
    XmlFileReader mXmlFileReader;
    XmlParserElements mXmlElements;
    Queue<FileFoundEventArgs> mXmlFiles;

    SydeVel.API.Repository mRepository;

    object mXmlElementsLock;
    object mXmlFilesLock;
    
    WaitHandle[] mWorkerHandles;
    WaitHandle[] mElementsReadyHandles;

    ManualResetEvent mStopEvent;
    ManualResetEvent mGetElementsEvent;
    ManualResetEvent mElementsReadyEvent;

    Thread mWorker;

    /// <summary>
    /// 1024 × 1000 × 1000 = 1,024,000,000 bytes of private memory. Above this, the record handler
    /// pauses reading.
    /// </summary>
    long mMaxMemory = 1024L * 1000L * 1000L;  // 1Gb

    #endregion

    #region Public Properties

    public XmlParserParams Params { get; set; }

    #endregion
    
    #region Constructors

    public XmlParser()
    {
      mCurrentProcess = new ProcessWatcher();

      mFileSystemWalker = new FileSystemWalker();

      mXmlFileReader = new XmlFileReader();

      mXmlElements = new XmlParserElements();
      mXmlElementsLock = new object();

      mXmlFiles = new Queue<FileFoundEventArgs>();
      mXmlFilesLock = new object();

      mStopEvent = new ManualResetEvent(false);
      mGetElementsEvent = new ManualResetEvent(false);

      // Index 0 is the stop event and index 1 is the request event. WaitAny returns the lowest
      // signaled index, so stop wins when both are set.
      mWorkerHandles = new WaitHandle[2];
      mWorkerHandles[0] = mStopEvent;
      mWorkerHandles[1] = mGetElementsEvent;

      // Not started here; Start launches it.
      mWorker = new Thread(WorkerThread);

      mElementsReadyEvent = new ManualResetEvent(false);
      mElementsReadyHandles = new WaitHandle[1];
      mElementsReadyHandles[0] = mElementsReadyEvent;
    }

    public XmlParser(XmlParserParams xmlParserParams)
      : this()
    {
      Params = xmlParserParams;
    }

    public XmlParser(XmlParserParams xmlParserParams, SydeVel.API.Repository repository)
      : this(xmlParserParams)
    {
      mRepository = repository;
      mXmlFileReader.Repository = mRepository;
    }

    #endregion

    #region Public Methods

    public void Start()
    {
      if (!mWorker.IsAlive)
      {
        mWorker.Start();
      }
    }

    /// <summary>
    /// Blocks until the worker has unhooked the walker and reader, returned the pooled keys and
    /// exited.
    /// </summary>
    public void Stop()
    {
      if (mWorker.IsAlive)
      {
        mStopEvent.Set();
        // Wait for the worker thread to exit.
        mWorker.Join();
      }
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Start must have been called first, because only the worker sets the ready event. It removes
    /// exactly the wanted count from the front of the buffer, and returns false when the worker
    /// lowered that count. For example, asking for 100 after the walk ended with 40 buffered yields
    /// 40 records and false.
    /// </summary>
    public bool GetXmlParserElements(int numElements, out XmlParserElements elements)
    {
      bool retValue = true;
      int initialNumElements = numElements;

      elements = new XmlParserElements();

      mNumElementsWanted = numElements;

      // Wake up the the worker thread to get the elements.
      mGetElementsEvent.Set();

      // Wait until the elements are ready.
      WaitHandle.WaitAny(mElementsReadyHandles);

      // Reset before the next request so that a later call waits for its own signal.
      mElementsReadyEvent.Reset();

      lock (mXmlElementsLock)
      {
        // Whatever we have, we return;
        elements.AddRange(mXmlElements.GetRange(0, mNumElementsWanted));

        mXmlElements.RemoveRange(0, mNumElementsWanted);

        mNumElementsAvailable = mXmlElements.Count;
      }

      // True only when the full request was met.
      if (initialNumElements != mNumElementsWanted)
      {
        retValue = false;
      }

      return retValue;
    }

    #region Management routines

    private void StartXmlFileReader()
    {
      // Subscribed before the walker starts, so records from the first file are not missed.
      mXmlFileReader.ReadEvent += new ReadEventHandler(XmlFileReader_ReadEvent);
    }

    private void StopXmlFileReader()
    {
      mXmlFileReader.StopAsync();
      // A new delegate for the same method and target compares equal, so this removes the handler
      // added earlier.
      mXmlFileReader.ReadEvent -= new ReadEventHandler(XmlFileReader_ReadEvent);
      mXmlFileReader.Dispose();
    }

    /// <summary>
    /// Runs on reader pool threads, once per record. While private memory exceeds the limit, it
    /// sleeps in 500 ms steps, which holds up this file and, through the read slots, new files too.
    /// The memory figure can lag by up to the watcher's five-second refresh.
    /// </summary>
    private void XmlFileReader_ReadEvent(object sender, XmlReadEventArgs e)
    {
      while (mCurrentProcess.Process.PrivateMemorySize64 > mMaxMemory)
      {
        // XmlReader is consume too much of the PC's memory. throttling back until we
        // have enough room to QueueUserWorkItem again
        Thread.Sleep(500);
      }

      lock (mXmlElementsLock)
      {
        mXmlElements.Add(new XmlParserElement(e));
        mNumElementsAvailable = mXmlElements.Count;
      }

      if (XmlReadType.EOF == e.ReadType)
      {
        // mNumFiles is changed by the walker thread and many pool threads, so it is updated with
        // Interlocked.
        Interlocked.Decrement(ref mNumFiles);
      }
    }

    /// <summary>
    /// Copies each parser entry into a walker entry field for field, then subscribes and starts the
    /// walker thread. Params must be set, or the foreach throws.
    /// </summary>
    private void StartFileSystemWalker()
    {
      FileSystemWalkerParams fileSystemWalkerSystemParams = new FileSystemWalkerParams();
      foreach (XmlParserParam xmlParserParam in Params)
      {
        fileSystemWalkerSystemParams.Add(new FileSystemWalkerParam()
        {
          Folder = xmlParserParam.FolderPath,
          SearchPattern = xmlParserParam.SearchPattern,
          SearchOption = xmlParserParam.SearchOption
        });
      }

      mFileSystemWalker.FileSystemWalkerParams = fileSystemWalkerSystemParams;
      mFileSystemWalker.FileFound += new FileFoundEventHandler(FileSystemWalker_FileFound);
      mFileSystemWalker.Start();
    }

    /// <summary>
    /// Unsubscribes first so that no further found files are queued while the walker winds down.
    /// </summary>
    private void StopFileSystemWalker()
    {
      mFileSystemWalker.FileFound -= new FileFoundEventHandler(FileSystemWalker_FileFound);
      mFileSystemWalker.Stop();
    }

    /// <summary>
    /// Runs on the walker thread. ReadAsync blocks here while all read slots are busy, which paces
    /// the walk to the reading speed.
    /// </summary>
    private void FileSystemWalker_FileFound(object sender, FileFoundEventArgs e)
    {
      Interlocked.Increment(ref mNumFiles);
      mXmlFileReader.ReadAsync(e.FilePath);
    }

    /// <summary>
    /// Serves one record request at a time. While GetElementsCountCheck is polling, a stop signal
    /// waits until the poll returns.
    /// </summary>
    private void WorkerThread()
    {
      StartXmlFileReader();
      StartFileSystemWalker();

      bool loop = true;

      while (loop)
      {
        int index = WaitHandle.WaitAny(mWorkerHandles);

        switch (index)
        {
          // mStopEvent
          case 0:
            // Manual-reset events stay signaled until reset, so each is reset before it is acted
            // on; otherwise WaitAny would return it again at once.
            mStopEvent.Reset();
            StopFileSystemWalker();
            StopXmlFileReader();
            loop = false;
            break;
          // mGetElementsEvent
          case 1:
            mGetElementsEvent.Reset();
            GetElementsCountCheck();
            break;
          default:
            break;
        }
          
      }
    }

    /// <summary>
    /// Checks every 500 ms. Signals when more than the wanted number are buffered, or after about 5
    /// s once the walker is done and no files are left to read, in which case the wanted number is
    /// lowered to whatever is there.
    /// </summary>
    private void GetElementsCountCheck()
    {
      int count = 0;
      int maxDelayCount = 9;

      bool loop = true;
      do
      {
        // Strictly greater: a request for 100 fires this branch only once at least 101 records are
        // buffered.
        if (mNumElementsAvailable > mNumElementsWanted)
        {
          // Wake up the master thread to get the elements.
          mElementsReadyEvent.Set();
          loop = false;
        }
        else if (maxDelayCount < count && 0 == mNumFiles && FileSystemWalkerState.Done == mFileSystemWalker.State)
        {
          // Lowering the wanted count makes GetXmlParserElements take everything buffered and
          // return false.
          mNumElementsWanted = mNumElementsAvailable;
          // Wake up the master thread to get the elements.
          mElementsReadyEvent.Set();
          loop = false;
        }
        else
        {
          ++count;
          Thread.Sleep(500);
        }
      }
      while(loop);
    }
    #endregion


    #endregion Private Methodss
  }
}
