using System.Runtime.InteropServices;

namespace SydeVel.DataAccess
{
    public enum DataProvider
    {
        Oracle = 0,
        SqlServer = 1,
        OleDb = 2,
        Odbc = 3,
    }

    /// <summary>
    /// Hidden from COM clients even when the assembly exposes its types to COM.
    /// </summary>
    [ComVisible(false)]
    public enum OleDbConnectionOwnership
    {
        Internal = 0,   // OleDbConnectionHolder created and holds this instance
        External = 1    // OleDbConnectionHolder passed by query to GetObjects()
    }
}
