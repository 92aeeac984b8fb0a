using System;
using System.CodeDom;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Workflow.Activities.Rules;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using SydeVel.API;
using SydeVel.ApplicationFramework;
using SydeVel.Interface.PropertyEditorControls;
using SydeVel.MetaModel;
using SydeVel.MetaModel.Generics;
using SydeVel.RulesEngine;
using SydeVel.ScanEngine;
using SydeVel.Studio;
using SydeVel.Studio.Dialogs;
using SydeVel.Studio.MetaModelDesignerDialogs;
using SydeVel.Studio.User_Controls;
using SydeVel.Studio.Wizards;
using Xunit;
using Mode = SydeVel.API.RepositoryQueryResultArgs.DeletedMode;
using Timer = System.Windows.Forms.Timer;
using static SydeVel.Tests.FormHelpers;

namespace SydeVel.Tests
{
    /// <summary>
    /// The Repository Designer pane of the Studio's main window, the object type editor with its
    /// custom-property dialogs and wizard, and the integration rules, on a fresh repository.
    /// </summary>
    public class RepositoryDesignerTests
    {
        readonly Repository repo;

        public RepositoryDesignerTests()
        {
            TestRepository.Create();
            repo = new Repository();
        }

        static void Call(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }

        /// <summary>
        /// Answers, in order, the modal dialogs that the next step opens: the Studio's own forms
        /// and its message boxes (whose text is kept in Messages).
        /// </summary>
        sealed class Dialogs : IDisposable
        {
            readonly Queue<KeyValuePair<Func<Form, bool>, Action<Form>>> steps = new Queue<KeyValuePair<Func<Form, bool>, Action<Form>>>();
            readonly Timer timer = new Timer { Interval = 50 };
            readonly DateTime started = DateTime.Now;
            public readonly List<string> Messages = new List<string>();

            public Dialogs()
            {
                timer.Tick += Tick;
                timer.Start();
            }

            public Dialogs Answer(DialogResult answer)
            {
                steps.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f.GetType().Name == "MessageBoxForm", f =>
                {
                    Messages.Add(MessageText(f));
                    f.DialogResult = answer;
                }));
                return this;
            }

