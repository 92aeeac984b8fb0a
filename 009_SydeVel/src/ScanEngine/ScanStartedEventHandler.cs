/*
 * Parameterless delegate that signals that a scan has started.
 */
using SydeVel.Notifications;

namespace SydeVel.ScanEngine
{
    public delegate void ScanStartedEventHandler();
}
