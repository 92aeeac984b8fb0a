/*
 * Describes one metadata source. It holds the name, version and extended text, description,
 * comments, audit fields, GUID and repository ID. It also holds the Catalogs collection it owns,
 * the category it is currently viewed under and a list of category names. Which of the two
 * constructors was used decides whether the catalogs and current category exist. ComponentModel
 * attributes control how a property browser groups, labels, hides and locks each property, and the
 * COM attributes expose the class as a dual interface.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SydeVel.MetaModel
{
    /// <summary>
    /// Provides a model object for metadata sources. It contains a collection of Metadata Catalogs.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("BFB9C1BB-F762-4fa6-8DF4-06C0AA58C048")]
    public class MetadataSource
    {
        #region Fields

        private string mDataSourceName;
        private string mVersionInfo;
        private string mExtendedInfo;
        private string mDescription;
        private string mComments;
        private string mLastUpdated;
        private string mChangedBy;
        private bool m_bDeleted;
        /// <summary>
        /// Backs ID. Neither constructor assigns it, so it starts at 0 until the caller sets it.
        /// </summary>
        private long _serogate;
        /// <summary>
        /// Created only by the parameterless constructor; the two-argument constructor leaves this
        /// and _CurrentCategory null.
        /// </summary>
        private Catalogs mCatalogs;
        private Category _CurrentCategory;
        private Object _Tag;
        private string _mGUID;

        #endregion

        #region Properties

        /// <summary>
        /// ReadOnly(false) lets a property browser edit the list. The setter replaces the whole
        /// list reference rather than copying items.
        /// </summary>
        [Category("Repository")]
        [Description("Categories for the Metadata Source.")]
        [DisplayName("Repository Categories")]
        [ReadOnly(false)]
        [DefaultValue(true)]
        public List<string> MetadataSourceCategories
        {
            get { return mCategory; }
            set { mCategory = value; }
        }

        /// <summary>
        /// Its initializer runs before either constructor body, so the list starts as a fresh empty
        /// list whichever constructor is used.
        /// </summary>
        List<string> mCategory = new List<string>();

        #endregion

        #region Constructors

        /// <summary>
        /// Creates an empty catalog collection and a new Category, and fills the four text fields
        /// with placeholder text; the name stays null.
        /// </summary>
        public MetadataSource()
        {
            mCatalogs = new Catalogs();
            _CurrentCategory = new Category();
            mDescription = "No Description Provided";
            mComments = "No Comments Provided";
            mVersionInfo = "No Version Info Provided";
            mExtendedInfo = "No Extended Info Provided";
        }

        /// <summary>
        /// Takes the name and description as given and fills only comments, version and extended
        /// info with placeholders. MetadataCatalogs and CurrentCategory stay null, so callers must
        /// assign them before use.
        /// </summary>
        public MetadataSource(string MetadataSource, string Description)
        {
            mDataSourceName = MetadataSource;
            mDescription = Description;
            mComments = "No Comments Provided";
            mVersionInfo = "No Version Info Provided";
            mExtendedInfo = "No Extended Info Provided";
        }

        #endregion

        #region Properties

        /// <summary>
        /// MetaModelCategoryConverter controls how a property browser displays and converts the
        /// Category value.
        /// </summary>
        [Category("Repository")]
        [TypeConverter(typeof(MetaModelCategoryConverter))]
        [ReadOnly(true)]
        [Description("Current Domain for the Instantiated Metadata Source.")]
        [DisplayName("Category")]
        public Category CurrentCategory
        {
            get { return _CurrentCategory; }
            set { _CurrentCategory = value; }
        }

        [Description("Metadata Source Id")]
        [Category("Repository")]
        [ReadOnly(true)]
        public long ID
        {
            get { return _serogate; }
            set { _serogate = value; }
        }

        [ReadOnly(true)]
        [Description("Metadata Source deleted flag")]
        [Category("Repository")]
        public bool Deleted
        {
            get { return m_bDeleted; }
            set { m_bDeleted = value; }
        }

        /// <summary>
        /// Hidden from property browsers by Browsable(false); the setter replaces the whole
        /// collection.
        /// </summary>
        [Category("Repository")]
        [Description("Catalogs Collection")]
        [Browsable(false)]
        public Catalogs MetadataCatalogs
        {
            get { return mCatalogs; }
            set { mCatalogs = value; }
        }

        [Description("Last updated in repository.")]
        [Category("Repository")]
        [DisplayName("Last Updated")]
        [ReadOnly(true)]
        public string LastUpdated
        {
            get { return mLastUpdated; }
            set { mLastUpdated = value; }
        }

        [Description("Last changed by in repository")]
        [DisplayName("Changed By")]
        [Category("Repository")]
        [ReadOnly(true)]
        public string ChangedBy
        {
            get { return mChangedBy; }
            set { mChangedBy = value; }
        }

        [Description("Metadata Source Name")]
        [ReadOnly(true)]
        [DefaultValue(true)]
        [Category("Repository")]
        public string Name
        {
            get { return mDataSourceName; }
            set { mDataSourceName = value; }
        }

        [Browsable(false)]
        [Description("Metadata Source Version Info")]
        [DisplayName("Version Information")]
        [Category("Repository")]
        [ReadOnly(true)]
        public string VersionInfo
        {
            get { return mVersionInfo; }
            set { mVersionInfo = value; }
        }

        [ReadOnly(true)]
        [Browsable(false)]
        [Description("Metadata Source Extended Info")]
        [DisplayName("Extended Information")]
        [Category("Repository")]
        public string ExtendedInfo
        {
            get { return mExtendedInfo; }
            set { mExtendedInfo = value; }
        }

        /// <summary>
        /// Description and Comments are the only text properties marked ReadOnly(false), so a
        /// property browser lets users edit these two while the other text fields stay locked.
        /// </summary>
        [DefaultValue(true)]
        [Category("Attributes")]
        [Description("Metadata Source Description")]
        [ReadOnly(false)]
        public string Description
        {
            get { return mDescription; }
            set { mDescription = value; }
        }

        [Description("Metadata Source Comments")]
        [Category("Attributes")]
        [ReadOnly(false)]
        [DefaultValue(true)]
        public string Comments
        {
            get { return mComments; }
            set { mComments = value; }
        }

        /// <summary>
        /// A caller slot hidden from property browsers; nothing in this class reads it.
        /// </summary>
        [Browsable(false)]
        public Object Tag
        {
            get { return _Tag; }
            set { _Tag = value; }
        }

        [ReadOnly(true)]
        [Description("Metadata Source GUID")]
        [Category("Repository")]
        public string GUID
        {
            get { return _mGUID; }
            set { _mGUID = value; }
        }

        #endregion
    }
}
