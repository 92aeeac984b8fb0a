/*
 * Keeps a Process object for the current process and refreshes it every five seconds on a
 * background thread, so memory figures read from Process are at most about five seconds old.
 */
using System.Diagnostics;
using System.Threading;

namespace XmlParserLib
{
  internal class ProcessWatcher
  {
    #region Private Members

    Process mThisProcess;
    Thread mWorkerThread;

    #endregion

    #region Public Properties

    public Process Process
    {
      get { return mThisProcess; }
    }

    #endregion

    #region Constructors

    public ProcessWatcher()
    {
      mThisProcess = Process.GetCurrentProcess();
      mWorkerThread = new Thread(RefreshProcesss);
      // Background, so this thread does not keep the process alive.
      mWorkerThread.IsBackground = true;
      mWorkerThread.Start();
    }

    #endregion

    #region Private Methods

    private void RefreshProcesss()
    {
      bool loop = true;

      do
      {
        mThisProcess.Refresh();
        Thread.Sleep(5000);
      }
      while(loop);
    }

    #endregion
  }
}
