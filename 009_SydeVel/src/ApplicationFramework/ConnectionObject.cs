/*
 * Holds the settings for one data connection, with no logic except the default flag. It carries
 * identity text, server, catalog and provider strings, credentials, two connect strings, free-text
 * descriptions, scan options and live objects from the Microsoft.Data.ConnectionUI dialog.
 * Configuration reads a list of these from its connections XML through
 * ConnectionObjectsSerializationWrapper. It hands each one to DecryptConnectStrings before storing
 * the list in Configuration.ConnectionObjects. Under XmlSerializer rules, every public member with
 * both a getter and a setter becomes an XML element, and so does every public field, unless it is
 * marked XmlIgnore.
 */
using System;
using System.Xml.Serialization;

namespace SydeVel.ApplicationFramework
{
    public class ConnectionObject
    {
        /// <summary>
        /// ConnectionObjects' string indexer matches on this value, not on Name. The first object
        /// whose ID equals the key is returned, and a miss yields a new empty ConnectionObject
        /// rather than null.
        /// </summary>
        private string _ID;

        /// <summary>
        /// Kept as text. IsDefaultConnection compares it with the wrapper's DefaultConnection
        /// attribute, and the Guid indexer compares it with Guid.ToString(), which is lowercase
        /// with hyphens. For example, a value stored as {0F8FAD5B-D9CB-469F-A165-70867728950E} is
        /// never found by that indexer, because the lookup text is
        /// 0f8fad5b-d9cb-469f-a165-70867728950e.
        /// </summary>
        private string _GUID;

        private string _DataSource;

        private string _user;

        private string _Catalog;

        private string _ServerName;

        private string _Provider;

        /// <summary>
        /// Nothing in this class keeps ConnectString and OLEDBConnectString in step, so each must
        /// be set on its own.
        /// </summary>
        private string _ConnectString;

        private string _OLEDBConnectString;

        private string _LoginId;

        private string _Password;

        private string _DataSourceDescription;

        private string _DataSourceComments;

        private string _DatabaseDescription;

        private string _DatabaseComments;

        private string _szSchemaName;

        private string _Name;

        /// <summary>
        /// The dialog's selected data source and provider are kept as text here because the
        /// matching dialog objects below are not written to XML, so these two strings are all that
        /// survive a save and reload.
        /// </summary>
        private string _ConnectionUI_SelectedDataSource;

        private string _ConnectionUI_SelectedProvider;

        /// <summary>
        /// NonSerialized only affects runtime serialization. These twelve dialog objects stay out
        /// of the XML because of the XmlIgnore on their properties, so after a load every one of
        /// them is null.
        /// </summary>
        [NonSerialized]
        private Microsoft.Data.ConnectionUI.DataProvider _MicrosoftDataConnectionUIDataProvider;

        [NonSerialized]
        private Microsoft.Data.ConnectionUI.DataSource _MicrosoftDataConnectionUIDataSource;

        [NonSerialized]
        private Microsoft.Data.ConnectionUI.AdoDotNetConnectionProperties _MicrosoftDataConnectionUIAdoDotNetConnectionProperties;

        [NonSerialized]
        private Microsoft.Data.ConnectionUI.OdbcConnectionProperties _MicrosoftDataConnectionUIOdbcConnectionProperties;

        [NonSerialized]
        private Microsoft.Data.ConnectionUI.OleDBAccessConnectionProperties _MicrosoftDataConnectionUIOleDbAccessConnectionProperties;

        [NonSerialized]
        private Microsoft.Data.ConnectionUI.OleDBConnectionProperties _MicrosoftDataConnectionUIOleDbConnectionProperties;

        [NonSerialized]
        private Microsoft.Data.ConnectionUI.OleDBOracleConnectionProperties _MicrosoftDataConnectionUIOleDbOracleConnectionProperties;

        [NonSerialized]
        private Microsoft.Data.ConnectionUI.OleDBSpecializedConnectionProperties _MicrosoftDataConnectionUIOleDbSpecializedConnectionProeprties;

        [NonSerialized]
        private Microsoft.Data.ConnectionUI.OleDBSqlConnectionProperties _MicrosoftDataConnectionUIOledbSqlConnectionProperties;

        [NonSerialized]
        private Microsoft.Data.ConnectionUI.OracleConnectionProperties _MicrosoftDataConnectionUIOracleConnectionProperties;

        [NonSerialized]
        private Microsoft.Data.ConnectionUI.SqlConnectionProperties _MicrosoftDataConnectionUISqlConnectionProperties;

        [NonSerialized]
        private Microsoft.Data.ConnectionUI.SqlFileConnectionProperties _MicrosoftDataConnectionUISqlFileConnectionProperties;

        private bool _integratedSecurity;

        /// <summary>
        /// This is a public field, not a property, and XmlSerializer writes public fields too. It
        /// therefore appears in the XML as an element named _Recurse, and renaming it changes the
        /// file format that existing files must match.
        /// </summary>
        public bool _Recurse;

        private int _scanID;

