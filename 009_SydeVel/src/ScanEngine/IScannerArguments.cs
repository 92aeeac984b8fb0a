/*
 * Lets a scanner expose its ScannerArguments through a get/set property.
 */
namespace SydeVel.ScanEngine
{
    public interface IScannerArguments
    {
        ScannerArguments ScanArgs { get; set; }
    }

}
