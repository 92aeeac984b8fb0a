/*
 * Scanner contract exposed to COM as a dispatch interface, so late-bound clients call its three
 * methods, each taking an object array by reference, by name.
 */
using System;
using System.Runtime.InteropServices;

namespace SydeVel.ScanEngine
{
    [Guid("7035D6F6-5B1D-40ad-8D0B-6CC84697FAA7"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IScannerBase
    {
        
        bool GetUserParams(ref Object[] UserParams);

        int ScanMetadata(ref Object[] ScannerArgs);

        bool SetUserParams(ref Object[] UserParams);

        
    }
}
