/*
 * Defines the repository's metadata objects: categories, change records, custom properties, their
 * collections, and validation rules with a string converter for them. Each class is a plain holder
 * whose properties only read and write a backing field, with no validation or cross-field logic.
 * ComponentModel attributes such as Category, ReadOnly, Description, DisplayName and Browsable
 * decide how each property is grouped, labelled and locked in a PropertyGrid-style editor. The
 * collection classes derive from ILCollectionBase, keep items in its InnerList, and offer name
 * lookups that scan in insertion order. PropertyValidationPropertyConverter turns a string such as
 * " Greater" into a PropertyValidationProperty whose operator comes from the text after the
 * leading non-letters.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
namespace SydeVel.MetaModel
{
    /// <summary>
    /// Category object, represents a category from the repository
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("F408722B-67EA-494b-88AB-DF20997B60C7")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class Category
    {

        /// <summary>
        /// _Category backs the Name property, not a category grouping; the class name and the
        /// Category attribute are unrelated.
        /// </summary>
        string _Category;
        long _ID ;
        DomainMappingTypes _Type ;
        /// <summary>
        /// Starts at 0, so a category built without a parent ID reports ParentCategoryID 0.
        /// </summary>
        long _ParentCategory = 0;
        string _Description ;
        string _Comments ;
        /// <summary>
        /// _ChildCount is only stored here; nothing in this class counts children, so it holds
        /// whatever the caller passes in or sets.
        /// </summary>
        long _ChildCount = 0;
        /// <summary>
        /// _lid backs LevelId; it stays 0 unless a caller sets it.
        /// </summary>
        long _lid = 0;

        /// <summary>
        /// Holds any caller object, such as a tree node; this class never reads it.
        /// </summary>
        object _Tag = null;

        /// <summary>
        /// Repository bookkeeping fields are kept as strings, so no date or GUID format is checked
        /// on assignment.
        /// </summary>
        string _LastUpdated;
        string _Guid;
        string _ParentGUID;
        string _ChangedBy;
        /// <summary>
        /// Starts false; it is a flag only, and setting it does not remove the category from any
        /// collection.
        /// </summary>
        bool _Deleted = false;




        /// <summary>
        /// Inside this class, [Category(...)] still binds to
        /// System.ComponentModel.CategoryAttribute, because C# only considers attribute classes and
        /// this Category class is not one.
        /// </summary>
        [Category("Repository")]
        [ReadOnly(true)]
        [Description("Parent GUID")]
        [DisplayName("Parent GUID")]
        public string ParentGUID
        {
            get { return _ParentGUID; }
            set { _ParentGUID = value; }
        }

        [Category("Repository")]
        [ReadOnly(true)]
        [Description("GUID")]
        [DisplayName("GUID")]
        public string Guid
        {
            get { return _Guid; }
            set { _Guid = value; }
        }

        /// <summary>
        /// Last Updated property
        /// </summary>
        [Category("Repository")]
        [ReadOnly(true)]
        [Description("Last Updated in Repository")]
         [DisplayName("Last Updated")]
        public string LastUpdated
        {
            get { return _LastUpdated ; }
            set { _LastUpdated = value; }
        }

        /// <summary>
        /// Changed By property
        /// </summary>
        [Category("Repository")]
        [ReadOnly(true)]
        [Description("Changed By")]
        [DisplayName("Changed By")]
        public string ChangedBy
        {
            get { return _ChangedBy; }
            set { _ChangedBy = value; }
        }

        /// <summary>
        /// Deleted property
        /// </summary>
        [Category("Repository")]
        [ReadOnly(true)]
        [Description("Deleted Flag")]
        [DisplayName("Deleted")]
        public bool Deleted
        {
            get { return _Deleted; }
            set { _Deleted = value; }
        }



        /// <summary>
        /// Constructor
        /// </summary>
        public Category()
        {
            // Only the two text fields get placeholders; Name, Guid and the other strings stay
            // null, and the IDs and counts stay 0.
            _Description = "No Description Provided";
            _Comments = "No Comments Provided";
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public Category(long ID, string CategoryName, DomainMappingTypes Type, long ChildCount, long ParentCategory)
        {
            // Full overload: sets identity, type, child count and parent, then fills Description
            // and Comments with placeholder text.
            _ParentCategory = ParentCategory;
            _ChildCount = ChildCount;
            _ID = ID;
            _Type = Type;
            _Category = CategoryName;
            _Description = "No Description Provided";
            _Comments = "No Comments Provided";
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public Category(long ID, string CategoryName, DomainMappingTypes Type, long ChildCount)
        {
            // Same as the five-argument overload except ParentCategoryID is left at its
            // initializer value of 0.
            _ChildCount = ChildCount;
            _ID = ID;
            _Type = Type;
            _Category = CategoryName;
            _Description = "No Description Provided";
            _Comments = "No Comments Provided";
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public Category(string CategoryName, DomainMappingTypes Type, string Description, string Comments)
        {
            // ID and ChildCount stay 0 here. Description and Comments take the caller's values
            // directly, so passing null leaves them null instead of showing the placeholder text.
            _ParentCategory = 0;
            _Type = Type;
            _Category = CategoryName;
            _Description = Description;
            _Comments = Comments;
        }

        /// <summary>
        /// Level ID
        /// </summary>
        [Category("Repository")]
        [ReadOnly(true)]
        [Description("Category level id within the hierarchy")]
        [DisplayName("Category Level")]
        [Browsable(false)]
        public long LevelId
        {
            // Browsable(false) hides LevelId from the property grid, but code can still read and
            // write it.
            get { return _lid; }
            set { _lid = value; }

        }

        /// <summary>
        /// Child Count property getter/setter
        /// </summary>
        [Category("Repository")]
        [ReadOnly(true)]
        [Description("Internal indicator count of child objects")]
        [DisplayName("Child Count")]
        public long ChildCount
        {
            // Settable by callers; the value is not kept in step with any collection.
            get { return _ChildCount; }
            set { _ChildCount = value; }

        }
        /// <summary>
        /// Property ID getter/setter
        /// </summary>
        [Category("Repository")]
        [ReadOnly(true)]
        [Description("Category ID")]
        [DisplayName("Category ID")]
        public long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// Parent Category Name property getter/setter
        /// </summary>
        [Category("Repository")]
        [ReadOnly(true)]
        [Description("Parent category ID")]
        [DisplayName("Parent Category ID")]
        public long ParentCategoryID
        {
            // Holds the parent's numeric ID; the related ParentGUID string is stored separately,
            // and the two are never checked against each other.
            get { return _ParentCategory; }
            set { _ParentCategory = value; }
        }
        /// <summary>
        /// Type getter/setter
        /// </summary>
        [Category("Repository")]
        [ReadOnly(true)]
        [Description("Represents the types of Domain Mappings this Category contains.")]
        [DisplayName("Domain Mapping Type")]
        public DomainMappingTypes Type
        {
            // The DomainMappingTypes value passed to the constructor; categories built with the
            // default constructor keep the enum's zero value.
            get { return _Type; }
            set { _Type = value; }
        }

        /// <summary>
        /// Category Name getter/setter
        /// </summary>
        [DefaultValue(true)]
        [Category("Repository")]
        [ReadOnly(true)]
        [Description("Category Name.")]
        [DisplayName("Category Name")]
        public string Name
        {
            // Name is the key used by Categories' string indexer, so renaming a category changes
            // how it is found there.
            get { return _Category; }
            set { _Category = value; }
        }

        /// <summary>
        /// Description property getter/setter
        /// </summary>
        [Category("Attributes")]
        [DefaultValue(true)]
        [ReadOnly(false)]
        [Description("Category Description.")]
        [DisplayName("Category Description")]
        public string Description
        {
            // Marked ReadOnly(false), so Description and Comments are the only Attributes-group
            // fields the grid lets users edit.
            get { return _Description; }
            set { _Description = value; }
        }

        /// <summary>
        /// Comments property getter/setter
        /// </summary>
        [Category("Attributes")]
        [DefaultValue(true)]
        [ReadOnly(false)]
        [Description("Category Comments.")]
        [DisplayName("Category Comments")]
        public string Comments
        {
            get { return _Comments; }
            set { _Comments = value; }
        }


        /// <summary>
        /// Tag used for attaching TreeViewNode object and/or other custom properties
        /// </summary>
        [Browsable(false)]
        [ReadOnly(true)]
        public object Tag
        {
            // Browsable(false) keeps the attached object out of the grid.
            get { return _Tag; }
            set { _Tag = value; }
        }

    }

    /// <summary>
    /// Category Collection class
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("5E7ABE7A-D8B2-4ee0-98F8-39E394881F09")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class Categories : ILCollectionBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Categories()
        {
            //empty
        }
        /// <summary>
        /// Index lookup by category name
        /// </summary>
        public Category this[string index]
        {
            get
            {
                // Linear scan in insertion order; the first category whose Name matches wins, so
                // with duplicate names later entries are never returned by this indexer.
                foreach (Category oCategory in this)
                {
                    // String == compares ordinally and is case-sensitive: "Root" does not match
                    // "root". A null index matches a category whose Name is null.
                    if (oCategory.Name == index)
                        return oCategory;
                }
                // A missing name yields null rather than an exception, so callers must check the
                // result.
                return null;
            }
        }
        /// <summary>
        /// Index Lookup
        /// </summary>
        public Category this[int index]
        {
            get
            {
                // The cast assumes the slot holds a Category, which Add below ensures for items
                // added through it; an out-of-range index fails inside InnerList's indexer.
                return (Category)InnerList[index];
            }
        }
        /// <summary>
        /// Add category property to the collection
        /// </summary>
        /// <param name="oCategory">Category object</param>
        public int Add(Category oCategory)
        {
            // Adds without any duplicate-name check and passes InnerList.Add's return value
            // straight back.
            return InnerList.Add(oCategory);
        }

    }

    #region "ChangeInfo Structure"

    /// <summary>
    /// Change Info object - encapsulates a object change.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("D994D539-16AD-44e6-BF88-3B461C0A6F4F")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class ChangeInfo
    {
        /// <summary>
        /// CustomObjectTypeChangeHistoryStatus Based on Object Lifecycle in UML
        /// 
        /// Pending	            The object is currently being changed by the User.
        /// Denied	            The change has been denied
        /// Approved	        The change has been approved in My Catalog
        /// Audit	            The change has been Audited by Administrator
        /// 
        /// </summary>
        public enum ChangeStatus
        {
            /// <summary>
            /// Pending Status, awaiting action, still under review
            /// </summary>
            StatusPending = 0,
            /// <summary>
            /// Denied / Rejected
            /// </summary>
            StatusDenied = 1,
            /// <summary>
            /// Granted / approved
            /// </summary>
            StatusApproved = 2,
            /// <summary>
            /// Audited
            /// </summary>
            StatusAudit = 3

        }

      
        /// <summary>
        /// Change-record fields all start null, so an unfilled ChangeInfo reports null for every
        /// text field.
        /// </summary>
        string _TimeStamp = null;
        string _ChangeComments;
        string _ActionedBy = null;
        string _ActionComments = null;
        /// <summary>
        /// Not initialized, so a new ChangeInfo has Status StatusPending, the enum member with
        /// value 0.
        /// </summary>
        ChangeStatus _Status;



        /// <summary>
        /// ChangedItem, NewItem and DeletedItem are independent strings; the class does not require
        /// that only one of them is set.
        /// </summary>
        string _ChangedItem = null;
        string _NewItem = null;
        string _DeletedItem = null;
        string _GUID = null;
        string _CheckSum = null;
        /// <summary>
        /// IndexKey starts at 0 and is only stored, never derived.
        /// </summary>
        long _IndexKey = 0;
        string _ChangeSource = null;


     

       
        /// <summary>
        /// ChangeSource has no ComponentModel attributes, so a property grid shows it under its
        /// default grouping and label.
        /// </summary>
        public string ChangeSource
        {
            get { return _ChangeSource; }
            set { _ChangeSource = value; }
        }
       

        /// <summary>
        /// Constructor
        /// </summary>
        public ChangeInfo()
        {
        }


        /// <summary>
        /// Property index getter/setter
        /// </summary>
        public long IndexKey
        {
            get { return _IndexKey; }
            set { _IndexKey = value; }
        }


        
        /// <summary>
        /// Property Status
        /// </summary>
        public ChangeInfo.ChangeStatus Status
        {
            get { return _Status; }
            set { _Status = value; }
        }


        /// <summary>
        /// Property ActionComments
        /// </summary>
        public string ActionComments
        {
            get { return _ActionComments; }
            set { _ActionComments = value; }
        }


        
        /// <summary>
        /// Property ActionedBy
        /// </summary>
        public string ActionedBy
        {
            get { return _ActionedBy; }
            set { _ActionedBy = value; }
        }

        /// <summary>
        /// Property TimeStamp
        /// </summary>
        public string TimeStamp
        {
            get { return _TimeStamp; }
            set { _TimeStamp = value; }
        }

        /// <summary>
        /// Property ChangeComments
        /// </summary>
        public string ChangeComments
        {
            get { return _ChangeComments; }
            set { _ChangeComments = value; }
        }

        /// <summary>
        /// Property ChangedItem
        /// </summary>
        public string ChangedItem
        {
            get { return _ChangedItem; }
            set { _ChangedItem = value; }
        }

        /// <summary>
        /// Property NewItem
        /// </summary>
        public string NewItem
        {
            get { return _NewItem; }
            set { _NewItem = value; }
        }

        /// <summary>
        /// Property DeletedItem
        /// </summary>
        public string DeletedItem
        {
            get { return _DeletedItem; }
            set { _DeletedItem = value; }
        }

        /// <summary>
        /// Property GUID
        /// </summary>
        public string GUID
        {
            get { return this._GUID; }
            set { this._GUID = value; }
        }

        /// <summary>
        /// Property CheckSum
        /// </summary>
        public string CheckSum
        {
            get { return _CheckSum; }
            set { _CheckSum = value; }
        }
    }

    /// <summary>
    /// CustomProperty object
    /// </summary>
    [System.Runtime.InteropServices.Guid("9B2FB76A-3421-4c7d-8E77-6A13F2B6AAEE")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class CustomProperty
    {
        /// <summary>
        /// _serogate backs the ID property.
        /// </summary>
        long _serogate = 0;
        /// <summary>
        /// Backs ParentObjectType; it starts at 0.
        /// </summary>
        long m_nParentObjectType = 0;

        string m_szPropertyDescription = null;

        bool m_bDeleted = false;
        bool m_bPropertyRequired = false;

        /// <summary>
        /// Starts as an empty array rather than null, so callers can iterate ValidValues on a new
        /// object; a caller may still assign null.
        /// </summary>
        string[] m_szValidValues = new string[] { };

        /// <summary>
        /// Created in the constructor, so property is non-null until a caller replaces it.
        /// </summary>
        Property oProperty;

        long _Ordinal = 0;

        /// <summary>
        /// default(CustomPropertyTypes) is the enum value 0.
        /// </summary>
        CustomPropertyTypes _CustomPropertyType = default(CustomPropertyTypes);

        string _InputMask;

        /// <summary>
        /// GUIDs start null and are only stored; nothing links GUID to ParentGUID here.
        /// </summary>
        string _mGUID = null;
        string _mParentGUID = null;

        DomainMappingTypes _DomainMappingTypes;

        object _Tag = null;
        
        /// <summary>
        /// Constructor
        /// </summary>
        public CustomProperty()
        {
                // The only work the constructor does; every other field keeps its initializer.
                oProperty = new Property();
        }

        /// <summary>
        /// Read-only in the grid, but code can still set it through the setter.
        /// </summary>
        [DefaultValue(true), Category("Repository"), ReadOnly(true)]
        [Description("Domain Mapping Type")]
        [DisplayName("Domain Mapping Type")]
        public DomainMappingTypes DomainMappingType
        {
            get { return _DomainMappingTypes; }
            set { _DomainMappingTypes = value; }
        }

        /// <summary>
        /// Shown under Editing Settings, yet ReadOnly(true) stops users from changing it there.
        /// </summary>
        [Category("Editing Settings"), ReadOnly(true), DefaultValue(true)]
        [Description("Custom Object Type behavior type")]
        [DisplayName("Custom Property Type")]
        public CustomPropertyTypes CustomPropertyType
        {
            get { return _CustomPropertyType; }
            set { _CustomPropertyType = value; }
        }

        /// <summary>
        /// InputMask is stored as a plain string; nothing here applies or checks the mask.
        /// </summary>
        [Category("Editing Settings"), ReadOnly(false)]
        [Description("Custom Object Type Input Mask")]
        [DisplayName("Input Mask")]
        public string InputMask
        {
            get { return _InputMask; }
            set { _InputMask = value; }
        }

        /// <summary>
        /// Ordinal has no DisplayName, so the grid labels it with the property name.
        /// </summary>
        [Category("Editing Settings"), ReadOnly(false)]
        [Description("Custom Object Type Ordinal Position in list")]
        public long Ordinal
        {
            get { return _Ordinal; }
            set { _Ordinal = value; }
        }
        
        /// <summary>
        /// Like Category.Deleted, this is a flag only and removes nothing from a collection.
        /// </summary>
        [Category("Repository"), ReadOnly(true)]
        [Description("Custom Object Type Deleted flag")]
        public bool Deleted
        {
            get { return m_bDeleted; }
            set { m_bDeleted = value; }
        }

        /// <summary>
        /// ValueRequired is stored only; no code here enforces it.
        /// </summary>
        [Category("Business Rules"), DefaultValue(true), ReadOnly(false)]
        [Description("Custom Object Type Value Required")]
        [DisplayName("Value Required")]
        public bool ValueRequired
        {
            get { return m_bPropertyRequired; }
            set { m_bPropertyRequired = value; }
        }

        [Category("Hierarchy"), ReadOnly(true)]
        [Description("Custom Object Type Parent Object Type")]
        [DisplayName("Parent Object Type")]
        public long ParentObjectType
        {
            get { return m_nParentObjectType; }
            set { m_nParentObjectType = value; }
        }

        /// <summary>
        /// The getter hands out the stored array itself, so changes made to its elements are seen
        /// by every holder of this object.
        /// </summary>
        [Category("Business Rules"), ReadOnly(false)]
        [Description("Custom Object Type valid values list")]
        [DisplayName("Valid Values"), DefaultValue(true)]
        public string[] ValidValues
        {
            get { return m_szValidValues; }
            set { m_szValidValues = value; }
        }

        [Category("Attributes"), ReadOnly(false)]
        [DisplayName("Metadata Description"), DefaultValue(true)]
        [Description("Custom Object Type Metadata Description")]
        public string MetadataDescription
        {
            get { return m_szPropertyDescription; }
            set { m_szPropertyDescription = value; }
        }

        
        /// <summary>
        /// The MetaModelPropertyConverter attribute tells the property grid which converter to use
        /// when showing this nested Property object.
        /// </summary>
        [Category("Attributes"), ReadOnly(true)]
        [Description("Custom Object Type Property instance")]
        [TypeConverter(typeof(MetaModelPropertyConverter))]
        public Property property
        {
            get { return oProperty; }
            set { oProperty = value; }
        }


        [Category("Repository"), ReadOnly(true)]
        [Description("Custom Object Type GUID")]
        public string GUID
        {
            get { return _mGUID; }
            set { _mGUID = value; }
        }

        [Category("Hierarchy"), ReadOnly(true)]
        [Description("Custom Object Type Parent GUID")]
        [DisplayName("Parent GUID")]
        public string ParentGUID
        {
            get { return _mParentGUID; }
            set { _mParentGUID = value; }
        }


        
        /// <summary>
        /// Starts as "" rather than null, so CustomProperties' name lookup with "" matches a
        /// freshly built object.
        /// </summary>
        string _name = "";

        /// <summary>
        /// Custom Type Name getter/setter
        /// </summary>
        [Category("Repository"), ReadOnly(true)]
        [Description("Custom Object Type Name"), DefaultValue(true)]
        [XmlAttribute("Name")]
        public string Name
        {
            // XmlAttribute("Name") makes XmlSerializer write this value as a Name attribute on the
            // element.
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// XmlIgnore leaves ID out of XML, so an object read back by XmlSerializer has ID 0 until
        /// set again.
        /// </summary>
        [XmlIgnore]
        [Category("Repository"), ReadOnly(true)]
        [Description("Custom Object Type ID")]
        public long ID
        {
            get { return _serogate; }
            set { _serogate = value; }
        }


        /// <summary>
        /// Provides a mechanism for extending the CustomProperty object - passing objects by reference that Component that implements IXMLExchage and/or ICategorySE
        /// </summary>
        [Browsable(false)]
        public object Tag
        {
            // Browsable(false) keeps the attached object out of the grid.
            get { return _Tag; }
            set { _Tag = value; }
        }


        /// <summary>
        /// Default Value
        /// </summary>
        [DisplayName("Default Value"), ReadOnly(false), DefaultValue(true), Category("Editing Settings")]
        [Description("Default Value for the Custom Property")]
        public string DefaultValue
        {
            get { return _DefaultValue; }
            set { _DefaultValue = value; }
        }



        /// <summary>
        /// Default value text starts null; nothing here checks it against ValidValues or InputMask.
        /// </summary>
        string _DefaultValue = null;

        /// <summary>
        /// Property disabled flag
        /// </summary>
        [ReadOnly(false), Description("Custom Property Enabled Flag"),DefaultValue(true),Category("Editing Settings")]
        public bool Disabled
        {
            // Stored only; no member of this class consults Disabled.
            get { return _Disabled; }
            set { _Disabled = value; }
        }

        bool _Disabled = false;



        /// <summary>
        /// Property Readonly Flag
        /// </summary>
       [DefaultValue(true),ReadOnly(false),Category("Editing Settings"),Description("Custom Property Readonly Flag")]
        public bool ReadOnly
        {
            get { return _ReadOnly; }
            set { _ReadOnly = value; }
        }
        /// <summary>
        /// Backing field for the ReadOnly property; it is separate from the ReadOnly attributes
        /// placed on the properties above.
        /// </summary>
        bool _ReadOnly = false;



    }

    /// <summary>
    /// CustomProperty collection object
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("B672AF84-6717-40df-B773-566294A0F5ED")]
    public class CustomProperties : ILCollectionBase
    {

        /// <summary>
        /// Constructor
        /// </summary>
        public CustomProperties()
        {
            //empty
        }
        /// <summary>
        /// Index lookup by Custom Object Type Name
        /// </summary>
        public CustomProperty this[string index]
        {
            get
            {
                // Same first-match, case-sensitive scan as Categories: duplicates after the first
                // are unreachable by name, and a missing name returns null.
                foreach (CustomProperty c in this)
                {
                    if (c.Name == index)
                        return c;
                }
                return null;
            }
        }

        /// <summary>
        /// Index lookup
        /// </summary>
        public CustomProperty this[int index]
        {
            get
            {
                // Cast assumes the item came in through Add below.
                return (CustomProperty)InnerList[index];
            }
        }

        /// <summary>
        /// Add Custom Object Type object to the collection
        /// </summary>
        /// <param name="c">Custom Object Property</param>
        /// <returns>number of custom objects in collection</returns>
        public int Add(CustomProperty c)
        {
            // No duplicate check; the value returned is whatever InnerList.Add reports.
            return InnerList.Add(c);
        }
    }

        /// <summary>
    /// Custom Object Property Validation object.  Used to store property validation pass/fail rules stored in the compiled engine.
    /// </summary>
    [System.ComponentModel.ReadOnly(false)]
    [System.ComponentModel.Category("Editing Settings")]
    [Description("Property Validation Rule. Used while processing scans.")]
    public class PropertyValidationProperty
    {
        /// <summary>
        /// Validation operator
        /// </summary>
        public enum LogicalOperator
        {
            /// <summary>
            /// This enum is separate from PropertyValidationAttribute.LogicalOperator; both list
            /// the same names in the same order (Greater 0 through EndsWith 6), but the types are
            /// distinct.
            /// </summary>
            Greater,
            Less,
            Equals,
            Between,
            Contains,
            BeginsWith,
            EndsWith
        }


        /// <summary>
        /// The rule is held as data only; no member of this class evaluates Operator against
        /// Argument.
        /// </summary>
        string _name = null;
        string _message = null;
        LogicalOperator _logicaloperator;
        /// <summary>
        /// Argument is a single object even for Between, so how two bounds are packed is left to
        /// the code that reads it.
        /// </summary>
        object _argument;






        /// <summary>
        /// Constructor
        /// </summary>
        public PropertyValidationProperty()
        { }

        /// <summary>
        /// Constructor
        /// </summary>
        public PropertyValidationProperty(string name)
        { _name = name; }

        /// <summary>
        /// Name Path name property getter/setter
        /// </summary>
        public virtual string Name
        {
            // Members are virtual, so a subclass may change how any of the four rule parts is
            // stored.
            get { return _name; }
            set { _name = value; }

        }
        /// <summary>
        /// Validation operator property getter/setter
        /// </summary>
        public virtual LogicalOperator Operator
        {
            get { return _logicaloperator; }
            set { _logicaloperator = value; }
        }
        /// <summary>
        /// Validation value getter/setter
        /// </summary>
        public virtual object Argument
        {
            get { return _argument; }
            set { _argument = value; }
        }
        /// <summary>
        /// Validation message property getter/setter
        /// </summary>
        public virtual string Message
        {
            get { return _message; }
            set { _message = value; }

        }


    }


    /// <summary>
    /// Custom attribute on a Validation rule type.  Used during cataloging to produce meta warnings.
    /// ex: [PropertyValidationAttribute("MyProperty",PropertyValidationAttribute.LogicalOperator.Contains,"Test","Does not contain test.")] public string MyPropertyVariable;
    /// </summary>
   [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PropertyValidationAttribute : Attribute
    {

        /// <summary>
        /// A Cause for the warning
        /// </summary>
        public enum LogicalOperator
        {
            /// <summary>
            /// Mirrors PropertyValidationProperty.LogicalOperator by name and order; a value must
            /// be cast or parsed to move between the two types.
            /// </summary>
            Greater,
            Less,
            Equals,
            Between,
            Contains,
            BeginsWith,
            EndsWith
        }

        /// <summary>
        /// Set only by the constructor; the properties have no setters, so a rule is fixed once the
        /// attribute is built.
        /// </summary>
        string _name;
        string _message;
        LogicalOperator _logicaloperator;
        object _argument;






        /// <summary>
        /// Attach a Validation warning to a property.
        /// </summary>
        public PropertyValidationAttribute(string name, LogicalOperator Operator,object argument, string message)
        { 
            // Attribute arguments must be compile-time constants, typeof expressions or arrays of
            // them, which limits what argument can hold when used as [PropertyValidation(...)].
            _name = name;
            _message = message;
            _argument = argument;
            _logicaloperator= Operator;

        }


        /// <summary>
        /// Name Path name property getter/setter
        /// </summary>
        public virtual string Name
        {
            // Read-only counterparts of PropertyValidationProperty's members.
            get { return _name; }

        }
        /// <summary>
        /// Validation operator property getter/setter
        /// </summary>
        public virtual LogicalOperator Operator
        {
            get { return _logicaloperator; }
        }
        /// <summary>
        /// Validation value getter/setter
        /// </summary>
        public virtual object Argument
        {
            get { return _argument; }
        }
        /// <summary>
        /// Validation message property getter/setter
        /// </summary>
        public virtual string Message
        {
            get { return _message; }

        }

    }


    /// <summary>
    /// Property converter for PropertyValidationProperty.
    /// </summary>
    public class PropertyValidationPropertyConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// Strings are accepted here; other source types go to ExpandableObjectConverter's own
        /// rules.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Returning true promises string input, but ConvertFrom below builds a value only for
            // strings that contain a non-letter before the first letter.
            if (sourceType == typeof(string)) { return true; }
            return base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {

            // Stays null unless parsing succeeds, which sends other input to the base converter at
            // the end.
            object result = null;


            // A non-string value gives null here, so it skips parsing.
            string name = value as string;
            if (!string.IsNullOrEmpty(name))
            {

                // FirstOrDefault picks the first letter, and IndexOf finds its position, because
                // no earlier copy of that letter can exist. For "5Greater", 'G' sits at index 1,
                // so count is 1. With no letter, the search uses '\0' and normally yields -1.
                int count = name.IndexOf(name.FirstOrDefault(char.IsLetter));


                // Requires at least one non-letter before the first letter: "Greater" gives count
                // 0 and is not parsed, while " Greater" or "12 Between" are.
                if (count > 0)
                {
                    // Enum.Parse, reached through the enum type, reads the text from the first
                    // letter on, ignoring case: "5greater" becomes Greater. A suffix that names no
                    // member, like "5Foo", makes Parse throw ArgumentException. Argument, Message
                    // and Name all receive the whole input string, prefix included.
                    result =
                        new PropertyValidationProperty
                                {
                                    Operator =
                                        (PropertyValidationProperty.LogicalOperator)PropertyValidationProperty.LogicalOperator.Parse(
                                            typeof(PropertyValidationProperty.LogicalOperator), name.Substring(count), true)
                                    ,
                                    Argument = name,
                                    Message = name,
                                    Name = name
                                };

                }


            }

            // Any input that was not parsed, including null, empty or non-string values, is handed
            // to the base ExpandableObjectConverter.
            return result ?? base.ConvertFrom(context, culture, value);
        }



        /// <summary>
        /// Only the pair PropertyValidationProperty to string is handled here; every other
        /// combination is sent to the base converter.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            PropertyValidationProperty _PropertyValidationProperty = value as PropertyValidationProperty;
            object result = null;
            if (_PropertyValidationProperty != null && destinationType == typeof(string))
            {
                // PropertyValidationProperty declares no ToString override, so this gives
                // object.ToString's full type name, not the rule text that ConvertFrom reads.
                result = _PropertyValidationProperty.ToString();

            }



            // A null value or a non-string target reaches the base converter.
            return result ?? base.ConvertTo(context, culture, value, destinationType);
        }


    }

    #endregion

}
