/*
 * Builds a delegate that appends a critical-error entry to a daily log file in the configured
 * system log folder. The file is named after the sender's runtime type. Each call opens the file
 * for append, writes a timestamped block, and closes the file. The block holds the exception's
 * source, the handler location passed in, and the failing method and message. Failures while
 * building the path or writing the entry are swallowed.
 */
using System;
using System.IO;
using SydeVel.ApplicationFramework;
using SydeVel.API;
using SydeVel.Utilities;

namespace SydeVel.Logging
{
    public class LogManager
    {
        static void Critical_Error_Log_Handler(object Sender, Exception e, string Source)
        {
            if (Sender.GetType() == typeof(Repository))
            {
                Repository commandSender = (Repository)Sender;
            }
            else if (Sender.GetType() == typeof(Utility))
            {
                Utility objectSender = (Utility)Sender;
            }
            try
            {
                // The file name uses the sender's full type name, for example
                // "SydeVel.API.Repository_3_7_2024.log".
                string CriticalErrorLog = SydeVel.ApplicationFramework.Configuration.Settings.ConfiguredSystemLogPath + Sender.GetType() + "_" + DateTime.Now.Month + "_" + DateTime.Now.Day + "_" + DateTime.Now.Year + ".log";  
                // Open the log file for append and write the log
                using (StreamWriter eventLog = System.IO.File.AppendText(CriticalErrorLog))
                {
                    // TargetSite names the method that threw, while Source is the caller-supplied
                    // handler location. The closing row of asterisks separates one entry from the
                    // next in the shared daily file.
                    string problem = "Error Source: " + e.Source + "\r\n" +
                                  "Error Handler Location: " + Source + "\r\n" +
                                  "Error Origination: " + e.TargetSite.ToString() + "\r\n" +
                                  "Error Message: " + e.Message + "\r\n\r\n" +
                                  "****************************************************************";
                    eventLog.WriteLine(DateTime.Now + "\t" + problem);
                    eventLog.WriteLine();
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// The handler is private, so this public static delegate is how callers reach it. It is
        /// created once, when the class is first used.
        /// </summary>
        public static CriticalErrorLogHandlerDelegate ErrorlogHandler = new CriticalErrorLogHandlerDelegate(Critical_Error_Log_Handler);
    }
}
