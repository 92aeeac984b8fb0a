/*
 * Handler signature for a finished scan; it receives the job's completion status.
 */
namespace SydeVel.ScanEngine
{
    public delegate void ScanFinishedEventHandler2(ScanControl.ScanJobCompletionStatus Status);
}
