using System;
using System.CodeDom;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Workflow.Activities.Rules;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using SydeVel.API;
using SydeVel.ApplicationFramework;
using SydeVel.MetaModel;
using SydeVel.RulesEngine;
using SydeVel.Studio;
using SydeVel.Studio.User_Controls;
using Xunit;
using Timer = System.Windows.Forms.Timer;
using static SydeVel.Tests.FormHelpers;

namespace SydeVel.Tests
{
    /// <summary>
    /// The Studio's Tools and Configuration tabs, its Style and File menus, the start page's tiles
    /// and the left dock's tabs, in the main window built as Program.Main builds it on a fresh
    /// repository. Each item is clicked as the user clicks it; the dialogs and message boxes it shows
    /// are answered as the user answers them (from a timer), and the repository and Config.xml are
    /// read back.
    /// </summary>
    public class StudioToolsTests : IDisposable
    {
        readonly Repository repo;
        readonly Form5 studio;
        // The texts of the message boxes shown, each answered with messageAnswer.
        readonly List<string> messages = new List<string>();
        DialogResult messageAnswer = DialogResult.OK;

        public StudioToolsTests()
        {
            TestRepository.Create();
            repo = new Repository();
            studio = new Form5(false);
            studio.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            if (!studio.IsDisposed)
            {
                studio.Close();
                studio.Dispose();
            }
            // Form5_Load marks the process as the Studio; the later tests of this process are not.
            GlobalSettings.IsStudio = false;
        }

        #region Tools tab

        [Fact]
        public void PurgeDeletedMetadataRemovesWhatIsFlaggedForDeletion()
        {
            NewSource("ERP");
            NewSource("CRM");
            repo.UpdateCatalog(new Catalog { MetadataSourceName = "ERP", Name = "GL", Description = "Books", Provider = "User Defined Catalog" });
            repo.Delete_MetadataSourceCascadeChildren("ERP", null);

            Modal(() => Click("buttonItemPurgeDeleted"));

            Assert.Equal(new[] { "Business Rules", "Business Subject Areas", "Business Terms", "CRM" }, repo.GetMetadataSources(IncludingDeleted()).Cast<MetadataSource>().Select(s => s.Name));
            Assert.Equal(0, repo.DbManager.ExecuteDataSet(System.Data.CommandType.Text, "SELECT * FROM MetadataCatalogs").Tables[0].Rows.Count);
            Assert.StartsWith("This operation will permanently purge", messages[0]);
            Assert.Equal("Metadata flagged for deletion has been purged from the repository.", messages[1]);
        }

        [Fact]
        public void ReconcileObjectTypesPurgesDeletedTypesAndTheirHierarchy()
        {
            long table = repo.UpdateObjectType(new ObjectType { Name = "Table", HasChildren = true });
            long column = repo.UpdateObjectType(new ObjectType { Name = "Column", HasParent = true, ParentId = table });
            Assert.True(repo.GetObjectType(table).HasChildren);
            repo.Delete_ObjectType(column);

            Modal(() => Click("buttonItemReconcileObjectTypes"));

            Assert.Null(repo.GetObjectType(column));
            Assert.False(repo.GetObjectType(table).HasChildren);
            Assert.Equal("Deleted Object Types have been purged and the hierarchies reconciled.", messages.Last());
        }

        [Fact]
        public void OnlineSdkReferenceWithNoDocumentUrlSaysWhereToSetIt()
        {
            Configuration.Settings.ReposDocUrlString = "";

            Modal(() => Click("buttonItemSDKHelp"));

            Assert.Equal(new[] { "No documentation URL is configured. Set DocumentUrlString in Config.xml." }, messages);
        }

        [Fact]
        public void MetadataIntegrationRulesShowsThePaneWithTheRulesOfEachType()
        {
            new RulesManager().SaveRules(null, DescribeEmpty(), 3);

            Click("buttonItem4");

            DockContainerItem pane = Field<DockContainerItem>(studio, "dockContainerItemIntegrationRules");
            Assert.True(pane.Visible && pane.Selected);
            AdvTree rules = Field<AdvTree>(Field<IntegrationRules>(studio, "integrationRules1"), "advTreeIntegrationRules");
            Assert.Contains("File", rules.Nodes.Cast<Node>().Select(n => n.Text));
        }

