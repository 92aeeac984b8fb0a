/*
 * Runs an IProgressExecutor's Execute on a worker thread through an asynchronous delegate call,
 * and shows a modal progress dialog only if the work has not finished within
 * MaximumTimeWithoutDialog milliseconds. Status events raised on the worker are cached and
 * marshalled to the UI thread with Invoke. The completion callback records any exception, sets
 * m_Finished and the wait event, and closes the dialog through FinishedPriv. Load and the callback
 * both take lock(this), so whichever runs second sees the other's flag, and the close path starts
 * at most once per run. Run blocks the caller until the work ends, then rethrows the executor's
 * exception.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Package.BrareRo
{
	/// <summary>
	/// Represents a form that execute a command and displays its execution progress.
	/// </summary>
	internal class ProgressDialog : System.Windows.Forms.Form
	{
		#region Fields

		const int WM_PAINT = 0x000F;

		System.ComponentModel.IContainer components;

		/// <summary>
		/// Set just before the executor starts; UpdatePriv measures elapsed work time from it to
		/// estimate the time left.
		/// </summary>
		DateTime m_StartExecutionTime;
		/// <summary>
		/// Set when the dialog loads; FinishedPriv keeps the dialog open until
		/// MinimumTimeDialogIsShown has passed since this moment.
		/// </summary>
		DateTime m_StartDialogTime;

		Exception m_ExecutorException = null;

		IProgressExecutor m_ProgressExecutor;

		/// <summary>
		/// Read and written on both the worker and UI threads, hence volatile; it is true only once
		/// Load has run before execution finished.
		/// </summary>
		volatile bool m_DialogLoaded = false;

		volatile bool m_Finished = false;
		/// <summary>
		/// Signalled by Finished and awaited by Run, so Run can return without ever showing the
		/// dialog.
		/// </summary>
		ManualResetEvent m_FinishedEvent;

		bool m_SingleExecution;
		/// <summary>
		/// The maximum time, in milliseconds, to wait before the progress dialog is shown.
		/// </summary>
		int m_MaximumTimeWithoutDialog = 2000;

		/// <summary>
		/// The minimum time, in milliseconds, to wait before the progress dialog is hided after the execution is finished.
		/// </summary>
		int m_MinimumTimeDialogIsShown = 1000;


		#region ProgressDialog
		System.Windows.Forms.Label labelTime;
		System.Windows.Forms.ProgressBar progressBar1;
		System.Windows.Forms.Label labelMessage;
		System.Windows.Forms.Button buttonCancel;
		System.Windows.Forms.Label labelImage;

		string m_ImageText = String.Empty;
		#endregion

		/// <summary>
		/// Remembers the dialog position between runs when m_SingleExecution is false.
		/// </summary>
		Point m_Location;

		/// <summary>
		/// Both fields are guarded by lock(pictureBox1) because Update writes them on the worker
		/// thread and Load reads them on the UI thread.
		/// </summary>
		object m_LastStatusSender = null;
		ProgressStatusEventArgs m_LastStatusArgs = null;

		#region ProgressDialog
		string m_ProgressText = "{0}% completed";
		string m_CancellingText = "Canceling execution";
		string m_StartedText = "Execution started";
		string m_CancelledText = "Execution cancelled";
		string m_AbortedText = "Execution aborted";
		string m_SucceededText = "Execution succeeded";
		Icon m_ProgressDialogIcon;
		Image m_Image;
		System.Windows.Forms.PictureBox pictureBox1;
		#endregion

		public event System.Windows.Forms.KeyEventHandler KeyF1;
		#endregion

		/// <summary>
		/// Sequential layout so the struct can be passed by ref to the user32 message functions
		/// below.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
		private struct MSG
		{
			public int hwnd;
			public int message;
			public int wParam;
			public int lParam;
			public int time;
			public int x;
			public int y;
		}

		#region Constructors / Dispose
		public ProgressDialog(bool singleExecution)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			m_SingleExecution = singleExecution;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressDialog));
			this.labelTime = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.labelMessage = new System.Windows.Forms.Label();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.labelImage = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// labelTime
			// 
			this.labelTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelTime.Location = new System.Drawing.Point(11, 194);
			this.labelTime.Name = "labelTime";
			this.labelTime.Size = new System.Drawing.Size(504, 20);
			this.labelTime.TabIndex = 8;
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(11, 155);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(504, 19);
			this.progressBar1.TabIndex = 7;
			// 
			// labelMessage
			// 
			this.labelMessage.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelMessage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelMessage.Location = new System.Drawing.Point(11, 78);
			this.labelMessage.Name = "labelMessage";
			this.labelMessage.Size = new System.Drawing.Size(504, 68);
			this.labelMessage.TabIndex = 6;
			this.labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(403, 223);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(112, 30);
			this.buttonCancel.TabIndex = 10;
			this.buttonCancel.Text = "&Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// labelImage
			// 
			this.labelImage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelImage.Location = new System.Drawing.Point(101, 29);
			this.labelImage.Name = "labelImage";
			this.labelImage.Size = new System.Drawing.Size(414, 39);
			this.labelImage.TabIndex = 11;
			this.labelImage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(14, 12);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(121, 46);
			this.pictureBox1.TabIndex = 12;
			this.pictureBox1.TabStop = false;
			// 
			// ProgressDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(536, 273);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.labelImage);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.labelTime);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.labelMessage);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProgressDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Deployment Progress";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.ProgressDialog_Closing);
			this.Load += new System.EventHandler(this.ProgressDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Runs on a thread-pool thread when Execute returns or throws. EndInvoke rethrows the
		/// executor's exception, which is kept for FinishedPriv and Run.
		/// </summary>
		private void Finished(IAsyncResult ar)
		{
			System.Windows.Forms.MethodInvoker d =
				(MethodInvoker) ((System.Runtime.Remoting.Messaging.AsyncResult) ar).AsyncDelegate;
			try
			{
				d.EndInvoke(ar);
			}
			catch (Exception e)
			{
				m_ExecutorException = e;
			}
			finally
			{
				lock (this)
				{
					m_Finished = true;
					m_FinishedEvent.Set();
					if (m_DialogLoaded)
					{
						// Invoke blocks this thread until FinishedPriv has run on the UI thread.
						// It is skipped when the dialog never loaded, because Load then starts
						// FinishedPriv itself.
						this.Invoke(new MethodInvoker(FinishedPriv));
					}
				}
			}
		}

		private void FinishedPriv()
		{
			// A null exception means success. The progress is forced to 100 so the bar and title
			// show completion.
			if (m_ExecutorException == null)
			{
				UpdatePriv(this, new ProgressStatusEventArgs(String.Empty, 100));
				this.Text = m_SucceededText;
			}
			else if (m_ExecutorException is ProgressCancelException)
			{
				this.Text = m_CancelledText;
			} 
			else 
			{
				this.Text = m_AbortedText;
			}
			this.buttonCancel.Enabled = false;

			if (m_DialogLoaded)
			{
				int checkInterval = 100;
				while (true)
				{
					// Milliseconds still owed to the minimum display time. For example, with 1000
					// ms and the dialog shown 850 ms ago this gives 150. Since 150 - 100 > 0, the
					// loop pumps and sleeps once more, then breaks.
					int remainingTimeWithDialogLoaded = (int) ((new TimeSpan(m_MinimumTimeDialogIsShown * TimeSpan.TicksPerMillisecond) - (DateTime.Now - m_StartDialogTime)).Ticks / TimeSpan.TicksPerMillisecond);
					if ((remainingTimeWithDialogLoaded - checkInterval) <= 0)
					{
						break;
					}
					// Pumps queued messages so the dialog keeps repainting and responding while
					// this UI-thread loop sleeps.
					this.ProcessAllMessages();
					System.Threading.Thread.Sleep(checkInterval);
				}
			}
			// Closing succeeds here because m_Finished is already true, so ProgressDialog_Closing
			// does not cancel it.
			this.Close();
		}

		public int MaximumTimeWithoutDialog
		{
			get {return m_MaximumTimeWithoutDialog;}
			set {m_MaximumTimeWithoutDialog = value;}
		}

		public int MinimumTimeDialogIsShown
		{
			get {return m_MinimumTimeDialogIsShown;}
			set {m_MinimumTimeDialogIsShown = value;}
		}

		public string ProgressText
		{
			get {return m_ProgressText;}
			set {m_ProgressText = value;}
		}

		public string CancellingText
		{
			get {return m_CancellingText;}
			set {m_CancellingText = value;}
		}

		public string StartedText
		{
			get {return m_StartedText;}
			set {m_StartedText = value;}
		}

		public string CancelledText
		{
			get {return m_CancelledText;}
			set {m_CancelledText = value;}
		}

		public string AbortedText
		{
			get {return m_AbortedText;}
			set {m_AbortedText = value;}
		}

		public string SucceededText
		{
			get {return m_SucceededText;}
			set {m_SucceededText = value;}
		}

		public string ImageText
		{
			get {return m_ImageText;}
			set {m_ImageText = value;}
		}

		public Exception ExecutorException 
		{
			get {return m_ExecutorException;}
		}

		public Image Image
		{
			get {return m_Image;}
			set {m_Image = value;}
		}

		public Icon ProgressDialogIcon
		{
			get {return m_ProgressDialogIcon;}
			set {m_ProgressDialogIcon = value;}
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			this.Cancel();
		}

		private void Cancel()
		{
			Cursor.Current = Cursors.WaitCursor;
			// Only asks the executor to stop; the dialog stays open until Finished reports that
			// Execute has returned.
			m_ProgressExecutor.CancelExecution();
			this.Text = m_CancellingText;
			this.buttonCancel.Enabled = false;
		}

		/// <summary>
		/// While execution is running, closing the window becomes a cancel request and the close is
		/// refused.
		/// </summary>
		private void ProgressDialog_Closing(object sender, CancelEventArgs e)
		{
			if (!IsExecutionFinished())
			{
				this.Cancel();
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Update the progress messages.
		/// </summary>

		private void Update(object sender, ProgressStatusEventArgs e)
		{
			// Only updates carrying a non-empty message are cached, so Load can replay the latest
			// one. Percentage-only updates arriving before load are dropped.
			if (e!= null && e.Message != null && e.Message != String.Empty)
			{
				lock (pictureBox1)
				{
					m_LastStatusSender = sender;
					m_LastStatusArgs = e;
				}
			}

			if (m_DialogLoaded)
			{
				// Invoke runs UpdatePriv on the UI thread and blocks the worker until it is done.
				this.Invoke(new ProgressStatusEventHandler(UpdatePriv), new object[]{sender, e});
			}
		}

		/// <summary>
		/// Update the progress messages.
		/// </summary>
		private void UpdatePriv(object sender, ProgressStatusEventArgs e)
		{
			// Percentage values outside 1..100, including the default -1, leave the title, bar and
			// estimate unchanged.
			if (!this.Enabled) return;

			string message = e.Message;
			int percentage = e.Percentage;

			if (message != null) 
			{
				this.labelMessage.Text = message;
			}

			if (percentage > 0 &&
				percentage <= 100)
			{
				// Update percentage
				this.Text = String.Format(m_ProgressText, percentage);
				this.progressBar1.Value = percentage;

				// Estimate finish time
				long diffNow = (DateTime.Now - m_StartExecutionTime).Ticks;

				// Remaining ticks, scaled linearly from the elapsed ticks. For example, 25% done
				// after 30 s gives 75 * 30 / 25 = 90 s left.
				long Estimated = (100 - (long) (percentage)) * diffNow / (long) (percentage); 

				// Adjust rounding.
				TimeSpan span = new TimeSpan (Estimated + 10 ^ 7);
				this.labelTime.Text = String.Format(
					"Estimated time left {0:D2}:{1:D2}:{2:D2}",
					span.Hours,
					span.Minutes,
					span.Seconds);
			}
		}

		private bool IsExecutionFinished()
		{
			return m_Finished;
		}

		private void ProgressDialog_Load(object sender, System.EventArgs e)
		{
			lock (this)
			{
				// Execution ended before the form loaded, so m_DialogLoaded stays false and
				// FinishedPriv is queued to close the form.
				if (IsExecutionFinished())
				{
					// Execution is finished just hide Dialog!
					this.BeginInvoke(new MethodInvoker(this.FinishedPriv));
				}
				else
				{
					m_DialogLoaded = true;
					m_StartDialogTime = DateTime.Now;
				}
			}

			if (m_DialogLoaded)
			{
				this.Text = this.m_StartedText;
				this.labelImage.Text = this.m_ImageText;
				this.labelMessage.Text = String.Empty;
				this.labelTime.Text = String.Empty;
				this.progressBar1.Value = 0;

				if (m_ProgressDialogIcon != null)
				{
					this.Icon  = m_ProgressDialogIcon;
				}

				if (m_Image != null)
				{
					this.pictureBox1.Image = m_Image;
				}
						
				lock (pictureBox1)
				{
					if (m_LastStatusArgs != null)
					{
						// Replays the last status received before the dialog existed.
						UpdatePriv(m_LastStatusSender, m_LastStatusArgs);
					}
				}

				this.BeginInvoke(new MethodInvoker(this.Refresh));
			}
		}


		/// <summary>
		/// Run the executor
		/// </summary>
		public void Run(
			IProgressExecutor executor)
		{
			// Initializes

			m_ProgressExecutor = executor;

			// Resets per-run state, because one instance can be run repeatedly when
			// m_SingleExecution is false.
			m_DialogLoaded = false;
			m_Finished = false;
			m_ExecutorException = null;
			m_LastStatusSender = null;
			m_LastStatusArgs = null;

			this.buttonCancel.Enabled = true;

			m_FinishedEvent = new ManualResetEvent(false);

			// Subscribed before execution starts so no status is missed; it is removed again after
			// the wait and dialog are over.
			m_ProgressExecutor.Status += new ProgressStatusEventHandler(this.Update);
			
			// Execute.

			System.Windows.Forms.MethodInvoker toInvoke = new MethodInvoker(m_ProgressExecutor.Execute);
			AsyncCallback callback = new AsyncCallback(this.Finished);
			m_StartExecutionTime = DateTime.Now;

			toInvoke.BeginInvoke(
				callback,
				null);

			// Waits until the execution is finished or the maximun time has elapsed

			Cursor previousCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			// Lets pending paints of the caller's windows through before this thread blocks on the
			// wait.
			ProcessPaintMessages();
			m_FinishedEvent.WaitOne(this.m_MaximumTimeWithoutDialog, false);
			Cursor.Current = previousCursor;

			if (!this.IsExecutionFinished())
			{
				if (this.m_SingleExecution)
				{
					this.ShowInTaskbar = true;
					this.ShowDialog();
				}
				else
				{
					// The window is not visible until the execution
					// has been finished successful. Its necesssary to restore the
					// last location.
					this.Visible = false;
					// Recreating the handle lets ShowDialog be called again on the hidden form.
					// The saved location is restored before it is shown.
					this.RecreateHandle();
					this.Location = m_Location;
					this.ShowDialog();
					// From the second run on, the form opens at the position remembered in
					// m_Location instead of centering.
					this.StartPosition = FormStartPosition.Manual;
					m_Location = this.Location;
					if (this.m_ExecutorException == null)
					{
						this.Visible = true;
					}
					else 
					{
						this.Visible = false;
					}
				}
				ProcessPaintMessages();
			}

			if (m_ProgressExecutor != null)
			{
				m_ProgressExecutor.Status -= new ProgressStatusEventHandler(this.Update);
			}

			if (m_ExecutorException != null)
			{
				// Surfaces a failure or cancellation of the executor to the caller of Run.
				throw m_ExecutorException;
			}
		}

		[DllImport("user32.dll")]
		static extern bool PeekMessage(
			ref MSG lpMsg,
			int hWnd,
			int wMsgFilterMin,
			int wMsgFilterMax,
			int wRemoveMsg);
		[DllImport("user32.dll")]
		static extern bool TranslateMessage(
			ref MSG lpMsg);
		[DllImport("user32.dll")]
		static extern bool DispatchMessage(
			ref MSG lpMsg);


		protected override bool ProcessDialogKey(Keys keyData)
		{
			// F1 is offered to KeyF1 subscribers first; the key is consumed only if a handler sets
			// Handled.
			if (keyData == Keys.F1 &&
				KeyF1 != null)
			{
				KeyEventArgs ke = new KeyEventArgs(keyData);
				KeyF1(this, ke);
				if (ke.Handled)
				{
					return true;
				}
			}
			return base.ProcessDialogKey (keyData);
		}

		/// <summary>
		/// Allow the dialog to update the messages. For example maximized it or
		/// show the progress situation.
		/// </summary>
		private void ProcessPaintMessages()
		{
			MSG msg = new MSG();
			// Window handle 0 with both filters set to WM_PAINT removes (flag 1) and dispatches
			// only paint messages for this thread's windows.
			while(PeekMessage(ref msg, 0, WM_PAINT, WM_PAINT, 1))
			{
				TranslateMessage(ref msg);
				DispatchMessage(ref msg);
			}
		}

		/// <summary>
		/// Allow the dialog to update the messages. For example maximized it or
		/// show the progress situation.
		/// </summary>
		private void ProcessAllMessages()
		{
			MSG msg = new MSG();
			// Filters 0 and 0 match every message, so input and timers for this thread are handled
			// too.
			while(PeekMessage(ref msg, 0, 0, 0, 1))
			{
				TranslateMessage(ref msg);
				DispatchMessage(ref msg);
			}
		}
	}
}
