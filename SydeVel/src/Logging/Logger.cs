/*
 * Writes exception details to daily text log files under the configured system log folder and
 * mirrors each entry to the Windows Application event log. A Logger is created with the name of
 * the place it reports from. WriteError uses that name as the file prefix, while WriteAuditLog
 * writes to a shared AuditLog file and includes the name as the location. Both rebuild the file
 * path from the current date on every call, so entries roll over to a new file each day. Both also
 * swallow file errors rather than letting logging throw.
 */
using System;
using System.Diagnostics;
using System.IO;
using SydeVel.ApplicationFramework;

namespace SydeVel.Logging
{
    public class Logger
    {
        /// <summary>
        /// The fields are set in the instance constructor, so each Logger keeps its own source.
        /// </summary>
        string CurrentLog;
        string ErrorHandlerSource;


        /// <summary>
        /// Every write method replaces CurrentLog before opening a file, so the path stored here is
        /// never the one the writers actually use.
        /// </summary>
        public Logger(string LogFrom)
        {
            ErrorHandlerSource = LogFrom;
            CurrentLog = SydeVel.ApplicationFramework.Configuration.ErrorLogsPath;
        }

        public void WriteError(Exception e)
        {
            try
            {
                CurrentLog = SydeVel.ApplicationFramework.Configuration.Settings.ConfiguredSystemLogPath + ErrorHandlerSource + "_" + DateTime.Now.Month + "_" + DateTime.Now.Day + "_" + DateTime.Now.Year + ".log";  
                string problem = string.Empty;
                // Open the log file for append and write the log
                using (StreamWriter eventLog = System.IO.File.AppendText(CurrentLog))
                {
                    // The check compares the exact runtime type name, so a subclass of
                    // DataAccessException takes the else branch. Both branches append the full
                    // ToString output, which includes the stack trace, and raise a Warning event
                    // entry.
                    if (e.GetType().ToString() == "SydeVel.DataAccess.DataAccessException")
                    {
                        problem += "\r\n" + e.ToString();
                        problem += "****************************************************************";
                        eventLog.WriteLine(DateTime.Now + "\t" + problem);
                        eventLog.WriteLine();
                        this.WriteToEventLog("SydeVel " + e.Source, e.Message, EventLogEntryType.Warning);
                    }
                    else
                    {
                        problem += "\r\n" + e.ToString();
                        problem += "****************************************************************";
                        eventLog.WriteLine(DateTime.Now + "\t" + problem);
                        eventLog.WriteLine();
                        this.WriteToEventLog("SydeVel " + e.Source, e.Message, EventLogEntryType.Warning);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// logType is the event-log level used when the file write succeeds. FailOption is the
        /// level for the fallback event entry written when opening or writing the file throws.
        /// </summary>
        public void WriteAuditLog(Exception e, EventLogEntryType logType, EventLogEntryType FailOption)
        {
            try
            {
                CurrentLog = SydeVel.ApplicationFramework.Configuration.Settings.ConfiguredSystemLogPath + "AuditLog_" + DateTime.Now.Month + "_" + DateTime.Now.Day + "_" + DateTime.Now.Year + ".log";  
                string problem = string.Empty;
                // Open the log file for append and write the log
                using (StreamWriter eventLog = System.IO.File.AppendText(CurrentLog))
                {
                    problem = "\r\nMessage Source: " + e.Source;
                    problem += "Location: " + ErrorHandlerSource + "\r\n";
                    problem += "Audit Message: " + e.Message + "\r\n\r\n";
                    problem += "****************************************************************";
                    eventLog.WriteLine(DateTime.Now + "\t" + problem);
                    eventLog.WriteLine();
                    this.WriteToEventLog("SydeVel " + e.Source, e.Message, logType);

                }
            }
            catch (Exception)
            {
                this.WriteToEventLog("SydeVel " + e.Source, e.Message, FailOption);
            }
        }
        public void WriteToEventLog(string Source, string Message, EventLogEntryType EntryType)
        {
            try
            {
                // WriteEntry needs the source registered first. Failures in registration or
                // writing are both ignored, so a caller never sees an exception from this method.
                if (!EventLog.SourceExists(Source))
                {
                    EventLog.CreateEventSource(Source, "Application");
                }
                EventLog.WriteEntry(Source, Message, EntryType);
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Matches the UnhandledExceptionEventHandler signature. A null ExceptionObject is skipped,
        /// and any other exception is written through WriteError.
        /// </summary>
        private void CriticalExceptionHandler(object sender, UnhandledExceptionEventArgs args)
        {
            Exception e = (Exception)args.ExceptionObject;
            if (e != null)
            {
                this.WriteError(e);
            }
        }
    }
}
