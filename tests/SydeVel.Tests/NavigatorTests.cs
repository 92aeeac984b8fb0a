using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using SydeVel.API;
using SydeVel.ApplicationFramework;
using SydeVel.DataAccess;
using SydeVel.MetaModel;
using SydeVel.Studio;
using SydeVel.Studio.Dialogs;
using SydeVel.Studio.MetaModelDesignerDialogs;
using SydeVel.Studio.User_Controls;
using SydeVel.Studio.User_Controls.UITypeEditors;
using Xunit;
using Timer = System.Windows.Forms.Timer;
using static SydeVel.Tests.FormHelpers;

namespace SydeVel.Tests
{
    /// <summary>
    /// The Studio's Metadata Navigator (toolbar and the popups of categories, sources, catalogs,
    /// artifacts and object types) and Properties pane, in the main window built as Program.Main
    /// builds it, on a repository with two items at each level. Each popup item is clicked on the
    /// selected node as the user's right-click leaves it; the dialogs it opens are answered as the
    /// user answers them, and the repository is read back.
    /// </summary>
    public class NavigatorTests : IDisposable
    {
        readonly Repository repo;
        readonly Form5 studio;
        readonly MetadataNavigationTree navigator;
        readonly AdvTree tree;
        // The texts of the message boxes the clicks showed, each answered as the test says.
        readonly List<string> messages = new List<string>();
        DialogResult messageAnswer = DialogResult.OK;

        public NavigatorTests()
        {
            TestRepository.Create();
            repo = new Repository();
            Category finance = NewCategory("Finance", 0);
            Category operations = NewCategory("Operations", 0);
            NewCategory("Payables", finance.ID);
            NewSource("ERP", finance);
            NewSource("Billing", finance);
            NewSource("CRM", operations);
            repo.UpdateCatalog(new Catalog { MetadataSourceName = "ERP", Name = "GL", Description = "Books", IsStronglyDefinedTaxonomy = true, Provider = "User Defined Catalog" });
            repo.UpdateCatalog(new Catalog { MetadataSourceName = "ERP", Name = "AP", Description = "Payables", IsStronglyDefinedTaxonomy = false, Provider = "User Defined Catalog" });
            long table = repo.UpdateObjectType(new ObjectType { Name = "Table", MetadataDescription = "A table", HasChildren = true });
            repo.UpdateObjectType(new ObjectType { Name = "Column", HasParent = true, ParentId = table });
            repo.UpdateObjectTypeProperty(new CustomProperty { Name = "Owner", ParentObjectType = table, MetadataDescription = "Who owns it", InputMask = "", ValidValues = new[] { "" }, CustomPropertyType = CustomPropertyTypes.TextProperty });
            repo.UpdateObjectTypeProperty(new CustomProperty { Name = "Tier", ParentObjectType = table, InputMask = "", ValidValues = new[] { "Gold", "Silver" }, CustomPropertyType = CustomPropertyTypes.ValidValueListDropDown });
            repo.UpdateObjectTypeProperty(new CustomProperty { Name = "Active", ParentObjectType = table, InputMask = "", ValidValues = new[] { "" }, CustomPropertyType = CustomPropertyTypes.BooleanCheckBox });
            repo.UpdateObjectTypeProperty(new CustomProperty { Name = "Code", ParentObjectType = table, InputMask = "LL-000", ValidValues = new[] { "" }, CustomPropertyType = CustomPropertyTypes.TextPropertyWithMask });
            repo.UpdateObjectTypeProperty(new CustomProperty { Name = "Area", ParentObjectType = table, InputMask = "", ValidValues = new[] { "" }, CustomPropertyType = CustomPropertyTypes.CategoryList, DomainMappingType = DomainMappingTypes.MetadataSource });
            foreach (string name in new[] { "Accounts", "Ledgers" })
            {
                repo.UpdateObject(new MetadataObject { MetadataSource = "ERP", MetadataCatalog = "GL", ObjectTypeID = table, Name = name, Parent = "GL", ParentId = 1, Description = name + " table" });
                repo.UpdateObject(new MetadataObject { MetadataSource = "ERP", MetadataCatalog = "AP", ObjectTypeID = table, Name = name, Parent = "AP", Description = name + " table" });
            }

            studio = new Form5(false);
            studio.Show();
            Application.DoEvents();
            navigator = Field<MetadataNavigationTree>(studio, "metadataNavigationTree1");
            tree = navigator.NavigatorTree;
        }

        public void Dispose()
        {
            studio.Close();
            studio.Dispose();
            // Form5_Load marks the process as the Studio; the later tests of this process are not.
            GlobalSettings.IsStudio = false;
        }

        #region Toolbar and selection

        [Fact]
        public void RefreshListsWhatWasAddedSinceTheStart()
        {
            Open(Node("Repository", "Technical Metadata Store"));
            NewCategory("Marketing", 0);
            Assert.DoesNotContain("Marketing", Texts(Open(Node("Repository", "Technical Metadata Store"))));

            Press("toolStripNavigatorButton_Refresh");

            Assert.Contains("Marketing", Texts(Open(Node("Repository", "Technical Metadata Store"))));
        }

