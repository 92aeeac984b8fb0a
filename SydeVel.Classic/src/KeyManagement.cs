/*
 * Wraps key and license checks in static methods, each creating a fresh KeyManagerClass,
 * CGenericRegistrationClass or CheckSumUtil.ICheckSumClass instance and returning its result
 * unchanged, so no state or call order links them.
 */
using ILScannerReg;
using LicenseUtility;

using System;





namespace SydeVel.Classic {
    public static class KeyManagement {
        public static string EncryptConnectionString(string key) {
            KeyManager km = new KeyManagerClass();
            return km.Encrypt1(key);
        }

        public static bool ApplicationKeyIsOk(string key) {
            CGenericRegistration r = new CGenericRegistrationClass();
            bool b = false;
            // The key and machine name are copied to locals because IsKeyOK takes them by ref;
            // anything it writes back stays here.
            string k = key;
            string e = Environment.MachineName;
            b = r.IsKeyOK(ref k, ref e);
            return b;
        }

        /// <summary>
        /// Same IsKeyOK check, but the caller supplies the second value instead of the machine
        /// name.
        /// </summary>
        public static bool IsAdapterKeyOk(string key, string appchars) {
            CGenericRegistration r = new CGenericRegistrationClass();
            string k = key;
            string a = appchars;
            return r.IsKeyOK(ref k, ref a);
        }

        public static bool ServerKeyIsOk() {
            KeyManager km = new KeyManagerClass();
            return km.IsServerKeyOk();
        }

        public static bool IsServerOS() {
            CheckSumUtil.ICheckSum cs = new CheckSumUtil.ICheckSumClass();
            return cs.IsServerOS();
        }
    }
}
