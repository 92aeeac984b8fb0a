/*
 * Holds the application's configuration as a flat set of properties that a property grid can
 * display, that XmlSerializer can read and write, and that COM clients can use. Most properties
 * simply store and return a private field. Version comes from the executing assembly.
 * ConnectionStatus comes from the shared ConfigurationRunningValues state. ServerName, UserName,
 * DatabaseName and Provider are recomputed from the ConnectionString field on every read, so
 * ConnectionString must hold an encoded value before any of those four is read.
 */
namespace SydeVel.ApplicationFramework
{
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Data.OleDb;
using SydeVel.Security;
using System.Xml.Serialization;
using System.IO;
using Microsoft.Win32;

/// <summary>
/// The fixed Guid keeps the COM class identity stable across builds. AutoDual builds a dual
/// interface from the public members, so adding, removing or reordering public properties changes
/// the interface layout that early-bound COM clients rely on.
/// </summary>
[Guid("5BDB51BD-C3B7-4ee9-A873-7A3B83EBB206"), ClassInterface(ClassInterfaceType.AutoDual)]
	public class ILConfiguration
	{
		/// <summary>
		/// XmlSerializer and COM activation both need this public parameterless constructor. It
		/// runs the field initializers below, so every new instance starts with those defaults.
		/// </summary>
		public ILConfiguration()
		{
		}
		private string _ConnectionString;
        private string _PortalUrl;
		private string _Version;
		private string _DateInstalled ;
		private string _ProductKey;
		private string _InstallPath;
		private string _ErrorLogPath;
		private string _LogPathRoot;
		private string _DebugLogPath;
		private string _SystemLogPath;
		private string _RegistrationCode;
		/// <summary>
		/// As a byte, NumProcessors is limited to 0 through 255, and a larger value in a serialized
		/// file makes deserialization throw.
		/// </summary>
		private byte   _NumProcessors;
		private string _ExpirationTime;
		private int _SnapShotAgeOff;
		private int _LogRetentionDays;
		private string _ReposDocUrlString;
		private string _ReposIndexString;
        /// <summary>
        /// Defaults apply only until a setter or deserializer assigns a value.
        /// </summary>
        private int _PropertyStorageChunkSize = 512;
        private int _RepositoryTransactionCommitBatchSize = 500;
        /// <summary>
        /// No unit is given for the 4000 default, and EngineQueryTimeout returns whatever is stored
        /// without a range check.
        /// </summary>
        private int _EngineQueryTimeout = 4000;
	    private string _ServerName;
        private string _DBName;
	    private string _ConnectionStatus;
		private string _UserName;
        private string _Provider;
        private string _CompanyName;
        private string _Address;
        private string _City;
        private string _State;
        private string _PostalCode;
        private string _PortalKey;
        private string _ServerKey;
        /// <summary>
        /// As a short, PortalUsers is limited to -32768 through 32767, and a larger count in the
        /// PortalCals element makes deserialization throw.
        /// </summary>
        private short _portalusers;
        /// <summary>
        /// A file without a SnapshotBatchSize element keeps this 5000, because the deserializer
        /// only calls setters for elements it finds.
        /// </summary>
        private int _SnapShotBatchSize = 5000;
        /// <summary>
        /// The Description, Category and ReadOnly attributes drive how each property appears in a
        /// property grid; XmlElement names fix the serialized element names, so renaming one breaks
        /// reading existing files.
        /// </summary>
        [XmlElement("PortalUrl"),
		Description("Url Location of the Portal"),
		ReadOnly(true),
		Category("Portal Settings")]
        public string PortalUrl
        {
            // Like most properties here, a plain pass-through with no validation, so null or empty
            // values are stored and returned as given.
            get { return _PortalUrl; }
            set { _PortalUrl = value; }
        }
		[Description("Product Installation Folder"),
		 Category("General Settings"),
		 ReadOnly(true),
		 XmlElement("InstallationPath")]
		public string InstallPath
		{
			get { return _InstallPath; }
			set { _InstallPath = value; }
		}