        [Fact]
        public void DeletedFiltersListDeletedSourcesAsChosen()
        {
            repo.Delete_MetadataSourceCascadeChildren("CRM", "");
            string[] all = { "Repository", "Technical Metadata Store", "(All) Metadata Sources" };

            Assert.Equal(new[] { "Billing", "Business Rules", "Business Subject Areas", "Business Terms", "ERP" }, Texts(Open(Node(all))));
            Press("buttonItemIncludeDeleted");
            Assert.Equal(new[] { "Billing", "Business Rules", "Business Subject Areas", "Business Terms", "CRM", "ERP" }, Texts(Open(Node(all))));
            Press("buttonItemDeletedOnly");
            Assert.Equal(new[] { "CRM" }, Texts(Open(Node(all))));
            Assert.True(Item("buttonItemDeletedOnly").Checked);
            Press("buttonItemExcludeDeleted");
            Assert.Equal(new[] { "Billing", "Business Rules", "Business Subject Areas", "Business Terms", "ERP" }, Texts(Open(Node(all))));
        }

        [Fact]
        public void FindSelectsTheNodeWithTheText()
        {
            Open(Node("Repository", "Technical Metadata Store", "Finance"));
            Field<TextBoxItem>(navigator, "textBoxItemSearch").Text = "Billing";

            Press("buttonItemSearch");

            Assert.Equal("Billing", tree.SelectedNode.Text);
            Assert.IsType<MetadataSource>(Tag(tree.SelectedNode));
        }

        [Fact]
        public void SortOrdersTheNodesByText()
        {
            Press("buttonItemSort");

            Assert.Equal(new[] { "Linked Lists", "Repository", "Security", "Services" }, Texts(tree.Nodes));
        }

        [Fact]
        public void SelectingAnArtifactShowsItInThePropertiesPaneAndTheArtifactDetails()
        {
            Select(Node(Ledgers));

            Assert.Equal("Ledgers", GridValue("Object Name"));
            Assert.Equal("Ledgers table", GridValue("Description"));
            Assert.True(Field<DockContainerItem>(studio, "dockContainerItemObjectDetails").Selected);

            Select(Node("Repository", "Technical Metadata Store", "Finance", "ERP"));
            Assert.Equal("ERP", ((MetadataSource)PropertiesPane.advPropertyGrid_PropertyEditor.SelectedObject).Name);
        }

        #endregion

        #region Category popup

        [Fact]
        public void NewCategoryIsMadeUnderTheSelectedCategory()
        {
            Select(Node("Repository", "Technical Metadata Store", "Finance"));

            WhileModal<CreateObject>(form =>
            {
                Field<TextBox>(form, "textBoxObjectName").Text = "Receivables";
                Field<TextBox>(form, "textBoxShortDescription").Text = "Money owed";
                Click(form, "buttonOK");
            }, () => Press("PopupDomain_NewCategory"));

            Category made = Categories(FinanceId).Single(c => c.Name == "Receivables");
            Assert.Equal("Money owed", made.Description);
            Assert.Equal(DomainMappingTypes.MetadataSource, made.Type);
            Assert.Contains("Receivables", Texts(tree.SelectedNode.Nodes));
        }

        [Fact]
        public void NewCategoryWithoutANameOrWithATakenNameIsNotMade()
        {
            Select(Node("Repository", "Technical Metadata Store", "Finance"));

            WhileModal<CreateObject>(form =>
            {
                Click(form, "buttonOK");
                Field<TextBox>(form, "textBoxObjectName").Text = "Payables";
                Click(form, "buttonOK");
                Assert.True(form.Visible);
                form.Close();
            }, () => Press("PopupDomain_NewCategory"));

            Assert.Equal(new[] { "No Category Name Specified", "This Category Already Exists!" }, messages);
            Assert.Equal(new[] { "Payables" }, Categories(FinanceId).Select(c => c.Name));
        }

        [Fact]
        public void NewMetadataSourceIsFiledUnderTheSelectedCategory()
        {
            Select(Node("Repository", "Technical Metadata Store", "Operations"));

            WhileModal<CreateObject>(form =>
            {
                Field<TextBox>(form, "textBoxObjectName").Text = "Warehouse";
                Click(form, "buttonOK");
            }, () => Press("PopupDomain_NewMetadataSource"));

            Assert.Equal("Operations", repo.GetItemsCategories(DomainMappingTypes.MetadataSource, new DataAccessLayer().FetchDataSourceKey("Warehouse"), Excluded).Cast<Category>().Single().Name);
            Assert.Equal(new[] { "CRM", "Warehouse" }, Texts(Open(Node("Repository", "Technical Metadata Store", "Operations"))));
        }

        [Fact]
        public void RenameCategoryRenamesItAndRefusesATakenName()
        {
            Node payables = Node("Repository", "Technical Metadata Store", "Finance", "Payables");
            Select(payables);

            Renaming("Operations", () => Press("PopupDomain_Rename"));
            Renaming("Accounts Payable", () => Press("PopupDomain_Rename"));

            Assert.Equal(new[] { "Accounts Payable" }, Categories(FinanceId).Select(c => c.Name));
            Assert.Equal("Accounts Payable", payables.Text);
        }

        [Fact]
        public void DeleteAndUndeleteCategory()
        {
            Select(Node("Repository", "Technical Metadata Store", "Finance", "Payables"));

            Press("PopupDomain_Delete");
            Assert.Equal(new[] { "Are you sure you wish to delete this Category? Category items will not be affected." }, messages);
            Assert.DoesNotContain("Payables", Texts(Open(Node("Repository", "Technical Metadata Store", "Finance"))));
            Assert.True(repo.GetCategory(PayablesId).Deleted);

            Press("buttonItemIncludeDeleted");
            Select(Node("Repository", "Technical Metadata Store", "Finance", "Payables"));
            Press("buttonItemUndeleteCategory");
            Assert.False(repo.GetCategory(PayablesId).Deleted);
        }

