// Stand-in for System.DirectoryServices.AccountManagement (the Windows account store), which Mono
// does not ship. A Machine context checks this machine's local accounts: the password is hashed by
// the system's crypt(3) with the account's /etc/shadow entry as salt and compared with that entry
// (reading /etc/shadow needs root). There is no domain here: a Domain context cannot be made.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace System.DirectoryServices.AccountManagement
{
    public enum ContextType { Machine, Domain }

    public class PrincipalContext : IDisposable
    {
        public PrincipalContext(ContextType contextType) : this(contextType, null) { }

        public PrincipalContext(ContextType contextType, string name)
        {
            if (contextType != ContextType.Machine)
                throw new InvalidOperationException("The domain " + name + " could not be contacted: there is no domain here.");
        }

        public bool ValidateCredentials(string userName, string password)
        {
            foreach (string line in File.ReadAllLines("/etc/shadow"))
            {
                string[] fields = line.Split(':');
                if (fields.Length < 2 || fields[0] != userName)
                    continue;
                string hash = fields[1];
                // A locked account or one without a password ('!', '*', empty) takes no password.
                if (hash.Length == 0 || hash[0] == '!' || hash[0] == '*')
                    return false;
                IntPtr result = crypt(password, hash);
                return result != IntPtr.Zero && Marshal.PtrToStringAnsi(result) == hash;
            }
            return false;
        }

        public void Dispose() { }

        [DllImport("libcrypt.so.1")]
        static extern IntPtr crypt(string key, string salt);
    }
}
