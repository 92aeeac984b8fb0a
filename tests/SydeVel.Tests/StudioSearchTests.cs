using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using SydeVel.API;
using SydeVel.ApplicationFramework;
using SydeVel.DataAccess;
using SydeVel.HTMLEditor.Editor;
using SydeVel.MetaModel;
using SydeVel.Studio;
using SydeVel.Studio.User_Controls;
using Xunit;

namespace SydeVel.Tests
{
    /// <summary>
    /// The Studio's search pane, web preview, change history and data dictionary, and its
    /// Messages and Log Entries panes, driven in the main window as Program builds it.
    /// </summary>
    public class StudioSearchTests : IDisposable
    {
        readonly Repository repos;
        readonly MetadataObject customer;
        readonly Form5 form;

        /// <summary>
        /// A fresh repository: source ERP (filed under Finance) with catalogs GL and Archive, type
        /// Table, and Customer, CustomerOrders and Invoice in GL and an older Customer in Archive;
        /// Customer has an owner and a linked document. The Studio's Include pages are placed where
        /// Configuration.IncludeFolder looks for them; then the main window opens.
        /// </summary>
        public StudioSearchTests()
        {
            TestRepository.Create();
            repos = new Repository();
            Category finance = repos.GetCategory(repos.UpdateCategory(new Category { Name = "Finance", Type = DomainMappingTypes.MetadataSource }));
            MetadataSource erp = new MetadataSource { Name = "ERP", CurrentCategory = finance };
            erp.ID = repos.UpdateDataSource(erp);
            repos.UpdateDomainMap(new ILDomainMap(finance.ID, finance.Name, erp.ID, DomainMappingTypes.MetadataSource, finance.Guid));
            repos.UpdateCatalog(new Catalog { MetadataSourceName = "ERP", Name = "GL", IsStronglyDefinedTaxonomy = true, Provider = "User Defined Catalog" });
            repos.UpdateCatalog(new Catalog { MetadataSourceName = "ERP", Name = "Archive", IsStronglyDefinedTaxonomy = true, Provider = "User Defined Catalog" });
            long table = repos.UpdateObjectType(new ObjectType("Table", "A table"));
            customer = Artifact("Customer", "Buyers", "GL", table);
            Artifact("CustomerOrders", "Orders of buyers", "GL", table);
            Artifact("Invoice", "Bills", "GL", table);
            Artifact("Customer", "Old buyers", "Archive", table);
            customer.PropertyCollection.Add(new Property("Owner", "Finance", PropertyTypes.UserDefined));
            customer.PropertyCollection.Add(new Property("Specification", "Table spec|http://example.org/spec.html", PropertyTypes.LinkedDocument));
            repos.UpdateObject(customer);

            Directory.CreateDirectory(Configuration.IncludeFolder);
            foreach (string page in Directory.GetFiles(Path.Combine(Path.GetDirectoryName(typeof(StudioSearchTests).Assembly.Location), "Include")))
                File.Copy(page, Configuration.IncludeFolder + Path.GetFileName(page), true);

            form = new Form5(false);
            form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
            // Form5_Load marks the process as the Studio; the later tests of this process are not.
            GlobalSettings.IsStudio = false;
        }

        MetadataObject Artifact(string name, string description, string catalog, long type)
        {
            MetadataObject o = new MetadataObject { MetadataSource = "ERP", MetadataCatalog = catalog, Parent = catalog, ParentId = 1, Name = name, ObjectTypeID = type, Description = description };
            o.ID = repos.UpdateObject(o);
            return repos.GetMetadataObject(o.ID);
        }

        [Fact]
        public void KeywordSearchListsTheMatchesAndASelectedOneShowsInTheProperties()
        {
            Field<ButtonItem>("buttonItemMainSearch").RaiseClick();
            Assert.True(Field<DockContainerItem>("dockContainerItemSearchResults").Visible);
            Field<TextBoxDropDown>("textBoxDropDown1").Text = "cust";
            Field<ButtonX>("buttonX2_FindNow").PerformClick();

            Node table = Assert.Single(Results().Cast<Node>());
            Assert.Equal("Table (3)", table.Text);
            Assert.Equal(new[] { "Customer", "Customer", "CustomerOrders" }, table.Nodes.Cast<Node>().Select(n => n.Text).OrderBy(t => t));
            Assert.EndsWith("Search: 3 metadata objects found." + Environment.NewLine, Field<TextBox>("textBoxMessages").Text);

            Node found = table.Nodes.Cast<Node>().First(n => n.Cells[2].Text == "ERP.GL" && n.Text == "Customer");
            Field<AdvTree>("advTree2").SelectedNode = found;
            MetadataPropertiesEditor properties = Field<MetadataPropertiesEditor>("metadataPropertiesEditor1");
            Assert.Equal(customer.ID, ((MetadataObject)properties.Object).ID);
            Assert.True(Field<DockContainerItem>("dockContainerItemProperties").Selected);
        }

