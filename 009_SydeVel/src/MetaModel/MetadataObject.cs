/*
 * Holds one metadata object's identity, names, parent links, checksums, audit records, property
 * bag and child collection as plain fields behind read/write properties, and exposes the class to
 * COM. Every constructor first calls SetConstructorGlobalDefaults and only then writes its own
 * arguments, so any argument overrides the matching default. The constructors differ only in which
 * fields they fill, while the lean one also skips allocating the child collection and parent
 * object type. No property setter updates IsDirty, the change record or the version record, so
 * callers keep those in step themselves.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using SydeVel.Utilities;

namespace SydeVel.MetaModel
{
    /// <summary>
    /// The fixed GUID keeps the COM class identity stable, and AutoDual builds a dual interface
    /// from the public members, so adding, removing or reordering public members changes the
    /// interface layout that COM clients bind to.
    /// </summary>
    [Guid("9B5C7A09-D189-4a07-8943-B6822358600E")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class MetadataObject
    {
        private string mDataSource;
        private string mCatalog;
        private string mObjectName;
        private Properties _properties;
        private string mObjectDescription;
        private string mObjectComments;
        private string mBody;
        private string mParent;
        private long mObjectId;
        private long _ObjectTypeID; //this is a sesrial NUMBER
        private string _ObjectTypeName; //this is the mapped elemeent Id
        private CatalogTypeObjects _CalalogMetadataObjects;
        private string m_szChangedBy;
        private string m_szLastChanged;
        /// <summary>
        /// Numeric parent key; the defaults set it to 0 and only constructors taking a ParentId
        /// argument or the ParentId setter replace it.
        /// </summary>
        private long m_szParentId;
        private string m_GUID;
        private string m_ParentGUID;
        private bool b_CheckedOut;
        private bool m_bDeleted;
        private string szProp;
        /// <summary>
        /// Starts at 0 and no constructor changes it; it only moves when a caller assigns
        /// ChildCount.
        /// </summary>
        private long _ChildCount = 0;
        private string _ParentElementID;
        private ObjectType _ParentObjectType;
        /// <summary>
        /// Built fresh by the defaults on every construction, so each new instance carries its own
        /// approved change record until a caller replaces it.
        /// </summary>
        private ChangeInfo _CHANGE_INFO;
        private bool _IsDirty;
        private object _Tag;
        private PublicationMode _PublicationMode;
        private bool _IsPartOfStrongTaxonomy;
        private string _ElementId;
        private string _Checksum;
        private string _SourceChecksum;
        private VersionInfo _VersionInfo;
        private string _LineageUrl;
        private string _LinkedDocuments;

        public string LineageUrl
        {
            set { _LineageUrl = value; }
            get { return _LineageUrl; }
        }

        /// <summary>
        /// Shared starting state for all constructors: description and comments get placeholder
        /// text, with a trailing space in the comments default, the parent is empty with id 0, and
        /// the object starts clean and published. Because constructors call this first, anything
        /// they assign afterwards wins.
        /// </summary>
        private void SetConstructorGlobalDefaults()
        {
            _IsDirty = false; //New Objects are not Dirty...
            mObjectDescription = "No Description";
            mObjectComments = "No Comments ";
            m_szParentId = 0;
            mParent = "";
            // Read once and reused so the change record and the version record name the same user.
            var UserName = Utility.GetUserName();
            var ADObjGUID = Guid.NewGuid().ToString();
            // One timestamp string feeds both records, so they match exactly; DateTime.ToString
            // uses local time and the current culture's format, so the text differs between
            // machines with different settings.
            var dt = DateTime.Now.ToString();
            _CHANGE_INFO = new ChangeInfo();
            _CHANGE_INFO.Status = ChangeInfo.ChangeStatus.StatusApproved;
            _CHANGE_INFO.ChangeComments = "No Comments Provided.";
            _CHANGE_INFO.ActionedBy = UserName;
            _CHANGE_INFO.TimeStamp = dt;


            _PublicationMode = PublicationMode.Published;


            _VersionInfo = new VersionInfo();
            _VersionInfo.Build = VersionInfo.VersionBuild.Production;
            _VersionInfo.ModifiedBy = UserName;
            _VersionInfo.ModifiedTime = dt;
            // Major 1 and minor 0 together give version 1.0 for every new object, paired below
            // with the unversioned type.
            _VersionInfo.MajorRevision = 1;
            _VersionInfo.MinorRevision = 0;
            _VersionInfo.Description = "This Object is un-versioned.";
            _VersionInfo.VersionType = VersionInfo.VersionTypes.Unversioned;
        }

        /// <summary>
        /// With Lean true the child collection and taxonomy parent object type stay null, so
        /// ChildMetadataObjects and TaxonomyParentObjectType return null until a caller assigns
        /// them; the property bag is still created either way.
        /// </summary>
        public MetadataObject(bool Lean)
        {
            //Useful Performance boost of 20 - 22 seconds for DS8
            if (!Lean)
            {
                _CalalogMetadataObjects = new CatalogTypeObjects();
                _ParentObjectType = new ObjectType();
            }
            SetConstructorGlobalDefaults();
            mObjectDescription = "No Description";
            mObjectComments = "No Comments ";
            m_szParentId = 0;
            mParent = "";
            _properties = new Properties();
        }

        public MetadataObject()
        {
            SetConstructorGlobalDefaults();
            _properties = new Properties();
            _CalalogMetadataObjects = new CatalogTypeObjects();
            _ParentObjectType = new ObjectType();
        }

        /// <summary>
        /// The fullest constructor: identity, both parent references, type and both checksums come
        /// from the arguments, while description, comments and audit records keep their defaults.
        /// </summary>
        public MetadataObject(long key, string GUID, string ParentGUID, long ParentId, string ObjectName,
                              long ObjectType, string Parent, string Checksum, string SourceChecksum)
        {
            SetConstructorGlobalDefaults();
            mObjectId = key;
            mObjectName = ObjectName;
            _ObjectTypeID = ObjectType;
            mParent = Parent;
            m_GUID = GUID;
            m_ParentGUID = ParentGUID;
            m_szParentId = ParentId;
            _Checksum = Checksum;
            _SourceChecksum = SourceChecksum;
            _properties = new Properties();
            _CalalogMetadataObjects = new CatalogTypeObjects();
            _ParentObjectType = new ObjectType();
        }

        /// <summary>
        /// Minimal identity constructor; the parent id stays 0 and the parent name stays empty from
        /// the defaults.
        /// </summary>
        public MetadataObject(long Key, string GUID, string Name, long ObjectTypeId)
        {
            SetConstructorGlobalDefaults();
            mObjectId = Key;
            m_GUID = GUID;
            mObjectName = Name;
            _ObjectTypeID = ObjectTypeId;
            _properties = new Properties();
            _CalalogMetadataObjects = new CatalogTypeObjects();
            _ParentObjectType = new ObjectType();
        }

        /// <summary>
        /// Overload1
        /// </summary>
        public MetadataObject(string MetadataSource, string MetadataCatalog, string ObjectName, string Description,
                              long ObjectTypeId, string Parent, long ParentId)
        {
            // Fills source, catalog, name, description, type and both parent fields; the object
            // type ends up holding the ObjectTypeId argument.
            SetConstructorGlobalDefaults();
            mDataSource = MetadataSource;
            mCatalog = MetadataCatalog;
            m_szParentId = ParentId;
            mParent = Parent;
            _ObjectTypeID = ObjectTypeID;
            mObjectName = ObjectName;
            _ObjectTypeID = ObjectTypeId;
            mObjectDescription = Description;
            _properties = new Properties();
            _CalalogMetadataObjects = new CatalogTypeObjects();
            _ParentObjectType = new ObjectType();
        }

        /// <summary>
        /// Overload2
        /// </summary>
        public MetadataObject(string MetadataSource, string MetadataCatalog, string ObjectName, string Description,
                              long ObjectTypeId, long ParentId)
        {
            // Same as the overload above except that no parent name is taken, so Parent stays the
            // empty string set by the defaults.
            SetConstructorGlobalDefaults();
            mDataSource = MetadataSource;
            mCatalog = MetadataCatalog;
            m_szParentId = ParentId;
            _ObjectTypeID = ObjectTypeID;
            mObjectName = ObjectName;
            _ObjectTypeID = ObjectTypeId;
            mObjectDescription = Description;
            _properties = new Properties();
            _CalalogMetadataObjects = new CatalogTypeObjects();
            _ParentObjectType = new ObjectType();
        }


        /// <summary>
        /// Overload3
        /// </summary>
        public MetadataObject(string MetadataSource, string MetadataCatalog, string ObjectName, long ObjectTypeId,
                              string Parent, long ParentId)
        {
            // Takes no description, so Description keeps "No Description" from the defaults.
            SetConstructorGlobalDefaults();
            mDataSource = MetadataSource;
            mCatalog = MetadataCatalog;
            m_szParentId = ParentId;
            mParent = Parent;
            _ObjectTypeID = ObjectTypeID;
            mObjectName = ObjectName;
            _ObjectTypeID = ObjectTypeId;
            _properties = new Properties();
            _CalalogMetadataObjects = new CatalogTypeObjects();
            _ParentObjectType = new ObjectType();
        }

        /// <summary>
        /// Contructor 4 - IsDirty for n-Tier Change Tracking Remoting
        /// </summary>
        public MetadataObject(string MetadataSource, string MetadataCatalog, string ObjectName, long ObjectTypeId,
                              string Parent, long ParentId, bool IsDirty)
        {
            SetConstructorGlobalDefaults();
            // Set after the defaults because they force the flag to false; passing true here is
            // the only way a freshly constructed object starts dirty.
            _IsDirty = IsDirty;
            mDataSource = MetadataSource;
            mCatalog = MetadataCatalog;
            m_szParentId = ParentId;
            mParent = Parent;
            _ObjectTypeID = ObjectTypeID;
            mObjectName = ObjectName;
            _ObjectTypeID = ObjectTypeId;
            _properties = new Properties();
            _CalalogMetadataObjects = new CatalogTypeObjects();
            _ParentObjectType = new ObjectType();
        }

        public string Checksum
        {
            set { _Checksum = value; }
            get { return _Checksum; }
        }

        /// <summary>
        /// MemberwiseClone is shallow: the clone shares the property bag, child collection, change
        /// and version records, parent object type and Tag with the original, so changing the
        /// contents of any of these through one object shows through the other. Strings and numbers
        /// are copied by value.
        /// </summary>
        public MetadataObject Clone()
        {
            return (MetadataObject) MemberwiseClone();
        }

        /// <summary>
        /// Plain flag with no automatic tracking; it stays as constructed until a caller sets it.
        /// </summary>
        public bool IsDirty
        {
            get { return _IsDirty; }
            set { _IsDirty = value; }
        }

        /// <summary>
        /// Replacing the record through this setter swaps the reference only; a clone made earlier
        /// keeps pointing at the old record.
        /// </summary>
        public ChangeInfo Change_Info
        {
            get { return _CHANGE_INFO; }
            set { _CHANGE_INFO = value; }
        }

        /// <summary>
        /// Same sharing rule as Change_Info: assigning here replaces the reference, while editing
        /// the returned object also changes what any shallow clone sees.
        /// </summary>
        public VersionInfo VersionInfo
        {
            get { return _VersionInfo; }
            set { _VersionInfo = value; }
        }

        public long UpdateInRepository()
        {
            long lStatus = 0;

            return lStatus;
        }

        public long LoadFromRepository()
        {
            long lStatus = 0;

            return lStatus;
        }
        /// <summary>
        /// Used Internally for building child counts on tree in the  
        /// InformationMapClient
        /// </summary>
        [XmlAttribute]
        public long ChildCount
        {
            // XmlAttribute makes XmlSerializer write this as an attribute on the object's element
            // rather than as a child element.
            get { return _ChildCount; }
            set { _ChildCount = value; }
        }

        public string szProperties
        {
            set { szProp = value; }
            get { return szProp; }
        }

        public bool CheckedOut
        {
            set { b_CheckedOut = value; }
            get { return b_CheckedOut; }
        }

        public string ChangedBy
        {
            set { m_szChangedBy = value; }
            get { return m_szChangedBy; }
        }

        public string LastUpdated
        {
            set { m_szLastChanged = value; }
            get { return m_szLastChanged; }
        }

        /// <summary>
        /// Reads 0 for objects built by constructors that take no ParentId argument.
        /// </summary>
        public long ParentId
        {
            set { m_szParentId = value; }
            get { return m_szParentId; }
        }


        public string GUID
        {
            set { m_GUID = value; }
            get { return m_GUID; }
        }

        public string ParentGUID
        {
            set { m_ParentGUID = value; }
            get { return m_ParentGUID; }
        }


        public string Name
        {
            set { mObjectName = value; }
            get { return mObjectName; }
        }

        public bool Deleted
        {
            set { m_bDeleted = value; }
            get { return m_bDeleted; }
        }


        public string MetadataSource
        {
            set { mDataSource = value; }
            get { return mDataSource; }
        }

        public string MetadataCatalog
        {
            set { mCatalog = value; }
            get { return mCatalog; }
        }

        public string Description
        {
            set { mObjectDescription = value; }
            get { return mObjectDescription; }
        }

        public string Comments
        {
            set { mObjectComments = value; }
            get { return mObjectComments; }
        }

        public string Body
        {
            set { mBody = value; }
            get { return mBody; }
        }

        public string Parent
        {
            set { mParent = value; }
            get { return mParent; }
        }

        public long ID
        {
            set { mObjectId = value; }
            get { return mObjectId; }
        }

        /// <summary>
        /// This is the Serial Number that uniquely
        /// identifies the object in the Repository
        /// </summary>
        public long ObjectTypeID
        {
            // Every constructor that takes a type id writes it here; the others leave it at 0.
            set { _ObjectTypeID = value; }
            get { return _ObjectTypeID; }
        }

        public string ObjectTypeName
        {
            set { _ObjectTypeName = value; }
            get { return _ObjectTypeName; }
        }

        public string ElementID
        {
            set { _ElementId = value; }
            get { return _ElementId; }
        }

        public string SourceChecksum
        {
            set { _SourceChecksum = value; }
            get { return _SourceChecksum; }
        }

        public string ParentElementID
        {
            set { _ParentElementID = value; }
            get { return _ParentElementID; }
        }

        /// <summary>
        /// Null on objects built with the lean constructor until assigned.
        /// </summary>
        public ObjectType TaxonomyParentObjectType
        {
            set { _ParentObjectType = value; }
            get { return _ParentObjectType; }
        }

        public bool IsPartOfStrongTaxonomy
        {
            set { _IsPartOfStrongTaxonomy = value; }
            get { return _IsPartOfStrongTaxonomy; }
        }

        /// <summary>
        /// XmlArray makes XmlSerializer wrap the collection's items in an element named prop.
        /// </summary>
        [XmlArray("prop")]
        public Properties PropertyCollection
        {
            get { return _properties; }
            set { _properties = value; }
        }

        /// <summary>
        /// Null on lean objects; the setter replaces the whole collection, and a shallow clone
        /// shares whichever collection is current when it is made.
        /// </summary>
        public CatalogTypeObjects ChildMetadataObjects
        {
            get { return _CalalogMetadataObjects; }
            set { _CalalogMetadataObjects = value; }
        }

        /// <summary>
        /// Free slot for a caller-supplied object; this class never reads it, and clones share the
        /// same reference.
        /// </summary>
        public object Tag
        {
            get { return _Tag; }
            set { _Tag = value; }
        }

        /// <summary>
        /// Starts as Published from the defaults on every constructor path.
        /// </summary>
        public PublicationMode PublicationMode
        {
            get { return _PublicationMode; }
            set { _PublicationMode = value; }
        }
    }
}
