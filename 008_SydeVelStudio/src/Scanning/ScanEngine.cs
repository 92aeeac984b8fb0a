using System.Windows.Forms;

using DevComponents.AdvTree;
using SydeVel.MetaModel;
using SydeVel.Studio.User_Controls;

namespace SydeVel.Studio.Scanning
{
    /// <summary>
    /// Choices for a scan run: ScanNow, SaveToServer or Cancel.
    /// </summary>
    public enum ScanAction
    {
        ScanNow,
        SaveToServer,
        Cancel
    }

    #region Event handlers


    #endregion Event handlers
}