		[XmlElement("ApplicationErrorLogPath"),
		Description("Application Error Log Path"),
		Category("Log Settings"),
		ReadOnly(true)]
		public string ApplicationErrorLogPath
		{
			get { return _ErrorLogPath; }
			set 
			{
				// The field is assigned before the event fires, so a handler that reads
				// ApplicationErrorLogPath already sees the new path.
				_ErrorLogPath = value;
				// The event name raised here is "ErrorLogPath", not the property name, so a
				// listener matching on "ApplicationErrorLogPath" never sees it.
				OnPropertyChanged(new PropertyChangedEventArgs("ErrorLogPath"));
			}
		}

		/// <summary>
		/// Holds the hex-encoded TripleDES-encrypted connection string that ServerName, UserName,
		/// DatabaseName and Provider decode on every read.
		/// </summary>
		[ Description("Connection String"),
		  Category("Repository"),
		  ReadOnly(false),
		  XmlElement("RepositoryConnectionChecksum")]
		public string ConnectionString
		{
			// Stored and returned exactly as given, with no encoding or validation here, so
			// callers must supply text already in the form the four derived getters decode.
			get { return _ConnectionString; }
			set { _ConnectionString = value;}
		}

		[ Description("Product Version"),
		  ReadOnly(true),
		  Category("License Info"),
		  XmlElement("Version")]
		public string Version
		{
			// Always reports the running assembly's version; a value assigned through the setter
			// is stored but never returned.
			get {
				Version v = Assembly.GetExecutingAssembly().GetName().Version;
				string sVersion = v.Major + "." + v.Minor + "." + v.Build + "." + v.Revision;
				return sVersion; 
			}
			// Serialization calls the getter, so a saved file records the version of the assembly
			// that wrote it rather than the value that was read in.
			set { _Version = value; }
		}

		[ Description("Date Installed"),
		  XmlElement("DateInstalled"),
		  Category("License Info"),
		  ReadOnly(true)]
		public string DateInstalled 
		{
			// Kept as text with no date parsing, so whatever format the file holds is returned
			// unchanged.
			get{return _DateInstalled ;}
			set{_DateInstalled  = value;}
		}

		[ReadOnly(true),
		XmlElement("PortalKey"),
		Category("License Info"),
		Description("Portal Key")]
        public string PortalKey
		{
            get { return _PortalKey; }
            set { _PortalKey = value; }
		}
        [ Description("Server Key"),
        ReadOnly(true),
		XmlElement("ServerKey"),
		Category("License Info")]
        public string ServerKey
        {
            get { return _ServerKey; }
            set { _ServerKey = value; }
        }
        [ Description("Product Key"), 
        	XmlElement("ProductKey"),
		Category("License Info"),
		ReadOnly(true)]
		public string ProductKey
		{
			get{return _ProductKey;}
			set{_ProductKey = value;}
		}
		
		[ Description("Registration Code"),
		  Category("License Info"),
		  ReadOnly(true),
		  XmlElement("RegistrationCode")]
		public string RegistrationCode
		{
			get{return _RegistrationCode;}
			set{_RegistrationCode = value;}
		}

		[ Description("Registration Time"),
		  Category("License Info"),
		  ReadOnly(true),
		  XmlElement("ExpirationTime")]
		public string ExpirationTime
		{
			get{return _ExpirationTime;}
			set{_ExpirationTime = value;}
		}

		[ Description("Number of Processors"),
		 Category("License Info"),
		 ReadOnly(true),
		 XmlElement("ConfiguredProcessors")]
		public byte NumProcessors
		{
			get{return _NumProcessors;}
			set{_NumProcessors = value;}
		}
		[Description("Repository Index String"),
		 Category("Repository"),
		 ReadOnly(true),
		 XmlElement("RepositoryIndexString")]
		public string ReposIndexString
		{
			get{return _ReposIndexString;}
			set{_ReposIndexString = value;}
		}

