using System;
using System.Collections.Generic;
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
using SydeVel.Studio.User_Controls;
using Xunit;
using TreeGX = DevComponents.Tree.TreeGX;
using GXNode = DevComponents.Tree.Node;
using Timer = System.Windows.Forms.Timer;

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
        readonly List<string> messages = new List<string>();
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

        // ------------------------------------------------------------------ lineage tab

        [Fact]
        public void ObjectDroppedOnTargetMappingsIsSavedWithItsVerbAndReloaded()
        {
            OpenLineageTab("CustomerFacts");
            Drop(PickerNode("Customers"), "TargetMap");

            DataGridView grid = Get<DataGridView>(studio, "dataGridViewMappings");
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal("Customers", grid[5, 0].Value);
            Assert.Equal(" Table.GL.Customers", MappingNodes("TargetMap").Single());

            PickVerb(grid, 0, "Transforms");
            Click("toolStripButtonMappingsSaveAll_Click");

            Property mapping = Mappings(PropertyTypes.TargetMapping).Cast<Property>().Single();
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
        public void DiagPickers()
        {
            Category sales = repo.GetCategory(repo.UpdateCategory(new Category { Name = "Sales", Type = DomainMappingTypes.MetadataSource }));
            repo.UpdateCategory(new Category { Name = "Retail", Type = DomainMappingTypes.MetadataSource, ParentCategoryID = sales.ID, ParentGUID = sales.Guid });
            Form f = new Form();
            CategoriesDropDownPicker dd = new CategoriesDropDownPicker { CategoryMappingType = DomainMappingTypes.MetadataSource };
            CategoriesCrumbBarPicker cb = new CategoriesCrumbBarPicker { CategoryMappingType = DomainMappingTypes.MetadataSource, LazyLoad = true };
            f.Controls.Add(dd); f.Controls.Add(cb);
            f.Show(); Application.DoEvents();
            DevComponents.DotNetBar.Controls.ComboTree ct = Get<DevComponents.DotNetBar.Controls.ComboTree>(dd, "comboTree1");
            Action<NodeCollection, string> dump = null;
            dump = (nodes, ind) => { foreach (Node n in nodes) { Console.WriteLine("DIAGT " + ind + n.Text + " [" + (n.Tag == null ? "null" : n.Tag.GetType().Name) + "]"); dump(n.Nodes, ind + "  "); } };
            dump(ct.Nodes, "");
            Node salesNode = ct.Nodes[0].Nodes.Cast<Node>().FirstOrDefault(n => n.Text == "Sales");
            if (salesNode != null) salesNode.Expand();
            Console.WriteLine("DIAGT after expand");
            dump(ct.Nodes, "");
            cb.InitializeData();
            DevComponents.DotNetBar.CrumbBar bar = Get<DevComponents.DotNetBar.CrumbBar>(cb, "crumbBar1");
            Action<System.Collections.IEnumerable, string> dumpc = null;
            dumpc = (items, ind) => { foreach (DevComponents.DotNetBar.CrumbBarItem i in items) { Console.WriteLine("DIAGC " + ind + i.Text + " [" + (i.Tag == null ? "null" : i.Tag.GetType().Name) + "]"); dumpc(i.SubItems, ind + "  "); } };
            dumpc(bar.Items, "");
            try { cb.SelectedCategory = sales; Console.WriteLine("DIAGC selected " + (bar.SelectedItem == null ? "null" : bar.SelectedItem.Text)); } catch (Exception e) { Console.WriteLine("DIAGC select threw " + e.GetType().Name); }
            DevComponents.DotNetBar.CrumbBarItem root = bar.Items.Cast<DevComponents.DotNetBar.CrumbBarItem>().Last();
            bar.SelectedItem = root.SubItems.Cast<DevComponents.DotNetBar.CrumbBarItem>().Last();
            dumpc(bar.Items, "");
            f.Close();
        }

        // ------------------------------------------------------------------ helpers

        // The Studio, the artifact opened on the lineage tab as the navigator's Mapping Designer... opens it.
        void OpenLineageTab(string artifact)
        {
            studio = new Form5(false);
            studio.Show();
            Application.DoEvents();
            Call(studio, "metadataNavigationTree1_InitializeMapperContextMenuClick", tables[artifact]);
            Application.DoEvents();
        }

        // The Object Picker's node of a table, opened down to it as a user opens it.
        Node PickerNode(string name)
        {
            AdvTree picker = Get<MetadataNavigationTree>(studio, "metadataNavigationTreeObjectPicker").NavigatorTree;
            Node store = Child(picker.Nodes[0].Nodes, "Technical Metadata Store");
            Node type = Child(Open(Child(Open(Child(Open(Child(Open(store), "Finance")), "ERP")), "GL")), "Table");
            return name == null ? type : Child(Open(type), name);
        }

        // The picker's node dragged and dropped on the designer's mapping node of that name.
        void Drop(Node dragged, string target)
        {
            TreeGX tree = Get<TreeGX>(studio, "treeGX1");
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
            TreeGX tree = Get<TreeGX>(studio, "treeGX1");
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
            // The grid edits on entering a cell.
            Assert.True(grid.IsCurrentCellInEditMode, "the verb cell does not edit");
            ComboBox list = (ComboBox)grid.EditingControl;
            list.SelectedIndex = list.FindStringExact(verb);
            grid.EndEdit();
            Application.DoEvents();
        }

        Properties Mappings(PropertyTypes type)
        {
            MetadataObject o = tables["CustomerFacts"];
            return repo.GetProperties(o.ID, o.ObjectTypeID, type, false, new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted));
        }

        // A toolbar button's handler, the message boxes it shows closed and kept.
        void Click(string handler)
        {
            ClosingMessageBoxes(() => Call(studio, handler, null, EventArgs.Empty));
        }

        void ClosingMessageBoxes(Action action)
        {
            WhileModal(f => f.GetType().Name == "MessageBoxForm", f => { messages.Add(f.Text); f.Close(); }, action);
        }

        // Runs the action; each modal form it shows that matches is handed to the user's part.
        static void WhileModal(Func<Form, bool> match, Action<Form> user, Action action)
        {
            Timer timer = new Timer { Interval = 100 };
            HashSet<Form> handled = new HashSet<Form>();
            DateTime started = DateTime.Now;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.Visible && f.Modal && match(f) && handled.Add(f))
                        user(f);
                    else if (f.Visible && f.Modal && !handled.Contains(f) && DateTime.Now - started > TimeSpan.FromSeconds(20))
                        f.DialogResult = DialogResult.Abort; // nobody expected it: fail instead of hanging
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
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

        static Node Child(NodeCollection nodes, string text)
        {
            Node node = nodes.Cast<Node>().SingleOrDefault(n => n.Text == text);
            Assert.True(node != null, "no node " + text + " among: " + string.Join(", ", nodes.Cast<Node>().Select(n => n.Text)));
            return node;
        }
    }
}
