/*
 * Reads and writes the application's files: the encrypted connections configuration, the error
 * log, the scan logs, and cleanup of old scan logs. A config save goes from SaveConnectionsConfig
 * to WriteConfigFile to WriteFile. WriteFile marks the file System after writing, and
 * WriteConfigFile clears that mark before the next save. Error entries go from Write(long, ...)
 * through Write(string) to Write(path, line) and are appended as ASCII. GetLogDetail reads one
 * entry back. Every stream opens with FileShare.ReadWrite, so a log can be read while another
 * stream appends to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using SydeVel.ApplicationFramework;
using SydeVel.Logging;
using SydeVel.MetaModel.Extensions;

namespace SydeVel.IO
{
    /// <summary>
    /// File helpers for configuration files and logs.
    /// </summary>
    public class FileSystem
    {
        public FileSystem()
        {
        }

        /// <summary>
        /// Encrypts the connection strings and saves the connections configuration file.
        /// </summary>
        public static bool SaveConnectionsConfig()
        {
            try
            {
                // Encryption acts on the objects held by the wrapper, and that same wrapper is
                // serialized next, so the file gets whatever state EncryptConnectStrings leaves in
                // them.
                foreach (ConnectionObject connection in Configuration.ConnectionObjectsSerializableWrapper.ConnectionObjects)
                {
                    ExtensionMethods.EncryptConnectStrings(connection);
                }
                WriteConfigFile(Configuration.ConnectionsConfigPath, Serialization.Serialize(Configuration.ConnectionObjectsSerializableWrapper));
                return true;
            }
            catch (Exception ex)
            {
                // A failure in encryption, serialization or writing ends here: the error goes to a
                // logger named after this class, and the caller sees only false.
                Logger logger = new Logger(typeof(FileSystem).ToString());
                logger.WriteError(ex);
                return false;
            }
        }

        /// <summary>
        /// Reads all bytes of a file, allowing other writers.
        /// </summary>
        public static byte[] GetFileBytes(string path)
        {
            using (System.IO.FileStream stream = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
            {
                byte[] bytes = new byte[stream.Length];
                stream.Read(bytes, 0, bytes.Length);
                return bytes;
            }
        }

        /// <summary>
        /// Writes a configuration file below the application settings folder.
        /// </summary>
        public static void WriteConfigFile(string path, string data)
        {
            System.IO.DirectoryInfo settingsRoot = new System.IO.DirectoryInfo(Configuration.AppSettingsRootPath);
            if (!settingsRoot.Exists)
            {
                // Only the settings root is ensured here; WriteFile also creates the target's own
                // folder.
                System.IO.Directory.CreateDirectory(Configuration.AppSettingsRootPath);
            }

            System.IO.FileInfo file = new System.IO.FileInfo(path);
            if (file.Exists)
            {
                // Clears the System attribute that WriteFile set on the last save; on Windows,
                // FileMode.Create on an existing System file fails with access denied.
                System.IO.File.SetAttributes(path, System.IO.FileAttributes.Normal);
            }
            WriteFile(path, data);
        }

        private static void WriteFile(string path, string data)
        {
            string directory = System.IO.Path.GetDirectoryName(path);
            if (!System.IO.Directory.Exists(directory))
            {
                System.IO.Directory.CreateDirectory(directory);
            }

            // Encoded first: data that is null (a failed serialization) throws before Create
            // truncates the earlier content.
            byte[] bytes = Encoding.UTF8.GetBytes(data);
            using (System.IO.FileStream stream = new System.IO.FileStream(path, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite))
            {
                stream.Write(bytes, 0, bytes.Length);
            }
            System.IO.File.SetAttributes(path, System.IO.FileAttributes.System);
        }

        private static string GetFileString(string path)
        {
            byte[] bytes = GetFileBytes(path);
            // Decoded as ASCII to match the appenders; any byte above 127 comes back as '?'.
            return Encoding.ASCII.GetString(bytes);
        }

        /// <summary>
        /// Appends an error entry to the application error log.
        /// </summary>
        public static void Write(long lNum, string Description, string sForm)
        {
            Description = HttpUtility.UrlEncode(Description);
            // Example: Write(5, "Bad, input", "Main") appends 5,"Bad%2c+input,"Main","#<now>#\r\n.
            // URL-encoding turns the comma into %2c, so the description adds no fields. The
            // timestamp uses the current culture's DateTime format.
            Write(string.Concat(new object[] { lNum, ",\"", Description, ",\"", sForm, "\",\"#", DateTime.Now, "#\r\n" }));
        }

        public static void DeleteLog(string filepath)
        {
            // File.Delete does nothing when the file is absent, but throws if its folder is
            // missing.
            System.IO.File.Delete(filepath);
        }

        /// <summary>
        /// Appends a line to the application error log.
        /// </summary>
        public static void Write(string line)
        {
            string logPath = Configuration.Settings.ApplicationErrorLogPath;
            Write(logPath, line);
        }

        /// <summary>
        /// Appends a line to the given file.
        /// </summary>
        public static void Write(string path, string line)
        {
            // Append creates the file when it is absent; Encoding.ASCII writes any non-ASCII
            // character as '?'.
            using (System.IO.FileStream stream = new System.IO.FileStream(path, System.IO.FileMode.Append, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite))
            {
                byte[] bytes = Encoding.ASCII.GetBytes(line);
                stream.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>
        /// Formats one entry of the application error log for display.
        /// </summary>
        public static string GetLogDetail(int lineNumber)
        {
            string content = GetFileString(Configuration.Settings.ApplicationErrorLogPath);
            string[] lines = content.Split(new char[] { '\n' });
            // Splitting on '\n' leaves each entry's '\r', which Substring drops. lineNumber is
            // zero-based, and the empty piece after the final newline throws here.
            string[] fields = lines[lineNumber].Substring(0, lines[lineNumber].Length - 1).Split(new char[] { ',' });
            // Tracing the example entry: fields[3] is a quote then "#<now>#". Substring(1, ...)
            // strips the quote, then the # marks go. fields[1] decodes to "Bad, input" behind a
            // quote that Substring(1) drops, and fields[2] keeps its quotes. Result: Time: <now>,
            // Source: "Main", Return Code: 5, Message: Bad, input.
            return "Time: " + fields[3].Substring(1, fields[3].Length - 1).Replace("#", "")
                + "\r\nSource: " + fields[2]
                + "\r\nReturn Code: " + fields[0]
                + "\r\nMessage: " + HttpUtility.UrlDecode(fields[1]).Substring(1);
        }

        /// <summary>
        /// Appends a line to a scan log.
        /// </summary>
        public static void WriteScanLog(string path, string line)
        {
            using (System.IO.FileStream stream = new System.IO.FileStream(path, System.IO.FileMode.Append, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite))
            {
                byte[] bytes = Encoding.ASCII.GetBytes(line);
                stream.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>
        /// Deletes scan logs older than the configured retention period.
        /// </summary>
        public static void PurgeLogsbyRetentionSetting()
        {
            try
            {
                long LogRetention = Configuration.Settings.LogRetentionDays;
                // The folder is ScanLogs under the process's current working directory, not a
                // configured path; creating it lets GetFiles run on first use.
                System.IO.DirectoryInfo logFolder = new System.IO.DirectoryInfo(Environment.CurrentDirectory + "\\ScanLogs");
                if (!System.IO.Directory.Exists(logFolder.FullName))
                {
                    System.IO.Directory.CreateDirectory(logFolder.FullName);
                }

                // Example: with LogRetentionDays 30, a file created 31 days ago is deleted and one
                // created 29 days ago is kept. Only files directly in the folder are checked, by
                // creation time.
                IEnumerable<System.IO.FileInfo> expiredFiles = logFolder.GetFiles().Where(file => file.CreationTime <= DateTime.Now.AddDays(-LogRetention));
                if (expiredFiles.Count() > 0)
                {
                    foreach (System.IO.FileInfo file in expiredFiles)
                    {
                        file.Delete();
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure such as a file in use stops the loop there; later expired files stay
                // until the next purge.
                Logger logger = new Logger(typeof(FileSystem).ToString());
                logger.WriteError(ex);
            }
        }
    }
}
