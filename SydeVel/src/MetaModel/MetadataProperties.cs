/*
 * Holds named metadata values and the collections that look them up. Property is a mutable record
 * of a name and a string value, plus repository bookkeeping such as IDs, GUIDs, checksums and
 * change and deletion flags; its designer attributes control how a property grid shows it.
 * Properties stores Property objects and matches them by name, or by name and value, ignoring case
 * and trimming the stored name. Most lookups stop at the first match, while GetObjectsByName
 * gathers all matches. PropertySerializer is a separate holder for a property's keys and SQL text,
 * and MetaModelPropertyChangeInfoConverter lets a property grid show and edit the ChangeInfo held
 * by each Property.
 */
namespace SydeVel.MetaModel
{
    using SydeVel.DataAccess;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Xml;
    using System.Xml.Serialization;

    [Guid("6CF19590-75B2-4e73-BB8B-10D7DB81A086"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class Property
    {
        /// <summary>
        /// Backs ID; constructors that take no Key leave it 0.
        /// </summary>
        private long _serogate;
        /// <summary>
        /// Name and Value start as empty strings, so the parameterless constructor gives "" rather
        /// than null. This matters because the Properties lookups call Trim and ToUpper on both.
        /// </summary>
        private string _name = "";
        private string _value = "";
        private long m_nParentObject;
        private bool m_bIsSource;
        private string m_szChangedBy;
        private string m_szLastChanged;
        private PropertyTypes m_PropertyType;
        private string m_szPropertyDescription;
        private string m_szPropertyGUID;
        private string m_szParentObjectGUID;
        private bool m_bDeleted;
        private ChangeInfo _Change_Info;
        private bool _IsDirty;
        private object _Tag;
        private string _Checksum;
        private string _ValueChecksum;
        private PublicationMode _PublicationMode;
        private string _SQLStatement;
        private string _ModifiedBy;
        private Vocabularies _MetadataVocabularies;

        /// <summary>
        /// No constructor sets Vocabularies, so it stays null until it is assigned.
        /// </summary>
        [Browsable(true)]
        public Vocabularies Vocabularies
        {
            get
            {
                return _MetadataVocabularies;
            }
            set
            {
                _MetadataVocabularies = value;
            }

        }
        /// <summary>
        /// Every constructor creates a fresh ChangeInfo, so Change_Info is non-null after
        /// construction. IsDirty starts false unless the caller passes a value.
        /// </summary>
        public Property()
        {
            this._Change_Info = new ChangeInfo();
            this._IsDirty = false;
        }

        /// <summary>
        /// The object value is turned into the string Value by SqlOLEDBHelper.DBToString; the
        /// string overloads store the value as given.
        /// </summary>
        public Property(string sName, object sValue)
        {
            this._name = sName;
            this._value = SqlOLEDBHelper.DBToString(sValue);
            this._Change_Info = new ChangeInfo();
            this._IsDirty = false;
        }

        public Property(string sName, string sValue)
        {
            this._name = sName;
            this._value = sValue;
            this._Change_Info = new ChangeInfo();
            this._IsDirty = false;
        }

        public Property(long Key, string sName, object sValue)
        {
            this._serogate = Key;
            this._name = sName;
            this._value = SqlOLEDBHelper.DBToString(sValue);
            this._Change_Info = new ChangeInfo();
            this._IsDirty = false;
        }

        /// <summary>
        /// Same as the Key overload, but it also records the property's GUID.
        /// </summary>
        public Property(long Key, string GUID, string sName, object sValue)
        {
            this.m_szPropertyGUID = GUID;
            this._serogate = Key;
            this._name = sName;
            this._value = SqlOLEDBHelper.DBToString(sValue);
            this._Change_Info = new ChangeInfo();
            this._IsDirty = false;
        }

        /// <summary>
        /// The PropertyType overloads set the type and set the ID to 0 explicitly. The
        /// ParentObjectID variants below also record the parent's numeric ID.
        /// </summary>
        public Property(string sName, string sValue, PropertyTypes PropertyType)
        {
            this._serogate = 0L;
            this._name = sName;
            this._value = sValue;
            this.m_PropertyType = PropertyType;
            this._Change_Info = new ChangeInfo();
            this._IsDirty = false;
        }

        public Property(string sName, string sValue, PropertyTypes PropertyType, long lineageCategory)
        {
            this._serogate = 0L;
            this._name = sName;
            this._value = sValue;
            this.m_PropertyType = PropertyType;
            this._Change_Info = new ChangeInfo();
            this._IsDirty = false;
        }

        /// <summary>
        /// Records ModifiedBy. ChangedBy and LastChanged are separate fields that only their
        /// setters fill.
        /// </summary>
        public Property(string sName, string sValue, PropertyTypes PropertyType, string ModifiedBy, bool safe)
        {
            this._serogate = 0L;
            this._name = sName;
            this._value = sValue;
            this.m_PropertyType = PropertyType;
            this._Change_Info = new ChangeInfo();
            this._IsDirty = false;
            this._ModifiedBy = ModifiedBy;
        }

        public Property(string sName, string sValue, PropertyTypes PropertyType, string MetadataDescription)
        {
            this._serogate = 0L;
            this._name = sName;
            this._value = sValue;
            this.m_PropertyType = PropertyType;
            this._Change_Info = new ChangeInfo();
            this._IsDirty = false;
            this.m_szPropertyDescription = MetadataDescription;
        }

        public Property(string sName, string sValue, long ParentObjectID, PropertyTypes PropertyType)
        {
            this._serogate = 0L;
            this._name = sName;
            this._value = sValue;
            this.m_PropertyType = PropertyType;
            this._Change_Info = new ChangeInfo();
            this.m_nParentObject = ParentObjectID;
            this._IsDirty = false;
        }

        public Property(string sName, string sValue, long ParentObjectID, PropertyTypes PropertyType, long LineageCategoryId)
        {
            this._serogate = 0L;
            this._name = sName;
            this._value = sValue;
            this.m_PropertyType = PropertyType;
            this._Change_Info = new ChangeInfo();
            this.m_nParentObject = ParentObjectID;
            this._IsDirty = false;
        }

        public Property(string sName, string sValue, long ParentObjectID, PropertyTypes PropertyType, bool IsDirty)
        {
            this._serogate = 0L;
            this._name = sName;
            this._value = sValue;
            this.m_PropertyType = PropertyType;
            this._Change_Info = new ChangeInfo();
            this.m_nParentObject = ParentObjectID;
            this._IsDirty = IsDirty;
        }

        /// <summary>
        /// Sets every identity field at once: ID, parent ID and GUID, both checksums and the dirty
        /// flag. Deleted, IsSource and PublicationMode keep their defaults, which are false, false
        /// and the enum's zero value.
        /// </summary>
        public Property(long Key, string sName, string sValue, long ParentObjectID, PropertyTypes PropertyType, bool IsDirty, string GUID, string ParentGUID, string Checksum, string ValueChecksum)
        {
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
        /// MemberwiseClone makes a shallow copy. Numbers, flags and strings are copied, but the
        /// clone shares the same ChangeInfo, Vocabularies and Tag objects as the original, so a
        /// change made to one of those through either object shows in both.
        /// </summary>
        public Property Clone()
        {
            return (Property)this.MemberwiseClone();
        }

        /// <summary>
        /// ReadOnly(true), here and on most members, only blocks editing in a property grid; the
        /// setter stays public to code.
        /// </summary>
        [Description("Modified by"), ReadOnly(true), Category("Repository")]
        public string ModifiedBy
        {
            get
            {
                return this._ModifiedBy;
            }
            set
            {
                this._ModifiedBy = value;
            }
        }

        /// <summary>
        /// A plain flag: changing Value or any other member does not set it. Only the constructor
        /// and this setter write it.
        /// </summary>
        [Browsable(false)]
        public bool IsDirty
        {
            get
            {
                return this._IsDirty;
            }
            set
            {
                this._IsDirty = value;
            }
        }

        /// <summary>
        /// The converter makes a property grid show ChangeInfo as an expandable entry whose
        /// collapsed text is ChangeInfo.ToString().
        /// </summary>
        [Category("Repository"), TypeConverter(typeof(MetaModelPropertyChangeInfoConverter)), Description("Change Information for the Property"), ReadOnly(false)]
        public ChangeInfo Change_Info
        {
            get
            {
                return this._Change_Info;
            }
            set
            {
                this._Change_Info = value;
            }
        }

        [ReadOnly(true), Category("Repository"), Description("Change Information for the Property")]
        public bool Deleted
        {
            get
            {
                return this.m_bDeleted;
            }
            set
            {
                this.m_bDeleted = value;
            }
        }

        [Category("Repository"), Description("Deleted flag for the Property"), ReadOnly(true)]
        public string GUID
        {
            get
            {
                return this.m_szPropertyGUID;
            }
            set
            {
                this.m_szPropertyGUID = value;
            }
        }

        [ReadOnly(true), Category("Repository"), Description("Parent Object GUID of the Property")]
        public string ParentGUID
        {
            get
            {
                return this.m_szParentObjectGUID;
            }
            set
            {
                this.m_szParentObjectGUID = value;
            }
        }

        [ReadOnly(true), Description("Checksum of the Property"), Category("Repository")]
        public string Checksum
        {
            get
            {
                return this._Checksum;
            }
            set
            {
                this._Checksum = value;
            }
        }

        [Category("Repository"), Description("Value Checksum of the Property"), ReadOnly(true)]
        public string ValueChecksum
        {
            get
            {
                return this._ValueChecksum;
            }
            set
            {
                this._ValueChecksum = value;
            }
        }

        [ReadOnly(true), Description("Parent Object ID of the Property"), Category("Repository")]
        public long ParentObject
        {
            get
            {
                return this.m_nParentObject;
            }
            set
            {
                this.m_nParentObject = value;
            }
        }

        [ReadOnly(false), Description("Property Metadata Description"), Category("Attributes")]
        public string MetadataDescription
        {
            get
            {
                return this.m_szPropertyDescription;
            }
            set
            {
                this.m_szPropertyDescription = value;
            }
        }

        [ReadOnly(true), Description("Property IsSource flag"), Category("Attributes")]
        public bool IsSource
        {
            get
            {
                return this.m_bIsSource;
            }
            set
            {
                this.m_bIsSource = value;
            }
        }

        [Category("Attributes"), ReadOnly(true), Description("Property Last Changed By")]
        public string ChangedBy
        {
            get
            {
                return this.m_szChangedBy;
            }
            set
            {
                this.m_szChangedBy = value;
            }
        }

        [Category("Attributes"), Description("Property Last Changed"), ReadOnly(true)]
        public string LastChanged
        {
            get
            {
                return this.m_szLastChanged;
            }
            set
            {
                this.m_szLastChanged = value;
            }
        }

        [Description("Property Metadata Type"), Category("Attributes"), ReadOnly(true)]
        public PropertyTypes PropertyType
        {
            get
            {
                return this.m_PropertyType;
            }
            set
            {
                this.m_PropertyType = value;
            }
        }

        /// <summary>
        /// XmlAttribute makes XmlSerializer write Name as an attribute of the property element
        /// rather than as a child element.
        /// </summary>
        [Description("Property Name"), Category("Repository"), DefaultValue(true), ReadOnly(true), XmlAttribute("Name")]
        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }

        [Description("Property Value"), Category("Attributes"), ReadOnly(true)]
        public string Value
        {
            get
            {
                return this._value;
            }
            set
            {
                this._value = value;
            }
        }

        /// <summary>
        /// XmlIgnore leaves ID out of XML. A Property rebuilt by XmlSerializer goes through the
        /// parameterless constructor, so its ID comes back as 0.
        /// </summary>
        [ReadOnly(true), XmlIgnore, Category("Repository"), Description("Property ID")]
        public long ID
        {
            get
            {
                return this._serogate;
            }
            set
            {
                this._serogate = value;
            }
        }

        /// <summary>
        /// Hidden from the grid. Clone shares this object with the copy rather than duplicating it.
        /// </summary>
        [Browsable(false)]
        public object Tag
        {
            get
            {
                return this._Tag;
            }
            set
            {
                this._Tag = value;
            }
        }

        [ReadOnly(false), Description("Property Publication Mode"), Category("Values")]
        public PublicationMode PublicationMode
        {
            get
            {
                return this._PublicationMode;
            }
            set
            {
                this._PublicationMode = value;
            }
        }

        [Browsable(false)]
        public string SQLStatement
        {
            get
            {
                return this._SQLStatement;
            }
            set
            {
                this._SQLStatement = value;
            }
        }
    }

    /// <summary>
    /// Stores Property objects in the order they are added. Add allows duplicate names, so name
    /// lookups return the earliest matching entry.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual), Guid("260338B1-EB6B-4245-B476-696016C9A8DE")]
    public class Properties : ILCollectionBase
    {
        public Properties()
        {
        }

        /// <summary>
        /// Returns the Value of the first property whose trimmed name matches, ignoring case, or ""
        /// when none does. A miss therefore looks the same as a stored empty value;
        /// PropertyValueByName returns null instead.
        /// </summary>
        [Browsable(false)]
        public string this[string index]
        {
            get
            {
                foreach (Property property in this)
                {
                    // Only the stored name is trimmed; the key is upper-cased but not trimmed. So
                    // "owner" finds a stored " Owner ", while "Owner " finds nothing.
                    if (property.Name.Trim().ToUpper() == index.ToUpper())
                    {
                        return property.Value;
                    }
                }
                return "";
            }
        }

        /// <summary>
        /// Returns the stored Property itself, not a copy, so changes to it change the entry in
        /// this collection. Returns null on a miss.
        /// </summary>
        public Property GetProperty(string index)
        {
            foreach (Property property in this)
            {
                if (property.Name.Trim().ToUpper() == index.ToUpper())
                {
                    return property;
                }
            }
            return null;
        }

        /// <summary>
        /// Collects every match, not just the first. The result holds the same Property objects, so
        /// editing one edits the original, but adding to or removing from the result leaves this
        /// collection as it was. The result is empty when nothing matches.
        /// </summary>
        public Properties GetObjectsByName(string index)
        {
            Properties properties = new Properties();
            foreach (Property property in this)
            {
                if (property.Name.Trim().ToUpper() == index.ToUpper())
                {
                    properties.Add(property);
                }
            }
            return properties;
        }

        /// <summary>
        /// Returns the zero-based position in enumeration order of the first entry that matches
        /// both name and value, or -1. The value comparison ignores case but trims neither side.
        /// For example, with entries (Owner, a) and (Owner, B), searching for (owner, b) returns 1.
        /// </summary>
        public int IndexOf(Property p)
        {
            int position = 0;
            foreach (Property property in this)
            {
                if ((property.Name.Trim().ToUpper() == p.Name.ToUpper()) && (property.Value.ToUpper() == p.Value.ToUpper()))
                {
                    return position;
                }
                position++;
            }
            return -1;
        }

        /// <summary>
        /// Same match and result as the Property overload, with the name and value passed as
        /// separate strings.
        /// </summary>
        public int IndexOf(string name, string val)
        {
            int position = 0;
            foreach (Property property in this)
            {
                if ((property.Name.Trim().ToUpper() == name.ToUpper()) && (property.Value.ToUpper() == val.ToUpper()))
                {
                    return position;
                }
                position++;
            }
            return -1;
        }

        /// <summary>
        /// The stored name is trimmed, as in the lookups, so a stored " Owner" is removed by
        /// "Owner". Only the first match is removed.
        /// </summary>
        public void Remove(string name)
        {
            foreach (Property property in this)
            {
                if (property.Name.Trim().ToUpper() == name.ToUpper())
                {
                    base.InnerList.Remove(property);
                    // Returning right after the removal stops the loop before it advances over the
                    // list it has just changed.
                    return;
                }
            }
        }

        /// <summary>
        /// Uses the same name rule as GetProperty: the stored name is trimmed and both sides are
        /// upper-cased.
        /// </summary>
        public bool Exists(string name)
        {
            foreach (Property property in this)
            {
                if (property.Name.Trim().ToUpper() == name.ToUpper())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same match as the string indexer, but it returns null on a miss, so a caller can tell a
        /// missing property from one whose Value is "".
        /// </summary>
        public string PropertyValueByName(string PropertyName)
        {
            foreach (Property property in this)
            {
                if (property.Name.Trim().ToUpper() == PropertyName.ToUpper())
                {
                    return property.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// On a miss this returns a new Property with an empty name and value that is not added to
        /// the collection. The result is never null, and writing to that placeholder changes
        /// nothing stored.
        /// </summary>
        public Property this[string index, string val]
        {
            get
            {
                foreach (Property property in this)
                {
                    if ((property.Name.Trim().ToUpper() == index.ToUpper()) && (property.Value.ToUpper() == val.ToUpper()))
                    {
                        return property;
                    }
                }
                return new Property("", "");
            }
        }

        public Property this[int index]
        {
            get
            {
                return (Property)base.InnerList[index];
            }
        }

        /// <summary>
        /// Stores the given Property as is, without copying it and without checking for a duplicate
        /// name; returns whatever InnerList.Add returns.
        /// </summary>
        public int Add(Property c)
        {
            return base.InnerList.Add(c);
        }
    }

    /// <summary>
    /// Plain holder that pairs a property's numeric and GUID identity, and its parent's, with SQL
    /// text: a single string in propertySQL and a list of strings in PartsSQL.
    /// </summary>
    public class PropertySerializer
    {
        private long _Key;
        private string _GUID;
        private long _ParentObjectId;
        private string _ParentObjectGUID;
        private string _PropertySQL;
        private List<string> _PartsSQL;
        private object _Tag;

        /// <summary>
        /// PartsSQL starts as an empty list so callers can add to it at once. Its setter can still
        /// replace the list, including with null.
        /// </summary>
        public PropertySerializer()
        {
            this._PartsSQL = new List<string>();
        }

        public long Key
        {
            get
            {
                return this._Key;
            }
            set
            {
                this._Key = value;
            }
        }

        public long ParentObjectId
        {
            get
            {
                return this._ParentObjectId;
            }
            set
            {
                this._ParentObjectId = value;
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

        public string ParentObjectGUID
        {
            get
            {
                return this._ParentObjectGUID;
            }
            set
            {
                this._ParentObjectGUID = value;
            }
        }

        public string propertySQL
        {
            get
            {
                return this._PropertySQL;
            }
            set
            {
                this._PropertySQL = value;
            }
        }

        public List<string> PartsSQL
        {
            get
            {
                return this._PartsSQL;
            }
            set
            {
                this._PartsSQL = value;
            }
        }

        public object Tag
        {
            get
            {
                return this._Tag;
            }
            set
            {
                this._Tag = value;
            }
        }
    }

    /// <summary>
    /// As an ExpandableObjectConverter it lets a property grid list ChangeInfo's own members under
    /// the Change_Info entry; the overrides add conversion to and from a string.
    /// </summary>
    public class MetaModelPropertyChangeInfoConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// Accepting string is what lets the grid pass typed text on to ConvertFrom.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return ((sourceType == typeof(string)) || base.CanConvertFrom(context, sourceType));
        }

        public override object ConvertFrom(ITypeDescriptorContext context, global::System.Globalization.CultureInfo culture, object value)
        {
            object result = null;
            string text = value as string;
            // Text whose first letter is not its first character yields the property's current
            // ChangeInfo (a new, empty one when there is no context), and none of the text is read
            // into it. For "12 Jan" the first letter 'J' is at 3, so the current ChangeInfo is
            // kept. Text that starts with a letter, has no letter, or is null
            // or empty goes to the base converter.
            if (!string.IsNullOrEmpty(text))
            {
                // FirstOrDefault yields '\0' when the text has no letter. IndexOf('\0') is then -1
                // for ordinary text, so that case falls through to the base converter; otherwise
                // IndexOf gives the position of the first letter.
                char ch = text.FirstOrDefault<char>(new Func<char, bool>(char.IsLetter));
                if (text.IndexOf(ch) > 0)
                {
                    if ((context != null) && (context.Instance != null) && (context.PropertyDescriptor != null))
                    {
                        // Reads the ChangeInfo the edited object already holds through its
                        // property descriptor, so the edit keeps the existing instance.
                        result = context.PropertyDescriptor.GetValue(context.Instance);
                    }
                    result = result ?? new ChangeInfo();
                }
            }
            return (result ?? base.ConvertFrom(context, culture, value));
        }

        public override object ConvertTo(ITypeDescriptorContext context, global::System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            object result = null;
            ChangeInfo info = value as ChangeInfo;
            // Only a ChangeInfo converted to string is handled here, through its ToString. A null
            // value or any other target type goes to the base converter.
            if ((info != null) && (destinationType == typeof(string)))
            {
                result = info.ToString();
            }
            return (result ?? base.ConvertTo(context, culture, value, destinationType));
        }
    }
}
