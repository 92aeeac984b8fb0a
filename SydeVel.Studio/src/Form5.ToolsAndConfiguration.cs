using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using SydeVel.API;
using SydeVel.ApplicationFramework;
using SydeVel.Licensing;
using SydeVel.MetadataRepository;
using SydeVel.MetaModel;
using SydeVel.ScanEngine;
using SydeVel.Security;
using SydeVel.Studio.Dialogs;
using SydeVel.Studio.Scanning;
using SydeVel.Studio.Security;
using SydeVel.Studio.User_Controls;
using SydeVel.Studio.User_Controls.TreeHelpers;

namespace SydeVel.Studio
{
    /// <summary>
    /// Form5's ribbon handlers for the Tools and Configuration tabs, the Style and File menus, and
    /// the Adapters and Scan Logs panes.
    /// </summary>
    public partial class Form5
    {
        #region Tools tab

        private void buttonItemPurgeDeleted_Click(object sender, EventArgs e)
        {
            if (!SecurityChecks.CheckSecurityRolesAndPermissions(this, FeatureRolesAndPermissions.ConfigurationSettings))
                return;
            if (!MessageBoxes.AreYouSure("This operation will permanently purge all metadata that is flagged for deletion in the repository. Continue?", buttonItemPurgeDeleted.Text))
                return;

            if (REPOS == null) REPOS = new Repository();
            bool purged;
            Cursor = Cursors.WaitCursor;
            try
            {
                // The check above put the signed-in user on the thread; the purge is logged under that name.
                purged = REPOS.PurgeDeleted(Thread.CurrentPrincipal.Identity.Name);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            if (purged)
            {
                metadataNavigationTree1.Reinitialize();
                MessageBox.Show(this, "Metadata flagged for deletion has been purged from the repository.", buttonItemPurgeDeleted.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                MessageBox.Show(this, "The purge failed. See the Application Log Files for details.", buttonItemPurgeDeleted.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        internal void buttonItemReconcileObjectTypes_Click(object sender, EventArgs e)
        {
            if (!SecurityChecks.CheckSecurityRolesAndPermissions(this, FeatureRolesAndPermissions.ConfigurationSettings))
                return;
            if (!MessageBoxes.AreYouSure("This operation will purge deleted Object Types and remove hierarchies that are flagged for deletion permanently. Continue?", buttonItemReconcileObjectTypes.Text))
                return;

            if (REPOS == null) REPOS = new Repository();
            bool reconciled;
            Cursor = Cursors.WaitCursor;
            try
            {
                reconciled = REPOS.ReconcileObjectTypes(Thread.CurrentPrincipal.Identity.Name);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            if (reconciled)
            {
                metaModelDesigner1.Reinitialize();
                MessageBox.Show(this, "Deleted Object Types have been purged and the hierarchies reconciled.", buttonItemReconcileObjectTypes.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                MessageBox.Show(this, "Reconciling the Object Types failed. See the Application Log Files for details.", buttonItemReconcileObjectTypes.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Opens the SDK reference at the documentation URL of the settings (Document URL String,
        /// read-only in the Application Settings: DocumentUrlString in Config.xml).
        /// </summary>
        private void buttonItemSDKHelp_Click(object sender, EventArgs e)
        {
            string url = Configuration.Settings.ReposDocUrlString;
            if (string.IsNullOrEmpty(url))
            {
                MessageBox.Show(this, "No documentation URL is configured. Set DocumentUrlString in Config.xml.", buttonItemSDKHelp.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                Process p = new Process();
                p.StartInfo.UseShellExecute = true;
                p.StartInfo.FileName = url;
                p.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Unable to open " + url + "\r\n" + ex.Message, buttonItemSDKHelp.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void buttonItemScanRules_Click(object sender, EventArgs e)
        {
            integrationRules1.Initialize();
            dockContainerItemIntegrationRules.Visible = true;
            dockContainerItemIntegrationRules.Selected = true;
        }

        #endregion

        #region Configuration tab

        private void buttonItemRepositoryConnectionManager_Click(object sender, EventArgs e)
        {
            // Under Mono an .exe is started through the mono launcher, which takes the program's
            // folder from its path: the folder's closing backslash is turned into '/'.
            var oProcess = new Process();
            oProcess.StartInfo.FileName = "mono";
            oProcess.StartInfo.Arguments = "\"" + (Configuration.ApplicationWorkingFolder + "ConnectionManager.exe").Replace('\\', '/') + "\"";
            oProcess.Start();
        }

        /// <summary>
        /// Shows the Application Settings in the Properties pane; each change is saved to Config.xml.
        /// </summary>
        private void ButtonItemSettings_Click(object sender, EventArgs e)
        {
            if (!SecurityChecks.CheckSecurityRolesAndPermissions(this, FeatureRolesAndPermissions.ConfigurationSettings))
                return;
            metadataPropertiesEditor1.advPropertyGrid_PropertyEditor.PropertySettings.Clear();
            metadataPropertiesEditor1.Initialize(MetadataPropertiesEditor.DomainPropertyTypesToDisplay.SystemConfiguration);
            dockContainerItemProperties.Visible = true;
            dockContainerItemProperties.Selected = true;
        }

        /// <summary>
        /// File Scan Profiles: one row per profile, its file types separated by commas.
        /// </summary>
        private void buttonItemScanProfiles_Click(object sender, EventArgs e)
        {
            if (!SecurityChecks.CheckSecurityRolesAndPermissions(this, FeatureRolesAndPermissions.ConfigurationSettings))
                return;
            if (REPOS == null) REPOS = new Repository();

            DataGridView grid = new DataGridView();
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.Columns.Add("ProfileName", "Profile Name");
            grid.Columns.Add("FileTypes", "File Types (e.g. txt,doc,xml)");
            string[] names = REPOS.GetFileScanProfileNames();
            foreach (string name in names)
                grid.Rows.Add(name, string.Join(",", REPOS.GetFileScanProfileDetail(name)));

            using (Form dialog = PlainDialog("File Scan Profiles", grid, true, new Size(560, 360)))
            {
                dialog.FormClosing += (s, a) =>
                {
                    if (dialog.DialogResult != DialogResult.OK) return;
                    foreach (DataGridViewRow row in grid.Rows)
                    {
                        if (!row.IsNewRow && string.IsNullOrWhiteSpace(Convert.ToString(row.Cells[0].Value)) && !string.IsNullOrWhiteSpace(Convert.ToString(row.Cells[1].Value)))
                        {
                            MessageBox.Show(dialog, "Each profile needs a name.", dialog.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            a.Cancel = true;
                            return;
                        }
                    }
                };
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;

                List<string> kept = new List<string>();
                foreach (DataGridViewRow row in grid.Rows)
                {
                    string name = Convert.ToString(row.Cells[0].Value).Trim();
                    if (row.IsNewRow || name.Length == 0) continue;
                    REPOS.UpdateScanProfile(Convert.ToString(row.Cells[1].Value), name);
                    kept.Add(name);
                }
                foreach (string name in names)
                    if (!kept.Contains(name))
                        REPOS.RemoveScanProfile(name);
            }
        }

        private void buttonItemApplicationLogs_Click(object sender, EventArgs e)
        {
            ShowLogFolder(Configuration.Settings.ConfiguredSystemLogPath, buttonItemApplicationLogs.Text);
        }

        private void buttonItemScanLogFiles_Click(object sender, EventArgs e)
        {
            // The folder ScanControl writes its scan logs to.
            ShowLogFolder(Path.GetDirectoryName(typeof(ScanControl).Assembly.Location) + @"\ScanLogs\", buttonItemScanLogFiles.Text);
        }

        /// <summary>
        /// Opens the folder in the desktop's file manager; where there is none, lists the folder
        /// and shows the log file picked.
        /// </summary>
        private void ShowLogFolder(string folder, string title)
        {
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);
            try
            {
                Process.Start(folder);
                return;
            }
            catch (Exception)
            {
            }
            string text;
            using (OpenFileDialog browseDlg = new OpenFileDialog())
            {
                browseDlg.Title = title;
                browseDlg.InitialDirectory = Path.GetFullPath(folder);
                browseDlg.Filter = "Log files (*.log;*.txt)|*.log;*.txt|All files (*.*)|*.*";
                if (browseDlg.ShowDialog(this) != DialogResult.OK)
                    return;
                title = title + " - " + Path.GetFileName(browseDlg.FileName);
                // The loggers may still be appending to the file.
                using (StreamReader reader = new StreamReader(new FileStream(browseDlg.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                    text = reader.ReadToEnd();
            }
            TextBox view = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Font = new Font(FontFamily.GenericMonospace, 9F), Text = text };
            using (Form dialog = PlainDialog(title, view, false, new Size(800, 500)))
                dialog.ShowDialog(this);
        }

        #endregion

        #region Style menu

        /// <summary>
        /// The style items carry the style name as CommandParameter; the custom scheme item is a
        /// colour picker whose colour tints the current style.
        /// </summary>
        private void AppCommandTheme_Executed(object sender, EventArgs e)
        {
            ICommandSource source = sender as ICommandSource;
            if (source == null) return;
            if (source.CommandParameter is string)
            {
                eStyle style = (eStyle)Enum.Parse(typeof(eStyle), source.CommandParameter.ToString());
                StyleManager.ChangeStyle(style, Color.Empty);
            }
            else if (source is ColorPickerDropDown)
            {
                Color color = ((ColorPickerDropDown)source).SelectedColor;
                if (color.IsEmpty) return;
                m_ColorSelected = true;
                if (StyleManager.IsMetro(StyleManager.Style))
                    styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(Color.White, color);
                StyleManager.ChangeStyle(StyleManager.Style, color);
            }
        }

        #endregion

        #region File menu

        /// <summary>
        /// Product key registration: the key is saved only when the licence check accepts it.
        /// </summary>
        private void fileMenuRegister_Click(object sender, EventArgs e)
        {
            TextBox keyBox = new TextBox();
            string key;
            using (Form dialog = PlainDialog("Register - enter your Product Key", keyBox, true, new Size(460, 100)))
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                key = keyBox.Text.Trim();
            }
            if (!LicenseManager.ApplicationKeyIsOk(key))
            {
                MessageBox.Show(this, "The Product Key is not valid for this machine. The product was not registered.", "Register", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Configuration.Settings.ProductKey = key;
            Configuration.SaveConfig();
            WindowsRegistry.SaveSetting("SydeVel", "Config", "ProductKey", key);
            LicenseChecker.CheckLicenses();
            MessageBox.Show(this, "Thank you. The product has been registered.", "Register", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void buttonItemClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// A plain dialog around one control, with OK (and Cancel) at the bottom.
        /// </summary>
        private static Form PlainDialog(string title, Control content, bool withCancel, Size size)
        {
            Form dialog = new Form { Text = title, Size = size, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.Add(ok);
            dialog.AcceptButton = ok;
            if (withCancel)
            {
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
                buttons.Controls.Add(cancel);
                dialog.CancelButton = cancel;
            }
            content.Dock = DockStyle.Fill;
            dialog.Controls.Add(content);
            dialog.Controls.Add(buttons);
            return dialog;
        }

        #endregion

        #region Adapters pane

        private void buttonItemRegisterAdapterPackage_Click_1(object sender, EventArgs e)
        {
            if (!SecurityChecks.CheckSecurityRolesAndPermissions(this, FeatureRolesAndPermissions.ConfigurationSettings))
                return;
            OpenFileDialog browseDlg = new OpenFileDialog();
            browseDlg.Multiselect = false;
            browseDlg.Filter = "Adapter Package (*.cab)|*.cab";
            if (browseDlg.ShowDialog(this) != DialogResult.OK)
                return;

            AdapterRegistration registration = new AdapterRegistration();
            registration.AdapterRegistered += message => MessageBox.Show(this, message, "Adapter Package Registration", MessageBoxButtons.OK, MessageBoxIcon.Information);
            try
            {
                Cursor = Cursors.WaitCursor;
                registration.RegisterAdapterFromCab(browseDlg.FileName, Configuration.ApplicationWorkingFolder + "Adapters");
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Unable to Register the Adapter Package", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            buttonItemMainRefresh_Click(sender, e);
        }

        private void buttonItemRegisterCustomScanner_Click(object sender, EventArgs e)
        {
            if (!SecurityChecks.CheckSecurityRolesAndPermissions(this, FeatureRolesAndPermissions.ConfigurationSettings))
                return;
            using (CustomAdapterRegistration registration = new CustomAdapterRegistration())
                registration.ShowDialog(this);
            buttonItemMainRefresh_Click(sender, e);
        }

        private void buttonItemUnRegisterAdapter_Click(object sender, EventArgs e)
        {
            if (dataGridViewScanners.CurrentRow == null)
                return;
            Scanner adapter = dataGridViewScanners[0, dataGridViewScanners.CurrentRow.Index].Tag as Scanner;
            if (adapter == null)
                return;
            if (!SecurityChecks.CheckSecurityRolesAndPermissions(this, FeatureRolesAndPermissions.ConfigurationSettings))
                return;
            if (!MessageBoxes.AreYouSure("Un-register the adapter " + adapter.ScannerType + "?", "Un-Register Adapter"))
                return;

            if (REPOS == null) REPOS = new Repository();
            REPOS.DbManager.CreateParameters(1);
            REPOS.DbManager.AddParameters(0, "Serogate", Convert.ToInt64(adapter.ID));
            REPOS.DbManager.ExecuteNonQuery(System.Data.CommandType.Text, "DELETE FROM Scanners WHERE Serogate = ?");
            buttonItemMainRefresh_Click(sender, e);
        }

        private void toolStripMenuItem_UnRegisterScanner_Click(object sender, EventArgs e)
        {
            buttonItemUnRegisterAdapter_Click(sender, e);
        }

        /// <summary>
        /// Fills the adapters grid with the adapters registered on this machine; the Scanner goes
        /// in the first cell's Tag.
        /// </summary>
        private void buttonItemMainRefresh_Click(object sender, EventArgs e)
        {
            if (mAdaptersRepos == null) mAdaptersRepos = new AdaptersScanningRepository();
            Image icon = imageList_Scanning.Images.Count > 16 ? imageList_Scanning.Images[16] : null;

            dataGridViewScanners.Rows.Clear();
            foreach (Scanner adapter in mAdaptersRepos.GetAdapters())
            {
                int rowIndex = dataGridViewScanners.Rows.Add(icon, " " + adapter.ScannerType, adapter.Description, adapter.Version, adapter.EngineBuild);
                dataGridViewScanners[0, rowIndex].Tag = adapter;
            }
        }

        private void dataGridViewScanners_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            LaunchAdapter(e.RowIndex);
        }

        private void toolStripMenuItem_LaunchScanner_Click(object sender, EventArgs e)
        {
            // The popup menu still holds the mouse while its item's Click runs: the adapter's
            // dialog opens once the menu has closed and gone from the screen (the dialog's own
            // AppDomain does not handle this window's messages).
            if (dataGridViewScanners.CurrentRow != null)
            {
                int rowIndex = dataGridViewScanners.CurrentRow.Index;
                BeginInvoke(new Action(() => { Application.DoEvents(); LaunchAdapter(rowIndex); }));
            }
        }

        /// <summary>
        /// Runs the adapter of the row for the catalog selected in the Metadata Navigator.
        /// </summary>
        private void LaunchAdapter(int rowIndex)
        {
            if (rowIndex < 0)
                return;
            Scanner adapter = dataGridViewScanners[0, rowIndex].Tag as Scanner;
            if (adapter == null)
                return;

            DevComponents.AdvTree.Node selected = metadataNavigationTree1.NavigatorTree.SelectedNode;
            AdvTreeTagItem tag = selected == null ? null : selected.Tag as AdvTreeTagItem;
            Catalog catalog = tag == null ? null : tag.oObject as Catalog;
            if (catalog == null)
            {
                MessageBox.Show(this, "Select the Catalog to scan in the Metadata Navigator first.", "Launch Adapter", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!SecurityChecks.CheckSecurityRolesAndPermissions(this, FeatureRolesAndPermissions.LaunchAdapter, true, catalog.ID))
                return;

            ScanControl scanControl = null;
            try
            {
                scanControl = new ScanControl(catalog, adapter);
                AdapterInvocation.InvokeAdapter(scanControl, AdapterInvocationType.SetUserParams, this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message + "\r\nVerify that the scanner is properly registered!", "Unable to Load Scanner", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (scanControl != null)
                    scanControl.Dispose();
            }
            RefreshScanLogs();
            dockContainerItemScanJobHistory.Visible = true;
            dockContainerItemScanJobHistory.Selected = true;
        }

        #endregion

        #region Scan Logs pane

        /// <summary>
        /// Fills the Scan Logs pane with the scans of the repository, newest first; the
        /// ScanningHistory key goes in the Tag of the row's first cell.
        /// </summary>
        private void RefreshScanLogs()
        {
            if (REPOS == null) REPOS = new Repository();
            Image icon = imageList_Scanning.Images.Count > 16 ? imageList_Scanning.Images[16] : null;
            System.Data.DataSet scans = REPOS.DbManager.ExecuteDataSet(System.Data.CommandType.Text, "SELECT * FROM ScanningHistory ORDER BY Serogate DESC");

            dataGridViewScanHistory.Rows.Clear();
            foreach (System.Data.DataRow scan in scans.Tables[0].Rows)
            {
                int rowIndex = dataGridViewScanHistory.Rows.Add(icon, scan["ScannerType"], scan["MetadataSource"], scan["MetadataCatalog"], scan["ScanStatus"],
                    scan["ScanErrorsCount"], scan["ScanWarningsCount"], scan["ScanElapsedTime"], scan["ScanObjectCount"], scan["ScanTimeStamp"]);
                dataGridViewScanHistory[0, rowIndex].Tag = scan["Serogate"];
            }
        }

        /// <summary>
        /// Shows the log of the double-clicked scan; the scan's id is in the Tag of the row's first
        /// cell, as in CatalogSettings.
        /// </summary>
        private void dataGridViewScanHistory_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || dataGridViewScanHistory[0, e.RowIndex].Tag == null)
                return;
            DataGridViewRow row = dataGridViewScanHistory.Rows[e.RowIndex];
            try
            {
                Cursor = Cursors.WaitCursor;
                FormLogViewer logViewer = new FormLogViewer() { ParentScan = Convert.ToInt64(row.Cells[0].Tag), DisplayCaption = row.Cells[2].Value + "." + row.Cells[3].Value + " - " + row.Cells[1].Value };
                logViewer.ShowDialog(this);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        #endregion
    }
}