        [Fact]
        public void CategoryPropertiesShowsItInThePropertiesPane()
        {
            Select(Node("Repository", "Technical Metadata Store", "Operations"));
            PropertiesPane.advPropertyGrid_PropertyEditor.SelectedObject = null;

            Press("PopupDomain_Properties");

            Category shown = (Category)PropertiesPane.advPropertyGrid_PropertyEditor.SelectedObject;
            Assert.Equal("Operations", shown.Name);
        }

        #endregion

        #region Metadata source popup

        [Fact]
        public void SourcePopupOffersUndeleteOnlyForADeletedSource()
        {
            NewSource("Business Subject Areas", Categories(0).Single(c => c.Name == "Operations"));
            repo.Delete_MetadataSourceCascadeChildren("CRM", "");
            Press("buttonItemIncludeDeleted");

            RightClick(Node("Repository", "Technical Metadata Store", "Operations", "CRM"));
            Assert.True(Item("buttonItemUndeleteMetadataSource").Visible);
            Assert.False(Item("PopupMetadataSource_Delete").Visible);

            RightClick(Node("Repository", "Technical Metadata Store", "Operations", "Business Subject Areas"));
            Assert.False(Item("buttonItemUndeleteMetadataSource").Visible);
            Assert.Equal("New Subject Area Taxonomy Catalog...", Item("PopupMetadataSource_New").Text);
        }

        [Fact]
        public void CreateNewCatalogMakesAUserDefinedCatalogInTheSource()
        {
            Select(Node("Repository", "Technical Metadata Store", "Finance", "Billing"));

            WhileModal<CreateCatalog>(form =>
            {
                Field<TextBox>(form, "textBoxCatalogName").Text = "Invoices";
                Field<TextBox>(form, "textBoxShortDescription").Text = "Sent invoices";
                Click(form, "buttonOK");
            }, () => Press("PopupMetadataSource_New"));

            Catalog made = repo.GetMetadataCatalog("Billing", "Invoices");
            Assert.Equal("Sent invoices", made.Description);
            Assert.True(made.IsStronglyDefinedTaxonomy);
            Assert.Equal("User Defined Catalog", made.Provider);
            Assert.Equal(new[] { "Invoices" }, Texts(tree.SelectedNode.Nodes));
        }

        [Fact]
        public void CatalogWithoutANameOrWithATakenNameIsNotMade()
        {
            Select(Node("Repository", "Technical Metadata Store", "Finance", "ERP"));

            WhileModal<CreateCatalog>(form =>
            {
                Click(form, "buttonOK");
                Field<TextBox>(form, "textBoxCatalogName").Text = "GL";
                Click(form, "buttonOK");
                form.Close();
            }, () => Press("PopupMetadataSource_New"));

            Assert.Equal(new[] { "No Metadata Catalog Name Specified", "This Metadata Catalog Already Exists!" }, messages);
            Assert.Equal(new[] { "AP", "GL" }, repo.GetMetadataCatalogs("ERP", Excluded).Cast<Catalog>().Select(c => c.Name).OrderBy(n => n));
        }

        [Fact]
        public void RenameSourceRenamesIt()
        {
            Select(Node("Repository", "Technical Metadata Store", "Finance", "Billing"));

            Renaming("Invoicing", () => Press("buttonItemRenameMetadataSource"));

            Assert.True(new DataAccessLayer().FetchDataSourceKey("Invoicing") > 0);
            Assert.False(new DataAccessLayer().FetchDataSourceKey("Billing") > 0);
        }

        [Fact]
        public void DeleteAndUndeleteSourceWithItsCatalogs()
        {
            Select(Node("Repository", "Technical Metadata Store", "Finance", "ERP"));

            Press("PopupMetadataSource_Delete");
            Assert.Empty(repo.GetMetadataCatalogs("ERP", Excluded).Cast<Catalog>());
            Assert.DoesNotContain("ERP", Texts(Open(Node("Repository", "Technical Metadata Store", "Finance"))));

            Press("buttonItemIncludeDeleted");
            Select(Node("Repository", "Technical Metadata Store", "Finance", "ERP"));
            Press("buttonItemUndeleteMetadataSource");
            Assert.Equal(2, repo.GetMetadataCatalogs("ERP", Excluded).Count);
        }

        [Fact]
        public void SourcePropertiesOpensItsCategoriesEditor()
        {
            Select(Node("Repository", "Technical Metadata Store", "Finance", "ERP"));
            CategoriesEditor shown = null;

            WhileModal<CategoriesEditor>(form => { shown = form; form.Close(); }, () => Press("PopupMetadataSource_Properties"));

            Assert.Equal("ERP", shown.DataSource.Name);
        }

        #endregion

        #region Catalog popup

        [Fact]
        public void CreateNewArtifactTakesTheObjectTypePicked()
        {
            Select(Node("Repository", "Technical Metadata Store", "Finance", "ERP", "GL"));

            WhileModal<CreateObject>(form =>
            {
                Field<TextBox>(form, "textBoxObjectName").Text = "Journals";
                ComboBox types = Field<ComboBox>(Field<ObjectTypeDropDownPicker>(form, "objectTypeDropDownPicker1"), "comboBoxObjectTypes");
                types.SelectedItem = types.Items.Cast<ObjectType>().Single(t => t.Name == "Table");
                Click(form, "buttonOK");
            }, () => Press("PopupMetadataCatalog_NewObject"));

            MetadataObject made = repo.GetMetadataObject(Key("Table", "GL", "Journals", 1));
            Assert.Equal("GL", made.Parent);
            Assert.Equal("ERP", made.MetadataSource);
            Assert.Equal(new[] { "Accounts", "Journals", "Ledgers" }, Texts(Open(Node("Repository", "Technical Metadata Store", "Finance", "ERP", "GL", "Table"))));
        }

