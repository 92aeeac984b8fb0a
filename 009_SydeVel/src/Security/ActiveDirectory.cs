/*
 * Impersonates a Windows account by logging it on through advapi32 LogonUser, duplicating the
 * resulting token, and impersonating a WindowsIdentity built from the copy. The returned context
 * is kept in newUser, which UnimpersonateUser later undoes, so the two calls must run in that
 * order on the same instance.
 */
using System;
using System.Security;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace SydeVel.Security
{
    class ActiveDirectory
    {

        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern bool LogonUser(
         string pszUsername,
         string pszDomain,
         string pszPassword,
         int dwLogonType,
         int dwLogonProvider,
         ref IntPtr phToken);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        public static extern bool CloseHandle(IntPtr handle);

        [DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool DuplicateToken(
            IntPtr ExistingTokenHandle,
            int SECURITY_IMPERSONATION_LEVEL,
            ref IntPtr DuplicateTokenHandle);

        public WindowsImpersonationContext newUser;

        [ComVisible(false)]
        public enum SECURITY_IMPERSONATION_LEVEL
        {
            SecurityAnonymous,
            SecurityIdentification,
            SecurityImpersonation,
            SecurityDelegation
        }

        public void UnimpersonateUser()
        {
            // Reverts the thread to the identity it had before impersonation; newUser is only set
            // once ImpersonateUser succeeds, so calling this first throws NullReferenceException.
            newUser.Undo();
        }

        public bool ImpersonateUser(string sUsername, string sDomain, string sPassword)
        {

            IntPtr tokenHandle = new IntPtr(0);
            IntPtr dupeTokenHandle = new IntPtr(0);

            tokenHandle = IntPtr.Zero;
            dupeTokenHandle = IntPtr.Zero;

            // An empty domain is replaced by the local machine name so LogonUser checks a local
            // account; a null domain is passed through unchanged.
            if (sDomain == "") sDomain = System.Environment.MachineName;

            try
            {
                string strTemp = null;
                bool returnValue = LogonUser(sUsername, sDomain, sPassword, 2, 0, ref tokenHandle);

                if (false == returnValue)
                {
                    int ret = Marshal.GetLastWin32Error();
                    strTemp = "LogonUser() failed with error code: " + ret + "\r\n";
                }
                strTemp += "Before impersonation: " + WindowsIdentity.GetCurrent().Name + "\r\n";

                // Create Duplicate Token
                bool bResult = DuplicateToken(tokenHandle, 2, ref dupeTokenHandle);

                // The duplicate is requested at level 2, which is SecurityImpersonation in the
                // enum above; on failure the logon handle is closed and false is returned.
                if (false == bResult)
                {
                    int ret = Marshal.GetLastWin32Error();
                    CloseHandle(tokenHandle);
                    strTemp = strTemp + "DuplicateToken() failed with error code: " + ret + "\r\n";
                    return false;
                }

                WindowsIdentity wi = new WindowsIdentity(dupeTokenHandle);
                // Impersonate switches the current thread to the logged-on account and returns the
                // context that Undo later uses to switch back.
                newUser = wi.Impersonate();

                strTemp = strTemp + "After impersonation: " + WindowsIdentity.GetCurrent().Name + "\r\n";
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Close the handle(s)
                if (tokenHandle != IntPtr.Zero) CloseHandle(tokenHandle);
                // Runs on every exit path; a handle still at IntPtr.Zero was never filled by the
                // API and is skipped.
                if (dupeTokenHandle != IntPtr.Zero) CloseHandle(dupeTokenHandle);
            }
        }
    }
}
