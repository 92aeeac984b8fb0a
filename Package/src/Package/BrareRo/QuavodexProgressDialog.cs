/*
 * Defines the status event contract between a long-running executor and ProgressDialog, plus the
 * exception an executor uses to signal cancellation.
 */
using System;

namespace Package.BrareRo
{
	internal delegate void ProgressStatusEventHandler(
		object sender,
		ProgressStatusEventArgs e);

	internal class ProgressStatusEventArgs : System.EventArgs
	{
		private string m_Message;
		/// <summary>
		/// -1 marks "no percentage"; ProgressDialog acts only on values from 1 to 100.
		/// </summary>
		private int m_Percentage = -1;

		public ProgressStatusEventArgs(string message)
		{
			m_Message = message;
		}

		public ProgressStatusEventArgs(int percentage)
		{
			m_Percentage = percentage;
		}

		public ProgressStatusEventArgs(
			string message,
			int percentage)
		{
			m_Percentage = percentage;
			m_Message = message;
		}

		public string Message
		{
			get {return m_Message;}
		}

		public int Percentage
		{
			get {return m_Percentage;}
		}
	}

	/// <summary>
	/// ProgressDialog tells this type apart from other exceptions to show its cancelled title
	/// instead of the aborted one.
	/// </summary>
	internal class ProgressCancelException : System.ApplicationException
	{
		public ProgressCancelException() : base()
		{
		}

		public ProgressCancelException(string message) : base (message)
		{
		}

		public ProgressCancelException(
			string message,
			Exception innerException) : base (
				message,
				innerException)
		{
		}
	}

	/// <summary>
	/// Execute runs on a worker thread and may raise Status there. CancelExecution is called from
	/// the UI thread while Execute is still running.
	/// </summary>
	internal interface IProgressExecutor
	{
		event ProgressStatusEventHandler Status;
		void CancelExecution();
		void Execute();
	}
}
