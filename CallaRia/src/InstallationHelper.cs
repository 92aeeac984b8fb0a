/*
 * Deploys the site to IIS on the local machine through Microsoft.Web.Administration and reports
 * progress in a frmProgress window. ProvisionSite stores the site name and derived paths in fields
 * and then runs four steps in a fixed order: CopyFiles, COM+ setup, CreateAppPools and
 * MakeSiteAndVirtualDirs. CopyFiles and MakeSiteAndVirtualDirs read those fields, so they depend
 * on ProvisionSite having set them first. The first exception ends the chain, is shown to the
 * user, and makes ProvisionSite return false. The query helpers return an empty string on any
 * failure, and ValidateUser checks credentials against the local machine first and then against
 * the computer's domain.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SydeVel.ApplicationFramework;
using System.DirectoryServices.AccountManagement;
using System.DirectoryServices.ActiveDirectory;

namespace CallaRia
{
    //assumes functions in this library are running on the server being configured
    internal class InstallationHelper
    {
        private Form mSender;

        #region Configuration Functions
        /// <summary>
        /// Runs on the UI thread, so Application.DoEvents after each progress update lets the
        /// window repaint between the long blocking steps. Returns true only when all four steps
        /// finish.
        /// </summary>
        public bool ProvisionSite(string siteName, string sitePhysicalPath, string userName, string password, Form sender)
        {
            try
            {
                // The window is shown modeless and owned by sender, and the caller's form stays
                // responsive only through DoEvents.
                progress.Show(sender);
                System.Windows.Forms.Application.DoEvents();
                mSender = sender;

                // Im10-15921
                mSiteName = siteName;
                // The sub-application folders are fixed subfolders of the site path, for example
                // C:\Site gives C:\Site\vLineage and C:\Site\QuavoDexWS.
                mSitePhysicalPath = sitePhysicalPath;
                mVLineagePath = sitePhysicalPath + "\\vLineage";
                mWebServicePath = sitePhysicalPath + "\\QuavoDexWS";

                //Copy portal files
                progress.progressBarFirst.Value = 10;
                progress.progressBarSecond.Value = 15;
                progress.textBoxProgressDetails.Text += "Preparing directories..." + System.Environment.NewLine;
                System.Windows.Forms.Application.DoEvents();
                // Removes any existing site with this name and clears the folder before unpacking,
                // so the later Sites.Add and archive extraction do not collide with earlier
                // content.
                CopyFiles(siteName);

                //Setup COM+ Components
                progress.progressBarFirst.Value = 30;
                progress.progressBarSecond.Value = 35;
                progress.textBoxProgressDetails.Text += "Configuring components..." + System.Environment.NewLine;
                System.Windows.Forms.Application.DoEvents();
                COMPlus.SetupComPlus();

                //Create IIS Application Pools
                progress.progressBarFirst.Value = 40;
                progress.progressBarSecond.Value = 45;
                progress.textBoxProgressDetails.Text += "Configuring application pools..." + System.Environment.NewLine;
                System.Windows.Forms.Application.DoEvents();
                // The pools are created before the site, so the pool names assigned in
                // MakeSiteAndVirtualDirs refer to pools that were just recreated.
                CreateAppPools(userName, password);


                //Create IIS Directory        
                progress.progressBarFirst.Value = 60;
                progress.progressBarSecond.Value = 65;
                progress.textBoxProgressDetails.Text += "Configuring web site and applications..." + System.Environment.NewLine;
                System.Windows.Forms.Application.DoEvents();
                MakeSiteAndVirtualDirs(userName, password);



                //Display a complete notification
                progress.progressBarFirst.Value = 100;
                progress.progressBarSecond.Value = 100;
                progress.textBoxProgressDetails.Text += "Deployment Successful!" + System.Environment.NewLine;
                System.Windows.Forms.Application.DoEvents();

                return true;
            }
            catch (Exception ex)
            {
                // Steps that already completed are not undone; a failure in
                // MakeSiteAndVirtualDirs, for example, leaves the files and pools in place. Both
                // bars are still set to 100, and the log records the message followed by the
                // failure line.
                MessageBox.Show(sender, ex.Message, "SydeVel Server Deployment", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                progress.progressBarFirst.Value = 100;
                progress.progressBarSecond.Value = 100;
                progress.textBoxProgressDetails.Text += ex.Message + System.Environment.NewLine;
                progress.textBoxProgressDetails.Text += "Deployment Un-Successful!" + System.Environment.NewLine;

                return false;
            }
        }

        private string PortalKey = Configuration.Settings.PortalKey;
        /// <summary>
        /// These fixed pool names are deleted and recreated on every deployment by CreateAppPools.
        /// </summary>
        private string mSiteAppPool = "SydeVel";
        private string mLineageAppPool = "SydeVelLineage";
        private string mWebServiceAppPool = "SydeVelWebSvc";
        private string mSiteName = string.Empty;
        private string mSitePhysicalPath = string.Empty;
        private string mVLineagePath = string.Empty;
        private string mWebServicePath = string.Empty;
        /// <summary>
        /// Every InstallationHelper instance builds its own window, including the one
        /// MakePortalConfigFiles creates to read the registry; only ProvisionSite shows it.
        /// </summary>
        frmProgress progress = new frmProgress();

        private void MakeSiteAndVirtualDirs(string userName, string password)
        {
            // All changes below are held in this ServerManager and applied together by the single
            // CommitChanges at the end.
            Microsoft.Web.Administration.ServerManager serverManager = new Microsoft.Web.Administration.ServerManager();

            progress.textBoxProgressDetails.Text += "Creating and configuring " + mSiteName + " website..." + Environment.NewLine;
            // Creates an HTTP binding on port 8080 for all addresses. This would fail if the name
            // were still registered, which is why CopyFiles removes an existing site first.
            Microsoft.Web.Administration.Site site = serverManager.Sites.Add(mSiteName, mSitePhysicalPath, 8080);
            site.ApplicationDefaults.ApplicationPoolName = mSiteAppPool;

            Microsoft.Web.Administration.Configuration config = serverManager.GetApplicationHostConfiguration();
            // The classic ASP section is edited at the location path mSiteName to allow parent
            // paths, send script errors to the browser and keep session state on.
            Microsoft.Web.Administration.ConfigurationSection appPoolsSection = config.GetSection("system.webServer/asp", mSiteName);
            appPoolsSection["enableParentPaths"] = true;
            appPoolsSection["scriptErrorSentToBrowser"] = true;

            Microsoft.Web.Administration.ConfigurationElement sessionElement = appPoolsSection.GetChildElement("session");
            sessionElement["allowSessionState"] = true;

            site.ServerAutoStart = true;
            site.VirtualDirectoryDefaults.UserName = userName;
            site.VirtualDirectoryDefaults.Password = password;

            progress.textBoxProgressDetails.Text += "Creating and configuring lineage application..." + Environment.NewLine;
            // The two applications map to the subfolders set in ProvisionSite; with C:\Site, for
            // example, /VLineage points to C:\Site\vLineage.
            Microsoft.Web.Administration.Application vlineageApplication = site.Applications.Add("/VLineage", mVLineagePath);
            vlineageApplication.ApplicationPoolName = mLineageAppPool;

            progress.textBoxProgressDetails.Text += "Creating and configuring QuavoDexWS web service application..." + Environment.NewLine;
            Microsoft.Web.Administration.Application webServiceApplication = site.Applications.Add("/QuavoDexWS", mWebServicePath);
            webServiceApplication.ApplicationPoolName = mLineageAppPool;

            serverManager.CommitChanges();
        }

        /// <summary>
        /// GetPhysicalSitePath returns an empty string when the site is missing, so a non-empty
        /// path means a site with this name is registered. Both branches clear the folder; only the
        /// existing-site branch also removes the IIS site. Always returns true, and any failure
        /// surfaces as an exception.
        /// </summary>
        private bool CopyFiles(string siteName)
        {
            if (GetPhysicalSitePath(siteName).Length > 0)
            {
                //Remove the site and clear its physical folder
                RemoveSiteByName(mSiteName);
                IOHelper.clearFolder(mSitePhysicalPath);
            }
            else
            {
                //Clear site physical folder
                IOHelper.clearFolder(mSitePhysicalPath);
            }

            progress.progressBarFirst.Value = 20;
            progress.progressBarSecond.Value = 25;
            progress.textBoxProgressDetails.Text += "Copying files..." + Environment.NewLine;
            IOHelper.CopyPortalFiles(mSitePhysicalPath);

            return true;
        }

        /// <summary>
        /// Uses its own ServerManager and commits straight away, so the removal is saved before
        /// MakeSiteAndVirtualDirs opens a fresh manager.
        /// </summary>
        public void RemoveSiteByName(string siteName)
        {
            Microsoft.Web.Administration.ServerManager serverManager = new Microsoft.Web.Administration.ServerManager();

            Microsoft.Web.Administration.Site site = serverManager.Sites[siteName];
            serverManager.Sites.Remove(site);

            serverManager.CommitChanges();
        }

        /// <summary>
        /// Deletes and recreates the three pools, saving after each one. The site pool has no
        /// managed runtime (empty version) and uses the Classic pipeline. The other two run v4.0 in
        /// Integrated mode and load the user profile. All three run 32-bit on 64-bit Windows as the
        /// given account. Always returns true.
        /// </summary>
        public bool CreateAppPools(string username, string password)
        {
            Microsoft.Web.Administration.ServerManager serverManager = new Microsoft.Web.Administration.ServerManager();
            RemoveApplicationPoolIfExists(serverManager, mSiteAppPool);
            RemoveApplicationPoolIfExists(serverManager, mLineageAppPool);
            RemoveApplicationPoolIfExists(serverManager, mWebServiceAppPool);


            progress.textBoxProgressDetails.Text += "Creating " + mSiteAppPool + " application pool..." + Environment.NewLine;
            Microsoft.Web.Administration.ApplicationPool appPool = serverManager.ApplicationPools.Add(mSiteAppPool);
            appPool.ManagedRuntimeVersion = "";
            appPool.Enable32BitAppOnWin64 = true;
            appPool.AutoStart = true;
            appPool.ManagedPipelineMode = Microsoft.Web.Administration.ManagedPipelineMode.Classic;
            appPool.ProcessModel.IdentityType = Microsoft.Web.Administration.ProcessModelIdentityType.SpecificUser;
            appPool.ProcessModel.UserName = username;
            appPool.ProcessModel.Password = password;
            serverManager.CommitChanges();

            progress.textBoxProgressDetails.Text += "Creating " + mLineageAppPool + " application pool..." + Environment.NewLine;
            Microsoft.Web.Administration.ApplicationPool appPool2 = serverManager.ApplicationPools.Add(mLineageAppPool);
            appPool2.ManagedRuntimeVersion = "v4.0";
            appPool2.Enable32BitAppOnWin64 = true;
            appPool2.AutoStart = true;
            appPool2.ManagedPipelineMode = Microsoft.Web.Administration.ManagedPipelineMode.Integrated;
            appPool2.ProcessModel.IdentityType = Microsoft.Web.Administration.ProcessModelIdentityType.SpecificUser;
            appPool2.Enable32BitAppOnWin64 = true;
            appPool2.ProcessModel.LoadUserProfile = true;
            appPool2.ProcessModel.UserName = username;
            appPool2.ProcessModel.Password = password;
            serverManager.CommitChanges();


            progress.textBoxProgressDetails.Text += "Creating " + mWebServiceAppPool + " application pool..." + Environment.NewLine;
            Microsoft.Web.Administration.ApplicationPool appPool3 = serverManager.ApplicationPools.Add(mWebServiceAppPool);
            appPool3.ManagedRuntimeVersion = "v4.0";
            appPool3.Enable32BitAppOnWin64 = true;
            appPool3.AutoStart = true;
            appPool3.ManagedPipelineMode = Microsoft.Web.Administration.ManagedPipelineMode.Integrated;
            appPool3.ProcessModel.IdentityType = Microsoft.Web.Administration.ProcessModelIdentityType.SpecificUser;
            appPool3.Enable32BitAppOnWin64 = true;
            appPool3.ProcessModel.LoadUserProfile = true;
            appPool3.ProcessModel.UserName = username;
            appPool3.ProcessModel.Password = password;
            serverManager.CommitChanges();

            try
            {
                // This attribute is set on the pool defaults by name. When the server's
                // configuration schema does not accept it, the exception is logged and deployment
                // goes on.
                serverManager.ApplicationPoolDefaults.ProcessModel.SetAttributeValue("setProfileEnvironment", true);
                serverManager.CommitChanges();
                progress.textBoxProgressDetails.Text += "ProcessModel.setProfileEnvironment configured." + Environment.NewLine;
            }
            catch (Exception)
            {
                progress.textBoxProgressDetails.Text += "ProcessModel setting setProfileEnvironment skipped." + Environment.NewLine;
                //No mapping column for setProfileEnvironment found 
            }

            return true;
        }



        /// <summary>
        /// keyValues holds alternating attribute names and expected values. For example, ("name",
        /// "X") matches the first element with this tag whose name attribute equals "X", ignoring
        /// case. A missing attribute compares as null, and the method returns null when nothing
        /// matches.
        /// </summary>
        private static Microsoft.Web.Administration.ConfigurationElement FindElement(Microsoft.Web.Administration.ConfigurationElementCollection collection, string elementTagName, params string[] keyValues)
        {
            foreach (Microsoft.Web.Administration.ConfigurationElement element in collection)
            {
                if (string.Equals(element.ElementTagName, elementTagName, StringComparison.OrdinalIgnoreCase))
                {
                    bool matches = true;

                    // This steps by two and reads keyValues[i + 1], so keyValues needs an even
                    // length.
                    for (int i = 0; i < keyValues.Length; i += 2)
                    {
                        object o = element.GetAttributeValue(keyValues[i]);
                        string value = null;

                        if (o != null)
                        {
                            value = o.ToString();
                        }

                        if (!string.Equals(value, keyValues[i + 1], StringComparison.OrdinalIgnoreCase))
                        {
                            matches = false;
                            break;
                        }
                    }
                    if (matches)
                    {
                        return element;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Compares names case-sensitively and commits even when nothing was removed.
        /// </summary>
        private void RemoveApplicationPoolIfExists(Microsoft.Web.Administration.ServerManager serverManager, string poolName)
        {
            Microsoft.Web.Administration.ApplicationPoolCollection pools = serverManager.ApplicationPools;

            //Ignore the default Application Pool
            for (int i = 1; i < pools.Count; i++)
            {

                if (pools[i].Name == poolName)
                {
                    serverManager.ApplicationPools.Remove(pools[i]);
                }

            }

            serverManager.CommitChanges();
        }

        #endregion

        #region Health Indicator and Validator Functions

        /// <summary>
        /// A missing site, root application or root virtual directory makes this chain throw, and
        /// the catch turns that into an empty string; CopyFiles relies on this to test whether the
        /// site exists.
        /// </summary>
        public string GetPhysicalSitePath(string siteName)
        {
            try
            {
                Microsoft.Web.Administration.ServerManager serverManager = new Microsoft.Web.Administration.ServerManager();

                string sitePath = serverManager.Sites[siteName].Applications["/"].VirtualDirectories["/"].PhysicalPath;

                // Im10-15921
                return sitePath;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public string GetSitePort(string siteName)
        {
            try
            {
                Microsoft.Web.Administration.ServerManager serverManager = new Microsoft.Web.Administration.ServerManager();


                string portNumber = string.Empty;

                // Only the first binding's port is returned. A site with no bindings gives an
                // empty string, and a missing site throws inside the try, which also gives an
                // empty string.
                foreach (Microsoft.Web.Administration.Binding bind in serverManager.Sites[siteName].Bindings)
                {
                    portNumber = Convert.ToString(bind.EndPoint.Port);
                    break;
                }


                return portNumber;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns an empty string for an unknown pool or when IIS configuration cannot be read.
        /// </summary>
        public string GetApplicationPoolExecutionAccount(string appPoolName)
        {
            try
            {
                Microsoft.Web.Administration.ServerManager serverManager = new Microsoft.Web.Administration.ServerManager();

                string userName = serverManager.ApplicationPools[appPoolName].ProcessModel.UserName;

                return userName;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Like GetApplicationPoolExecutionAccount, a failure here gives an empty string.
        /// </summary>
        public string GetApplicationPoolExecutionAccountPassword(string appPoolName)
        {
            try
            {
                Microsoft.Web.Administration.ServerManager serverManager = new Microsoft.Web.Administration.ServerManager();

                string password = serverManager.ApplicationPools[appPoolName].ProcessModel.Password;

                return password;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        #endregion

        /// <summary>
        /// Gets the configuration database connection string from the Registry
        /// </summary>
        /// <returns>OLEDB connection string</returns>
        public string GetOLEDBConnectStringFromRegistry()
        {
            // The stored value is encrypted and is decrypted with Decrypt1. MakePortalConfigFiles
            // then re-encrypts the plain result with DES_Encrypt for site.ini.
            string encrypted = WindowsRegistry.GetSetting("ConnectString");

            ILClassicWrapper.LicenseUtility libLicenseUtility1 = new ILClassicWrapper.LicenseUtility();

            string decrypted = libLicenseUtility1.Decrypt1(encrypted);

            return decrypted;
        }

        /// <summary>
        /// Tests an OLEDB connection string
        /// </summary>
        /// <param name="oledbConnectString"></param>
        /// <returns></returns>
        public bool TestConnection(string oledbConnectString)
        {
            return Configuration.TestConnectionString(oledbConnectString);
        }

        /// <summary>
        /// Empty input returns false without contacting any store. Local machine accounts are
        /// checked first, then the computer's domain. On a machine that is not in a domain,
        /// Domain.GetComputerDomain throws for credentials that failed locally, so the user sees a
        /// message box and gets false.
        /// </summary>
        public bool ValidateUser(string userName, string pwd)
        {
            try
            {
                if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(pwd))
                {
                    return false;
                }

                PrincipalContext addsContext = new PrincipalContext(ContextType.Machine);
                bool isValid = addsContext.ValidateCredentials(userName, pwd);
                if (isValid)
                {
                    return true;
                }

                using (PrincipalContext domainContext = new PrincipalContext(ContextType.Domain, Domain.GetComputerDomain().Name))
                {
                    isValid = domainContext.ValidateCredentials(userName, pwd);
                }

                return isValid;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "Make sure you specify a valid account for the services", "SydeVel Configuration", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
        }


    }
}
