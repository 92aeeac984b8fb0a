/*
 * Holds the application's configuration in static state. The static constructor builds empty
 * connection collections, calls Load, then creates the settings and log folders. Load reads the
 * connection list and then the main settings, each time preferring a same-named file in the
 * current working directory over the one under the per-user application data folder. When the main
 * settings can't be read, it fills in defaults and writes them back. The connection-string helpers
 * pull key=value pairs out of a string, and SetRepositoryConnectionString saves an encrypted copy
 * and publishes the plain value to ConfigurationRunningValues.
 */
using System;
using System.Data;
using System.IO;
using System.Security;
using System.Xml.Serialization;

using SydeVel.IO;
using SydeVel.Logging;
using SydeVel.Security;
using SydeVel.MetaModel.Extensions;
using SydeVel.ScanEngine;
using System.Data.OleDb;
using System.Windows.Forms;

namespace SydeVel.ApplicationFramework {
	[System.Runtime.InteropServices.ComVisible(false)]
	public class Configuration {

        public static string caption {
            get {
                return Application.ProductName ;
            }
        }

        public static string version {
            get {
                return Application.ProductVersion;
            }
        }

		/// <summary>
		/// Static field initializers such as ErrorLogger and SystemLogsPath run before this body,
		/// so Load can log and can use SystemLogsPath as a default. The wrapper gets its own empty
		/// list so the connection loader always has a target to deserialize into.
		/// </summary>
		static Configuration() {
            ConnectionObjects = new ConnectionObjects();
            ConnectionObjectsSerializableWrapper = new ConnectionObjectsSerializationWrapper();
            ConnectionObjectsSerializableWrapper.ConnectionObjects = new ConnectionObjects();
			Load();
			// This must follow Load, because the folder paths come from Settings, which Load
			// assigns.
			CreateFolders();
		}

		/// <summary>
		/// Only missing folders are created, and any failure is logged rather than thrown, so the
		/// static constructor still completes.
		/// </summary>
		private static void CreateFolders() {
			try {
				if (!Directory.Exists(Settings.ConfiguredAppSettingsRootPath)) {
					Directory.CreateDirectory(Settings.ConfiguredAppSettingsRootPath);
				}
				if (!Directory.Exists(Settings.ConfiguredSystemLogPath)) {
					Directory.CreateDirectory(Settings.ConfiguredSystemLogPath);
				}
			} catch (Exception ex) {
				ErrorLogger.WriteError(ex);
			}
		}

		public static string ApplicationWorkingFolder {
			get {
				return Settings.InstallPath;
			}
		}

		/// <summary>
		/// The web branch appends to InstallPath with no separator, relying on the trailing
		/// backslash that Load gives InstallPath.
		/// </summary>
		public static string IncludeFolder {
			get {
				if (GlobalSettings.IsWebVersion) {
					return ApplicationWorkingFolder + "Include\\";
				} else {
					return AppSettingsRootPath + "\\Include\\";
				}
			}
		}

		public static string AppSettingsRootPath {
			get {
				return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\SydeVel";
			}
		}

		public static string ConfigPath {
			get {
				if (GlobalSettings.IsWebVersion) {
					return AppSettingsRootPath + "\\XAML\\Config.xml";
				} else {
					return AppSettingsRootPath + "\\Config.xml";
				}
			}
		}

        public static string ConnectionsConfigPath {
            get {
                return AppSettingsRootPath + "\\Connections.xml";
            }
        }

		public static string ScannerConfigPath {
			get {
				return AppSettingsRootPath + "\\Scanners.xml";
			}
		}

		public static string ErrorLogsPath {
			get {
				return AppSettingsRootPath + "\\ErrorLogs";
			}
		}

		/// <summary>
		/// Unlike ErrorLogsPath, this ends in a separator; Load copies it into
		/// Settings.ConfiguredSystemLogPath for new configurations.
		/// </summary>
		public static string SystemLogsPath { get; set; } = AppSettingsRootPath + "\\ErrorLogs\\";

		public static Scanners scanners { get; set; }

