/*
 * Delegate that reports a finished scan job with ScanControl's completion status.
 */
using SydeVel.Notifications;

namespace SydeVel.ScanEngine
{
    public delegate void ScanFinishedEventHandler(ScanControl.ScanJobCompletionStatus Status);
}
