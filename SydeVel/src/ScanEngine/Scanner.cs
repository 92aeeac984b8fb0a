/*
 * Describes one scanner adapter through string fields: its name and ID, the assembly and path it
 * comes from, its type, key, version and build, checksum, class, machine name, icon and wizard
 * tab, plus an untyped Tag. Every property is a plain get/set over its own field with no
 * validation, so each stays null until it is assigned. Scanners finds entries by ID, and
 * AdapterManifest lists them as "Adapter" elements. When XmlSerializer reads a manifest, it
 * creates each entry through the public parameterless constructor and then fills the public
 * read-write properties.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization ;
using System.ComponentModel;
using System.Windows.Forms ;

using SydeVel.MetaModel;
using SydeVel.MetadataRepository;
using SydeVel.Security;

namespace SydeVel.ScanEngine
{
    [ClassInterface(ClassInterfaceType.AutoDual), Guid("15C5ABFD-69A7-4b81-9A21-EA97EFF7E78F")]
    public class Scanner : IScanner, IRepository<Scanner>
    {
        private string _Name;
        private string _ID;
        private string _Assembly;
        private string _AssemblyPath;
        private string _Description;
        private string _ScannerType;
        private string _Key;
        private string _Version;
        private string _EngineBuild;
        private string _ProgId;
        private string _CheckSum;
        private string _Class;
        private string _MachineName;
        private string _ScannerIcon ;
        private string _WizardTab ;
        private object _Tag;

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to rebuild Scanner entries
        /// from a manifest.
        /// </summary>
        public Scanner()
        {
        }

        #region IScanner Members

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// The Scanners string indexer compares this value exactly, with case counted. If two
        /// scanners share an ID, that lookup only ever returns the first one.
        /// </summary>
        public string ID
        {
            get { return _ID ; }
            set { _ID = value; }
        }

        public string Assembly
        {
            get { return _Assembly; }
            set { _Assembly = value; }
        }

        public string AssemblyPath
        {
            get { return _AssemblyPath; }
            set { _AssemblyPath = value; }
        }

        #endregion
        #region IScanner Members

        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        public string ScannerType
        {
            get { return _ScannerType; }
            set { _ScannerType = value; }
        }

        #endregion
        #region IScanner Members


        public string Version
        {
            get { return _Version; }
            set { _Version = value; }
        }

        public string EngineBuild
        {
            get { return _EngineBuild; }
            set { _EngineBuild = value; }
        }

        public string ProgId
        {
            get { return _ProgId; }
            set { _ProgId = value; }
        }

        public string CheckSum
        {
            get { return _CheckSum; }
            set { _CheckSum = value; }
        }

        public string Class
        {
            get { return _Class; }
            set { _Class = value; }
        }

        public string MachineName
        {
            get { return _MachineName; }
            set { _MachineName = value; }
        }

        public string ScannerIcon
        {
            get { return _ScannerIcon; }
            set { _ScannerIcon = value; }
        }
        public string WizardTab
        {
            get { return _WizardTab; }
            set { _WizardTab = value; }
        }

        /// <summary>
        /// Tag is typed object and carries any value alongside the scanner; no code in this class
        /// reads it.
        /// </summary>
        public object Tag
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

        #endregion
    }
}
