/*
 * Public interface with the same three by-reference object-array calls as IScannerBase, but
 * without COM attributes.
 */
using System;

namespace SydeVel.ScanEngine
{
    public interface IScannerBase2
    {

        bool GetUserParams(ref Object[] UserParams);

        int ScanMetadata(ref Object[] ScannerArgs);

        bool SetUserParams(ref Object[] UserParams);
   }
}
