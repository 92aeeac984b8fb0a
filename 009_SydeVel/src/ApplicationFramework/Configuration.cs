using System;
using System.Linq;
using System.Text;

using System.IO;
using System.Xml.Serialization;           // allows serialization into xml sub format
using System.Xml;
using System.Data;
using System.Data.OleDb;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Microsoft.Data;
using Microsoft.Data.ConnectionUI;

using SydeVel.Utilities;
using SydeVel.Security;          // enables encryption of connection strings
using SydeVel.Logging;
using SydeVel.ScanEngine;
using SydeVel.IO;
using SydeVel.ApplicationFramework; // enables configuration file support (loads config xml to and from singleton object static class


namespace SydeVel.ApplicationFramework
{
    /// <summary>
    /// This class was converted from static as some of the Static Methods or invocations to the members of this class were
    /// crashing the ZalreDex.interop.exe wrapper code... the detailed reason why was never figured out and a work around was
    /// made for this purpose non-static.
    /// </summary>
    [ComVisible(false)]
    public class Configuration
    {
        /// <summary>
        /// Populated by LoadConfig. It is never null after the static constructor, because a failed
        /// load leaves a new ILConfiguration in its place.
        /// </summary>
        public static ILConfiguration Settings;

        /// <summary>
        /// XmlArray attributes on a static member have no effect, since the XML serializer skips
        /// statics.
        /// </summary>
        [XmlArrayItem("ConnectionObject", typeof(ConnectionObject))]
        [XmlArray("ConnectionObjectsSerializationWrapper")]
        [XmlArrayItem("ConnectionObjects", typeof(ConnectionObjects))]
        public static ConnectionObjectsSerializationWrapper ConnectionObjectsSerializableWrapper;

        private static Logger ErrorLogger = new Logger(typeof(Configuration).ToString());

        public static string caption
        {
            get { return "SydeVel Metadata Integration Framework"; }
        }

        public static string version
        {
            get { return "2013 V5.0"; }
        }

