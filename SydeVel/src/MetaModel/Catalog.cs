using System;
using System.ComponentModel;
using SydeVel.ScanEngine;
using SydeVel.Utilities;

namespace SydeVel.MetaModel
{
	/// <summary>
	/// COM-visible with an AutoDual class interface, so COM clients bind to this member layout;
	/// reordering or removing public members changes the interface they see.
	/// </summary>
	[System.Runtime.InteropServices.Guid("3411C119-728A-4263-8B08-8C1EBA5AE72D")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class Catalog
	{
		/// <summary>
		/// Both constructors create the object-type and child-object collections.
		/// </summary>
		public Catalog()
		{
			//
			// if the constructor is empty, it will provide defaults for
            // system use.
			//
            SetGlobalConstructorDefaults();
			mDataCatalogObjectTypes = new ObjectTypes();
			_CalalogMetadataObjects = new CatalogTypeObjects();
            mDescription = "No Description Provided";
            mComments = "No Comments Provided";
		}

        /// <summary>
        /// Constructor defines all the key properties.
        /// </summary>
        public Catalog(string MetadataSource, string MetadataCatalog, string Description, bool StrongTaxonomy)
        {
            // Same version and publication defaults as the parameterless constructor, so both
            // paths start Published and Unversioned.
            SetGlobalConstructorDefaults();
            mDataSourceKey = MetadataSource;
            mCatalogName = MetadataCatalog;
            mDescription = Description;
            mComments = "No Comments Provided";
            // The StrongTaxonomy argument overrides the field initializer, which is true.
            m_bIUseExplicitParentIds = StrongTaxonomy;
            mDataCatalogObjectTypes = new ObjectTypes();
            _CalalogMetadataObjects = new CatalogTypeObjects();
        }

        /// <summary>
        /// Internal Scanner reference.
        /// </summary>
        [DisplayName("Configured Adapters")]
        [Category("Repository")]
        [Description("Configured Adapter")]
        [Browsable(false)]
        [DefaultValue("True")]
        public Scanner ConfiguredAdapter
    {
      get { return _ConfiguredAdapter; }
      set { _ConfiguredAdapter = value; }
    }


        /// <summary>
        /// Hack for future development and backward compatibility.
        /// </summary>
        [Description("Show as Business Subject Area Taxonomy View")]
        [ReadOnly(true)]
        [DisplayName("Subject Area Taxonomy")]
        [Browsable(false)]
        [Category("Configuration")]
        public Boolean IsBusinessSubjectArea
        {
            get { return _IsBusinessSubjectArea; }
            set { _IsBusinessSubjectArea = value; }

        }
    

    /// <summary>
    /// Sets the Constructor defaults so that Catalog will automatically track Evolution status and publyication status
    /// </summary>
    private void SetGlobalConstructorDefaults()
    {
        //
        // For new Catalogs that are created in the system, define defauts for evolution tracking.
        //
        string user = Utilities.Utility.GetUserName();
        _mGUID = System.Guid.NewGuid().ToString();
        // Held as text in the current culture's format, so parsing it back depends on the culture
        // it was written in.
        string time = DateTime.Now.ToString();
        // Only PublicationMode gets a default here; DefaultPublicationMode keeps the enum's zero
        // value.
        _PublicationMode = PublicationMode.Published;
        _VersionInfo = new VersionInfo();
        // Every new catalog starts at revision 1.0 with an Unversioned version type, whichever
        // constructor runs.
        _VersionInfo.Build = VersionInfo.VersionBuild.Production;
        _VersionInfo.ModifiedBy   = user;
        _VersionInfo.ModifiedTime = time;
        _VersionInfo.MajorRevision = 1;
        _VersionInfo.MinorRevision = 0;
        _VersionInfo.Description = "This Catalog is Un-Versioned.";
        _VersionInfo.VersionType = VersionInfo.VersionTypes.Unversioned;
    }

      #region For Backward compatibility

        //
        // Majority of these variables are for backward compatibility with earlier releases.
        // 
        //  Hiding the properties from the end-user..


        private string m_szCategory = "";
		/// <summary>
		/// These string fields start empty rather than null, so readers can compare them without a
		/// null check.
		/// </summary>
		private string m_szChangedBy = "";
		private string m_szLastUpdated = "";
        private string m_szDataSteward = "";
        private string m_szEmail = "";
        private string m_szPhone = "";
        /// <summary>
        /// Change management is on by default, while AutoApproveChanges and the purge and rescan
        /// flags start false.
        /// </summary>
        private bool m_bRequiresApproval = true;
		private bool m_bIUseExplicitParentIds = true;
      /// <summary>
      /// Each Catalog creates its own Scanner when it is constructed, before either constructor
      /// body runs.
      /// </summary>
      private SydeVel.ScanEngine.Scanner _ConfiguredAdapter = new Scanner();

		#endregion

        #region Accessors

        /// <summary>
        /// Catalog Version Information.
        /// </summary>
        [Category("Configuration")]
        [ReadOnly(true)]
        [Browsable(false)]
        [Description("Version Information for the Catalog")]
        [DisplayName("Version Information")]
        public VersionInfo CatalogVersionInfo
        {
            get { return _VersionInfo; }
            set { _VersionInfo = value; }
        }

        /// <summary>
        /// Trash Deleted flag. If this flag is true, the Object will be ignored by the DeliveryServer.
        /// If the Catalog's PurgeDeletedOnRescan = true, then the Catalog will delete this Catalog and related Objects from the source
        /// repository.
        /// </summary>
        [ReadOnly(true)]
        [Category("Configuration")]
        [Description("Deleted flag indicator")]
        public bool Deleted
        {
          // Only stores the flag; nothing in this class acts on it.
          get { return m_bDeleted; }
          set { m_bDeleted = value; }
        }

          /// <summary>
          /// Purges all the object lineage history.  If set to true, allows the opportunity to pursue a "Fresh" approach to datacataloging in 
          /// the source repository.
          /// </summary>
        [DisplayName("Purge Change History on Rescan")]
        [Description("Purges Change Management history on rescan.")]
        [DefaultValue(true)]
        [Category("Scan Settings")]
        [Browsable(false)]
        public bool PurgeChangeHistoryOnRescan
        {
            // Backs PurgeChangeHistoryOnRescan; the field starts false, even though DefaultValue
            // says true.
            get { return m_bPurgeChanges; }
            set { m_bPurgeChanges = value; }
        }

        /// <summary>
        /// Informs the DeliveryServer to use the explicit parentId values that are added to the taxonomy 
        /// when providing information back to a client.  Strong Taxonomy provides a more robust framework to provide
        /// multiple inheritance to the taxonomy.
        /// </summary>
        [ReadOnly(true)]
        [Category("Configuration")]
        [DisplayName("Strong Taxonomy")]
        [Description("Flag to enable creation of exlicit parent ids' when creating objects within the taxonomy.")]
        public bool IsStronglyDefinedTaxonomy
        {
            // Same field that the keyed constructor sets from its StrongTaxonomy argument.
            get { return m_bIUseExplicitParentIds; }
            set { m_bIUseExplicitParentIds = value; }
        }

        /// <summary>
        /// Backed by m_bInferTaxonomy; the property name and the field name differ.
        /// </summary>
        [ReadOnly(false)]
        [Category("Configuration")]
        [Browsable(false)]
        [Description("Backward compatibility feature.")]
        [DisplayName("Allow Repeating Types in Taxonomy")]
        public bool AllowRepeatingTypesinTaxonomy
        {
            // Reads m_bInferTaxonomy, which starts false.
            get { return m_bInferTaxonomy; }
            set { m_bInferTaxonomy = value; }
        }

        /// <summary>
        /// Enables the use of explicit application of the data dictionary to the catalog on rescan.
        /// </summary>
        [Category("Scan Settings")]
        [Description("Uses Data Dictionary on rescan to synchronize Descriptions and Comments.")]
        [DefaultValue(true)]
        [DisplayName("Use Data Dictionary on Rescan")]
        [Browsable(false)]
        public bool UseThesuarus
        {
            // The field starts false; the DefaultValue attribute does not initialize it.
            get { return m_bUseThesuarus; }
            set { m_bUseThesuarus = value; }
        }

        #region Change Management

        /// <summary>
        /// Toggle for enabling Change Management (Staging, Versioning, Evolution, Project Control)
        /// </summary>
        [DisplayName("Enable Change Management")]
        [Description("Enables Change Management for the Catalog.")]
        [DefaultValue(true)]
        [Category("Change Management")]
        public bool RequiresApproval
        {
            // Starts true from its field initializer, so change management is on until turned off.
            get { return m_bRequiresApproval; }
            set { m_bRequiresApproval = value; }
        }

        /// <summary>
        /// When the Scan Engine Encounters a deleted object in the source, it will automatically
        /// flag an object as deleted in a LifeCycle assembly.  If this flag is set to true, then the scan engine will also
        /// purge the object from the Order table.
        /// </summary>
        [Description("Purges objects that are flagged for deletion on rescan.")]
        [DefaultValue(true)]
        [DisplayName("Purge Deleted on Rescan")]
        [Browsable(false)]
        [Category("Scan Settings")]
        public bool PurgeDeletedOnRescan
        {
            // Field starts false.
            get { return m_bPurgeDeleted; }
            set { m_bPurgeDeleted = value; }
        }

        /// <summary>
        /// Renderas the Approval Send form's Data Steward's phone number as a user friendly contact.
        /// </summary>
        [Category("Stewardship")]
        [Description("Steward phone number.")]
        public string Phone
        {
            // Empty string until set.
            get { return m_szPhone; }
            set { m_szPhone = value; }
        }

        /// <summary>
        /// Renders the Data Steward Email as a user friendly contact.
        /// </summary>
        [Description("Steward email.")]
        [Category("Stewardship")]
        public string Email
        {
            // Empty string until set.
            get { return m_szEmail; }
            set { m_szEmail = value; }
        }

        /// <summary>
        /// Renders the DataStewar as a user friendly contact in email functions.
        /// </summary>
        [Description("Steward Name.")]
        [DefaultValue(true)]
        [Category("Stewardship")]
        [DisplayName("Data Steward")]
        public string DataSteward
        {
            // Empty string until set.
            get { return m_szDataSteward; }
            set { m_szDataSteward = value; }
        }

            /// <summary>
            /// Flags objects as deleted on re-scan if the source object is not found.
            /// </summary>
            [Description("Flags objects as deleted on rescan if source object was deleted and not picked up by re-scan.")]
            [Category("Repository")]
            [DefaultValue(true)]
            [DisplayName("Check for Deletions on Rescan")]
            public Boolean CheckForDeletionsOnRescan
            {
                // Field starts false.
                get { return m_bCheckForDeletions; }
                set { m_bCheckForDeletions = value; }
            }

        /// <summary>
        /// Defines the Change history retention period.
        /// </summary>
        [DefaultValue(true)]
        [Description("Change history retention number of days flag.")]
        [DisplayName("Change Retention")]
        [Category("Change Management")]
        public int ChangeRetention
        {
            // Number of days; starts at 0 and is not range-checked here.
            get { return m_nChangeRetention; }
            set { m_nChangeRetention = value; }
        }

        /// <summary>
        /// If this value is set to true, the Catalog will automatically approve all changes to this Catalog.
        /// </summary>
        [Description("Sets this Catalog for Auto Approval.")]
        [Category("Change Management")]
        [DisplayName("Auto Approve Changes")]
        [DefaultValue(true)]
        public bool AutoApproveChanges
        {
            // Field starts false.
            get { return m_bAutoApprove; }
            set { m_bAutoApprove = value; }
        }

        #endregion

        /// <summary>
        /// Last updated timestamp.
        /// </summary>
        [DisplayName("Last Updated")]
        [Description("Catalog last updated.")]
        [Category("Repository")]
        [ReadOnly(true)]
        public string LastUpdated
        {
            // Stored as free text; nothing here sets it when the catalog changes.
            get { return m_szLastUpdated; }
            set { m_szLastUpdated = value; }
        }

        /// <summary>
        /// Login used by the last person to re-scan or update Catalog contents.
        /// </summary>
        [ReadOnly(true)]
        [DisplayName("Changed By")]
        [Description("Catalog last changed by.")]
        [Category("Repository")]
        public string ChangedBy
        {
            // Stored as free text; nothing here sets it on change.
            get { return m_szChangedBy; }
            set { m_szChangedBy = value; }
        }

        /// <summary>
        /// Scan Engine Library Name used to create catalog.
        /// </summary>
        [DisplayName("Catalog Creation Source")]
        [Description("Internal Scanner Name used to populate Catalog.")]
        [Category("Configuration")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string Category
        {
            // Same field the description calls the scanner library name.
            get { return m_szCategory; }
            set { m_szCategory = value; }
        }

        /// <summary>
        /// Object Type id for the source data object. (Internal Use only).
        /// </summary>
        [Category("Repository")]
        [Description("Internal use only.")]
        [ReadOnly(true)]
        [Browsable(false)]
        public int ObjectTypeID
        {
            // Starts at 0.
            get { return _ObjectTypeID; }
            set { _ObjectTypeID = value; }
        }

        /// <summary>
        /// Metadata Repository Property.
        /// </summary>
        [Description("Metadata Source Name.")]
        [Category("Repository")]
        [ReadOnly(true)]
        [DisplayName("Metadata Source")]
        public string MetadataSourceName
        {
            // Same field that the keyed constructor's MetadataSource argument sets.
            get { return mDataSourceKey; }
            set { mDataSourceKey = value; }
        }

        /// <summary>
        /// determine the catalog instance name.
        /// </summary>
        [Browsable(false)]
        [Category("Repository")]
        [Description("Metadata Catalog Name.")]
        [ReadOnly(true)]
        [DisplayName("Metadata Catalog")]
        public string MetadataCatalogName
        {
            // Shares its backing field with Name; setting one changes the other.
            get { return mCatalogName; }
            set { mCatalogName = value; }
        }

        /// <summary>
        /// Catalog short description.
        /// </summary>
        [DefaultValue(true)]
        [Category("Attributes")]
        [Description("Short description.")]
        public string Description
        {
            // Defaults to "No Description Provided" in the parameterless constructor; the keyed
            // constructor uses its argument, which may be null.
            get { return mDescription; }
            set { mDescription = value; }
        }

        /// <summary>
        /// Comments about the catalog.
        /// </summary>
        [DefaultValue(true)]
        [Description("Keyword Comments.")]
        [Category("Attributes")]
        public string Comments
        {
            // Both constructors start this at "No Comments Provided".
            get { return mComments; }
            set { mComments = value; }
        }
        /// <summary>
        /// Scanner Adapter Name used to populate Catalog.
        /// </summary>
        [Browsable(false)]
        [ReadOnly(true)]
        [Category("Configuration")]
        [Description("Full Scanner Description Name used to populate Catalog. Or a user defined value.")]
        public string Provider
        {
            // Null until set.
            get { return mProvider; }
            set { mProvider = value; }
        }

        /// <summary>
        /// Version information.
        /// </summary>
        [Category("Scan Settings")]
        [DefaultValue(false)]
        [Browsable(false)]
        [Description("Catalog Extended Version Information or Source Details from Scans.")]
        [DisplayName("Extended Version Information")]
        public string ExtendedVersionInfo
        {
            // Free-text extended version info, kept apart from the CatalogVersionInfo object.
            get { return mVersionInfo; }
            set { mVersionInfo = value; }
        }

        /// <summary>
        /// Metadata Unique Identifier.  Functions as a Join id between Catalog and Object Tables.
        /// </summary>
        [Browsable(false)]
        public string Key
        {
            // Null until set; joins catalog rows to object rows.
            get { return mSKey; }
            set { mSKey = value; }
        }

        /// <summary>
        /// Automatic rescan flag. If True, this Catalog is in the list of Automatic Scan Engines that will be scheduled
        /// to re-scan in the source.
        /// </summary>
        [Description("Catalog Auto-Rescan flag. Enables inclusion of Catalog in Auto-Scanner re-scans.")]
        [Browsable(false)]
        [Category("Scan Settings")]
        [DefaultValue(true)]
        [DisplayName("Auto Rescan")]
        public bool Rescan
        {
            // Field starts false.
            get { return mRescan; }
            set { mRescan = value; }
        }

        /// <summary>
        /// Flag that defines Recursion through a data library. Some adapters may provide recursion,
        /// some may not.
        /// </summary>
        [Description("Flag for Directory recursion. Used by File based scanners.")]
        [Category("Scan Settings")]
        [DefaultValue(true)]
        [Browsable(false)]
        public bool Recursive
        {
            // Field starts false.
            get { return mRecursive; }
            set { mRecursive = value; }
        }

        /// <summary>
        /// Root for all metadataobject trees in the catalog.
        /// </summary>
        [Category("Repository")]
        [ReadOnly(true)]
        [Browsable(false)]
        [Description("Flag for Directory recursion. Used by File based scanners.")]
        public CatalogTypeObjects ChildMetadataObjects
        {
            // Created by both constructors.
            get { return _CalalogMetadataObjects; }
            set { _CalalogMetadataObjects = value; }
        }

        /// <summary>
        /// Returns the Catalog ObjectType collection.
        /// </summary>
        [Category("Repository")]
        [Description("Collection of Object Types belonging to the Catalog.")]
        [ReadOnly(true)]
        [Browsable(false)]
        public ObjectTypes CatalogObjectTypes
        {
            // Created by both constructors.
            get { return mDataCatalogObjectTypes;}
            set { mDataCatalogObjectTypes = value;}
        }

        /// <summary>
        /// Catalog Name property.
        /// </summary>
        [DefaultValue(true)]
        [ReadOnly(true)]
        [Category("Repository")]
        [Description("Catalog Name.")]
        public string Name
        {
            // Shares its backing field with MetadataCatalogName, so a rename through either
            // property shows in both.
            get { return mCatalogName; }
            set { mCatalogName = value; }
        }

        /// <summary>
        /// Catalog ID property.
        /// </summary>
        [Description("Catalog Id.")]
        [ReadOnly(true)]
        [Category("Repository")]
        public long ID
        {
            // Starts at 0 until a caller assigns it.
            get { return _serogate; }
            set { _serogate = value; }
        }

        /// <summary>
        /// Tag Property. Holds a reference to an instance of a provider.
        /// </summary>
        [Browsable(false)]
        public object Tag
        {
            // Holds any object and is never set or read within this class.
            get { return _Tag; }
            set { _Tag = value; }
        }

        /// <summary>
        /// Defines the default PublicationMode that we apply to any new objects that are created in any Catalog.
        /// </summary>
        [Description("Defines the default Publication setting for new objects that are created in the Catalog.")]
        [Browsable(false)]
        [Category("Change Management")]
        [DisplayName("Default Publication Mode")]
        public PublicationMode DefaultPublicationMode
        {
            // Enum zero value until set; the constructors do not touch it.
            get { return _DefaultPublicationMode; }
            set { _DefaultPublicationMode = value; }
        }

        /// <summary>
        /// Defines the Default Publication Mode for this Catalog
        /// </summary>
        [Category("Change Management")]
        [DisplayName("Publication Mode")]
        [Description("Defines the Publication setting for the Catalog.")]
        public PublicationMode PublicationMode
        {
            // Both constructors set this to Published.
            get { return _PublicationMode; }
            set { _PublicationMode = value; }
        }

        /// <summary>
        /// Unique Identifier for all intercatalogs.
        /// </summary>
        [Category("Repository")]
        [Description("Catalog GUID.")]
        [ReadOnly(true)]
        public string GUID
        {
            // A new catalog gets the GUID made in SetGlobalConstructorDefaults.
            get { return _mGUID; }
            set { _mGUID = value; }
        }

        /// <summary>
        /// Unique identifier for all parent catalogs.
        /// </summary>
        [ReadOnly(true)]
        [Category("Repository")]
        [Description("Catalog Parent GUID.")]
        [DisplayName("Parent GUID")]
        public string ParentGUID
        {
            // Null until set.
            get { return _mParentGUID; }
            set { _mParentGUID = value; }
        }

        #endregion

        #region Private Members

        private string mDataSourceKey;
        private string mCatalogName;
        private string mVersionInfo;
        private bool mRescan;
        private bool mRecursive;
        private string mDescription;
        private string mComments;
        private string mProvider;
        private string mSKey;
		private long _serogate;
        private int _ObjectTypeID;
		private bool m_bAutoApprove;
		private int m_nChangeRetention;
		private bool m_bCheckForDeletions;
		private bool m_bPurgeDeleted;
		private bool m_bUseThesuarus;
		private bool m_bInferTaxonomy;
        private bool m_bDeleted;
        private bool m_bPurgeChanges;
        private CatalogTypeObjects _CalalogMetadataObjects;
        private ObjectTypes mDataCatalogObjectTypes;
        private object _Tag;
        private PublicationMode _DefaultPublicationMode;
        private PublicationMode _PublicationMode;
        private String _mGUID;
        private String _mParentGUID;
        private Boolean _IsBusinessSubjectArea;
        private VersionInfo _VersionInfo;

        #endregion
    }
}
