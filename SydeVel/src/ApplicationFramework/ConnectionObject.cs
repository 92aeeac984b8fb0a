/*
 * Holds the settings for one data connection as a plain property bag, together with a typed
 * collection of such objects and a wrapper that pairs the collection with a default-connection key
 * for serialization. ConnectionObject state is read and written only through its properties, with
 * no validation or derivation between them. The ConnectionUI provider and property objects are
 * kept out of XML, so only strings, numbers, flags and lists persist that way. IsDefaultConnection
 * is computed by comparing the object's GUID with a configuration value instead of being stored.
 * ConnectionObjects finds items by ID with a linear scan or by position and passes its other
 * operations to the inner list.
 */
using System;
using System.Collections;

using Microsoft.Data.ConnectionUI;
using System.Xml.Serialization;

namespace SydeVel.ApplicationFramework
{
    /// <summary>
    /// ConnectionObject is used to store differnt types of connection parameters.
    /// Their descriptions are in the associated properties.Summary description for ConnectionObject.
    /// </summary>
    public class ConnectionObject
    {
        /// <summary>
        /// The constructor sets nothing, so every reference field, including the two ArrayLists and
        /// Tag, starts null, numbers start at 0 and flags start false until assigned.
        /// </summary>
        public ConnectionObject()
        {
        }

        #region Private Members
        /// <summary>
        /// _ID is the key the ConnectionObjects string indexer matches on; _GUID is the value
        /// IsDefaultConnection compares with the configured default.
        /// </summary>
        private string _ID, _GUID;
        private string _DataSource;
        private string _user;
        private string _Catalog;
        private string _ServerName;
        private string _Provider;
        private string _ConnectString;
        /// <summary>
        /// Two separate connection strings are kept, one general and one for OLE DB. Nothing in
        /// this class derives one from the other, so each must be set on its own.
        /// </summary>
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
        /// These two strings record the ConnectionUI data source and provider selection as text,
        /// which XML serialization can write, unlike the ConnectionUI objects below.
        /// </summary>
        private string _ConnectionUI_SelectedDataSource;
        private string _ConnectionUI_SelectedProvider;
        /// <summary>
        /// Each ConnectionUI field is marked NonSerialized for runtime formatters, and its property
        /// carries XmlIgnore so XmlSerializer skips it. After an XML round trip these stay null
        /// until set again.
        /// </summary>
        [NonSerializedAttribute]
        private Microsoft.Data.ConnectionUI.DataProvider _MicrosoftDataConnectionUIDataProvider;
        [NonSerializedAttribute]
        private Microsoft.Data.ConnectionUI.DataSource _MicrosoftDataConnectionUIDataSource;
        [NonSerializedAttribute]
        private Microsoft.Data.ConnectionUI.AdoDotNetConnectionProperties _MicrosoftDataConnectionUIAdoDotNetConnectionProperties;
        [NonSerializedAttribute]
        private Microsoft.Data.ConnectionUI.OdbcConnectionProperties _MicrosoftDataConnectionUIOdbcConnectionProperties;
        [NonSerializedAttribute]
        private Microsoft.Data.ConnectionUI.OleDBAccessConnectionProperties _MicrosoftDataConnectionUIOleDbAccessConnectionProperties;
        [NonSerializedAttribute]
        private Microsoft.Data.ConnectionUI.OleDBConnectionProperties _MicrosoftDataConnectionUIOleDbConnectionProperties;
        [NonSerializedAttribute]
        private Microsoft.Data.ConnectionUI.OleDBOracleConnectionProperties _MicrosoftDataConnectionUIOleDbOracleConnectionProperties;
        [NonSerializedAttribute]
        private Microsoft.Data.ConnectionUI.OleDBSpecializedConnectionProperties _MicrosoftDataConnectionUIOleDbSpecializedConnectionProeprties;
        [NonSerializedAttribute]
        private Microsoft.Data.ConnectionUI.OleDBSqlConnectionProperties _MicrosoftDataConnectionUIOledbSqlConnectionProperties;
        [NonSerializedAttribute]
        private Microsoft.Data.ConnectionUI.OracleConnectionProperties _MicrosoftDataConnectionUIOracleConnectionProperties;
        [NonSerializedAttribute]
        private Microsoft.Data.ConnectionUI.SqlConnectionProperties _MicrosoftDataConnectionUISqlConnectionProperties;
        [NonSerializedAttribute]
        private Microsoft.Data.ConnectionUI.SqlFileConnectionProperties _MicrosoftDataConnectionUISqlFileConnectionProperties;
        private bool _integratedSecurity;
        private int _scanID;

