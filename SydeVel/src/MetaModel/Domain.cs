/*
 * Holds the name, type, repository identifiers and descriptive text of one domain, a named
 * grouping used to filter objects by DomainMappingTypes. Callers build it through one of four
 * constructors. These differ only in which fields they fill and whether built-in description and
 * comment texts are supplied. Every field can then be read or replaced through a public property.
 * The System.ComponentModel attributes group, label and lock the properties for a property
 * browser, and the COM attributes expose the class to COM clients as a dual interface.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SydeVel.MetaModel
{
    /// <summary>
    /// Represents the model object for the ILDomainMaps object that is a filtered collection of objects within a given domain.  
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("F8C59FF3-7D44-4f40-9CCF-BE36FC08A1C8")]
    public class Domain
    {
        #region Fields

        /// <summary>
        /// Backs Name. Only the constructors that take a domain name fill it, so after the
        /// parameterless constructor it is null.
        /// </summary>
        private string _Domain;
        /// <summary>
        /// Neither ID nor _ParentCategory is set by any constructor, so both start at 0 until a
        /// caller assigns them.
        /// </summary>
        private long _ID;
        private DomainMappingTypes _Type;
        private long _ParentCategory;
        private string _Description;
        private string _Comments;
        /// <summary>
        /// Backs GUID. Only the five-argument constructor sets it, so every other instance carries
        /// null until the property is assigned.
        /// </summary>
        private string _GUID;

        #endregion

        #region Constructors

        /// <summary>
        /// Leaves name, GUID and type at their defaults (null, null and the zero value of
        /// DomainMappingTypes) but fills description and comments with placeholder text, so neither
        /// starts out null.
        /// </summary>
        public Domain()
        {
            _Description = "No Description Provided";
            _Comments = "No Comments Provided";
        }

        public Domain(string DomainName, DomainMappingTypes Type)
        {
            _Type = Type;
            _Domain = DomainName;
            _Description = "";
            _Comments = "";

            // Both fields were just set to empty, so every Length == 0 test below is true and each
            // listed type always gets its built-in texts. For example, Type = Taxonomy gives
            // Description "Metadata Taxonomy Domain".
            switch (Type)
            { 
                case DomainMappingTypes.Category:
                    _Description = _Description.Length == 0 ? "Metadata Category Domain" : _Description;
                    _Comments = _Comments.Length == 0 ? "Provides User Defined Categories. Also used for some built in categories" : _Comments;
                    break;
                case DomainMappingTypes.MetadataSource:
                    _Description = _Description.Length == 0 ? "Metadata Source Domain" : _Description;
                    _Comments = _Comments.Length == 0 ? "Built in container for Metadata Sources" : _Comments;
                    break;
                case DomainMappingTypes.Repository:
                    _Description = _Description.Length == 0 ? "Metadata Repository Domain" : _Description;
                    _Comments = _Comments.Length == 0 ? "This is the built in repository root domain" : _Comments;
                    break;
                case DomainMappingTypes.MetadataCatalog:
                    _Description = _Description.Length == 0 ? "Metadata Repository Domain" : _Description;
                    _Comments = _Comments.Length == 0 ? "Built in container for Metadata Catalogs" : _Comments;
                    break;
                case DomainMappingTypes.MetadataProperty:
                    _Description = _Description.Length == 0 ? "Metadata Property Domain" : _Description;
                    _Comments = _Comments.Length == 0 ? "Built in container properties" : _Comments;
                    break;
                case DomainMappingTypes.ObjectType:
                    _Description = _Description.Length == 0 ? "Metadata Object Type Domain" : _Description;
                    _Comments = _Comments.Length == 0 ? "Built in container for Object Types" : _Comments;
                    break;
                case DomainMappingTypes.MetadataObject:
                    _Description = _Description.Length == 0 ? "Metadata Object Domain" : _Description;
                    _Comments = _Comments.Length == 0 ? "Built in container for Objects" : _Comments;
                    break;
                case DomainMappingTypes.Taxonomy:
                    _Description = _Description.Length == 0 ? "Metadata Taxonomy Domain" : _Description;
                    _Comments = _Comments.Length == 0 ? "Built in container for Taxonomies" : _Comments;
                    break;
                // Any other type, including a number not named in the enum, keeps empty strings
                // rather than null.
                default:
                    break;
            }
        }

        /// <summary>
        /// Constructor with name, description, comments, type and GUID.
        /// </summary>
        public Domain(string DomainName, string Description, string Comments, DomainMappingTypes Type, string GUID)
        {
            // Copies every argument unchanged, so a null or empty description or comment stays as
            // given and no built-in texts are applied for any type.
            _Type = Type;
            _Domain = DomainName;
            _Description = Description;
            _Comments = Comments;
            this._GUID = GUID;
        }

        /// <summary>
        /// Constructor without GUID
        /// </summary>
        public Domain(string DomainName, string Description, string Comments, DomainMappingTypes Type)
        {
            // Same as the five-argument constructor, except that GUID stays null.
            _Type = Type;
            _Domain = DomainName;
            _Description = Description;
            _Comments = Comments;
        }

        #endregion

        #region Properties

        /// <summary>
        /// ReadOnly(true) only blocks editing in a property browser. The public setter still lets
        /// code replace the value, as it does for every property below marked this way.
        /// </summary>
        [Description("Domain GUID.")]
        [ReadOnly(true)]
        [DisplayName("Domain GUID")]
        [Category("Repository")]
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

        /// <summary>
        ///  Identifier for the domain. This is a foreign key in the model repository.
        /// </summary>
        [ReadOnly(true)]
        [Browsable(false)]
        [Description("Domain ID.")]
        [Category("Repository")]
        [DisplayName("Domain ID")]
        public long ID
        {
            // Browsable(false) hides this and ParentCategoryID from property browsers; access from
            // code is unaffected.
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// Identifier of the Parent Category.
        /// </summary>
        [DisplayName("Parent Category ID")]
        [Browsable(false)]
        [Description("Category Parent Category ID.")]
        [ReadOnly(true)]
        [Category("Repository")]
        public long ParentCategoryID
        {
            get { return _ParentCategory; }
            set { _ParentCategory = value; }
        }

        /// <summary>
        /// Changing the type after construction does not refresh Description or Comments, which
        /// keep the texts chosen when the object was built.
        /// </summary>
        [DisplayName("Domain Category Type")]
        [Category("Attributes")]
        [Description("Represents the types of Domain Mappings this Category contains.")]
        [ReadOnly(true)]
        public DomainMappingTypes Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        /// <summary>
        /// Backed by _Domain, the same field the constructors fill from DomainName.
        /// </summary>
        [Category("Attributes")]
        [DefaultValue(true)]
        [Description("Domain Category Name.")]
        [ReadOnly(true)]
        [DisplayName("Domain Category Name")]
        public string Name
        {
            get { return _Domain; }
            set { _Domain = value; }
        }

        [ReadOnly(true)]
        [DisplayName("Domain Category Description")]
        [Description("Domain Category Description.")]
        [Category("Attributes")]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        [ReadOnly(true)]
        [DisplayName("Domain Category Comments")]
        [Description("Domain Category Comments.")]
        [Category("Attributes")]
        public string Comments
        {
            get { return _Comments; }
            set { _Comments = value; }
        }

        #endregion 
    }
}