        [XmlArrayItem("ConnectionObject", typeof(ConnectionObject))]
        [XmlArray("ConnectionObjects")]
		public static ConnectionObjects ConnectionObjects { get; set; }
        [ XmlArray("ConnectionObjectsSerializationWrapper" ) , 
        XmlArrayItem("ConnectionObjects" , typeof(ConnectionObjects)),
        XmlArrayItem("ConnectionObject", typeof(ConnectionObject))
        ]
        public static ConnectionObjectsSerializationWrapper ConnectionObjectsSerializableWrapper;

        private static bool configLoaded { get; set; }

        /// <summary>
        /// Replaced as a whole by LoadConfig; a missing or unreadable file makes it a fresh
        /// ILConfiguration, which Load then fills with defaults.
        /// </summary>
        public static ILConfiguration Settings;

		private static Logger ErrorLogger = new Logger(typeof(Configuration).ToString());
        // the xml based connection configuration file is enabled by default.
        public static bool UseXMLConnectionsConfiguration { get; set;  } = true;

        /// <summary>
        /// The connections result is ignored, so a missing connections file leaves the empty lists
        /// from the static constructor. Both branches return true; the second one means defaults
        /// were written to ConfigPath.
        /// </summary>
        public static bool Load() {
            LoadConnectionsConfig(ref ConnectionObjectsSerializableWrapper, ConnectionsConfigPath);

            if (LoadConfig()) {
				// In the studio build, InstallPath tracks the running executable's folder, and the
				// file is rewritten on every successful load to record it.
				if (GlobalSettings.IsStudio) {
					Settings.InstallPath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\";
					SaveConfig(Settings, ConfigPath);
				}
				return true;
			} else {
				Settings.Address = "Not Indicated";
				Settings.City = "Sarasota/Bradenton";
				Settings.CompanyName = "(c)SydeVel Corporation";
				Settings.ConnectionString = string.Empty;
				// Even the empty default is stored encrypted and hex-encoded, the form
				// ConfigurationRunningValues decodes at startup.
				Settings.ConnectionString = HexEncoding.BytesToHexString(Encryption.TripleDESEncrypt(Settings.ConnectionString));
				Settings.DateInstalled = DateTime.Now.ToString();
				Settings.EngineQueryTimeout = 100;
				Settings.ExpirationTime = "30 Days";
			    if (GlobalSettings.IsStudio) {
					Settings.InstallPath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\";
				}
				Settings.ConfiguredAppSettingsRootPath = AppSettingsRootPath;
				Settings.ConfiguredSystemLogPath = SystemLogsPath;
				Settings.ApplicationErrorLogPath = AppSettingsRootPath + @"\ErrorLog.txt";
				Settings.LogRetentionDays = 365;
				Settings.NumProcessors = 2;
				Settings.PortalUsers = 5;
				Settings.PostalCode = "xxx-xxx";
				Settings.ProductKey = "00000000-0000-0000-0000-000000000000";
				Settings.PropertyStorageChunkSize = 512;
				Settings.RegistrationCode = "00000000-0000-0000-0000-000000000000";
				Settings.ReposDocUrlString = @"";
				Settings.ReposIndexString = @"";
				Settings.RepositoryTransactionCommitBatchSize = 1000;
				Settings.SnapShotAgeOff = 30;
				Settings.SnapshotBatchSize = 1000;
				Settings.State = "Florida";
				Settings.Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString() ;
				Settings.UserName = "Use Connection Manager to Configure";
				Settings.ServerName = "Use Connection Manager to Configure";
				Settings.Provider = "Use Connection Manager to Configure";
				Settings.DatabaseName = "Use Connection Manager to Configure";
				Settings.ConnectionStatus = "Not Connected";

				// The root and log paths were just set, so CreateFolders can make them before the
				// defaults are saved under that root.
				CreateFolders();
				SaveConfig(Settings, ConfigPath);

				return true;
			}
		}

		public static bool LoadConfig() {
			return LoadConfig(ref Settings , ConfigPath);
		}

