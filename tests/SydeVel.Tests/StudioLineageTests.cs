using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.AdvTree;
using SydeVel.API;
using SydeVel.ApplicationFramework;
using SydeVel.DataAccess;
using SydeVel.MetaModel;
using SydeVel.Studio;
using SydeVel.Studio.Dialogs;
using SydeVel.Studio.User_Controls;
using SydeVel.Studio.Wizards;
using DevComponents.DotNetBar;
using Xunit;
using TreeGX = DevComponents.Tree.TreeGX;
using GXNode = DevComponents.Tree.Node;
using Timer = System.Windows.Forms.Timer;
using static SydeVel.Tests.FormHelpers;

namespace SydeVel.Tests
{
    /// <summary>
    /// The Studio's taxonomy (categories editor and picker, Home tab panes) and lineage (mapping tab,
    /// Object Picker drops, mapping wizard, LineageEngine) on a repository of three tables, the
    /// Studio's main window built as Program.Main builds it.
    /// </summary>
    public class StudioLineageTests : IDisposable
    {
        readonly Repository repo;
        readonly Dictionary<string, MetadataObject> tables = new Dictionary<string, MetadataObject>();
        Form5 studio;

        public StudioLineageTests()
        {
            TestRepository.Create();
            repo = new Repository();
            Category finance = repo.GetCategory(repo.UpdateCategory(new Category { Name = "Finance", Type = DomainMappingTypes.MetadataSource }));
            MetadataSource erp = new MetadataSource { Name = "ERP", Description = "ERP systems", CurrentCategory = finance };
            erp.ID = repo.UpdateDataSource(erp);
            repo.UpdateDomainMap(new ILDomainMap(finance.ID, finance.Name, erp.ID, DomainMappingTypes.MetadataSource, finance.Guid));
            repo.UpdateCatalog(new Catalog { MetadataSourceName = "ERP", Name = "GL", Description = "Books", IsStronglyDefinedTaxonomy = true, Provider = "User Defined Catalog" });
            repo.UpdateObjectType(new ObjectType { Name = "Table", MetadataDescription = "A table" });
            ObjectType table = repo.GetObjectType("Table");
            foreach (string name in new[] { "Customers", "Orders", "CustomerFacts" })
            {
                MetadataObject o = new MetadataObject { MetadataSource = "ERP", MetadataCatalog = "GL", ObjectTypeID = table.ID, Name = name, Parent = "GL", ParentId = 1 };
                repo.UpdateObject(o);
                tables[name] = repo.GetMetadataObject(o.ID);
            }
        }

        public void Dispose()
        {
            if (studio != null)
            {
                studio.Close();
                studio.Dispose();
            }
            // Form5_Load marks the process as the Studio; the later tests of this process are not.
            GlobalSettings.IsStudio = false;
        }

        // ------------------------------------------------------------------ taxonomy

