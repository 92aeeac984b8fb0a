/*
 * Models the repository's metadata: object types, metadata object instances, change snapshots and
 * version records, all exposed to COM and to a property grid through attributes. ObjectType
 * carries a type's name, hierarchy and taxonomy fields and a rule set list whose slot 0 is
 * reserved for an encrypted, hex-encoded form of the type's ID, written whenever ID or RuleSet is
 * set. ObjectTypes and SnapshotObjects are collections searched by Name or by position. Every
 * MetadataObject constructor runs the same defaults routine, which stamps change and version
 * records with the current user and time. SnapshotObject extends MetadataObject with
 * synchronization flags, and VersionInfo holds revision data.
 */
#region Using Directives

using System;
using System.Xml.Serialization;

using SydeVel.Security;

#endregion

namespace SydeVel.MetaModel
{
    /// <summary>
    /// AutoDual exposes the public members of this class to COM in declaration order, and the Guid
    /// fixes its COM class id, so inserting or reordering public members changes the interface that
    /// COM clients bind to.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("F27CBDD8-A009-483a-9479-092AEAEAC60B")]
    public class ObjectType
    {
        //Variables.
        private long _ObjectTypeID;
        /// <summary>
        /// Both constructors set this to 0 explicitly; nothing else in the class changes it except
        /// the OrganicKey setter.
        /// </summary>
        private long _OrganicKey;
        private string _ObjectTypeName;
        private string _ObjectTypeIcon;
        private bool _mHasParent;
        private bool _mHasChildren;
        private long _mParentId;
        private long _mChildId;
        private string _mParentDataSource;
        private string _mParentCatalog;
        private string _mMetadataDescription;
        /// <summary>
        /// Created by both constructors and exposed as SubObjectTypes, so it is never null unless a
        /// caller assigns null.
        /// </summary>
        private ObjectTypes _ChildObjectTypes;
        private long _mTaxonomyParentObjectId;
        private string _Category;
        private bool _Deleted;
        private string _TaxonomyParentObjectName;
        private bool _TaxonomyIsStronglyDefined;
        private bool _TaxonomyIsRootType;
        /// <summary>
        /// Created empty by both constructors and handed out by reference through CustomProperties.
        /// </summary>
        private CustomProperties _CustomProperties;
        private Category _CurrentCategory;
        private string _LastUpdated;
        private string _ChangedBy;
        private string _mGUID;

        /// <summary>
        /// Opaque caller-owned value; the class stores it and never reads it.
        /// </summary>
        private object _tag;

        private string _mParentGUID;

        /// <summary>
        /// Shown under the "Repository" group in a property grid; the getter hands out the live
        /// list, so edits made through the grid or by callers change this instance directly.
        /// </summary>
        [System.ComponentModel.Description("Categories for the Object Type.")]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.DisplayName("Repository Categories")]
        [System.ComponentModel.Category("Repository")]
        [System.ComponentModel.ReadOnly(false)]
        public System.Collections.Generic.List<string> ObjectTypeCategories
        {
            get { return mCategory; }
            // The value is stored as given, including null, in which case the getter later returns
            // null.
            set { mCategory = value; }
        }

        /// <summary>
        /// Field initializers run before either constructor body, so every ObjectType starts with
        /// an empty, non-null category list.
        /// </summary>
        private System.Collections.Generic.List<string> mCategory = new System.Collections.Generic.List<string>();