            public Dialogs On<T>(Action<T> act) where T : Form
            {
                steps.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f is T, f => act((T)f)));
                return this;
            }

            void Tick(object sender, EventArgs e)
            {
                if (steps.Count == 0)
                    return;
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && steps.Peek().Key(f));
                if (form != null)
                {
                    // Run from the message loop, not inside Tick: Mono does not tick a timer again
                    // while its Tick runs, and the step may open the next dialog.
                    Action<Form> act = steps.Dequeue().Value;
                    form.BeginInvoke((Action)(() => act(form)));
                }
                else if (DateTime.Now - started > TimeSpan.FromSeconds(30))
                {
                    // A dialog nobody expected: close it so the test fails instead of hanging.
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

        static NodeCollection Open(Node node)
        {
            node.Expand();
            return node.Nodes;
        }

        static string[] Texts(NodeCollection nodes)
        {
            return nodes.Cast<Node>().Select(n => n.Text).ToArray();
        }

        // The Studio's main window as Program.Main builds it, with the Repository Designer's tree.
        static void WithDesigner(Action<Form5, MetaModelDesigner, AdvTree> act)
        {
            using (Form5 form = new Form5(false))
            {
                form.Show();
                Application.DoEvents();
                MetaModelDesigner designer = Field<MetaModelDesigner>(form, "metaModelDesigner1");
                act(form, designer, designer.MetaModelDesignerTree);
                form.Close();
            }
        }

        // Selects the node and clicks a popup item of the designer, as a right-click then a menu choice do.
        static void Popup(MetaModelDesigner designer, Node node, string item)
        {
            designer.MetaModelDesignerTree.SelectedNode = node;
            Field<ButtonItem>(designer, item).RaiseClick();
        }

        static Node Root(AdvTree tree)
        {
            return tree.Nodes[0];
        }

        Category ObjectTypeCategory(string name)
        {
            return repo.GetCategory(repo.UpdateCategory(new Category { Name = name, Type = DomainMappingTypes.ObjectType }));
        }

        // An object type filed under a category, as CreateObject files it.
        ObjectType TypeIn(Category category, string name)
        {
            repo.UpdateObjectType(new ObjectType { Name = name, MetadataDescription = "A " + name });
            ObjectType type = repo.GetObjectType(name);
            repo.UpdateDomainMap(new ILDomainMap(category.ID, category.Name, type.ID, DomainMappingTypes.ObjectType, category.Guid));
            return type;
        }

        // An artifact of the type holding a value of the custom property, which puts both in use.
        void ArtifactUsing(long typeId, string property)
        {
            repo.UpdateDataSource(new MetadataSource { Name = "ERP", Description = "ERP systems" });
            repo.UpdateCatalog(new Catalog { MetadataSourceName = "ERP", Name = "GL", Description = "Books", IsStronglyDefinedTaxonomy = true, Provider = "User Defined Catalog" });
            MetadataObject o = new MetadataObject { MetadataSource = "ERP", MetadataCatalog = "GL", ObjectTypeID = typeId, Name = "ledger.csv", Parent = "GL", ParentId = 1 };
            o.PropertyCollection.Add(new Property(property, "Ann", PropertyTypes.UserDefined));
            repo.UpdateObject(o);
        }

        long TextProperty(long typeId, string name, string description)
        {
            return repo.UpdateObjectTypeProperty(new CustomProperty { Name = name, ParentObjectType = typeId, MetadataDescription = description, InputMask = "", ValidValues = new[] { "" }, CustomPropertyType = CustomPropertyTypes.TextProperty });
        }

        string[] PropertyNames(long typeId, Mode mode)
        {
            return repo.GetCustomProperties(0, typeId, new RepositoryQueryResultArgs(mode)).Cast<CustomProperty>().Select(p => p.Name).ToArray();
        }

        // The object type editor as Navigation and Form5 open it on an object type.
        static ObjectTypeEditor Editor(ObjectType type)
        {
            ObjectTypeEditor editor = new ObjectTypeEditor();
            editor.ObjectType = type;
            editor.Show();
            Application.DoEvents();
            return editor;
        }

        static DataGridView Grid(ObjectTypeEditor editor)
        {
            return Field<DataGridView>(editor, "dataGridViewObjectTypeProperties");
        }

        static string[] Column(DataGridView grid, int column)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToArray();
        }

        static void SelectRow(DataGridView grid, int row)
        {
            grid.ClearSelection();
            grid.Rows[row].Selected = true;
        }

        [Fact]
        public void DesignerListsObjectTypesByCategoryUnderItsRoot()
        {
            ObjectType invoice = TypeIn(ObjectTypeCategory("Finance"), "Invoice");

            WithDesigner((form, designer, tree) =>
            {
                Node root = Root(tree);
                Assert.Equal("Repository Object Types", root.Text);
                Assert.Equal(new[] { "(All) Object Types", "(All Uncategorized) Object Types", "Finance" }, Texts(Open(root)));
                Assert.Equal(new[] { "Invoice" }, Texts(Open(Child(root.Nodes, "Finance"))));
                Assert.Contains("File System Path", Texts(Open(Child(root.Nodes, "(All) Object Types"))));
                Assert.Contains("Invoice", Texts(Child(root.Nodes, "(All) Object Types").Nodes));
                string[] uncategorized = Texts(Open(Child(root.Nodes, "(All Uncategorized) Object Types")));
                Assert.Contains("File System Path", uncategorized);
                Assert.DoesNotContain("Invoice", uncategorized);
                Assert.Equal(new[] { "File" }, Texts(Open(Child(Child(root.Nodes, "(All) Object Types").Nodes, "File System Path"))));
            });
        }

        [Fact]
        public void ClickingADesignerNodeShowsItInThePropertiesPane()
        {
            WithDesigner((form, designer, tree) =>
            {
                Node type = Child(Open(Child(Open(Root(tree)), "(All) Object Types")), "File System Path");
                type.RaiseClick();

                object shown = Field<MetadataPropertiesEditor>(form, "metadataPropertiesEditor1").advPropertyGrid_PropertyEditor.SelectedObject;
                Assert.Equal("File System Path", ((ObjectType)shown).Name);
            });
        }

        [Fact]
        public void TheDeletedFiltersChooseWhichObjectTypesAreListed()
        {
            repo.UpdateObjectType("Live");
            repo.Delete_ObjectType(repo.UpdateObjectType("Gone"));

            WithDesigner((form, designer, tree) =>
            {
                Func<string[]> listed = () => Texts(Open(Child(Open(Root(tree)), "(All) Object Types")));
                Assert.Contains("Live", listed());
                Assert.DoesNotContain("Gone", listed());

                Field<ButtonItem>(designer, "buttonItemDeletedOnly").RaiseClick();
                Assert.Equal(new[] { "Gone" }, listed());

                Field<ButtonItem>(designer, "buttonItemIncludeDeleted").RaiseClick();
                Assert.Contains("Gone", listed());
                Assert.Contains("Live", listed());
                Assert.True(Field<ButtonItem>(designer, "buttonItemIncludeDeleted").Checked);
                Assert.False(Field<ButtonItem>(designer, "buttonItemDeletedOnly").Checked);

                Field<ButtonItem>(designer, "buttonItemExcludeDeleted").RaiseClick();
                Assert.DoesNotContain("Gone", listed());
            });
        }

        [Fact]
        public void RefreshReloadsTheDesignerTree()
        {
            WithDesigner((form, designer, tree) =>
            {
                Node all = Child(Open(Root(tree)), "(All) Object Types");
                Open(all);
                repo.UpdateObjectType("Ledger");
                Assert.DoesNotContain("Ledger", Texts(all.Nodes));

                Popup(designer, all, "PopupDesigner_Refresh");
                Assert.Contains("Ledger", Texts(all.Nodes));

                repo.UpdateObjectType("Journal");
                Field<ButtonItem>(designer, "toolStripRepositoryObjectTypesButton_Refresh").RaiseClick();
                Assert.Contains("Journal", Texts(Open(Child(Open(Root(tree)), "(All) Object Types"))));
            });
        }

        [Fact]
        public void CategoryPopupMakesACategoryAndASubCategory()
        {
            WithDesigner((form, designer, tree) =>
            {
                using (new Dialogs().On<CreateObject>(d => { Field<TextBoxX>(d, "textBoxObjectName").Text = "Finance"; Field<ButtonX>(d, "buttonOK").PerformClick(); }))
                    Popup(designer, Root(tree), "PopupDomain_NewCategory");
                Category finance = repo.GetDistinctCategoriesByType(DomainMappingTypes.ObjectType, 0, new RepositoryQueryResultArgs(Mode.ExcludeDeleted)).Cast<Category>().Single();
                Assert.Equal("Finance", finance.Name);

                Node financeNode = Child(Root(tree).Nodes, "Finance");
                using (new Dialogs().On<CreateObject>(d => { Field<TextBoxX>(d, "textBoxObjectName").Text = "Payables"; Field<ButtonX>(d, "buttonOK").PerformClick(); }))
                    Popup(designer, financeNode, "PopupDomain_NewCategory");
                Category payables = repo.GetDistinctCategoriesByType(DomainMappingTypes.ObjectType, finance.ID, new RepositoryQueryResultArgs(Mode.ExcludeDeleted)).Cast<Category>().Single();
                Assert.Equal(new object[] { "Payables", finance.ID }, new object[] { payables.Name, payables.ParentCategoryID });
                Assert.Contains("Payables", Texts(financeNode.Nodes));
            });
        }

        [Fact]
        public void CategoryPopupFilesANewObjectTypeUnderTheCategory()
        {
            Category category = ObjectTypeCategory("Finance");

            WithDesigner((form, designer, tree) =>
            {
                Node finance = Child(Open(Root(tree)), "Finance");
                using (new Dialogs().On<CreateObject>(d => { Field<TextBoxX>(d, "textBoxObjectName").Text = "Invoice"; Field<ButtonX>(d, "buttonOK").PerformClick(); }))
                    Popup(designer, finance, "PopupDomain_NewObjectType");

                Assert.Equal(new[] { "Invoice" }, Texts(finance.Nodes));
                Assert.Equal("Finance", repo.GetItemsCategories(DomainMappingTypes.ObjectType, repo.GetObjectType("Invoice").ID, new RepositoryQueryResultArgs(Mode.ExcludeDeleted)).Cast<Category>().Single().Name);
                // The map row carries its category's GUID, as every other mapping does.
                long invoice = repo.GetObjectType("Invoice").ID;
                string guid = repo.GetCategory(category.ID).Guid;
                repo.DbManager.CreateParameters(2);
                repo.DbManager.AddParameters(0, "ItemId", invoice);
                repo.DbManager.AddParameters(1, "ItemType", (int)DomainMappingTypes.ObjectType);
                Assert.Equal(guid, repo.DbManager.ExecuteScalar(System.Data.CommandType.Text, "SELECT ParentGUID FROM DomainMap WHERE ItemId = ? AND ItemType = ?"));
            });
        }

        [Fact]
        public void CategoryPopupRenamesDeletesAndUndeletesACategory()
        {
            Category category = ObjectTypeCategory("Finance");

            WithDesigner((form, designer, tree) =>
            {
                using (new Dialogs().On<Rename>(d => { Field<TextBoxX>(d, "textBoxNewName").Text = "Treasury"; Field<ButtonX>(d, "buttonOK").PerformClick(); }))
                    Popup(designer, Child(Open(Root(tree)), "Finance"), "PopupDomain_Rename");
                Assert.Equal("Treasury", repo.GetCategory(category.ID).Name);

                Popup(designer, Root(tree), "buttonItemRefresh");
                using (new Dialogs().Answer(DialogResult.OK))
                    Popup(designer, Child(Root(tree).Nodes, "Treasury"), "PopupDomain_Delete");
                Assert.True(repo.GetCategory(category.ID).Deleted);
                Assert.DoesNotContain("Treasury", Texts(Root(tree).Nodes));

                Field<ButtonItem>(designer, "buttonItemIncludeDeleted").RaiseClick();
                Popup(designer, Child(Open(Root(tree)), "Treasury"), "buttonItemUndeleteCategory");
                Assert.False(repo.GetCategory(category.ID).Deleted);
            });
        }

        [Fact]
        public void ObjectTypePopupMakesRenamesDeletesAndUndeletesATypes()
        {
            long table = repo.UpdateObjectType("Table");

            WithDesigner((form, designer, tree) =>
            {
                Node all = Child(Open(Root(tree)), "(All) Object Types");
                using (new Dialogs().On<CreateObject>(d => { Field<TextBoxX>(d, "textBoxObjectName").Text = "Column"; Field<ButtonX>(d, "buttonOK").PerformClick(); }))
                    Popup(designer, Child(Open(all), "Table"), "PopupDesigner_NewObjectType");
                ObjectType column = repo.GetObjectTypesByParentID(table.ToString(), new RepositoryQueryResultArgs(Mode.ExcludeDeleted)).Cast<ObjectType>().Single();
                Assert.Equal("Column", column.Name);

                using (new Dialogs().On<Rename>(d => { Field<TextBoxX>(d, "textBoxNewName").Text = "Database Table"; Field<ButtonX>(d, "buttonOK").PerformClick(); }))
                    Popup(designer, Child(all.Nodes, "Table"), "PopupDesigner_Rename");
                Assert.Equal("Database Table", repo.GetObjectType(table).Name);

                Field<ButtonItem>(designer, "buttonItemIncludeDeleted").RaiseClick();
                all = Child(Open(Root(tree)), "(All) Object Types");
                Node tableNode = Child(Open(all), "Database Table");
                using (new Dialogs().Answer(DialogResult.OK))
                    Popup(designer, Child(Open(tableNode), "Column"), "PopupDesigner_Delete");
                Assert.True(repo.GetObjectType(column.ID).Deleted);

                Popup(designer, Child(tableNode.Nodes, "Column"), "buttonItemUndeleteObjectType");
                Assert.False(repo.GetObjectType(column.ID).Deleted);
            });
        }

        [Fact]
        public void AnObjectTypeInUseIsNotDeleted()
        {
            ArtifactUsing(3, "Owner");

            WithDesigner((form, designer, tree) =>
            {
                Node file = Child(Open(Child(Open(Child(Open(Root(tree)), "(All) Object Types")), "File System Path")), "File");
                using (Dialogs dialogs = new Dialogs().Answer(DialogResult.OK))
                {
                    Popup(designer, file, "PopupDesigner_Delete");
                    Assert.StartsWith("Unable to Delete Object Type becuase it is currently in use!", dialogs.Messages.Single());
                }
                Assert.False(repo.GetObjectType(3L).Deleted);
            });
        }

        [Fact]
        public void ReconcilePurgesDeletedObjectTypes()
        {
            long table = repo.UpdateObjectType("Table");
            long column = repo.UpdateObjectType(new ObjectType { Name = "Column", HasParent = true, ParentId = table });
            repo.Delete_ObjectType(column);

            WithDesigner((form, designer, tree) =>
            {
                using (Dialogs dialogs = new Dialogs().Answer(DialogResult.OK).Answer(DialogResult.OK))
                {
                    Field<ButtonItem>(designer, "buttonItemReconcile").RaiseClick();
                    Assert.Equal("Deleted Object Types have been purged and the hierarchies reconciled.", dialogs.Messages.Last());
                }
            });

            Assert.Null(repo.GetObjectType("Column"));
            Assert.False(repo.GetObjectType(table).HasChildren);
            Assert.NotNull(repo.GetObjectType("Table"));
        }

        [Fact]
        public void TheObjectTypePopupOpensTheObjectTypeEditor()
        {
            TextProperty(3, "Owner", "Who owns the file");

            WithDesigner((form, designer, tree) =>
            {
                Node file = Child(Open(Child(Open(Child(Open(Root(tree)), "(All) Object Types")), "File System Path")), "File");
                foreach (string item in new[] { "PopupDesigner_PropertyEditor", "PopupDesignerProperties" })
                {
                    string[] listed = null;
                    using (new Dialogs().On<ObjectTypeEditor>(d => { listed = Column(Grid(d), 0); d.Close(); }))
                        Popup(designer, file, item);
                    Assert.Equal(new[] { "Owner" }, listed);
                }
            });
        }

        [Fact]
        public void ASimplePropertyIsAddedThroughFormInputMask()
        {
            using (ObjectTypeEditor editor = Editor(repo.GetObjectType(3L)))
            {
                using (Dialogs dialogs = new Dialogs().On<FormInputMask>(d =>
                {
                    Field<TextBoxX>(d, "textBoxCustomPropertyName").Text = "Format";
                    Field<TextBoxX>(d, "textBoxCustomPropertyDescscription").Text = "File format";
                    foreach (string value in new[] { "CSV", "XLS" })
                    {
                        Field<TextBoxX>(d, "textBoxValidValue").Text = value;
                        Field<ButtonX>(d, "buttonAdd").PerformClick();
                    }
                    Field<ButtonX>(d, "buttonSave").PerformClick();
                }).Answer(DialogResult.OK))
                {
                    Field<ButtonItem>(editor, "buttonItemNewSimpleProperty").RaiseClick();
                    Assert.Equal("Custom Property Created Successfully!", dialogs.Messages.Single());
                }

                Assert.Equal(new[] { "Format" }, Column(Grid(editor), 0));
                CustomProperty format = repo.GetCustomProperty("Format", 3);
                Assert.Equal(new object[] { "File format", "CSV;XLS" }, new object[] { format.MetadataDescription, string.Join(";", format.ValidValues) });
            }
        }

        [Fact]
        public void FormInputMaskRefusesAPropertyWithoutAName()
        {
            using (ObjectTypeEditor editor = Editor(repo.GetObjectType(3L)))
            using (Dialogs dialogs = new Dialogs().On<FormInputMask>(d => { Field<ButtonX>(d, "buttonSave").PerformClick(); d.Close(); }).Answer(DialogResult.OK))
            {
                Field<ButtonItem>(editor, "buttonItemNewSimpleProperty").RaiseClick();
                Assert.Equal("No Property Name Specified", dialogs.Messages.Single());
            }
            Assert.Empty(PropertyNames(3, Mode.IncludeDeleted));
        }

        [Fact]
        public void ThePropertyWizardSavesAPropertyOfEachKindItOffers()
        {
            var kinds = new[]
            {
                new { Name = "Notes", Kind = CustomPropertyTypes.TextProperty, Page = (Action<PropertyBuilderWizard>)null },
                new { Name = "Phone", Kind = CustomPropertyTypes.TextPropertyWithMask, Page = (Action<PropertyBuilderWizard>)(w => Field<TextBoxX>(w, "textBox_Mask").Text = "(999) 000-0000") },
                new { Name = "Tier", Kind = CustomPropertyTypes.ValidValueListDropDown, Page = (Action<PropertyBuilderWizard>)(w =>
                {
                    foreach (string value in new[] { "Gold", "Silver" })
                    {
                        Field<TextBoxX>(w, "textBoxValidValue").Text = value;
                        Field<ButtonX>(w, "buttonAdd").PerformClick();
                    }
                }) },
                new { Name = "Department", Kind = CustomPropertyTypes.CategoryList, Page = (Action<PropertyBuilderWizard>)(w =>
                {
                    Field<ComboBoxEx>(w, "comboBoxExCategoryFilter").SelectedIndex = 1;
                    Field<ButtonX>(w, "buttonX1CategoryPickerRefresh").PerformClick();
                }) },
                new { Name = "Reviewed", Kind = CustomPropertyTypes.DateTimePicker, Page = (Action<PropertyBuilderWizard>)(w => { }) },
                new { Name = "Archived", Kind = CustomPropertyTypes.BooleanCheckBox, Page = (Action<PropertyBuilderWizard>)(w => { }) },
                new { Name = "Rows", Kind = CustomPropertyTypes.Numeric, Page = (Action<PropertyBuilderWizard>)(w => { }) },
            };

            using (ObjectTypeEditor editor = Editor(repo.GetObjectType(3L)))
            {
                for (int k = 0; k < kinds.Length; k++)
                {
                    var kind = kinds[k];
                    using (new Dialogs().On<PropertyBuilderWizard>(w =>
                    {
                        Wizard wizard = Field<Wizard>(w, "wizard1");
                        wizard.NavigateNext();
                        Field<TextBoxX>(w, "textBoxCustomPropertyName").Text = kind.Name;
                        Field<ComboBoxEx>(w, "comboBoxEx1").SelectedIndex = k;
                        wizard.NavigateNext();
                        if (kind.Page != null)
                        {
                            kind.Page(w);
                            wizard.NavigateNext();
                        }
                        All(wizard).OfType<Button>().Single(b => b.Text == wizard.FinishButtonText).PerformClick();
                    }).Answer(DialogResult.OK))
                        Field<ButtonItem>(editor, "buttonItemNewPropertyWizard").RaiseClick();
                }

                Assert.Equal(kinds.Select(k => k.Name).OrderBy(n => n), Column(Grid(editor), 0).OrderBy(n => n));
            }

            foreach (var kind in kinds)
                Assert.Equal(kind.Kind, repo.GetCustomProperty(kind.Name, 3).CustomPropertyType);
            Assert.Equal("(999) 000-0000", repo.GetCustomProperty("Phone", 3).InputMask);
            Assert.Equal(new[] { "Gold", "Silver" }, repo.GetCustomProperty("Tier", 3).ValidValues);
            Assert.Equal(DomainMappingTypes.EntitySecurityToTimelessCategoryPairs, repo.GetCustomProperty("Department", 3).DomainMappingType);
            Assert.Contains("<DateTimeType>", repo.GetCustomProperty("Reviewed", 3).InputMask);
        }

        [Fact]
        public void TheWizardsCategoryPickerListsAndPicksSubCategories()
        {
            const DomainMappingTypes entities = DomainMappingTypes.EntitySecurityToTimelessCategoryPairs;
            long sales = repo.UpdateCategory(new Category { Name = "Sales", Type = entities });
            foreach (string region in new[] { "East", "West" })
                repo.UpdateCategory(new Category { Name = region, Type = entities, ParentCategoryID = sales });

            string[] listed = null;
            Category picked = null;
            using (ObjectTypeEditor editor = Editor(repo.GetObjectType(3L)))
            using (new Dialogs().On<PropertyBuilderWizard>(w =>
            {
                Wizard wizard = Field<Wizard>(w, "wizard1");
                wizard.NavigateNext();
                Field<TextBoxX>(w, "textBoxCustomPropertyName").Text = "Region";
                Field<ComboBoxEx>(w, "comboBoxEx1").SelectedIndex = 3;   // Category List
                wizard.NavigateNext();
                Field<ComboBoxEx>(w, "comboBoxExCategoryFilter").SelectedIndex = 1;
                Field<ButtonX>(w, "buttonX1CategoryPickerRefresh").PerformClick();
                CategoriesDropDownPicker picker = Field<CategoriesDropDownPicker>(w, "categoriesDropDownPicker1");
                ComboTree tree = Field<ComboTree>(picker, "comboTree1");
                Node salesNode = Child(tree.Nodes[0].Nodes, "Sales");
                listed = Texts(Open(salesNode));
                tree.SelectedNode = salesNode.Nodes.Cast<Node>().LastOrDefault();
                picked = picker.SelectedCategory;
                w.Close();
            }))
                Field<ButtonItem>(editor, "buttonItemNewPropertyWizard").RaiseClick();

            Assert.Equal(new[] { "East", "West" }, listed);
            Assert.Equal("West", picked?.Name);
        }

        [Fact]
        public void DeletingACustomPropertyAsksThenFlagsItDeleted()
        {
            TextProperty(3, "Owner", "Who owns the file");

            using (ObjectTypeEditor editor = Editor(repo.GetObjectType(3L)))
            using (Dialogs dialogs = new Dialogs().Answer(DialogResult.Yes))
            {
                SelectRow(Grid(editor), 0);
                Field<ButtonItem>(editor, "buttonItemDeleteCustomProperty").RaiseClick();
                Assert.Equal("Are you sure you want to delete the property 'Owner'?", dialogs.Messages.Single());
            }
            Assert.Empty(PropertyNames(3, Mode.ExcludeDeleted));
        }

        [Fact]
        public void ACustomPropertyInUseIsNotDeleted()
        {
            TextProperty(3, "Owner", "Who owns the file");
            ArtifactUsing(3, "Owner");

            using (ObjectTypeEditor editor = Editor(repo.GetObjectType(3L)))
            using (Dialogs dialogs = new Dialogs().Answer(DialogResult.OK))
            {
                SelectRow(Grid(editor), 0);
                Field<ToolStripMenuItem>(editor, "PopupObjectTypeProperties_Delete").PerformClick();
                Assert.StartsWith("This Custom Property is in Use by Artifact(s) in the Repository!", dialogs.Messages.Single());
            }
            Assert.Equal(new[] { "Owner" }, PropertyNames(3, Mode.ExcludeDeleted));
        }

        [Fact]
        public void MoveUpAndMoveDownReorderThePropertyRows()
        {
            TextProperty(3, "Owner", "Who owns the file");
            TextProperty(3, "Format", "File format");

            using (ObjectTypeEditor editor = Editor(repo.GetObjectType(3L)))
            {
                DataGridView grid = Grid(editor);
                Assert.Equal(new[] { "Owner", "Format" }, Column(grid, 0));
                Assert.Same(Field<ContextMenuStrip>(editor, "PopupObjectTypeProperties"), grid.ContextMenuStrip);

                SelectRow(grid, 0);
                Field<ToolStripMenuItem>(editor, "PopupObjectTypeProperties_MoveDown").PerformClick();
                Assert.Equal(new[] { "Format", "Owner" }, Column(grid, 0));
                Assert.Equal(new[] { "File format", "Who owns the file" }, Column(grid, 2));

                SelectRow(grid, 1);
                Field<ToolStripMenuItem>(editor, "PopupObjectTypeProperties_MoveUp").PerformClick();
                Assert.Equal(new[] { "Owner", "Format" }, Column(grid, 0));
            }
        }

        [Fact]
        public void AMovedPropertyIsDetailedAndSavedAndADeletedOneStaysDeleted()
        {
            TextProperty(3, "Owner", "Who owns the file");
            TextProperty(3, "Format", "File format");
            TextProperty(3, "Size", "File size");

            using (ObjectTypeEditor editor = Editor(repo.GetObjectType(3L)))
            {
                DataGridView grid = Grid(editor);
                SelectRow(grid, 2);
                using (new Dialogs().Answer(DialogResult.Yes))
                    Field<ButtonItem>(editor, "buttonItemDeleteCustomProperty").RaiseClick();
                SelectRow(grid, 0);
                Field<ToolStripMenuItem>(editor, "PopupObjectTypeProperties_MoveDown").PerformClick();
                Assert.Equal(new[] { "Format", "Owner" }, Column(grid, 0));

                PropertySummary summary = null;
                using (new Dialogs().On<PropertyDetails>(d => { summary = Field<PropertySummary>(d, "propertySummary1"); d.Close(); }))
                    Field<ToolStripMenuItem>(editor, "detailsToolStripMenuItem").PerformClick();
                Assert.Equal("Owner", summary.PropertyName);

                grid[2, 1].Value = "Team that owns the file";
                using (new Dialogs().Answer(DialogResult.OK))
                    Field<ButtonItem>(editor, "buttonItemSaveCustomProperty").RaiseClick();
            }
            Assert.Equal("Team that owns the file", repo.GetCustomProperty("Owner", 3).MetadataDescription);
            Assert.Equal(new[] { "Owner", "Format" }, PropertyNames(3, Mode.ExcludeDeleted));
        }

        [Fact]
        public void DetailsShowTheSelectedPropertyAndItsMaskHelp()
        {
            repo.UpdateObjectTypeProperty(new CustomProperty { Name = "Extension", ParentObjectType = 3, MetadataDescription = "Phone extension", InputMask = "000-0000", ValidValues = new[] { "" }, CustomPropertyType = CustomPropertyTypes.TextPropertyWithMask });
            Directory.CreateDirectory(Configuration.IncludeFolder);
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(RepositoryDesignerTests).Assembly.Location), "Include", "MaskedHelp.htm"), Configuration.IncludeFolder + "MaskedHelp.htm", true);

            using (ObjectTypeEditor editor = Editor(repo.GetObjectType(3L)))
            {
                SelectRow(Grid(editor), 0);
                string help = null;
                PropertySummary summary = null;
                string mask = null;
                using (new Dialogs().On<PropertyDetails>(d =>
                {
                    summary = Field<PropertySummary>(d, "propertySummary1");
                    mask = Field<MaskedTextBoxAdv>(d, "maskedTextBoxAdvPreview").Mask;
                    Call(d, "linkLabel1_LinkClicked", null, null);
                    d.Close();
                }).On<TextEdit>(t => { help = t.LongText; t.Close(); }))
                    Field<ToolStripMenuItem>(editor, "detailsToolStripMenuItem").PerformClick();

                Assert.Equal(new object[] { "Extension", "Phone extension", false }, new object[] { summary.PropertyName, summary.PropertyDescription, summary.PropertyRequired });
                Assert.Equal("000-0000", mask);
                Assert.Contains("Custom Property Mask Help", help);
            }
        }

        [Fact]
        public void ADateTimePropertysDefaultValueIsEditedByItsConfiguredPicker()
        {
            DateTimePickerConfig config = new DateTimePickerConfig { DateTimeType = DateTimeTypes.CUSTOM, CustomFormat = "yyyy-MM-dd HH:mm" };
            repo.UpdateObjectTypeProperty(new CustomProperty { Name = "Reviewed", ParentObjectType = 3, MetadataDescription = "Reviewed on", InputMask = SydeVel.IO.Serialization.Serialize(config), ValidValues = new[] { "" }, CustomPropertyType = CustomPropertyTypes.DateTimePicker });
            TextProperty(3, "Owner", "Who owns the file");

            using (ObjectTypeEditor editor = Editor(repo.GetObjectType(3L)))
            {
                SelectRow(Grid(editor), 1);
                SelectRow(Grid(editor), 0);
                Application.DoEvents();
                AdvPropertyGrid grid = Field<MetadataPropertiesEditor>(editor, "metadataPropertiesEditor1").advPropertyGrid_PropertyEditor;
                PropertySettings setting = Assert.Single(grid.PropertySettings.Cast<PropertySettings>(), s => s.PropertyName == "DefaultValue");
                PropertyDateTimeEditor picker = (PropertyDateTimeEditor)setting.ValueEditor;
                Assert.Equal(new object[] { DevComponents.Editors.eDateTimePickerFormat.Custom, "yyyy-MM-dd HH:mm" }, new object[] { picker.Format, picker.CustomFormat });
            }
        }

        [Fact]
        public void SaveWritesTheDescriptionsEditedInTheGrid()
        {
            TextProperty(3, "Owner", "Who owns the file");

            using (ObjectTypeEditor editor = Editor(repo.GetObjectType(3L)))
            using (Dialogs dialogs = new Dialogs().Answer(DialogResult.OK))
            {
                Grid(editor)[2, 0].Value = "Team that owns the file";
                Field<ButtonItem>(editor, "buttonItemSaveCustomProperty").RaiseClick();
                Assert.Equal("Custom Properties Updated Successfully!", dialogs.Messages.Single());
            }
            Assert.Equal("Team that owns the file", repo.GetCustomProperty("Owner", 3).MetadataDescription);
        }

        [Fact]
        public void ClosingTheEditorSavesAChangedTypeDescription()
        {
            using (ObjectTypeEditor editor = Editor(repo.GetObjectType(3L)))
            {
                // Typed into the description box, whose binding writes the type when focus leaves it.
                TextBoxX description = Field<TextBoxX>(editor, "textBoxMetadataDescription");
                description.Focus();
                description.Text = "A file on disk";
                ButtonX close = Field<ButtonX>(editor, "buttonOK");
                close.Focus();
                close.PerformClick();
            }
            Assert.Equal("A file on disk", repo.GetObjectType(3L).MetadataDescription);
        }

        [Fact]
        public void MaskEditorReturnsThePickedMaskAndShowsItsHelp()
        {
            Directory.CreateDirectory(Configuration.IncludeFolder);
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(RepositoryDesignerTests).Assembly.Location), "Include", "MaskedHelp.htm"), Configuration.IncludeFolder + "MaskedHelp.htm", true);
            string help = null;

            using (MaskEditor editor = new MaskEditor())
            {
                editor.Value = "000";
                using (new Dialogs().On<MaskEditor>(d =>
                {
                    Field<ListViewEx>(d, "listViewEx1").Items[8].Selected = true;
                    Call(d, "linkLabel1_LinkClicked", null, null);
                    Field<ButtonX>(d, "buttonX2").PerformClick();
                }).On<TextEdit>(t => { help = t.LongText; t.Close(); }))
                    editor.ShowDialog();
                Assert.Equal("00000-9999", editor.Value);
            }
            Assert.Contains("<b>00000</b> a five digit zip code", help);
        }

        [Fact]
        public void MaskEditorKeepsAMaskTypedAfterAPresetWasPicked()
        {
            using (MaskEditor editor = new MaskEditor())
            {
                using (new Dialogs().On<MaskEditor>(d =>
                {
                    Field<ListViewEx>(d, "listViewEx1").Items[8].Selected = true;
                    // Typed, then Enter: focus leaves the box and its Validated handler runs.
                    Field<TextBoxX>(d, "textBox_Mask").Text = "LL-000";
                    Call(d, "textBox_Mask_Validated", null, null);
                    Field<ButtonX>(d, "buttonX2").PerformClick();
                }))
                    editor.ShowDialog();
                Assert.Equal("LL-000", editor.Value);
            }
        }

        // Fills the first rule of the rules editor's list (adding one), then clicks OK.
        static void WriteRule(Form dialog, string condition, string then)
        {
            Control box = dialog.Controls["rulesGroupBox"];
            ((Button)box.Controls["panel1"].Controls["addRuleButton"]).PerformClick();
            TextBox[] texts = box.Controls.OfType<TextBox>().Where(t => t.Multiline).OrderBy(t => t.Top).ToArray();
            texts[0].Text = condition;
            texts[1].Text = then;
            dialog.Controls["okCancelTableLayoutPanel"].Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
        }

        [Fact]
        public void TheRulesEditorSavesTheObjectTypesRules()
        {
            using (ObjectTypeEditor editor = Editor(repo.GetObjectType(3L)))
            using (new Dialogs().On<System.Workflow.Activities.Rules.Design.RuleSetDialog>(d => WriteRule(d, "this.Name == \"ledger.csv\"", "this.Description = \"General ledger\"")))
                Field<ButtonItem>(editor, "buttonItem2").RaiseClick();

            RuleSet rules = new RulesManager().GetRuleSet(3);
            Assert.Equal("File", rules.Name);
            Rule rule = rules.Rules.Single();
            Assert.Equal("this.Name == \"ledger.csv\"", rule.Condition.ToString());
            Assert.Equal("this.Description = \"General ledger\"", rule.ThenActions.Single().ToString());
        }

        [Fact]
        public void TheRulesEditorShowsARuleThatFailsToRun()
        {
            using (ObjectTypeEditor editor = Editor(repo.GetObjectType(3L)))
            using (Dialogs dialogs = new Dialogs().On<System.Workflow.Activities.Rules.Design.RuleSetDialog>(d => WriteRule(d, "this.Name > 5", "this.Description = \"Long name\"")).Answer(DialogResult.OK))
            {
                Field<ButtonItem>(editor, "buttonItem2").RaiseClick();
                Assert.Equal("Cannot compare '' and '5'.", dialogs.Messages.Single());
            }
        }

        [Fact]
        public void TheRuleSetPropertySetBackByTheGridStillNamesItsObjectType()
        {
            ObjectType type = repo.GetObjectType(3L);
            // The property grid sets the value the rule set editor returns back on the object type.
            System.ComponentModel.TypeDescriptor.GetProperties(type)["RuleSet"].SetValue(type, type.RuleSet);
            // As RuleSetEditor reads the object type from slot 0.
            Assert.Equal("3", System.Text.Encoding.ASCII.GetString(SydeVel.Security.Encryption.TripleDESDecrypt(SydeVel.Security.HexEncoding.GetBytes(type.RuleSet[0]))));
        }

        [Fact]
        public void TheIntegrationRulesPaneListsAndEditsEachTypesRules()
        {
            new RulesManager().SaveRules(null, DescribeEmpty("File", "Scanned file"), 3);

            WithDesigner((form, designer, tree) =>
            {
                Field<ButtonItem>(form, "buttonItemScanRules").RaiseClick();
                IntegrationRules pane = Field<IntegrationRules>(form, "integrationRules1");
                AdvTree list = Field<AdvTree>(pane, "advTreeIntegrationRules");
                Node file = Child(list.Nodes, "File");
                Assert.Equal(new[] { "<b>Rule1</b>", "", "" }, Texts(file.Nodes));

                using (new Dialogs().On<System.Workflow.Activities.Rules.Design.RuleSetDialog>(d => WriteRule(d, "this.Comments == \"\"", "this.Comments = \"Scanned\"")))
                    Call(pane, "advTreeIntegrationRules_NodeDoubleClick", list, new TreeNodeMouseEventArgs(file, MouseButtons.Left, 2, 0, 0, 0));
                Assert.Equal(2, new RulesManager().GetRuleSet(3).Rules.Count);

                Field<ButtonItem>(pane, "buttonItemIntegrationRulesRefresh").RaiseClick();
                Assert.Equal(6, Child(list.Nodes, "File").Nodes.Count);
            });
        }

        // A rule on the artifact's Description: when it is empty, the THEN action sets it.
        static RuleSet DescribeEmpty(string name, string description)
        {
            CodeExpression member = new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "Description");
            Rule rule = new Rule { Name = "Rule1", Condition = new RuleExpressionCondition(new CodeBinaryOperatorExpression(member, CodeBinaryOperatorType.ValueEquality, new CodePrimitiveExpression(""))) };
            rule.ThenActions.Add(new RuleStatementAction(new CodeAssignStatement(member, new CodePrimitiveExpression(description))));
            RuleSet set = new RuleSet { Name = name, Description = "Integration Rule" };
            set.Rules.Add(rule);
            return set;
        }

        [Fact]
        public void ProcessingRulesChangeAnArtifactOfTheirTypeDuringAScan()
        {
            new RulesManager().SaveRules(null, DescribeEmpty("File", "Scanned file"), 3);
            MetadataMapper mapper = new MetadataMapper(new ScannerArguments { DataSource = "ERP", Catalog = "GL", DataSourceDescription = "ERP systems", CatalogDescription = "Books" }, true, m => { }, (m, n, s) => { });
            MetadataObject file = new MetadataObject { Name = "ledger.csv", ObjectTypeID = 3, Description = "" };

            mapper.InitializeAllRules();
            mapper.ExecuteProcessingRules(file);
            Assert.Equal("", file.Description);

            mapper.RunRules = true;
            mapper.ExecuteProcessingRules(file);
            Assert.Equal("Scanned file", file.Description);
        }
    }
}
