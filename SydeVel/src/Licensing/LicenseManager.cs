/*
 * Forwards key and server checks to KeyManagement and keeps two trial clocks in internal registry
 * settings under "IL30" / "Expiry": Escape tracks an evaluation window and EscapeSubscription a
 * yearly subscription window. On its first call, each clock writes its start and end dates and
 * returns false. Later calls compare the current time with those dates, and once the window is
 * left a used marker is saved, so every later call returns true without reading the dates again.
 * Errors while checking are logged and give false.
 */
using System;
using System.Windows.Forms;
using ConfigurationAccess = SydeVel.ApplicationFramework.Configuration;
using SydeVel.Classic;
using KeyData= SydeVel.ApplicationFramework.Configuration;
using SydeVel.Logging;
using SydeVel.ApplicationFramework;

namespace SydeVel.Licensing
{
    public static class LicenseManager
    {
        //****************
        //LICENSING LOGIC
        //****************

        /// <summary>
        /// Encrypts the connection string using KeyManagement
        /// </summary>
        /// <param name="OLEDBConnectString">OLE DB connection string to encrypt</param>
        public static string EncryptConnectionStringToClassic(string OLEDBConnectString)
        {
            return KeyManagement.EncryptConnectionString(OLEDBConnectString);
        }


        /// <summary>
        /// Thin pass-throughs: this member and the next two return KeyManagement's answer
        /// unchanged.
        /// </summary>
        public static bool ApplicationKeyIsOk(string key)
        {
            return KeyManagement.ApplicationKeyIsOk(key);
        }
        
        public static bool ServerKeyIsOk()
        {
            return KeyManagement.ServerKeyIsOk();
        }

        public static bool IsServerOS()
        {
            return KeyManagement.IsServerOS();
        }

        /// <summary>Interface Method to match Classic Code</summary>
        public static bool Escape()
        {
            bool EvalDateIsExpired = false;
            string EvalDate = string.Empty;

            #region Evaluation
            EvalDate = WindowsRegistry.GetInternalSetting("IL30", "Expiry", "Initial Date");

            // First call: the start is stored as one day before now and the end as today's
            // midnight plus 31 days. Called at 14:00 on day 10, that gives a start of day 9 at
            // 14:00 and an end of day 41 at 00:00, and the result is false.
            if (EvalDate.Length < 1)
            {
                DateTime tempdate = DateTime.Now;
                DateTime resetCurrentDate = tempdate.AddDays(-1);
                WindowsRegistry.SaveInternalSetting("IL30", "Expiry", "Initial Date", resetCurrentDate.ToString());
                string datestring = (DateTime.Now.Date.AddDays(31).ToString());
                WindowsRegistry.SaveInternalSetting("IL30", "Expiry", "Expiry Date", datestring);
                EvalDateIsExpired = false;
            }
            else
            {
                try
                {
                    string usedDate = WindowsRegistry.GetInternalSetting("IL30", "Expiry", "Used Date");
                    // A saved used marker with any content means expiry was already recorded, so
                    // the dates are skipped and true is returned.
                    if (usedDate.Length < 1)
                    {
                        EvalDate = WindowsRegistry.GetInternalSetting("IL30", "Expiry", "Initial Date");
                        usedDate = WindowsRegistry.GetInternalSetting("IL30", "Expiry", "Expiry Date");
                        // Expired when now is past the end or earlier than the stored start, so a
                        // clock set back before the start also counts. The dates were saved with
                        // DateTime.ToString and are parsed with Convert.ToDateTime, both using the
                        // current culture; a string that no longer parses throws, is logged below
                        // and yields false.
                        if (DateTime.Now > Convert.ToDateTime(usedDate) || DateTime.Now < Convert.ToDateTime(EvalDate))
                        {
                            EvalDateIsExpired = true;
                            // Saving the marker makes the expiry permanent for later calls.
                            WindowsRegistry.SaveInternalSetting("IL30", "Expiry", "Used Date", "True");
                            WindowsRegistry.SaveInternalSetting("IL30", "Expiry", "Checksum", "C5A9CFF2-9F78-4788-8DA8-6C2BF2E2DB31");
                        }
                        else
                        { return false; }
                        return EvalDateIsExpired;
                    }
                    else
                    {
                        EvalDateIsExpired = true;
                        return EvalDateIsExpired;
                    }
                }
                catch (Exception eException)
                {
                    // Logged under the class name; the method then falls through and returns
                    // false.
                    Logger ErrLog = new Logger(typeof(LicenseManager).ToString());
                    ErrLog.WriteError(eException);
                }

            }

            return EvalDateIsExpired;

            #endregion
        }


        /// <summary>Interface Method to match Classic Code</summary>
        public static bool EscapeSubscription()
        {
            bool EvalDateIsExpired = false;
            string EvalDate = string.Empty;

            #region Evaluation
            EvalDate = WindowsRegistry.GetInternalSetting("IL30", "Expiry", "Subscription Initial Date");

            // Same clock as Escape with Subscription-prefixed values, but the start is saved as
            // now itself and the end as today's midnight plus 365 days.
            if (EvalDate.Length < 1)
            {
                WindowsRegistry.SaveInternalSetting("IL30", "Expiry", "Subscription Initial Date", DateTime.Now.ToString());

                DateTime tempdate = System.DateTime.Now;
                DateTime tempdate1 = tempdate.Date;
                string datestring = (tempdate1.AddDays(365).ToString());
                WindowsRegistry.SaveInternalSetting("IL30", "Expiry", "Subscription Expiry Date", datestring);
                EvalDateIsExpired = false;
            }
            else
            {
                try
                {
                    string usedDate = WindowsRegistry.GetInternalSetting("IL30", "Expiry", "Subscription Used Date");
                    if (usedDate.Length < 1)
                    {
                        EvalDate = WindowsRegistry.GetInternalSetting("IL30", "Expiry", "Subscription Initial Date");
                        usedDate = WindowsRegistry.GetInternalSetting("IL30", "Expiry", "Subscription Expiry Date");
                        // Same test as in Escape: past the end or before the start gives true and
                        // saves the subscription used marker.
                        if (DateTime.Now > Convert.ToDateTime(usedDate) || DateTime.Now < Convert.ToDateTime(EvalDate))
                        {
                            EvalDateIsExpired = true;
                            WindowsRegistry.SaveInternalSetting("IL30", "Expiry", "Subscription Used Date", "True");
                            WindowsRegistry.SaveInternalSetting("IL30", "Expiry", "Subscription Checksum", "15E58252-307D-4A5C-95E8-BDBE1E54F619");
                        }
                        else
                        { return false; }
                        return EvalDateIsExpired;
                    }
                    else
                    {
                        EvalDateIsExpired = true;
                        return EvalDateIsExpired;
                    }
                }
                catch (Exception eException)
                {
                    Logger ErrLog = new Logger(typeof(LicenseManager).ToString());
                    ErrLog.WriteError(eException);
                }

            }

            return EvalDateIsExpired;

            #endregion
        }



    }     
}