        [Fact]
        public void ArtifactWithoutAnObjectTypeIsNotMade()
        {
            Select(Node("Repository", "Technical Metadata Store", "Finance", "ERP", "GL"));

            WhileModal<CreateObject>(form =>
            {
                Field<TextBox>(form, "textBoxObjectName").Text = "Journals";
                Click(form, "buttonOK");
                form.Close();
            }, () => Press("PopupMetadataCatalog_NewObject"));

            Assert.Equal(new[] { "No Object Type" }, messages);
        }

        [Fact]
        public void RenameCatalogRenamesItAndItsArtifactsFollow()
        {
            Select(Node("Repository", "Technical Metadata Store", "Finance", "ERP", "AP"));

            Renaming("Payables", () => Press("PopupMetadataCatalog_Rename"));

            Assert.Null(repo.GetMetadataCatalog("ERP", "AP"));
            Assert.Equal("Payables", repo.GetMetadataCatalog("ERP", "Payables").Name);
        }

        [Fact]
        public void DeleteAndUndeleteCatalogWithItsArtifacts()
        {
            Node gl = Node("Repository", "Technical Metadata Store", "Finance", "ERP", "GL");
            Select(gl);
            long accounts = ((MetadataObject)Tag(Node(Accounts))).ID;
            Select(gl);

            Press("PopupMetadataCatalog_Delete");
            Assert.True(repo.GetMetadataObject(accounts).Deleted);
            Assert.DoesNotContain("GL", Texts(Open(Node("Repository", "Technical Metadata Store", "Finance", "ERP"))));

            Press("buttonItemIncludeDeleted");
            Select(Node("Repository", "Technical Metadata Store", "Finance", "ERP", "GL"));
            Press("PopupMetadataCatalog_UnDelete");
            Assert.False(repo.GetMetadataObject(accounts).Deleted);
            Assert.False(repo.GetMetadataCatalog("ERP", "GL").Deleted);
        }

        [Fact]
        public void CatalogRefreshListsItsNewObjectTypes()
        {
            Node gl = Node("Repository", "Technical Metadata Store", "Finance", "ERP", "GL");
            Open(gl);
            repo.UpdateObject(new MetadataObject { MetadataSource = "ERP", MetadataCatalog = "GL", ObjectTypeID = repo.GetObjectType("File").ID, Name = "ledger.csv", Parent = "GL", ParentId = 1 });
            Select(gl);

            Press("PopupMetadataCatalog_Refresh");

            Assert.Contains("File", Texts(gl.Nodes));
        }

        [Fact]
        public void CatalogPropertiesOpensTheCatalogSettings()
        {
            Select(Node("Repository", "Technical Metadata Store", "Finance", "ERP", "GL"));
            CatalogSettings shown = null;

            WhileModal<CatalogSettings>(form => { shown = form; form.Close(); }, () => Press("PopupMetadataCatalog_Properties"));

            Assert.Equal("GL", shown.Catalog.Name);
        }

        [Fact]
        public void ExportAndTaxonomyMappingsOnlyAsk()
        {
            Select(Node("Repository", "Technical Metadata Store", "Finance", "ERP", "GL"));

            Press("PopupMetadataCatalog_Export");
            Press("buttonItemSetDownStreamMappings");

            Assert.Equal("This feature is only available with an Enterprise Distribution License", messages[0]);
            Assert.StartsWith(" By default, parent/child mappings are not created for taxonomies.", messages[1]);
        }

        #endregion

        #region Artifact and object type popups

        [Fact]
        public void ExtendUsingExistingObjectTypeMakesAChildArtifact()
        {
            Node accounts = Node(Accounts);
            long parentId = ((MetadataObject)Tag(accounts)).ID;
            Select(accounts);

            WhileModal<CreateObject>(form =>
            {
                Field<TextBox>(form, "textBoxObjectName").Text = "AccountNo";
                ComboBox types = Field<ComboBox>(Field<ObjectTypeDropDownPicker>(form, "objectTypeDropDownPicker1"), "comboBoxObjectTypes");
                types.SelectedItem = types.Items.Cast<ObjectType>().Single(t => t.Name == "Column");
                Click(form, "buttonOK");
            }, () => Press("PopupNavigatorArtifact_NewSubItem"));

            MetadataObject made = repo.GetMetadataObject(Key("Column", "GL", "AccountNo", parentId));
            Assert.Equal("Accounts", made.Parent);
            Assert.Equal(parentId, made.ParentId);
            Assert.Contains("Column", Texts(accounts.Nodes));
        }

        [Fact]
        public void RenameArtifactInPlaceInAStrongTaxonomy()
        {
            Node accounts = Node(Accounts);
            long id = ((MetadataObject)Tag(accounts)).ID;
            Select(accounts);

            Press("PopupNavigatorArtifact_Rename");
            EndEdit("Chart");

            Assert.Equal("Chart", repo.GetMetadataObject(id).Name);
            Assert.Equal("Chart", accounts.Text);
        }

        [Fact]
        public void RenameArtifactInPlaceOutsideAStrongTaxonomyIsRefused()
        {
            Node accounts = Node("Repository", "Technical Metadata Store", "Finance", "ERP", "AP", "Table", "Accounts");
            long id = ((MetadataObject)Tag(accounts)).ID;
            Select(accounts);

            Press("PopupNavigatorArtifact_Rename");
            EndEdit("Chart");

            Assert.Equal(new[] { "Only objects that are part of a strong taxonomy can be renamed!" }, messages);
            Assert.Equal("Accounts", repo.GetMetadataObject(id).Name);
        }

