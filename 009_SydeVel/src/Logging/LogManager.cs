using System;
using System.IO;
using SydeVel.ApplicationFramework.Configuration;

namespace SydeVel.Logging
{
    /// <summary>
    /// Handles the management of runtime error log entries to the system log files and Windows Event logs.
    /// </summary>
	public class LogManager
	{
		/// <summary>
		/// A synchronous update delegate that handles the recording of error log entries.
		/// </summary>
		public static CriticalErrorLogHandlerDelegate ErrorlogHandler 
					= new CriticalErrorLogHandlerDelegate(Critical_Error_Log_Handler);
        
        /// <summary>
        /// Asynchronous update delegate that handles the recording of error log entries.
        /// </summary>
        /// <param name="Sender"></param>
        /// <param name="e"></param>
        /// <param name="Source"></param>
        static void Critical_Error_Log_Handler(object Sender, Exception e, string Source)
        {
            try
            {
                // No separator is added, so the configured path must end with one. A null Sender
                // throws here. For example, month 3, day 7 gives Sender's full type name, then
                // "_3_7_", then the year.
                string CurrentLog = Settings.ConfiguredSystemLogPath + Sender.GetType() + "_" + DateTime.Now.Month.ToString() + "_" + DateTime.Now.Day.ToString() + "_" + DateTime.Now.Year.ToString() + ".log"; 

                using (StreamWriter w = File.AppendText(CurrentLog))
                {
                    
                    string sError;
                    // A null TargetSite throws here. Every failure ends in a debug message only.
                    sError = "Error Source: " + e.Source + "\r\nError Handler Location: " + Source + "\r\nError Origination: " + e.TargetSite.ToString() + "\r\nError Message: " + e.Message + "\r\n\r\n****************************************************************";
                    w.WriteLine(DateTime.Now + "\t" + sError);
                    w.WriteLine();
                }
            }
            catch (Exception x)
            {
                System.Diagnostics.Debug.WriteLine(x.Message);
            }
        }
    }
}
