using System.Linq;
using Microsoft.Win32;
using System;

namespace CallaRia
{
    public static class RegistryHelper
    {
        public static String SearchRegistry(String dllName)
        {
            var registryKey = Registry.ClassesRoot.OpenSubKey(@"CLSID");
            var existingSubKeys = registryKey.GetSubKeyNames().ToList();
            foreach (var subKeyName in existingSubKeys)
            {
                // Subkeys without InProcServer32 return null and are skipped.
                var subKey = Registry.ClassesRoot.OpenSubKey("CLSID\\" + subKeyName + "\\InProcServer32");

                if (subKey != null)
                {
                    var keyName = String.Empty;
                    var existingValues = subKey.GetValueNames().ToList();
                    foreach (var existingValue in existingValues)
                    {
                        if (!string.IsNullOrEmpty(existingValue))
                        {
                            keyName = existingValue;
                        }
                    }
                    // keyName stays empty when only the default value exists, so GetValue reads
                    // the default entry; with several named values, the last non-empty name wins.
                    var value = Convert.ToString(subKey.GetValue(keyName));

                    // Suffix match, case-sensitive, so "x.dll" also matches "fox.dll"; the first
                    // CLSID in enumeration order wins.
                    if (value.EndsWith(dllName))
                    {
                        var path = value;
                        return path;
                    }
                }
            }

            // Null means no registered in-process server ends with dllName.
            return null;
        }
    }

}
