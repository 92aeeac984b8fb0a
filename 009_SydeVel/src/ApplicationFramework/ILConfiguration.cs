/*
 * Holds the product's settings as one object that XmlSerializer can read and write. Each setting
 * is a property whose XmlElement name fixes its XML element, and whose Category, Description and
 * ReadOnly attributes shape how a property grid shows it. Most properties are plain get/set over a
 * private field. Some getters compute their value instead: Version reads the running assembly,
 * ConnectionStatus reads ConfigurationRunningValues, and ServerName, UserName, DatabaseName and
 * Provider each decrypt the stored connection string and pull one part out with Configuration
 * helpers. Only ApplicationErrorLogPath raises PropertyChanged when set.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using SydeVel.Security;
using SydeVel.ApplicationFramework;

namespace SydeVel.ApplicationFramework
{
    /// <summary>
    /// The fixed Guid and AutoDual class interface let COM clients bind to this class through a
    /// dual interface built from its public members, so renaming, reordering or removing public
    /// members changes what those clients see.
    /// </summary>
    [Guid("5BDB51BD-C3B7-4ee9-A873-7A3B83EBB206")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ILConfiguration
    {
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor. It creates the object with it
        /// and then assigns each element it finds through the property setters, so any setting
        /// missing from the XML keeps its field initializer value.
        /// </summary>
        public ILConfiguration()
        {

        }

        //PortalUrl
        [Category("Portal Settings"), Description("Url Location of the Portal"), ReadOnly(true)]
        [XmlElement("PortalUrl")]
        public string PortalUrl
        {
            // ReadOnly(true) only stops editing in a property grid. The setter stays public, and
            // XmlSerializer still uses it when loading.
            get
            {
                return _PortalUrl;
            }
            set
            {
                this._PortalUrl = value;
            }
        }

        //InstallationPath
        [Category("General Settings"), Description("Product Installation Folder"), ReadOnly(true)]
        [XmlElement("InstallationPath")]
        public string InstallPath
        {
            get
            {
                return _InstallPath;
            }
            set
            {
                this._InstallPath = value;
            }
        }


        //ApplicationErrorLogPath
        [Category("Log Settings"), Description("Application Error Log Path"), ReadOnly(false)]
        [XmlElement("ApplicationErrorLogPath")]
        public string ApplicationErrorLogPath
        {
            get
            {
                return _ErrorLogPath;
            }
            // This is the only setter here that raises PropertyChanged, and it does so after
            // storing the value, so handlers already see the new path when they run.
            set
            {
                _ErrorLogPath = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ErrorLogPath"));
            }
        }

        /// <summary>
        /// The value is stored exactly as set and serialized under the RepositoryConnectionChecksum
        /// element. The ServerName, UserName, DatabaseName and Provider getters treat this text as
        /// hex digits of TripleDES-encrypted ASCII, so it has to be kept in that encoded form
        /// rather than as a plain connection string.
        /// </summary>
        [Description("Connection String")]
        [Category("Repository"), ReadOnly(false)]
        [XmlElement("RepositoryConnectionChecksum")]
        public string ConnectionString
        {
            get
            {
                return _ConnectionString;
            }
            set
            {
                _ConnectionString = value;
            }
        }

        //Version
        [Category("License Info"), Description("Product Version"), ReadOnly(true)]
        [XmlElement("Version")]
        public string Version
        {
            get
            {
                System.Version ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                string VersionNumber = ver.Major + "." + ver.Minor + "." + ver.Build + "." + ver.Revision;
                return VersionNumber;
            }
            set
            {
                _Version = value;
            }
        }

        //DateInstalled
        [Category("License Info"), Description("Date Installed"), ReadOnly(true)]
        [XmlElement("DateInstalled")]
        public string DateInstalled
        {
            get
            {
                return _DateInstalled;
            }
            set
            {
                _DateInstalled = value;
            }
        }

        //ProductKey
        [Category("License Info"), Description("Product Key"), ReadOnly(true)]
        [XmlElement("ProductKey")]
        public string ProductKey
        {
            get
            {
                return _ProductKey;
            }
            set
            {
                _ProductKey = value;
            }
        }


        //RegistrationCode
        [Category("License Info"), Description("Registration Code"), ReadOnly(true)]
        [XmlElement("RegistrationCode")]
        public string RegistrationCode
        {
            get
            {
                return _RegistrationCode;
            }
            set
            {
                _RegistrationCode = value;
            }
        }


        //ExpirationTime
        [Category("License Info"), Description("Registration Time"), ReadOnly(true)]
        [XmlElement("ExpirationTime")]
        public string ExpirationTime
        {
            get
            {
                return _ExpirationTime;
            }
            set
            {
                _ExpirationTime = value;
            }
        }



        //NumProcessors
        [Category("License Info"), Description("Number of Processors"), ReadOnly(true)]
        [XmlElement("ConfiguredProcessors")]
        public byte NumProcessors
        {
            // A byte holds only 0 to 255, so an XML value outside that range cannot be read into
            // this property.
            get
            {
                return _NumProcessors;
            }
            set
            {
                _NumProcessors = value;
            }
        }

        //ReposIndexString
        [Category("Repository"), Description("Repository Index String"), ReadOnly(false)]
        [XmlElement("RepositoryIndexString")]
        public string ReposIndexString
        {
            get
            {
                return _ReposIndexString;
            }
            set
            {
                _ReposIndexString = value;
            }
        }


        //DocumentUrlString
        [Category("Repository"), Description("Connection Documents Url String"), ReadOnly(false)]
        [XmlElement("DocumentUrlString")]
        public string ReposDocUrlString
        {
            get
            {
                return _ReposDocUrlString;
            }
            set
            {
                _ReposDocUrlString = value;
            }
        }

        //LogRetentionDays
        [Category("General Settings"), Description("Error Log Retention Days")]
        [XmlElement("ErrorLogRetentionDays")]
        public int LogRetentionDays
        {
            // This property has no ReadOnly attribute, so a property grid lets users edit it. No
            // range is checked, so zero or negative days are stored as given.
            get
            {
                return _LogRetentionDays;
            }
            set
            {
                _LogRetentionDays = value;
            }
        }

        //SnapShotAgeOff
        [Category("Repository"), Description("Repository SnapShot Age-off Days"), ReadOnly(false)]
        [XmlElement("SnapshotAgeOffDays")]
        public int SnapShotAgeOff
        {
            get
            {
                return _SnapShotAgeOff;
            }
            set
            {
                _SnapShotAgeOff = value;
            }
        }

        //CompanyName
        [Category("Registration Info"), Description("Company Name")]
        [XmlElement("CompanyName")]
        public string CompanyName
        {
            get
            {
                return _CompanyName;
            }
            set
            {
                _CompanyName = value;
            }
        }

        //Address
        [Category("Registration Info"), Description("Company Address")]
        [XmlElement("Address")]
        public string Address
        {
            get
            {
                return _Address;
            }
            set
            {
                _Address = value;
            }
        }

        //City
        [Category("Registration Info"), Description("City")]
        [XmlElement("City")]
        public string City
        {
            get
            {
                return _City;
            }
            set
            {
                _City = value;
            }
        }

        //State
        [Category("Registration Info"), Description("State")]
        [XmlElement("StateProvince")]
        public string State
        {
            get
            {
                return _State;
            }
            set
            {
                _State = value;
            }
        }

        //PostalCode
        [Category("Registration Info"), Description("Postal Zip Code")]
        [XmlElement("PostalZip")]
        public string PostalCode
        {
            get
            {
                return _PostalCode;
            }
            set
            {
                _PostalCode = value;
            }
        }


        //ConfiguredAppSettingsRootPath
        [Category("Log Settings"), Description("System Logs and Configuration Path")]
        [XmlElement("ConfiguredAppSettingsRootPath")]
        public string ConfiguredAppSettingsRootPath
        {
            // The value is backed by _LogPathRoot. Like the other log paths, it is stored as
            // given, with no check that the folder exists or that the debug and system log paths
            // lie beneath it.
            get
            {
                return _LogPathRoot;
            }
            set
            {
                this._LogPathRoot = value;
            }
        }

        //ConfiguredDebugLogPath
        [Category("Log Settings"), Description("Debug Log Path")]
        [XmlElement("ConfiguredDebugLogPath")]
        public string ConfiguredDebugLogPath
        {
            get
            {
                return _DebugLogPath;
            }
            set
            {
                this._DebugLogPath = value;
            }
        }

        //ConfiguredSystemLogPath
        [Category("Log Settings"), Description("System Log Path")]
        [XmlElement("ConfiguredSystemLogPath")]
        public string ConfiguredSystemLogPath
        {
            get
            {
                return _SystemLogPath;
            }
            set
            {
                this._SystemLogPath = value;
            }
        }

        //PortalUsers
        [Category("License Info"), Description("# Portal Users")]
        [XmlElement("PortalCals")]
        public Int16 PortalUsers
        {
            // Int16 limits the stored count to -32768 through 32767, and the setter checks no
            // narrower range.
            get
            {
                return _portalusers;
            }
            set
            {
                _portalusers = value;
            }
        }

        //SnapshotBatchSize
        [Category("Repository"), Description("Repository SnapShot Snapshot Batch Size"), ReadOnly(false)]
        [XmlElement("SnapshotBatchSize")]
        public int SnapshotBatchSize
        {
            get
            {
                return _SnapShotBatchSize;
            }
            set
            {
                _SnapShotBatchSize = value;
            }
        }

        //RepositoryTransactionCommitBatchSize
        [Category("Repository"), Description("Repository Transaction Commit Batch Size"), ReadOnly(false)]
        [XmlElement("RepositoryTransactionCommitBatchSize")]
        public int RepositoryTransactionCommitBatchSize
        {
            get
            {
                return _RepositoryTransactionCommitBatchSize;
            }
            set
            {
                this._RepositoryTransactionCommitBatchSize = value;
            }
        }

        //EngineQueryTimeout
        [Category("Repository"), Description("Repository Engine Query Timeout"), ReadOnly(false)]
        [XmlElement("EngineQueryTimeout")]
        public int EngineQueryTimeout
        {
            get
            {
                return _EngineQueryTimeout;
            }
            set
            {
                this._EngineQueryTimeout = value;
            }
        }

        //PropertyStorageChunkSize
        [Category("Repository"), Description("Repository Long Properties Storage Chunk Size"), ReadOnly(false)]
        [XmlElement("PropertyStorageChunksize")]
        public int PropertyStorageChunkSize
        {
            get
            {
                return _PropertyStorageChunkSize;
            }
            set
            {
                this._PropertyStorageChunkSize = value;
            }
        }

        //ServerName
        [Category("Current Repository Config"), Description("Name of Server for the connected repository"), ReadOnly(true)]
        [XmlElement("ServerName")]
        public string ServerName
        {
            // The value is recomputed on every read. The hex text in _ConnectionString is turned
            // into bytes, TripleDES-decrypted, decoded as ASCII and passed to
            // Configuration.GetServerName. Assigning ServerName only fills _ServerName, which does
            // not change what this getter returns. Serializing the object runs this getter too, so
            // writing XML relies on _ConnectionString holding text in the encrypted hex form.
            get
            {
                String result = "";
                result = System.Text.Encoding.ASCII.GetString(Encryption.TripleDESDecrypt(HexEncoding.GetBytes(_ConnectionString)));
                return Configuration.GetServerName(result);
            }
            set
            {
                _ServerName = value;
            }
        }


        //ConnectionStatus
        [Category("Current Repository Config"), Description("Repository Connection Status"), ReadOnly(true)]
        [XmlIgnore]
        [XmlElement("ConnectionStatus")]
        public string ConnectionStatus
        {
            // The getter reports live state from ConfigurationRunningValues.CurrentConnectionOk
            // and returns only "Connected" or "Not Connected". A value assigned through the setter
            // lands in _ConnectionStatus and does not affect the result.
            get
            {
                if (ConfigurationRunningValues.CurrentConnectionOk == true)
                {
                    return "Connected";
                }
                else
                {
                    return "Not Connected";
                }
            }
            set
            {
                _ConnectionStatus = value;
            }
        }


        //UserName
        [Category("Current Repository Config"), Description("Repository Connection User Name"), ReadOnly(true)]
        [XmlElement("RepositoryUserName")]
        public string UserName
        {
            // This uses the same decrypt-then-parse chain as ServerName, ending in
            // Configuration.GetLogin. Each read decrypts the string again, and what it returns
            // does not come from the setter's _UserName.
            get
            {
                String result = "";
                result = System.Text.Encoding.ASCII.GetString(Encryption.TripleDESDecrypt(HexEncoding.GetBytes(_ConnectionString)));
                return Configuration.GetLogin(result);
            }
            set
            {
                _UserName = value;
            }
        }


        //DatabaseName
        [Category("Current Repository Config"), Description("Repository Database Name or Schema Login Name"), ReadOnly(true)]
        [XmlElement("RepositoryDatabase")]
        public string DatabaseName
        {
            // The getter decrypts as above and returns the part Configuration.GetDbName finds in
            // the plain connection string. Assigning DatabaseName only fills _DBName.
            get
            {
                String result = "";
                result = System.Text.Encoding.ASCII.GetString(Encryption.TripleDESDecrypt(HexEncoding.GetBytes(_ConnectionString)));
                return Configuration.GetDbName(result);
            }
            set
            {
                _DBName = value;
            }
        }


        //Provider
        [Category("Current Repository Config"), Description("Repository Database Name or Schema Login Name"), ReadOnly(true)]
        [XmlElement("RepostioryProvider")]
        public string Provider
        {
            // The getter decrypts as above and returns the provider part via
            // Configuration.GetDbProvider. The XML element name must stay exactly as written to
            // keep matching files already saved with it.
            get
            {
                String result = "";
                result = System.Text.Encoding.ASCII.GetString(Encryption.TripleDESDecrypt(HexEncoding.GetBytes(_ConnectionString)));
                return Configuration.GetDbProvider(result);
            }
            set
            {
                _Provider = value;
            }
        }



        #region Attributes

        private string _ConnectionString;
        private string _Version;
        private string _DateInstalled;
        private string _ProductKey;
        private string _PortalUrl;
        private string _InstallPath;
        private string _ErrorLogPath;
        private string _LogPathRoot;
        private string _DebugLogPath;
        private string _SystemLogPath;
        private string _RegistrationCode;
        private byte _NumProcessors;
        private string _ExpirationTime;
        private int _SnapShotAgeOff;
        private int _LogRetentionDays;
        private string _ReposDocUrlString;
        private string _ReposIndexString;
        private Int16 _portalusers;
        private string _ServerName;
        private string _DBName;
        private string _ConnectionStatus;
        private string _UserName;
        private string _Provider;
        /// <summary>
        /// Because these five fields are public, XmlSerializer also writes and reads them, under
        /// their own field names, alongside the matching properties' elements. Making them private
        /// would change the XML produced.
        /// </summary>
        public string _CompanyName;
        public string _Address;
        public string _City;
        public string _State;
        public string _PostalCode;
        /// <summary>
        /// These four initializers supply the value whenever an object is built in code, or loaded
        /// from XML that lacks the matching element. For example, with no EngineQueryTimeout
        /// element, EngineQueryTimeout returns 4000.
        /// </summary>
        private int _PropertyStorageChunkSize = 512;
        private int _RepositoryTransactionCommitBatchSize = 500;
        private int _EngineQueryTimeout = 4000;
        private int _SnapShotBatchSize = 5000;
        #endregion

        #region Events

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// PropertyChanged is raised only when at least one handler is attached; with none, the
        /// event field is null and the call is skipped. Because the method is protected virtual, a
        /// subclass can override it to add work around the notification.
        /// </summary>
        protected virtual void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, e);
        }


        #endregion

    }
}
