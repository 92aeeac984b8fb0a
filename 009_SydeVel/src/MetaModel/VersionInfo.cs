/*
 * Carries version metadata for an item: its build stage, its versioning kind, major and minor
 * revision, who changed it and when, a GUID, a checksum, an index key, and repository version and
 * build strings. Every member is a plain field-backed property with no checks, so the class only
 * holds values that other code reads and writes.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SydeVel.MetaModel
{
    [Guid("BD2C6246-B18A-4E90-945F-0EE26B4E6386")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class VersionInfo
    {
        /// <summary>
        /// Design is fixed at 0 and the others follow as 1 and 2, so a new VersionInfo reports
        /// Design until Build is set. Inserting a member before Production would change the integer
        /// that each later member converts to.
        /// </summary>
        public enum VersionBuild
        {
            Design = 0,
            Test,
            Production
        }

        /// <summary>
        /// The same numbering holds here, so a new object's VersionType is UnderVersionControl (0)
        /// until it is assigned.
        /// </summary>
        public enum VersionTypes
        {
            UnderVersionControl = 0,
            Unversioned ,
            SystemOfRecord 
        }

        private VersionBuild _VerInfo;
        private VersionTypes _VerType;
        private string _Description;
        private int _MajorRevision;
        private int _MinorRevision;
        private string _ModifiedBy;
        private string _ModifiedTime;
        private string _GUID;
        private string _CheckSum;
        private Int64 _IndexKey;
        private string _RepositoryVersion;
        private string _RepositoryBuild;

        public VersionTypes VersionType
        {
            get { return _VerType; }
            set { _VerType = value; }
        }

        public VersionBuild Build
        {
            get { return _VerInfo; }
            set { _VerInfo = value; }
        }

        #region .ctors


        public VersionInfo()
        {
        }
        #endregion


        public Int64 IndexKey
        {
            get { return _IndexKey; }
            set { _IndexKey = value; }
        }


        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        public string GUID
        {
            get { return _GUID; }
            set { _GUID = value; }
        }

        public string CheckSum
        {
            get { return _CheckSum; }
            set { _CheckSum = value; }
        }

        public int MajorRevision
        {
            get { return _MajorRevision; }
            set { _MajorRevision = value; }
        }

        public int MinorRevision
        {
            get { return _MinorRevision; }
            set { _MinorRevision = value; }
        }

        public string ModifiedBy
        {
            get { return _ModifiedBy; }
            set { _ModifiedBy = value; }
        }

        /// <summary>
        /// ModifiedTime is a string, so no date format is enforced here.
        /// </summary>
        public string ModifiedTime
        {
            get { return _ModifiedTime; }
            set { _ModifiedTime = value; }
        }

        public string RepositoryVersion
        {
            get { return _RepositoryVersion; }
            set { _RepositoryVersion = value; }
        }

        public string RepositoryBuild
        {
            get { return _RepositoryBuild; }
            set { _RepositoryBuild = value; }
        }
    }
}