        public static string AppSettingsRootPath
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles) + "\\SydeVel"; }
        }

        public static string ConfigPath
        {
            get { return AppSettingsRootPath + "\\Config.xml"; }
        }

        public static string ConnectionsConfigPath
        {
            get { return AppSettingsRootPath + "\\Connections.xml"; }
        }

        public static string ScannerConfigPath
        {
            get { return AppSettingsRootPath + "\\Scanners.xml"; }
        }

        public static string ErrorLogsPath
        {
            get
            {
                return AppSettingsRootPath + "\\ErrorLogs";
            }
        }

        private static string _SystemLogsPath;
        public static string SystemLogsPath
        {
            get { return _SystemLogsPath; }
            set { _SystemLogsPath = value; }
        }
        private static string _DebugLogsPath;
        public static string DebugLogsPath
        {
            get { return _DebugLogsPath; }
            set { _DebugLogsPath = value; }
        }

        private static ScanEngine.Scanners _scanners;
        public static ScanEngine.Scanners scanners
        {
            get { return _scanners; }
            set { _scanners = value; }
        }

        private static ConnectionObjects _ConnectionObjects;
        [XmlArray("ConnectionObjects")]
        [XmlArrayItem("ConnectionObject", typeof(ConnectionObject))]
        public static ConnectionObjects ConnectionObjects
        {
            get { return _ConnectionObjects; }
            set { _ConnectionObjects = value; }
        }

        private static bool _configLoaded;
        private static bool configLoaded
        {
            get { return _configLoaded; }
            set { _configLoaded = value; }
        }

        private static bool _bUseXMLConnectionsConfiguration;
        public static bool UseXMLConnectionsConfiguration
        {
            get { return _bUseXMLConnectionsConfiguration; }
            set { _bUseXMLConnectionsConfiguration = value; }
        }

        /// <summary>
        /// The order matters. The connection collections must exist before Load, because Load
        /// passes the wrapper by ref and deserializes into it. Settings must be set by Load before
        /// CreateFolders reads its paths.
        /// </summary>
        static Configuration()
        {
            _bUseXMLConnectionsConfiguration = false;
            // The trailing separator is kept, and these values are copied into the default
            // Settings on first run.
            SystemLogsPath = AppSettingsRootPath + "\\ErrorLogs\\";
            DebugLogsPath = AppSettingsRootPath + "\\DebugLogs\\";
            ConnectionObjects = new ConnectionObjects();
            ConnectionObjectsSerializableWrapper = new ConnectionObjectsSerializationWrapper();
            ConnectionObjectsSerializableWrapper.ConnectionObjects = new ConnectionObjects();
            Load();
            CreateFolders();
        }


        /// <summary>
        /// Uses the configured paths from Settings, not the computed defaults. A failure is logged
        /// and not rethrown, so startup carries on without the folders.
        /// </summary>
        private static void CreateFolders()
        {
            try
            {
                if (!Directory.Exists(Settings.ConfiguredAppSettingsRootPath))
                    Directory.CreateDirectory(Settings.ConfiguredAppSettingsRootPath);

                if (!Directory.Exists(Settings.ConfiguredDebugLogPath))
                    Directory.CreateDirectory(Settings.ConfiguredDebugLogPath);

                if (!Directory.Exists(Settings.ConfiguredSystemLogPath))
                    Directory.CreateDirectory(Settings.ConfiguredSystemLogPath);
            }
            catch (Exception ex)
            {
                ErrorLogger.WriteError(ex);
            }
        }

        /// <summary>
        /// Loads the connections and the configuration, writing a default configuration when none can be loaded
        /// </summary>
        /// <returns></returns>
        public static bool Load()
        {
            // A missing or bad Connections.xml only returns false here. The default-writing path
            // below is triggered by Config.xml alone.
            LoadConnectionsConfig(ref Configuration.ConnectionObjectsSerializableWrapper, ConnectionsConfigPath);

            if (LoadConfig())
            { return true; }
            else
            {
                // Populate the default values
                Settings.Address = "Not Indicated";
                Settings.City = "Not Indicated";
                Settings.CompanyName = "(c)SydeVel Corporation";
                Settings.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + "\\ZalreDex.mdb;Persist Security Info=False";
                // The plain string is replaced by its encrypted hex form before saving, so
                // Config.xml never holds the unencrypted default. Readers must decode the hex and
                // then decrypt.
                Settings.ConnectionString = Security.HexEncoding.BytesToHexString(Security.Encryption.TripleDESEncrypt(Settings.ConnectionString));
                Settings.DateInstalled = DateTime.Now.ToString();
                Settings.EngineQueryTimeout = 100;
                Settings.ExpirationTime = "30 Days";
                Settings.ConfiguredAppSettingsRootPath = AppSettingsRootPath;
                Settings.ConfiguredDebugLogPath = DebugLogsPath;
                Settings.ConfiguredSystemLogPath = SystemLogsPath;
                // No separator is added before "ErrorLog.txt". The resulting file sits beside the
                // SydeVel folder, not inside it.
                Settings.ApplicationErrorLogPath = AppSettingsRootPath + "ErrorLog.txt";
                Settings.LogRetentionDays = 365;
                Settings.NumProcessors = 2;
                Settings.PortalUsers = 5;
                Settings.PostalCode = "xxx-xxx";
                Settings.ProductKey = "00000000-0000-0000-0000-000000000000";
                Settings.PropertyStorageChunkSize = 512;      // Double byte chars will make this 256 ...
                Settings.RegistrationCode = "00000000-0000-0000-0000-000000000000";
                Settings.ReposDocUrlString = "";                   // UNC* Path to network file share
                Settings.ReposIndexString = "";                    // UNC* Path to WAN location for Index file - only apply to peer based implementation
                Settings.RepositoryTransactionCommitBatchSize = 1000;
                Settings.SnapShotAgeOff = 30;         // number of days for eligibile for pruning
                Settings.SnapshotBatchSize = 1000;     // number of records prune at a time.
                Settings.State = "New York";
                Settings.Version = "2013 V5.0";
                Settings.UserName = "Admin";
                Settings.ServerName = "Local";
                Settings.Provider = "JetISAM";
                Settings.DatabaseName = "SydeVel";
                Settings.ConnectionStatus = "Not Connected";

                // Runs before SaveConfig so that the folder holding Config.xml exists on first
                // run.
                CreateFolders();

                SaveConfig(Settings, ConfigPath);

                // Returns true even when the defaults were written. As a result, the exit branch
                // in ConfigurationRunningValues is never taken through this path.
                return true;
            }
        }

        public static bool LoadConfig()
        {
            return LoadConfig(ref Settings, ConfigPath);
        }

        /// <summary>
        /// Serializes the xml structure (Config.XML) into a .NET object
        /// </summary>
        public static bool LoadConfig(ref ILConfiguration configuration, string globalpath)
        {
            string FilePath;

            // A Config.xml in the current working directory takes precedence over the shared copy
            // under Common Program Files.
            if (System.IO.File.Exists("Config.xml"))
                FilePath = "Config.xml";
            else
                FilePath = globalpath;

            if (File.Exists(FilePath))
            {
                try
                {
                    configuration = (ILConfiguration)SydeVel.IO.Serialization.DeserializeFile(FilePath, typeof(ILConfiguration));
                    return true;
                }
                catch (Exception ex)
                {
                    ErrorLogger.WriteError(ex);
                    // A corrupt file yields a fresh, empty settings object and false, which makes
                    // Load overwrite the file with defaults.
                    configuration = new ILConfiguration();
                    return false;
                }
            }
            else
            {
                configuration = new ILConfiguration();
                return false;
            }
        }


        /// <summary>
        /// Serializes the xml structure (Connections.XML) into a .NET object
        /// Also Decrypts Connection String Values within the Connections.XML file.
        /// </summary>
        private static bool LoadConnectionsConfig(ref ConnectionObjectsSerializationWrapper Connections, string globalpath)
        {
            try
            {
                string FilePath;

                // The same precedence applies: a connections.xml in the working directory wins
                // over the shared path.
                if (System.IO.File.Exists("connections.xml"))
                    FilePath = "connections.xml";
                else
                    FilePath = globalpath;

                if (System.IO.File.Exists(FilePath))
                {
                    // This overload takes the existing wrapper instance rather than a Type, so the
                    // wrapper must not be null.
                    Connections = (ConnectionObjectsSerializationWrapper)
                        SydeVel.IO.Serialization.DeserializeFile(FilePath, Connections);

                    // Decrypting in place means the objects in memory hold plain connection
                    // strings. Any save path has to encrypt them again.
                    foreach (ConnectionObject Conn in Connections.ConnectionObjects)
                    {
                        // Decrypt Connection Strings
                        SydeVel.Utilities.ExtensionMethods.DecryptConnectStrings(Conn);
                    }

                    // The static ConnectionObjects is aliased to the loaded collection, so changes
                    // made through either one are visible in both.
                    ConnectionObjects = Connections.ConnectionObjects;
                    return true;
                }
                else
                { return false; }
            }
            catch (Exception err)
            {
                ErrorLogger.WriteError(err);
                return false;
            }
        }
        private static bool LoadConnectionsConfig()
        {
            return LoadConnectionsConfig(ref Configuration.ConnectionObjectsSerializableWrapper, Configuration.ConnectionsConfigPath);
        }
        /// <summary>
        /// Serializes the xml structure (Scanners.XML) into a .NET object
        /// </summary>
        private static bool LoadScannerConfig(ref ScanEngine.Scanners scanners, string globalpath)
        {
            try
            {
                string FilePath;

                if (System.IO.File.Exists("scanners.xml"))
                    FilePath = "scanners.xml";
                else
                    FilePath = globalpath;

                if (System.IO.File.Exists(FilePath))
                {
                    scanners = (ScanEngine.Scanners)SydeVel.IO.Serialization.DeserializeFile(FilePath, typeof(ScanEngine.Scanners));

                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                ErrorLogger.WriteError(ex);
                return false;
            }
        }

        /// <summary>
        /// Serializes the config object to Config.XML
        /// </summary>
        public static void SaveConfig()
        {
            SaveConfig(Settings, ConfigPath);
        }
        public static void SaveConfig(ILConfiguration configuration, string globalpath)
        {
            // Settings are saved as they are held. ConnectionString must already be encrypted hex
            // at this point.
            string data = Serialization.Serialize(configuration);
            SydeVel.IO.FileSystem.WriteConfigFile(globalpath, data);
        }

        /// <summary>
        /// Takes the supplied connection string and makes it new default connection for the engine
        /// </summary>
        /// <param name="ConnectString">The OLE-DB connect string to change the repository</param>
        public static void SetRepositoryConnectionString(string ConnectString)
        {
            // Encrypt and store to config file
            Settings.ConnectionString = Security.HexEncoding.BytesToHexString(Security.Encryption.TripleDESEncrypt(ConnectString));
            // Each SaveConfig rewrites the whole file, so this sequence writes Config.xml three
            // times. The last write holds all three changes.
            SaveConfig();

            // Update the Config file to reflect the new Catalog (database):
            Settings.DatabaseName = GetDbName(ConnectString);
            SaveConfig();
            Settings.ServerName = GetServerName(ConnectString);
            SaveConfig();

            ConfigurationRunningValues.RepositoryConnectionString = ConnectString;

            // Opens a real connection, so this call blocks until the provider connects or fails.
            ConfigurationRunningValues.CurrentConnectionOk = TestConnectionString(ConnectString);
        }

        /// <summary>
        /// Parses an OLE DB connect string searching for User ID
        /// </summary>
        /// <param name="ConnectString">The OLE-DB connect string to change the repository</param>
        public static string GetLogin(string ConnectString)
        {

            string szPropertyValue = GetConnectStringProperty("User ID", ConnectString);

            // The fallback to "uid" runs only when "User ID" is absent or empty.
            if (szPropertyValue.Length <= 0)
                szPropertyValue = GetConnectStringProperty("uid", ConnectString);

            return szPropertyValue;
        }

        /// <summary>
        /// Parses an OLE DB connect string searching for data source
        /// </summary>
        /// <param name="ConnectString">The OLE-DB connect string to change the repository</param>
        public static string GetServerName(string ConnectString)
        {

            string szPropertyValue = GetConnectStringProperty("Data Source", ConnectString);

            if (szPropertyValue.Length <= 0)
                szPropertyValue = "Unavailable";

            return szPropertyValue;
        }

        /// <summary>
        /// Parses an OLE DB connect string searching for the catalog (database)
        /// </summary>
        /// <param name="ConnectString">The OLE-DB connect string to change the repository</param>
        public static string GetDbName(string ConnectString)
        {

            string szPropertyValue = GetConnectStringProperty("Initial Catalog", ConnectString);

            // With no Initial Catalog present, the User ID value is returned as the database name.
            if (szPropertyValue.Length <= 0)
                szPropertyValue = GetConnectStringProperty("User ID", ConnectString);

            return szPropertyValue;
        }

        /// <summary>
        /// Parses an OLE DB connect string searching for the absence or presence of an embedded provider=
        /// </summary>
        /// <param name="ConnectString">The OLE-DB connect string to change the repository</param>
        public static string GetDbProvider(string ConnectString)
        {

            string szPropertyValue = GetConnectStringProperty("Provider", ConnectString);

            if (szPropertyValue.Length <= 0)
                szPropertyValue = GetConnectStringProperty("Provider", ConnectString);

            return szPropertyValue;
        }

        /// <summary>
        /// Parses an OLE DB connect string searching for the selected property after the = and before the ;
        /// </summary>
        /// <param name="Property">The connect string property to pare e.g. server</param>
        /// <param name="ConnectString">The OLE-DB connect string to change the repository</param>
        public static string GetConnectStringProperty(string Property, string ConnectString)
        {
            try
            {
                string ret = "";
                string szPropertyStart = Property;
                string szPropertyEnd = ";";

                // The match is a case-sensitive substring search with no check on word boundaries.
                // The first occurrence wins, so "Data Source" also matches inside "Extended Data
                // Source".
                if (ConnectString.IndexOf(szPropertyStart) >= 0)
                {
                    // This skips the key and one character, which is assumed to be "=" with no
                    // spaces. For example, in "Provider=X;" with the key at 0, the value starts at
                    // 0+8+1=9.
                    int intStartTagLen = ConnectString.IndexOf(szPropertyStart) + szPropertyStart.Length + 1;

                    int intEndTagPos = ConnectString.IndexOf(szPropertyEnd, intStartTagLen);

                    // The last pair has no trailing ';', so the value runs to the end of the
                    // string.
                    if (intEndTagPos < 0)
                    {
                        intEndTagPos = ConnectString.Length;
                    }

                    int intReturnLen = intEndTagPos - intStartTagLen;

                    ret = ConnectString.Substring(intStartTagLen, intReturnLen);

                    return ret;

                }
                else
                {
                    return "";
                }

            }
            catch (Exception err)
            {
                // A null ConnectString lands here and returns "", so the callers' Length checks
                // never see null.
                ErrorLogger.WriteError(err);
                return "";
            }
        }

        /// <summary>
        /// Parses an OLE DB connect string searching for the password= section.
        /// </summary>
        /// <param name="ConnectString">The OLE-DB connect string to change the repository</param>
        public static string GetPassword(string ConnectString)
        {
            string szPropertyValue = GetConnectStringProperty("Password", ConnectString);

            if (szPropertyValue.Length <= 0)
                szPropertyValue = GetConnectStringProperty("pwd", ConnectString);

            return szPropertyValue;
        }

        public static string GetMachineID()
        {
            // The machine name is encoded as ASCII bytes written in hex. Each character becomes
            // two hex digits, so "PC1" becomes six digits.
            string strMachineID = HexEncoding.BytesToHexString(System.Text.Encoding.ASCII.GetBytes(Environment.MachineName));

            return strMachineID;
        }

        public static bool TestConnectionString(string connectionString)
        {
            try
            {
                System.Data.OleDb.OleDbConnection objOleDBConnection =
                    new System.Data.OleDb.OleDbConnection(connectionString);

                try
                {
                    objOleDBConnection.Open();
                    return true;
                }
                catch (Exception err)
                {
                    ErrorLogger.WriteError(err);
                    return false;
                }
                finally
                {
                    // Closes only when the connection is open, including on the success path after
                    // the return. The connection object itself is not disposed.
                    if (objOleDBConnection.State != ConnectionState.Closed)
                        objOleDBConnection.Close();
                }
            }
            catch (Exception err)
            {
                ErrorLogger.WriteError(err);
                return false;
            }
        }
    } // End class


    /// <summary>
    /// This class was converted from static as some of the Static Methods or invocations to the members of this class were
    /// crashing the ZalreDex.interop.exe wrapper code... the detailed reason why was never figured out and a work around was
    /// made for this purpose non-static.
    /// </summary>
    [ComVisible(false)]
    public class ConfigurationRunningValues
    {
        /// <summary>
        /// The logger is named after Utility, not this class, so its entries appear under that
        /// name.
        /// </summary>
        private static Logger ErrorLogger = new Logger(typeof(Utility).ToString());

        private static string _RepositoryConnectionString;
        public static string RepositoryConnectionString
        {
            get { return _RepositoryConnectionString; }
            set { _RepositoryConnectionString = value; }
        }

        private static int _PropertyStorageChunkSize;
        public static int PropertyStorageChunkSize
        {
            get { return _PropertyStorageChunkSize; }
            set { _PropertyStorageChunkSize = value; }
        }

        private static int _RepositoryTransactionCommitBatchSize;
        public static int RepositoryTransactionCommitBatchSize
        {
            get { return _RepositoryTransactionCommitBatchSize; }
            set { _RepositoryTransactionCommitBatchSize = value; }
        }

        private static int _EngineQueryTimeout;
        public static int EngineQueryTimeout
        {
            get { return _EngineQueryTimeout; }
            set { _EngineQueryTimeout = value; }
        }

        private static bool _CurrentConnectionOk;
        public static bool CurrentConnectionOk
        {
            get { return _CurrentConnectionOk; }
            set { _CurrentConnectionOk = value; }
        }

        /// <summary>
        /// Calls Configuration.Load a second time, which rereads both XML files and replaces
        /// Settings.
        /// </summary>
        static ConfigurationRunningValues()
        {
            try
            {
                if (Configuration.Load())
                {
                    PropertyStorageChunkSize = Configuration.Settings.PropertyStorageChunkSize;
                    RepositoryTransactionCommitBatchSize = Configuration.Settings.RepositoryTransactionCommitBatchSize;
                    EngineQueryTimeout = Configuration.Settings.EngineQueryTimeout;

                    try
                    {
                        if (!Configuration.UseXMLConnectionsConfiguration)
                        {
                            // The COM query object supplies the repository string unless XML
                            // connections are enabled, and the static constructor sets that flag
                            // to false.
                            ILMetaEngine.IMetaDataQuery objQuery = new ILMetaEngine.IMetaDataQueryClass();
                            RepositoryConnectionString = objQuery.GetReposConnectString();
                        }
                        else
                        {
                            // Reverses the hex encoding and triple-DES encryption applied when the
                            // string was saved, then reads the bytes as ASCII.
                            RepositoryConnectionString = Encoding.ASCII.GetString(Encryption.TripleDESDecrypt(HexEncoding.GetBytes(Configuration.Settings.ConnectionString)));
                        }

                        CurrentConnectionOk = Configuration.TestConnectionString(RepositoryConnectionString);
                    }
                    catch (Exception err)
                    {
                        // Errors are logged only when the entry assembly has this name.
                        // GetEntryAssembly can be null when called from unmanaged hosts.
                        if (Assembly.GetEntryAssembly().GetName().Name == "GaldeRio")
                        {   
                            ErrorLogger.WriteError(err);
                        }
                    }
                }
                else
                {
                    // Ends the whole process with exit code 0 inside a static constructor, if Load
                    // ever reports failure.
                    System.Environment.Exit(0);
                }
            }
            catch (Exception err)
            {
                ErrorLogger.WriteError(err);
            }
        }
    }
}
