using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using SydeVel.API;
using SydeVel.ApplicationFramework;
using SydeVel.MetadataRepository;
using SydeVel.MetaModel;
using SydeVel.ScanEngine;
using SydeVel.Studio;
using SydeVel.Studio.Dialogs;
using SydeVel.Studio.NavigationHandlers;
using SydeVel.Studio.Scanning;
using SydeVel.Studio.User_Controls;
using SydeVel.Studio.Wizards;
using Xunit;
using Timer = System.Windows.Forms.Timer;
using static SydeVel.Tests.FormHelpers;

namespace SydeVel.Tests
{
    /// <summary>
    /// The File adapter with the user's part played on its own settings dialog, which it shows in
    /// the adapter's AppDomain where the tests cannot reach: the folder and file types the user
    /// types come from the environment.
    /// </summary>
    public class SettingsDialogUser : FileAdapter.FileProcessor, IScannerBaseNet
    {
        public const string DirectoriesVariable = "SYDEVEL_TEST_SCAN_DIRECTORIES";
        public const string ExtensionsVariable = "SYDEVEL_TEST_SCAN_EXTENSIONS";

        public new bool SetUserParams(ref ScannerArguments userParams)
        {
            using (AnswerWhenShown<FileAdapter.ScannerConn>(dialog =>
            {
                Field<TextBox>(dialog, "tbDirectories").Text = Environment.GetEnvironmentVariable(DirectoriesVariable);
                Field<TextBox>(dialog, "tbFileExtensions").Text = Environment.GetEnvironmentVariable(ExtensionsVariable);
                Field<CheckBox>(dialog, "cbRecursive").Checked = true;
            }))
            {
                return base.SetUserParams(ref userParams);
            }
        }