        [Fact]
        public void SourcePropertiesAddACategoryFromThePickersLazyTreeRemoveOneAndSaveTheSource()
        {
            Category sales = repo.GetCategory(repo.UpdateCategory(new Category { Name = "Sales", Type = DomainMappingTypes.MetadataSource }));
            repo.UpdateCategory(new Category { Name = "Retail", Type = DomainMappingTypes.MetadataSource, ParentCategoryID = sales.ID, ParentGUID = sales.Guid });
            MetadataSource erp = repo.GetMetadataSource("ERP");
            OpenStudio();

            using (Modals modals = new Modals())
            {
                modals.On<CategoriesEditor>(editor =>
                {
                    Assert.Equal(new[] { " Repository Metadata", " Finance" }, CategoryRows(editor));
                    editor.BeginInvoke((Action)(() => Call(editor, "LinkLabelManageCategories_LinkClicked", null, null)));
                }).On<CategoryPicker>(picker =>
                {
                    // The picker's tree has the top-level categories; a category's own are read when it is opened.
                    Node salesNode = Child(Field<AdvTree>(picker, "advTreeCategoryPicker").Nodes[0].Nodes, "Sales");
                    Assert.Equal(new[] { "loading..." }, Texts(salesNode.Nodes));
                    Node retail = Child(Open(salesNode), "Retail");
                    Field<AdvTree>(picker, "advTreeCategoryPicker").SelectedNode = retail;
                    Call(picker, "buttonOK_Click", null, EventArgs.Empty);
                }).On<CategoriesEditor>(editor =>
                {
                    Assert.Equal(new[] { " Repository Metadata", " Finance", " Retail" }, CategoryRows(editor));
                    DataGridView grid = Field<DataGridView>(editor, "dataGridViewMetadataSourceCategories");
                    // The built-in row stays whatever is asked; Finance is taken off.
                    grid.Rows[0].Selected = true;
                    Call(editor, "contextMenuStrip_MetadataSourceCategories_RemoveFromCategory_Click", null, EventArgs.Empty);
                    grid.Rows[1].Selected = true;
                    Call(editor, "contextMenuStrip_MetadataSourceCategories_RemoveFromCategory_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { " Repository Metadata", " Retail" }, CategoryRows(editor));
                    TextBox description = Field<TextBox>(editor, "textBoxDescription");
                    description.Text = "ERP systems of the group";
                    description.DataBindings["Text"].WriteValue();
                    editor.BeginInvoke((Action)(() => Call(editor, "buttonOK_Click", null, EventArgs.Empty)));
                }).Message();
                // The navigator's Properties on a source.
                Call(studio, "ShowPropertiesDialog", erp);
                Assert.Equal(new[] { "Metadata Source Updated Successfully!" }, modals.Messages);
            }

            Assert.Equal(new[] { "Retail" }, repo.GetItemsCategories(DomainMappingTypes.MetadataSource, erp.ID, new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)).Cast<Category>().Select(c => c.Name));
            Assert.Equal("ERP systems of the group", repo.GetMetadataSource("ERP").Description);
        }

        [Fact]
        public void HomeTabTaxonomyShowsTheDesignersLineageVerbsAndLineageGroupsItsPane()
        {
            OpenStudio();
            Call(studio, "buttonItemTaxonomy_Click", null, EventArgs.Empty);
            DockContainerItem designer = Field<DockContainerItem>(studio, "dockContainerItemRepositoryDesigner");
            Assert.True(designer.Visible && designer.Selected);
            AdvTree tree = Field<AdvTree>(Field<MetaModelDesigner>(studio, "metaModelDesigner1"), "treeObjectHeirarchy");
            Node verbs = Child(Open(Child(tree.Nodes, "Controlled Vocabularies")), "Lineage Verbs");
            // The verbs the schema seeds.
            Assert.Equal(new[] { "Aggregates", "Catalog Mapping", "Copies", "Derives", "Transforms" }, Texts(Open(verbs)));

            DockContainerItem groups = Field<DockContainerItem>(studio, "dockContainerItemLineageGroups");
            Call(studio, "buttonItemLineageGroups_Click", null, EventArgs.Empty);
            Assert.True(groups.Visible && groups.Selected);
            Call(studio, "buttonItemLineageGroups_Click", null, EventArgs.Empty);
            Assert.False(groups.Visible);
        }

        // ------------------------------------------------------------------ lineage tab