        [Fact]
        public void DeleteAndUndeleteArtifact()
        {
            Node ledgers = Node(Ledgers);
            long id = ((MetadataObject)Tag(ledgers)).ID;
            Select(ledgers);

            Press("PopupNavigatorArtifact_Delete");
            Assert.True(repo.GetMetadataObject(id).Deleted);
            Assert.DoesNotContain("Ledgers", Texts(Open(Node("Repository", "Technical Metadata Store", "Finance", "ERP", "GL", "Table"))));

            Press("buttonItemIncludeDeleted");
            Select(Node(Ledgers));
            Press("PopupNavigatorArtifact_Undelete");
            Assert.False(repo.GetMetadataObject(id).Deleted);
        }

        [Fact]
        public void ArtifactPropertiesShowsItInThePropertiesPane()
        {
            Select(Node(Accounts));
            PropertiesPane.advPropertyGrid_PropertyEditor.SelectedObject = null;

            Press("PopupNavigatorArtifact_Properties");

            Assert.Equal("Accounts", GridValue("Object Name"));
            Assert.True(Field<DockContainerItem>(studio, "dockContainerItemProperties").Selected);
        }

        [Fact]
        public void MappingDesignerOpensTheLineageTabOnTheArtifact()
        {
            Select(Node(Accounts));

            Press("PopupNavigatorArtifact_MappingDesigner");

            Assert.Same(Field<TabItem>(studio, "tabItemArtifactLineageMappings"), Field<DevComponents.DotNetBar.TabControl>(studio, "tabControlPreviewWindow").SelectedTab);
            Assert.Equal("Accounts", Field<MetadataObject>(studio, "oobject").Name);
        }

        [Fact]
        public void MappingWizardOpensOnTheArtifact()
        {
            Node accounts = Node(Accounts);
            Select(accounts);
            long shownId = 0;

            WhileModal<SydeVel.Studio.Wizards.MappingWizard>(form => { shownId = form.CurrentObjectId; form.Close(); }, () => Press("PopupNavigatorArtifact_MappingWizard"));

            Assert.Equal(((MetadataObject)Tag(accounts)).ID, shownId);
        }

        [Fact]
        public void NewArtifactUnderAnObjectTypeTakesThatType()
        {
            Node type = Node("Repository", "Technical Metadata Store", "Finance", "ERP", "GL", "Table");
            Select(type);

            WhileModal<CreateObject>(form =>
            {
                Field<TextBox>(form, "textBoxObjectName").Text = "Budgets";
                Click(form, "buttonOK");
            }, () => Press("PopupNavigatorObjectType_CreateObject"));

            Assert.True(Key("Table", "GL", "Budgets", 1) > 0);
            Assert.Contains("Budgets", Texts(type.Nodes));
        }

        [Fact]
        public void ObjectTypePropertiesOpensTheObjectTypeEditor()
        {
            Select(Node("Repository", "Technical Metadata Store", "Finance", "ERP", "GL", "Table"));
            ObjectTypeEditor shown = null;

            WhileModal<ObjectTypeEditor>(form => { shown = form; form.Close(); }, () => Press("PopupNavigatorObjectType_Properties"));

            Assert.Equal("Table", shown.ObjectType.Name);
        }

        #endregion

        #region Properties pane

        [Fact]
        public void EditingAnArtifactsDescriptionAndCustomPropertySavesThem()
        {
            // A custom property named like a field the pane always shows: each row keeps its own value.
            repo.UpdateObjectTypeProperty(new CustomProperty { Name = "Comments", ParentObjectType = repo.GetObjectType("Table").ID, InputMask = "", ValidValues = new[] { "" }, CustomPropertyType = CustomPropertyTypes.TextProperty });
            Node accounts = Node(Accounts);
            long id = ((MetadataObject)Tag(accounts)).ID;
            Select(accounts);

            SetGridValue("Description", "Chart of accounts");
            SetGridValue("Owner", "Finance team");
            SetGridValue("Comments", "Kept by finance");
            SetGridValue("Comments  ", "Audited");

            MetadataObject saved = repo.GetMetadataObject(id);
            Assert.Equal(new[] { "Chart of accounts", "Kept by finance" }, new[] { saved.Description, saved.Comments });
            Assert.Equal("Finance team", CustomValue(id, "Owner"));
            Assert.Equal("Audited", CustomValue(id, "Comments"));
        }

        [Fact]
        public void EditingACategorySourceCatalogAndObjectTypeSavesEach()
        {
            Select(Node("Repository", "Technical Metadata Store", "Finance"));
            SetGridValue("Comments", "Money matters");
            Select(Node("Repository", "Technical Metadata Store", "Finance", "ERP"));
            SetGridValue("Description", "Enterprise planning");
            Select(Node("Repository", "Technical Metadata Store", "Finance", "ERP", "GL"));
            SetGridValue("Email", "gl@example.org");
            Select(Node("Repository", "Technical Metadata Store", "Finance", "ERP", "GL", "Table"));
            SetGridValue("MetadataDescription", "A relational table");

            Assert.Equal("Money matters", repo.GetCategory(FinanceId).Comments);
            Assert.Equal("Enterprise planning", repo.GetMetadataSource(new DataAccessLayer().FetchDataSourceKey("ERP")).Description);
            Assert.Equal("gl@example.org", repo.GetMetadataCatalog("ERP", "GL").Email);
            Assert.Equal("A relational table", repo.GetObjectType("Table").MetadataDescription);
        }

