using System;
using System.Linq;
using System.Runtime.InteropServices;
using SydeVel.DataAccess;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace SydeVel.MetaModel
{
    /// <summary>
    /// Defines a user defined property
    /// </summary>

    [ClassInterface(ClassInterfaceType.AutoDual)]
    [GuidAttribute("9B2FB76A-3421-4c7d-8E77-6A13F2B6AAEE")]
    public class CustomProperty
    {
        #region private variables
        /// <summary>
        /// Parent object type, shown read-only under Hierarchy.
        /// </summary>
        private long m_nParentObjectType;
        private string m_szPropertyDescription;
        private bool m_bDeleted;
        private bool m_bPropertyRequired;
        private string[] m_szValidValues;
        
        private string _name = "";
        private long _serogate = 0;

        /// <summary>
        /// The wrapped Property is created by the constructor, so property is non-null unless a
        /// caller assigns null.
        /// </summary>
        Property oProperty;

        private CustomPropertyTypes _CustomPropertyType;

        private string _InputMask;
        private string _mGUID;
        private string _mParentGUID;
        private DomainMappingTypes _DomainMappingTypes;
        private long _Ordinal = 0;

        private object _Tag;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public CustomProperty()
        {
            // The wrapped Property starts with an empty name and value and its own ChangeInfo.
            this.oProperty = new Property();
            // Zero is the first member, or the default, of CustomPropertyTypes.
            this._CustomPropertyType = 0;
            // ValidValues starts as an empty array rather than null, so callers can read its
            // Length without a check. The setter can still assign null.
            this.m_szValidValues = new string[0];
        }

        /// <summary>
        /// Domain Mapping Type
        /// </summary>
        [ReadOnly(true)]
        [Category("Repository")]
        [Description("Domain Mapping Type")]
        public DomainMappingTypes DomainMappingType
        {
            get { return this._DomainMappingTypes; }
            set { this._DomainMappingTypes = value; }
        }
        /// <summary>
        /// Custom Object Type behavior type
        /// </summary>
        [ReadOnly(false)]
        [Category("Editing Settings")]
        [Description("Custom Object Type behavior type")]
        public CustomPropertyTypes CustomPropertyType
        {
            // Editable in the property grid, under Editing Settings.
            get { return this._CustomPropertyType; }
            set { this._CustomPropertyType = value; }
        }

        /// <summary>
        /// Custom Object Type Input Mask
        /// </summary>
        [ReadOnly(false)]
        [Category("Editing Settings")]
        [Description("Custom Object Type Input Mask")]
        public string InputMask
        {
            // The input mask is stored as text. This class never applies it to the value.
            get { return this._InputMask; }
            set { this._InputMask = value; }
        }

        /// <summary>
        /// Custom Object Type Ordinal Position in list
        /// </summary>
        [Category("Editing Settings")]
        [Description("Custom Object Type Ordinal Position in list")]
        [ReadOnly(false)]
        public long Ordinal
        {
            // The ordinal is stored only. The CustomProperties collection keeps insertion order
            // and does not sort by it.
            get { return this._Ordinal; }
            set { this._Ordinal = value; }
        }

        /// <summary>
        /// Custom Object Type Deleted flag
        /// </summary>
        [ReadOnly(true)]
        [Category("Repository")]
        [Description("Custom Object Type Deleted flag")]
        public bool Deleted
        {
            get { return m_bDeleted; }
            set { m_bDeleted = value; }
        }

        /// <summary>
        /// Custom Object Type Value Required
        /// </summary>
        [Category("Editing Settings")]
        [Description("Custom Object Type Value Required")]
        [ReadOnly(false)]
        public bool ValueRequired
        {
            // The required flag is stored only. Nothing in this class enforces it.
            get { return m_bPropertyRequired; }
            set { m_bPropertyRequired = value; }
        }

        /// <summary>
        /// Custom Object Type Parent Object Type
        /// </summary>
        [ReadOnly(true)]
        [Category("Hierarchy")]
        [Description("Custom Object Type Parent Object Type")]
        public long ParentObjectType
        {
            get { return m_nParentObjectType; }
            set { m_nParentObjectType = value; }
        }

        /// <summary>
        /// Custom Object Type valid values list
        /// </summary>
        [Category("Editing Settings")]
        [Description("Custom Object Type valid values list")]
        [ReadOnly(false)]
        public string[] ValidValues
        {
            get { return m_szValidValues; }
            set { m_szValidValues = value; }
        }

        /// <summary>
        /// Custom Object Type Metadata Description
        /// </summary>
        [Category("Attributes")]
        [Description("Custom Object Type Metadata Description")]
        [ReadOnly(false)]
        public string MetadataDescription
        {
            get { return m_szPropertyDescription; }
            set { m_szPropertyDescription = value; }
        }

        /// <summary>
        /// Custom Object Type Property instance
        /// </summary>
        [ReadOnly(true)]
        [Category("Attributes")]
        [TypeConverter(typeof(MetaModelPropertyConverter))]
        [Description("Custom Object Type Property instance")]
        public Property property
        {
            // MetaModelPropertyConverter makes the wrapped Property expandable in the grid.
            get { return this.oProperty; }
            set { this.oProperty = value; }
        }

        /// <summary>
        /// Custom Object Type GUID
        /// </summary>
        [ReadOnly(true)]
        [Category("Repository")]
        [Description("Custom Object Type GUID")]
        public string GUID
        {
            get { return this._mGUID; }
            set { this._mGUID = value; }
        }
        /// <summary>
        /// Custom Object Type Parent GUID
        /// </summary>
        [ReadOnly(true)]
        [Category("Hierarchy")]
        [Description("Custom Object Type Parent GUID")]
        public string ParentGUID
        {
            get { return this._mParentGUID; }
            set { this._mParentGUID = value; }
        }
        /// <summary>
        /// Custom Object Type Name
        /// </summary>
        [ReadOnly(true)]
        [Category("Repository")]
        [DefaultValue(true)]
        [Description("Custom Object Type Name")]
        [XmlAttribute("Name")]
        public string Name
        {
            // Written as an XML attribute, like Property.Name.
            get { return this._name; }
            set { this._name = value; }
        }
        /// <summary>
        /// Custom Object Type ID
        /// </summary>
        [ReadOnly(true)]
        [Category("Repository")]
        [XmlIgnore]
        [Description("Custom Object Type ID")]
        public long ID
        {
            // Excluded from XML serialization, so a deserialized instance has ID zero.
            get { return this._serogate; }
            set { this._serogate = value; }
        }

        /// <summary>
        /// Custom Object Type Tag
        /// </summary>
        [Browsable(false)]
        public Object Tag
        {
            get { return this._Tag; }
            set { this._Tag = value; }
        }

        /// <summary>
        /// The constructor never creates this list, so ValidationProperties is null until assigned.
        /// </summary>
        private List<PropertyValidationProperty> _ValidationProperties;

        /// <summary>
        /// Property validation rules
        /// </summary>
        [ReadOnly(false)]
        [Category("Editing Settings")]
        [Description("Property Validation Rules. Used while processing scans.")]
        public List<PropertyValidationProperty> ValidationProperties
        {
            get { return this._ValidationProperties; }
            set { this._ValidationProperties = value; }
        }


        /// <summary>
        /// The default rule is also null until assigned. Its converter lets the grid build one from
        /// text.
        /// </summary>
        private PropertyValidationProperty _ValidationProperty;
        /// <summary>
        /// Property validation default rule
        /// </summary>
        [Browsable(true)]
        [TypeConverter(typeof(PropertyValidationPropertyConverter))]
        [Category("Editing Settings")]
        [Description("Property Validation Default Rule. Used while processing scans.")]
        [ReadOnly(false)]
        public PropertyValidationProperty ValidationProperty
        {
            get { return this._ValidationProperty; }
            set { this._ValidationProperty = value; }
        }

    }


    /// <summary>
    /// Defines a collection of CustomProperty objects
    /// </summary>
    [GuidAttribute("B672AF84-6717-40df-B773-566294A0F5ED")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class CustomProperties : ILCollectionBase
    {
        /// <summary>
        /// Unlike Properties, this collection matches names exactly: case-sensitive and untrimmed.
        /// </summary>
        public CustomProperties()
        {
        }

        /// <summary>
        /// Retrieves a CustomProperty based on name
        /// </summary>
        public CustomProperty this[string index]
        {
            get
            {
                // Returns the first match in list order, or null when the name is absent.
                foreach (CustomProperty prop in this)
                {
                    if (prop.Name == index)
                        return prop;
                }
                return null;
            }
        }

        /// <summary>
        /// Retrieves a CustomProperty based on index
        /// </summary>
        public CustomProperty this[int index]
        {
            get
            {
                // An out-of-range index throws, and the cast assumes only CustomProperty objects
                // were stored.
                return (CustomProperty)InnerList[index];
            }
        }

        // Adds a Property to collection

        public int Add(CustomProperty c)
        {
            // Duplicate names are allowed. The string indexer then finds only the first one.
            return InnerList.Add(c);
        }
    }

    /*
     * Validation Props
     */
    /// <summary>
    /// Property validation rule
    /// </summary>
    [Category("Editing Settings")]
    [Description("Property Validation Rule. Used while processing scans.")]
    [ReadOnly(false)]
    public class PropertyValidationProperty
    {
        //
        // Summary:
        //     Represents a logical operator that can be used to construct validation rules.
        public enum LogicalOperator
        {
            /// <summary>
            /// Members are numbered by position, from Greater at 0 to EndsWith at 6. This enum has
            /// the same order as PropertyValidationAttribute.LogicalOperator, so integer casts
            /// between the two line up only while both orders are kept identical.
            /// </summary>
            Greater,
            Less,
            //
            // Summary:
            //     Compares the operands for equality. Supported by all property types.
            Equals,

            //
            // Summary:
            //     Compares the property value against the specified range. Supported by the float,
            //     double and decimal property types.
            Between,
            //
            // Summary:
            //     Makes it possible to perform a substring check within a particular text property.
            //     Can be applied to string fields.
            Contains,
            //
            // Summary:
            //     Checks whether the property begins with a given string. Can be applied to string
            //     fields.
            BeginsWith,
            //
            // Summary:
            //     Checks whether the property ends with a given string. Can be applied to string
            //     fields.
            EndsWith
        }


        private string _name;
        private string _message;
        private LogicalOperator _logicaloperator;
        /// <summary>
        /// The argument is untyped, so what it holds depends on the operator, such as a single
        /// value or a range. Nothing here checks that it fits.
        /// </summary>
        private Object _argument;
        
        #region "Properties"
        public PropertyValidationProperty()
        {
        }

        public PropertyValidationProperty(string name)
        {
            _name = name;
        }

        /// <summary>
        /// The members are virtual so subclasses can override them, and all of them can be set
        /// after construction, unlike the attribute class.
        /// </summary>
        public virtual string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public virtual LogicalOperator Operator
        {
            get { return _logicaloperator; }
            set { _logicaloperator = value; }
        }
        public virtual Object Argument
        {
            get { return _argument; }
            set { _argument = value; }
        }
        public virtual string Message
        {
            get { return _message; }
            set { _message = value; }
        }
        #endregion
    }

    /// <summary>
    /// This is the attribute form of a validation rule. Its values are fixed at construction and
    /// exposed read-only.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PropertyValidationAttribute : Attribute
    {
        //
        // Summary:
        //     Represents a logical operator that can be used to construct validation rules.
        public enum LogicalOperator
        {
            /// <summary>
            /// Keep this order matched with PropertyValidationProperty.LogicalOperator. The two are
            /// separate types with the same member names.
            /// </summary>
            Greater,
            Less,
            //
            // Summary:
            //     Compares the operands for equality. Supported by all property types.
            Equals,

            //
            // Summary:
            //     Compares the property value against the specified range. Supported by the float,
            //     double and decimal property types.
            Between,
            //
            // Summary:
            //     Makes it possible to perform a substring check within a particular text property.
            //     Can be applied to string fields.
            Contains,
            //
            // Summary:
            //     Checks whether the property begins with a given string. Can be applied to string
            //     fields.
            BeginsWith,
            //
            // Summary:
            //     Checks whether the property ends with a given string. Can be applied to string
            //     fields.
            EndsWith
        }


        private string _name;
        private string _message;
        private LogicalOperator _logicaloperator;
        private Object _argument;
        
        #region "Properties"
        /// <summary>
        /// All four values are stored without checks, so the argument may be null or may not suit
        /// the operator.
        /// </summary>
        public PropertyValidationAttribute(string name, PropertyValidationAttribute.LogicalOperator Operator, Object argument, string message)
            :
                base()
        {
            _name = name;
            _message = message;
            _argument = argument;
            _logicaloperator = Operator;
        }

        public virtual string Name
        {
            get { return _name; }
        }
        public virtual LogicalOperator Operator
        {
            get { return _logicaloperator; }
        }
        public virtual Object Argument
        {
            get { return _argument; }
        }
        public virtual string Message
        {
            get { return _message; }
        }
        #endregion
    }

    /// <summary>
    /// This converter builds a rule from grid text in the form of a non-letter prefix followed by
    /// an operator name.
    /// </summary>
    public class PropertyValidationPropertyConverter : ExpandableObjectConverter
    {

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
                // In "1Between", the first letter is at index 1, so Substring(1) is "Between".
                int numIndex = inputString.IndexOf(inputString.FirstOrDefault(char.IsLetter));
                if (numIndex > 0)
                {
                    // Enum.Parse ignores case here and throws ArgumentException when the remaining
                    // text is not a LogicalOperator name. For example, "1Between5" fails.
                    retObj = new PropertyValidationProperty()
                    {
                        Operator = (PropertyValidationProperty.LogicalOperator)Enum.Parse(
                            typeof(PropertyValidationProperty.LogicalOperator), inputString.Substring(numIndex),
                            true),
                        Argument = inputString,
                        Message = inputString,
                        Name = inputString
                    };
                }
            }
            // Strings starting with a letter, or with no letter at all, go to the base converter.
            return retObj ?? base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context,
                System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            PropertyValidationProperty p;
            Object retObj = null;

            p = value as PropertyValidationProperty;
            if (p != null && destinationType == typeof(string))
            {
                // PropertyValidationProperty does not override ToString, so the grid shows its
                // type name.
                retObj = p.ToString();
            }
            return retObj ?? base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