        [Fact]
        public void ObjectDroppedOnTargetMappingsIsSavedWithItsVerbAndReloaded()
        {
            OpenLineageTab("CustomerFacts");
            Node customers = PickerNode("Customers");
            // A click on a picked object shows it in the Properties pane.
            Call(studio, "metadataNavigationTreeObjectPicker_NodeMouseClick", null, new TreeNodeMouseEventArgs(customers, MouseButtons.Left, 1, 0, 0, 0));
            Assert.Equal(tables["Customers"].ID, ((MetadataObject)Field<MetadataPropertiesEditor>(studio, "metadataPropertiesEditor1").Object).ID);
            Drop(customers, "TargetMap");

            DataGridView grid = Field<DataGridView>(studio, "dataGridViewMappings");
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal(new object[] { "TargetMapping", "Target Mapping", "GL", "Customers", "Table", "GL" }, new[] { 0, 1, 4, 5, 6, 7 }.Select(c => grid[c, 0].Value));
            Assert.Equal(" Table.GL.Customers", MappingNodes("TargetMap").Single());

            PickVerb(grid, 0, "Transforms");
            Click("toolStripButtonMappingsSaveAll_Click");

            Property mapping = Mappings(PropertyTypes.TargetMapping).Single();
            Assert.Equal(tables["Customers"].ID.ToString(), mapping.Value);
            Assert.Equal("Target Mapping", mapping.Name);
            Assert.Equal("Transforms", repo.GetVocabularies(DomainMappingTypes.LineageVerbs, mapping.ID)[0].VocabularyTerm);

            Click("toolStripButtonMappingRefresh_Click");
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal(mapping.ID, ((Property)grid.Rows[0].Tag).ID);
            Assert.Equal("Transforms", grid[3, 0].FormattedValue);
            Assert.Equal(" Table.GL.Customers", MappingNodes("TargetMap").Single());
        }

        [Fact]
        public void ObjectTypeDroppedMapsItsCheckedObjectsWithTheDialogsVerbAndDescription()
        {
            OpenLineageTab("CustomerFacts");
            DataGridView grid = Field<DataGridView>(studio, "dataGridViewMappings");

            // A type not yet opened holds only its "loading..." placeholder: nothing is checked, nothing mapped.
            Node type = PickerNode(null);
            using (Modals modals = new Modals())
            {
                modals.On<MappingMetadataDialog>(dialog => Call(dialog, "buttonOK_Click", null, EventArgs.Empty));
                Drop(type, "SrcMap");
            }
            Assert.Equal(0, grid.Rows.Count);

            foreach (Node n in Open(type))
                n.Checked = n.Text != "CustomerFacts";
            using (Modals modals = new Modals())
            {
                modals.On<MappingMetadataDialog>(dialog =>
                {
                    ComboBox verb = Field<ComboBox>(dialog, "comboBoxExVerb");
                    verb.SelectedIndex = verb.FindStringExact("Derives");
                    Field<TextBox>(dialog, "textBoxXDescription").Text = "Bulk load";
                    Call(dialog, "buttonOK_Click", null, EventArgs.Empty);
                });
                Drop(type, "SrcMap");
            }
            Click("toolStripButtonMappingsSaveAll_Click");

            Property[] mappings = Mappings(PropertyTypes.SourceMapping).OrderBy(p => p.Value).ToArray();
            Assert.Equal(new[] { tables["Customers"].ID.ToString(), tables["Orders"].ID.ToString() }, mappings.Select(p => p.Value));
            Assert.All(mappings, p => Assert.Equal("Bulk load", p.Name));
            Assert.All(mappings, p => Assert.Equal("Derives", repo.GetVocabularies(DomainMappingTypes.LineageVerbs, p.ID)[0].VocabularyTerm));
        }

