/*
 * The finished-scan delegate, typed on ScanControl2's completion status instead of ScanControl's.
 */
using SydeVel.Notifications;

namespace SydeVel.ScanEngine
{
    public delegate void ScanFinishedEventHandler2(ScanControl2.ScanJobCompletionStatus Status);
}
