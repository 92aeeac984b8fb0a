/*
 * Has the same three members and signatures as IScannerBase, but without the COM interface
 * attributes.
 */
namespace SydeVel.ScanEngine
{
    public interface IScannerBase2
    {
        bool GetUserParams(ref object[] UserParams);

        int ScanMetadata(ref object[] ScannerArgs);

        
        bool SetUserParams(ref object[] UserParams);
    }
}
