/*
 * Defines a dispatch-only COM interface for scan progress callbacks. Late-bound COM clients bind
 * to its fixed Guid and DispId values, so changing those values breaks existing clients.
 */
using System;
using System.Runtime.InteropServices;

namespace SydeVel.Notifications
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
   Guid("59F3E527-B469-4e7a-8881-61F32C24C067")] 
    public interface ICOMScanEvents
    {
        [DispId(1)]
        void ObjectCount(int nObjectRunningCount);

        [DispId(2)] 
        void ProgressPercent(int nPercent);

        [DispId(3)]
        void ResetProgress(int nMax);

        [DispId(4)]
        void ProgressMessage(string szMessage);

        [DispId(5)]
        void cRaiseError(string szMessage, int nNumber, string szSource);

    }

}
