using System;
using System.Runtime.InteropServices;

namespace SydeVel.Interface.ActiveDirectoryDialog
{
    /// <summary>
    /// The object picker's filter flags for up-level (Active Directory) scopes.
    /// </summary>
    internal struct DSOP_UPLEVEL_FILTER_FLAGS
    {
        public UInt32 flBothModes;
        public UInt32 flMixedModeOnly;
        public UInt32 flNativeModeOnly;
    }

    internal struct DSOP_FILTER_FLAGS
    {
        public DSOP_UPLEVEL_FILTER_FLAGS Uplevel;
        public UInt32 flDownlevel;
    }

    /// <summary>
    /// What the object picker is initialized with: the target computer, the scopes (an array of
    /// DSOP_SCOPE_INIT_INFO) and the attributes to fetch for each selection.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    internal struct DSOP_INIT_INFO
    {
        public UInt32 cbSize;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pwzTargetComputer;
        public UInt32 cDsScopeInfos;
        public IntPtr aDsScopeInfos;
        public UInt32 flOptions;
        public UInt32 cAttributesToFetch;
        public IntPtr apwzAttributeNames;
    }
}