        #endregion

        #region Configuration tab

        [Fact]
        public void ConnectionManagerStartsTheConnectionManagerProgramBesideTheStudio()
        {
            string installPath = Configuration.Settings.InstallPath;
            // The folder the Studio runs from, as Configuration.Load sets it for the Studio.
            Configuration.Settings.InstallPath = Path.GetDirectoryName(typeof(Form5).Assembly.Location) + "\\";
            try
            {
                Click("buttonItemConnectionMgr");
                int started = 0;
                for (int i = 0; i < 50 && started == 0; i++)
                {
                    started = StartedChild("ConnectionManager.exe");
                    if (started == 0) Thread.Sleep(100);
                }
                Assert.NotEqual(0, started);
                System.Diagnostics.Process.GetProcessById(started).Kill();
            }
            finally
            {
                Configuration.Settings.InstallPath = installPath;
            }
        }

        [Fact]
        public void ApplicationSettingsEditsTheSettingsInThePropertiesPaneAndSavesConfigXml()
        {
            Click("ButtonItemSettings");

            AdvPropertyGrid grid = PropertiesGrid();
            Assert.Same(Configuration.Settings, grid.SelectedObject);
            Assert.True(Field<DockContainerItem>(studio, "dockContainerItemProperties").Selected);
            SetGridValue("LogRetentionDays", "90");

            Assert.Empty(messages);
            Assert.Equal(90, Configuration.Settings.LogRetentionDays);
            Assert.Contains("<ErrorLogRetentionDays>90</ErrorLogRetentionDays>", File.ReadAllText(Configuration.ConfigPath));
        }

        [Fact]
        public void SelectingANavigatorItemAfterTheSettingsShowsItInTheUsualPropertiesPane()
        {
            NewSource("ERP");
            Click("ButtonItemSettings");
            string config = File.ReadAllText(Configuration.ConfigPath);

            MetadataNavigationTree navigator = Field<MetadataNavigationTree>(studio, "metadataNavigationTree1");
            Node store = navigator.NavigatorTree.Nodes[0].Nodes.Cast<Node>().Single(n => n.Text == "Technical Metadata Store");
            store.Toggle();
            Node all = store.Nodes.Cast<Node>().Single(n => n.Text == "(All) Metadata Sources");
            all.Toggle();
            navigator.NavigatorTree.SelectedNode = all.Nodes.Cast<Node>().Single(n => n.Text == "ERP");
            Application.DoEvents();

            AdvPropertyGrid grid = PropertiesGrid();
            Assert.Equal("ERP", ((MetadataSource)grid.SelectedObject).Name);
            Assert.Null(grid.PropertySettings["ConnectionString"]);
            SetGridValue("Description", "ERP systems");
            Assert.Empty(messages);
            Assert.Equal("ERP systems", repo.GetMetadataSource("ERP").Description);
            Assert.Equal(config, File.ReadAllText(Configuration.ConfigPath));
        }

        [Fact]
        public void FileScanProfilesSavesEachRowsFileTypesAsTheCoreSplitsThemAndRemovesDroppedRows()
        {
            repo.UpdateScanProfile("xml", "Old");

            Modal(() => Click("buttonItem15"), f =>
            {
                DataGridView grid = f.Controls.OfType<DataGridView>().Single();
                Assert.Equal("Old", grid.Rows[0].Cells[0].Value);
                grid.Rows.RemoveAt(0);
                grid.Rows.Add("Docs", "doc, txt");
                ((Button)f.AcceptButton).PerformClick();
                return true;
            });

            Assert.Empty(messages);
            Assert.Equal(new[] { "Docs" }, repo.GetFileScanProfileNames());
            // Split on the commas only, as Repository.UpdateScanProfile does: the space is kept.
            repo.DbManager.CreateParameters(1);
            repo.DbManager.AddParameters(0, "ProfileName", "Docs");
            System.Data.DataTable rows = repo.DbManager.ExecuteDataSet(System.Data.CommandType.Text, "SELECT FileType FROM OrganicFileTypesProfile WHERE ProfileName = ? ORDER BY Serogate").Tables[0];
            Assert.Equal(new[] { "doc", " txt" }, rows.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["FileType"]));
        }

