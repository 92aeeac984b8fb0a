using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using SydeVel.API;
using SydeVel.ApplicationFramework;
using SydeVel.MetaModel;
using SydeVel.Studio;
using SydeVel.Studio.Dialogs;
using SydeVel.Studio.User_Controls;
using Xunit;
using static SydeVel.Tests.FormHelpers;

namespace SydeVel.Tests
{
    /// <summary>The Studio's main window built as Program.Main builds it, its navigator filled from a fresh repository.</summary>
    public class StudioStartTests
    {
        [Fact]
        public void NavigatorListsTheRepositorysCategorySourceAndCatalog()
        {
            TestRepository.Create();
            Repository repo = new Repository();
            // A category, a source filed under it (as CreateObject saves them) and a catalog in the source.
            Category finance = repo.GetCategory(repo.UpdateCategory(new Category { Name = "Finance", Type = DomainMappingTypes.MetadataSource }));
            MetadataSource erp = new MetadataSource { Name = "ERP", Description = "ERP systems", CurrentCategory = finance };
            erp.ID = repo.UpdateDataSource(erp);
            repo.UpdateDomainMap(new ILDomainMap(finance.ID, finance.Name, erp.ID, DomainMappingTypes.MetadataSource, finance.Guid));
            repo.UpdateCatalog(new Catalog { MetadataSourceName = "ERP", Name = "GL", Description = "Books", IsStronglyDefinedTaxonomy = true, Provider = "User Defined Catalog" });

            using (Form5 form = new Form5(false))
            {
                form.Show();
                Application.DoEvents();
                AdvTree tree = ((MetadataNavigationTree)typeof(Form5).GetField("metadataNavigationTree1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).NavigatorTree;
                Node root = tree.Nodes[0];
                Assert.Equal("Repository", root.Text);
                Assert.NotNull(root.Image); // read by ControlResources from the Studio exe's manifest
                Child(root.Nodes, "Business Semantics and Taxonomies");
                Node store = Child(root.Nodes, "Technical Metadata Store");
                Node source = Child(Open(Child(Open(store), "Finance")), "ERP");
                Child(Open(source), "GL");
                Child(Open(Child(store.Nodes, "(All) Metadata Sources")), "ERP");
                form.Close();
            }
            // Form5_Load marks the process as the Studio; the later tests of this process are not.
            GlobalSettings.IsStudio = false;
        }

        [Fact]
        public void NewUserMakesASourceAndACatalogUnderTheBuiltInUserDefinedCategory()
        {
            TestRepository.Create();
            using (Form5 form = new Form5(false))
            {
                form.Show();
                Application.DoEvents();
                MetadataNavigationTree navigator = Field<MetadataNavigationTree>(form, "metadataNavigationTree1");
                AdvTree tree = navigator.NavigatorTree;
                Node userDefined = Child(Open(Child(tree.Nodes[0].Nodes, "Business Semantics and Taxonomies")), "User Defined");

                // The user's clicks on the selected node's popup items, each dialog answered with a name.
                tree.SelectedNode = userDefined;
                WhileModal<CreateObject>(dialog =>
                {
                    Field<TextBox>(dialog, "textBoxObjectName").Text = "ERP";
                    Field<Button>(dialog, "buttonOK").PerformClick();
                }, () => Field<ButtonItem>(navigator, "PopupDomain_NewMetadataSource").RaiseClick());
                tree.SelectedNode = Child(userDefined.Nodes, "ERP");
                WhileModal<CreateCatalog>(dialog =>
                {
                    Field<TextBox>(dialog, "textBoxCatalogName").Text = "GL";
                    Field<Button>(dialog, "buttonOK").PerformClick();
                }, () => Field<ButtonItem>(navigator, "PopupMetadataSource_New").RaiseClick());

                Child(tree.SelectedNode.Nodes, "GL");
                Repository repo = new Repository();
                Assert.Equal("User Defined", repo.GetItemsCategories(DomainMappingTypes.MetadataSource, repo.GetMetadataSource("ERP").ID, new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted)).Cast<Category>().Single().Name);
                Assert.Equal("User Defined Catalog", repo.GetMetadataCatalog("ERP", "GL").Provider);
                form.Close();
            }
            GlobalSettings.IsStudio = false;
        }

        // Expands the node as a click on its expand button does; the navigator loads the children in AfterExpand.
        static NodeCollection Open(Node node)
        {
            node.Toggle();
            return node.Nodes;
        }

    }
}