        /// <summary>
        /// Untyped lists that stay null until assigned, because the constructor sets nothing.
        /// Callers must check for null before enumerating. XmlSerializer writes each item with its
        /// runtime type, so only item types it can handle may be added.
        /// </summary>
        private System.Collections.ArrayList _FilePaths;

        private System.Collections.ArrayList _FileExtensions;

        private bool _InitialScan;

        private int _BatchSize;

        private string _ProviderName;

        private bool _IsDefaultConnection;

        private Object _Tag;

        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
            }
        }

        public bool InitialScan
        {
            get
            {
                return _InitialScan;
            }
            set
            {
                _InitialScan = value;
            }
        }

        public string ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }

        public string GUID
        {
            get
            {
                return this._GUID;
            }
            set
            {
                this._GUID = value;
            }
        }

        public string ProviderName
        {
            get
            {
                return _ProviderName;
            }
            set
            {
                _ProviderName = value;
            }
        }

        public int BatchSize
        {
            get
            {
                return _BatchSize;
            }
            set
            {
                _BatchSize = value;
            }
        }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor. Because it assigns nothing, a new
        /// object has null strings and lists, zero for BatchSize and ScanID, and false for every
        /// flag.
        /// </summary>
        public ConnectionObject() { }

        public System.Collections.ArrayList FilePaths
        {
            get
            {
                return _FilePaths;
            }
            set
            {
                _FilePaths = value;
            }
        }

        public System.Collections.ArrayList FileExtensions
        {
            get
            {
                return _FileExtensions;
            }
            set
            {
                _FileExtensions = value;
            }
        }

        public bool IntegratedSecurity
        {
            get
            {
                return _integratedSecurity;
            }
            set
            {
                _integratedSecurity = value;
            }
        }

        public string DataSourceDescription
        {
            get
            {
                return _DataSourceDescription;
            }
            set
            {
                _DataSourceDescription = value;
            }
        }

        public int ScanID
        {
            get
            {
                return _scanID;
            }
            set
            {
                _scanID = value;
            }
        }

        public string ServerName
        {
            get
            {
                return _ServerName;
            }
            set
            {
                _ServerName = value;
            }
        }

        public string DataSourceComments
        {
            get
            {
                return _DataSourceComments;
            }
            set
            {
                _DataSourceComments = value;
            }
        }

        public string DatabaseDescription
        {
            get
            {
                return _DatabaseDescription;
            }
            set
            {
                _DatabaseDescription = value;
            }
        }

        public string DatabaseComments
        {
            get
            {
                return _DatabaseComments;
            }
            set
            {
                _DatabaseComments = value;
            }
        }

        public string SchemaName
        {
            get
            {
                return _szSchemaName;
            }
            set
            {
                _szSchemaName = value;
            }
        }

        public string User
        {
            get
            {
                return _user;
            }
            set
            {
                _user = value;
            }
        }

        public string LoginID
        {
            get
            {
                return _LoginId;
            }
            set
            {
                _LoginId = value;
            }
        }

        public string Password
        {
            get
            {
                return _Password;
            }
            set
            {
                _Password = value;
            }
        }

        public string ConnectString
        {
            get
            {
                return _ConnectString;
            }
            set
            {
                _ConnectString = value;
            }
        }

        public string OLEDBConnectString
        {
            get
            {
                return _OLEDBConnectString;
            }
            set
            {
                _OLEDBConnectString = value;
            }
        }

        public string DataSource
        {
            get
            {
                return _DataSource;
            }
            set
            {
                _DataSource = value;
            }
        }

        public string Provider
        {
            get
            {
                return _Provider;
            }
            set
            {
                _Provider = value;
            }
        }

        public string Catalog
        {
            get
            {
                return _Catalog;
            }
            set
            {
                _Catalog = value;
            }
        }

        public string ConnectionUI_SelectedDataSource
        {
            get
            {
                return _ConnectionUI_SelectedDataSource;
            }
            set
            {
                _ConnectionUI_SelectedDataSource = value;
            }
        }

        public string ConnectionUI_SelectedProvider
        {
            get
            {
                return _ConnectionUI_SelectedProvider;
            }
            set
            {
                _ConnectionUI_SelectedProvider = value;
            }
        }

        #region Microsoft.Data.ConnectionUI dependent properties

        /// <summary>
        /// XmlIgnore keeps each dialog object below out of the XML. This also spares XmlSerializer
        /// from having to inspect or construct these ConnectionUI types when it builds its reader
        /// and writer.
        /// </summary>
        [XmlIgnore()]
        public Microsoft.Data.ConnectionUI.DataProvider MicrosoftDataConnectionUIDataProvider
        {
            get
            {
                return _MicrosoftDataConnectionUIDataProvider;
            }
            set
            {
                _MicrosoftDataConnectionUIDataProvider = value;
            }
        }

        [XmlIgnore()]
        public Microsoft.Data.ConnectionUI.DataSource MicrosoftDataConnectionUIDataSource
        {
            get
            {
                return _MicrosoftDataConnectionUIDataSource;
            }
            set
            {
                _MicrosoftDataConnectionUIDataSource = value;
            }
        }

        [XmlIgnore()]
        public Microsoft.Data.ConnectionUI.AdoDotNetConnectionProperties MicrosoftDataConnectionUIAdoDotNetConnectionProperties
        {
            get
            {
                return _MicrosoftDataConnectionUIAdoDotNetConnectionProperties;
            }
            set
            {
                _MicrosoftDataConnectionUIAdoDotNetConnectionProperties = value;
            }
        }

        [XmlIgnore()]
        public Microsoft.Data.ConnectionUI.OdbcConnectionProperties MicrosoftDataConnectionUIOdbcConnectionProperties
        {
            get
            {
                return _MicrosoftDataConnectionUIOdbcConnectionProperties;
            }
            set
            {
                _MicrosoftDataConnectionUIOdbcConnectionProperties = value;
            }
        }

        [XmlIgnore()]
        public Microsoft.Data.ConnectionUI.OleDBAccessConnectionProperties MicrosoftDataConnectionUIOleDbAccessConnectionProperties
        {
            get
            {
                return _MicrosoftDataConnectionUIOleDbAccessConnectionProperties;
            }
            set
            {
                _MicrosoftDataConnectionUIOleDbAccessConnectionProperties = value;
            }
        }

        [XmlIgnore()]
        public Microsoft.Data.ConnectionUI.OleDBConnectionProperties MicrosoftDataConnectionUIOleDbConnectionProperties
        {
            get
            {
                return _MicrosoftDataConnectionUIOleDbConnectionProperties;
            }
            set
            {
                _MicrosoftDataConnectionUIOleDbConnectionProperties = value;
            }
        }

        [XmlIgnore()]
        public Microsoft.Data.ConnectionUI.OleDBOracleConnectionProperties MicrosoftDataConnectionUIOleDbOracleConnectionProperties
        {
            get
            {
                return _MicrosoftDataConnectionUIOleDbOracleConnectionProperties;
            }
            set
            {
                _MicrosoftDataConnectionUIOleDbOracleConnectionProperties = value;
            }
        }

        [XmlIgnore()]
        public Microsoft.Data.ConnectionUI.OleDBSpecializedConnectionProperties MicrosoftDataConnectionUIOleDbSpecializedConnectionProeprties
        {
            get
            {
                return _MicrosoftDataConnectionUIOleDbSpecializedConnectionProeprties;
            }
            set
            {
                _MicrosoftDataConnectionUIOleDbSpecializedConnectionProeprties = value;
            }
        }

        [XmlIgnore()]
        public Microsoft.Data.ConnectionUI.OleDBSqlConnectionProperties MicrosoftDataConnectionUIOledbSqlConnectionProperties
        {
            get
            {
                return _MicrosoftDataConnectionUIOledbSqlConnectionProperties;
            }
            set
            {
                _MicrosoftDataConnectionUIOledbSqlConnectionProperties = value;
            }
        }

        [XmlIgnore()]
        public Microsoft.Data.ConnectionUI.OracleConnectionProperties MicrosoftDataConnectionUIOracleConnectionProperties
        {
            get
            {
                return _MicrosoftDataConnectionUIOracleConnectionProperties;
            }
            set
            {
                _MicrosoftDataConnectionUIOracleConnectionProperties = value;
            }
        }

        [XmlIgnore()]
        public Microsoft.Data.ConnectionUI.SqlConnectionProperties MicrosoftDataConnectionUISqlConnectionProperties
        {
            get
            {
                return _MicrosoftDataConnectionUISqlConnectionProperties;
            }
            set
            {
                _MicrosoftDataConnectionUISqlConnectionProperties = value;
            }
        }

        [XmlIgnore()]
        public Microsoft.Data.ConnectionUI.SqlFileConnectionProperties MicrosoftDataConnectionUISqlFileConnectionProperties
        {
            get
            {
                return _MicrosoftDataConnectionUISqlFileConnectionProperties;
            }
            set
            {
                _MicrosoftDataConnectionUISqlFileConnectionProperties = value;
            }
        }

        #endregion

        /// <summary>
        /// Derived, not stored. It returns true only when the static wrapper's DefaultConnection
        /// text equals this GUID exactly, for example both holding "abc". The first read touches
        /// Configuration's static field, which runs Configuration's static constructor and its file
        /// loading if that has not happened yet. When both DefaultConnection and GUID are null, the
        /// comparison is true. To change which connection is the default, assign DefaultConnection
        /// on the wrapper.
        /// </summary>
        public bool IsDefaultConnection
        {
            get
            {
                return (Configuration.ConnectionObjectsSerializableWrapper.DefaultConnection == this._GUID) ? true : false;
            }
            // The setter exists only so XmlSerializer treats the property as read/write. The
            // computed flag is written out, and the value passed in on reading is dropped.
            set
            {
                // read only flag, not settable.
            }
        }

        /// <summary>
        /// Declared as object. XmlSerializer can only write values of types it already knows, such
        /// as strings or numbers, and any other type placed here makes writing the whole connection
        /// list throw.
        /// </summary>
        public Object Tag
        {
            get
            {
                return _Tag;
            }
            set
            {
                _Tag = value;
            }
        }
    }
}
