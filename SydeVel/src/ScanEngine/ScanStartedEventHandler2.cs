/*
 * Handler signature for a started scan; it takes no arguments and returns nothing.
 */
namespace SydeVel.ScanEngine
{
    public delegate void ScanStartedEventHandler2();
}