        [Fact]
        public void MappingWizardAsksForAnObjectThenSavesMappingsToThePickedOnes()
        {
            OpenLineageTab("CustomerFacts");
            using (Modals modals = new Modals())
            {
                modals.On<MappingWizard>(wizard =>
                {
                    Field<RadioButton>(wizard, "radioButtonSource").Checked = true;
                    ComboBox verb = Field<ComboBox>(wizard, "comboBoxExVerb");
                    verb.SelectedIndex = verb.FindStringExact("Copies");
                    ComboBox types = Field<ComboBox>(wizard, "comboBoxExObjectType");
                    types.SelectedItem = types.Items.Cast<ObjectType>().Single(t => t.Name == "Table");
                    Call(wizard, "buttonXSearch_Click", null, EventArgs.Empty);
                    // The object the mappings start from is not offered.
                    Assert.Equal(new[] { "Customers", "Orders" }, Field<ListView>(wizard, "listViewObjects").Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t));
                    wizard.BeginInvoke((Action)(() => Call(wizard, "wizard1_FinishButtonClick", null, new CancelEventArgs())));
                }).Message().On<MappingWizard>(wizard =>
                {
                    Field<ListView>(wizard, "listViewObjects").Items.Cast<ListViewItem>().Single(i => i.Text == "Orders").Checked = true;
                    wizard.BeginInvoke((Action)(() => Call(wizard, "wizard1_FinishButtonClick", null, new CancelEventArgs())));
                }).Message();
                Click("toolStripButtonMappingWizard_Click");
                Assert.Equal(new[] { "Check at least one object to map to.", "1 mapping(s) saved for CustomerFacts." }, modals.Messages);
            }

            Property mapping = Mappings(PropertyTypes.SourceMapping).Single();
            Assert.Equal(tables["Orders"].ID.ToString(), mapping.Value);
            Assert.Equal("Source Mapping", mapping.Name);
            Assert.Equal("Copies", repo.GetVocabularies(DomainMappingTypes.LineageVerbs, mapping.ID)[0].VocabularyTerm);
        }

        [Fact]
        public void SortDeleteRefreshAndSaveAllOfTheMappingList()
        {
            Map("CustomerFacts", PropertyTypes.TargetMapping, "Customers");
            Map("CustomerFacts", PropertyTypes.SourceMapping, "Orders");
            OpenLineageTab("CustomerFacts");
            DataGridView grid = Field<DataGridView>(studio, "dataGridViewMappings");
            Assert.Equal(new[] { "Customers", "Orders" }, MappedNames(grid));

            Click("toolStripButtonMappingsSort_Click");
            Assert.Equal(new[] { "Orders", "Customers" }, MappedNames(grid));

            grid.Rows[1].Selected = true;
            Click("toolStripButtonMappingDelete_Click");
            Assert.Equal(new[] { "Orders" }, MappedNames(grid));
            // Not saved: Refresh reads the mappings back.
            Click("toolStripButtonMappingRefresh_Click");
            Assert.Equal(new[] { "Customers", "Orders" }, MappedNames(grid));

            grid.Rows[0].Selected = true;
            Click("toolStripButtonMappingDelete_Click");
            Click("toolStripButtonMappingsSaveAll_Click");
            Assert.Empty(Mappings(PropertyTypes.TargetMapping));
            Assert.Equal(tables["Orders"].ID.ToString(), Mappings(PropertyTypes.SourceMapping).Single().Value);
        }

