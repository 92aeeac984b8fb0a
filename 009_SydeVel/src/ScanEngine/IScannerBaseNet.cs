/*
 * Typed scanner contract. Arguments pass by ref as ScannerArguments, and events go through a
 * ScanEvents object supplied via SetScanEvents.
 */
namespace SydeVel.ScanEngine
{
    public interface IScannerBaseNet
    {
        void SetScanEvents( ScanEvents scanEvents );
        bool GetUserParams(ref ScannerArguments userParams);
        bool SetUserParams(ref ScannerArguments userParams);
        int ScanMetadata(ref ScannerArguments scanArgs);
    }
}
