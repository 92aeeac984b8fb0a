/*
 * Installs scanner adapters delivered as a cabinet file. RegisterAdapterFromCab unpacks the cab
 * into a target folder, moves its top-level dlls into a Classic subfolder, unpacks any nested cabs
 * into subfolders named after them, and turns each .inf file into a Scanners table row. It then
 * writes a Register.cmd script of regsvr32 calls for the Classic dlls, launches it elevated, and
 * reports the outcome through the AdapterRegistered event. RegisterCOMAdapterDll runs the same
 * script-and-elevate step for a single dll, and cab handling goes through the
 * Microsoft.Deployment.Compression.Cab library.
 */
using System;
using System.IO;
using Microsoft.Deployment.Compression.Cab;
using System.Reflection;
using System.Data;
using SydeVel.API;
using System.Diagnostics;
using System.Security.Principal;

namespace SydeVel.ScanEngine
{
    /// <summary>
    /// Summary description for AdapterRegistration.
    /// </summary>
    public class AdapterRegistration
    {
        // create a delegate for reporting status
        public delegate void AdapterRegistrationMessage(string Message);
        // create the event AdapterRegistered
        public event AdapterRegistrationMessage AdapterRegistered;
       

        /// <summary>
        /// When this finishes, dlls sit under Classic and nested cab contents sit under folders
        /// named after each cab, and the event is raised once with the result.
        /// </summary>
        public void RegisterAdapterFromCab(string cabFile, string targetFolder)
        {
            UnpackCabFiles(cabFile, targetFolder);

            string subFolder = string.Empty;

            DirectoryInfo directory = Directory.CreateDirectory(targetFolder);
            // Dlls are gathered in Classic so RegisterDlls can register every dll from one folder.
            DirectoryInfo directory1 = Directory.CreateDirectory(targetFolder + @"\Classic");
  
            // This lists top-level files only and is taken before anything moves, and both loops
            // below walk this same array. Files unpacked from nested cabs into subfolders are
            // therefore never seen by either loop.
            string[] files = Directory.GetFiles(targetFolder);
            foreach (string fileFullName in files)
            {
                string name = directory1.FullName + @"\" + Path.GetFileName(fileFullName);
                if (Path.GetExtension(fileFullName) == ".dll") // only target dlls 
                {
                    if (File.Exists(name))
                    {
                        File.Delete(name);      // just in case it's already there
                    }
                    File.Move(fileFullName, name);
                }

                if (Path.GetExtension(fileFullName) == ".cab") // only target cabs
                {
                    // A nested cab such as Foo.cab is unpacked into targetFolder\Foo and then
                    // removed.
                    subFolder = Path.GetFileNameWithoutExtension(fileFullName);
                    UnpackCabFiles(fileFullName, targetFolder + @"\" + subFolder);
                    File.Delete(fileFullName);
                }
            }

            // Each .inf becomes a Scanners row pointing at the target folder and is then deleted.
            // The first loop neither moves nor unpacks .inf files, so their paths in the array are
            // still valid here.
            foreach (string fileName in files)
            {
                if (Path.GetExtension(fileName) == ".inf") // only target inf
                {
                    UpdateScannersTable(fileName, directory.FullName);
                    File.Delete(fileName);
                }
            }

            // True here means the script was launched, not that regsvr32 finished, because the
            // script is not awaited.
            if ( RegisterDlls(directory1) == true )
            {
                if (AdapterRegistered != null)
                    AdapterRegistered("Adapters registered successfully!");
            }

            else 
            {
                AdapterRegistered("Adapters Dll Registration process failed. You may not have permissions to perform this action.\r\n                 Open a Command Prompt with elevated Administrator permissions and run this command \\r\\n");
            }
        }


        /// <summary>
        /// Only the first line of the .inf is read, and an empty file leaves infText null so Split
        /// throws. The line needs at least nine semicolon-separated fields, or reading parts[8]
        /// throws IndexOutOfRangeException. Fields 0 to 6 fill ScannerType through ScannerClass in
        /// order, field 7 is a file name and field 8 an assembly folder name.
        /// </summary>
        private void UpdateScannersTable(string infFile, string targetFolder)
        {
            bool bCheckKey = true;
            string infText = string.Empty;
            string assembly = string.Empty;
            string adapterPath = string.Empty;
            string query = string.Empty;

            using (StreamReader reader = new StreamReader(infFile))
            {
                infText = reader.ReadLine();
            }

            char[] delim = { ';' };
            string[] parts = infText.Split(delim);

            if (!string.IsNullOrEmpty(parts[8])) // if an assembly is given
            {
                assembly = parts[8];
                // For example, targetFolder C:\Adapters, parts[8] Foo and parts[7] Foo.dll give
                // C:\Adapters\Foo\Foo.dll. An empty parts[8] leaves both Assembly and AssemblyPath
                // empty.
                adapterPath = targetFolder + @"\" + parts[8] + @"\" + parts[7];
            }

            // A row is written only when the key check passes. The check compares field 5, which
            // is also stored as Checksum, against the scanner type joined directly to the machine
            // name, so type ABC on machine PC1 gives ABCPC1. A failed check skips silently.
            if (SydeVel.Classic.KeyManagement.IsAdapterKeyOk(parts[5], parts[0].ToString() + Environment.MachineName.ToString()))
            {
                if (bCheckKey)
                {
                    Repository repository = new Repository();

                    query = string.Format("Select * from Scanners where ScannerType='{0}' AND MachineName='{1}'", EscapeSql(parts[0]), EscapeSql(Environment.MachineName));
                    DataSet ds = repository.DbManager.ExecuteDataSet(CommandType.Text, query);

                    // Registration is per scanner type and machine, so running again for the same
                    // pair leaves the existing row untouched.
                    if (ds.Tables[0].Rows.Count > 0) // scanner already registered for this machine
                    {
                        return;
                    }

                    // Serogate takes the repository's next key and WizardTab is always 1. Text
                    // values are quote-escaped before being placed inside the literals.
                    query = string.Format(@"INSERT INTO Scanners (Serogate,ScannerType,ScannerDescription,ScannerVersion,EngineBuildVersion,ProgID,
                    Checksum,ScannerClass,MachineName,WizardTab,Assembly,AssemblyPath) 
                     VALUES({0},'{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}',{9},'{10}','{11}')",
                    repository.GetNextKey,
                    EscapeSql(parts[0]), EscapeSql(parts[1]), EscapeSql(parts[2]), EscapeSql(parts[3]), EscapeSql(parts[4]),
                    EscapeSql(parts[5]), EscapeSql(parts[6]), EscapeSql(Environment.MachineName), 1, EscapeSql(assembly), EscapeSql(adapterPath));

                    repository.DbManager.ExecuteNonQuery(CommandType.Text, query);
                }
            }
        }

