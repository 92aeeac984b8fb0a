namespace CallaRia
{
    /// <summary>
    /// Stand-in for the COM+ application setup of the server's classic components. There is no COM+
    /// catalog here, and the classic servers are managed stand-ins (stubs/Classic) loaded in the
    /// calling process, so there is nothing to register.
    /// </summary>
    internal static class COMPlus
    {
        public static void SetupComPlus()
        {
        }
    }
}
