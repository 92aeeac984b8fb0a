/*
 * Parameterless scan-started delegate with the same signature as ScanStartedEventHandler.
 */
using SydeVel.Notifications;

namespace SydeVel.ScanEngine
{
    public delegate void ScanStartedEventHandler2();
}
