/*
 * Caches startup values in static properties. The static constructor runs Configuration.Load and
 * copies the chunk size, batch size and query timeout. It then resolves the repository connection
 * string and records whether an OleDb connection to it opens.
 */
using System;
using System.Text;

using SydeVel.Classic;
using SydeVel.Security;
using SydeVel.Logging;
using SydeVel.Utilities;

namespace SydeVel.ApplicationFramework {
	[System.Runtime.InteropServices.ComVisible( false )]
	public class ConfigurationRunningValues {

		static ConfigurationRunningValues() {
			try {

				// A false result ends the process with exit code 0; an exception is logged and
				// leaves the remaining properties at their defaults.
				if ( Configuration.Load() ) {
					PropertyStorageChunkSize = Configuration.Settings.PropertyStorageChunkSize;
					RepositoryTransactionCommitBatchSize = Configuration.Settings.RepositoryTransactionCommitBatchSize;
					EngineQueryTimeout = Configuration.Settings.EngineQueryTimeout;

					string connectionString = string.Empty ;

					try {
						// With the XML source off, the string comes from the registry. With it on,
						// or when the registry has none, the encrypted hex in Settings is decrypted
						// and read as ASCII.
						if ( Configuration.UseXMLConnectionsConfiguration == false ) {
							connectionString = Repository.GetRepositoryConnectionStringFromRegistry();
							if ( !string.IsNullOrEmpty( connectionString ) ) {
								RepositoryConnectionString = connectionString;
							}

						}
						if ( ( Configuration.UseXMLConnectionsConfiguration ) || ( string.IsNullOrEmpty( connectionString ) ) ) { // if connectionString is still not initialized. load it from the config file
							// Settings.ConnectionString holds hex text of TripleDES output; a
							// decoding or decryption failure goes to the catch below and leaves
							// CurrentConnectionOk false.
							connectionString = Encoding.ASCII.GetString( Encryption.TripleDESDecrypt( HexEncoding.GetBytes( Configuration.Settings.ConnectionString ) ) );
							if ( !string.IsNullOrEmpty( connectionString ) ) {
								RepositoryConnectionString = connectionString;
							}
						}

						// RepositoryConnectionString stays null when neither source gave a value,
						// and then no connection attempt is made.
						if ( string.IsNullOrEmpty( RepositoryConnectionString ) ) {
							CurrentConnectionOk = false;
						} else {
							CurrentConnectionOk = Configuration.TestConnectionString( RepositoryConnectionString );
						}
					} catch ( Exception ex ) {
						ErrorLogger.WriteError( ex );
					}
				} else {
					System.Environment.Exit( 0 );
				}



			} catch ( Exception ex ) {
				ErrorLogger.WriteError( ex );
			}



		}

		public static string RepositoryConnectionString {
			get;
			set;
		}

		public static int PropertyStorageChunkSize {
			get;
			set;
		}

		public static int RepositoryTransactionCommitBatchSize {
			get;
			set;
		}

		public static int EngineQueryTimeout {
			get;
			set;
		}

		public static SecurityPrincipal CurrentPrincipal;

		public static bool CurrentConnectionOk {
			get;
			set;
		}

		/// <summary>
		/// Assigned before the static constructor body runs, so that constructor's catch blocks can
		/// log.
		/// </summary>
		private static Logger ErrorLogger = new Logger( typeof( Utility ).ToString() );
	}
}