		[Description("Connection Documents URL String"),
		 Category("Repository"),
		 ReadOnly(true),
		 XmlElement("DocumentUrlString")]
		public string ReposDocUrlString
		{
			get{return _ReposDocUrlString;}
			set{_ReposDocUrlString = value;}
		}

		[ Description("Error Log Retention Days"),
		  XmlElement("ErrorLogRetentionDays"),
		  Category("General Settings")]
		public int LogRetentionDays
		{
			// Without a ReadOnly attribute, this property and the Registration Info properties
			// below stay editable in a property grid. The value is zero when the file has no
			// matching element.
			get{return _LogRetentionDays;}
			set{_LogRetentionDays = value;}
		}

		[ Description("Repository SnapShot Age-off days"),
		 Category("Repository"),
		 ReadOnly(false),
		 XmlElement("SnapshotAgeOffDays")]
		public int SnapShotAgeOff
		{
			// Zero until set, with no range check, so negative day counts are stored as given.
			get{return _SnapShotAgeOff;}
			set{_SnapShotAgeOff = value;}
		}
		[Category("Registration Info"),
		Description("Company Name"),
		 XmlElement("CompanyName")]
		public string CompanyName
		{
			get{return _CompanyName;}
			set{_CompanyName = value;}
		}

		[Category("Registration Info"),
		Description("Company Address"),
		 XmlElement("Address")]
		public string Address
		{
			get{return _Address;}
			set{_Address = value;}
		}
		[Category("Registration Info"),
		Description("City"),
		 XmlElement("City")]
		public string City
		{
			get{return _City;}
			set{_City = value;}
		}
		[Category("Registration Info"),
		Description("State"),
		 XmlElement("StateProvince")]
		public string State
		{
			get{return _State;}
			set{_State = value;}
		}
		[Category("Registration Info"),
		Description("Postal Zip Code"),
		 XmlElement("PostalZip")]
		public string PostalCode
		{
			get{return _PostalCode;}
			set{_PostalCode = value;}
		}

		[ Description("System Logs and Configuration Path"),
		  ReadOnly(true),
		  XmlElement("ConfiguredAppSettingsRootPath"),
		  Category("Log Settings")]
		public string ConfiguredAppSettingsRootPath
		{
			// Backed by _LogPathRoot, and neither accessor normalises the path or checks that it
			// exists.
			get { return _LogPathRoot; }
			set
			{
				_LogPathRoot = value;
			}
		}
		[Description("System Log Path"),
		 XmlElement("ConfiguredSystemLogPath"),
		 Category("Log Settings"),
		 ReadOnly(true)]
		public string ConfiguredSystemLogPath
		{
			get { return _SystemLogPath; }
			set
			{
				_SystemLogPath = value;
			}
		}

		[ Description("# Portal Users"),
		  XmlElement("PortalCals"),
		  Category("License Info")]
		public short PortalUsers
		{
			get{ return _portalusers; }
			set{ _portalusers = value; }
		}