        [Fact]
        public void FileScanProfilesRefusesARowWithFileTypesButNoName()
        {
            int step = 0;
            Modal(() => Click("buttonItem15"), f =>
            {
                if (step++ == 0)
                {
                    f.Controls.OfType<DataGridView>().Single().Rows.Add("", "pdf");
                    ((Button)f.AcceptButton).PerformClick();
                    return false;
                }
                Assert.Equal(new[] { "Each profile needs a name." }, messages);
                ((Button)f.CancelButton).PerformClick();
                return true;
            });

            Assert.Equal(2, step);
            Assert.Empty(repo.GetFileScanProfileNames());
        }

        [Fact]
        public void ApplicationLogFilesShowsTheLogPickedInTheLogFolder()
        {
            // No desktop file manager here: the folder is shown in the file dialog.
            Directory.CreateDirectory(Configuration.Settings.ConfiguredSystemLogPath);
            File.WriteAllText(Configuration.Settings.ConfiguredSystemLogPath + "Studio.log", "Audit Message: purged by admin");
            string shown = null;

            Modal(() => Click("buttonItemApplicationLogs"), f =>
            {
                if (f.Text == "Application Log Files")
                {
                    Control name = All(f).Single(c => c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown);
                    name.Text = "Studio.log";
                    All(f).OfType<Button>().Single(b => b.Text == "Open").PerformClick();
                }
                else
                {
                    Assert.Equal("Application Log Files - Studio.log", f.Text);
                    shown = f.Controls.OfType<TextBox>().Single().Text;
                    ((Button)f.AcceptButton).PerformClick();
                }
                return true;
            });

            Assert.Equal("Audit Message: purged by admin", shown);
        }

        #endregion

        #region Style and File menus

        [Fact]
        public void StyleItemsChangeTheStudiosStyle()
        {
            Click("buttonItem62");

            Assert.Equal(eStyle.Windows7Blue, StyleManager.Style);
            Assert.True(Field<ButtonItem>(studio, "buttonItem62").Checked);
            Assert.False(Field<ButtonItem>(studio, "buttonItem16").Checked);
        }

        [Fact]
        public void CustomSchemeTintsTheCurrentMetroStyleWithThePickedColour()
        {
            Click("buttonStyleMetro");
            // The colour picked in the drop-down, then its command.
            Field<ColorPickerDropDown>(studio, "buttonStyleCustom").SelectedColor = Color.SeaGreen;
            Click("buttonStyleCustom");

            Assert.Equal(eStyle.Metro, StyleManager.Style);
            Assert.Equal(Color.SeaGreen, StyleManager.ColorTint);
            Assert.Equal(Color.SeaGreen, Field<StyleManager>(studio, "styleManager1").MetroColorParameters.BaseColor);
        }

        [Fact]
        public void StylesAndTheCustomColourChangeTheLookOfTheRibbonAndPanes()
        {
            Control ribbonTabs = Field<RibbonControl>(studio, "ribbonControl1").Controls.OfType<ToolStrip>().Single();
            Control statusBar = Field<PanelEx>(studio, "panelEx2");
            Click("buttonStyleOffice2010Blue");
            Color[] blue = { Look(ribbonTabs), Look(statusBar) };
            Click("buttonStyleOffice2010Black");
            Color[] black = { Look(ribbonTabs), Look(statusBar) };
            Field<ColorPickerDropDown>(studio, "buttonStyleCustom").SelectedColor = Color.SeaGreen;
            Click("buttonStyleCustom");

            Assert.NotEqual(blue[0], black[0]);
            Assert.NotEqual(blue[1], black[1]);
            Assert.NotEqual(black[0], Look(ribbonTabs));
            Assert.NotEqual(black[1], Look(statusBar));
        }