        [Fact]
        public void BodyEditorSavesThePastedText()
        {
            Node accounts = Node(Accounts);
            long id = ((MetadataObject)Tag(accounts)).ID;
            Select(accounts);

            object body = null;
            EditorService service = new EditorService(form =>
            {
                BodyEditor editor = (BodyEditor)form;
                Assert.Equal(string.Empty, editor.textBoxInformation.Text);
                WhileModal<TextView>(paste =>
                {
                    paste.textBoxInformation.Text = "SELECT * FROM Accounts";
                    Click(paste, "buttonOk");
                }, () => Field<ButtonItem>(editor, "buttonItemPaste").RaiseClick());
                Click(editor, "buttonOk");
            });
            body = EditWithGridEditor("Body", service);

            Assert.Equal("CodeTextUIEditor", service.Editor.GetType().Name);
            Assert.Equal("SELECT * FROM Accounts", body);
            Assert.Equal("SELECT * FROM Accounts", repo.GetMetadataObject(id).Body);
        }

        [Fact]
        public void DescriptionEditorSavesTheEditedText()
        {
            Node accounts = Node(Accounts);
            long id = ((MetadataObject)Tag(accounts)).ID;
            Select(accounts);

            EditorService service = new EditorService(form =>
            {
                TextView view = (TextView)form;
                Assert.Equal("No Comments", view.textBoxInformation.Text);
                view.textBoxInformation.Text = "All accounts";
                Click(view, "buttonOk");
            });
            EditWithGridEditor("Comments", service);

            Assert.IsType<DescriptionCommentsEditor>(service.Editor);
            Assert.Equal("All accounts", repo.GetMetadataObject(id).Comments);
        }

        [Fact]
        public void LinksEditorAddsALinkAndRefusesItTwice()
        {
            Node accounts = Node(Accounts);
            MetadataObject o = (MetadataObject)Tag(accounts);
            Select(accounts);

            EditorService service = new EditorService(form =>
            {
                for (int i = 0; i < 2; i++)
                {
                    Field<TextBox>(form, "textBoxLinkName").Text = "Wiki";
                    Field<TextBox>(form, "textBoxLinkLocation").Text = "http://wiki.example.org/accounts";
                    Click(form, "buttonAddLink");
                }
                Assert.Single(Field<ListView>(form, "listViewLinks").Items.Cast<ListViewItem>());
                Click(form, "buttonClose");
            });
            EditWithGridEditor("See Also Links", service);

            Assert.IsType<LinkedDocumentEditor>(service.Editor);
            Assert.Equal(new[] { "This Link Already Exists!" }, messages);
            Property link = repo.GetProperties(o.ID, o.ObjectTypeID, PropertyTypes.LinkedDocument, true, Excluded).Cast<Property>().Single();
            Assert.Equal("Wiki", link.Name);
            Assert.EndsWith("http://wiki.example.org/accounts", link.Value);
        }

        [Fact]
        public void SourceCategoriesEditorOpensOnTheSource()
        {
            Select(Node("Repository", "Technical Metadata Store", "Finance", "ERP"));

            EditorService service = new EditorService(form =>
            {
                Assert.Equal("ERP", ((CategoriesEditor)form).DataSource.Name);
                form.Close();
            });
            EditWithGridEditor("MetadataSourceCategories", service);

            Assert.IsType<CategoriesEditorDialog>(service.Editor);
            Assert.Equal(1, service.Shown);
        }

        [Fact]
        public void DropDownEditorSavesTheValuePicked()
        {
            long id = SelectAccounts();

            EditorService service = new EditorService(null, control =>
            {
                ListBox list = (ListBox)control;
                list.SelectedItem = "Silver";
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { EventArgs.Empty });
            });
            EditWithGridEditor("Tier", service);

            Assert.IsType<DropDownListPropertyEditor>(service.Editor);
            Assert.Equal("Silver", CustomValue(id, "Tier"));
            Assert.Equal("Silver", GridValue("Tier").ToString());

            // Closed again without a click, the drop-down keeps the value.
            EditWithGridEditor("Tier", new EditorService(null, control => { }));
            Assert.Equal("Silver", CustomValue(id, "Tier"));
        }

        [Fact]
        public void YesNoEditorSavesTheFlag()
        {
            long id = SelectAccounts();
            Assert.Equal("No", GridDescriptor("Active").Converter.ConvertToString(GridValue("Active")));

            EditorService service = new EditorService(null, control => ((CheckedListBox)control).SetItemChecked(0, true));
            EditWithGridEditor("Active", service);

            Assert.IsType<FlagEnumUIEditor>(service.Editor);
            Assert.Equal("True", CustomValue(id, "Active"));
        }

        [Fact]
        public void MaskedValueIsTypedInTheMaskOfTheProperty()
        {
            long id = SelectAccounts();

            EditorService service = new EditorService(null, control =>
            {
                Assert.Equal("LL-000", ((MaskedTextBox)control).Mask);
                control.Text = "GL-101";
            });
            EditWithGridEditor("Code", service);

            Assert.Equal("GL-101", CustomValue(id, "Code"));
        }

