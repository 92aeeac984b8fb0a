using System;
using System.Windows.Forms;
using SydeVel.ApplicationFramework;
using SydeVel.Licensing;
using SydeVel.MetaModel;

namespace CallaRia
{
    /// <summary>
    /// The server installer window: the licence state and keys, the repository the registry names
    /// and its version, and the portal site's provisioning. The repository and site parts open only
    /// in a mode the product runs in (Evaluation or Registered).
    /// </summary>
    public partial class Form1 : Form
    {
        private const string Caption = "SydeVel Server Installer";
        // The pool ProvisionSite runs every site in, under the service account.
        private const string SiteAppPool = "SydeVel";

        private InstallationHelper mInstaller = new InstallationHelper();

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            ShowLicenseStatus();
            ShowRepositoryConnection();
            ShowSite();
        }

        #region Licence

        private void ShowLicenseStatus()
        {
            LicenseChecker.RunningMode mode = LicenseVersionChecker.GetLicenseStatus();
            labelLicenseStatus.Text = "Licence status: " + mode;
            bool runs = mode == LicenseChecker.RunningMode.Evaluation || mode == LicenseChecker.RunningMode.Registered;
            groupBoxRepository.Enabled = runs;
            groupBoxSite.Enabled = runs;
        }

        private void buttonEvaluate_Click(object sender, EventArgs e)
        {
            Registration.Evaluate();
            ShowLicenseStatus();
        }

        private void buttonStudioKey_Click(object sender, EventArgs e)
        {
            KeyResult(Registration.ActivateStudioKey(textBoxStudioKey.Text.Trim()), "Studio");
        }

        private void buttonServerKey_Click(object sender, EventArgs e)
        {
            KeyResult(Registration.AtivateServerKey(textBoxServerKey.Text.Trim()), "Server");
        }

        private void buttonPortalKey_Click(object sender, EventArgs e)
        {
            KeyResult(Registration.ActivatePortalLicense(textBoxPortalKey.Text.Trim()), "Portal");
        }

        private void KeyResult(bool accepted, string product)
        {
            if (accepted)
                MessageBox.Show(this, "The " + product + " key is activated.", Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show(this, "The " + product + " key is not valid.", Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            ShowLicenseStatus();
        }

        #endregion

        #region Repository

        private string ShowRepositoryConnection()
        {
            string connect = mInstaller.GetOLEDBConnectStringFromRegistry();
            labelConnection.Text = connect.Length > 0
                ? "Repository: " + Configuration.GetServerName(connect) + " / " + Configuration.GetDbName(connect)
                : "Repository: none set (set the default connection with the Connection Manager)";
            return connect;
        }

        private void buttonCheckRepository_Click(object sender, EventArgs e)
        {
            string connect = ShowRepositoryConnection();
            string required = Properties.Settings.Default.RepositoryVersion;
            buttonUpgrade.Enabled = false;

            if (!mInstaller.TestConnection(connect))
            {
                labelRepositoryVersion.Text = "The repository cannot be reached.";
                return;
            }

            try
            {
                VersionInfo info = new DBQueryEngine().GetRepositoryVersionInfo(connect);
                if (info == null)
                {
                    labelRepositoryVersion.Text = "The repository holds no version; this server needs " + required + ".";
                    buttonUpgrade.Enabled = true;
                    return;
                }
                bool current = info.RepositoryVersion == required;
                labelRepositoryVersion.Text = "Repository version " + info.RepositoryVersion + " build " + info.RepositoryBuild
                    + (current ? ": current." : "; this server needs " + required + ".");
                buttonUpgrade.Enabled = !current;
            }
            catch (Exception ex)
            {
                labelRepositoryVersion.Text = "No SydeVel repository at this connection: " + ex.Message;
            }
        }

        private void buttonUpgrade_Click(object sender, EventArgs e)
        {
            DBInstaller.UpgradeRepository();
        }

        private void buttonDeployRepository_Click(object sender, EventArgs e)
        {
            try
            {
                DBInstaller.DeployNewRepository();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "SydeVel Server Deployment", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #endregion

        #region Portal site

        /// <summary>An existing site of this name: its path, port and service account.</summary>
        private void ShowSite()
        {
            string siteName = textBoxSiteName.Text.Trim();
            string path = mInstaller.GetPhysicalSitePath(siteName);
            if (path.Length == 0)
            {
                labelSiteStatus.Text = "No site " + siteName + " yet.";
                return;
            }
            textBoxSitePath.Text = path;
            textBoxUserName.Text = mInstaller.GetApplicationPoolExecutionAccount(SiteAppPool);
            textBoxPassword.Text = mInstaller.GetApplicationPoolExecutionAccountPassword(SiteAppPool);
            labelSiteStatus.Text = "Site " + siteName + " is at " + path + ", port " + mInstaller.GetSitePort(siteName) + ".";
        }

        private void textBoxSiteName_Leave(object sender, EventArgs e)
        {
            ShowSite();
        }

        private void buttonProvision_Click(object sender, EventArgs e)
        {
            string userName = textBoxUserName.Text.Trim();
            if (!mInstaller.ValidateUser(userName, textBoxPassword.Text))
            {
                labelSiteStatus.Text = "The service account " + userName + " could not be validated.";
                return;
            }

            if (new InstallationHelper().ProvisionSite(textBoxSiteName.Text.Trim(), textBoxSitePath.Text.Trim(), userName, textBoxPassword.Text, this))
                ShowSite();
            else
                labelSiteStatus.Text = "The site was not provisioned.";
        }

        #endregion
    }
}