		[Description("Repository Transaction Commit Batch Size"),
		Category("Repository"),
		XmlElement("RepositoryTransactionCommitBatchSize"),
		ReadOnly(false)]
		public int RepositoryTransactionCommitBatchSize
		{
			// Accepts any int, including zero or negative values, without checking.
			get{ return _RepositoryTransactionCommitBatchSize; }
			set{ _RepositoryTransactionCommitBatchSize = value;}
		}
		[
		Description("Repository SnapShot Batch Size"),
		Category("Repository"),
		XmlElement("SnapshotBatchSize"),
		ReadOnly(false)]
		public int SnapshotBatchSize
		{
            get { return _SnapShotBatchSize; }
            set { _SnapShotBatchSize = value; }
		}
		[Description("Repository Engine Query Timeout"),
		Category("Repository"),
		XmlElement("EngineQueryTimeout"),
		ReadOnly(false)]
		public int EngineQueryTimeout
		{
			get{ return _EngineQueryTimeout; }
			set{ _EngineQueryTimeout = value;}
		}
        [Description("Repository Long Properties storage chunk size"),
        Category("Repository"),
        XmlElement("PropertyStorageChunksize"),
        ReadOnly(true)]
        public int PropertyStorageChunkSize
        {
            // ReadOnly only affects the property grid, so XmlSerializer still sets this from a
            // file and overrides the 512 default.
            get { return _PropertyStorageChunkSize; }
            set { _PropertyStorageChunkSize = value; }
        }

	    [ Description("Name of Server for the connected repository"),
          Category("Current Repository Config"),
          ReadOnly(true),
          XmlElement("ServerName")]
		public string ServerName
		{
		    // Decoding order is hex text to bytes, TripleDES decrypt, then ASCII text, before the
		    // server name is parsed out; a null or malformed connection string makes this getter
		    // fail, and the setter's value is never used.
		    get { return Configuration.GetServerName(
		        System.Text.Encoding.ASCII.GetString(Encryption.TripleDESDecrypt(HexEncoding.GetBytes(_ConnectionString))));
		    }
		    set { _ServerName = value; }
		}

        [Description("Repository Connection Status"),
        Category("Current Repository Config"),
        XmlElement("ConnectionStatus"),
        ReadOnly(true),
		XmlIgnore()]
		public string ConnectionStatus
		{
		    // Reflects the shared running state rather than a stored value; XmlIgnore keeps it out
		    // of serialized output.
		    get { return  ConfigurationRunningValues.CurrentConnectionOk ? "Connected":"Not Connected";}
		    set { _ConnectionStatus = value;}
		}

        [Description("Repository Connection User Name"),
        Category("Current Repository Config"),
        XmlElement("RepositoryUserName"),
        ReadOnly(true)]
        public string UserName
        {
		    // Decoded the same way as ServerName on each read; the assigned value is ignored.
		    get { return Configuration.GetLogin(
		        System.Text.Encoding.ASCII.GetString(Encryption.TripleDESDecrypt(HexEncoding.GetBytes(_ConnectionString)))); }
		    set { _UserName = value; }
		}

        [Description("Repository Database Name or Schema Login Name"),
		Category("Current Repository Config"),
		XmlElement("RepositoryDatabase"),
		ReadOnly(true)]
        public string DatabaseName
		{
            get {
                // Decoded on each read; the setter's value is not returned.
                return Configuration.GetDbName(
		        System.Text.Encoding.ASCII.GetString(Encryption.TripleDESDecrypt(HexEncoding.GetBytes(_ConnectionString))));
		    }
		    set { _DBName = value; }
		}

        [Description("Repository Database Provider"),
        XmlElement("RepostioryProvider"),
        Category("Current Repository Config"),
        ReadOnly(true)]
        public string Provider
		{
            get {
                // Decoded on each read, like the other connection-derived properties.
                return Configuration.GetDbProvider(System.Text.Encoding.ASCII.GetString(
			Encryption.TripleDESDecrypt(HexEncoding.GetBytes(_ConnectionString))));
		    }
		    set { _Provider = value; }

		}
	 /// <summary>
	 /// Raised only from the ApplicationErrorLogPath setter; the class does not implement
	 /// INotifyPropertyChanged, so bindings that look for that interface ignore it.
	 /// </summary>
	 public event PropertyChangedEventHandler PropertyChanged;
		//ApplicationErrorLogPath
		protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			// With no subscribers the event field is null, so this check avoids a
			// NullReferenceException. Subscribers receive this instance as the sender.
			if (PropertyChanged != null)
				PropertyChanged(this, e);
		}
	}	
}