        /// <summary>
        /// Watches for the adapter's settings dialog; once it shows, fills it in and accepts it.
        /// </summary>
        internal static Timer AnswerWhenShown<TDialog>(Action<Form> fill) where TDialog : Form
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.OfType<TDialog>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                timer.Stop();
                fill(dialog);
                dialog.AcceptButton.PerformClick();
            };
            timer.Start();
            return timer;
        }
    }

    /// <summary>
    /// The XML adapter, whose settings dialog hands back the adapter's own arguments object, with
    /// the user's part played as SettingsDialogUser plays it: the folder typed comes from the
    /// environment.
    /// </summary>
    public class XmlSettingsDialogUser : XMLAdapter.XMLProcessor, IScannerBaseNet
    {
        public new bool SetUserParams(ref ScannerArguments userParams)
        {
            using (SettingsDialogUser.AnswerWhenShown<XMLAdapter.ScannerConn>(dialog =>
                Field<TextBox>(dialog, "tbFolders").Text = Environment.GetEnvironmentVariable(SettingsDialogUser.DirectoriesVariable)))
            {
                return base.SetUserParams(ref userParams);
            }
        }
    }

    /// <summary>
    /// The Studio's adapters pane, catalog settings and scanning: adapters registered and
    /// unregistered from the main window, launched on the catalog selected in the navigator, the
    /// catalog's settings and configured adapters, the scan wizard, the progress dialog whose
    /// Close waits for the scan's end, and the scan logs with their viewer.
    /// </summary>
    public class StudioScanningTests : IDisposable
    {
        readonly Repository repo;
        readonly string work;

        public StudioScanningTests()
        {
            TestRepository.Create();
            repo = new Repository();
            work = Path.Combine(Path.GetTempPath(), "SydeVelScanningTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(work);
        }

        public void Dispose()
        {
            GlobalSettings.IsStudio = false;
            Environment.SetEnvironmentVariable(SettingsDialogUser.DirectoriesVariable, null);
            Environment.SetEnvironmentVariable(SettingsDialogUser.ExtensionsVariable, null);
            Directory.Delete(work, true);
        }

        [Fact]
        public void RegisterCustomAdapterListsItInTheAdaptersPane()
        {
            string adapterDll = Path.Combine(BinFolder, "FileAdapter.dll");
            using (Form5 studio = Studio())
            using (Dialogs dialogs = new Dialogs())
            {
                dialogs.On<CustomAdapterRegistration>(form =>
                {
                    // The code base first: it enables the .Net fields and OK.
                    Field<ComboBoxEx>(form, "comboBoxEx1").SelectedItem = Field<ComboItem>(form, "CodeBaseNet");
                    Field<TextBoxX>(form, "textBoxAdapterName").Text = "File Adapter";
                    Field<TextBoxX>(form, "textBoxAdapterDescription").Text = "Folders and files";
                    Field<TextBoxX>(form, "textBoxAdapterVersion").Text = "1.0";
                    Field<TextBoxX>(form, "textBoxAssembly").Text = "FileAdapter.FileProcessor";
                    Field<TextBoxX>(form, "textBoxAssemblyPath").Text = adapterDll;
                    Click(Field<ButtonX>(form, "buttonOk"));
                }).Answer(DialogResult.OK);
                Call(studio, "buttonItemRegisterCustomScanner_Click");

                Assert.Equal(new[] { "Adapter Registered Successfully!" }, dialogs.Messages);
                DataGridViewRow row = Field<DataGridViewX>(studio, "dataGridViewScanners").Rows.Cast<DataGridViewRow>().Single();
                Assert.Equal(" File Adapter", row.Cells[1].Value);
                Scanner adapter = (Scanner)row.Cells[0].Tag;
                Assert.Equal("FileAdapter.FileProcessor", adapter.Assembly);
                Assert.Equal(adapterDll, adapter.AssemblyPath);
                Assert.Equal("ILGenericNetAdapterProxy.ILScanner", adapter.ProgId);
            }
        }

        [Fact]
        public void AdapterPackageIsUnpackedButItsKeyIsRefused()
        {
            // The package: the adapter's line (type;description;version;build;ProgID;key;checksum;
            // dll;assembly) and the adapter's files packed in a cab named after its assembly.
            string package = Path.Combine(work, "package");
            Directory.CreateDirectory(package);
            File.Copy(Path.Combine(BinFolder, "FileAdapter.dll"), Path.Combine(package, "FileAdapter.dll"));
            Gcab(package, "-c", "FileAdapter.FileProcessor.cab", "FileAdapter.dll");
            File.WriteAllText(Path.Combine(package, "FileAdapter.inf"), "Packaged File Adapter;Folders and files;1.0;1.0.0.0;ILGenericNetAdapterProxy.ILScanner;NO-KEY;chk;FileAdapter.dll;FileAdapter.FileProcessor\r\n");
            string cab = Path.Combine(work, "FileAdapterPackage.cab");
            Gcab(package, "-c", cab, "FileAdapter.inf", "FileAdapter.FileProcessor.cab");
            // The Studio installed in the test's folder: the packages unpack into its Adapters folder.
            string installPath = Configuration.Settings.InstallPath;
            Configuration.Settings.InstallPath = work + "/";
            string adapters = Path.Combine(work, "Adapters");

            try
            {
                using (Form5 studio = Studio())
                using (Dialogs dialogs = new Dialogs())
                {
                    dialogs.On<Form>(form => form.GetType().Name == "DialogForm", form =>
                    {
                        // The open file dialog: the package's path typed as its file name, then Open.
                        All(form).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = cab;
                        Click(All(form).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open"));
                    }).Answer(DialogResult.OK);
                    Call(studio, "buttonItemRegisterAdapterPackage_Click_1");

                    // The adapter's files are unpacked where its line says, but the key check refuses
                    // it: nothing is registered, and the user is told the registration failed.
                    Assert.True(File.Exists(Path.Combine(adapters, "FileAdapter.FileProcessor", "FileAdapter.dll")));
                    Assert.Empty(new AdaptersScanningRepository().GetAdapters());
                    Assert.Empty(Field<DataGridViewX>(studio, "dataGridViewScanners").Rows);
                    Assert.Single(dialogs.Messages);
                    Assert.NotEqual("Adapters registered successfully!", dialogs.Messages[0]);
                }
            }
            finally
            {
                Configuration.Settings.InstallPath = installPath;
            }
        }

        [Fact]
        public void UnRegisterScannerRemovesTheAdapter()
        {
            RegisterAdapter();
            using (Form5 studio = Studio())
            using (Dialogs dialogs = new Dialogs())
            {
                Call(studio, "buttonItemMainRefresh_Click");
                dialogs.Answer(DialogResult.OK);
                Popup(studio, "toolStripMenuItem_UnRegisterScanner");

                Assert.Equal(new[] { "Un-register the adapter Driven File Adapter?" }, dialogs.Messages);
                Assert.Empty(new AdaptersScanningRepository().GetAdapters());
                Assert.Empty(Field<DataGridViewX>(studio, "dataGridViewScanners").Rows);
            }
        }

        [Fact]
        public void LaunchScannerScansTheFolderIntoTheCatalogSelectedInTheNavigator()
        {
            Catalog catalog = MakeCatalog();
            UserTypes(Folder("docs", 3), "*.txt");
            RegisterAdapter();
            using (Form5 studio = Studio())
            using (Dialogs dialogs = new Dialogs())
            {
                Call(studio, "buttonItemMainRefresh_Click");
                SelectInNavigator(studio, catalog);
                // Close aborts the scan's thread, whose finish handlers still log the status after
                // the bar is full: the user closes the dialog once the scan has ended.
                dialogs.On<ScanActionPrompt>(prompt => Click(Field<ButtonX>(prompt, "buttonXScanNow")))
                    .On<frmProgress>(progress => !progress.ScanThread.IsAlive, progress => Click(progress.buttonX1))
                    .Answer(DialogResult.OK);
                // The popup's item opens the adapter's settings once the menu has closed.
                Popup(studio, "toolStripMenuItem_LaunchScanner");
                dialogs.Wait();

                Assert.Equal(new[] { "Scaning has completed!" }, dialogs.Messages);
                Assert.Equal(new[] { "1.txt", "2.txt", "3.txt" }, Objects("File"));
                DataRow scan = ScanHistory().Single();
                Assert.Equal("Complete", scan["ScanStatus"]);
                DataGridViewRow logRow = Field<DataGridViewX>(studio, "dataGridViewScanHistory").Rows[0];
                Assert.Equal(Convert.ToInt64(scan["Serogate"]), Convert.ToInt64(logRow.Cells[0].Tag));
                Assert.True(Field<DockContainerItem>(studio, "dockContainerItemScanJobHistory").Visible);
            }
        }

        [Fact]
        public void CloseIsDisabledWhileTheScanRuns()
        {
            Catalog catalog = MakeCatalog();
            UserTypes(Folder("many", 300), "*.txt");
            RegisterAdapter();
            bool closeWhileRunning = true;
            using (Form5 studio = Studio())
            using (Dialogs dialogs = new Dialogs())
            {
                Call(studio, "buttonItemMainRefresh_Click");
                SelectInNavigator(studio, catalog);
                dialogs.On<ScanActionPrompt>(prompt => Click(Field<ButtonX>(prompt, "buttonXScanNow")))
                    .On<frmProgress>(progress => progress.txtLastStatus.Text == "Running!", progress => closeWhileRunning = progress.buttonX1.Enabled)
                    .On<frmProgress>(progress => !progress.ScanThread.IsAlive && progress.buttonX1.Enabled, progress => Click(progress.buttonX1))
                    .Answer(DialogResult.OK);
                DoubleClick(Field<DataGridViewX>(studio, "dataGridViewScanners"), 0);
                dialogs.Wait();

                Assert.False(closeWhileRunning);
                Assert.Equal(new[] { "Scaning has completed!" }, dialogs.Messages);
                Assert.Equal(300, Objects("File").Count);
            }
        }

        [Fact]
        public void LaunchingWithNoCatalogSelectedAsksForOne()
        {
            RegisterAdapter();
            using (Form5 studio = Studio())
            using (Dialogs dialogs = new Dialogs())
            {
                Call(studio, "buttonItemMainRefresh_Click");
                dialogs.Answer(DialogResult.OK);
                DoubleClick(Field<DataGridViewX>(studio, "dataGridViewScanners"), 0);

                Assert.Equal(new[] { "Select the Catalog to scan in the Metadata Navigator first." }, dialogs.Messages);
                Assert.Empty(ScanHistory());
            }
        }

        [Fact]
        public void CatalogSettingsApplySavesTheEditedFieldsAndShowsTheCatalogRoles()
        {
            Catalog catalog = MakeCatalog();
            using (CatalogSettings settings = new CatalogSettings { Catalog = catalog })
            using (Dialogs dialogs = new Dialogs())
            {
                settings.Show();
                Application.DoEvents();
                Assert.True(Field<CheckBoxX>(settings, "checkBoxX_Rescanning").Checked);
                Assert.True(Field<CheckBoxX>(settings, "checkBoxX_ModifyCatalog").Checked);
                Assert.False(Field<CheckBoxX>(settings, "checkBoxX_DenyAccess").Checked);

                Field<TextBoxX>(settings, "textBoxSteward").Text = "Jane Steward";
                Field<TextBoxX>(settings, "textBoxTelephone").Text = "555-0100";
                Field<TextBoxX>(settings, "textBoxEmail").Text = "jane@example.org";
                Field<ComboBoxEx>(settings, "comboBoxEx_DefaultPublicationMode").SelectedValue = (int)PublicationMode.Published;
                Field<ComboBoxEx>(settings, "comboBoxEx_PublicationMode").SelectedValue = (int)PublicationMode.Test;
                settings.ValidateChildren();
                dialogs.Answer(DialogResult.OK);
                Field<ButtonX>(settings, "buttonOK").PerformClick();

                Assert.Equal(new[] { "Catalog Updated Successfully!" }, dialogs.Messages);
                Catalog saved = repo.GetMetadataCatalog("FileShare", "Docs");
                Assert.Equal("Jane Steward", saved.DataSteward);
                Assert.Equal("555-0100", saved.Phone);
                Assert.Equal("jane@example.org", saved.Email);
                Assert.Equal(PublicationMode.Published, saved.DefaultPublicationMode);
                Assert.Equal(PublicationMode.Test, saved.PublicationMode);
            }
        }

        [Fact]
        public void CatalogSettingsOkWithoutChosenModesKeepsTheCatalogsModes()
        {
            Catalog catalog = MakeCatalog();
            using (CatalogSettings settings = new CatalogSettings { Catalog = catalog })
            using (Dialogs dialogs = new Dialogs())
            {
                settings.Show();
                Application.DoEvents();
                dialogs.Answer(DialogResult.OK);
                Field<ButtonX>(settings, "buttonOK").PerformClick();

                Assert.Equal(new[] { "Catalog Updated Successfully!" }, dialogs.Messages);
                Catalog saved = repo.GetMetadataCatalog("FileShare", "Docs");
                Assert.Equal(new[] { PublicationMode.Design, PublicationMode.Published }, new[] { saved.DefaultPublicationMode, saved.PublicationMode });
            }
        }

        [Fact]
        public void ConfiguredAdapterScansWithTheSettingsJustEdited()
        {
            Catalog catalog = MakeCatalog();
            string docs = Folder("docs", 3);
            File.WriteAllText(Path.Combine(docs, "skip.log"), "not a text file");
            Scanner adapter = RegisterAdapter();
            Configure(catalog, adapter, docs, "*.log");
            UserTypes(docs, "*.txt");
            using (CatalogSettings settings = new CatalogSettings { Catalog = catalog })
            using (Dialogs dialogs = new Dialogs())
            {
                settings.Show();
                Page(settings, "Configured Adapters");
                dialogs.On<ScanActionPrompt>(prompt => Click(Field<ButtonX>(prompt, "buttonXScanNow")))
                    .On<frmProgress>(progress => !progress.ScanThread.IsAlive, progress => Click(progress.buttonX1))
                    .Answer(DialogResult.OK);
                DoubleClick(Field<DataGridViewX>(settings, "dataGridViewScanners"), 0);

                Assert.Equal(new[] { "1.txt", "2.txt", "3.txt" }, Objects("File"));
                Assert.Equal("*.txt", Saved(catalog, adapter)["FileExtensions"]);
            }
        }

        [Fact]
        public void ConfiguredAdapterSavesTheSettingsJustEditedToTheServer()
        {
            Catalog catalog = MakeCatalog();
            Scanner adapter = RegisterAdapter(typeof(XmlSettingsDialogUser));
            Configure(catalog, adapter, Folder("docs", 1), "*.xml");
            string reports = Folder("reports", 1);
            UserTypes(reports, "*.xml");
            using (CatalogSettings settings = new CatalogSettings { Catalog = catalog })
            using (Dialogs dialogs = new Dialogs())
            {
                settings.Show();
                Page(settings, "Configured Adapters");
                dialogs.On<ScanActionPrompt>(prompt => Click(Field<ButtonX>(prompt, "buttonXSaveToServer"))).Answer(DialogResult.OK);
                DoubleClick(Field<DataGridViewX>(settings, "dataGridViewScanners"), 0);
                dialogs.Wait();

                using (ScanControl control = new ScanControl(catalog, adapter))
                    Assert.Equal(new[] { reports }, control.ScanArgs.PathArray);
            }
        }

        [Fact]
        public void LaunchLastKnownConfiguredAdapterSavesTheEditedSettingsToTheServer()
        {
            Catalog catalog = MakeCatalog();
            Scanner adapter = RegisterAdapter();
            Configure(catalog, adapter, Folder("docs", 1), "*.txt");
            using (CatalogSettings settings = new CatalogSettings { Catalog = catalog })
            using (Dialogs dialogs = new Dialogs())
            {
                settings.Show();
                // No adapter chosen yet: the link imports metadata.
                Page(settings, "Integration Log");
                LinkLabel link = Field<LinkLabel>(settings, "Catalog_Scanning_Wizard");
                Assert.Equal("Import Metadata...", link.Text);

                // The configured adapter's settings, the scan prompt cancelled.
                UserTypes(Folder("docs", 1), "*.txt");
                Page(settings, "Configured Adapters");
                dialogs.On<ScanActionPrompt>(prompt => Click(Field<ButtonX>(prompt, "buttonXCancel")));
                DoubleClick(Field<DataGridViewX>(settings, "dataGridViewScanners"), 0);
                dialogs.Wait();

                // The Integration Log now lists the catalog's scans and launches that adapter again.
                Page(settings, "Integration Log");
                Assert.Equal("Launch Last Known Configured Adapter", link.Text);
                string reports = Folder("reports", 1);
                UserTypes(reports, "*.txt");
                dialogs.On<ScanActionPrompt>(prompt => Click(Field<ButtonX>(prompt, "buttonXSaveToServer"))).Answer(DialogResult.OK);
                ClickLink(link);
                dialogs.Wait();

                Assert.Equal(new[] { "Scan configuration changes for this Catalog have been saved to the repository. To schedule the scanning, use the Enterprise Control Center or Auto-Scan Utility." }, dialogs.Messages);
                Assert.Equal(reports, Saved(catalog, adapter)["Directories"]);
            }
        }

        [Fact]
        public void IntegrationLogListsTheScansAndOpensTheirLog()
        {
            Catalog catalog = MakeCatalog();
            Scanner adapter = RegisterAdapter();
            string docs = Folder("docs", 2);
            Configure(catalog, adapter, docs, "*.txt");
            long scan = ScanDirectly(catalog, adapter);
            UserTypes(docs, "*.txt");
            using (CatalogSettings settings = new CatalogSettings { Catalog = catalog })
            using (Dialogs dialogs = new Dialogs())
            {
                settings.Show();
                Page(settings, "Configured Adapters");
                dialogs.On<ScanActionPrompt>(prompt => Click(Field<ButtonX>(prompt, "buttonXCancel")));
                DoubleClick(Field<DataGridViewX>(settings, "dataGridViewScanners"), 0);
                Page(settings, "Integration Log");

                DataGridViewX history = Field<DataGridViewX>(settings, "dataGridViewScanHistory");
                Assert.Equal(scan, Convert.ToInt64(history[0, 0].Tag));
                Assert.Equal("Complete", history[2, 0].Value);
                List<string> log = new List<string>();
                dialogs.On<FormLogViewer>(viewer =>
                {
                    log.Add(viewer.Text);
                    log.AddRange(Field<DataGridView>(viewer, "dataGridViewLog").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[2].Value)));
                    viewer.Close();
                });
                DoubleClick(history, 0);

                Assert.StartsWith("FileShare.Docs - Driven File Adapter - ", log[0]);
                Assert.Contains("Executing...Driven File Adapter for...FileShare.Docs", log);
            }
        }

        [Fact]
        public void ImportMetadataWizardScansWithTheAdapterPicked()
        {
            Catalog catalog = MakeCatalog();
            RegisterAdapter();
            UserTypes(Folder("docs", 2), "*.txt");
            List<string> offered = new List<string>();
            using (CatalogSettings settings = new CatalogSettings { Catalog = catalog })
            using (Dialogs dialogs = new Dialogs())
            {
                settings.Show();
                Page(settings, "Integration Log");
                dialogs.On<FormScanningWizard>(wizard =>
                {
                    offered.Add(Field<ComboBoxEx>(wizard, "comboBoxExAdapters").Text);
                    Control pages = Field<DevComponents.DotNetBar.Wizard>(wizard, "wizard1");
                    All(pages).OfType<Button>().Single(b => b.Text == "Next >").PerformClick();
                    Click(All(pages).OfType<Button>().Single(b => b.Text == "Finish"));
                }).On<ScanActionPrompt>(prompt => Click(Field<ButtonX>(prompt, "buttonXScanNow")))
                    .On<frmProgress>(progress => !progress.ScanThread.IsAlive, progress => Click(progress.buttonX1))
                    .Answer(DialogResult.OK);
                ClickLink(Field<LinkLabel>(settings, "Catalog_Scanning_Wizard"));
                dialogs.Wait();

                Assert.Equal(new[] { "Driven File Adapter" }, offered);
                Assert.Equal(new[] { "1.txt", "2.txt" }, Objects("File"));
                Assert.Single(ScanHistory());
            }
        }

        [Fact]
        public void NavigatorLaunchActionListsTheCatalogsConfiguredAdapters()
        {
            Catalog catalog = MakeCatalog();
            Scanner adapter = RegisterAdapter();
            string docs = Folder("docs", 1);
            using (Form5 studio = Studio())
            using (Dialogs dialogs = new Dialogs())
            {
                SelectInNavigator(studio, catalog);
                Navigation navigation = new Navigation(Field<MetadataNavigationTree>(studio, "metadataNavigationTree1").NavigatorTree);
                dialogs.Answer(DialogResult.OK);
                navigation.ExecuteNavigationAction(Navigation.NavigationAction.Navigator_LaunchAdapter, DomainTypes.MetadataCatalog, catalog);
                Assert.Equal(new[] { "This Catalog is not configured for Scanning or no adapter is currently configured for this Catalog." }, dialogs.Messages);

                Configure(catalog, adapter, docs, "*.txt");
                UserTypes(docs, "*.txt");
                List<string> listed = new List<string>();
                dialogs.On<CatalogsAdaptersLaunchDialog>(launch =>
                {
                    listed.AddRange(All(launch).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[0].Value)));
                    Click(Field<ButtonX>(launch, "buttonLaunch"));
                }).On<ScanActionPrompt>(prompt => Click(Field<ButtonX>(prompt, "buttonXCancel")))
                    .On<CatalogsAdaptersLaunchDialog>(launch => Click(Field<ButtonX>(launch, "buttonClose")));
                navigation.ExecuteNavigationAction(Navigation.NavigationAction.Navigator_LaunchAdapter, DomainTypes.MetadataCatalog, catalog);

                Assert.Equal(new[] { "Driven File Adapter" }, listed);
            }
        }

        [Fact]
        public void CatalogSettingsWithoutACatalogCloses()
        {
            using (CatalogSettings settings = new CatalogSettings())
            using (Dialogs dialogs = new Dialogs())
            {
                dialogs.Answer(DialogResult.OK);
                settings.Show();
                Application.DoEvents();

                Assert.Equal(new[] { "Catalog not properly initialized. Cannot display Catalog Settings." }, dialogs.Messages);
                Assert.False(settings.Visible);
            }
        }

        #region Setting up

        static string BinFolder
        {
            get { return Path.GetDirectoryName(typeof(StudioScanningTests).Assembly.Location); }
        }

        Catalog MakeCatalog()
        {
            repo.UpdateDataSource(new MetadataSource { Name = "FileShare", Description = "File shares" });
            repo.UpdateCatalog(new Catalog { MetadataSourceName = "FileShare", Name = "Docs", Description = "Documents", IsStronglyDefinedTaxonomy = true, Provider = "User Defined Catalog" });
            return repo.GetMetadataCatalog("FileShare", "Docs");
        }

        string Folder(string name, int files)
        {
            string folder = Path.Combine(work, name);
            Directory.CreateDirectory(folder);
            for (int i = 1; i <= files; i++)
                File.WriteAllText(Path.Combine(folder, i + ".txt"), "file " + i);
            return folder;
        }

        // What the user types in the adapter's settings dialog next.
        static void UserTypes(string directories, string extensions)
        {
            Environment.SetEnvironmentVariable(SettingsDialogUser.DirectoriesVariable, directories);
            Environment.SetEnvironmentVariable(SettingsDialogUser.ExtensionsVariable, extensions);
        }

        // The adapter (the File adapter unless another is named) registered as Register Custom
        // Adapter registers it (a .Net code base).
        static Scanner RegisterAdapter(Type user = null)
        {
            user = user ?? typeof(SettingsDialogUser);
            Scanner adapter = new Scanner
            {
                Name = "Driven File Adapter", ScannerType = "Driven File Adapter", Description = "Folders and files", Version = "1.0", Class = "CUSTOM",
                CheckSum = Guid.NewGuid().ToString(), ProgId = "ILGenericNetAdapterProxy.ILScanner",
                Assembly = user.FullName, AssemblyPath = user.Assembly.Location
            };
            typeof(CustomAdapterRegistration).GetMethod("RegisterCustomAdapter", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { adapter });
            return new AdaptersScanningRepository().GetAdapters().Cast<Scanner>().Single();
        }

        // The catalog's saved settings for the adapter, as Save to Server keeps them.
        static void Configure(Catalog catalog, Scanner adapter, string directories, string extensions)
        {
            using (ScanControl control = new ScanControl(catalog, adapter))
            {
                control.ScanArgs.Recursive = true;
                control.ScanArgs.CustomProperties["Directories"] = directories;
                control.ScanArgs.CustomProperties["FileExtensions"] = extensions;
                control.PersistScanSettings(control.ScanArgs);
            }
        }

        static System.Collections.Specialized.NameValueCollection Saved(Catalog catalog, Scanner adapter)
        {
            using (ScanControl control = new ScanControl(catalog, adapter))
                return control.ScanArgs.CustomProperties;
        }

        // A scan with the saved settings, logged to the repository; returns its ScanningHistory key.
        static long ScanDirectly(Catalog catalog, Scanner adapter)
        {
            using (ScanControl control = new ScanControl(catalog, adapter))
            {
                control.WriteRepositoryScanLogs = true;
                control.cRaiseError += (message, number, source) => { };
                control.ObjectCount += count => { };
                control.ProgressMessage += message => { };
                control.ProgressPercent += percent => { };
                control.ResetProgress += max => { };
                ScannerArguments args = control.ScanArgs;
                control.ScanMetadata(ref args);
            }
            return Convert.ToInt64(ScanHistory().Single()["Serogate"]);
        }

        static List<DataRow> ScanHistory()
        {
            return new Repository().DbManager.ExecuteDataSet(CommandType.Text, "SELECT * FROM ScanningHistory").Tables[0].Rows.Cast<DataRow>().ToList();
        }

        static List<string> ScanLog(long scan)
        {
            Repository r = new Repository();
            r.DbManager.CreateParameters(1);
            r.DbManager.AddParameters(0, "ParentScan", scan);
            return r.DbManager.ExecuteDataSet(CommandType.Text, "SELECT ErrorMessage FROM ScanErrorHistory WHERE ParentScan = ?").Tables[0].Rows.Cast<DataRow>().Select(r2 => Convert.ToString(r2[0])).ToList();
        }

        List<string> Objects(string typeName)
        {
            return repo.GetMetadataObjectsByType(repo.GetObjectTypeId(typeName), "FileShare", new SydeVel.API.RepositoryQueryResultArgs(SydeVel.API.RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted))
                .Cast<MetadataObject>().Where(o => o.MetadataCatalog == "Docs").Select(o => o.Name).OrderBy(n => n).ToList();
        }

        #endregion

        #region Driving the Studio

        // The main window as Program.Main builds it, shown (Form5_Load signs the admin in).
        static Form5 Studio()
        {
            Form5 studio = new Form5(false);
            studio.Show();
            Application.DoEvents();
            return studio;
        }

        static void SelectInNavigator(Form5 studio, Catalog catalog)
        {
            AdvTree tree = Field<MetadataNavigationTree>(studio, "metadataNavigationTree1").NavigatorTree;
            Node node = Child(Open(Child(Open(Child(Open(Child(tree.Nodes[0].Nodes, "Technical Metadata Store")), "(All) Metadata Sources")), catalog.MetadataSourceName)), catalog.Name);
            tree.SelectedNode = node;
        }

        static NodeCollection Open(Node node)
        {
            node.Toggle();
            return node.Nodes;
        }

        // The adapters grid's popup menu opened on the current row, and its item clicked.
        static void Popup(Form5 studio, string item)
        {
            Field<ContextMenuStrip>(studio, "PopupScanners").Show(Field<DataGridViewX>(studio, "dataGridViewScanners"), new System.Drawing.Point(20, 30));
            Application.DoEvents();
            Field<ToolStripMenuItem>(studio, item).PerformClick();
        }

        // A page of the catalog settings, picked in its page tree.
        static void Page(CatalogSettings settings, string text)
        {
            TreeView pages = Field<TreeView>(settings, "treeView1");
            TreeNode node = pages.Nodes.Cast<TreeNode>().Single(n => n.Text == text);
            typeof(TreeView).GetMethod("OnNodeMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(pages, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0) });
        }

        // A double-click on a row's cell, raised as Mono raises it.
        static void DoubleClick(DataGridView grid, int row)
        {
            grid.CurrentCell = grid[1, row];
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new DataGridViewCellEventArgs(1, row) });
        }

        // A click on a link label raises Click and then LinkClicked.
        static void ClickLink(LinkLabel link)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(link, new object[] { EventArgs.Empty });
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
        }

        // Clicks the button once the dialog's current message is handled.
        static void Click(Button button)
        {
            button.BeginInvoke(new Action(button.PerformClick));
        }

        static void Call(object target, string handler)
        {
            target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { target, EventArgs.Empty });
        }

        static void Until(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(60), "timed out");
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Plays the user's part, in order, on the modal dialogs that come up: the Studio's forms
        /// (each when it is ready) and its message boxes, whose text is kept in Messages.
        /// </summary>
        sealed class Dialogs : IDisposable
        {
            readonly Queue<KeyValuePair<Func<Form, bool>, Action<Form>>> steps = new Queue<KeyValuePair<Func<Form, bool>, Action<Form>>>();
            readonly Timer timer = new Timer { Interval = 50 };
            readonly Stopwatch watch = Stopwatch.StartNew();
            public readonly List<string> Messages = new List<string>();

            public Dialogs()
            {
                timer.Tick += Tick;
                timer.Start();
            }

            public Dialogs Answer(DialogResult answer)
            {
                return On<Form>(f => f.GetType().Name == "MessageBoxForm", f =>
                {
                    Messages.Add(MessageText(f));
                    f.DialogResult = answer;
                });
            }

            public Dialogs On<T>(Action<T> act) where T : Form
            {
                return On<T>(f => true, act);
            }

            public Dialogs On<T>(Func<T, bool> ready, Action<T> act) where T : Form
            {
                steps.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f is T && ready((T)f), f => act((T)f)));
                watch.Restart();
                return this;
            }

            // Pumps the messages until every dialog expected came and was answered.
            public void Wait()
            {
                Until(() => steps.Count == 0 && !Application.OpenForms.Cast<Form>().Any(f => f.Visible && f.Modal));
            }

            void Tick(object sender, EventArgs e)
            {
                if (steps.Count == 0)
                    return;
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && steps.Peek().Key(f));
                if (form != null)
                {
                    steps.Dequeue().Value(form);
                    watch.Restart();
                }
                else if (watch.Elapsed > TimeSpan.FromSeconds(60))
                {
                    // A dialog nobody expected: closed, so the test fails instead of hanging.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                        f.DialogResult = DialogResult.Cancel;
                }
            }

            public void Dispose()
            {
                timer.Dispose();
                Assert.True(steps.Count == 0, steps.Count + " dialog(s) never came; messages: " + string.Join(" | ", Messages));
            }
        }

        static void Gcab(string folder, params string[] arguments)
        {
            ProcessStartInfo start = new ProcessStartInfo("gcab", string.Join(" ", arguments.Select(a => "\"" + a + "\""))) { WorkingDirectory = folder, UseShellExecute = false };
            using (Process gcab = Process.Start(start))
            {
                gcab.WaitForExit();
                Assert.Equal(0, gcab.ExitCode);
            }
        }

        #endregion
    }
}