        /// <summary>
        /// FilePaths and FileExtensions are untyped ArrayLists left null by the constructor; a list
        /// must be assigned before items can be added.
        /// </summary>
        private System.Collections.ArrayList _FilePaths;
        private System.Collections.ArrayList _FileExtensions;

        private bool _InitialScan;
        /// <summary>
        /// BatchSize has no default and no range check here; it stays 0 unless assigned.
        /// </summary>
        private int _BatchSize;
        #endregion Private Members

        #region Public Properties

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public bool InitialScan
        {
            get { return _InitialScan; }
            set { _InitialScan = value; }
        }


        /// <summary>
        /// Primary key of object
        /// </summary>
        public string ID
        {
            // ID is a string, so the string indexer of ConnectionObjects compares it with ordinal,
            // case-sensitive equality.
            get { return _ID; }
            set { _ID = value; }
        }

        public string GUID
        {
            get { return this._GUID; }
            set { this._GUID = value; }
        }

        /// <summary>
        /// _ProviderName is separate from _Provider; each property reads and writes only its own
        /// field.
        /// </summary>
        private string _ProviderName;
        public string ProviderName
        {
            get { return _ProviderName; }
            set { _ProviderName = value; }
        }

        public int BatchSize
        {
            get { return _BatchSize; }
            set { _BatchSize = value; }
        }

        public ArrayList FilePaths
        {
            get { return _FilePaths; }
            set { _FilePaths = value; }
        }

        public ArrayList FileExtensions
        {
            get { return _FileExtensions; }
            set { _FileExtensions = value; }
        }

        public bool IntegratedSecurity
        {
            get { return _integratedSecurity; }
            set { _integratedSecurity = value; }
        }

        public string DataSourceDescription
        {
            get { return _DataSourceDescription; }
            set { _DataSourceDescription = value; }
        }

        public int ScanID
        {
            get { return _scanID; }
            set { _scanID = value; }
        }

        public string ServerName
        {
            get { return _ServerName; }
            set { _ServerName = value; }
        }

        public string DataSourceComments
        {
            get { return _DataSourceComments; }
            set { _DataSourceComments = value; }
        }

        public string DatabaseDescription
        {
            get { return _DatabaseDescription; }
            set { _DatabaseDescription = value; }
        }

        public string DatabaseComments
        {
            get { return _DatabaseComments; }
            set { _DatabaseComments = value; }
        }

        public string SchemaName
        {
            get { return _szSchemaName; }
            set { _szSchemaName = value; }
        }

        public string User
        {
            get { return _user; }
            set { _user = value; }
        }

        public string LoginID
        {
            get { return _LoginId; }
            set { _LoginId = value; }
        }

        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }

        public string ConnectString
        {
            get { return _ConnectString; }
            set { _ConnectString = value; }
        }

        public string OLEDBConnectString
        {
            get { return _OLEDBConnectString; }
            set { _OLEDBConnectString = value; }

        }

        public String DataSource
        {
            get { return _DataSource; }
            set { _DataSource = value; }
        }

        public string Provider
        {
            get { return _Provider; }
            set { _Provider = value; }
        }

        public string Catalog
        {
            get { return _Catalog; }
            set { _Catalog = value; }
        }

        #region Microsoft.Data.ConnectionUI Serialization

        public string ConnectionUI_SelectedDataSource
        {
            get { return _ConnectionUI_SelectedDataSource; }
            set { _ConnectionUI_SelectedDataSource = value; }
        }

        public string ConnectionUI_SelectedProvider
        {
            get { return _ConnectionUI_SelectedProvider; }
            set { _ConnectionUI_SelectedProvider = value; }
        }

        /// <summary>
        /// XmlIgnore keeps this ConnectionUI object out of XmlSerializer output, as it does for
        /// every property in this region except the two string selections.
        /// </summary>
        [XmlIgnore]
        public Microsoft.Data.ConnectionUI.DataProvider MicrosoftDataConnectionUIDataProvider
        {
            get { return _MicrosoftDataConnectionUIDataProvider; }
            set { _MicrosoftDataConnectionUIDataProvider = value; }
        }

        [XmlIgnore]
        public Microsoft.Data.ConnectionUI.DataSource MicrosoftDataConnectionUIDataSource
        {
            get { return _MicrosoftDataConnectionUIDataSource; }
            set { _MicrosoftDataConnectionUIDataSource = value; }
        }

