/*
 * Carries one lineage category's repository record: identifier, name, description text, audit
 * strings, a deleted flag, GUID and checksum. The class has no constructor and no logic, so every
 * field starts at its type default (null strings, ID 0, Deleted false) and holds whatever the
 * caller sets.
 */
using System;
using System.Runtime.InteropServices;
using SydeVel.Classic;

namespace SydeVel.MetaModel
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("C5E90B89-7521-4A7A-ABB9-2B681E6EC581")]
    public class LineageCategory
    {
        #region Fiels

        private long _ID;
        private string _LineageCategory;
        private string _LineageCategoryMetadataDescription;
        private string _ChangedBy;
        private string _LastUpdated;
        private bool _Deleted;
        private string _GUID;
        private string _Checksum;

        #endregion

        #region Properties

        public long ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }

        /// <summary>
        /// Backed by _LineageCategory; the string indexer of LineageCategories matches against this
        /// value.
        /// </summary>
        public string LineageCategoryName
        {
            get
            {
                return _LineageCategory;
            }
            set
            {
                _LineageCategory = value;
            }
        }

        public string LineageCategoryMetadataDescription
        {
            get
            {
                return _LineageCategoryMetadataDescription;
            }
            set
            {
                _LineageCategoryMetadataDescription = value;
            }
        }

        public string ChangedBy
        {
            get
            {
                return _ChangedBy;
            }
            set
            {
                _ChangedBy = value;
            }
        }

        /// <summary>
        /// Kept as plain text; no date parsing or format is applied here.
        /// </summary>
        public string LastUpdated
        {
            get
            {
                return _LastUpdated;
            }
            set
            {
                _LastUpdated = value;
            }
        }

        /// <summary>
        /// A stored flag only; this class takes no action when it changes.
        /// </summary>
        public bool Deleted
        {
            get
            {
                return _Deleted;
            }
            set
            {
                _Deleted = value;
            }
        }

        /// <summary>
        /// The globally unique identifier of the lineage category.
        /// </summary>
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
        /// Stored as given and never computed or compared with the other fields here. It therefore
        /// goes stale when they change, unless the caller recomputes it.
        /// </summary>
        public string Checksum
        {
            get
            {
                return _Checksum;
            }
            set
            {
                _Checksum = value;
            }
        }

        #endregion
    }
}
