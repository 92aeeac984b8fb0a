// Stand-in for the classic COM servers that the suite news up (ILScannerReg, LicenseUtility,
// CheckSumUtil, ILMetaEngine's IMetaDataQuery and ILClassicWrapper). There is no COM here: these
// managed classes carry only the members the code calls. Every key or licence check refuses.
// The repository connection settings live where the ConnectionManager writes them
// (WindowsRegistry.SaveSetting): HKLM SOFTWARE\SydeVel\Repository; the others under the current
// user's "VB and VBA Program Settings".
using System;
using System.Text;
using Microsoft.Win32;

namespace ClassicServers {
    internal static class ClassicSettings {
        const string Root = "Software\\VB and VBA Program Settings\\";

        static RegistryKey Hive(string section) { return section == "Repository" ? Registry.LocalMachine : Registry.CurrentUser; }
        static string Path(string app, string section) { return (section == "Repository" ? "SOFTWARE\\" : Root) + app + "\\" + section; }

        public static string Get(string app, string section, string key) {
            using (RegistryKey k = Hive(section).OpenSubKey(Path(app, section))) {
                return k == null ? string.Empty : Convert.ToString(k.GetValue(key, string.Empty));
            }
        }

        public static void Save(string app, string section, string key, string value) {
            using (RegistryKey k = Hive(section).CreateSubKey(Path(app, section))) {
                k.SetValue(key, value ?? string.Empty);
            }
        }

        // The classic servers' reversible cipher for connection strings: each byte is mixed with a
        // rolling key and the result written as hex.
        static byte Mix(int i) { return (byte)((i * 31 + 0x5A) & 0xFF); }

        public static string Encrypt(string plain) {
            byte[] b = Encoding.UTF8.GetBytes(plain ?? string.Empty);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < b.Length; i++) sb.Append(((byte)(b[i] ^ Mix(i))).ToString("X2"));
            return sb.ToString();
        }

        public static string Decrypt(string hex) {
            if (string.IsNullOrEmpty(hex)) return string.Empty;
            byte[] b = new byte[hex.Length / 2];
            for (int i = 0; i < b.Length; i++) b[i] = (byte)(Convert.ToByte(hex.Substring(i * 2, 2), 16) ^ Mix(i));
            return Encoding.UTF8.GetString(b);
        }
    }
}

namespace ILScannerReg {
    public interface CGenericRegistration {
        bool IsKeyOK(ref string key, ref string appchars);
    }

    /// <summary>No key is valid without the classic registration server.</summary>
    public class CGenericRegistrationClass : CGenericRegistration {
        public bool IsKeyOK(ref string key, ref string appchars) { return false; }
    }

    public interface ClassicRegistry {
        void SaveConnectionSettings(ref string connectString, ref string provider, ref string dataSource, ref string login, ref string catalog);
        void SaveUnEncryptedConnectionSettings(ref string connectString, ref string provider, ref string dataSource, ref string login, ref string catalog);
        void Expiry();
    }

    public class ClassicRegistryClass : ClassicRegistry {
        public void SaveConnectionSettings(ref string connectString, ref string provider, ref string dataSource, ref string login, ref string catalog) {
            ClassicServers.ClassicSettings.Save("SydeVel", "Repository", "ConnectString", connectString);
            ClassicServers.ClassicSettings.Save("SydeVel", "Repository", "Provider", provider);
            ClassicServers.ClassicSettings.Save("SydeVel", "Repository", "DataSource", dataSource);
            ClassicServers.ClassicSettings.Save("SydeVel", "Repository", "Login", login);
            ClassicServers.ClassicSettings.Save("SydeVel", "Repository", "Catalog", catalog);
        }

        public void SaveUnEncryptedConnectionSettings(ref string connectString, ref string provider, ref string dataSource, ref string login, ref string catalog) {
            string encrypted = ClassicServers.ClassicSettings.Encrypt(connectString);
            SaveConnectionSettings(ref encrypted, ref provider, ref dataSource, ref login, ref catalog);
        }

        /// <summary>Ends the evaluation: latches the Used Date the evaluation check reads.</summary>
        public void Expiry() {
            ClassicServers.ClassicSettings.Save("IL30", "Expiry", "Used Date", "True");
        }
    }
}

namespace LicenseUtility {
    public interface KeyManager {
        string Encrypt1(string value);
        string Decrypt1(string value);
        bool IsServerKeyOk();
    }

    public class KeyManagerClass : KeyManager {
        public string Encrypt1(string value) { return ClassicServers.ClassicSettings.Encrypt(value); }
        public string Decrypt1(string value) { return ClassicServers.ClassicSettings.Decrypt(value); }
        /// <summary>No server key is valid without the classic licence server.</summary>
        public bool IsServerKeyOk() { return false; }
    }
}

namespace ILClassicWrapper {
    [System.Runtime.InteropServices.Guid("E50ACE86-2DB2-488B-AE30-A28262B1D195")]
    public class LicenseUtility : global::LicenseUtility.KeyManagerClass {
        /// <summary>The server and portal evaluation keys come from the classic licence server: none are made here.</summary>
        public void InitServerEvalMode(ref string primaryKey, ref string alternateKey) {
            primaryKey = string.Empty;
            alternateKey = string.Empty;
        }

        public string DES_Encrypt(string value) { return ClassicServers.ClassicSettings.Encrypt(value); }

        /// <summary>Decodes a portal licence key: no key decodes without the classic licence server.</summary>
        public string DES_Decrypt(string value) { return string.Empty; }
    }
}

namespace CheckSumUtil {
    public interface ICheckSum {
        bool IsServerOS();
    }

    public class ICheckSumClass : ICheckSum {
        public bool IsServerOS() { return false; }
    }
}

namespace ILMetaEngine {
    /// <summary>The classic metadata engine's query object: only the connection lookup is served.</summary>
    public class IMetaDataQueryClass {
        public string GetReposConnectString() {
            return ClassicServers.ClassicSettings.Decrypt(ClassicServers.ClassicSettings.Get("SydeVel", "Repository", "ConnectString"));
        }

        public bool SetMetadataSource(string MetadataSource, string Provider, string MetadataSourceDescription, string MetadataSourceComments, ref string CurrentTime, ref bool HasPackages) {
            throw new NotSupportedException("The classic metadata engine is not available.");
        }

        public bool SetMetadataCatalog(string MetadataSource, string MetadataCatalog, string Provider, string MetadataCatalogDescription, string MetadataCatalogComments, ref string ProviderString, ref string CurrentTime, ref bool rescan, ref bool recursive, ref int objecttype) {
            throw new NotSupportedException("The classic metadata engine is not available.");
        }
    }
}
