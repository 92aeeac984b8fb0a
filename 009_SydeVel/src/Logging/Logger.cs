/*
 * Writes exceptions to a log file and then to the Windows Application event log. The constructor
 * fixes the file path once from the caller's label and the current date; WriteError formats the
 * entry, takes details from the inner exception for one type, and passes a short message to
 * WriteToEventLog.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace SydeVel.Logging
{
   /// <summary>
   /// Handles the recording of runtime exceptions to the system log files and Windows Event logs.
   /// </summary>
   public class Logger
	{
        /// <summary>
        /// Both fields belong to each instance, so every Logger writes with its own path and
        /// source.
        /// </summary>
        private string CurrentLog;
        private string ErrorHandlerSource;

        public Logger(string LogFrom)
        {
            ErrorHandlerSource = LogFrom;
            // The date is month, day and year without zero padding, read only here, so an instance
            // keeps its first day's file past midnight.
            CurrentLog = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles) + "\\ErrorLogs" + LogFrom + "_" + DateTime.Now.Month.ToString() + "_" + DateTime.Now.Day.ToString() + "_" + DateTime.Now.Year.ToString() + ".log";
        }

        public void WriteError(Exception e)
        {    

            try
            {
                using (StreamWriter w = File.AppendText(CurrentLog))
                {
                    // Compares full type names as strings, so only that exact type takes this
                    // branch and reports the inner exception's source, origin and stack trace.
                    if (e.GetType().ToString() == "SydeVel.DataAccess.DataAccessException")
                    {
                        string Message = "\r\nError Source: " +  e.InnerException.Source + "\r\nError Handler Location: " + ErrorHandlerSource + "\r\nError Origination: " + e.InnerException.TargetSite.ToString() + "\r\nError Message: " + e.Message + "\r\n\r\nError Inner Exception: " + e.InnerException + "\r\nError Inner Exception: " + e.InnerException.Message + "\r\nError Stack Trace: " + e.InnerException.StackTrace + "\r\n****************************************************************";
                        w.WriteLine(DateTime.Now + "\t" + Message);
                        w.WriteLine();
                        WriteToEventLog("SydeVel." + e.Source, e.Message, EventLogEntryType.Warning);
                    }
                    else 
                    {
                        string Message = "\r\nError Source: " + e.Source + "\r\nError Handler Location: " + ErrorHandlerSource + "\r\nError Origination: " + e.TargetSite.ToString() + "\r\nError Message: " + e.Message + "\r\n\r\nError Inner Exception: " + e.InnerException + "\r\nError Stack Trace: " + e.StackTrace + "\r\n****************************************************************";
                        w.WriteLine(DateTime.Now + "\t" + Message);
                        w.WriteLine();
                        WriteToEventLog("SydeVel." + e.Source, e.Message, EventLogEntryType.Warning);
                    }
                }
            }
            catch (Exception x)
            {
                // Any failure opening the file or building a message lands here, so WriteError
                // does not throw and writes nothing to the event log.
                Debug.WriteLine(x.Message);
            }
        }

        public void WriteToEventLog(string Source, string Message, EventLogEntryType EntryType)
        {
            try
            {
                // A missing source is first registered under the Application log; that can fail,
                // for example without administrative rights, and the catch absorbs it.
                if (!EventLog.SourceExists(Source))
                {
                    System.Diagnostics.EventLog.CreateEventSource(Source, "Application");
                }
                
                System.Diagnostics.EventLog.WriteEntry(Source, Message, EntryType);

            }
            catch (Exception x)
            {
                Debug.WriteLine(x.Message);
            }
        }

        void CriticalExceptionHandler(object sender, UnhandledExceptionEventArgs args)
        {
            // The cast assumes the unhandled object is an Exception; a null one is skipped.
            Exception e = (Exception)args.ExceptionObject;
            if (e != null)
                WriteError(e);
        }
    }
}
