namespace SydeVel.ScanEngine
{
    // Declaire delegates for ScanStarted and ScanFinished events.
    public delegate void ScanStartedEventHandler();
    /// <summary>
    /// Raised when a scan job ends; Status carries the job's completion result.
    /// </summary>
    public delegate void ScanFinishedEventHandler(ScanControl.ScanJobCompletionStatus Status);
}