        [Fact]
        public void EachTabOfTheLeftDockSelectsItsPaneWhereItIsDrawn()
        {
            Bar dock = Field<Bar>(studio, "barRepositoryExplorer");
            foreach (string text in new[] { "Repository Designer", "Metadata Navigator" })
            {
                // A click rebuilds the tab strip.
                ToolStrip tabs = dock.Controls.OfType<ToolStrip>().Single(t => t.Visible);
                Rectangle tab = tabs.Items.Cast<ToolStripItem>().Single(t => t.Text == text).Bounds;
                tabs.GetItemAt(tab.X + tab.Width / 2, tab.Y + tab.Height / 2).PerformClick();
                Assert.Equal(text, dock.SelectedDockContainerItem.Text);
            }
        }

        [Fact]
        public void RegisterRefusesAProductKeyTheKeyCheckDoesNotAccept()
        {
            string key = Configuration.Settings.ProductKey;

            Modal(() => Click("filemenuRegister2"), f =>
            {
                f.Controls.OfType<TextBox>().Single().Text = "ABCDE-12345-FGHIJ-67890";
                ((Button)f.AcceptButton).PerformClick();
                return true;
            });

            Assert.Equal(new[] { "The Product Key is not valid for this machine. The product was not registered." }, messages);
            Assert.Equal(key, Configuration.Settings.ProductKey);
            Assert.DoesNotContain("ABCDE-12345-FGHIJ-67890", File.ReadAllText(Configuration.ConfigPath));
        }

        [Fact]
        public void CloseClosesTheStudio()
        {
            Click("buttonItemClose1");
            Application.DoEvents();

            Assert.True(studio.IsDisposed || !studio.Visible);
        }

        #endregion

        #region Start page

        [Fact]
        public void HelpTilesShowTheirPageOfTheIncludeFolderInTheWebPreview()
        {
            // The Include folder's pages, where the installation puts them.
            Directory.CreateDirectory(Configuration.IncludeFolder);
            foreach (string page in new[] { "DocumentationAndHelp.htm", "QuickStartTips.htm" })
                File.Copy(Path.Combine(Path.GetDirectoryName(typeof(StudioToolsTests).Assembly.Location), "Include", page), Configuration.IncludeFolder + page, true);
            var preview = Field<SydeVel.HTMLEditor.Editor.HtmlEditorControl>(studio, "htmlEditorControl_HTMLPreview");

            Tile("Documentation and Help");
            Assert.Equal(File.ReadAllText(Configuration.IncludeFolder + "DocumentationAndHelp.htm"), preview.RawText);
            Assert.True(Field<DockContainerItem>(studio, "dockContainerItemObjectDetails").Selected);

            Tile("Quick Start Tips");
            Assert.Equal(File.ReadAllText(Configuration.IncludeFolder + "QuickStartTips.htm"), preview.RawText);
        }

        [Fact]
        public void TilesOpenThePaneOrTheDialogTheirTextNames()
        {
            DockContainerItem designer = Field<DockContainerItem>(studio, "dockContainerItemRepositoryDesigner");
            designer.Visible = false;
            Tile("Metadata Modeling");
            Assert.True(designer.Visible && designer.Selected);
            Tile("Metadata Modeling");
            Assert.True(designer.Visible && designer.Selected);

            designer.Visible = false;
            Tile("Taxonomy Management");
            Assert.True(designer.Visible && designer.Selected);

            Tile("Product Configuration");
            Assert.Same(Configuration.Settings, PropertiesGrid().SelectedObject);

            Configuration.Settings.PortalUrl = "";
            Modal(() => Tile("SydeVel Website"));
            Modal(() => Tile("Import and Scan Metadata"));
            Assert.Equal(new[] { "No Portal URL is configured. Set the Portal URL in the Application Settings.", "Select the Catalog to scan in the Metadata Navigator first." }, messages);
        }

        #endregion

        #region Helpers

