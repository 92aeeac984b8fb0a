using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using SydeVel.API;
using SydeVel.Interface.PropertyEditorControls;
using SydeVel.ApplicationFramework;
using SydeVel.MetaModel;
using SydeVel.Studio;
using SydeVel.Studio.Dialogs;
using SydeVel.Studio.MetaModelDesignerDialogs;
using SydeVel.Studio.Wizards;
using SydeVel.Studio.User_Controls;
using Xunit;
using static SydeVel.Tests.FormHelpers;

namespace SydeVel.Tests
{
    /// <summary>
    /// The Properties Editor of the Artifact Details' Artifact Properties tab, in the main window
    /// built as Program.Main builds it: with Web Preview Mode off it edits the artifact selected in
    /// the navigator. Two artifacts of type Table (its custom properties of each kind) in ERP.GL;
    /// Accounts has a body, a linked document, a source property and a mapping to Ledgers.
    /// </summary>
    public class StudioPropertiesEditorTests : IDisposable
    {
        readonly Repository repo;
        readonly Form5 studio;
        readonly MetadataObject accounts, ledgers;
        readonly List<string> messages = new List<string>();

        public StudioPropertiesEditorTests()
        {
            TestRepository.Create();
            repo = new Repository();
            Category finance = repo.GetCategory(repo.UpdateCategory(new Category { Name = "Finance", Type = DomainMappingTypes.MetadataSource }));
            MetadataSource erp = new MetadataSource { Name = "ERP", CurrentCategory = finance };
            erp.ID = repo.UpdateDataSource(erp);
            repo.UpdateDomainMap(new ILDomainMap(finance.ID, finance.Name, erp.ID, DomainMappingTypes.MetadataSource, finance.Guid));
            repo.UpdateCatalog(new Catalog { MetadataSourceName = "ERP", Name = "GL", IsStronglyDefinedTaxonomy = true, Provider = "User Defined Catalog" });
            long table = repo.UpdateObjectType(new ObjectType("Table", "A table"));
            repo.UpdateObjectTypeProperty(new CustomProperty { Name = "Owner", ParentObjectType = table, MetadataDescription = "Who owns it", InputMask = "", ValidValues = new[] { "" }, CustomPropertyType = CustomPropertyTypes.TextProperty });
            repo.UpdateObjectTypeProperty(new CustomProperty { Name = "Tier", ParentObjectType = table, InputMask = "", ValidValues = new[] { "Gold", "Silver" }, CustomPropertyType = CustomPropertyTypes.ValidValueListDropDown });
            repo.UpdateObjectTypeProperty(new CustomProperty { Name = "Active", ParentObjectType = table, InputMask = "", ValidValues = new[] { "" }, CustomPropertyType = CustomPropertyTypes.BooleanCheckBox });
            repo.UpdateObjectTypeProperty(new CustomProperty { Name = "Code", ParentObjectType = table, InputMask = "LL-000", ValidValues = new[] { "" }, CustomPropertyType = CustomPropertyTypes.TextPropertyWithMask });
            DateTimePickerConfig archived = new DateTimePickerConfig { DateTimeType = DateTimeTypes.CUSTOM, CustomFormat = "yyyy-MM-dd", ShowUpDown = true, ShowButtonDropDown = false, ShowButtonClear = true };
            repo.UpdateObjectTypeProperty(new CustomProperty { Name = "Archived", ParentObjectType = table, InputMask = SydeVel.IO.Serialization.Serialize(archived), ValidValues = new[] { "" }, CustomPropertyType = CustomPropertyTypes.DateTimePicker });
            repo.UpdateObjectTypeProperty(new CustomProperty { Name = "Notes", ParentObjectType = table, InputMask = "", ValidValues = new[] { "" }, CustomPropertyType = CustomPropertyTypes.HTMLText });
            accounts = Artifact("Accounts", table);
            ledgers = Artifact("Ledgers", table);
            accounts.PropertyCollection.Add(new Property("Owner", "Finance", PropertyTypes.UserDefined));
            accounts.PropertyCollection.Add(new Property("Active", "True", PropertyTypes.UserDefined));
            accounts.PropertyCollection.Add(new Property("Metadata-Body", "SELECT * FROM Accounts", PropertyTypes.MetadataBody));
            accounts.PropertyCollection.Add(new Property("Specification", "Accounts spec|http://example.org/spec.html", PropertyTypes.LinkedDocument));
            accounts.PropertyCollection.Add(new Property("Rows", "120", PropertyTypes.SourceProperty));
            repo.UpdateObject(accounts);
            repo.UpdateMetadataProperty(new Property { Name = "Source Mapping", PropertyType = PropertyTypes.SourceMapping, ParentObject = accounts.ID, ParentGUID = accounts.GUID, Value = ledgers.ID.ToString() }, true, true);

            studio = new Form5(false);
            studio.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            studio.Close();
            studio.Dispose();
            // Form5_Load marks the process as the Studio; the later tests of this process are not.
            GlobalSettings.IsStudio = false;
        }