		/// <summary>
		/// A Config.xml in the current working directory overrides globalpath. Returns true only
		/// when a file was found and deserialized; otherwise configuration becomes a new empty
		/// ILConfiguration, and a deserialization error is logged.
		/// </summary>
		public static bool LoadConfig( ref ILConfiguration configuration , string globalpath) {
            string LoadPath;

            if (System.IO.File.Exists( "Config.xml" )) {
                LoadPath = "Config.xml";
            } else {
                LoadPath = globalpath;
            }

			if (File.Exists(LoadPath)) {
				try {
					configuration = (ILConfiguration)SydeVel.IO.Serialization.DeserializeFile(LoadPath, typeof(ILConfiguration));
                    return true;
                } catch ( Exception ex) {
					ErrorLogger.WriteError( ex );
					configuration = new ILConfiguration();
					return false;
				}
			} else {
				configuration = new ILConfiguration();
				return false;
			}
		}

		/// <summary>
		/// The existing wrapper is passed as the deserialization target rather than a type. Stored
		/// connect strings are decrypted in place, then ConnectionObjects is pointed at the loaded
		/// list so both properties share it. Any error is logged and gives false.
		/// </summary>
		private static bool LoadConnectionsConfig(ref ConnectionObjectsSerializationWrapper Connections, string globalpath ) {
            string LoadPath;
            try {
                if (System.IO.File.Exists("connections.xml")) {
                    LoadPath = "connections.xml";
                } else {
                    LoadPath = globalpath;
                }

                if (File.Exists(LoadPath)) {
                    Connections = (ConnectionObjectsSerializationWrapper)SydeVel.IO.Serialization.DeserializeFile(LoadPath, Connections );
                    foreach (ConnectionObject item in Connections.ConnectionObjects) {
                        item.DecryptConnectStrings();
                    }
                    ConnectionObjects = Connections.ConnectionObjects;
                    return true;
                }
                return false;
			} catch (Exception ex) {
				ErrorLogger.WriteError(ex);
				return false;
			}
		}
        private static bool LoadConnectionsConfig() {
            return LoadConnectionsConfig(ref ConnectionObjectsSerializableWrapper , ConnectionsConfigPath);
        }
        /// <summary>
        /// The ref argument keeps its prior value when no scanners file is found or reading fails.
        /// </summary>
        private static bool LoadScannerConfig( ref Scanners scanners , string globalpath) {
            try {
                string LoadPath;
                if (System.IO.File.Exists("scanners.xml")) {
                    LoadPath = "scanners.xml";
                } else {
                    LoadPath = globalpath;
                }

                if (File.Exists(LoadPath)) {
					scanners = (Scanners)SydeVel.IO.Serialization.DeserializeFile(LoadPath, typeof(Scanners));
                    return true;
                }
                return false;
			} catch (Exception ex) {
				ErrorLogger.WriteError(ex);
				return false;
			}
		}

		public static void SaveConfig() {
			SaveConfig(Settings, ConfigPath);
		}
		/// <summary>
		/// Exceptions from serializing or writing are not caught here.
		/// </summary>
		public static void SaveConfig(ILConfiguration configuration, string globalpath) {
			string xml;
			xml = SydeVel.IO.Serialization.Serialize(configuration);
			FileSystem.WriteConfigFile(globalpath, xml);
		}

		/// <summary>
		/// Only the encrypted form goes to disk, saved after each field change. The first touch of
		/// ConfigurationRunningValues runs its static constructor, which calls Load and reads the
		/// file at ConfigPath back before the two assignments below.
		/// </summary>
		public static void SetRepositoryConnectionString(string ConnectString) {
			Settings.ConnectionString = HexEncoding.BytesToHexString(Encryption.TripleDESEncrypt(ConnectString));
			SaveConfig();
			Settings.DatabaseName = GetDbName(ConnectString);
			SaveConfig();
			Settings.ServerName = GetServerName(ConnectString);
			SaveConfig();
			ConfigurationRunningValues.RepositoryConnectionString = ConnectString;
			// This makes a live OleDb open attempt, so the call blocks until that attempt succeeds
			// or fails.
			ConfigurationRunningValues.CurrentConnectionOk = TestConnectionString(ConnectString);
		}