        [Fact]
        public void DesignerLayoutZoomSaveAndPrintTheMappingDiagram()
        {
            Map("CustomerFacts", PropertyTypes.TargetMapping, "Customers");
            OpenLineageTab("CustomerFacts");
            TreeGX tree = Field<TreeGX>(studio, "treeGX1");
            DevComponents.DotNetBar.ComboBoxItem layout = Field<DevComponents.DotNetBar.ComboBoxItem>(studio, "toolStripDropDownButtonLayout");
            DevComponents.DotNetBar.ComboBoxItem layoutType = Field<DevComponents.DotNetBar.ComboBoxItem>(studio, "toolStripDropDownButtonLayoutType");
            Assert.Equal(DevComponents.Tree.eDiagramFlow.LeftToRight, layout.SelectedItem);

            layout.SelectedItem = DevComponents.Tree.eDiagramFlow.TopToBottom;
            layoutType.SelectedItem = DevComponents.Tree.eNodeConnectorType.Rectangular;
            Assert.Equal(DevComponents.Tree.eDiagramFlow.TopToBottom, tree.DiagramLayoutFlow);
            Assert.Equal(DevComponents.Tree.eNodeConnectorType.Rectangular, tree.NodesConnector.ConnectorType);

            Size before = tree.TreeSize;
            DevComponents.Tree.ElementStyle style = Field<DevComponents.Tree.ElementStyle>(studio, "elementStyle1");
            float font = style.Font.Size;
            Field<DevComponents.DotNetBar.SliderItem>(studio, "trackBarMappingDesigner").Value = 100;
            Assert.Equal(font * 2, style.Font.Size, 1);
            Assert.True(tree.TreeSize.Width > before.Width);

            // Save: the diagram as a PNG, through the save dialog.
            string png = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            Field<SaveFileDialog>(studio, "saveFileDialog1").FileName = png;
            using (Modals modals = new Modals())
            {
                modals.On<Form>(f => f.GetType().Name == "DialogForm", f => Buttons(f).Single(b => b.Text.Replace("&", "") == "Save").PerformClick());
                Click("ToolStripButtonMappingDesignerSave_Click");
            }
            using (Bitmap saved = new Bitmap(png))
                Assert.Equal(tree.TreeSize, saved.Size);

            // Print: the preview of a page holding the diagram (a machine without printers says so).
            System.Drawing.Printing.PrintDocument document = null;
            using (Modals modals = new Modals(messagesAnyTime: true))
            {
                modals.On<PrintPreviewDialog>(preview => { document = preview.Document; preview.Close(); });
                Click("ToolStripButtonMappingDesignerPrint_Click");
            }
            using (Bitmap page = new Bitmap(850, 1100))
            using (Graphics g = Graphics.FromImage(page))
            {
                g.Clear(Color.White);
                typeof(System.Drawing.Printing.PrintDocument).GetMethod("OnPrintPage", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(document, new object[] { new System.Drawing.Printing.PrintPageEventArgs(g, new Rectangle(50, 50, 750, 1000), new Rectangle(0, 0, 850, 1100), null) });
                Assert.Contains(Enumerable.Range(0, 850).SelectMany(x => Enumerable.Range(0, 1100).Where(y => y % 10 == 0).Select(y => page.GetPixel(x, y).ToArgb())), c => c != Color.White.ToArgb());
            }
        }

        [Fact]
        public void MappingNodesPropertiesShowTheMappingAndRemoveMappingTakesItAway()
        {
            Map("CustomerFacts", PropertyTypes.TargetMapping, "Customers");
            OpenLineageTab("CustomerFacts");
            TreeGX tree = Field<TreeGX>(studio, "treeGX1");
            GXNode node = GXNodes(tree.Nodes).Single(n => n.Text == " Table.GL.Customers");
            tree.SelectedNode = node;

            using (Modals modals = new Modals())
            {
                string shown = null;
                modals.On<TextEdit>(viewer => { shown = viewer.Text; viewer.Close(); });
                Call(studio, "contextMenuStripDesigner_ItemClicked", null, new ToolStripItemClickedEventArgs(Field<ToolStripItem>(studio, "toolStripMenuItemDesignerProperties")));
                Assert.Equal("Property Name : Target Mapping", shown);
            }

            Call(studio, "contextMenuStripDesigner_ItemClicked", null, new ToolStripItemClickedEventArgs(Field<ToolStripItem>(studio, "toolStripMenuItemDesingerRemoveNode")));
            Assert.Empty(MappingNodes("TargetMap"));
            Assert.Equal(0, Field<DataGridView>(studio, "dataGridViewMappings").Rows.Count);
        }

        // ------------------------------------------------------------------ lineage

        [Fact]
        public void AWalkThatMeetsAnObjectTwiceDoesNotEmptyTheNextWalk()
        {
            // Customers and CustomerFacts feed each other: the walk meets Customers' first target again.
            Map("Customers", PropertyTypes.TargetMapping, "CustomerFacts");
            Map("CustomerFacts", PropertyTypes.TargetMapping, "Customers");
            Map("Orders", PropertyTypes.TargetMapping, "Customers");

            LineageEngine engine = new LineageEngine { LineageDirection = LineageEngine.LineageDirectionMode.Target };
            Assert.Equal(new[] { "CustomerFacts", "Customers" }, engine.GetLineages(tables["Customers"].ID).Select(o => o.Name));
            Assert.Equal(new[] { "Customers", "CustomerFacts" }, new LineageEngine { LineageDirection = LineageEngine.LineageDirectionMode.Target }.GetLineages(tables["Orders"].ID).Select(o => o.Name));
        }

        // ------------------------------------------------------------------ helpers

        // The Studio's main window, as Program.Main builds it.
        void OpenStudio()
        {
            studio = new Form5(false);
            studio.Show();
            Application.DoEvents();
        }

        // The artifact opened on the lineage tab as the navigator's Mapping Designer... opens it.
        void OpenLineageTab(string artifact)
        {
            OpenStudio();
            Call(studio, "metadataNavigationTree1_InitializeMapperContextMenuClick", tables[artifact]);
            Application.DoEvents();
        }

        // A mapping property as the Studio's Save All and the mapping wizard write it.
        void Map(string from, PropertyTypes type, string to)
        {
            MetadataObject o = tables[from];
            repo.UpdateMetadataProperty(new Property { PropertyType = type, Name = type == PropertyTypes.TargetMapping ? "Target Mapping" : "Source Mapping", ParentGUID = o.GUID, ParentObject = o.ID, Value = tables[to].ID.ToString() }, true, true);
        }

        IEnumerable<Property> Mappings(PropertyTypes type)
        {
            MetadataObject o = tables["CustomerFacts"];
            return repo.GetProperties(o.ID, o.ObjectTypeID, type, false, new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)).Cast<Property>().ToList();
        }

