using SydeVel.ApplicationFramework;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.IO;
using SydeVel.MetaModel;
namespace SydeVel.Utilities
{
    /// <summary>
    /// Loads a native DLL into this process, so it only works when the DLL matches the process
    /// bitness.
    /// </summary>
    class COM
    {
        // signature of the delegate for the exported function DllRegisterServer and DllUnregisterServer
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate UInt32 DllRegUnRegAPI();

        // LoadLibrary
        [DllImport("Kernel32.dll", EntryPoint = "LoadLibrary", CallingConvention = CallingConvention.StdCall)]
        static extern IntPtr LoadLibrary([MarshalAs(UnmanagedType.LPStr)]string strLibraryName);
        // FreeLibrary
        [DllImport("Kernel32.dll", EntryPoint = "FreeLibrary", CallingConvention = CallingConvention.StdCall)]
        static extern int FreeLibrary(IntPtr hModule);
        // GetProcAddress
        [DllImport("Kernel32.dll", EntryPoint = "GetProcAddress", CallingConvention = CallingConvention.StdCall)]
        static extern IntPtr GetProcAddress(IntPtr hModule, [MarshalAs(UnmanagedType.LPStr)]string lpProcName);

        // function to call DllRegisterServer or DllUnregisterServer exported by the dll
        public static bool Register32bitDll(string Path, bool register=true)
        {
            bool returnValue = false; // assume failure
            // Load library
            IntPtr hLibrary = LoadLibrary(Path);
            // A zero handle means the load failed; the method reports false without a message.
            if (hLibrary != IntPtr.Zero)
            {
                // get address for the exported function
                IntPtr procptr = IntPtr.Zero;
                if (register == true)
                    procptr = GetProcAddress(hLibrary, "DllRegisterServer"); //register
                else
                    procptr = GetProcAddress(hLibrary, "DllUnregisterServer"); // unregister
                // A missing export returns early, before FreeLibrary, so the library stays loaded.
                if (procptr != IntPtr.Zero)
                {
                    // marshal to delegate
                    DllRegUnRegAPI mydll = (DllRegUnRegAPI)Marshal.GetDelegateForFunctionPointer(procptr, typeof(DllRegUnRegAPI));
                    // invoke the function
                    UInt32 res = mydll();
                    // all done Check value returned to see if success
                    if (res == 0) // 0 means succcess else failure
                    {
                        // Both branches set true; a zero result counts as success for register and
                        // unregister alike.
                        if (register == true)
                            returnValue = true;
                        else
                            returnValue = true;
                    }
                    else
                    {
                        returnValue = false;
                    }
                }
                else
                {
                    // could not get the procedure
                    System.Console.WriteLine("Unable to get required API from DLL.");
                    return false; // just return from here
                }
            }
            else
            {
                // failed to load the dll
                return false;
            }
            // unload the dll
            FreeLibrary(hLibrary);
            // Clearing the handle after freeing keeps it from being reused.
            hLibrary = IntPtr.Zero;
            return returnValue;
        }
    }

    //Comparer that sorts by the value of a named property, optionally in reverse order.
    [ComVisible(false)]
    public class GeneralComparer : IComparer
    {
        /// <summary>
        /// When set, the operands are swapped before comparing, which inverts the order.
        /// </summary>
        private bool _Reverse;
        /// <summary>
        /// With the default empty name no property is found, so the objects themselves are
        /// compared.
        /// </summary>
        private string _IndexProperty = "";

        public GeneralComparer()
        {
        }

        public GeneralComparer(bool reverse, string sortPropertyName)
        {
            _IndexProperty = sortPropertyName;
            _Reverse = reverse;
        }

        int IComparer.Compare(object a, object b)
        {
            int result = 0;
            // The property is looked up on a's type only and then read from b, so both must share
            // a type that has it.
            PropertyInfo propX = a.GetType().GetProperty(_IndexProperty);

            //If we are doing reflection on other properties, reflect, otherwise do it to ourselves
            object varX = null;
            if (propX == null)
                varX = a;
            else
                varX = propX.GetValue(a, null);
            // A null value on a sorts after anything, even when b is also null, so this pair is
            // not symmetric.
            if (varX == null)
                return 1;
            a = varX;
            //If we are doing reflection on other properties, reflect, otherwise do it to ourselves
            object varY = null;
            if (propX == null)
                varY = b;
            else
                varY = propX.GetValue(b, null);
            if (varY == null)
                return -1;
            b = varY;
            //Treat nulls as being greater when sorting to ensure they all stay together
            if (a == null && b != null)
                return 1;
            if (a != null && b == null)
                return -1;
            if (a == null && b == null)
                return 0;

            // Dispatch uses b's runtime type; if a has a different type, the unboxing casts below
            // throw.
            string type = b.GetType().ToString();
            object objTemp;

            if (_Reverse)
            {
                objTemp = b;
                b = a;
                a = objTemp;
            }

            switch (type)
            {
                case "System.Int32":
                    result = ((int)a).CompareTo((int)b);
                    break;
                case "System.Double":
                    result = ((double)a).CompareTo((double)b);
                    break;
                case "System.Single":
                    result = ((float)a).CompareTo((float)b);
                    break;
                case "System.Int64":
                    result = ((Int64)a).CompareTo((Int64)b);
                    break;
                case "System.DateTime":
                    result = ((DateTime)a).CompareTo((DateTime)b);
                    break;
                default:
                    // Unlisted types compare by ToString using the culture-sensitive string order,
                    // so numbers of other types sort as text, for example "10" before "9".
                    result = a.ToString().CompareTo(b.ToString());
                    break;
            }
            return result;
        }
    }
    public class CustomPropertyOrdinalityComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            // Reference equality short-circuits before any cast; null sorts first here, the
            // opposite of GeneralComparer.
            if (x == y) return 0;
            if (x == null) return -1;
            if (y == null) return 1;

            // Non-CustomProperty arguments throw an invalid cast exception.
            CustomProperty p1 = (CustomProperty)x;
            CustomProperty p2 = (CustomProperty)y; 

            if (p1.Ordinal < p2.Ordinal) return -1;
            else if (p1.Ordinal == p2.Ordinal) { return 0; }
            else if (p1.Ordinal > p2.Ordinal) return 1;
            else return -1;
        }
    }
}
