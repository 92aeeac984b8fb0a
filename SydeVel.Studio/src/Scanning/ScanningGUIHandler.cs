/*
 * Runs a metadata scan on a worker thread while a modal progress dialog shows its state on the UI
 * thread. RunScanGUIMode starts the thread and then blocks in ShowDialog until the dialog closes.
 * The worker thread subscribes this class's handlers to the scan control's events and runs the
 * scan. Each handler runs on the worker thread first, re-invokes itself on the dialog's UI thread,
 * and then updates the dialog's controls. When the dialog reports that the scan has finished, a
 * message box summarises the result from the error and warning counts.
 */
using DevComponents.DotNetBar;
using SydeVel.ScanEngine;
using System;
using System.Windows.Forms;
using System.Threading;

namespace SydeVel.Studio.Scanning
{
	class ScanningGUIHandler
	{
		/// <summary>
		/// Replaced by the caller's arguments in RunScanGUIMode, and passed by reference to
		/// ScanMetadata on the worker thread.
		/// </summary>
		SydeVel.ScanEngine.ScannerArguments Args = new ScannerArguments();
		private ScanControl ScanningControl;
		private IWin32Window _owner;

		/// <summary>
		/// Shared by the UI thread and the worker thread; the handlers below only touch its
		/// controls after marshalling onto the UI thread.
		/// </summary>
		frmProgress progress;

		/// <summary>
		/// Overwritten on each progress message.
		/// </summary>
		TimeSpan ElapsedTime;

		#region GUI Scanning

		/// <summary>
		/// Calls a progress dialog while to scan runs.
		/// </summary>
		public void RunScanGUIMode( ref ScannerArguments ScannerArgs, ScanControl ScanCtrl, IWin32Window owner )
		{
			Args = ScannerArgs;
			ScanningControl = ScanCtrl;
			_owner = owner;
			// Write Scanning logs always....
			ScanningControl.LogOptionWriteRepositoryScanLogs = true;
			// Both log options are set before the thread starts, so every scan run from the GUI
			// writes both kinds of log.
			ScanningControl.LogOptionWriteScanLogFiles = true;

				progress = new frmProgress();
				progress.ScanFinished += new _ScanFinished(progress_ScanFinished);
				
				System.Threading.Thread thr = new System.Threading.Thread(ScanMetadataData);
				// Reading Handle forces the dialog's window to be created, so InvokeRequired gives
				// a correct answer on the worker thread from the first event onwards.
				IntPtr progressHandle = progress.Handle;
				thr.Start();
				// The thread is started before the dialog receives it and before ShowDialog; the
				// dialog's handle already exists, so scan events wait for the dialog's message loop.
				progress.ScanThread = thr;
				progress.ScanControl = this.ScanningControl;

				// Blocks the calling thread until the dialog is closed; the scan keeps running on
				// thr in the meantime.
				progress.ShowDialog(owner);
		}
		#endregion
		#region "C#/Scanning"
		private void ScanMetadataData()
		{
            ScanningControl.ProgressMessage += new SydeVel.Notifications.ProgressMessageEventHandler(ScanningControl_ProgressMessage);
			ScanningControl.cRaiseError += new SydeVel.Notifications.cRaiseErrorEventHandler(ScanningControl_cRaiseError);
			ScanningControl.ObjectCount += new SydeVel.Notifications.ObjectCountEventHandler(ScanningControl_ObjectCount);
			ScanningControl.ProgressPercent += new SydeVel.Notifications.ProgressPercentEventHandler(ScanningControl_ProgressPercent);
			ScanningControl.ResetProgress += new SydeVel.Notifications.ResetProgressEventHandler(ScanningControl_ResetProgress);

			// The handlers are attached from the worker thread just before ScanMetadata, so each
			// event raised by the scan reaches one of them.
			ScanningControl.ScanFinished += new ScanFinishedEventHandler2(ScanningControl_ScanFinished);
            ScanningControl.ScanStarted += new ScanStartedEventHandler2(ScanningControl_ScanStarted);
            ScanningControl.ScanMetadata(ref Args);
        }

		private void ScanningControl_ScanStarted()
		{
			// Control.Invoke is synchronous, so the worker thread waits until the UI thread has
			// applied each update.
			if (progress.txtLastStatus.InvokeRequired)
			{
				ScanStartedEventHandler2 del = new ScanStartedEventHandler2(ScanningControl_ScanStarted);
				progress.txtLastStatus.Invoke(del);
				return;
			}

			progress.txtScanType.Text = this.ScanningControl.ScannerObject.ScannerType.ToString();
			progress.txtMetadataSource.Text = this.ScanningControl.ScanArgs.DataSource.ToString();
			progress.txtMetadataCatalog.Text = this.ScanningControl.ScanArgs.Catalog.ToString();
			progress.txtLastStatus.Text = "Running!";
			// buttonX1 stays disabled while the scan runs and is enabled again in
			// ScanningControl_ScanFinished.
			progress.buttonX1.Enabled = false;
			progress.progressBar1.Value = progress.progressBar1.Minimum;
			// progressBar2 spins as a marquee during the scan and is changed to a full continuous
			// bar when the scan finishes.
			progress.progressBar2.Style = ProgressBarStyle. Marquee;
			progress.progressBar2.Update();


		}
		private void ScanningControl_ScanFinished(ScanControl.ScanJobCompletionStatus Status)
		{
			if (progress.lblStatus.InvokeRequired)
			{
				ScanFinishedEventHandler2 del = new ScanFinishedEventHandler2(ScanningControl_ScanFinished);
				progress.lblStatus.Invoke(del, new object[] { Status });
				return;
			}

			progress.progressBar1.Value = progress.progressBar1.Maximum;
			progress.txtLastStatus.Text = this.ScanningControl.ScanStatus.ToString();
			progress.Update();
			progress.progressBar2.Style = ProgressBarStyle.Continuous;
			progress.progressBar2.Maximum = 100;
			progress.progressBar2.Value = 100;
			progress.buttonX1.Enabled = true;
			progress.progressBar2.Update();
		}