        [Fact]
        public void KeywordSearchKeepsToTheCatalogSelectedInTheNavigator()
        {
            Select(NavigatorNode("Finance", "ERP", "GL"));
            Field<TextBoxDropDown>("textBoxDropDown1").Text = "cust";
            Field<ButtonItem>("buttonItemMainSearch").RaiseClick();
            Field<ButtonX>("buttonX2_FindNow").PerformClick();

            Assert.Equal(new[] { "Customer", "CustomerOrders" }, Results()[0].Nodes.Cast<Node>().Select(n => n.Text).OrderBy(t => t));
        }

        [Fact]
        public void CriteriaSearchMatchesEachFilledField()
        {
            Field<ButtonItem>("buttonItemMainSearch").RaiseClick();
            Field<TextBoxX>("textBoxX1").Text = "cust";       // Object Name
            Field<TextBoxX>("textBoxX4").Text = "finance";    // Property Value
            Field<ButtonX>("buttonX2_FindNow").PerformClick();
            Assert.Equal(customer.ID, ((MetadataObject)Assert.Single(Results()[0].Nodes.Cast<Node>()).Tag).ID);

            Field<TextBoxX>("textBoxX2").Text = "no such words";   // Description
            Field<ButtonX>("buttonX2_FindNow").PerformClick();
            Assert.Equal("No metadata objects were found.", Assert.Single(Results().Cast<Node>()).Text);
            Assert.EndsWith("Search: no metadata objects were found." + Environment.NewLine, Field<TextBox>("textBoxMessages").Text);
        }

        [Fact]
        public void WebPreviewShowsTheArtifactPageAndItsLinksMenuRemovesALink()
        {
            Select(NavigatorNode("Finance", "ERP", "GL", "Table", "Customer"));
            HtmlEditorControl preview = Field<HtmlEditorControl>("htmlEditorControl_HTMLPreview");
            Assert.Contains("<h4>ERP.GL.Customer</h4>", preview.RawText);
            Assert.Contains("<TD>Owner</td><TD>Finance</td>", preview.RawText);
            // Web Preview Mode is on: the page is browsed, not edited.
            Assert.True(preview.ReadOnly);
            Field<SwitchButtonItem>("switchButtonItem2").Value = false;
            Assert.False(preview.ReadOnly);
            Assert.False(Field<SwitchButtonItem>("switchButtonItem3").Value);
            Field<SwitchButtonItem>("switchButtonItem3").Value = true;

            // The caret in the linked document's link, Remove Link of the preview's menu.
            TextBox text = preview.Controls.OfType<TextBox>().Single();
            text.Select(preview.RawText.IndexOf("http://example.org/spec.html", StringComparison.Ordinal), 0);
            Assert.Equal("http://example.org/spec.html", preview.SelectedLink);
            Assert.Same(Field<ContextMenuStrip>("Popup_LinkedDocuments"), preview.ContextMenuStrip);
            Field<ToolStripMenuItem>("Popup_LinkedDocuments_RemoveLink").PerformClick();
            Assert.DoesNotContain("example.org", preview.RawText);
            Assert.True(repos.GetMetadataObject(customer.ID).PropertyCollection.Cast<Property>().Single(p => p.Name == "Specification").Deleted);
        }

        [Fact]
        public void PreviewLinkToACatalogShowsItInThePropertiesPane()
        {
            Select(NavigatorNode("Finance", "ERP", "GL", "Table", "Customer"));
            Catalog gl = repos.GetMetadataCatalog("ERP", "GL");
            Field<HtmlEditorControl>("htmlEditorControl_HTMLPreview").NavigateToUrl(Configuration.IncludeFolder + "MetadataCatalog|" + gl.ID);

            Assert.Equal(gl.ID, ((Catalog)Field<MetadataPropertiesEditor>("metadataPropertiesEditor1").Object).ID);
            Assert.Contains("<h4>ERP.GL.Customer</h4>", Field<HtmlEditorControl>("htmlEditorControl_HTMLPreview").RawText);
        }

        [Fact]
        public void HistoryTabListsChangesAndSnapshotsWithTheirProperties()
        {
            customer.Change_Info.ChangeComments = "Owner added";
            customer.Change_Info.ChangedItem = "1";
            repos.SubmitChangeObject(customer, ChangeInfo.ChangeStatus.StatusPending);
            // Nothing in the code fills the mart: the server's snapshot job did. This stands for it.
            SqlOLEDBHelper.ExecuteNonQ("INSERT INTO MetadataObjectsMart (Serogate, MetadataSource, MetadataCatalog, ObjectName, Description, Comments, Parent, ParentId, ObjectType, ObjectTypeName, GUID, LastUpdated, ChangedBy, Snapshot)"
                + " SELECT Serogate, MetadataSource, MetadataCatalog, ObjectName, 'Buyers then', Comments, Parent, ParentId, ObjectType, ObjectTypeName, GUID, LastUpdated, ChangedBy, '2013-05-01 10:00:00' FROM MetadataOrganicObjects", ConfigurationRunningValues.RepositoryConnectionString);

            Select(NavigatorNode("Finance", "ERP", "GL", "Table", "Customer"));
            TabItem history = Field<TabItem>("tabItemHistory");
            Assert.True(history.Visible);
            Field<DevComponents.DotNetBar.TabControl>("tabControlPreviewWindow").SelectedTab = history;

            DataGridView changes = Field<DataGridView>("dataGridViewChangeHistory");
            Assert.Equal(new[] { "Changed|Owner added", "Snapshot|" }, changes.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + "|" + r.Cells[5].Value));
            Assert.Equal(new[] { "Description=Buyers", "Comments=No Comments", "Owner=Finance", "Specification=Table spec|http://example.org/spec.html" }, HistoryProperties());
            changes.CurrentCell = changes.Rows[1].Cells[0];
            Assert.Equal(new[] { "Description=Buyers then", "Comments=No Comments" }, HistoryProperties());