        MetadataObject Artifact(string name, long type)
        {
            MetadataObject o = new MetadataObject { MetadataSource = "ERP", MetadataCatalog = "GL", Parent = "GL", ParentId = 1, Name = name, ObjectTypeID = type, Description = name + " table", Comments = "Kept by finance" };
            o.ID = repo.UpdateObject(o);
            return repo.GetMetadataObject(o.ID);
        }

        [Fact]
        public void WithWebPreviewOffTheArtifactPropertiesTabEditsTheSelectedArtifact()
        {
            Field<SwitchButtonItem>(studio, "switchButtonItem2").Value = false;
            Select("Accounts");

            TabItem tab = Field<TabItem>(studio, "tabItemArtifactProperties");
            Assert.True(tab.Visible);
            Assert.Same(tab, Field<DevComponents.DotNetBar.TabControl>(studio, "tabControlPreviewWindow").SelectedTab);
            Assert.Equal(new[] { "Keyword Comments=Kept by finance", "Keyword Description=Accounts table" }, Rows(0));
            Assert.Equal(new[] { "Rows=120" }, Rows(1));
            Assert.Contains("Owner=Finance", Rows(2));
            Assert.Equal(new[] { "Metadata-Body=SELECT * FROM Accounts" }, Rows(3));
            Assert.Equal(new[] { "Specification=Accounts spec" }, Rows(4));
            Assert.Equal(new[] { "Source Mapping=[ERP].[GL].[Ledgers]" }, Rows(5));

            Select("Ledgers");
            Assert.Equal(new[] { "Keyword Comments=Kept by finance", "Keyword Description=Ledgers table" }, Rows(0));
        }

        [Fact]
        public void TheWebPreviewListsOnlyTheCustomPropertiesAsCustom()
        {
            // The page the preview fills in, from the Studio's Include pages where it looks for it.
            Directory.CreateDirectory(Configuration.IncludeFolder);
            File.Copy(Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), "Include", "MetadataResultsHandler.html"), Configuration.IncludeFolder + "MetadataResultsHandler.html", true);
            Select("Accounts");