        [Fact]
        public void InputMaskEditorSavesTheMaskOfTheMaskEditor()
        {
            Select(Node("Repository", "Technical Metadata Store", "Finance", "ERP", "GL", "Table"));
            long table = repo.GetObjectType("Table").ID;
            EditorService service = new EditorService(form =>
            {
                Field<TextBox>(form, "textBox_Mask").Text = "00000-9999";
                Click(form, "buttonX2");
            });

            // The object type editor shows the definition of the property picked in its list.
            WhileModal<ObjectTypeEditor>(form =>
            {
                DataGridView list = Field<DataGridView>(form, "dataGridViewObjectTypeProperties");
                list.ClearSelection();
                list.Rows.Cast<DataGridViewRow>().Single(r => ((CustomProperty)r.Tag).Name == "Code").Selected = true;
                EditWithGridEditor("InputMask", service, Field<MetadataPropertiesEditor>(form, "metadataPropertiesEditor1"));
                form.Close();
            }, () => Press("PopupNavigatorObjectType_Properties"));

            Assert.IsType<MaskedInputEditor>(service.Editor);
            Assert.Equal("00000-9999", repo.GetCustomProperty("Code", table).InputMask);
        }

        [Fact]
        public void CategoryListEditorSavesTheCategoryPicked()
        {
            long id = SelectAccounts();

            EditorService service = new EditorService(form =>
            {
                AdvTree categories = Field<AdvTree>(form, "advTreeCategoryPicker");
                Assert.Equal(new[] { "Finance", "Operations" }, Texts(categories.Nodes[0].Nodes));
                categories.SelectedNode = Child(categories.Nodes[0].Nodes, "Operations");
                Click(form, "buttonOK");
            });
            EditWithGridEditor("Area", service);

            Assert.IsType<CategoriesPickerUIEditor>(service.Editor);
            Assert.Equal("Operations", CustomValue(id, "Area"));
        }

        #endregion

        #region Helpers

