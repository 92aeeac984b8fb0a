/*
 * COM-visible record of one change. It holds what changed, was added or was deleted, who actioned
 * it and with what comments, its approval status, an identifier, a checksum and an index key. It
 * stores values only: every property reads or writes its backing field without checks.
 */
using System;
using SydeVel.ApplicationFramework;
using System.Runtime.InteropServices;


namespace SydeVel.MetaModel
{
    /// <summary>
    /// AutoDual exposes the members to COM clients through a generated dual interface. The fixed
    /// Guid keeps the COM class identity the same across builds.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("D994D539-16AD-44e6-BF88-3B461C0A6F4F")]
    public class ChangeInfo 
    {
        /// <summary>
        /// Held as text rather than a DateTime, so no format or time zone is enforced here.
        /// </summary>
        private string _TimeStamp;
        private string _ChangeComments;
        private string _ActionedBy;
        private string _ActionComments;
        /// <summary>
        /// Starts as StatusPending, the first ChangeStatus value, until it is set.
        /// </summary>
        private ChangeStatus _Status;
        private string _ChangedItem;
        private string _NewItem;
        private string _DeletedItem;
        /// <summary>
        /// A plain string; nothing here checks its format.
        /// </summary>
        private string _GUID;
        private string _CheckSum;
        private long _IndexKey;
     
        public ChangeInfo() 
        {
        }

        public long IndexKey
        {
            get
            {
                return _IndexKey;
            }
            set
            {
                _IndexKey = value;
            }
        }
        public ChangeStatus Status
        {
            get
            {
                return _Status;
            }
            set
            {
                _Status = value;
            }

        }
        public string ActionComments
        {
            get
            {
                return _ActionComments;
            }
            set
            {
                _ActionComments = value;
            }
        }
        public string ActionedBy
        {
            get
            {
                return _ActionedBy;
            }
            set
            {
                _ActionedBy = value;
            }
        }
        public string TimeStamp
        {
            get
            {
                return _TimeStamp;
            }
            set
            {
                _TimeStamp = value;
            }
        }
        public string ChangeComments
        {
            get
            {
                return _ChangeComments;
            }
            set
            {
                _ChangeComments = value;
            }
        }
        public string ChangedItem
        {
            get
            {
                return _ChangedItem;
            }
            set
            {
                _ChangedItem = value;
            }
        }
        public string NewItem
        {
            get
            {
                return _NewItem;
            }
            set
            {
                _NewItem = value;
            }
        }

        public string DeletedItem
        {
            get
            {
                return _DeletedItem;
            }
            set
            {
                _DeletedItem = value;
            }
        }
        public string GUID
        {
            get
            {
                return _GUID;
            }
            set
            {
                _GUID = value;
            }
        }
        public string CheckSum
        {
            get
            {
                return _CheckSum;
            }
            set
            {
                _CheckSum = value;
            }
        }
        /// <summary>
        /// The values are numbered 0 to 3 by position, so inserting or reordering members changes
        /// the numbers of the existing ones.
        /// </summary>
        public enum ChangeStatus { StatusPending, StatusDenied, StatusApproved, StatusAudit }
    }
}
