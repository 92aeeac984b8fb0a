/*
 * Sets the product key on LicenseChecker, runs its check and reads back the running mode.
 * CurrentKey has to be set before CheckLicenses each time. In evaluation mode, RunLicenseChecker
 * also reads the expiry date from the registry.
 */
using System;

using ILClassicWrapper;

using SydeVel.ApplicationFramework;
using SydeVel.Licensing;


namespace CallaRia
{
    public static class LicenseVersionChecker
    {
        public static void RunLicenseChecker()
        {
            //Defaults to the ith.data file
            LicenseChecker.CurrentKey = Configuration.Settings.ProductKey;

            LicenseChecker.CheckLicenses();

            switch (LicenseChecker.CurrentRunningMode)
            {
                case (LicenseChecker.RunningMode.Evaluation):
                    // Convert.ToDateTime throws on an unparseable value. TimeSpan.Days truncates,
                    // so 2.9 days left gives 2, and the result turns negative after expiry.
                    DateTime expiryDate = Convert.ToDateTime(WindowsRegistry.GetInternalSetting("IL30", "Expiry", "Expiry Date"));
                    TimeSpan ts = expiryDate - DateTime.Now;
                    int remainingDays = ts.Days;
                    break;
                case (LicenseChecker.RunningMode.Expired):
                case (LicenseChecker.RunningMode.NotRegistered):
                    break;
            }
        }

        public static LicenseChecker.RunningMode GetLicenseStatus()
        {
            //Defaults to the ith.data file
            LicenseChecker.CurrentKey = Configuration.Settings.ProductKey;

            LicenseChecker.CheckLicenses();

            return LicenseChecker.CurrentRunningMode;
        }
       
    }
}
