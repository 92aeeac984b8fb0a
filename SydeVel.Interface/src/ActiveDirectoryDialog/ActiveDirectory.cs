using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SydeVel.Interface.ActiveDirectoryDialog
{
    #region Public Enums

    /// <summary>
    /// Specifies the LDAP/Active Directory locations the object picker can select from.
    /// </summary>
    [Flags]
    public enum Locations
    {
        /// <summary>
        /// Bit flags; combine with bitwise OR. All is 127, the union of the seven single-bit
        /// values.
        /// </summary>
        None = 0,
        LocalComputer = 1,
        JoinedDomain = 2,
        EnterpriseDomain = 4,
        GlobalCatalog = 8,
        ExternalDomain = 16,
        Workgroup = 32,
        UserEntered = 64,
        All = 127,
        /// <summary>
        /// No location chosen: the picker uses its own default.
        /// </summary>
        Default = None
    }

    /// <summary>
    /// Specifies the LDAP/Active directory object depictured by the object picker.
    /// </summary>
    [Flags]
    public enum ObjectTypes
    {
        /// <summary>
        /// Bit flags; All is 127, the union of the seven single-bit values. User and SecurityGroups
        /// are other names of Users and Groups (the picker's groups are security groups).
        /// </summary>
        None = 0,
        Users = 1,
        Groups = 2,
        Computers = 4,
        Contacts = 8,
        BuiltInGroups = 16,
        WellKnownPrincipals = 32,
        DistributionGroups = 64,
        All = 127,
        /// <summary>
        /// No type chosen: the picker uses its own default.
        /// </summary>
        Default = None,
        User = Users,
        SecurityGroups = Groups
    }

    #endregion

    #region Structs

    /// <summary>
    /// Field order and sizes must match the native layout, since Sequential marshals the fields in
    /// declaration order.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    internal struct DSOP_SCOPE_INIT_INFO
    {
        /// <summary>
        /// Must be set to the marshalled size of this struct before it is passed to native code.
        /// </summary>
        public UInt32 cbSize;
        public UInt32 flType;
        public UInt32 flScope;

        // The DSOP_FILTER_FLAGS structure for the win2k scope, if one was provided.
        [MarshalAs(UnmanagedType.Struct)]
        public DSOP_FILTER_FLAGS FilterFlags;
        // This variable should be defined as the following:
        //     PDSOP_FILTER_FLAGS pFilterFlags;
        // But PInvoke cannot handle a native structure inside a structure.

        // The DC to bind to if the scope type is not win2k.
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pwzDcName;

        // The path name for the container to which the scope applies if the scope type 
        // is not win2k.
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pwzADsPath;

        // If an error occurred when evaluating the scope, this member is the error 
        // value. Otherwise the member is set to S_OK.
        public UInt32 hr;
    }

    /// <summary>
    /// The string members are marshalled as wide-character pointers, matching the native Unicode
    /// layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    internal struct DS_SELECTION
    {
        // The canonical name for the object which is typically the same as the 
        // distinguished name without the leading container and domain path information for
        // example, CN=ExampleObj rather than CN=ExampleObj, CN=Users, DC=Microsoft, DC=Com
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pwzName;

        // The distinguished name or full path for the DS object returned by object picker. 
        // The difference between this member and the pwzName member is that this version 
        // always contains the full path while pwzName typically contains only the
        // canonical name.  For example, a given object may have a pwzName of 
        // CN=ExampleObj rather than CN=ExampleObj, CN=Users, DC=Microsoft, DC=Com.
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pwzADsPath;

        // The object class of the selected object.
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pwzClass;

        // The user principal name, if there was one, of the selected object.  Not all 
        // selected objects have user principal names. The user principal name is typically 
        // of the form UserName@DomainName.
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pwzUPN;

        // A pointer to an ADs object variant type, ADSVAR. This member contains the 
        // attributes that were requested in the DSOP_INIT_INFO pAttributesNames member; 
        // NULL if no attributes were requested. The format of this structure can be found 
        // in adsvar.h.

        public IntPtr pvarFetchedAttributes;

        // The scope type of a DS object picker selection, which is exactly one of the 
        // DSOP_SCOPE_TYPE enumeration constants.
        public UInt32 flScopeType;
    }

    #endregion

    #region COM Interfaces
    /// <summary>
    /// Values are single bits so they can be stored in FORMATETC.dwAspect.
    /// </summary>
    internal enum DVASPECT
    {
        DVASPECT_CONTENT = 1,
        DVASPECT_THUMBNAIL = 2,
        DVASPECT_ICON = 4,
        DVASPECT_DOCPRINT = 8
    }

    /// <summary>
    /// Method order must match the native vtable exactly; reordering or removing a member breaks
    /// every call after it.
    /// </summary>
    [ComImport(), InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
    Guid("0000010e-0000-0000-C000-000000000046")]
    internal interface IDataObject
    {

        /// <summary>
        /// PreserveSig returns the HRESULT instead of raising an exception, so callers must check
        /// it.
        /// </summary>
        [PreserveSig()]
        int GetData(ref FORMATETC pFormatEtc, ref STGMEDIUM b);

        /// <summary>
        /// Without PreserveSig a failing HRESULT from this method surfaces as an exception.
        /// </summary>
        void GetDataHere(ref FORMATETC pFormatEtc, ref STGMEDIUM b);
        [PreserveSig()]
        int QueryGetData(IntPtr a);
        [PreserveSig()]
        int GetCanonicalFormatEtc(IntPtr a, IntPtr b);
        [PreserveSig()]
        int SetData(IntPtr a, IntPtr b, int c);
        [PreserveSig()]
        int EnumFormatEtc(UInt32 a, IntPtr b);
        [PreserveSig()]
        int DAdvise(IntPtr a, UInt32 b, IntPtr c, ref UInt32 d);
        [PreserveSig()]
        int DUnadvise(UInt32 a);
        [PreserveSig()]
        int EnumDAdvise(IntPtr a);
    }

    /// <summary>
    /// Field layout mirrors the native FORMATETC used to request data from IDataObject.
    /// </summary>
    internal struct FORMATETC
    {
        public Int32 cfFormat;
        public IntPtr ptd;
        public UInt32 dwAspect;
        public Int32 lindex;
        public UInt32 tymed;
    }
    #endregion

    #region Unmanaged Structs

    /// <summary>
    /// The GUID identifies the native object picker interface; its two methods must stay in this
    /// order.
    /// </summary>
    [ComImport(), Guid("0C87E64E-3B7A-11D2-B9E0-00C04FD8DBF7"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDsObjectPicker
    {
        [PreserveSig()]
        int Initialize(ref DSOP_INIT_INFO pInitInfo);

        /// <summary>
        /// Takes the owner window handle; the returned data object holds the selection, read
        /// through GetData.
        /// </summary>
        [PreserveSig()]
        int InvokeDialog(IntPtr HWND, out IDataObject lpDataObject);
    }

    /// <summary>
    /// pUnkForRelease is marshalled as an object; the caller owns hGlobal and must release the
    /// medium after use.
    /// </summary>
    internal struct STGMEDIUM
    {
        public uint tymed;
        public IntPtr hGlobal;
        public object pUnkForRelease;
    }

    #endregion
}
