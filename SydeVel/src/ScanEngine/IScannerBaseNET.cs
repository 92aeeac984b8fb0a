/*
 * Typed form of the scanner calls: arguments travel as ScannerArguments, and events are handed
 * over through SetScanEvents.
 */
namespace SydeVel.ScanEngine
{
    public interface IScannerBaseNet
    {
        void SetScanEvents(ScanEvents scanEvents);
        bool GetUserParams(ref ScannerArguments userParams);
        bool SetUserParams(ref ScannerArguments userParams);
        int ScanMetadata(ref ScannerArguments scanArgs);
    }
}
