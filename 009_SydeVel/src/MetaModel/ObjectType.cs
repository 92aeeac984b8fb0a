using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace SydeVel.MetaModel { /// <summary>
	/// Repository ObjectType
	/// </summary>
	/// <remarks>
	/// An object's type is far more than a simple class - types actually combine  
	/// with the concept of organic keys to form the repository's taxonomic hierarchy.
	/// The type itself is not meaningful unless it has a taxonomic parent wherein it gets its TaxonomyParentObjectId which
	/// combines with organic key fields to define a taxonomy.
	/// </remarks>
	[Guid("F27CBDD8-A009-483a-9479-092AEAEAC60B"), ClassInterface(ClassInterfaceType.AutoDual)]
	public class ObjectType 
	{
		private long _ObjectTypeID;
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
		private ObjectTypes _ChildObjectTypes ;			//COLLECTION OF CHILD OBJECT TYPES
		private long _mTaxonomyParentObjectId;
		private string _Category;
		private bool	_Deleted;
		private string	_TaxonomyParentObjectName;
		private bool	_TaxonomyIsStronglyDefined;
		private bool	_TaxonomyIsRootType;
		private CustomProperties _CustomProperties;	//COLLECTION OF GENERAL PURPOSE PROPERTIES
		private Category _CurrentCategory;			//SELECTED CATEGORY FOR THIS OBJECT
		private string  _LastUpdated;
		private string	_ChangedBy;
		private string _mGUID;
		private object _tag = null;
		private string _mParentGUID;
		

		#region SYDEVEL_PRIVATE_API
		/// <summary>
		/// Create a new Metadata Catalog object type
		/// </summary>
		public ObjectType() 
		{
			// The child type and property collections are created here so callers can add to them
			// at once without null checks.
			_ChildObjectTypes = new ObjectTypes();
			// Zero means no taxonomy parent has been assigned yet; a root type is documented as
			// using -1 instead.
			_mTaxonomyParentObjectId = 0;
			_CustomProperties = new CustomProperties();
			_CurrentCategory = new Category();
			// An organic key of zero marks the type as not yet keyed.
			_OrganicKey = 0;
		}

		/// <summary>
		/// Initialize a new ObjectType with the provided topic name and topic description.
		/// </summary>
		/// <param name="ObjectTypeName"></param>
		/// <param name="MetadataDescription"></param>
		public ObjectType(string ObjectTypeName, string MetadataDescription)
		{
			_ChildObjectTypes = new ObjectTypes();
			_mTaxonomyParentObjectId = 0;
			_CustomProperties = new CustomProperties();
			_CurrentCategory = new Category();
			_ObjectTypeName = ObjectTypeName;
			_mMetadataDescription = MetadataDescription;
			_OrganicKey = 0;
		}

		#endregion

		/// <summary>
		/// This should be used for tagging custom offline, disconnected, or other marker
		/// states to the metadata object. 
		/// </summary>
		[Browsable(false)]
		public object Tag
		{
			get { return _tag; }
			set { _tag = value; }
		}
		
		/// <summary>
		/// The last date the ObjectType was updated
		/// </summary>
		[ReadOnly(true)]
		[Description("Last Updated"),Category("Repository")]
		public string LastUpdated
		{
			get { return _LastUpdated; } 
			set { _LastUpdated = value;} 
		}

		/// <summary>
		/// The last user to change the ObjectType
		/// </summary>
		[ReadOnly(true)]
		[Description("Changed By"),Category("Repository")]
		public string ChangedBy
		{
			get { return _ChangedBy; } 
			set { _ChangedBy = value;} 
		}
		/// <summary>
		/// ReadOnly only affects the property grid display; code can still replace the category
		/// through the setter.
		/// </summary>
		[ReadOnly(true)]
		/// <summary>
		/// Gets the current category definition.
		/// </summary>
		[Description("Current Category Object")]
		[TypeConverter(typeof(MetaModelCategoryConverter)), Category("Repository")]
		public Category CurrentCategory
		{
			get{return _CurrentCategory;}
			set{_CurrentCategory = value;}
		}
    
		/// <summary>
		/// Gets or sets the metadata description of this ObjectType.
		/// </summary>
		[Category("Attributes"),Description("Metadata Description")]
		public string MetadataDescription
		{
			get{return _mMetadataDescription;}
			set{_mMetadataDescription = value;}
		}

		///<summary>
		///Gets or sets the ObjectType name.
		///</summary>
		///<value>
		/// ObjectType name.
		///</value>
		[DefaultValue(true),ReadOnly(true),Description("Object Type Name"),Category("Repository")]
		public string Name
		{
			get{return _ObjectTypeName;}
			set{_ObjectTypeName = value;}
		}
		///<summary>
		///Gets or sets ObjectTypeID.
		///</summary>
		[ReadOnly(true),Category("Repository"),Description("Object Type ID")]
		public long ID
		{
			get{return _ObjectTypeID;}
			set{_ObjectTypeID = value;}
		}

		///<summary>
		///Gets or sets Organic key.
		///</summary>
		[ReadOnly(true),Category("Repository"),Description("Object Type Organic Key")]
		public long OrganicKey
		{
			get{return _OrganicKey;}
			set{_OrganicKey = value;}
		}

		///<summary>
		///Gets or sets the parent GUID.
		///</summary>
		///<value>
		/// GUID of the parent of this ObjectType
		///</value>
		[ReadOnly(true),Description("Object Type Parent GUID"),Category("Repository")]
		public string ParentGUID
		{
			get{return _mParentGUID;}
			set{_mParentGUID = value;}
		}

		///<summary>
		///Gets or sets ObjectType GUID.
		///</summary>
		///<value>
		/// GUID for this ObjectType
		///</value>
		[ReadOnly(true),Description("Object Type GUID"),Category("Repository")]
		public string GUID
		{
			get{return _mGUID;}
			set{_mGUID = value;}
		}

		///<summary>
		///Gets or sets control Icon ID.
		///</summary>
		///<value>
		/// ObjectType Icon ID
		///</value>
		[ReadOnly(true),Category("Repository"),Description("Object Type Icon")]
		public string IconID
		{
			get{return _ObjectTypeIcon;}
			set{_ObjectTypeIcon = value;}
		}

		/// <summary>
		/// Gets or sets whether this type has a parent type. 
		/// </summary>
		[ReadOnly(true),Category("Hierarchy"),Description("Object Type has parent type")]
		public bool HasParent
		{
			get{return _mHasParent;}
			set{_mHasParent = value;}
		}

		/// <summary>
		/// Gets or sets whether this type has children descended from it. 
		/// </summary>
		[ReadOnly(true),Category("Hierarchy"),Description("Object Type has children types")]
		public bool HasChildren
		{
			get{return _mHasChildren;}
			set{_mHasChildren = value;}
		}

		/// <summary>
		/// Gets or sets the unique ID of this types parent type. 
		/// </summary>
		[ReadOnly(true),Category("Hierarchy"),Description("Object Type Parent ID")]
		public long ParentId
		{
			get{return _mParentId;}
			set{_mParentId = value;}
		}

		#region TAXONOMY PROPERTIES
		///<summary>
		///Gets flag indicating whether this ObjectType is a Taxonomy Repository Root Object - this means
		/// that TaxonomyParentObject provides a unique relationship for this type and implicitly makes this type the
		///Root taxonomy type.
		///</summary>
		[ReadOnly(true), Category("Taxonomy"),Description("Object Type taxonomy is root type")]
		public bool TaxonomyIsRootType
		{
			get{return _TaxonomyIsRootType;}
			set{_TaxonomyIsRootType = value;}
		}

		///<summary>
		///Gets flag indicating whether this ObjectType takes part in a strongly defined taxonomy. If it does 
		///then this taxonomy hierarchy can only expand downward from its root type - no side children will be allowed. Conversely, 
		///if this type is defined in a weak taxonomy, then it can be inserted at any point within a Metadata Catalog
		///</summary>
		[ReadOnly(true), Category("Taxonomy"),Description("Object Type is part of strongly typed taxonomy")]
		public bool TaxonomyIsStronglyDefined
		{
			get{return _TaxonomyIsStronglyDefined;}
			set{_TaxonomyIsStronglyDefined = value;}
		}
		
		///<summary>
		///Gets or sets TaxonomyParentObjectId.
		///</summary>
		///<value>
		/// If this ObjectType is the root type for a repository taxonomy then TaxonomyParentObjectId will always = -1.
		///</value>
		[ReadOnly(true), Category("Taxonomy"),Description("Object Type taxonomy parent object ID")]
		public long TaxonomyParentObjectId
		{
			// Together with OrganicKey this value places the type in a taxonomy; a type without it
			// has no meaningful position.
			get{return _mTaxonomyParentObjectId;}
			set{_mTaxonomyParentObjectId = value;}
		}

		///<summary>
		///Gets or sets TaxonomyParentObjectName.
		///</summary>
		[ReadOnly(true),Category("Taxonomy"), Description("Object Type parent object name within taxonomy")]
		public string TaxonomyParentObjectName
		{
			get{return _TaxonomyParentObjectName;}
			set{_TaxonomyParentObjectName = value;}
		}
		
		/// <summary>
		/// Gets or sets the category name of this ObjectType.
		/// </summary>
		/// <value>
		/// Category of this ObjectType within the taxonomy.
		/// </value>
		[ReadOnly(true),Category("Taxonomy"),Description("Object Type category within taxonomy")]
		public string Category
		{
			get{return _Category;}
			set{_Category = value;}
		}
		#endregion

		/// <summary>
		/// Gets or sets the child ID of this type.
		/// </summary>
		[Category("Hierarchy"),Description("Object Type parent object name within taxonomy"),
		ReadOnly(true)]
		public long ChildId
		{
			get{return _mChildId;}
			set{_mChildId = value;}
		}

		///<summary>
		///Gets or sets the deleted flag.
		///</summary>
		[Category("Repository"),ReadOnly(true),Description("Object Type deleted flag")]
		public bool Deleted
		{
			get{return _Deleted;}
			set{_Deleted= value;}
		}

		/// <summary>
		/// Gets the Metadata Source of the parent
		/// </summary>
		[Category("Taxonomy"),ReadOnly(true), Description("Object Type parent Metadata Source taxonomy")]
		public string TaxonomyParentDataSource
		{
			get{return _mParentDataSource;}
			set{_mParentDataSource = value;}
		}

		/// <summary>
		/// Gets the parent Catalog
		/// </summary>
		[Category("Taxonomy"),ReadOnly(true), Description("Object Type parent Catalog within taxonomy")]
		public string TaxonomyParentCatalog
		{
			get{return _mParentCatalog;}
			set{_mParentCatalog = value;}
		}

		///<summary>
		/// Child object types of this ObjectType.
		///</summary>
		///<value>
		/// Collection of ObjectType.
		///</value>
		[Browsable(false)]
		[Category("Design"), Description("Object Type child object types")]
		public ObjectTypes SubObjectTypes
		{
			// The setter replaces the whole collection, so references held to the old collection
			// no longer reflect this type's children.
			get{return _ChildObjectTypes;}
			set{_ChildObjectTypes = value;}
		}

		///<summary>
		///Gets or sets Custom properites.
		///</summary>
		///<value>
		/// Collection of ObjectType Custom Properties.
		///</value>
		[Category("Design"), Description("Object Type Custom Properties Collection")]
		public  CustomProperties CustomProperties
		{
			get{return _CustomProperties;}
			set{_CustomProperties = value;}
		}

	}
}
