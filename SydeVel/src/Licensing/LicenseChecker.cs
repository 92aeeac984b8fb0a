/*
 * Works out once how the application is licensed: CheckLicenses reads the product key from the
 * configured settings and leaves the key and the resulting RunningMode in two static fields for
 * other code to read.
 */
using System.Windows.Forms;
using static SydeVel.ApplicationFramework.Configuration;

namespace SydeVel.Licensing
{
    public static class LicenseChecker
    {
        #region Enumerations

        ///<summary>
        ///This enum is used to get the current mode for the application.  
        ///What mode does the application run? as Evaluation or Enabled Mode
        ///</summary>
        public enum RunningMode
        {
            /// <summary>
            /// CheckLicenses sets only the first four of these values.
            /// </summary>
            Evaluation, Expired, Registered, NotRegistered,
            RegisteredServer, UnRegisteredServer
        }

        public static string CurrentKey;

        /// <summary>
        /// Until CheckLicenses runs, this holds the enum default, Evaluation.
        /// </summary>
        public static RunningMode CurrentRunningMode;

        #endregion

        public static void CheckLicenses()
        {

            CurrentKey = Settings.ProductKey;

            bool isRegOk = false;
            bool escapeOk = true;

            // This one fixed key takes the trial path, where a true result from
            // LicenseManager.Escape means the trial has run out; any other key is valid only if
            // KeyManagement accepts it.
            if (CurrentKey == "{B9F73ED1-95CB-4DA0-8555-0821F7A0D9B5}")
            {
                CurrentRunningMode = RunningMode.Evaluation;
                isRegOk = true;
                escapeOk = LicenseManager.Escape();
                if (escapeOk)
                {
                    CurrentRunningMode = RunningMode.Expired;
                }
            }
            else
            {
                if (LicenseManager.ApplicationKeyIsOk(CurrentKey))
                {
                    isRegOk = true;
                    CurrentRunningMode = RunningMode.Registered;
                }
                if (!isRegOk)
                {
                    CurrentRunningMode = RunningMode.NotRegistered;
                }
            }
        }
    }
}