            string page = Field<SydeVel.HTMLEditor.Editor.HtmlEditorControl>(studio, "htmlEditorControl_HTMLPreview").RawText;
            int custom = page.IndexOf("Object Custom Properties", StringComparison.Ordinal);
            Assert.Contains("<TD>Rows</td><TD>120</td>", page.Substring(0, custom));
            Assert.Contains("<TD>Owner</td><TD>Finance</td>", page.Substring(custom));
            Assert.DoesNotContain("<TD>Rows</td>", page.Substring(custom));
        }

        [Fact]
        public void EachPropertyIsEditedWithItsEditorAndSaveWritesTheObjectAndItsHistory()
        {
            Field<SwitchButtonItem>(studio, "switchButtonItem3").Value = false;
            Select("Accounts");

            Edit(0, "Keyword Description", "textBoxX_AdvTree", c => c.Text = "Chart of accounts");
            Edit(2, "Tier", "comboBoxExAdvTree", c => ((ComboBox)c).SelectedIndex = 1);
            Edit(2, "Active", "checkBoxX1AdvTree", c => ((CheckBox)c).Checked = false);
            Edit(2, "Code", "maskedTextBoxAdvTree", c => c.Text = "GL-100");
            DateTimePicker picker = (DateTimePicker)Edit(2, "Archived", "dateTimeInputAdvTree", c => ((DateTimePicker)c).Value = new DateTime(2013, 5, 1));
            Assert.Equal("2013-05-01", picker.Text);
            Assert.True(picker.ShowUpDown);
            WhileModal<TextEdit>(form =>
            {
                form.LongText = "<B>Reviewed</B>";
                Field<ButtonX>(form, "buttonOk").PerformClick();
            }, () => Edit(2, "Notes", "textBoxX_AdvTree", c => ((Button)((TextBoxX)c).ButtonCustom.ItemReference).PerformClick()));
            Assert.True(Editor.IsDirty);
            Save();

            MetadataObject saved = repo.GetMetadataObject(accounts.ID);
            Assert.Equal("Chart of accounts", saved.Description);
            Assert.Equal("Kept by finance", saved.Comments);
            Assert.Equal(new[] { "Active=False", "Archived=" + new DateTime(2013, 5, 1), "Code=GL-100", "Notes=<b>Reviewed</b>", "Owner=Finance", "Tier=Silver" },
                repo.GetCustomProperties(accounts.ID, accounts.ObjectTypeID, new RepositoryQueryResultArgs()).Cast<CustomProperty>().Select(p => p.Name + "=" + p.property.Value).OrderBy(t => t));
            Assert.False(Editor.IsDirty);
            Assert.Equal(new[] { "Properties have been updated!" }, messages);
            // ObjectChanged: the Studio's other views of the artifact show it as saved.
            Assert.Equal("Chart of accounts", ((MetadataObject)Field<MetadataPropertiesEditor>(studio, "metadataPropertiesEditor1").Object).Description);
            Assert.EndsWith("Properties Editor: Accounts was saved." + Environment.NewLine, Field<TextBox>(studio, "textBoxMessages").Text);

            // A second change, then the History tab lists both.
            Edit(0, "Keyword Comments", "textBoxX_AdvTree", c => c.Text = "Audited");
            Save();
            Assert.Equal("Audited", repo.GetMetadataObject(accounts.ID).Comments);
            Field<DevComponents.DotNetBar.TabControl>(studio, "tabControlPreviewWindow").SelectedTab = Field<TabItem>(studio, "tabItemHistory");
            DataGridView history = Field<DataGridView>(studio, "dataGridViewChangeHistory");
            Assert.Equal(new[] { "Changed|Updated Properties", "Changed|Updated Properties" }, history.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + "|" + r.Cells[5].Value));
        }

        [Fact]
        public void EachGroupsPopupOpensItsEditorOnTheArtifact()
        {
            Field<SwitchButtonItem>(studio, "switchButtonItem2").Value = false;
            Select("Accounts");

            Row(0, "Keyword Description");
            Click("PopupMenuKeyword_Editor");
            KeywordEditor keywords = Application.OpenForms.OfType<KeywordEditor>().Single();
            Assert.Equal("Keyword Editor - Accounts", keywords.Text);
            keywords.Close();
            Assert.Equal("Table", Modal<PropertyBuilderWizard>(2, "Owner", "PopupMenuCustomProperties_PropertyWizard", w => w.ObjectType.Name));
            Assert.Equal(accounts.ID.ToString(), Modal<FormAddLink>(4, "Specification", "PopupMenuLinks_ManageLinks", f => f.CurrentObject.ID));
            Assert.Equal(accounts.ID.ToString(), Modal<BodyEditor>(3, "Metadata-Body", "PopupBody_BodyEditor", f => f.MetadataObject.ID));
            Assert.Contains("SELECT * FROM Accounts", Modal<TextEdit>(3, "Metadata-Body", "PopupBody_Details", f => f.LongText));
            Assert.Contains("<B>Object Name: </B>Ledgers", Modal<TextEdit>(5, "Source Mapping", "PopupMappings_Details", f => f.LongText));

            Row(5, "Source Mapping");
            Click("PopupMappings_MappingEditor");
            Assert.Same(Field<TabItem>(studio, "tabItemArtifactLineageMappings"), Field<DevComponents.DotNetBar.TabControl>(studio, "tabControlPreviewWindow").SelectedTab);
        }

        [Fact]
        public void SortFilterAndRefreshRebuildTheTree()
        {
            Field<SwitchButtonItem>(studio, "switchButtonItem2").Value = false;
            Select("Accounts");
            string[] ascending = Rows(2);
            Assert.Equal(ascending.OrderBy(r => r, StringComparer.Ordinal), ascending);

            Click("toolStripButtonPropertiesEditor_SortMode_Descending");
            Assert.Equal(ascending.Reverse(), Rows(2));
            Assert.Equal(new[] { "Keyword Description", "Keyword Comments" }, Rows(0).Select(r => r.Split('=')[0]));

            Click("toolStripButtonPropertiesEditor_FilterMode_CustomPropertiesMode");
            Assert.Equal(new[] { true, false, true, false, false, false, false }, PropertyTree.Nodes.Cast<Node>().Select(n => n.Visible));
            Click("toolStripButtonPropertiesEditor_FilterMode_ShowAll");
            Assert.True(PropertyTree.Nodes.Cast<Node>().All(n => n.Visible));

            // Refresh with an unsaved change asks first; Cancel keeps the change.
            Edit(0, "Keyword Description", "textBoxX_AdvTree", c => c.Text = "Chart of accounts");
            Answering(DialogResult.Cancel, () => Click("toolStripButtonPropertiesEditorRefresh"));
            Assert.Equal(new[] { "All Unsaved changes will be lost. Are you sure you wish to refresh all properties?" }, messages);
            Assert.Contains("Keyword Description=Chart of accounts", Rows(0));
            Answering(DialogResult.OK, () => Click("toolStripButtonPropertiesEditorRefresh"));
            Assert.Contains("Keyword Description=Accounts table", Rows(0));
            Assert.False(Editor.IsDirty);
        }

        [Fact]
        public void LeftOnTheFirstRowOfAGroupKeepsItSelected()
        {
            Field<SwitchButtonItem>(studio, "switchButtonItem2").Value = false;
            Select("Accounts");
            Node first = Row(0, "Keyword Comments");

            Answering(DialogResult.OK, () => typeof(Control).GetMethod("OnPreviewKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(PropertyTree, new object[] { new PreviewKeyDownEventArgs(Keys.Left) }));

            Assert.Same(first, PropertyTree.SelectedNode);
        }

        // The row selected, its popup's item clicked: the dialog it shows is read and closed (and a
        // message box after it answered).
        string Modal<T>(int group, string property, string item, Func<T, object> read) where T : Form
        {
            string result = null;
            Row(group, property);
            Answering(DialogResult.OK, () => WhileModal<T>(f => { result = read(f).ToString(); f.Close(); }, () => Click(item)));
            return result;
        }

        Node Row(int group, string property)
        {
            Node row = Child(PropertyTree.Nodes[group].Nodes, property);
            PropertyTree.SelectedNode = row;
            return row;
        }

        void Click(string item)
        {
            Field<ToolStripItem>(Editor, item).PerformClick();
        }

        // Selects the property's row; its value cell hosts the named editor, which the user then uses.
        Control Edit(int group, string property, string editor, Action<Control> use)
        {
            Node row = Row(group, property);
            Control hosted = Field<Control>(Editor, editor);
            Assert.Same(hosted, row.Cells[1].HostedControl);
            use(hosted);
            Assert.Equal(hosted is CheckBox ? ((CheckBox)hosted).Checked.ToString() : hosted is DateTimePicker ? ((DateTimePicker)hosted).Value.ToString() : hosted.Text, row.Cells[1].Text);
            return hosted;
        }

        void Save()
        {
            Answering(DialogResult.OK, () => Click("toolStripButton_SaveAllChanges"));
        }

        // Runs the action; each message box it shows is read and answered.
        void Answering(DialogResult answer, Action action)
        {
            WhileModal<Form>(box => { messages.Add(MessageText(box)); box.DialogResult = answer; }, action, "MessageBoxForm");
        }

        PropertiesEditor Editor { get { return Field<PropertiesEditor>(studio, "propertiesEditor1"); } }

        AdvTree PropertyTree { get { return Field<AdvTree>(Editor, "advTreeProperties"); } }

        string[] Rows(int group)
        {
            return PropertyTree.Nodes[group].Nodes.Cast<Node>().Select(n => n.Text + "=" + (n.Cells.Count > 1 ? n.Cells[1].Text : "")).ToArray();
        }

        void Select(string artifact)
        {
            AdvTree tree = Field<MetadataNavigationTree>(studio, "metadataNavigationTree1").NavigatorTree;
            Node node = tree.Nodes[0];
            foreach (string text in new[] { "Technical Metadata Store", "Finance", "ERP", "GL", "Table", artifact })
            {
                node.Expand();
                node = Child(node.Nodes, text);
            }
            tree.SelectedNode = node;
            Application.DoEvents();
        }
    }
}