        /// <summary>
        /// Doubles single quotes so a value stays inside its SQL string literal, so it's becomes
        /// it''s. Null stays null, and string.Format then inserts nothing.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }



        /// <summary>
        /// Writes one regsvr32 /s line per dll in the folder into a Register.cmd there, then starts
        /// that script through the shell with the runas verb, which asks for elevation.
        /// Register.cmd itself is left out by the .dll filter.
        /// </summary>
        private bool RegisterDlls(DirectoryInfo directory)
        {
            bool result = false;
            string cmdFile = directory.FullName + @"\Register.cmd";
            if (File.Exists(cmdFile))
            {
                File.Delete( cmdFile);      // just in case it's already there
            }

            FileStream fileStream = File.Create(cmdFile);
            StreamWriter streamWriter = new StreamWriter(fileStream);

         
            FileInfo[] files = directory.GetFiles();
            foreach( FileInfo file in files)
            {
                    if (Path.GetExtension(file.FullName) == ".dll") 
                    {
                        streamWriter.WriteLine(string.Format("regsvr32.exe /s \"{0}\"",file.FullName));

                    }
                  
            }
            streamWriter.Flush();
            streamWriter.Close();


            // create ProcessStartInfo object giving the required infos
            // to start the process ..
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.WorkingDirectory = directory.FullName;
            startInfo.Verb = "runas"; 
            startInfo.FileName = directory.FullName + @"\Register.cmd" ;
           
            
            startInfo.CreateNoWindow = true;
            // The runas verb only takes effect when the shell is used to start the process.
            startInfo.UseShellExecute = true;

            try
            {
                // start the process
                Process.Start(startInfo);
                // This is set as soon as the process starts, and its exit code is never read.
                result = true;
            }
            catch (Exception ex)
            {
                result = false;
                // A start failure, such as a declined elevation prompt, is rethrown as a plain
                // Exception carrying only the original message.
                throw new Exception( ex.Message);
            }

            return result;

      }



        /// <summary>
        /// Follows the same script-and-elevate flow as RegisterDlls for one dll, writing
        /// Register.cmd beside it. It returns true once the script has started and rethrows
        /// failures as a plain Exception with the original message.
        /// </summary>
        public bool RegisterCOMAdapterDll(string path)
        {
            bool result = false;
            string cmdFile = Path.GetDirectoryName(path) + @"\Register.cmd";
            if (File.Exists(cmdFile))
            {
                File.Delete(cmdFile);      // just in case it's already there
            }

            try
            {


                FileStream fileStream = File.Create(cmdFile);
                StreamWriter streamWriter = new StreamWriter(fileStream);
                if (File.Exists(path))
                {
                    // Uses the full path, so it does not depend on the working directory.
                    // A missing dll produces an empty script.
                    streamWriter.WriteLine(string.Format("regsvr32.exe /s \"{0}\"", Path.GetFullPath(path)));
                }
                streamWriter.Flush();
                streamWriter.Close();


                // create ProcessStartInfo object giving the required infos
                // to start the process ..
                ProcessStartInfo startInfo = new ProcessStartInfo()
                {
                    WorkingDirectory = Path.GetDirectoryName(path),
                    Verb = "runas",
                    FileName = Path.GetDirectoryName(path) + @"\Register.cmd",

                    CreateNoWindow = true,
                    UseShellExecute = true
                };


                // start the process
                Process.Start(startInfo);
                result = true;

            }

            catch (Exception ex)
            {
                result = false;
                throw new Exception(ex.Message);
            }

           

            return result;
        }

        /// <summary>
        /// Packs the listed files into the cab at targetPath, then packs the contents of subFolder,
        /// subdirectories included, at maximum compression through the same CabInfo. Errors arrive
        /// only as library exceptions, so it returns true whenever it finishes.
        /// </summary>
        static bool CreateCabFile(string targetPath, string subFolder, System.Collections.Generic.List<string> filesToArchive)
        {
            CabInfo Target = new CabInfo(targetPath);
           
            Target.PackFiles(null, filesToArchive, null);
            Target.Pack(subFolder,true, Microsoft.Deployment.Compression.CompressionLevel.Max, null);
            return true;

        }

        /// <summary>
        /// Extracts every file in the cab into targetFolder. Like CreateCabFile, it returns true
        /// whenever no exception is thrown.
        /// </summary>
        static bool UnpackCabFiles(string CabFile, string targetFolder)
        {
            CabInfo Target = new CabInfo(CabFile);
            Target.Unpack(targetFolder);
            return true;
        }
    }
}