		/// <summary>
		/// Tries the "User ID" key, then "uid"; returns "" when neither is found.
		/// </summary>
		public static string GetLogin(string ConnectString) {
			string strRet;

			strRet = GetConnectStringProperty("User ID", ConnectString);
			if (strRet.Length <= 0) {
				strRet =GetConnectStringProperty("uid", ConnectString);
			}

			return strRet;


		}

		public static string GetServerName(string ConnectString) {
			string strRet;
			strRet = GetConnectStringProperty("Data Source", ConnectString);
			if (strRet.Length <= 0) {
				strRet = "Unavailable";
			}

			return strRet;


		}

		/// <summary>
		/// Falls back to the User ID value when there is no Initial Catalog key.
		/// </summary>
		public static string GetDbName(string ConnectString) {
			string strRet;
			strRet = GetConnectStringProperty("Initial Catalog", ConnectString);
			if (strRet.Length <= 0) {
				strRet =GetConnectStringProperty("User ID", ConnectString);
			}

			return strRet;

		}

		public static string GetDbProvider(string ConnectString) {
			string strRet;
			strRet = GetConnectStringProperty("Provider", ConnectString);
			if (strRet.Length <= 0) {
				strRet = GetConnectStringProperty("Provider", ConnectString);
			}

			return strRet;



		}

		/// <summary>
		/// Finds the first case-sensitive occurrence of Property and returns the text from one
		/// character past it up to the next semicolon or the end. For "Data Source=srv;Initial
		/// Catalog=db" and "Data Source", the start is 0 + 11 + 1 = 12 and the semicolon is at 15,
		/// giving "srv". Returns "" when the key is absent or on any error, such as a null
		/// ConnectString, which is logged.
		/// </summary>
		public static string GetConnectStringProperty(string Property, string ConnectString) {
			try {
				string strRet = "";
				string strConnectTerminator = ";";
				int pos = ConnectString.IndexOf(Property);
				if (pos >= 0 ) {
					int strConnectStart = ConnectString.IndexOf(Property) + Property.Length + 1;
					int strConnectEnd = ConnectString.IndexOf(strConnectTerminator, strConnectStart);
					if (strConnectEnd < 0) {
						strConnectEnd = ConnectString.Length;
					}
					int strConnectLength = strConnectEnd - strConnectStart;
					strRet = ConnectString.Substring(strConnectStart, strConnectLength);
					return strRet;

				} else {
					return "";
				}

			} catch (Exception ex) {
				ErrorLogger.WriteError(ex);
				return "";
			}


		}

		public static string GetPassword(string ConnectString) {
			string strRet;
			strRet = GetConnectStringProperty("Password", ConnectString);
			if (strRet.Length <= 0) {
				strRet =GetConnectStringProperty("pwd", ConnectString);
			}
			return strRet;


		}

		/// <summary>
		/// Each ASCII byte of the machine name becomes two hex digits.
		/// </summary>
		public static string GetMachineID() {
			string machineID;
			machineID = HexEncoding.BytesToHexString(System.Text.Encoding.ASCII.GetBytes(System.Environment.MachineName));

			return machineID;
		}

		/// <summary>
		/// The outer catch covers the OleDbConnection constructor rejecting a malformed string, and
		/// the inner one covers Open. The finally block closes any connection that did open.
		/// </summary>
		public static bool TestConnectionString( string connectionString ) {
			// using the .net OleDB libraries, attempt to open a connection in order to verify its viability
			try {
				OleDbConnection conn = new OleDbConnection(connectionString);
				try {
					conn.Open();
					return true;
				} catch (Exception ex) {
					ErrorLogger.WriteError(ex);
					return false;
				} finally {
					if (conn.State != ConnectionState.Closed) {
						conn.Close();
					}
				}

			} catch (Exception ex) {
				ErrorLogger.WriteError(ex);
				return false;
			}

		}

	}
}
