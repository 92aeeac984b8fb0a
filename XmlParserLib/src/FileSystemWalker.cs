/*
 * Walks a list of folder, pattern and option entries on one dedicated thread, raising FileFound
 * for each matching file in a folder before moving into its subfolders when the entry asks for
 * AllDirectories. Start launches the thread once. WalkFolders runs the entries in order and sets
 * State to Running, then to Done. Stop sets a flag that every loop checks, so the walk ends at the
 * next file or folder rather than at once. Handlers run on the worker thread, one file at a time.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.IO;

namespace XmlParserLib
{
  public class FileSystemWalkerParams : List<FileSystemWalkerParam>
  {
  }

  public class FileSystemWalkerParam
  {
    public string Folder { get; set; }
    public string SearchPattern { get; set; }
    public SearchOption SearchOption { get; set; }
  }

  public enum FileSystemWalkerState
  {
    None = 0,
    Running = 1,
    Started = 2,
    Stopped = 3,
    Done = 4
  }

  public class FileSystemWalker
  {
    private Thread mWorker;
    private bool mStop;

    public event FileFoundEventHandler FileFound;

    public FileSystemWalkerParams FileSystemWalkerParams { get; set; }
    public FileSystemWalkerState State { get; set; }

    public void OnFileFound(FileFoundEventArgs e)
    {
      if (null != FileFound)
      {
        FileFound(this, e);
      }
    }

    /// <summary>
    /// Creates the worker thread; the other constructor chains to this one.
    /// </summary>
    public FileSystemWalker()
    {
      mWorker = new Thread(WorkerThread);
      mStop = false;
    }

    public FileSystemWalker(FileSystemWalkerParams fileSystemWalkerParams) : this()
    {
      this.FileSystemWalkerParams = fileSystemWalkerParams;
    }

    public void Start()
    {
      // A Thread can be started only once, so a walker makes a single walk and later calls do
      // nothing.
      if (mWorker.ThreadState == ThreadState.Unstarted)
      {
        State = FileSystemWalkerState.Started;
        mWorker.Start();
      }
    }

    public void Stop()
    {
      // State becomes Stopped here, then Done when WalkFolders unwinds and returns.
      if (mWorker.IsAlive)
      {
        State = FileSystemWalkerState.Stopped;
        mStop = true;
      }
    }

    public void WalkFolders()
    {
      State = FileSystemWalkerState.Running;
      foreach (FileSystemWalkerParam fileSystemWalkerParam in FileSystemWalkerParams)
      {
        if (!mStop)
        {
          WalkFolder(fileSystemWalkerParam.Folder, fileSystemWalkerParam.SearchPattern, fileSystemWalkerParam.SearchOption);
        }
      }
      State = FileSystemWalkerState.Done;
    }

    private void WalkFolder(string folder, string searchPattern, SearchOption searchOption)
    {
      FileFoundEventArgs fileFoundEventArgs;

      // A folder that denies access ends the walk of that folder and of its subfolders not yet
      // visited, with no event raised. Other exception types are not caught here.
      try
      {
        // GetFiles without a SearchOption lists only this folder's files. Subfolders are visited
        // by the recursion below, so a denied subfolder is skipped without losing its siblings.
        foreach (string filePath in Directory.GetFiles(folder, searchPattern))
        {
          if (!mStop)
          {
            fileFoundEventArgs = new FileFoundEventArgs();
            fileFoundEventArgs.FilePath = filePath;
            OnFileFound(fileFoundEventArgs);
          }
        }

        if (SearchOption.AllDirectories == searchOption)
        {
          foreach (string subDir in Directory.GetDirectories(folder))
          {
            if (!mStop)
            {
              WalkFolder(subDir, searchPattern, searchOption);
            }
          }
        }
      }
      catch (UnauthorizedAccessException)
      {
      }
    }

    private void WorkerThread()
    {
      WalkFolders();
    }
  }
}
