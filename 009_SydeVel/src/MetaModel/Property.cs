namespace SydeVel.MetaModel
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using SydeVel.DataAccess;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    /// <summary>
    /// Defines a Property object
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [GuidAttribute("6CF19590-75B2-4e73-BB8B-10D7DB81A086")]
    public class Property
    {
        #region private variables

        /// <summary>
        /// Parent object identifier. It is zero unless a constructor taking ParentObjectID sets it
        /// or ParentObject is assigned.
        /// </summary>
        long m_nParentObject;
        bool m_bIsSource;
        string m_szChangedBy;
        string m_szLastChanged;
        PropertyTypes m_PropertyType;
        string m_szPropertyDescription;
        string m_szPropertyGUID;
        string m_szParentObjectGUID;
        bool m_bDeleted;
        private ChangeInfo _Change_Info;
        private string _DisplayValue;
        private bool _IsDirty;
        private object _Tag;
        private string _Checksum;
        private string _ValueChecksum;
        private PublicationMode _PublicationMode;
        private string _SQLStatement;
        private string _ModifiedBy;

        /// <summary>
        /// Lineage category. It is set only by the constructors that take a lineage category, or
        /// through LineageCategory, and stays zero otherwise.
        /// </summary>
        private long _LineageCategory;
        [Browsable(false)]
        public long LineageCategory
        {
            get { return _LineageCategory; }
            set { _LineageCategory = value; }
        }

        /// <summary>
        /// Name and value start as empty strings, so the parameterless constructor yields a
        /// Property whose Name and Value can be compared without a null check.
        /// </summary>
        private string _name = "";
        private string _value = "";
        /// <summary>
        /// Surrogate key, exposed as ID. Zero means no key was given.
        /// </summary>
        private long _serogate = 0;
        
        #endregion

        /// <summary>
        /// Constructor 1
        /// </summary>
        public Property()
        {
            // Every constructor creates its own ChangeInfo, so Change_Info is never null unless a
            // caller assigns null.
            this._Change_Info = new ChangeInfo();
            this._IsDirty = false;
        }

        /// <summary>
        /// Constructor 2
        /// </summary>
        /// <param name="sName">Name of the Property</param>
        /// <param name="sValue">Value of the Property</param>
        public Property(string sName, object sValue)
        {
            this._name = sName;
            // The value goes through DBToString because the object overloads accept raw database
            // values rather than strings.
            this._value = SydeVel.DataAccess.SqlOLEDBHelper.DBToString(sValue);
            this._Change_Info = new ChangeInfo();
            this._IsDirty = false;
        }


        /// <summary>
        /// Constructor 2
        /// </summary>
        /// <param name="sName">Name of the Property</param>
        /// <param name="sValue">Value of the Property</param>
        public Property(string sName, string sValue)
        {
            this._name = sName;
            // This overload stores the string as given, so passing null replaces the empty-string
            // default with null. The collection lookups call ToUpper on Value and would then
            // throw.
            this._value = sValue;
            this._Change_Info = new ChangeInfo();
            this._IsDirty = false;
        }

        /// <summary>
        /// Constructor 3
        /// </summary>
        /// <param name="Key">Surrogate Key of the Property</param>
        /// <param name="sName">Name of the Property</param>
        /// <param name="sValue">Value of the Property</param>
        public Property(long Key, string sName, object sValue)
        {
            // This overload and the next also store the surrogate key, which ID exposes.
            this._serogate = Key;
            this._name = sName;
            this._value = SydeVel.DataAccess.SqlOLEDBHelper.DBToString(sValue);
            this._Change_Info = new ChangeInfo();
            this._IsDirty = false;
        }

        /// <summary>
        /// Constructor 4
        /// </summary>
        /// <param name="Key">Surrogate Key of the Property</param>
        /// <param name="GUID">GUID of the Property</param>
        /// <param name="sName">Name of the Property</param>
        /// <param name="sValue">Value of the Property</param>
        public Property(long Key, string GUID, string sName, object sValue)
        {
            // The GUID is stored as given, with no format check.
            m_szPropertyGUID = GUID;
            this._serogate = Key;
            this._name = sName;
            this._value = SydeVel.DataAccess.SqlOLEDBHelper.DBToString(sValue);
            this._Change_Info = new ChangeInfo();
            this._IsDirty = false;
        }

        /// <summary>
        /// Constructor 5
        /// </summary>
        /// <param name="sName">Name of the Property</param>
        /// <param name="sValue">Value of the Property</param>
        /// <param name="PropertyType">Metadata type of the Property</param>
        public Property(string sName, string sValue, PropertyTypes PropertyType)
        {
            // The explicit zero key marks the property as having no surrogate key yet.
            this._serogate = 0;
            this._name = sName;
            this._value = sValue;
            this.m_PropertyType = PropertyType;
            this._Change_Info = new ChangeInfo();
            this._IsDirty = false;
        }

        /// <summary>
        /// Constructor 5
        /// </summary>
        /// <param name="sName">Name of the Property</param>
        /// <param name="sValue">Value of the Property</param>
        /// <param name="PropertyType">Metadata type of the Property</param>
        public Property(string sName, string sValue, PropertyTypes PropertyType, long lineageCategory)
        {
            this._serogate = 0;
            this._name = sName;
            this._value = sValue;
            this.m_PropertyType = PropertyType;
            this._Change_Info = new ChangeInfo();
            this._IsDirty = false;
            // Only this overload and the one taking LineageCategoryId set the lineage category.
            // The other constructors leave it at zero.
            this._LineageCategory = lineageCategory;
        }

        /// <summary>
        /// Constructor 5
        /// </summary>
        /// <param name="sName">Name of the Property</param>
        /// <param name="sValue">Value of the Property</param>
        /// <param name="PropertyType">Metadata type of the Property</param>
        public Property(string sName, string sValue, PropertyTypes PropertyType, string ModifiedBy, bool safe)
        {
            this._serogate = 0;
            this._name = sName;
            this._value = sValue;
            this.m_PropertyType = PropertyType;
            this._Change_Info = new ChangeInfo();
            this._IsDirty = false;
            // The ModifiedBy value is stored as given.
            this._ModifiedBy = ModifiedBy;
        }

        /// <summary>
        /// Constructor 5
        /// </summary>
        /// <param name="sName">Name of the Property</param>
        /// <param name="sValue">Value of the Property</param>
        /// <param name="PropertyType">Metadata type of the Property</param>
        public Property(string sName, string sValue, PropertyTypes PropertyType, string MetadataDescription)
        {
            this._serogate = 0;
            this._name = sName;
            this._value = sValue;
            this.m_PropertyType = PropertyType;
            this._Change_Info = new ChangeInfo();
            this._IsDirty = false;
            // The description string is stored as MetadataDescription.
            this.m_szPropertyDescription = MetadataDescription;
        }

        /// <summary>
        /// Constructor 6
        /// </summary>
        /// <param name="sName">Name of the Property</param>
        /// <param name="sValue">Value of the Property</param>
        /// <param name="ParentObjectID">Parent Object Identifier</param>
        /// <param name="PropertyType">Metadata type of the Property</param>
        public Property(string sName, string sValue, long ParentObjectID, PropertyTypes PropertyType)
        {
            this._serogate = 0;
            this._name = sName;
            this._value = sValue;
            this.m_PropertyType = PropertyType;
            this._Change_Info = new ChangeInfo();
            // The parent object id links this property to the object that owns it.
            this.m_nParentObject = ParentObjectID;
            this._IsDirty = false;
        }

        /// <summary>
        /// Constructor 6
        /// </summary>
        /// <param name="sName">Name of the Property</param>
        /// <param name="sValue">Value of the Property</param>
        /// <param name="ParentObjectID">Parent Object Identifier</param>
        /// <param name="PropertyType">Metadata type of the Property</param>
        public Property(string sName, string sValue, long ParentObjectID, PropertyTypes PropertyType, long LineageCategoryId)
        {
            this._serogate = 0;
            this._name = sName;
            this._value = sValue;
            this.m_PropertyType = PropertyType;
            this._Change_Info = new ChangeInfo();
            this.m_nParentObject = ParentObjectID;
            this._IsDirty = false;
            this._LineageCategory = LineageCategoryId;
        }

        /// <summary>
        /// Constructor 7
        /// </summary>
        /// <param name="sName">Name of the Property</param>
        /// <param name="sValue">Value of the Property</param>
        /// <param name="ParentObjectID">Parent Object Identifier</param>
        /// <param name="PropertyType">Metadata type of the Property</param>
        /// <param name="IsDirty">IsDirty flag for the Property</param>
        public Property(string sName, string sValue, long ParentObjectID, PropertyTypes PropertyType, bool IsDirty)
        {
            this._serogate = 0;
            this._name = sName;
            this._value = sValue;
            this.m_PropertyType = PropertyType;
            this._Change_Info = new ChangeInfo();
            this.m_nParentObject = ParentObjectID;
            // Only this overload and the full-key overload let the caller start the property as
            // dirty. All other constructors start it clean.
            this._IsDirty = IsDirty;
        }

        /// <summary>
        /// Constructor 8
        /// </summary>
        /// <param name="Key">Surrogate Key of the Property</param>
        /// <param name="sName">Name of the Property</param>
        /// <param name="sValue">Value of the Property</param>
        /// <param name="ParentObjectID">Parent Object Identifier</param>
        /// <param name="PropertyType">Metadata type of the Property</param>
        /// <param name="IsDirty">IsDirty flag for the Property</param>
        /// <param name="GUID">GUID of the Property</param>
        /// <param name="ParentGUID">Parent Object GUID of the Property</param>
        /// <param name="Checksum">Checksum of the Property</param>
        /// <param name="ValueChecksum">Value Checksum of the Property</param>
        public Property(long Key, string sName, string sValue, long ParentObjectID,
            PropertyTypes PropertyType, bool IsDirty, string GUID, string ParentGUID, string Checksum, string ValueChecksum)
        {
            // This overload restores a property fully from stored data: key, parent links, dirty
            // flag and both checksums.
            this._serogate = Key;
            this._name = sName;
            this._value = sValue;
            this.m_PropertyType = PropertyType;
            this._Change_Info = new ChangeInfo();
            this.m_nParentObject = ParentObjectID;
            this._IsDirty = IsDirty;
            this.m_szPropertyGUID = GUID;
            this.m_szParentObjectGUID = ParentGUID;
            this._Checksum = Checksum;
            this._ValueChecksum = ValueChecksum;
        }

        /// <summary>
        /// Clones the Property instance
        /// </summary>
        /// <returns>New Property object</returns>
        public Property Clone()
        {
            // The copy is shallow. The clone shares the same ChangeInfo and Tag instances with the
            // original, so changing one of those objects shows through both copies. Strings and
            // scalar fields are copied independently.
            return (Property)(this.MemberwiseClone());
        }

        #region public properties and fields
        /// <summary>
        /// Modified by.
        /// </summary>
        [ReadOnly(true)]
        [Category("Repository")]
        [Description("Modified by")]
        public string ModifiedBy
        {
            get { return _ModifiedBy; }
            set { _ModifiedBy = value; }
        }

        /// <summary>
        /// IsDirty flag for the Property
        /// </summary>
        [Browsable(false)]
        public bool IsDirty
        {
            // The dirty flag is never updated by the setters of this class. Callers must set it
            // themselves when they change a value.
            get { return this._IsDirty; }
            set { this._IsDirty = value; }
        }

        /// <summary>
        /// Change Information for the Property
        /// </summary>
        [TypeConverter(typeof(MetaModelPropertyChangeInfoConverter))]
        [Category("Repository")]
        [Description("Change Information for the Property")]
        [ReadOnly(false)]
        public ChangeInfo Change_Info
        {
            // The custom converter lets the property grid show this as an expandable node with a
            // string summary.
            get { return this._Change_Info; }
            set { this._Change_Info = value; }
        }

        /// <summary>
        /// Deleted flag for the Property
        /// </summary>
        [Category("Repository")]
        [Description("Change Information for the Property")]
        [ReadOnly(true)]
        public bool Deleted
        {
            get { return m_bDeleted; }
            set { m_bDeleted = value; }
        }

        /// <summary>
        /// GUID of the Property
        /// </summary>
        [ReadOnly(true)]
        [Category("Repository")]
        [Description("Deleted flag for the Property")]
        public string GUID
        {
            // Read-only in the property grid, but the setter stays public for code and
            // serialization.
            get { return m_szPropertyGUID; }
            set { m_szPropertyGUID = value; }
        }
        /// <summary>
        /// Parent Object GUID of the Property
        /// </summary>
        [ReadOnly(true)]
        [Category("Repository")]
        [Description("Parent Object GUID of the Property")]
        public string ParentGUID
        {
            get { return m_szParentObjectGUID; }
            set { m_szParentObjectGUID = value; }
        }

        /// <summary>
        /// Checksum of the Property
        /// </summary>
        [ReadOnly(true)]
        [Category("Repository")]
        [Description("Checksum of the Property")]
        public string Checksum
        {
            // Checksum and ValueChecksum are stored values only. Nothing in this class computes or
            // checks them against Name or Value.
            get { return _Checksum; }
            set { _Checksum = value; }
        }

        /// <summary>
        /// Value Checksum of the Property
        /// </summary>
        [ReadOnly(true)]
        [Category("Repository")]
        [Description("Value Checksum of the Property")]
        public string ValueChecksum
        {
            get { return _ValueChecksum; }
            set { _ValueChecksum = value; }
        }

        /// <summary>
        /// Parent Object ID of the Property
        /// </summary>
        [ReadOnly(true)]
        [Category("Repository")]
        [Description("Parent Object ID of the Property")]
        public long ParentObject
        {
            // The parent id and ParentGUID are set independently. Nothing here keeps them
            // consistent with each other.
            get { return m_nParentObject; }
            set { m_nParentObject = value; }
        }

        /// <summary>
        /// Property Metadata Description
        /// </summary>
        [Category("Attributes")]
        [Description("Property Metadata Description")]
        [ReadOnly(false)]
        public string MetadataDescription
        {
            get { return m_szPropertyDescription; }
            set { m_szPropertyDescription = value; }
        }

        /// <summary>
        /// Property IsSource flag
        /// </summary>
        [ReadOnly(true)]
        [Category("Attributes")]
        [Description("Property IsSource flag")]
        public bool IsSource
        {
            get { return m_bIsSource; }
            set { m_bIsSource = value; }
        }

        /// <summary>
        /// Property Last Changed By
        /// </summary>
        [ReadOnly(true)]
        [Category("Attributes")]
        [Description("Property Last Changed By")]
        public string ChangedBy
        {
            get { return m_szChangedBy; }
            set { m_szChangedBy = value; }
        }

        /// <summary>
        /// Property Last Changed
        /// </summary>
        [ReadOnly(true)]
        [Category("Attributes")]
        [Description("Property Last Changed")]
        public string LastChanged
        {
            get { return m_szLastChanged; }
            set { m_szLastChanged = value; }
        }

        /// <summary>
        /// Property Metadata Type
        /// </summary>
        [ReadOnly(true)]
        [Category("Attributes")]
        [Description("Property Metadata Type")]
        public PropertyTypes PropertyType
        {
            get { return m_PropertyType; }
            set { m_PropertyType = value; }
        }

        /// <summary>
        /// Property Name
        /// </summary>
        [DefaultValue(true)]
        [XmlAttribute("Name")]
        [ReadOnly(true)]
        [Category("Repository")]
        [Description("Property Name")]
        public string Name
        {
            // Name is written as an XML attribute when serialized.
            get { return this._name; }
            set { this._name = value; }
        }

        /// <summary>
        /// Property Value
        /// </summary>
        [Category("Attributes")]
        [Description("Property Value")]
        [ReadOnly(true)]
        public string Value
        {
            // Shown read-only in the property grid, but code can still assign it.
            get { return this._value; }
            set { this._value = value; }
        }

        /// <summary>
        /// Property ID
        /// </summary>
        [XmlIgnore]
        [Category("Repository")]
        [Description("Property ID")]
        [ReadOnly(true)]
        public long ID
        {
            // ID is excluded from XML serialization, so a deserialized Property has ID zero until
            // it is reassigned.
            get { return this._serogate; }
            set { this._serogate = value; }
        }

        /// <summary>
        /// Property Tag
        /// </summary>
        [Browsable(false)]
        public Object Tag
        {
            // Tag is free caller data. Clone shares the same Tag instance.
            get { return this._Tag; }
            set { this._Tag = value; }
        }

        /// <summary>
        /// Property Publication Mode
        /// </summary>
        [Category("Values")]
        [Description("Property Publication Mode")]
        [ReadOnly(false)]
        public PublicationMode PublicationMode
        {
            get { return this._PublicationMode; }
            set { this._PublicationMode = value; }
        }

        /// <summary>
        /// Hidden from the property grid. The SQL text is only carried here and never run by this
        /// class.
        /// </summary>
        [Browsable(false)]
        public string SQLStatement
        {
            get { return this._SQLStatement; }
            set { this._SQLStatement = value; }
        }
        #endregion
    }

    /// <summary>
    /// Defines a collection of Property objects
    /// </summary>
    [GuidAttribute("260338B1-EB6B-4245-B476-696016C9A8DE")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class Properties : ILCollectionBase
    {
        /// <summary>
        /// Every lookup below compares the stored name trimmed and upper-cased with the argument
        /// upper-cased only. A stored name " Size " matches "size", but an argument "size " never
        /// matches. A null argument or stored Name throws.
        /// </summary>
        public Properties()
        {
        }

        /// <summary>
        /// Gets the value of the first Property with Name 'index'
        /// </summary>
        [Browsable(false)]
        public string this[string index]
        {
            get
            {
                // Returns the first match in list order, so later properties with the same name
                // are ignored.
                foreach (Property prop in this)
                {
                    if (prop.Name.Trim().ToUpper() == index.ToUpper())
                        return prop.Value;
                }
                // A missing name yields an empty string, not null. Compare with
                // PropertyValueByName, which returns null.
                return "";
            }
        }

        /// <summary>
        /// Gets a Property with Name 'index'
        /// </summary>
        /// <param name="index">Name of the Property</param>
        /// <returns>Property object</returns>
        public Property GetProperty(string index)
        {
            // Returns null when no name matches.
            foreach (Property prop in this)
            {
                if (prop.Name.Trim().ToUpper() == index.ToUpper())
                    return prop;
            }
            return null;
        }

        /// <summary>
        /// Gets collection of all Properties with Name 'index'
        /// </summary>
        /// <param name="index">Name of the Property</param>
        public Properties GetObjectsByName(string index)
        {
            // The result is a new collection, but it holds the same Property instances, not
            // copies.
            Properties outProps = new Properties();

            foreach (Property prop in this)
            {
                if (prop.Name.Trim().ToUpper() == index.ToUpper())
                    outProps.Add(prop);
            }
            return outProps;
        }

        /// <summary>
        /// Gets the index of a Property
        /// </summary>
        public int IndexOf(Property p)
        {
            // Matching uses name and value, both ignoring case. Value is not trimmed, and
            // reference identity is not checked. The result is the position in enumeration order,
            // or -1 when nothing matches.
            int retVal = -1;
            int i = 0;
            foreach (Property prop in this)
            {
                // A null Value on either side throws here.
                if ((prop.Name.Trim().ToUpper() == p.Name.ToUpper()) && (prop.Value.ToUpper() == p.Value.ToUpper()))
                    return i;
                i++;
            }
            return retVal;
        }

        /// <summary>
        /// Gets the index of a Property
        /// </summary>
        /// <param name="name">Name of the Property</param>
        /// <param name="val">Value of the Property</param>
        public int IndexOf(string name, string val)
        {
            // This behaves like IndexOf(Property), but the name and value are passed directly.
            int retVal = -1;
            int i = 0;
            foreach (Property prop in this)
            {
                if ((prop.Name.Trim().ToUpper() == name.ToUpper()) && (prop.Value.ToUpper() == val.ToUpper()))
                    return i;
                i++;
            }
            return retVal;
        }

        /// <summary>
        /// Removes a Property from the list based on Name
        /// </summary>
        /// <param name="name">Name of the Property</param>
        public void Remove(string name)
        {

            // Like the other lookups, the stored name is trimmed here, so whatever satisfies
            // Exists can be removed.
            foreach (Property prop in this)
            {
                if (prop.Name.Trim().ToUpper() == name.ToUpper())
                {
                    InnerList.Remove(prop);
                    // The loop ends right after changing the list, so at most the first match is
                    // removed and enumeration does not continue over the modified list.
                    break;
                }
            }
        }

        /// <summary>
        /// Determines if a Property exists in the list
        /// </summary>
        /// <param name="name">Name of the Property</param>
        public bool Exists(string name)
        {
            // This uses the same trimmed, case-insensitive name rule as GetProperty.
            foreach (Property prop in this)
            {
                if (prop.Name.Trim().ToUpper() == name.ToUpper())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gets the Value of a Property
        /// </summary>
        /// <param name="PropertyName">Name of the Property</param>
        /// <returns>Value of the Property</returns>
        public string PropertyValueByName(string PropertyName)
        {
            // A missing name yields null, unlike the string indexer, which yields an empty string.
            foreach (Property prop in this)
            {
                if (prop.Name.Trim().ToUpper() == PropertyName.ToUpper())
                {
                    return prop.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// Retrieves from the collection a Property that has the specified name and value
        /// </summary>
        /// <param name="index">Name of the Property</param>
        /// <param name="val">Value of the Property</param>
        public Property this[string index, string val]
        {
            // This matches the same way as IndexOf(string, string).
            get
            {
                foreach (Property prop in this)
                {
                    if (prop.Name.Trim().ToUpper() == index.ToUpper() && prop.Value.ToUpper() == val.ToUpper())
                        return prop;
                }
                // A missing entry yields a new blank Property, never null. Callers must check for
                // an empty Name to detect a miss, and the blank object is not added to the
                // collection.
                return new Property("", "");
            }
        }

        /// <summary>
        /// Retrieves a Property based on index
        /// </summary>
        public Property this[int index]
        {
            get
            {
                // An out-of-range index throws from the inner list, and the cast assumes only
                // Property objects were added.
                return (Property)InnerList[index];
            }
        }

        /// <summary>
        /// Adds a Property to collection
        /// </summary>
        /// <param name="c">Property object add</param>
        public int Add(Property c)
        {
            // Duplicates are allowed. The return value is the new item's position.
            return InnerList.Add(c);
        }
    }

    /// <summary>
    /// Defines a Property object dependency upon a MetaObject
    /// </summary>
    public class PropertySerializer
    {
        /// <summary>
        /// This holds the keys, parent links and SQL text for one property. Nothing here runs the
        /// SQL.
        /// </summary>
        private long _Key;
        private string _GUID;
        private long _ParentObjectId;
        private string _ParentObjectGUID;
        private string _PropertySQL;
        private List<string> _PartsSQL;
        private object _Tag;

        public PropertySerializer()
        {
            // PartsSQL starts as an empty list so callers can append without a null check. The
            // setter can still replace it with null.
            this._PartsSQL = new List<string>();
        }

        /// <summary>
        /// Surrogate Key of the Property
        /// </summary>
        public long Key
        {
            get { return this._Key; }
            set { this ._Key = value; }
        }

        /// <summary>
        /// Parent Object Identifier of the Property
        /// </summary>
        public long ParentObjectId
        {
            get { return this._ParentObjectId; }
            set { this._ParentObjectId = value; }
        }

        /// <summary>
        /// GUID of the Property
        /// </summary>
        public string GUID
        {
            get { return this._GUID; }
            set { this._GUID = value; }
        }

        /// <summary>
        /// Parent Object GUID of the Property
        /// </summary>
        public string ParentObjectGUID
        {
            get { return this._ParentObjectGUID; }
            set { this._ParentObjectGUID = value; }
        }

        public string propertySQL
        {
            get { return this._PropertySQL; }
            set { this._PropertySQL = value; }
        }

        public List<string> PartsSQL
        {
            get { return this._PartsSQL; }
            set { this._PartsSQL = value; }
        }

        public Object Tag
        {
            get { return this._Tag; }
            set { this._Tag = value; }
        }
    }

    /// <summary>
    /// Summary description for MetaModelPropertyChangeInfoConverter.
    /// </summary>
    public class MetaModelPropertyChangeInfoConverter : ExpandableObjectConverter
    {

        /// <summary>
        /// Accepting strings lets the property grid treat ChangeInfo as editable text.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            String inputString;
            Object retObj = null;

            inputString = value as String;
            if (!string.IsNullOrEmpty(inputString))
            {
                // FirstOrDefault yields '\0' when there is no letter, and IndexOf then normally
                // gives -1. A result above zero needs at least one non-letter before the first
                // letter. For example, "1abc" gives 1, while "abc" gives 0 and falls through to
                // the base converter.
                int numIndex = inputString.IndexOf(inputString.FirstOrDefault(char.IsLetter));
                if (numIndex > 0)
                {
                    // The input text is not parsed. Any accepted string keeps the property's
                    // current ChangeInfo, or gives a fresh, default one when there is no context.
                    if ((context != null) && (context.Instance != null) && (context.PropertyDescriptor != null))
                        retObj = context.PropertyDescriptor.GetValue(context.Instance);
                    retObj = retObj ?? new ChangeInfo();
                }
            }
            // Unaccepted strings and non-strings go to the base converter, which does not convert
            // a string to ChangeInfo.
            return retObj ?? base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context,
                System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            ChangeInfo changeInfo;
            Object retObj = null;

            changeInfo = value as ChangeInfo;
            if (changeInfo != null && destinationType == typeof(string))
            {
                // The grid text is whatever ChangeInfo.ToString returns.
                retObj = changeInfo.ToString();
            }
            // Other values or destination types are left to the base converter.
            return retObj ?? base.ConvertTo(context, culture, value, destinationType);
        }
    }


}