		/// <summary>
		/// Ignores its arguments and shows the running error and warning totals read from the scan
		/// control.
		/// </summary>
		private void ScanningControl_cRaiseError(string szMessage, int nNumber, string szSource)
		{
			if (progress.progressBar1.InvokeRequired)
			{
				cRaiseErrorDelegate del = new cRaiseErrorDelegate(ScanningControl_cRaiseError);
				progress.progressBar1.Invoke(del, new object[] { szMessage, nNumber, szSource });
				return;
			}

			progress.txtErrors.Text = this.ScanningControl.ScanErrors.ToString();
			progress.txtWarnings.Text = this.ScanningControl.ScanWarnings.ToString();
		}

		private void ScanningControl_ResetProgress(int nMax)
		{
			if (progress.progressBar1.InvokeRequired)
			{
				ResetProgressDelegate del = new ResetProgressDelegate(ScanningControl_ResetProgress);
				progress.progressBar1.Invoke(del, new object[] { nMax });
				return;
			}

			// Changes only the maximum, so later ProgressPercent values are compared against nMax.
			progress.progressBar1.Maximum = nMax;
		}

		private void ScanningControl_ProgressPercent(int nPercent)
		{
			if (progress.progressBar1.InvokeRequired)
			{
				ProgressPercentDelegate del = new ProgressPercentDelegate(ScanningControl_ProgressPercent );
				progress.progressBar1.Invoke(del, new object[] { nPercent });
				return;
			}

			// Values below the maximum are shown as they are. A value of exactly 100 fills the
			// bar, and any other value at or above the maximum leaves it unchanged. With a maximum
			// of 50, for example, 30 shows 30, 100 shows 50, and 70 is ignored.
			if (nPercent < progress.progressBar1.Maximum)
			{
				progress.progressBar1.Value = nPercent;
			}
			else if (nPercent == 100)
			{
				progress.progressBar1.Value = progress.progressBar1.Maximum;
			}
			
			progress.Update();
		}

		private void ScanningControl_ObjectCount(int nObjectCount)
		{
			if (progress.txtObjectScanned.InvokeRequired)
			{
				ObjectCountDelegate del = new ObjectCountDelegate ( ScanningControl_ObjectCount );
				progress.txtObjectScanned.Invoke(del, new object[] { nObjectCount });
				return;
			}
			progress.txtObjectScanned.Text = nObjectCount.ToString(); 
			

		}

		private void ScanningControl_ProgressMessage(string szMessage)
		{

			if (progress.lblStatus.InvokeRequired)
			{
				ProgressMessageDelegate del = new ProgressMessageDelegate( ScanningControl_ProgressMessage );
				progress.lblStatus.Invoke(del, new object[] { szMessage });
				return;
			}


			// Keeps the label short: a 100-character message is shown as its first 64 characters
			// plus "...", which is 67 characters.
			if (szMessage.Length > 64)
			{
				progress.lblStatus.Text = szMessage.Substring(0, 64) + "...";
			}
			else
			{
				progress.lblStatus.Text = szMessage;
			}
			progress.txtObjectScanned.Text = this.ScanningControl.CurrentScanObjectCount.ToString();
			// Duration makes the elapsed time non-negative even if the start time is later than
			// the current clock.
			ElapsedTime = System.DateTime.Now.Subtract(this.ScanningControl.ScanTimeStarted);
			progress.txtElapsedTime.Text = ElapsedTime.Duration().ToString(); 
			
			progress.Update();
			// Pumps the UI thread's pending messages so the dialog repaints between frequent
			// updates.
			Application.DoEvents();
		}

		#endregion

		private void progress_ScanFinished()
		{
			// Errors take precedence over warnings. Either a non-zero count or a matching job
			// status selects the branch, and the status is matched by comparing enum names as
			// strings.
			if ( (this.ScanningControl.ScanErrors > 0) || ( this.ScanningControl.ScanJobStatus.ToString() == ScanControl.ScanJobStatusValues.Errors.ToString()))
			{
                MessageBox.Show(this._owner, "Scaning has completed with Errors! Check the Scanning Logs for more information.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			else if ((this.ScanningControl.ScanWarnings > 0) || (this.ScanningControl.ScanJobStatus.ToString() == ScanControl.ScanJobStatusValues.Warnings.ToString()))
			{
                MessageBox.Show(this._owner, "Scaning has completed with Warnings! Check the Scanning Logs for more information.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else
			{
                MessageBox.Show(this._owner, "Scaning has completed!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}



		#region Delegates
		
		/// <summary>
		/// Signatures match the handlers they wrap, so each handler can pass itself to Invoke.
		/// ScanStarted and ScanFinished reuse the engine's own delegate types instead.
		/// </summary>
		private delegate void ObjectCountDelegate( int objectCount );
		private delegate void ProgressMessageDelegate( string message );
		private delegate void ProgressPercentDelegate(int percent);
		private delegate void ResetProgressDelegate(int max);
		private delegate void cRaiseErrorDelegate(string message, int number, string source);
		#endregion
	}
}