        [XmlIgnore]
        public Microsoft.Data.ConnectionUI.AdoDotNetConnectionProperties MicrosoftDataConnectionUIAdoDotNetConnectionProperties
        {
            get { return _MicrosoftDataConnectionUIAdoDotNetConnectionProperties; }
            set { _MicrosoftDataConnectionUIAdoDotNetConnectionProperties = value; }
        }

        [XmlIgnore]
        public Microsoft.Data.ConnectionUI.OdbcConnectionProperties MicrosoftDataConnectionUIOdbcConnectionProperties
        {
            get { return _MicrosoftDataConnectionUIOdbcConnectionProperties; }
            set { _MicrosoftDataConnectionUIOdbcConnectionProperties = value; }
        }


        [XmlIgnore]
        public Microsoft.Data.ConnectionUI.OleDBAccessConnectionProperties MicrosoftDataConnectionUIOleDbAccessConnectionProperties
        {
            get { return _MicrosoftDataConnectionUIOleDbAccessConnectionProperties; }
            set { _MicrosoftDataConnectionUIOleDbAccessConnectionProperties = value; }
        }

        [XmlIgnore]
        public Microsoft.Data.ConnectionUI.OleDBConnectionProperties MicrosoftDataConnectionUIOleDbConnectionProperties
        {
            get { return _MicrosoftDataConnectionUIOleDbConnectionProperties; }
            set { _MicrosoftDataConnectionUIOleDbConnectionProperties = value; }
        }

        [XmlIgnore]
        public Microsoft.Data.ConnectionUI.OleDBOracleConnectionProperties MicrosoftDataConnectionUIOleDbOracleConnectionProperties
        {
            get { return _MicrosoftDataConnectionUIOleDbOracleConnectionProperties; }
            set { _MicrosoftDataConnectionUIOleDbOracleConnectionProperties = value; }
        }

        [XmlIgnore]
        public Microsoft.Data.ConnectionUI.OleDBSpecializedConnectionProperties MicrosoftDataConnectionUIOleDbSpecializedConnectionProeprties
        {
            get { return _MicrosoftDataConnectionUIOleDbSpecializedConnectionProeprties; }
            set { _MicrosoftDataConnectionUIOleDbSpecializedConnectionProeprties = value; }
        }

        [XmlIgnore]
        public Microsoft.Data.ConnectionUI.OleDBSqlConnectionProperties MicrosoftDataConnectionUIOledbSqlConnectionProperties
        {
            get { return _MicrosoftDataConnectionUIOledbSqlConnectionProperties; }
            set { _MicrosoftDataConnectionUIOledbSqlConnectionProperties = value; }
        }

        [XmlIgnore]
        public Microsoft.Data.ConnectionUI.OracleConnectionProperties MicrosoftDataConnectionUIOracleConnectionProperties
        {
            get { return _MicrosoftDataConnectionUIOracleConnectionProperties; }
            set { _MicrosoftDataConnectionUIOracleConnectionProperties = value; }
        }

        [XmlIgnore]
        public Microsoft.Data.ConnectionUI.SqlConnectionProperties MicrosoftDataConnectionUISqlConnectionProperties
        {
            get { return _MicrosoftDataConnectionUISqlConnectionProperties; }
            set { _MicrosoftDataConnectionUISqlConnectionProperties = value; }
        }

        [XmlIgnore]
        public Microsoft.Data.ConnectionUI.SqlFileConnectionProperties MicrosoftDataConnectionUISqlFileConnectionProperties
        {
            get { return _MicrosoftDataConnectionUISqlFileConnectionProperties; }
            set { _MicrosoftDataConnectionUISqlFileConnectionProperties = value; }
        }

        #endregion Microsoft.Data.ConnectionUI Serialization

        /// <summary>
        /// Computed on every read by comparing _GUID with the DefaultConnection value in
        /// Configuration.ConnectionObjectsSerializableWrapper using string equality. Two nulls also
        /// compare equal and give true.
        /// </summary>
        public bool IsDefaultConnection
        {
            get { return Configuration.ConnectionObjectsSerializableWrapper.DefaultConnection == this._GUID ? true : false; }
            // The empty setter discards any assigned value, while its public presence lets
            // XmlSerializer write the property. A value read back from XML is ignored, and the
            // getter recomputes the flag.
            set { }
        }

        /// <summary>
        /// Tag is a slot for caller data; this class never reads it and it carries no XmlIgnore.
        /// </summary>
        private object _Tag;
        public object Tag
        {
            get { return _Tag; }
            set { _Tag = value; }
        }

