/*
 * Writes connection settings and runs the expiry step through ClassicRegistry, with each static
 * method creating its own ClassicRegistryClass instance, so nothing is shared between calls.
 */
using ILScannerReg;








namespace SydeVel.Classic {
    public static class Registry {
        public static bool SaveEncryptedConnectionToRegistry(string encryptedConnectstring, string provider, string datasource, string login, string catalog) {
            ClassicRegistry r = new ClassicRegistryClass();
            string ec = encryptedConnectstring;
            string p = provider;
            string d = datasource;
            string l = login;
            string c = catalog;
            // Values written back through these ref locals are discarded, and true is returned
            // whenever the call completes without throwing.
            r.SaveConnectionSettings(ref ec, ref p, ref d, ref l, ref c);
            return true;
        }

        public static bool SaveAndEncryptConnectionToRegistry(string Connectstring, string provider, string datasource, string login, string catalog) {
            ClassicRegistry r = new ClassicRegistryClass();
            string c = Connectstring;
            string p = provider;
            string d = datasource;
            string l = login;
            string ca = catalog;
            // Here the connection string goes to SaveUnEncryptedConnectionSettings as given,
            // rather than already encrypted.
            r.SaveUnEncryptedConnectionSettings(ref c, ref p, ref d, ref l, ref ca);
            return true;
        }

        /// <summary>
        /// Calls Expiry on a new instance and reports nothing back.
        /// </summary>
        public static void expiry() {
            ClassicRegistry r = new ClassicRegistryClass();
            r.Expiry();
        }
    }
}
