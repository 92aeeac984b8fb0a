/*
 * Dispatch-only COM interface for scanners. Its parameters pass by ref as object arrays, so an
 * implementation may replace the caller's array.
 */
using System;
using System.Runtime.InteropServices;

namespace SydeVel.ScanEngine
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("7035D6F6-5B1D-40ad-8D0B-6CC84697FAA7")]
    public interface IScannerBase
    {
        bool GetUserParams(ref object[] UserParams);

        int ScanMetadata(ref object[] ScannerArgs);

        
        bool SetUserParams(ref object[] UserParams);
    }
}