        #endregion Public Properties
    }

    /// <summary>
    /// A strongly typed collection of ConnectionObject.
    /// </summary>
    public class ConnectionObjects : SydeVel.MetaModel.ILCollectionBase
    {
        public ConnectionObjects()
        {
        }

        #region Indexer
        /// <summary>
        /// Indexed accessor
        /// </summary>
        /// <param name="index">index of ConnectionObject to retrieve</param>
        public ConnectionObject this[string index]
        {
            get
            {
                // Scans in list order and returns the first element whose ID equals index under
                // ordinal string equality. Later elements with a duplicate ID cannot be reached
                // this way, and no match returns null rather than throwing.
                foreach (ConnectionObject x in this)
                {
                    if (x.ID == index)
                    {
                        return x;
                    }
                }
                return null;

            }
        }

        /// <summary>
        /// Indexed accessor
        /// </summary>
        /// <param name="index">index of ConnectionObject to retrieve</param>
        public ConnectionObject this[int index]
        {
            get
            {
                // Positional access casts the stored element directly; the index range is not
                // checked here but left to InnerList.
                return (ConnectionObject)this.InnerList[index];
            }
        }

        #endregion Indexer

        #region Collection Members

        /// <summary>
        /// Add its parameter to the collection of ConnectionObjects
        /// </summary>
        /// <param name="C"></param>
        /// <returns></returns>
        public int Add(ConnectionObject C)
        {
            // Returns the position the element was added at; neither null nor a reference already
            // in the list is rejected here.
            return InnerList.Add(C);
        }

        /// <summary>
        /// Returns the copy of this collection as an array.
        /// </summary>
        /// <returns></returns>
        public ConnectionObject[] ToArray()
        {
            // Builds a new typed array of the same length and copies the element references into
            // it. Reordering the array leaves the collection unchanged, while changes to the
            // objects themselves are shared.
            object[] Temp = InnerList.ToArray();
            ConnectionObject[] Temp2 = new ConnectionObject[Temp.Length];
            Temp.CopyTo(Temp2, 0);
            return Temp2;
        }

        /// <summary>
        /// Removes its argument from the collection of ConnectionObjects
        /// </summary>
        /// <param name="element"></param>
        public void Remove(ConnectionObject element)
        {
            // Remove, IndexOf and Contains rely on element equality, and ConnectionObject defines
            // no Equals override. Matching is therefore by reference, so a separate instance with
            // the same ID is not found.
            InnerList.Remove(element);
        }

        /// <summary>
        /// Copies contents of this collection into the target, starting at the index
        /// </summary>
        /// <param name="target"></param>
        /// <param name="index"></param>
        public void CopyTo(ConnectionObject[] target, int index)
        {
            // Copies into an existing array starting at index; the target must have room for every
            // element from that position onward.
            InnerList.CopyTo(target, index);
        }

        /// <summary>
        /// Gets the index of specified ConnectionObject in the collection
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        public int IndexOf(ConnectionObject element)
        {
            return InnerList.IndexOf(element);
        }

        /// <summary>
        /// Determines whether a specified element is in this collection.
        /// </summary>
        /// <param name="element"></param>
        /// <returns>Returns 
        /// <b>true</b> 
        /// if ConnectionObject is in the collection, 
        /// <b>false</b>
        /// if not</returns>
        public bool Contains(ConnectionObject element)
        {
            return InnerList.Contains(element);
        }

        /// <summary>
        /// Inserts element into the ConnectionObject collection at the specified position
        /// </summary>
        /// <param name="index"></param>
        /// <param name="element"></param>
        public void Insert(int index, ConnectionObject element)
        {
            // Inserts before the element currently at index and shifts later elements up by one.
            InnerList.Insert(index, element);
        }

        #endregion Collection Members


    }



    /// <summary>
    /// Pairs the collection with a DefaultConnection string for serialization. XmlAttribute writes
    /// DefaultConnection as an attribute on the wrapper's element, while ConnectionObjects becomes
    /// a child element.
    /// </summary>
    [Serializable()]
    public class ConnectionObjectsSerializationWrapper
    {
        [System.Xml.Serialization.XmlAttribute]
        public string DefaultConnection { get; set; }

        /// <summary>
        /// An auto-property with no initializer, so it is null until assigned or deserialized.
        /// </summary>
        public ConnectionObjects ConnectionObjects { get; set; }
    }





}