        /// <summary>
        /// The getter returns the live list. The setter keeps the list it is given and writes over
        /// its slot 0 the encrypted, hex-encoded ID, as the ID setter does, so the rule set editor
        /// still finds the object type.
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Category("Integration Rules")]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.DisplayName("Processing Rule Set")]
        [System.ComponentModel.Description("Custom Property Integration Rules Editor. Rules defined here will be processed and logged by adapters processing.")]
        public System.Collections.Generic.List<string> RuleSet
        { get { return _RuleSet; } 
          set { 
                // A null value is ignored, so the previous list and its slot 0 stay in place.
                if (value != null)
                {
                    // The list is kept by reference, so the caller and this object share it from
                    // here on.
                    _RuleSet = value;
                    // Uses whatever ID is current: with ID still 0, slot 0 receives the encrypted
                    // form of "0", whereas the ID setter leaves slot 0 alone for 0.
                    byte[] hexv = Encryption.TripleDESEncrypt(_ObjectTypeID.ToString());
                    // The list given keeps slot 0 for the ID, as the lists the constructors and
                    // the designers make do; an empty list throws ArgumentOutOfRangeException here.
                    _RuleSet[0] = HexEncoding.BytesToHexString(hexv);
                }
          }
        }
        
        /// <summary>
        /// Starts empty; each constructor then adds one entry, so Count is 1 and index 0 exists
        /// before ID or RuleSet writes to it.
        /// </summary>
        private System.Collections.Generic.List<string> _RuleSet = new System.Collections.Generic.List<string>();


        /// <summary>
        /// Builds the child type collection, custom properties and current category; name,
        /// description and ID stay null or 0 until set.
        /// </summary>
        public ObjectType()
        {
            _ChildObjectTypes = new ObjectTypes();
            _mTaxonomyParentObjectId = 0;
            _CustomProperties = new CustomProperties();
            _CurrentCategory = new Category();
            _OrganicKey = 0;

            // Reserves slot 0 for the encrypted ID; without it the ID setter's write to index 0
            // would throw ArgumentOutOfRangeException on an empty list.
            _RuleSet.Add("");
        }



        /// <summary>
        /// Same setup as the default constructor, plus the name and metadata description; ID stays
        /// 0, so slot 0 of the rule set remains the empty string.
        /// </summary>
        public ObjectType(string ObjectTypeName, string MetadataDescription)
        {
            _ChildObjectTypes = new ObjectTypes();
            _mTaxonomyParentObjectId = 0;
            _CustomProperties = new CustomProperties();
            _CurrentCategory = new Category();

            _ObjectTypeName = ObjectTypeName;
            _mMetadataDescription = MetadataDescription;

            _OrganicKey = 0;

            // Same slot 0 reservation as in the default constructor, for the same reason.
            _RuleSet.Add("");
        }


        /// <summary>
        /// Hidden from the property grid by Browsable(false); holds any caller object alongside the
        /// type.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        /// <summary>
        /// ReadOnly(true) only stops edits in the designer; code can still set this and the other
        /// read-only properties freely.
        /// </summary>
        [System.ComponentModel.Description("Last Updated")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("Repository")]
        [System.ComponentModel.DisplayName("Last Updated")]
        public string LastUpdated
        {
            get { return _LastUpdated; }
            set { _LastUpdated = value; }
        }

        [System.ComponentModel.DisplayName("Changed By")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("Repository")]
        [System.ComponentModel.Description("Changed By")]
        public string ChangedBy
        {
            get { return _ChangedBy; }
            set { _ChangedBy = value; }
        }

        /// <summary>
        /// The grid shows this through MetaModelCategoryConverter rather than the Category type's
        /// default conversion.
        /// </summary>
        [System.ComponentModel.Category("Repository")]
        [System.ComponentModel.DisplayName("Category")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.TypeConverter(typeof(MetaModelCategoryConverter))]
        [System.ComponentModel.Description("Current Category Object")]
        public Category CurrentCategory
        {
            get { return _CurrentCategory; }
            set { _CurrentCategory = value; }
        }

        [System.ComponentModel.Category("Attributes")]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Description("Metadata Description")]
        [System.ComponentModel.DisplayName("Metadata Description")]
        public string MetadataDescription
        {
            get { return _mMetadataDescription; }
            set { _mMetadataDescription = value; }
        }

        /// <summary>
        /// ObjectTypes looks types up by this value with string ==, which is an exact,
        /// case-sensitive ordinal comparison.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("Repository")]
        [System.ComponentModel.Description("Object Type Name")]
        [System.ComponentModel.DefaultValue(true)]
        public string Name
        {
            get { return _ObjectTypeName; }
            set { _ObjectTypeName = value; }
        }

        /// <summary>
        /// Setting the ID also refreshes slot 0 of RuleSet, so the two stay paired for any nonzero
        /// ID.
        /// </summary>
        [System.ComponentModel.Category("Repository")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("Object Type ID")]
        public long ID
        {
            get { return _ObjectTypeID; }
            set {
                _ObjectTypeID = value;
                // Zero is skipped, so slot 0 keeps its previous content: "" on a new object, or
                // the old encoded value if a nonzero ID was set before. Example: ID = 42 puts the
                // hex text of encrypted "42" in slot 0; setting ID back to 0 leaves that text
                // there.
                if (value != 0)
                {
                    // The ID is encrypted as its decimal string form, not as raw bytes.
                    byte[] hexv = Encryption.TripleDESEncrypt(value.ToString());
                    // Overwrites index 0 in place; this depends on the list having at least one
                    // entry, which the constructors guarantee unless RuleSet was replaced.
                    _RuleSet[0] = HexEncoding.BytesToHexString(hexv);
                }
            }
        }

        /// <summary>
        /// Stored as given; both constructors start it at 0.
        /// </summary>
        [System.ComponentModel.Category("Repository")]
        [System.ComponentModel.DisplayName("Organic Key")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("Object Type Organic Key")]
        public long OrganicKey
        {
            get { return _OrganicKey; }
            set { _OrganicKey = value; }
        }

        [System.ComponentModel.Category("Repository")]
        [System.ComponentModel.Description("Object Type Parent GUID")]
        [System.ComponentModel.DisplayName("Parent GUID")]
        [System.ComponentModel.ReadOnly(true)]
        public string ParentGUID
        {
            get { return _mParentGUID; }
            set { _mParentGUID = value; }
        }


        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("Object Type GUID")]
        [System.ComponentModel.Category("Repository")]
        public string GUID
        {
            get { return _mGUID; }
            set { _mGUID = value; }
        }


        [System.ComponentModel.Description("Object Type Icon")]
        [System.ComponentModel.DisplayName("Icon Image")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("Repository")]
        public string IconID
        {
            get { return _ObjectTypeIcon; }
            set { _ObjectTypeIcon = value; }
        }

        /// <summary>
        /// HasParent and HasChildren are plain flags, not derived from ParentId or SubObjectTypes,
        /// so callers must keep them consistent themselves.
        /// </summary>
        [System.ComponentModel.DisplayName("Has Parent")]
        [System.ComponentModel.Description("Object Type has parent type")]
        [System.ComponentModel.Category("Hierarchy")]
        [System.ComponentModel.ReadOnly(true)]
        public bool HasParent
        {
            get { return _mHasParent; }
            set { _mHasParent = value; }
        }

        [System.ComponentModel.Category("Hierarchy")]
        [System.ComponentModel.Description("Object Type has children types")]
        [System.ComponentModel.DisplayName("Has Children")]
        [System.ComponentModel.ReadOnly(true)]
        public bool HasChildren
        {
            get { return _mHasChildren; }
            set { _mHasChildren = value; }
        }

        /// <summary>
        /// Stored as given; no lookup against other object types happens here.
        /// </summary>
        [System.ComponentModel.DisplayName("Parent Id")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("Object Type Parent ID")]
        [System.ComponentModel.Category("Hierarchy")]
        public long ParentId
        {
            get { return _mParentId; }
            set { _mParentId = value; }
        }

        /// <summary>
        /// The taxonomy flags and names below are stored values only; nothing in this class derives
        /// or checks them against each other.
        /// </summary>
        [System.ComponentModel.Category("Taxonomy")]
        [System.ComponentModel.DisplayName("Is Root Type")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("Object Type taxonomy is root type")]
        public bool TaxonomyIsRootType
        {
            get { return _TaxonomyIsRootType; }
            set { _TaxonomyIsRootType = value; }
        }

        [System.ComponentModel.DisplayName("Strong Taxonomy")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("Taxonomy")]
        [System.ComponentModel.Description("Object Type is part of strongly typed taxonomy")]
        public bool TaxonomyIsStronglyDefined
        {
            get { return _TaxonomyIsStronglyDefined; }
            set { _TaxonomyIsStronglyDefined = value; }
        }

        [System.ComponentModel.Description("Object Type taxonomy parent object ID")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("Taxonomy")]
        [System.ComponentModel.DisplayName("Parent Object Id")]
        public long TaxonomyParentObjectId
        {
            get { return _mTaxonomyParentObjectId; }
            set { _mTaxonomyParentObjectId = value; }
        }

        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("Taxonomy")]
        [System.ComponentModel.Description("Object Type parent object name within taxonomy")]
        [System.ComponentModel.DisplayName("Parent Object Name")]
        public string TaxonomyParentObjectName
        {
            get { return _TaxonomyParentObjectName; }
            set { _TaxonomyParentObjectName = value; }
        }

        [System.ComponentModel.Description("Object Type category within taxonomy")]
        [System.ComponentModel.Category("Taxonomy")]
        [System.ComponentModel.ReadOnly(true)]
        public string Category
        {
            get { return _Category; }
            set { _Category = value; }
        }

        /// <summary>
        /// Stored as given, independent of SubObjectTypes.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("Object Type parent object name within taxonomy")]
        [System.ComponentModel.Category("Hierarchy")]
        [System.ComponentModel.DisplayName("Child Id")]
        public long ChildId
        {
            get { return _mChildId; }
            set { _mChildId = value; }
        }

        /// <summary>
        /// Only a flag; setting it removes nothing from any ObjectTypes collection.
        /// </summary>
        [System.ComponentModel.Category("Repository")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("Object Type deleted flag")]
        public bool Deleted
        {
            get { return _Deleted; }
            set { _Deleted = value; }
        }

        [System.ComponentModel.DisplayName("Parent Data Source")]
        [System.ComponentModel.Description("Object Type parent Metadata Source taxonomy")]
        [System.ComponentModel.Category("Taxonomy")]
        [System.ComponentModel.ReadOnly(true)]
        public string TaxonomyParentDataSource
        {
            get { return _mParentDataSource; }
            set { _mParentDataSource = value; }
        }

        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("Object Type parent Catalog within taxonomy")]
        [System.ComponentModel.DisplayName("Parent Catalog")]
        [System.ComponentModel.Category("Taxonomy")]
        public string TaxonomyParentCatalog
        {
            get { return _mParentCatalog; }
            set { _mParentCatalog = value; }
        }

        /// <summary>
        /// Hidden from the grid; gives direct access to the child collection created in the
        /// constructors.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("Design")]
        [System.ComponentModel.Description("Object Type child object types")]
        [System.ComponentModel.DisplayName("Sub Object Types")]
        public ObjectTypes SubObjectTypes
        {
            get { return _ChildObjectTypes; }
            set { _ChildObjectTypes = value; }
        }

        /// <summary>
        /// Returns the live collection, so additions through this getter change this type's custom
        /// properties.
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Category("Design")]
        [System.ComponentModel.DisplayName("Custom Properties")]
        [System.ComponentModel.Description("Object Type Custom Properties Collection")]
        public CustomProperties CustomProperties
        {
            get { return _CustomProperties; }
            set { _CustomProperties = value; }
        }
    }



    /// <summary>
    /// Same COM exposure as ObjectType; holds ObjectType entries in the base class's InnerList and
    /// adds typed indexers and Add.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("D6646D59-62DD-4465-911C-E85ADED31404")]
    public class ObjectTypes : ILCollectionBase
    {
        public ObjectTypes()
        {
        }

        /// <summary>
        /// Linear scan by Name; with duplicate names the first one added is returned.
        /// </summary>
        public ObjectType this[string index]
        {
            get
            {
                // The foreach casts each stored item to ObjectType, so a non-ObjectType item in
                // the list makes this throw InvalidCastException.
                foreach (ObjectType sccoll in this)
                {
                    if (sccoll.Name == index)
                        return sccoll;
                }
                // A missing name gives null rather than an exception, so callers must check the
                // result.
                return null;
            }
        }

        /// <summary>
        /// Positional access; an index outside the list throws rather than returning null, unlike
        /// the name indexer.
        /// </summary>
        public ObjectType this[int index]
        {
            get { return (ObjectType)InnerList[index]; }
        }

        /// <summary>
        /// Appends without checking for duplicates or null and returns InnerList.Add's result.
        /// </summary>
        public int Add(ObjectType c)
        {
            return InnerList.Add(c);
        }
    }



    //**************************************************************************************
    // MetadataObject Class
    //**************************************************************************************
    [System.Runtime.InteropServices.Guid("9B5C7A09-D189-4a07-8943-B6822358600E")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class MetadataObject
    {
        /// <summary>
        /// Shared by every constructor; it resets the basic fields and builds fresh change and
        /// version records. Constructors set their own fields after calling it, so their values win
        /// over these defaults.
        /// </summary>
        private void SetConstructorGlobalDefaults()
        {
            // Objects start clean; only the constructor taking IsDirty or a caller changes this
            // afterwards.
            _IsDirty = false;
            mObjectDescription = "No Description";
            mObjectComments = "No Comments ";
            m_szParentId = 0;
            mParent = "";

            // User name and time are read once, so the change record and the version record carry
            // the same values.
            string Username = SydeVel.Utilities.Utility.GetUserName();
            // DateTime.Now.ToString() gives local time in the current culture's format, so the
            // stored text varies by machine settings.
            String TimeStamp = System.DateTime.Now.ToString();

            // NEW!!! Global constructor object change info (for change control and approvals).
            _CHANGE_INFO = new ChangeInfo();
            // New objects start approved, with a placeholder comment and the current user as the
            // one who actioned it.
            _CHANGE_INFO.Status = ChangeInfo.ChangeStatus.StatusApproved; // Initial state
            _CHANGE_INFO.ChangeComments = "No Comments Provided.";
            _CHANGE_INFO.ActionedBy = Username;
            _CHANGE_INFO.TimeStamp = TimeStamp;

            // NEW!!! Object Versioning Integration
            _PublicationMode = SydeVel.MetaModel.PublicationMode.Published;

            // New per object version information
            _VersionInfo = new VersionInfo();
            // Every new object starts as a production build at revision 1.0 marked unversioned,
            // e.g. MajorRevision = 1 and MinorRevision = 0 until a caller changes them.
            _VersionInfo.Build = SydeVel.MetaModel.VersionInfo.VersionBuild.Production;
            _VersionInfo.ModifiedBy = Username;
            _VersionInfo.ModifiedTime = TimeStamp;
            _VersionInfo.MajorRevision = 1;
            _VersionInfo.MinorRevision = 0;
            _VersionInfo.Description = "This Object is un-versioned.";
            // Overrides VersionInfo's own default, which would be the first enum member,
            // UnderVersionControl.
            _VersionInfo.VersionType = SydeVel.MetaModel.VersionInfo.VersionTypes.Unversioned;

        }

        //constructor
        public MetadataObject(bool Lean)
        {

            //classes
            if (Lean == false)
            {
                // With Lean true these stay null, so ChildMetadataObjects and
                // TaxonomyParentObjectType return null and callers must check before use.
                _CalalogMetadataObjects = new MetaModel.CatalogTypeObjects();
                _ParentObjectType = new ObjectType();
            }


            // Runs after the optional collections are built; it does not touch them.
            SetConstructorGlobalDefaults();
      
            mObjectDescription = "No Description";
            mObjectComments = "No Comments ";

            m_szParentId = 0;
            mParent = "";

            // The property collection is created in every constructor, lean or not, so
            // PropertyCollection is never null on a new object.
            _properties = new MetaModel.Properties();
        }

        //default constructor
        public MetadataObject()
        {
          


            // Full object with defaults, an empty property collection, an empty child collection
            // and a blank parent object type.
            SetConstructorGlobalDefaults();

            _properties = new MetaModel.Properties();
            _CalalogMetadataObjects = new MetaModel.CatalogTypeObjects();
            _ParentObjectType = new ObjectType();

        }

        /// <summary>
        /// Sets identity, parent links and both checksums after the defaults; description and
        /// comments keep their placeholder text.
        /// </summary>
        public MetadataObject(long key, string GUID, string ParentGUID, long ParentId, string ObjectName, long ObjectType, string Parent, string Checksum, string SourceChecksum)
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

            _properties = new MetaModel.Properties();
            _CalalogMetadataObjects = new MetaModel.CatalogTypeObjects();
            _ParentObjectType = new ObjectType();
        }

        /// <summary>
        /// Minimal identity form: key, GUID, name and type id; parent fields keep the defaults of 0
        /// and "".
        /// </summary>
        public MetadataObject(long Key, string GUID, string Name, long ObjectType)
        {

            SetConstructorGlobalDefaults();

            mObjectId = Key;
            m_GUID = GUID;
            mObjectName = Name;
            _ObjectTypeID = ObjectType;


            _properties = new MetaModel.Properties();
            _CalalogMetadataObjects = new MetaModel.CatalogTypeObjects();
            _ParentObjectType = new ObjectType();

        }


        //constructor 
        public MetadataObject(string MetadataSource, string MetadataCatalog, string ObjectName, string Description, long ObjectTypeId, string Parent, long ParentId)
        {

            SetConstructorGlobalDefaults();

            // Source and catalog are set only by the constructors taking them; the other
            // constructors leave them null.
            mDataSource = MetadataSource;
            mCatalog = MetadataCatalog;

            m_szParentId = ParentId;
            mParent = Parent;
            _ObjectTypeID = ObjectTypeID;


            mObjectName = ObjectName;
            _ObjectTypeID = ObjectTypeId;
            // Replaces the "No Description" default with the caller's text.
            mObjectDescription = Description;

            _properties = new MetaModel.Properties();
            _CalalogMetadataObjects = new MetaModel.CatalogTypeObjects();
            _ParentObjectType = new ObjectType();
        }

        //constructor 
        public MetadataObject(string MetadataSource, string MetadataCatalog, string ObjectName, string Description, long ObjectTypeId, long ParentId)
        {
           

            // No parent name is taken here, so Parent stays "" from the defaults while ParentId is
            // set.
            SetConstructorGlobalDefaults();

            mDataSource = MetadataSource;
            mCatalog = MetadataCatalog;
            m_szParentId = ParentId;


            _ObjectTypeID = ObjectTypeID;


            mObjectName = ObjectName;
            _ObjectTypeID = ObjectTypeId;
            mObjectDescription = Description;

            _properties = new MetaModel.Properties();
            _CalalogMetadataObjects = new MetaModel.CatalogTypeObjects();
            _ParentObjectType = new ObjectType();
        }


        //constructor 
        public MetadataObject(string MetadataSource, string MetadataCatalog, string ObjectName, long ObjectTypeId, string Parent, long ParentId)
        {
          

            // No description is taken here, so Description keeps "No Description".
            SetConstructorGlobalDefaults();

            mDataSource = MetadataSource;
            mCatalog = MetadataCatalog;

            m_szParentId = ParentId;
            mParent = Parent;
            _ObjectTypeID = ObjectTypeID;


            mObjectName = ObjectName;
            _ObjectTypeID = ObjectTypeId;

            _properties = new MetaModel.Properties();
            _CalalogMetadataObjects = new MetaModel.CatalogTypeObjects();
            _ParentObjectType = new ObjectType();
        }

        //constructor 
        public MetadataObject(string MetadataSource, string MetadataCatalog, string ObjectName, long ObjectTypeId, string Parent, long ParentId, bool IsDirty)
        {
          


            SetConstructorGlobalDefaults();

            mDataSource = MetadataSource;
            mCatalog = MetadataCatalog;

            m_szParentId = ParentId;
            mParent = Parent;
            _ObjectTypeID = ObjectTypeID;


            mObjectName = ObjectName;
            _ObjectTypeID = ObjectTypeId;
            // Must come after the defaults call, which resets the flag to false; here the caller's
            // value is kept.
            _IsDirty = IsDirty;


            _properties = new MetaModel.Properties();
            _CalalogMetadataObjects = new MetaModel.CatalogTypeObjects();
            _ParentObjectType = new ObjectType();
        }



        /// <summary>
        /// Object SHA512 Checksum for all taxonomic and property information (not including body).
        /// </summary>
        public string Checksum
        {
            // Stored text only; nothing in this class computes or checks it.
            get { return _Checksum; }
            set { _Checksum = value; }
        }


        // Implement the Clone method.
        public MetadataObject Clone()
        {
            // MemberwiseClone is shallow: the clone shares the property collection, child
            // collection, change info, version info and parent type with the original, so changing
            // one of these through either object affects both.
            return (MetadataObject)this.MemberwiseClone();
        }



        /// <summary>
        /// Only the constructors and callers set this; none of the other setters mark the object
        /// dirty.
        /// </summary>
        public bool IsDirty
        {
            get { return _IsDirty; }
            set { _IsDirty = value; }
        }

        /// <summary>
        /// Created by the defaults routine, so it is non-null until a caller assigns null.
        /// </summary>
        public ChangeInfo Change_Info
        {
            get { return _CHANGE_INFO; }
            set { _CHANGE_INFO = value; }
        }

        public VersionInfo VersionInfo
        {
            get { return _VersionInfo; }
            set { _VersionInfo = value; }
        }


        /// <summary>
        /// XmlSerializer writes this as an attribute of the object's element instead of a child
        /// element.
        /// </summary>
        [XmlAttribute]
        public long ChildCount
        {
            get { return _ChildCount; }
            set { _ChildCount = value; }
        }

        public string szProperties
        {
            get { return szProp; }
            set { szProp = value; }
        }

        /// <summary>
        /// A stored flag; nothing in this class enforces check-out.
        /// </summary>
        public bool CheckedOut
        {
            get { return b_CheckedOut; }
            set { b_CheckedOut = value; }
        }

        public string ChangedBy
        {
            get { return m_szChangedBy; }
            set { m_szChangedBy = value; }
        }

        public string LastUpdated
        {
            get { return m_szLastChanged; }
            set { m_szLastChanged = value; }
        }

        /// <summary>
        /// Plain storage; the defaults set 0 and some constructors overwrite it.
        /// </summary>
        public long ParentId
        {
            get { return m_szParentId; }
            set { m_szParentId = value; }
        }

        public string GUID
        {
            get { return m_GUID; }
            set { m_GUID = value; }
        }

        public string ParentGUID
        {
            get { return m_ParentGUID; }
            set { m_ParentGUID = value; }
        }
        
        /// <summary>
        /// SnapshotObjects matches snapshots by this value with exact, case-sensitive comparison.
        /// </summary>
        public string Name
        {
            get { return mObjectName; }
            set { mObjectName = value; }
        }

        public bool Deleted
        {
            get { return m_bDeleted; }
            set { m_bDeleted = value; }
        }

        public string MetadataSource
        {
            get { return mDataSource; }
            set { mDataSource = value; }
        }

        public string MetadataCatalog
        {
            get { return mCatalog; }
            set { mCatalog = value; }
        }

        public string Description
        {
            get { return mObjectDescription; }
            set { mObjectDescription = value; }
        }

        public string Comments
        {
            get { return mObjectComments; }
            set { mObjectComments = value; }
        }

        public string Body
        {
            get { return mBody; }
            set { mBody = value; }
        }

        public string Parent
        {
            get { return mParent; }
            set { mParent = value; }
        }

        /// <summary>
        /// The object's key, separate from ObjectTypeID and from GUID.
        /// </summary>
        public long ID
        {
            get { return mObjectId; }
            set { mObjectId = value; }
        }

        /// <summary>
        ///  Equivalent to MetadataObjecType
        /// </summary>
        public long ObjectTypeID
        {
            get { return _ObjectTypeID; }
            set { _ObjectTypeID = value; }
        }

        public string ObjectTypeName
        {
            get { return _ObjectTypeName; }
            set { _ObjectTypeName = value; }
        }



        public string ElementID
        {
            get { return _ElementId; }
            set { _ElementId = value; }
        }


        /// <summary>
        /// Checksum of the original object from the source.
        /// </summary>
        public string SourceChecksum
        {
            get { return _SourceChecksum; }
            set { _SourceChecksum = value; }
        }

        public string ParentElementID
        {
            get { return _ParentElementID; }
            set { _ParentElementID = value; }
        }

        /// <summary>
        /// Null for objects built with Lean true; otherwise a blank ObjectType whose RuleSet slot 0
        /// is "".
        /// </summary>
        public ObjectType TaxonomyParentObjectType
        {
            get { return _ParentObjectType; }
            set { _ParentObjectType = value; }
        }

        public bool IsPartOfStrongTaxonomy
        {
            get { return _IsPartOfStrongTaxonomy; }
            set { _IsPartOfStrongTaxonomy = value; }
        }

        /// <summary>
        /// XmlSerializer wraps the properties in an element named "prop".
        /// </summary>
        [XmlArray("prop")]
        public MetaModel.Properties PropertyCollection
        {
            get { return _properties; }
            set { _properties = value; }
        }

        /// <summary>
        /// Null for objects built with Lean true; otherwise starts empty.
        /// </summary>
        public MetaModel.CatalogTypeObjects ChildMetadataObjects
        {
            get { return _CalalogMetadataObjects; }
            set { _CalalogMetadataObjects = value; }
        }

        public object Tag
        {
            get { return _Tag; }
            set { _Tag = value; }
        }

        public MetaModel.PublicationMode PublicationMode
        {
            get { return _PublicationMode; }
            set { _PublicationMode = value; }
        }


        private string mDataSource;
        private string mCatalog;
        private string mObjectName;
        private MetaModel.Properties _properties;
        private string mObjectDescription;
        private string mObjectComments;
        private string mBody;
        private string mParent;
        private long mObjectId;
        private long
            _ObjectTypeID;
        private string _ObjectTypeName;
        private MetaModel.CatalogTypeObjects _CalalogMetadataObjects;
        private string m_szChangedBy;
        private string m_szLastChanged;
        private long m_szParentId;
        private string m_GUID;
        private string m_ParentGUID;
        private bool b_CheckedOut;
        private bool m_bDeleted;


        //used for import/export
        private string szProp;


        private long _ChildCount;

        private string _ParentElementID;

        //needed only during taxonomic traversal operations
        private ObjectType _ParentObjectType;
        private ChangeInfo _CHANGE_INFO;
        /// <summary>
        /// The initializer sets false, and the defaults routine sets false again before any
        /// constructor overrides it.
        /// </summary>
        private bool _IsDirty = false;
        private object _Tag;
        private PublicationMode _PublicationMode;

        private bool _IsPartOfStrongTaxonomy;

        private string _ElementId;


        /// <summary>
        /// Object SHA512 Checksum for all taxonomic and property information (not including body).
        /// </summary>
        private string _Checksum;

        /// <summary>
        /// Object SHA512 Checksum for source object.
        /// </summary>
        private string _SourceChecksum;




        // Metadata object versioning.
        private VersionInfo _VersionInfo;


        /// <summary>
        /// The source metadata object provides a lineage URL reference
        /// </summary>
        private string _LineageUrl;

        public string LineageUrl
        {
            get { return _LineageUrl; }
            set { _LineageUrl = value; }
        }


    }



    /// <summary>
    /// Extends MetadataObject with synchronization state: new and changed flags, a snapshot date, a
    /// row GUID and a separate checksum.
    /// </summary>
    [System.Runtime.InteropServices.Guid("7A524F9B-A8FB-4fae-BC46-AF32B5D7AFB6")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class SnapshotObject : MetadataObject
    {
        /// <summary>
        /// New object, did not exist prior to this synchronization event and by definition as was therefore changed.
        /// </summary>
        private bool _New;


        /// <summary>
        /// Changed object, an existing object adopting a different change state, from a prior state.
        /// </summary>
        private bool _Changed;


        /// <summary>
        /// Defaults to DateTime.MinValue until a caller sets SnapshotDate.
        /// </summary>
        private DateTime _Snapshot;




        /// <summary>
        /// Common Lineage database unique row identifier, this field is the original
        /// database row identifier from the originating adapter database in 
        /// comparison to the MetadataObject.GUID / MetadataObject.SourceGUID.
        /// This globally unique row identifier is preserved throughout the lineage 
        /// processing cycle.
        /// </summary>
        private String _RowGUID;


        /// <summary>
        /// Object SHA512 checksum for source object, specifically captured 
        /// at point of adapter extraction.
        /// </summary>
        private String _Checksum;


        /// <summary>
        /// The parameterless base constructor runs first, so a snapshot gets the full defaults, an
        /// empty property collection, an empty child collection and a blank parent object type.
        /// </summary>
        public SnapshotObject()
        {

        }


        /// <summary>
        /// Object SHA512 checksum for source object, specifically captured 
        /// at point of adapter extraction.
        /// </summary>
        public string SnapshotChecksum
        {
            // Reads this class's own private field, which is separate from the base class's field
            // behind Checksum, so SnapshotChecksum and Checksum can hold different values.
            get { return _Checksum; }
            set { _Checksum = value; }
        }


        /// <summary>
        /// Common Lineage database unique row identifier, this field is the original
        /// database row identifier from the originating adapter database in 
        /// comparison to the MetadataObject.GUID / MetadataObject.SourceGUID.
        /// This globally unique row identifier is preserved throughout the lineage 
        /// processing cycle.
        /// </summary>
        public string RowGUID
        {
            get { return _RowGUID; }
            set { _RowGUID = value; }
        }


        /// <summary>
        /// New object, did not exist prior to this synchronization event and by definition as was therefore changed.
        /// </summary>
        public bool New
        {
            // Stored independently of Changed; nothing here ties the two flags together.
            get { return _New; }
            set { _New = value; }
        }


        /// <summary>
        /// Changed object, an existing object adopting a different change state, from a prior state.
        /// </summary>
        public bool Changed
        {
            get { return _Changed; }
            set { _Changed = value; }
        }


        public DateTime SnapshotDate
        {
            get { return _Snapshot; }
            set { _Snapshot = value; }
        }


    }


    /// <summary>
    /// Collection of SnapshotObject entries with the same name and position lookups as ObjectTypes.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("BADFCBF3-A375-4535-8A10-7EB9EEA447EF")]
    public class SnapshotObjects : ILCollectionBase
    {
        public SnapshotObjects()
        {
        }

        /// <summary>
        /// Returns the first snapshot whose Name matches exactly, or null; an item that is not a
        /// SnapshotObject makes the foreach throw InvalidCastException.
        /// </summary>
        public SnapshotObject this[string index]
        {
            get
            {
                foreach (SnapshotObject sccoll in this)
                {
                    if (sccoll.Name == index)
                        return sccoll;
                }
                return null;
            }
        }

        /// <summary>
        /// An index outside the list throws, unlike the name lookup, which returns null.
        /// </summary>
        public SnapshotObject this[int index]
        {
            get { return (SnapshotObject)InnerList[index]; }
        }

        /// <summary>
        /// Appends without a duplicate or null check.
        /// </summary>
        public int Add(SnapshotObject c)
        {
            return InnerList.Add(c);
        }

    }




    /// <summary>
    /// Holds version data for one object; MetadataObject's defaults routine fills it in at
    /// construction.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("BD2C6246-B18A-4E90-945F-0EE26B4E6386")]
    public class VersionInfo
    {
        /// <summary>
        /// Repository Versioning Enumeration
        /// </summary>
        public enum VersionBuild { Design, Test, Production };

        /// <summary>
        /// Repository Version Tag Types
        /// </summary>
        public enum VersionTypes { UnderVersionControl, Unversioned, SystemOfRecord };

        /// <summary>
        /// Enum fields start at their first member, so a VersionInfo built directly reads Build as
        /// Design and VersionType as UnderVersionControl.
        /// </summary>
        private VersionInfo.VersionBuild _VerInfo;
        private VersionInfo.VersionTypes _VerType;

        /// <summary>
        /// Repository Version Tag Types
        /// </summary>
        public VersionInfo.VersionTypes VersionType { get { return _VerType; } set { _VerType = value; } }

        /// <summary>
        /// Repository Object Version Build Environment
        /// </summary>
        public VersionInfo.VersionBuild Build { get { return _VerInfo; } set { _VerInfo = value; } }


        /// <summary>
        /// Sets nothing, so strings are null and revisions are 0 unless the caller fills them in.
        /// </summary>
        public VersionInfo() 
        { 
        }


        private string _Description;
        private int _MajorRevision;
        private int _MinorRevision;
        private string _ModifiedBy;
        private string _ModifiedTime;

        private String _GUID;
        private String _CheckSum;
        private Int64 _IndexKey;

        /// <summary>
        /// Lineage Metadata Schema Versioning Information
        /// </summary>
        private String _RepositoryVersion;

        /// <summary>
        /// Lineage Metadata Schema Versioning Information
        /// </summary>
        private String _RepositoryBuild;


        /// <summary>
        /// Stored as given; nothing in this class assigns it.
        /// </summary>
        public Int64 IndexKey
        {
            get { return _IndexKey; }
            set { _IndexKey = value; }
        }


        public String Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        public String GUID
        {
            get { return this._GUID; }
            set { this._GUID = value; }
        }


        public String CheckSum
        {
            get { return _CheckSum; }
            set { _CheckSum = value; }
        }


        /// <summary>
        /// Plain integers with no range check; the defaults routine starts them at 1 and 0.
        /// </summary>
        public int MajorRevision
        {
            get { return _MajorRevision; }
            set { _MajorRevision = value; }
        }

        public int MinorRevision
        {
            get { return _MinorRevision; }
            set { _MinorRevision = value; }
        }

        public string ModifiedBy
        {
            get { return _ModifiedBy; }
            set { _ModifiedBy = value; }
        }

        /// <summary>
        /// Kept as text; when set by MetadataObject it holds DateTime.Now.ToString() in the local
        /// culture's format.
        /// </summary>
        public string ModifiedTime
        {
            get { return _ModifiedTime; }
            set { _ModifiedTime = value; }
        }


        /// <summary>
        /// Lineage Repository Schema Version
        /// </summary>
        public String RepositoryVersion
        {
            // Stored text only; nothing in this class reads or compares it.
            get { return _RepositoryVersion; }
            set { _RepositoryVersion = value; }
        }


        /// <summary>
        /// Lineage Repository Schema Build
        /// </summary>
        public String RepositoryBuild
        {
            get { return _RepositoryBuild; }
            set { _RepositoryBuild = value; }
        }


    }



}