        static readonly string[] Accounts = { "Repository", "Technical Metadata Store", "Finance", "ERP", "GL", "Table", "Accounts" };
        static readonly string[] Ledgers = { "Repository", "Technical Metadata Store", "Finance", "ERP", "GL", "Table", "Ledgers" };
        static readonly RepositoryQueryResultArgs Excluded = new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted);

        // Selects the Accounts artifact of GL; returns its id.
        long SelectAccounts()
        {
            Node accounts = Node(Accounts);
            Select(accounts);
            return ((MetadataObject)Tag(accounts)).ID;
        }

        string CustomValue(long id, string name)
        {
            MetadataObject o = repo.GetMetadataObject(id);
            return repo.GetCustomProperties(id, o.ObjectTypeID, Excluded).Cast<CustomProperty>().Single(p => p.Name == name).property.Value;
        }

        long FinanceId { get { return Categories(0).Single(c => c.Name == "Finance").ID; } }
        long PayablesId { get { return Categories(FinanceId).Single(c => c.Name == "Payables").ID; } }

        MetadataPropertiesEditor PropertiesPane { get { return Field<MetadataPropertiesEditor>(studio, "metadataPropertiesEditor1"); } }

        Category NewCategory(string name, long parent)
        {
            Category parentCategory = parent == 0 ? null : repo.GetCategory(parent);
            return repo.GetCategory(repo.UpdateCategory(new Category { Name = name, Description = name + " systems", Type = DomainMappingTypes.MetadataSource, ParentCategoryID = parent, ParentGUID = parentCategory == null ? null : parentCategory.Guid }));
        }

        // A source filed under the category, as CreateObject saves it.
        void NewSource(string name, Category category)
        {
            MetadataSource source = new MetadataSource { Name = name, Description = name + " systems", CurrentCategory = category };
            source.ID = repo.UpdateDataSource(source);
            repo.UpdateDomainMap(new ILDomainMap(category.ID, category.Name, source.ID, DomainMappingTypes.MetadataSource, category.Guid));
        }

        IEnumerable<Category> Categories(long parent)
        {
            return repo.GetDistinctCategoriesByType(DomainMappingTypes.MetadataSource, parent, new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.IncludeDeleted)).Cast<Category>();
        }

        long Key(string type, string catalog, string name, long parentId)
        {
            return new DataAccessLayer().FetchMetadataObjectKey(repo.GetObjectType(type).ID, "ERP", catalog, name, "", parentId);
        }

        // The node at the path, each node on the way expanded as a click on its expand button does.
        Node Node(params string[] path)
        {
            NodeCollection nodes = tree.Nodes;
            Node node = null;
            foreach (string text in path)
            {
                if (node != null) nodes = Open(node);
                node = Child(nodes, text);
            }
            return node;
        }

        static NodeCollection Open(Node node)
        {
            if (!node.Expanded) node.Expand();
            return node.Nodes;
        }

        static object Tag(Node node)
        {
            // The tag is the Studio's (internal) AdvTreeTagItem.
            return node.Tag.GetType().GetProperty("oObject").GetValue(node.Tag);
        }

        // A click on the node: it becomes the selection the popups act on.
        void Select(Node node)
        {
            tree.SelectedNode = node;
            Application.DoEvents();
        }

        // A right-click on the node: the navigator shows the popup of its kind (closed again here).
        void RightClick(Node node)
        {
            System.Drawing.Rectangle bounds = node.Bounds;
            navigator.GetType().GetMethod("mainTree_NodeMouseUp", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(navigator, new object[] { tree, new MouseEventArgs(MouseButtons.Right, 1, bounds.X + 5, bounds.Y + bounds.Height / 2, 0) });
            foreach (string popup in new[] { "PopupDomain", "PopupMetadataSource", "PopupMetadataCatalog", "PopupNavigatorArtifact", "PopupNavigatorObjectType" })
                Item(popup).ClosePopup();
        }

        ButtonItem Item(string name)
        {
            return Field<ButtonItem>(navigator, name);
        }

        // A click on the toolbar or popup item; the message boxes it shows are answered.
        void Press(string item)
        {
            ClosingMessageBoxes(() => Item(item).RaiseClick());
        }

        // Ends the in-place edit the Rename item began, with the typed text.
        void EndEdit(string text)
        {
            TextBox box = tree.Controls.OfType<TextBox>().Single();
            box.Text = text;
            ClosingMessageBoxes(() => box.Focus());
            ClosingMessageBoxes(() => tree.GetType().GetMethod("EndCellEdit", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { false }));
        }

        // The Rename dialog the item opens, answered with the new name.
        void Renaming(string newName, Action click)
        {
            WhileModal<Rename>(form =>
            {
                Field<TextBox>(form, "textBoxNewName").Text = newName;
                Click(form, "buttonOK");
                if (form.Visible) form.Close();
            }, click);
        }

        PropertyDescriptor GridDescriptor(string name)
        {
            AdvPropertyGrid grid = PropertiesPane.advPropertyGrid_PropertyEditor;
            return grid.GetPropertyNode(name).PropertyDescriptor;
        }

        object GridValue(string name)
        {
            AdvPropertyGrid grid = PropertiesPane.advPropertyGrid_PropertyEditor;
            PropertyDescriptor pd = grid.GetPropertyNode(name).PropertyDescriptor;
            return pd.GetValue(grid.SelectedObject);
        }

        // The grid's row of the property (the stand-in shows the selection through a WinForms PropertyGrid).
        GridItem Row(string name, MetadataPropertiesEditor pane = null)
        {
            PropertyGrid grid = Field<PropertyGrid>((pane ?? PropertiesPane).advPropertyGrid_PropertyEditor, "_grid");
            GridItem root = grid.SelectedGridItem;
            while (root.Parent != null) root = root.Parent;
            return Find(root, name);
        }

        // The row nearest the top: a property of the selection before one of its expandable properties.
        static GridItem Find(GridItem root, string name)
        {
            Queue<GridItem> items = new Queue<GridItem>();
            items.Enqueue(root);
            while (items.Count > 0)
            {
                GridItem item = items.Dequeue();
                if (item.PropertyDescriptor != null && item.PropertyDescriptor.Name == name) return item;
                foreach (GridItem child in item.GridItems) items.Enqueue(child);
            }
            return null;
        }

        // A value typed into the row and entered: the row converts the text and sets it.
        void SetGridValue(string name, string text)
        {
            GridItem row = Row(name);
            object[] args = { text, null };
            ClosingMessageBoxes(() => Assert.True((bool)row.GetType().GetMethod("SetValue").Invoke(row, args), (string)args[1]));
            Assert.Empty(messages);
        }

        // The row's "..." or drop-down button: the row's editor edits the value and the row sets what it returns.
        object EditWithGridEditor(string name, EditorService service, MetadataPropertiesEditor pane = null)
        {
            GridItem row = Row(name, pane);
            service.Editor = (UITypeEditor)row.PropertyDescriptor.GetEditor(typeof(UITypeEditor));
            ClosingMessageBoxes(() => row.GetType().GetMethod("EditValue").Invoke(row, new object[] { service }));
            return row.Value;
        }

        void Click(Form form, string button)
        {
            ClosingMessageBoxes(() => Field<Button>(form, button).PerformClick());
            Application.DoEvents();
        }

        void ClosingMessageBoxes(Action action)
        {
            WhileModal<Form>(box => { messages.Add(MessageText(box)); box.DialogResult = messageAnswer; }, action, "MessageBoxForm");
        }

        // Runs the action; when it shows a modal form of type T (or of the named class) the user's
        // part is played on it. Message boxes shown meanwhile are answered and recorded.
        void WhileModal<T>(Action<T> user, Action action, string className = null) where T : Form
        {
            Timer timer = new Timer { Interval = 100 };
            HashSet<Form> handled = new HashSet<Form>();
            Exception failure = null;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f is T && (className == null || f.GetType().Name == className) && f.Visible && handled.Add(f))
                    {
                        try
                        {
                            if (className == null) ClosingMessageBoxes(() => user((T)f));
                            else user((T)f);
                        }
                        catch (Exception ex)
                        {
                            // A failed check closes the dialog, so the test ends with the failure.
                            failure = failure ?? ex;
                            f.Close();
                        }
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            if (failure != null) throw new TargetInvocationException(failure);
        }

        static IEnumerable<string> Texts(NodeCollection nodes)
        {
            return nodes.Cast<Node>().Select(n => n.Text).ToList();
        }

        // The grid's editor service: shows the editor's dialog and plays the user's part on it.
        sealed class EditorService : IWindowsFormsEditorService
        {
            readonly Action<Form> user;
            readonly Action<Control> dropDown;
            public EditorService(Action<Form> user, Action<Control> dropDown = null) { this.user = user; this.dropDown = dropDown; }
            public UITypeEditor Editor;
            public int Shown;
            public void CloseDropDown() { }
            public void DropDownControl(Control control) { Shown++; dropDown(control); }
            public DialogResult ShowDialog(Form dialog)
            {
                Shown++;
                Timer timer = new Timer { Interval = 100 };
                Exception failure = null;
                timer.Tick += (s, e) =>
                {
                    if (dialog.IsDisposed || !dialog.Visible) return;
                    timer.Stop();
                    try { user(dialog); }
                    catch (Exception ex) { failure = ex; dialog.Close(); }
                };
                timer.Start();
                try { return dialog.ShowDialog(); }
                finally
                {
                    timer.Stop();
                    timer.Dispose();
                    if (failure != null) throw new TargetInvocationException(failure);
                }
            }
        }

        #endregion
    }
}
