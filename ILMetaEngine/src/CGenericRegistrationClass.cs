/*
 * Exposes a COM class with one method that checks two strings and returns a bool; all of the logic
 * runs in the COM object behind the wrapper.
 */
namespace ILMetaEngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("C25A29E5-B85E-4471-891B-AFEDBFB0378F"), TypeLibType((short) 11), ClassInterface((short) 0), ComImport]
    public class CGenericRegistrationClass : _CGenericRegistration, CGenericRegistration
    {
        /// <summary>
        /// Both strings are passed by reference as BSTRs, so the COM call may overwrite either one
        /// and the caller sees the new value.
        /// </summary>
        [DispId(0x60030001), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsKeyOK([In, Out, MarshalAs(UnmanagedType.BStr)] ref string sKey, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string sAppChars);
    }
}
