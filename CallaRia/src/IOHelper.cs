/*
 * Prepares a web site's folder on disk. clearFolder empties a folder recursively. CopyPortalFiles
 * makes sure the folder exists, unpacks an archive into it and then calls MakePortalConfigFiles.
 * MakePortalConfigFiles reads the connection string from the registry through a new
 * InstallationHelper, encrypts it, and writes site.ini and a licence file next to the unpacked
 * content. Callers clear the folder before calling CopyPortalFiles, because
 * ZipFile.ExtractToDirectory throws an IOException when a file it would write already exists.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

using SydeVel.ApplicationFramework;


namespace CallaRia
{
    /// <summary>
    /// This class provides assists with performing file/folder related tasks.
    /// </summary>
    public static class IOHelper
    {
        /// <summary>
        /// Deletes all sub-folders and files from the folder specified in <paramref name="FolderName"/>
        /// </summary>
        /// <param name="FolderName">The full path of the folder to be cleared</param>
        public static void clearFolder(string FolderName)
        {
            // Only the contents are removed; the folder named by FolderName is itself kept, so a
            // site can be redeployed into the same path.
            DirectoryInfo dir = new DirectoryInfo(FolderName);

            // A missing folder is a no-op rather than an error, so a first deployment to a new
            // path gets past the clearing step.
            if (!dir.Exists)
            {
                return;
            }

            // Files go first and subfolders are emptied by recursion before each is deleted,
            // because DirectoryInfo.Delete() without the recursive flag throws on a non-empty
            // folder. Any exception, such as a locked or read-only file, propagates and stops the
            // clearing partway.
            foreach (FileInfo fi in dir.GetFiles())
            {
                fi.Delete();
            }

            foreach (DirectoryInfo di in dir.GetDirectories())
            {
                clearFolder(di.FullName);
                // By this point the recursive call has emptied di, so the non-recursive Delete
                // succeeds.
                di.Delete();
            }

        }

        /// <summary>
        /// Writes site.ini and the licence file into path, overwriting any existing copies. The
        /// encrypted connection string and its parsed parts both come from the same decrypted
        /// registry value.
        /// </summary>
        public static void MakePortalConfigFiles(string path)
        {

            //Get OLEDB connection string for the SydeVel Configuration Database
            string connectString = new InstallationHelper().GetOLEDBConnectStringFromRegistry();

            // The licence utility is made directly, as Registration makes it: there is no COM
            // registration to look its CLSID up in under Mono.
            ILClassicWrapper.LicenseUtility libLicenseUtility1 = new ILClassicWrapper.LicenseUtility();

            // Only this encrypted form is stored in the file. The plain string is still needed
            // below, to pull out the provider, server, catalog and login.
            string encryptedConnectString = libLicenseUtility1.DES_Encrypt(connectString);

            string key = Configuration.Settings.PortalKey;
           
            //Extract Provider, Catalog and Login 
            string provider = Configuration.GetDbProvider(connectString);
            // These values are written in clear under their own keys; the password is not among
            // the parts extracted.
            string catalog = Configuration.GetDbName(connectString);
            string login = Configuration.GetLogin(connectString);
            string serverName = Configuration.GetServerName(connectString);

            // Each line has the form "[NAME] = value". The fixed lines are joined with "\r\n",
            // while the connection lines end in Environment.NewLine, which is also "\r\n" on
            // Windows. Every parsed value is trimmed before it is inserted.
            string siteIniContent = "[SUBJECT_AREA_HANDLER] = Default" +
                                    "\r\n[BUSINESS_METADATA_HANDLER] = Default" +
                                    "\r\n[CUSTOM_RESULTS_HANDLER] = False" +
                                    "\r\n[Show_Card_View] = 1" +
                                    "\r\n[LOCAL_ID] = 1033" +
                                    "\r\n[SEARCH_APPLIANCE_CONNECTSTRING] =" +
                                    "\r\n[MAX_RESULTS_PER_CATEGORY] = 20" +
                                    "\r\n[MAX_RESULTS_PER_PAGE_WARNING] = 100" +
                                    "\r\n[MAX_RESULTS_ADVANCED_SEARCH] = 100" +
                                    "\r\n[PORTAL_RESULTS_HANDLER] = Default" +
                                    "\r\n[NULL_VALUE_INDICATOR] = deleted" +
                                    "\r\n[SEARCH_TEMPLATE] = Default" +
                                    "\r\n[TEMPLATES_LANGUAGE_EXTENSION] = .asp" +
                                    "\r\n[SEARCH_KEYWORD_ON] = 1" +
                                    "\r\n[SEARCH_DOCUMENTS_ON] = 1" +
                                    "\r\n[SEARCH_BUSINESS_RULES_ON] = 1" +
                                    "\r\n[SEARCH_BUSINESS_TERMS_ON] = 1" +
                                    "\r\n[SEARCH_IMPACT_ON] = 1" +
                                    "\r\n[SEARCH_BUSINESS_SEARCH_ON] = 1" +
                                    "\r\n[SEARCH_GUID] = 1" +
                                    "\r\n[SEARCH_ID] = 1" +
                                    "\r\n[LINEAGE_MAX_LEVELS] =" +
                                    "\r\n[LINEAGE_ETL_OBJECTS] = " +
                                    "\r\n[LINEAGE_SEMANTICS_OBJECTS] =" +
                                    "\r\n[SHOW_REPORTS_OBJECT_TYPES] = 0" +
                                    "\r\n[BUSINESS_OBJECT_TYPES] = 8,9,34,35,36,37,38,39,40" +
                                    "\r\n[SITE_CONNECTION_STRING] = " + encryptedConnectString.Trim() + System.Environment.NewLine +
                                    "[CONNECTION_PROVIDER] = " + provider.Trim() + System.Environment.NewLine +
                                    "[CONNECTION_DATASOURCE] = " + serverName.Trim() + System.Environment.NewLine +
                                    "[CONNECTION_CATALOG] = " + catalog.Trim() + System.Environment.NewLine +
                                    "[CONNECTION_LOGIN] = " + login.Trim() + System.Environment.NewLine +
                                    "[NOTIFICATION_USE_ASP_EMAIL] = " +
                                    "\r\n[NOTIFICATION_MAIL_HOST] = " +
                                    "\r\n[NOTIFICATION_MAIL_PORT] = " +
                                    "\r\n[NOTIFICATION_MAIL_FROM] = " +
                                    "\r\n[NOTIFICATION_MAIL_USERNAME] = " +
                                    "\r\n[NOTIFICATION_MAIL_PWD] = " +
                                    "\r\n[NOTIFICATION_MAIL_RECIPIENTS_LIST] = " +
                                    "\r\n[NOTIFICATION_CONTRIBUTOR_MAIL_RECIPIENTS_LIST] = " +
                                    "\r\n[SEARCH_WEB_SVC] = " +
                                    "\r\n[SEARCH_WEB_SVC_DESCRIPTION] = " +
                                    "\r\n[SEARCH_WEB_SVC_ON] = 0" +
                                    "\r\n[CONTRIBUTOR_TEMPLATE] = Default";



            //Config the site.ini file
            FileStream objFs = File.Create(System.IO.Path.Combine(path, "site.ini"));
            // File.Create truncates an existing site.ini. StreamWriter writes UTF-8 without a
            // byte-order mark by default.
            StreamWriter objSwr = new StreamWriter(objFs);
            objSwr.Write(siteIniContent);
            objSwr.Flush();
            // Closing the writer also closes objFs, so the handle is freed before the stream
            // variable is reused for the licence file.
            objSwr.Close();

            //Write the new license to file
            objFs = File.Create(System.IO.Path.Combine(path, "SYDEVEL.lic"));
            objSwr = new StreamWriter(objFs);
            // WriteLine leaves a trailing newline after the key.
            objSwr.WriteLine(key);
            objSwr.Flush();
            objSwr.Close();




        }

        /// <summary>
        /// Runs after CopyFiles has cleared the folder, which keeps extraction from colliding with
        /// leftover files.
        /// </summary>
        public static void CopyPortalFiles(string sitePhysicalPath)
        {
            if (!System.IO.Directory.Exists(sitePhysicalPath))
            {
                System.IO.Directory.CreateDirectory(sitePhysicalPath);
            }            

            // The archive path is relative, so it resolves against the process's current working
            // directory rather than the executable's folder.
            System.IO.Compression.ZipFile.ExtractToDirectory(@"Portal\\Portal.cab", sitePhysicalPath);
          
            
            // The config files are written after extraction, so they replace any same-named files
            // the archive may have placed there.
            MakePortalConfigFiles(sitePhysicalPath);
        }

      



    }
}
