/*
 * Extends MetadataObject with snapshot state. It records whether the object was new or changed as
 * of a snapshot date, and it holds a row GUID and its own checksum.
 */
using System;
using System.Runtime.InteropServices;

namespace SydeVel.MetaModel
{
    [Guid("7A524F9B-A8FB-4fae-BC46-AF32B5D7AFB6")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class SnapshotObject : MetadataObject
    {
        private bool _New;
        private bool _Changed;
        private DateTime _Snapshot;
        private string _RowGUID; //ds13
        private string _Checksum; //ds13
        private object _Tag;

        public SnapshotObject()
        {
        }

        /// <summary>
        /// Hides the base Checksum and uses a separate field. Code holding a MetadataObject
        /// reference reads the base value, not this one.
        /// </summary>
        public string Checksum
        {
            set { _Checksum = value; }
            get { return _Checksum; }
        }

        public string RowGUID
        {
            set { _RowGUID = value; }
            get { return _RowGUID; }
        }

        public bool New
        {
            set { _New = value; }
            get { return _New; }
        }

        public bool Changed
        {
            set { _Changed = value; }
            get { return _Changed; }
        }

        public DateTime SnapshotDate
        {
            set { _Snapshot = value; }
            get { return _Snapshot; }
        }
    }
}
