using System.Windows.Forms;

using DevComponents.AdvTree;
using SydeVel.Engine;
using SydeVel.MetaModel;
using SydeVel.Studio.EntityForms;
using SydeVel.Studio.Forms;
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

    /// <summary>
    /// Callback signature raised when a scan finishes; it carries no arguments.
    /// </summary>
    public delegate void _ScanFinished();

    #endregion Event handlers
}
