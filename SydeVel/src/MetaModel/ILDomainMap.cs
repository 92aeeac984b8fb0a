/*
 * Holds one mapping row that ties an item, by ItemID, to a parent, by ParentID, under a name and a
 * DomainMappingTypes value. It also carries repository bookkeeping such as ID, Deleted,
 * LastUpdated and ChangedBy. Constructors set only the identifying fields; everything else is
 * plain get and set storage. ILDomainMaps collects these objects and finds them by Name.
 */
using System;
using System.Runtime.InteropServices;

namespace SydeVel.MetaModel
{
    /// <summary>
    /// Represents a single instance of a ILDomainMap object. An ILDomainMaps collection is a filtered set of objects determined by a given domain. ILDomainMap 
    /// objects partition the logical associations for objects within a given DomainID.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("899B034B-7DCA-4c06-8BED-C36A0BFCE49D")]
    public class ILDomainMap
    {
        #region Fields

        private DomainMappingTypes _Type;
        private string _Name;
        /// <summary>
        /// LastUpdated and ChangedBy are kept as strings and no constructor sets them, so they stay
        /// null until assigned.
        /// </summary>
        private string _LastUpdated;
        private string _ChangedBy;
        private bool _Deleted;
        private long _ID;
        private long _ItemID;
        private long _ParentID;
        /// <summary>
        /// Holds any caller object; nothing in this class reads it.
        /// </summary>
        private object _Tag;
        private string _Guid;

        /// <summary>
        /// Declared inside the Fields region but public. Only the five-argument constructor fills
        /// it, so other instances start with null.
        /// </summary>
        public string Guid
        {
            get { return _Guid; }
            set { _Guid = value; }
        }

        #endregion

        #region Constructors

        public ILDomainMap()
        {
        }

        /// <summary>
        /// Sets ID to 0 and Deleted to false explicitly. ParentID and ItemID keep their default of
        /// 0, and Guid stays null.
        /// </summary>
        public ILDomainMap(string CategoryName,DomainMappingTypes Type)
        {

            _Name = CategoryName;
            _ID = 0;
            _Deleted = false;
            _Type = Type;
            
        }

        /// <summary>
        /// Adds the parent and item identifiers; Guid still stays null, unlike in the five-argument
        /// form below.
        /// </summary>
        public ILDomainMap(long ParentCategoryId, string CategoryName, long ItemId, DomainMappingTypes Type)
        {
            _ParentID = ParentCategoryId;
            _Name = CategoryName;
            _ID = 0;
            _Deleted = false;
            _Type = Type;
            _ItemID = ItemId;
        }
        
        public ILDomainMap(long ParentCategoryId, string CategoryName, long ItemId, DomainMappingTypes Type, string GUID)
        {
            _ParentID = ParentCategoryId;
            _Name = CategoryName;
            _ID = 0;
            _Deleted = false;
            _Type = Type;
            _ItemID = ItemId;
            _Guid = GUID;
        }

        #endregion

        #region Properties

        public long ParentID
        {
            get { return _ParentID; }
            set { _ParentID = value; }
        }
        
        public long ItemID
        {
            get { return _ItemID; }
            set { _ItemID = value; }
        }

        public long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public bool Deleted
        {
            get { return _Deleted; }
            set { _Deleted = value; }
        }

        public DomainMappingTypes Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        public string LastUpdated
        {
            get { return _LastUpdated; }
            set { _LastUpdated = value; }
        }

        public string ChangedBy
        {
            get { return _ChangedBy; }
            set { _ChangedBy = value; }
        }

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public object Tag
        {
            get { return _Tag; }
            set { _Tag = value; }
        }

        
        #endregion

    }
}
