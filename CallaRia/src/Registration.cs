/*
 * Stores the app's licence keys. Evaluation mode writes a fixed product key and a "demo" registry
 * marker, then asks LicenseUtility for a server key and a portal key and activates both. Studio
 * activation validates a supplied product key, saves it to Settings and the registry, and then
 * runs the same server and portal activation. Each key reaches Settings and SaveConfig only after
 * it passes its check.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Xml.XPath;
using SydeVel.Licensing;

namespace CallaRia
{
    public static class Registration
    {
        public static bool Evaluate()
        {
            SydeVel.ApplicationFramework.Configuration.Settings.ProductKey = "{B9F73ED1-95CB-4DA0-8555-0821F7A0D9B5}";
            SydeVel.ApplicationFramework.WindowsRegistry.SaveSetting("SydeVel", "Config", "ProductKey", "demo");
            SydeVel.ApplicationFramework.Configuration.SaveConfig();
            // Always returns true, because the result of CreateDefaultServerCALS is not checked.
            CreateDefaultServerCALS();
            return true;
        }
        public static bool CreateDefaultServerCALS()
        {
            var m = (new ILClassicWrapper.LicenseUtility());
            string sPrimary = "", sAlt = "";
            // InitServerEvalMode fills both strings through ref; they start empty, so the calls
            // below get empty keys if it leaves them unset.
            m.InitServerEvalMode(ref sPrimary, ref sAlt);
            AtivateServerKey(sPrimary);
            ActivatePortalLicense(sAlt);

            return true;
        }

        public static bool AtivateServerKey(string key)
        {
            // The key reaches the registry before ServerKeyIsOk, which takes no argument, and it
            // stays there even when the check fails.
            SydeVel.ApplicationFramework.WindowsRegistry.SaveSetting("SydeVel", "Config", "ServerKey", key);
            
            bool licenseOK = SydeVel.Licensing.LicenseManager.ServerKeyIsOk();
            if (licenseOK)
            {
                SydeVel.ApplicationFramework.Configuration.Settings.ServerKey = key;
                SydeVel.ApplicationFramework.Configuration.SaveConfig();
                return true;
            }

            return false;
        }
        public static bool ActivateStudioKey(string key)
        {
            bool licenseOK = SydeVel.Licensing.LicenseManager.ApplicationKeyIsOk(key);
            if (licenseOK)
            {
                SydeVel.ApplicationFramework.Configuration.Settings.ProductKey = key;
                SydeVel.ApplicationFramework.Configuration.SaveConfig();
                SydeVel.ApplicationFramework.WindowsRegistry.SaveSetting("SydeVel", "Config", "ProductKey", key);
                // After a valid product key, this runs the same server and portal activation as
                // evaluation mode.
                CreateDefaultServerCALS();
                return true;
            }

            return false;
        }
        public static bool ActivatePortalLicense(string key)
        {
            try
            {
                var m = (new ILClassicWrapper.LicenseUtility());
                string s = m.DES_Decrypt(key);
                if (!string.IsNullOrEmpty(s))
                {
                    // The decrypted text is read as ';'-separated fields with the user count
                    // second, so "x;25" gives 25 portal users. Too few fields, a non-numeric count
                    // or one above Int16's range throws, and the catch returns false with nothing
                    // saved.
                    string[] arr = s.Split(';');
                    string sUsers = arr[1];
                    SydeVel.ApplicationFramework.Configuration.Settings.PortalKey = key;
                    SydeVel.ApplicationFramework.Configuration.Settings.PortalUsers = Convert.ToInt16(sUsers);
                    SydeVel.ApplicationFramework.Configuration.SaveConfig();
                    return true;
                }
                    
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
