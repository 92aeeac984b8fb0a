using System;

namespace SydeVel.Interface.ActiveDirectoryDialog
{
    /// <summary>
    /// One object chosen in the DirectoryObjectPickerDialog: the fields of a DS_SELECTION.
    /// </summary>
    public class DirectoryObject
    {
        private string _Name;
        private string _Path;
        private string _SchemaClassName;
        private string _Upn;

        public DirectoryObject(string Name, string Path, string SchemaClassName, string Upn)
        {
            _Name = Name;
            _Path = Path;
            _SchemaClassName = SchemaClassName;
            _Upn = Upn;
        }

        /// <summary>
        /// The object's name (for a local account, the user name).
        /// </summary>
        public string Name
        {
            get { return _Name; }
        }

        /// <summary>
        /// The full ADs path, e.g. WinNT://MACHINE/user.
        /// </summary>
        public string Path
        {
            get { return _Path; }
        }

        /// <summary>
        /// The object class, e.g. user.
        /// </summary>
        public string SchemaClassName
        {
            get { return _SchemaClassName; }
        }

        /// <summary>
        /// The user principal name (user@domain); empty for an object that has none, as local
        /// accounts.
        /// </summary>
        public string Upn
        {
            get { return _Upn; }
        }
    }
}