        void NewSource(string name)
        {
            repo.UpdateDataSource(new MetadataSource { Name = name, Description = name + " systems" });
        }

        static RepositoryQueryResultArgs IncludingDeleted()
        {
            return new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.IncludeDeleted);
        }

        // A rule on the artifact's Description: when it is empty, the THEN action sets it.
        static RuleSet DescribeEmpty()
        {
            CodeExpression member = new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "Description");
            Rule rule = new Rule { Name = "Rule1", Condition = new RuleExpressionCondition(new CodeBinaryOperatorExpression(member, CodeBinaryOperatorType.ValueEquality, new CodePrimitiveExpression(""))) };
            rule.ThenActions.Add(new RuleStatementAction(new CodeAssignStatement(member, new CodePrimitiveExpression("Scanned file"))));
            RuleSet set = new RuleSet { Name = "File", Description = "Integration Rule" };
            set.Rules.Add(rule);
            return set;
        }

        // The colour the control is drawn in at its centre.
        static Color Look(Control control)
        {
            using (Bitmap shot = new Bitmap(control.Width, control.Height))
            {
                control.DrawToBitmap(shot, new Rectangle(Point.Empty, control.Size));
                return shot.GetPixel(control.Width / 2, control.Height / 2);
            }
        }

        void Click(string item)
        {
            Field<ButtonItem>(studio, item).RaiseClick();
            Application.DoEvents();
        }

        // A one-click activation of the tile, as the list view raises it.
        void Tile(string text)
        {
            ListView tiles = Field<ListView>(studio, "listViewExGettingStarted");
            ListViewItem tile = tiles.Items.Cast<ListViewItem>().Single(i => i.Text == text);
            tile.Selected = true;
            typeof(ListView).GetMethod("OnItemActivate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tiles, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        AdvPropertyGrid PropertiesGrid()
        {
            return Field<MetadataPropertiesEditor>(studio, "metadataPropertiesEditor1").advPropertyGrid_PropertyEditor;
        }

        // A value typed into the row and entered, as the grid sets it.
        void SetGridValue(string name, string text)
        {
            AdvPropertyGrid grid = PropertiesGrid();
            PropertyDescriptor pd = grid.GetPropertyNode(name).PropertyDescriptor;
            Modal(() => pd.SetValue(grid.SelectedObject, pd.Converter.ConvertFromString(text)));
        }

        // The process this one started running the program, or 0.
        static int StartedChild(string program)
        {
            int self = System.Diagnostics.Process.GetCurrentProcess().Id;
            foreach (string dir in Directory.GetDirectories("/proc"))
            {
                int pid;
                if (!int.TryParse(Path.GetFileName(dir), out pid)) continue;
                try
                {
                    string stat = File.ReadAllText(dir + "/stat");
                    int parent = int.Parse(stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1]);
                    if (parent == self && File.ReadAllText(dir + "/cmdline").Contains(program)) return pid;
                }
                catch (IOException) { }
            }
            return 0;
        }

        // Runs the action as the user does it: the message boxes shown meanwhile are recorded and
        // answered with messageAnswer; each other modal form is played by user at each tick (while
        // no message box is up) until user says it is done with it. (A timer's tick does not fire
        // again while it runs: the message boxes user's clicks show are answered by another one.)
        void Modal(Action action, Func<Form, bool> user = null)
        {
            Timer timer = new Timer { Interval = 100 };
            HashSet<Form> done = new HashSet<Form>();
            timer.Tick += (s, e) =>
            {
                List<Form> open = Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && !done.Contains(f)).ToList();
                List<Form> boxes = open.Where(f => f.GetType().Name == "MessageBoxForm").ToList();
                foreach (Form box in boxes)
                {
                    done.Add(box);
                    messages.Add(MessageText(box));
                    box.DialogResult = messageAnswer;
                }
                if (boxes.Count > 0 || user == null) return;
                foreach (Form f in open)
                {
                    // A click that closes the dialog may show a message box before it returns.
                    bool finished = false;
                    Modal(() => finished = user(f));
                    if (finished) done.Add(f);
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        #endregion
    }
}
