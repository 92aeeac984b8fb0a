/*
 * Holds descriptive metadata for one data source and a sortable collection of such sources.
 * MetadataSource keeps each value in a private field behind a property whose ComponentModel
 * attributes set the category, description and read-only flag a property browser shows. ID, name,
 * version, GUID and audit fields are shown read-only, while Description and Comments are editable.
 * MetadataSources stores entries in the ArrayList inherited through ILCollectionBase, appends with
 * Add, and finds entries by position or by Name. Sorting reorders that same list in place, so
 * positions returned by Add or used with the int indexer change after a sort.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;

using SydeVel.Utilities;
using System.Runtime.InteropServices;

namespace SydeVel.MetaModel
{
    /// <summary>
    /// ClassInterface AutoDual with a fixed Guid exposes the class to COM under a stable identity,
    /// so changing the Guid makes it a different type to COM clients.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual),
    Guid("BFB9C1BB-F762-4fa6-8DF4-06C0AA58C048")]
    public class MetadataSource
    {

        #region Members
        private string mDataSourceName;
        private string mVersionInfo;
        private string mExtendedInfo;
        private string mDescription;
        private string mComments;
        private string mLastUpdated;
        private string mChangedBy;
        private bool m_bDeleted = false;
        private long _serogate;
        private Catalogs mCatalogs;
        private Category _CurrentCategory;
        private Object _Tag;
        private string _mGUID;
        #endregion

        /// <summary>
        /// Fills the four free-text fields with placeholder wording and creates an empty Catalogs
        /// collection and a fresh Category, so a new source shows readable values before anything
        /// is loaded; Name, LastUpdated, ChangedBy and GUID stay null.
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
        /// Takes the name and description from the caller and gives the other three text fields the
        /// same placeholders as the default constructor.
        /// </summary>
        public MetadataSource(string MetadataSource, string Description)
        {
            mDataSourceName = MetadataSource;
            mDescription = Description;
            mComments = "No Comments Provided";
            mVersionInfo = "No Version Info Provided";
            mExtendedInfo = "No Extended Info Provided";            
        }

        /// <summary>
        /// The converter named here decides how the property browser displays and edits the
        /// Category object; ReadOnly(true) only affects that browser, since code can still assign
        /// through the setter.
        /// </summary>
        [TypeConverter(typeof(MetaModelCategoryConverter))]
        [Category("Repository"), Description("Current Domain for the Instantiated Metadata Source."), ReadOnly(true)]
        public Category CurrentCategory
        {
            get { return _CurrentCategory; }
            set { _CurrentCategory = value; }
        }

        [Category("Repository"), Description("Metadata Source ID"), ReadOnly(true)]
        public long ID
        {
            get { return _serogate; }
            set { _serogate = value; }
        }

        [ReadOnly(true), Category("Repository"), Description("Metadata Source deleted flag")]
        public bool Deleted
        {
            get { return m_bDeleted; }
            set { m_bDeleted = value; }
        }

        /// <summary>
        /// Gets and sets the _mCatalogs.
        /// </summary>
        [Category("Repository"), Description("Catalogs Collection")]
        public Catalogs MetadataCatalogs
        {
            get
            {
                return mCatalogs;
            }
            set
            {
                mCatalogs = value;
            }
        }

        [Description("Last updated in repository."), ReadOnly(true), Category("Repository")]
        public string LastUpdated
        {
            get
            {
                return mLastUpdated;
            }
            set
            {
                mLastUpdated = value;
            }
        }

        [Description("Last changed by in repository"), Category("Repository"), ReadOnly(true)]
        public string ChangedBy
        {
            get
            {
                return mChangedBy;
            }
            set
            {
                mChangedBy = value;
            }
        }

        /// <summary>
        /// Gets and sets the _MetadataSource.
        /// </summary>
        [Category("Repository"), DefaultValue(true), ReadOnly(true), Description("Metadata Source Name")]
        public string Name
        {
            get
            {
                return mDataSourceName;
            }
            set
            {
                mDataSourceName = value;
            }
        }

        [Category("Repository"), Description("Metadata Source Version Info"), ReadOnly(true)]
        public string VersionInfo
        {
            get
            {
                return mVersionInfo;
            }
            set
            {
                mVersionInfo = value;
            }
        }

        [ReadOnly(true), Category("Repository"), Description("Metadata Source Extended Info")]
        public string ExtendedInfo
        {
            get
            {
                return mExtendedInfo;
            }
            set
            {
                mExtendedInfo = value;
            }
        }

        /// <summary>
        /// Gets and sets the _MetadataSourceDescription.
        /// </summary>
        [Category("Attributes"), Description("Metadata Source Description"), ReadOnly(false)]
        public string Description
        {
            get
            {
                return mDescription;
            }
            set
            {
                mDescription = value;
            }
        }

        /// <summary>
        /// Gets and sets the _MetadataSourceComments.
        /// </summary>
        [Category("Attributes"), Description("Metadata Source Comments"), ReadOnly(false)]
        public string Comments
        {
            get
            {
                return mComments;
            }
            set
            {
                mComments = value;
            }
        }

        /// <summary>
        /// Browsable(false) hides Tag from the property browser; it holds any object a caller
        /// attaches, and nothing in this class reads it.
        /// </summary>
        [Browsable(false)]
        public Object Tag
        {
            get
            {
                return _Tag;
            }
            set
            {
                _Tag = value;
            }
        }

        [Category("Repository"), Description("Metadata Source GUID"), ReadOnly(true)]
        public string GUID
        {
            get
            {
                return _mGUID;
            }
            set
            {
                _mGUID = value;
            }
        }

    }

    public class ILCollectionBase : CollectionBase, IEnumerable
    {
        /// <summary>
        /// Static, so one value is shared by all instances of this class and its subclasses, and
        /// each call to Sort overwrites it.
        /// </summary>
        static string _IndexProperty;
        static bool _Reverse;

        public ILCollectionBase()
        {
            _Reverse = false;
        }
        /// <summary>
        /// Records the property name and direction, hands both to a GeneralComparer and sorts
        /// InnerList in place with it, so the int indexer and the name lookup see the new order
        /// afterwards.
        /// </summary>
        public void Sort(string sortPropertyName, bool Reverse)
        {
            _IndexProperty = sortPropertyName;
            _Reverse = Reverse;
            GeneralComparer comparer = new GeneralComparer(Reverse, sortPropertyName);
            InnerList.Sort(comparer);
        }

        /// <summary>
        /// Sorts with a caller-supplied comparer and leaves the recorded property name and
        /// direction unchanged.
        /// </summary>
        public void Sort(IComparer comparer)
        {
            InnerList.Sort(comparer);
        }
    }

    [ClassInterface(ClassInterfaceType.AutoDual),
    Guid("56C0F6E9-2DF7-44f0-9E9C-57D0A922C69D")]
    public class MetadataSources : ILCollectionBase
    {


        public MetadataSources()
        {

        }

        /// <summary>
        /// Scans entries in current list order and returns the first whose Name equals index by
        /// case-sensitive ordinal string equality; with duplicate names the earlier entry wins, and
        /// null means no match.
        /// </summary>
        public MetadataSource this[string index]// Indexer declaration
        {
            get
            {
                foreach (MetadataSource ms in this)
                {
                    if (ms.Name == index)
                        return ms;
                }
                return null;
            }
        }

        public MetadataSource this[int index]// Indexer declaration
        {
            get
            {
                // ArrayList indexing throws ArgumentOutOfRangeException for an index below 0 or at
                // or past Count.
                return (MetadataSource)InnerList[index];
            }
        }

        public int Add(MetadataSource c)
        {
            // Returns the zero-based position from ArrayList.Add; writing to InnerList skips
            // CollectionBase's OnInsert and OnInsertComplete hooks, and null or duplicate entries
            // are accepted.
            return InnerList.Add(c);
        }

    }
}
