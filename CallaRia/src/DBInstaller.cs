/*
 * Handles repository setup from the installer user interface through message boxes. The upgrade
 * path only tells the user to upgrade with external scripts and reports failure. The deploy path
 * starts a separate executable once the user confirms.
 */
using System;
using System.Security.Principal;
using System.Windows.Forms;
using Microsoft.Web.Administration;
using SqlOLEDBHelper = SydeVel.DataAccess.SqlOLEDBHelper;

namespace CallaRia
{
    public static class DBInstaller
    {
        #region Methods
        public static bool UpgradeRepository()
        {
            MessageBox.Show("Before you can upgrade/install the portal, please upgrade the repostiory to the current version using the scripts available from SydeVel for your version of the product!", "SydeVel Server Installer", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Always false, so callers never get success from this path.
            return false;
        }

        public static void DeployNewRepository()
        {
            try
            {
                if (MessageBox.Show("You are about to deploy a fresh new repository. Once completed you may configure the connection to your newly created repository! Are you sure you wish to proceed?", "SydeVel Server Deployment", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // Runs only when the user picks OK; Cancel returns without doing anything.
                    System.Diagnostics.Process.Start("BrareRo.exe");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
    }
}
