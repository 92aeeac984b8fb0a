using System.Windows.Forms;

using DevComponents.AdvTree;
using SydeVel.MetaModel;
using SydeVel.Studio.User_Controls;

namespace SydeVel.Studio.Scanning
{
    /// <summary>
    /// Choices for a scan run: ScanNow, SaveToServer or Cancel. Start (AdapterInvocation) and
    /// ConfigureAndRun (CatalogSettings) are the callers' names for ScanNow.
    /// </summary>
    public enum ScanAction
    {
        ScanNow,
        SaveToServer,
        Cancel,
        Start = ScanNow,
        ConfigureAndRun = ScanNow
    }

    #region Event handlers


    #endregion Event handlers
}
