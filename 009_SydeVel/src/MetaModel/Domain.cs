/*
 * Describes one metadata domain: its name, its DomainMappingTypes kind, database ID, parent
 * category ID, GUID, and readable description and comments. The constructors differ in how
 * description and comments are filled. The two-argument form picks built-in text by kind, while
 * the others take the text from the caller or use placeholders. The properties are plain get/set,
 * with attributes that group and label them in a property grid and hide the two IDs from it.
 */
using System;
using SydeVel.MetaModel;
using System.ComponentModel;
using System.Runtime.InteropServices;
using SydeVel.MetaModel.Collections;

namespace SydeVel.MetaModel
{
    [Guid("F8C59FF3-7D44-4f40-9CCF-BE36FC08A1C8")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class Domain
    {

        #region attributes

        string _Domain;
        Int64 _ID;
        DomainMappingTypes _Type;
        Int64 _ParentCategory;
        string _Description;
        string _Comments;
        string _GUID;

        /// <summary>
        /// Use this constructor when the fields are filled in afterwards. Only description and
        /// comments get placeholder text, while name and GUID stay null and Type stays
        /// default(DomainMappingTypes).
        /// </summary>
        public Domain()
        {
            this._Description = "No Description Provided";
            this._Comments = "No Comments Provided";
        }

        /// <summary>
        /// Both texts are set to empty just before the switch, so every Length == 0 test is true
        /// and each listed kind always gets its built-in text. For example, Domain("Tax",
        /// DomainMappingTypes.Taxonomy) ends with Description "Metadata Taxonomy Domain" and
        /// Comments "Built in container for Taxonomies". GUID stays null.
        /// </summary>
        public Domain(string DomainName, DomainMappingTypes Type)
        {
            _Type = Type;
            _Domain = DomainName;
            _Description = "";
            _Comments = "";

            switch (Type)
            {
                case DomainMappingTypes.Category:
                    this._Description = (this._Description.Length == 0 ? "Metadata Category Domain" : this._Description);
                    this._Comments = (this._Comments.Length == 0 ? "Provides User Defined Categories. Also used for some built in categories" : this._Comments);
                    break;
                case DomainMappingTypes.MetadataSource:
                    this._Description = (this._Description.Length == 0 ? "Metadata Source Domain" : this._Description);
                    this._Comments = (this._Comments.Length == 0 ? "Built in container for Metadata Sources" : this._Comments);
                    break;
                case DomainMappingTypes.Repository:
                    this._Description = (this._Description.Length == 0 ? "Metadata Repository Domain" : this._Description);
                    this._Comments = (this._Comments.Length == 0 ? "This is the built in repository root domain" : this._Comments);
                    break;
                case DomainMappingTypes.MetadataCatalog:
                    this._Description = (this._Description.Length == 0 ? "Metadata Repository Domain" : this._Description);
                    this._Comments = (this._Comments.Length == 0 ? "Built in container for Metadata Catalogs" : this._Comments);
                    break;
                case DomainMappingTypes.MetadataProperty:
                    this._Description = (this._Description.Length == 0 ? "Metadata Property Domain" : this._Description);
                    this._Comments = (this._Comments.Length == 0 ? "Built in container properties" : this._Comments);
                    break;
                case DomainMappingTypes.ObjectType:
                    this._Description = (this._Description.Length == 0 ? "Metadata Object Type Domain" : this._Description);
                    this._Comments = (this._Comments.Length == 0 ? "Built in container for Object Types" : this._Comments);
                    break;
                case DomainMappingTypes.MetadataObject:
                    this._Description = (this._Description.Length == 0 ? "Metadata Object Domain" : this._Description);
                    this._Comments = (this._Comments.Length == 0 ? "Built in container for Objects" : this._Comments);
                    break;
                case DomainMappingTypes.Taxonomy:
                    this._Description = (this._Description.Length == 0 ? "Metadata Taxonomy Domain" : this._Description);
                    this._Comments = (this._Comments.Length == 0 ? "Built in container for Taxonomies" : this._Comments);
                    break;

                // Any DomainMappingTypes value without a case of its own comes here and keeps both
                // texts as empty strings.
                default:
                    break;
            }
        }

        /// <summary>
        /// This is the only constructor that sets the GUID; the four-argument form below leaves it
        /// null. Neither checks its arguments, so null text is stored as given.
        /// </summary>
        public Domain(string DomainName, string Description, string Comments, DomainMappingTypes Type, string GUID)
        {
            _Type = Type;
            _Domain = DomainName;
            _Description = Description;
            _Comments = Comments;
            _GUID = GUID;
        }

        public Domain(string DomainName, string Description, string Comments, DomainMappingTypes Type)
        {
            _Type = Type;
            _Domain = DomainName;
            _Description = Description;
            _Comments = Comments;
        }


        #endregion


 

        [Category("Repository"), Description("Domain GUID."), ReadOnly(true)]
        [DisplayName("Domain GUID")]
        public string GUID
        {
            get { return _GUID; }
            set { _GUID = value; }
        }

        /// <summary>
        /// Browsable(false) hides this property and ParentCategoryID from a property grid entirely,
        /// while ReadOnly(true) on the others only blocks editing there. Code can still assign
        /// every property through its public setter.
        /// </summary>
        [Category("Repository"), Description("Domain ID."), ReadOnly(true), Browsable(false)]
        [DisplayName("Domain ID")]
        public Int64 ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        [Category("Repository"), Description("Category Parent Category ID."), ReadOnly(true), Browsable(false)]
        [DisplayName("Parent Category ID")]
        public Int64 ParentCategoryID
        {
            get { return _ParentCategory; }
            set { _ParentCategory = value; }
        }

        [Category("Attributes"), Description("Represents the types of Domain Mappings this Category contains."), ReadOnly(true)]
        [DisplayName("Domain Category Type")]
        public DomainMappingTypes Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        /// <summary>
        /// Name reads and writes _Domain, the field the constructors fill from DomainName.
        /// </summary>
        [Category("Attributes"), Description("Domain Category Name."), ReadOnly(true), DefaultValue(true)]
        [DisplayName("Domain Category Name")]
        public string Name
        {
            get { return _Domain; }
            set { _Domain = value; }
        }

        [Category("Attributes"), Description("Domain Category Description."), ReadOnly(true)]
        [DisplayName("Domain Category Description")]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        [Category("Attributes"), Description("Domain Category Comments."), ReadOnly(true)]
        [DisplayName("Domain Category Comments")]
        public string Comments
        {
            get { return _Comments; }
            set { _Comments = value; }
        }
    }
}