        static string[] MappedNames(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[5].Value).ToArray();
        }

        static string[] CategoryRows(Form editor)
        {
            return Field<DataGridView>(editor, "dataGridViewMetadataSourceCategories").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).ToArray();
        }

        // The Object Picker's node of a table (or of the Table type), opened down to it as a user opens it.
        Node PickerNode(string name)
        {
            AdvTree picker = Field<MetadataNavigationTree>(studio, "metadataNavigationTreeObjectPicker").NavigatorTree;
            Node store = Child(picker.Nodes[0].Nodes, "Technical Metadata Store");
            Node type = Child(Open(Child(Open(Child(Open(Child(Open(store), "Finance")), "ERP")), "GL")), "Table");
            return name == null ? type : Child(Open(type), name);
        }

        // The picker's node dragged and dropped on the designer's mapping node of that name.
        void Drop(Node dragged, string target)
        {
            TreeGX tree = Field<TreeGX>(studio, "treeGX1");
            GXNode node = GXNodes(tree.Nodes).Single(n => n.Name == target);
            tree.RecalcLayout();
            Rectangle bounds = (Rectangle)typeof(GXNode).GetProperty("Bounds", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(node);
            Point screen = tree.PointToScreen(new Point(bounds.X + bounds.Width / 2 + tree.AutoScrollPosition.X, bounds.Y + bounds.Height / 2 + tree.AutoScrollPosition.Y));
            DragEventArgs e = new DragEventArgs(new DataObject(dragged), 0, screen.X, screen.Y, DragDropEffects.Copy, DragDropEffects.Copy);
            Call(studio, "treeGX1_DragOver", tree, e);
            Assert.Equal(DragDropEffects.Copy, e.Effect);
            Call(studio, "treeGX1_DragDrop", tree, e);
            Application.DoEvents();
        }

        IEnumerable<string> MappingNodes(string branch)
        {
            TreeGX tree = Field<TreeGX>(studio, "treeGX1");
            return GXNodes(tree.Nodes).Single(n => n.Name == branch).Nodes.Cast<GXNode>().Select(n => n.Text).ToList();
        }

        static IEnumerable<GXNode> GXNodes(DevComponents.Tree.NodeCollection nodes)
        {
            foreach (GXNode n in nodes)
            {
                yield return n;
                foreach (GXNode d in GXNodes(n.Nodes))
                    yield return d;
            }
        }

        // A verb chosen in the grid's Mapping Verb list, as a user picks it.
        static void PickVerb(DataGridView grid, int row, string verb)
        {
            grid.CurrentCell = grid[3, row];
            // The grid edits on entering a cell; its verbs are picked from the list only.
            Assert.True(grid.IsCurrentCellInEditMode, "the verb cell does not edit");
            ComboBox list = (ComboBox)grid.EditingControl;
            Assert.Equal(ComboBoxStyle.DropDownList, list.DropDownStyle);
            list.SelectedIndex = list.FindStringExact(verb);
            grid.EndEdit();
            Application.DoEvents();
        }

        // A toolbar button's handler; a modal window nobody expected is closed so the test fails.
        void Click(string handler)
        {
            using (new Modals())
                Call(studio, handler, null, EventArgs.Empty);
        }

        static IEnumerable<Button> Buttons(Control root)
        {
            foreach (Control c in root.Controls)
            {
                if (c is Button)
                    yield return (Button)c;
                foreach (Button b in Buttons(c))
                    yield return b;
            }
        }

        /// <summary>
        /// Plays, in order, the user's part in the modal windows the next step opens: the Studio's
        /// own forms and its message boxes (whose text is kept in Messages). A modal window that
        /// no step expects is closed after a while, so the test fails instead of waiting.
        /// </summary>
        sealed class Modals : IDisposable
        {
            readonly Queue<KeyValuePair<Func<Form, bool>, Action<Form>>> steps = new Queue<KeyValuePair<Func<Form, bool>, Action<Form>>>();
            readonly Timer timer = new Timer { Interval = 100 };
            readonly bool messagesAnyTime;
            DateTime progress = DateTime.Now;
            public readonly List<string> Messages = new List<string>();

            public Modals(bool messagesAnyTime = false)
            {
                this.messagesAnyTime = messagesAnyTime;
                timer.Tick += Tick;
                timer.Start();
            }

            public Modals On<T>(Action<T> user) where T : Form
            {
                return On<T>(f => true, user);
            }

            public Modals On<T>(Func<T, bool> match, Action<T> user) where T : Form
            {
                steps.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f is T && match((T)f), f => user((T)f)));
                return this;
            }

            public Modals Message()
            {
                steps.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(IsMessageBox, Close));
                return this;
            }

            static bool IsMessageBox(Form f)
            {
                return f.GetType().Name == "MessageBoxForm";
            }

            void Close(Form box)
            {
                Messages.Add(MessageText(box));
                box.Close();
            }

            void Tick(object sender, EventArgs e)
            {
                List<Form> shown = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
                if (messagesAnyTime && shown.Any(IsMessageBox))
                {
                    Close(shown.Last(IsMessageBox));
                    return;
                }
                Form form = steps.Count == 0 ? null : shown.LastOrDefault(steps.Peek().Key);
                if (form != null)
                {
                    progress = DateTime.Now;
                    steps.Dequeue().Value(form);
                }
                else if (DateTime.Now - progress > TimeSpan.FromSeconds(30))
                {
                    foreach (Form f in shown.Where(f => f.Modal))
                        f.DialogResult = DialogResult.Cancel;
                }
            }

            public void Dispose()
            {
                timer.Stop();
                timer.Dispose();
                Assert.True(steps.Count == 0, steps.Count + " expected window(s) never came; messages: " + string.Join(" | ", Messages));
            }
        }

        static object Call(object owner, string method, params object[] args)
        {
            try
            {
                return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        // Expands the node as a click on its expand button does; the tree loads the children in AfterExpand.
        static NodeCollection Open(Node node)
        {
            node.Collapse();
            node.Expand();
            return node.Nodes;
        }

        static string[] Texts(NodeCollection nodes)
        {
            return nodes.Cast<Node>().Select(n => n.Text).ToArray();
        }

    }
}