            // Sort: by time, ascending then descending.
            Field<ToolStripButton>("toolStripButton21").PerformClick();
            Assert.Equal("Snapshot", changes.Rows[0].Cells[1].Value);
            Field<ToolStripButton>("toolStripButton21").PerformClick();
            Assert.Equal("Changed", changes.Rows[0].Cells[1].Value);

            customer.Change_Info.ChangeComments = "Again";
            repos.SubmitChangeObject(customer, ChangeInfo.ChangeStatus.StatusApproved);
            Field<ToolStripButton>("toolStripButtonChangeHistoryRefresh").PerformClick();
            Assert.Equal(3, changes.Rows.Count);
        }

        [Fact]
        public void DataDictionaryEntriesAddedToAnEmptyDictionaryAreEditedAndSaved()
        {
            Field<ButtonItem>("buttonItemDataDictionary").RaiseClick();
            DataGridView grid = Field<DataGridView>("dataGridViewDataDictionary");
            ButtonItem addNew = Field<ButtonItem>("bindingNavigatorAddNewItem");

            // Add New of the navigator, then the entry typed into the new row's cells.
            addNew.RaiseClick();
            Type(grid, 0, "ObjectName", "CUST_ID");
            Type(grid, 0, "ShortDescription", "Customer key");
            // The next Add New makes its row the current one: what is typed at once goes there.
            addNew.RaiseClick();
            Assert.Equal(new object[] { "2", 1 }, new object[] { Field<TextBoxItem>("bindingNavigatorPositionItem").Text, grid.CurrentCell.RowIndex });
            Type(grid, 1, "ObjectName", "ORDER_NO");
            Type(grid, 1, "ShortDescription", "Order number");
            Type(grid, 0, "ShortDescription", "Customer number");
            Assert.Equal(2, grid.Rows.Count);
            Field<ButtonItem>("buttonItemSaveAllDataDictionaryChanges").RaiseClick();

            Assert.Equal(new[] { "CUST_ID Customer number", "ORDER_NO Order number" }, repos.GetDataDictionary().Cast<DataDictionaryEntry>().Select(d => d.Name + " " + d.Description));
            Assert.Equal(new[] { "CUST_ID", "ORDER_NO" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ObjectName"].Value));
        }

        // A click on the cell, the text typed and the cell left.
        static void Type(DataGridView grid, int row, string column, string text)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        [Fact]
        public void ProcessingEventsFillTheMessagesAndLogEntriesPanes()
        {
            IProcessingEventsOf(form).ProgressMessageEvent("Scanning GL");
            IProcessingEventsOf(form).cRaiseErrorEvent("Table not found", 7, "Adapter");
            Assert.EndsWith("Scanning GL" + Environment.NewLine, Field<TextBox>("textBoxMessages").Text);
            Assert.EndsWith("Adapter (7): Table not found" + Environment.NewLine, Field<TextBox>("textBoxApplicationLogs").Text);
        }

        static SydeVel.Notifications.IProcessingEvents IProcessingEventsOf(Form5 f)
        {
            return f;
        }

        string[] HistoryProperties()
        {
            return Field<ListView>("listViewHistoryProperties").Items.Cast<ListViewItem>().Select(i => i.Text + "=" + i.SubItems[2].Text).ToArray();
        }

        NodeCollection Results()
        {
            return Field<AdvTree>("advTree2").Nodes;
        }

        /// <summary>The navigator node under Technical Metadata Store at the path, each node expanded as its expand button does.</summary>
        Node NavigatorNode(params string[] texts)
        {
            AdvTree tree = Field<MetadataNavigationTree>("metadataNavigationTree1").NavigatorTree;
            Node node = tree.Nodes[0].Nodes.Cast<Node>().Single(n => n.Text == "Technical Metadata Store");
            foreach (string text in texts)
            {
                node.Expand();
                node = node.Nodes.Cast<Node>().Single(n => n.Text == text);
            }
            return node;
        }

        void Select(Node node)
        {
            Field<MetadataNavigationTree>("metadataNavigationTree1").NavigatorTree.SelectedNode = node;
            Application.DoEvents();
        }

        T Field<T>(string name)
        {
            return (T)typeof(Form5).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }
    }
}
