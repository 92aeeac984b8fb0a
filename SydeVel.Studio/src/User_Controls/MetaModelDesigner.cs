/*
 * Shows the metamodel as a tree of domains, categories and object types, with right-click menus
 * for editing and a toolbar filter for deleted items. Reinitialize creates a Navigation bound to
 * the tree and adds three root nodes from MetaModelDesignerTreeHandlers. Child nodes load when a
 * node expands, using the current filter arguments. On right-click, the node's
 * AdvTreeTagItem.DomainType picks which popup opens and which of its shared items are visible.
 * Menu handlers pass the selected node's object to Navigation.ExecuteNavigationAction and often
 * refresh by collapsing and re-expanding the node. Reinitialize must run before any handler that
 * touches _navigation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using SydeVel.Studio.User_Controls.TreeHelpers;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using SydeVel.API;
using SydeVel.MetaModel;
using SydeVel.Studio.Dialogs;
using SydeVel.Studio.NavigationHandlers;

namespace SydeVel.Studio.User_Controls
{
    public partial class MetaModelDesigner : UserControl
    {
        /// <summary>
        /// Options passed to InitializeNavigationContextMenuClick subscribers; in this class only
        /// Properties is raised, from the object type Properties item.
        /// </summary>
        public enum MenuOption
        {
            Refresh,
            New,
            Delete,
            Rename,
            Properties
        }
        /// <summary>
        /// Receives the domain object taken from the selected tree node and the menu option the
        /// user chose.
        /// </summary>
        public delegate void InitializeContextMenuClick(object o, MenuOption option);
        #region VARIABLES

        /// <summary>
        /// Set from outside the control; the object type delete handler calls
        /// Repos.DAL.ObjectTypeInUse, so this must be assigned before that item is used.
        /// </summary>
        public Repository Repos;

        #region Query Results Filter Settings
        /// <summary>
        /// Starts in ExcludeDeleted mode, matching the checked filter item set in
        /// InitializeComponent. The filter buttons replace this instance rather than change it. It
        /// is passed to the root node build and to every expand, so a new mode shows only after
        /// Reinitialize or a re-expand.
        /// </summary>
        RepositoryQueryResultArgs NavigatorRepositoryQueryResultArgs = new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted);
        #endregion

        /// <summary>
        /// Null until Reinitialize runs; every menu handler and the mouse-up handler dereference
        /// it.
        /// </summary>
        Navigation _navigation;

        #endregion


        #region Events
        /// <summary>
        /// Exposes the inner tree so a host can read the selection or attach its own handlers.
        /// </summary>
        public AdvTree MetaModelDesignerTree
        {
            get { return treeObjectHeirarchy; }
        }
        /// <summary>
        /// Raised by the object type Properties item with the selected ObjectType and
        /// MenuOption.Properties.
        /// </summary>
        public event InitializeContextMenuClick InitializeNavigationContextMenuClick;

        /// <summary>
        /// Forwards subscriptions straight to the tree's MouseUp, so outside handlers run alongside
        /// the control's own right-click handler.
        /// </summary>
        public event MouseEventHandler NodeMouseUp
        {
            add { treeObjectHeirarchy.MouseUp += value; }
            remove { treeObjectHeirarchy.MouseUp -= value; }
        }
        /// <summary>
        /// Forwards subscriptions to the tree's NodeClick event.
        /// </summary>
        public event TreeNodeMouseEventHandler NodeMouseClick
        {
            add { treeObjectHeirarchy.NodeClick += value; }
            remove { treeObjectHeirarchy.NodeClick -= value; }
        }
        /// <summary>
        /// Forwards subscriptions to the tree's NodeMouseDown event.
        /// </summary>
        public event TreeNodeMouseEventHandler NodeMouseDown
        {
            add { treeObjectHeirarchy.NodeMouseDown += value; }
            remove { treeObjectHeirarchy.NodeMouseDown -= value; }
        }
        #endregion

        #region CONSTRUCTOR

        //Constructor
        public MetaModelDesigner()
        {
            // Builds the tree, both popups and the toolbar; the tree holds only the placeholder
            // node1 until Reinitialize replaces it.
            InitializeComponent();
        }
        #endregion





        #region CONTEXT MENUS: POPUP OBJECT TYPES

        /// <summary>
        /// Opens the details editor for the selected object type. It needs a selected node whose
        /// tag is an AdvTreeTagItem wrapping an ObjectType, or the casts throw.
        /// </summary>
        private void PopupObjectTypes_Edit_Click(object sender, EventArgs e)
        {
            _navigation.ExecuteNavigationAction(Navigation.NavigationAction.ObjectTypeDesigner_EditObjectTypeDetails,
            DomainTypes.ObjectType,
            (ObjectType)((SydeVel.Studio.User_Controls.TreeHelpers.AdvTreeTagItem)treeObjectHeirarchy.SelectedNode.Tag).oObject);
        }

        #endregion




        //ToolStrip Navigator Button: Refresh
        private void toolStripRepositoryObjectTypesButton_Refresh_Click_1(object sender, EventArgs e)
        {
            // Shows a wait cursor while the whole tree is rebuilt with the current filter.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            this.Reinitialize();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }






        #region CONTEXT MENUS: DESIGNER
        //Context Menus - Metamodel Designer - New Type
        private void PopupDesigner_NewType_Click(object sender, EventArgs e)
        {
            // Creates a new object type under the selected one, passing the selected ObjectType as
            // the parent.
            _navigation.ExecuteNavigationAction(Navigation.NavigationAction.ObjectTypeDesigner_NewSubObjectType,
            DomainTypes.ObjectType,
            (ObjectType)((SydeVel.Studio.User_Controls.TreeHelpers.AdvTreeTagItem)treeObjectHeirarchy.SelectedNode.Tag).oObject);
        }


        //Context Menus - Metamodel Designer - Hierarchy Wizard
        private void PopupDesigner_HierarchyWizard_Click(object sender, EventArgs e)
        {
        }

        //Context Menus - Metamodel Designer - Delete
        private void PopupDesigner_DeleteObjectType_Click(object sender, EventArgs e)
        {

            // The in-use check runs before the confirmation, so a type still used by artifacts is
            // refused with a message and the user is never asked to confirm.
            if (Repos.DAL.ObjectTypeInUse(
                (ObjectType)((SydeVel.Studio.User_Controls.TreeHelpers.AdvTreeTagItem)
                (treeObjectHeirarchy.SelectedNode.Tag)).oObject))
            {
                MessageBox.Show("Unable to Delete Object Type becuase it is currently in use! Remove all Artifact instances of this type prior to deleting.",
                    Application.ProductName.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }




            // Nothing is deleted unless the user confirms.
            if (MessageBoxes.AreYouSure(
                    "Are you sure you wish to delete this Object Type?",
                    "SydeVel MetaModel Designer"))
            {
                _navigation.ExecuteNavigationAction(Navigation.NavigationAction.ObjectTypeDesigner_Delete,
                    DomainTypes.ObjectType,
                    (ObjectType)((SydeVel.Studio.User_Controls.TreeHelpers.AdvTreeTagItem)
                        (treeObjectHeirarchy.SelectedNode.Tag)).oObject);

                // The node stays in the tree when the filter is IncludeDeleted or GetDeletedOnly.
                // Under any other mode it is removed from the tree without reloading.
                if (NavigatorRepositoryQueryResultArgs.DeletedResultsBehavior ==
                    RepositoryQueryResultArgs.DeletedMode.IncludeDeleted ||
                    NavigatorRepositoryQueryResultArgs.DeletedResultsBehavior ==
                    RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
                {
                }
                else
                {
                    treeObjectHeirarchy.SelectedNode.Remove();
                }
            }

        }

        //Context Menus - Metamodel Designer - Refresh
        private void PopupDesigner_Refresh_Click(object sender, EventArgs e)
        {
            //Refresh the TreeNode selected...
            this.RefreshNode();
        }

        //Context Menus - Metamodel Designer - Properties
        private void PopupDesigner_Properties_Click(object sender, EventArgs e)
        {
            // The Custom Properties Editor item runs the same EditObjectTypeDetails action as
            // PopupObjectTypes_Edit_Click.
            _navigation.ExecuteNavigationAction(Navigation.NavigationAction.ObjectTypeDesigner_EditObjectTypeDetails,
            DomainTypes.ObjectType,
            (ObjectType)((SydeVel.Studio.User_Controls.TreeHelpers.AdvTreeTagItem)treeObjectHeirarchy.SelectedNode.Tag).oObject);

        }

        //Context Menus - Metamodel Designer - Folder Properties
        private void PopupDesignerProperties_Click(object sender, EventArgs e)
        {
            // Unlike the other designer items, this does not go through Navigation. It raises
            // InitializeNavigationContextMenuClick so the host decides what Properties does.
            ObjectType objectType = ((ObjectType)((SydeVel.Studio.User_Controls.TreeHelpers.AdvTreeTagItem)
                            (treeObjectHeirarchy.SelectedNode.Tag)).oObject);
            InitializeNavigationContextMenuClick(objectType, MenuOption.Properties);

        }

        //Context Menus - Metamodel Designer - Rename
        private void PopupDesigner_Rename_Click(object sender, EventArgs e)
        {
            // Renames the selected object type through Navigation.
            this._navigation.ExecuteNavigationAction(Navigation.NavigationAction.ObjectTypeDesigner_Rename,
            DomainTypes.ObjectType,
            (ObjectType)((SydeVel.Studio.User_Controls.TreeHelpers.AdvTreeTagItem)treeObjectHeirarchy.SelectedNode.Tag).oObject);
        }

        #endregion

        #region CONTEXT MENUS: POPUP DOMAIN
        //Context Menus - Domain - New Category
        private void PopupDomain_NewCategory_Click(object sender, EventArgs e)
        {
            // The selected node's domain type decides the parent of the new category.
            DomainTypes dType = ((SydeVel.Studio.User_Controls.TreeHelpers.AdvTreeTagItem)treeObjectHeirarchy.SelectedNode.Tag).DomainType;

            switch (dType)
            {
                case DomainTypes.Category:
                    // Under a category, that Category is passed as the parent, which makes a
                    // sub-category.
                    this._navigation.ExecuteNavigationAction(Navigation.NavigationAction.ObjectTypeDesigner_NewCategory,
                    DomainTypes.Category,
                    (SydeVel.MetaModel.Category)((SydeVel.Studio.User_Controls.TreeHelpers.AdvTreeTagItem)treeObjectHeirarchy.SelectedNode.Tag).oObject);
                    break;
                case DomainTypes.Domain:
                    // On the domain root no parent is passed, so the new category is created at
                    // top level.
                    this._navigation.ExecuteNavigationAction(Navigation.NavigationAction.ObjectTypeDesigner_NewCategory,
                            DomainTypes.Category, null);
                    break;
                default:
                    break;
            }

            // Runs for every domain type, including those no case handles, so the selected node
            // always reloads its children.
            this.RefreshNode();


        }

        //Context Menus - Domain - Folder Properties
        private void PopupDomain_Properties_Click(object sender, EventArgs e)
        {
            // A new dialog is created on each click and shown modally only for the cases that set
            // DomainCategory.
            DomainCategoryProperties catProps = new DomainCategoryProperties();

            DomainTypes dType = ((SydeVel.Studio.User_Controls.TreeHelpers.AdvTreeTagItem)treeObjectHeirarchy.SelectedNode.Tag).DomainType;

            switch (dType)
            {
                case DomainTypes.Sources:
                    // For each built-in domain node (Sources, ControlledVocabulary,
                    // LineageRootGroup, Domain, ObjectTypes), the Description of the Domain object
                    // itself is overwritten with "Built In Domain" before the dialog opens.
                    catProps.DomainCategory = (SydeVel.MetaModel.Domain)((SydeVel.Studio.User_Controls.TreeHelpers.AdvTreeTagItem)treeObjectHeirarchy.SelectedNode.Tag).oObject;
                    ((SydeVel.MetaModel.Domain)catProps.DomainCategory).Description = "Built In Domain";
                    catProps.ShowDialog();
                    break;
                case DomainTypes.ControlledVocabulary:
                    catProps.DomainCategory = (SydeVel.MetaModel.Domain)((SydeVel.Studio.User_Controls.TreeHelpers.AdvTreeTagItem)treeObjectHeirarchy.SelectedNode.Tag).oObject;
                    ((SydeVel.MetaModel.Domain)catProps.DomainCategory).Description = "Built In Domain";
                    catProps.ShowDialog();
                    break;
                case DomainTypes.LineageRootGroup:
                    catProps.DomainCategory = (SydeVel.MetaModel.Domain)((SydeVel.Studio.User_Controls.TreeHelpers.AdvTreeTagItem)treeObjectHeirarchy.SelectedNode.Tag).oObject;
                    ((SydeVel.MetaModel.Domain)catProps.DomainCategory).Description = "Built In Domain";
                    catProps.ShowDialog();
                    break;
                // A Category keeps its own description; only here is the tag object cast to
                // Category rather than Domain.
                case DomainTypes.Category:
                    catProps.DomainCategory = (SydeVel.MetaModel.Category)((SydeVel.Studio.User_Controls.TreeHelpers.AdvTreeTagItem)treeObjectHeirarchy.SelectedNode.Tag).oObject;
                    catProps.ShowDialog();
                    break;
                case DomainTypes.Domain:
                    catProps.DomainCategory = (SydeVel.MetaModel.Domain)((SydeVel.Studio.User_Controls.TreeHelpers.AdvTreeTagItem)treeObjectHeirarchy.SelectedNode.Tag).oObject;
                    ((SydeVel.MetaModel.Domain)catProps.DomainCategory).Description = "Built In Domain";
                    catProps.ShowDialog();
                    break;
                case DomainTypes.ObjectTypes:
                    catProps.DomainCategory = (SydeVel.MetaModel.Domain)((SydeVel.Studio.User_Controls.TreeHelpers.AdvTreeTagItem)treeObjectHeirarchy.SelectedNode.Tag).oObject;
                    ((SydeVel.MetaModel.Domain)catProps.DomainCategory).Description = "Built In Domain";
                    catProps.ShowDialog();
                    break;
                // Object types, classifications and classifiers open no dialog from this item.
                case DomainTypes.ObjectType:
                case DomainTypes.Classification:
                case DomainTypes.Classifier:
                    break;
                default:
                    break;
            }
        }

        //Context Menus - Domain - Delete Category
        private void PopupDomain_Delete_Click(object sender, EventArgs e)
        {
            // The confirmation text says items in the category are not affected; only the category
            // node is passed to Navigation.
            if (MessageBoxes.AreYouSure("Are you sure you wish to delete this Category? Category Items will not be affected.",
                   "SydeVel MetaModel Designer"))
            {
                // This is the same ObjectTypeDesigner_Delete action used for object types; the
                // DomainTypes.Category argument is what marks the target as a category.
                _navigation.ExecuteNavigationAction(Navigation.NavigationAction.ObjectTypeDesigner_Delete,
                        DomainTypes.Category,
                        (SydeVel.MetaModel.Category
                            )((SydeVel.Studio.User_Controls.TreeHelpers.AdvTreeTagItem)
                                (treeObjectHeirarchy.SelectedNode.Tag)).oObject);
                // The same filter rule as object type delete decides whether the node disappears
                // from the tree at once.
                if (NavigatorRepositoryQueryResultArgs.DeletedResultsBehavior ==
                    RepositoryQueryResultArgs.DeletedMode.IncludeDeleted ||
                    NavigatorRepositoryQueryResultArgs.DeletedResultsBehavior ==
                    RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
                {
                }
                else
                {
                    treeObjectHeirarchy.SelectedNode.Remove();
                }
            }
        }

        //Context Menus - Domain - Rename Category
        private void PopupDomain_Rename_Click(object sender, EventArgs e)
        {
            // Renames the selected category through Navigation.
            this._navigation.ExecuteNavigationAction(Navigation.NavigationAction.ObjectTypeDesigner_Rename,
            DomainTypes.Category,
            (SydeVel.MetaModel.Category)((SydeVel.Studio.User_Controls.TreeHelpers.AdvTreeTagItem)treeObjectHeirarchy.SelectedNode.Tag).oObject);
        }

        //Context Menus - Domain - Refresh
        private void PopupDomain_Refresh_Click(object sender, EventArgs e)
        {
            // Collapses and re-expands the selected node so its children reload.
            this.RefreshNode();
        }

        //Context Menus - Domain - Hierarchy Wizard
        private void PopupDomain_HierarchyBuilder_Click(object sender, EventArgs e)
        {
        }

        //Context Menus - Domain - New Object Type
        private void PopupDomain_NewObjectType_Click(object sender, EventArgs e)
        {

            // The selected node's domain type decides the parent of the new object type.
            DomainTypes dType = ((SydeVel.Studio.User_Controls.TreeHelpers.AdvTreeTagItem)treeObjectHeirarchy.SelectedNode.Tag).DomainType;

            switch (dType)
            {
                // On the ObjectTypes root no parent is passed, which creates a root object type.
                case DomainTypes.ObjectTypes:
                    this._navigation.ExecuteNavigationAction(Navigation.NavigationAction.ObjectTypeDesigner_NewObjectType,
                        DomainTypes.ObjectType,
                        null);
                    break;
                // Under a category, that Category is passed so the new type is placed in it.
                case DomainTypes.Category:
                    this._navigation.ExecuteNavigationAction(Navigation.NavigationAction.ObjectTypeDesigner_NewObjectType,
                    DomainTypes.ObjectType,
                    (Category)((SydeVel.Studio.User_Controls.TreeHelpers.AdvTreeTagItem)treeObjectHeirarchy.SelectedNode.Tag).oObject);
                    break;
                default:
                    break;
            }
            this.RefreshNode(); //Needed to see new childnode by default
        }

        //Context Menus - Metamodel Designer - Undelete ObjectType
        private void buttonItemUndeleteObjectType_Click(object sender, EventArgs e)
        {
            // Restores a deleted object type. No refresh follows here, unlike the category
            // undelete.
            _navigation.ExecuteNavigationAction(Navigation.NavigationAction.ObjectTypeDesigner_Undelete,
            DomainTypes.ObjectType,
            (ObjectType)((SydeVel.Studio.User_Controls.TreeHelpers.AdvTreeTagItem)treeObjectHeirarchy.SelectedNode.Tag).oObject);


        }

        //Context Menus - Domain - Undelete Category
        private void buttonItemUndeleteCategory_Click(object sender, EventArgs e)
        {
            // Restores a deleted category, then refreshes the selected node.
            _navigation.ExecuteNavigationAction(Navigation.NavigationAction.ObjectTypeDesigner_Undelete,
            DomainTypes.Category,
            (Category)((SydeVel.Studio.User_Controls.TreeHelpers.AdvTreeTagItem)treeObjectHeirarchy.SelectedNode.Tag).oObject);

            this.RefreshNode();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Rebuilds the tree from scratch, so expansion and selection are lost. Only the object
        /// types and categories root gets the filter arguments; the other two roots are built
        /// without them.
        /// </summary>
        public void Reinitialize()
        {
            // A new Navigation is bound to the tree on every rebuild; handlers use whichever
            // instance was made last.
            this._navigation = new Navigation(this.treeObjectHeirarchy);

            // Clears the placeholder node or the previous roots before the roots are added again.
            this.treeObjectHeirarchy.Nodes.Clear();
            // Add the root nodes...
            this.treeObjectHeirarchy.Nodes.Add(MetaModelDesignerTreeHandlers.GetRootObjectTypesCategoriesTreeNode(this.NavigatorRepositoryQueryResultArgs, false));
            // Adds the controlled vocabulary root as the second root node.
            this.treeObjectHeirarchy.Nodes.Add(SydeVel.Studio.User_Controls.TreeHelpers.MetaModelDesignerTreeHandlers.CreateControlledVocabularyRootNodes());
            // Adds the lineage groups root as the third root node.
            this.treeObjectHeirarchy.Nodes.Add(SydeVel.Studio.User_Controls.TreeHelpers.MetaModelDesignerTreeHandlers.CreateLineageGroupsRootNodes());

        }

        #endregion


        #region TreeView Events

        #region Folders Tree Events

        /// <summary>
        /// Loads a node's children when it expands, using the current deleted-items filter. Errors
        /// are shown in a message box rather than thrown, and the finally block always restores the
        /// arrow cursor.
        /// </summary>
        private void treeObjectHeirarchy_AfterExpand(object sender, AdvTreeNodeEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                MetaModelDesignerTreeHandlers.ObjectTypesTree_Expand(e.Node, NavigatorRepositoryQueryResultArgs);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Arrow;
            }
        }
        private void treeObjectHeirarchy_AfterCollapse(object sender, AdvTreeNodeEventArgs e)
        {
            // Collapse handling is shared with the navigation tree through NavigationTreeHandlers.
            SydeVel.Studio.User_Controls.TreeHelpers.NavigationTreeHandlers.Tree_AfterCollapse(sender, e);
        }
        /// <summary>
        /// Chooses and shows a popup on right-click. The popups share their items across node
        /// types, so each case sets the visibility and text of the items it relies on.
        /// </summary>
        private void treeObjectHeirarchy_MouseUp_1(object sender, MouseEventArgs e)
        {
            // Set on every mouse up, before the button check, so this throws if Reinitialize has
            // not run.
            _navigation.NavigationPopupContext = Navigation.NavigationContext.ObjectDesigner;
            // Check if we are right clicking...
            if (e.Button == MouseButtons.Right)
            {
                // Check to see if we are on an empty space...
                Point newPoint = new Point(e.X, e.Y);
                // GetNodeAt takes tree-relative coordinates from the event; a click on empty space
                // returns null and no menu opens.
                Node currentNode = treeObjectHeirarchy.GetNodeAt(newPoint);


                if (currentNode != null)
                {
                    // Selecting the clicked node first lets the menu handlers, which all read
                    // SelectedNode, act on the node that was right-clicked.
                    treeObjectHeirarchy.SelectedNode = currentNode;
                    // A node with no tag gets no menu.
                    if (currentNode.Tag == null)
                        return;

                    switch (((SydeVel.Studio.User_Controls.TreeHelpers.AdvTreeTagItem)currentNode.Tag).DomainType)
                    {
                        // These types, and any type without a case here such as
                        // ControlledVocabulary or LineageRootGroup, get no menu.
                        case DomainTypes.Sources:
                        case DomainTypes.Classification:
                            break;
                        // On the domain root only New Category and the items never hidden in this
                        // file (Refresh and Properties) stay visible.
                        case DomainTypes.Domain:
                            PopupDomain_HierarchyBuilder.Visible = false;
                            PopupDomain_NewObjectType.Visible = false;
                            PopupDomain_NewCategory.Visible = true;
                            PopupDomain_Rename.Visible = false;
                            PopupDomain_Delete.Visible = false;
                            // The text is reset on each popup because the same item reads
                            // differently under Category and Classifier.
                            PopupDomain_NewCategory.Text = "Create New Category...";
                            buttonItemUndeleteCategory.Visible = false;
                            PopupDomain.PopupMenu(Cursor.Position.X, Cursor.Position.Y);
                            break;
                        // On the ObjectTypes root the menu offers only a new root object type,
                        // plus Refresh and Properties.
                        case DomainTypes.ObjectTypes:
                            this.PopupDomain_NewCategory.Visible = false;
                            this.PopupDomain_Rename.Visible = false;
                            this.PopupDomain_Delete.Visible = false;
                            this.PopupDomain_NewObjectType.Visible = true;
                            this.PopupDomain_NewObjectType.Text = "Create New Root Object Type...";
                            this.buttonItemUndeleteCategory.Visible = false;
                            PopupDomain.PopupMenu(Cursor.Position.X, Cursor.Position.Y);
                            break;
                        // A live category shows create, rename and delete items. If it is deleted,
                        // those are hidden and only Undelete Category, Refresh and Properties
                        // remain.
                        case DomainTypes.Category:
                            PopupDomain_NewCategory.Visible = true;
                            PopupDomain_Rename.Visible = true;
                            PopupDomain_NewObjectType.Visible = true;
                            PopupDomain_Delete.Visible = true;
                            buttonItemUndeleteCategory.Visible = false;
                            PopupDomain_NewCategory.Text = "Create New Sub-Category...";
                            // The tag object must be a Category here, or the cast throws before
                            // the menu opens.
                            SydeVel.MetaModel.Category cat = (SydeVel.MetaModel.Category)((SydeVel.Studio.User_Controls.TreeHelpers.AdvTreeTagItem)(treeObjectHeirarchy.SelectedNode.Tag)).oObject;
                            if (cat.Deleted)
                            {
                                PopupDomain_NewCategory.Visible = false;
                                PopupDomain_Rename.Visible = false;
                                PopupDomain_NewObjectType.Visible = false;
                                PopupDomain_Delete.Visible = false;
                                buttonItemUndeleteCategory.Visible = true;
                            }

                            PopupDomain.PopupMenu(Cursor.Position.X, Cursor.Position.Y);
                            break;
                        // A classifier gets the category menu plus Hierarchy Builder, with its tag
                        // object also treated as a Category. When it is deleted, the edit items
                        // give way to Undelete Category.
                        case DomainTypes.Classifier:
                            this.PopupDomain_HierarchyBuilder.Visible = true;
                            this.PopupDomain_NewObjectType.Visible = true;
                            this.PopupDomain_NewCategory.Visible = true;
                            this.PopupDomain_Rename.Visible = true;
                            this.PopupDomain_Rename.Text = "Rename Category";
                            this.PopupDomain_Delete.Visible = true;
                            this.PopupDomain_NewCategory.Text = "Create New Category...";
                            this.PopupDomain_NewObjectType.Text = "Create New Sub Type...";
                            this.buttonItemUndeleteCategory.Visible = false;
                            SydeVel.MetaModel.Category catt = (SydeVel.MetaModel.Category)((SydeVel.Studio.User_Controls.TreeHelpers.AdvTreeTagItem)(treeObjectHeirarchy.SelectedNode.Tag)).oObject;
                            if (catt.Deleted)
                            {
                                PopupDomain_NewCategory.Visible = false;
                                PopupDomain_Rename.Visible = false;
                                PopupDomain_NewObjectType.Visible = false;
                                PopupDomain_Delete.Visible = false;
                                buttonItemUndeleteCategory.Visible = true;
                            }
                            PopupDomain.PopupMenu(Cursor.Position.X, Cursor.Position.Y);
                            break;
                        // Object types use the designer popup instead of the domain popup.
                        case DomainTypes.ObjectType:

                            SydeVel.MetaModel.ObjectType o = (SydeVel.MetaModel.ObjectType)((SydeVel.Studio.User_Controls.TreeHelpers.AdvTreeTagItem)(treeObjectHeirarchy.SelectedNode.Tag)).oObject;

                            PopupDesigner_NewObjectType.Text = "Create New Sub Type...";
                            this.buttonItemUndeleteObjectType.Visible = false;
                            this.PopupDesigner_Delete.Visible = true;
                            this.PopupDesigner_NewObjectType.Visible = true;
                            this.PopupDesigner_PropertyEditor.Visible = true;
                            this.PopupDesigner_Rename.Visible = true;
                            this.PopupDesigner_HierarchyBuilder.Visible = false;
                            // For a deleted type only Undelete, Refresh and Properties stay
                            // visible; Refresh and the Properties item are never hidden in this
                            // file.
                            if (o.Deleted == true)
                            {
                                this.buttonItemUndeleteObjectType.Visible = true;
                                this.PopupDesigner_Delete.Visible = false;
                                this.PopupDesigner_NewObjectType.Visible = false;
                                this.PopupDesigner_PropertyEditor.Visible = false;
                                this.PopupDesigner_Rename.Visible = false;
                                this.PopupDesigner_HierarchyBuilder.Visible = false;
                            }
                            // The popup opens at the screen cursor position, not at the
                            // tree-relative e.X and e.Y.
                            PopupMetaModelDesigner.PopupMenu(Cursor.Position.X, Cursor.Position.Y);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// A left click closes any open popup by reusing the Leave handler.
        /// </summary>
        private void treeObjectHeirarchy_Click(object sender, EventArgs e)
        {
            treeObjectHeirarchy_Leave(sender, e);
        }

        #region Tree Methods
        /// <summary>
        /// Needs a selected node. The collapse triggers the shared collapse handler, and the expand
        /// runs treeObjectHeirarchy_AfterExpand again, which loads the children with the current
        /// filter.
        /// </summary>
        private void RefreshNode()
        {
            this.treeObjectHeirarchy.SelectedNode.Collapse();
            this.treeObjectHeirarchy.SelectedNode.Expand();
        }
        private void RefreshParentNode()
        {
            this.treeObjectHeirarchy.SelectedNode.Parent.Collapse();
            this.treeObjectHeirarchy.SelectedNode.Expand();
        }

        #endregion
        #endregion

        #region Tree Filter Events

        /// <summary>
        /// The three filter items act as a radio group: each click checks one item, unchecks the
        /// other two, sets a new filter mode and rebuilds the whole tree.
        /// </summary>
        private void toolStripNavigatorButton_Filter_IncludeDeleted_Click(object sender, EventArgs e)
        {
            this.buttonItemIncludeDeleted.Checked = true;
            this.buttonItemDeletedOnly.Checked = false;
            this.buttonItemExcludeDeleted.Checked = false;

            this.NavigatorRepositoryQueryResultArgs = new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.IncludeDeleted);
            Reinitialize();
        }

        /// <summary>
        /// Restores the default mode that hides deleted items, then rebuilds the tree.
        /// </summary>
        private void toolStripNavigatorButton_Filter_ExcludeDeleted_Click(object sender, EventArgs e)
        {
            this.buttonItemIncludeDeleted.Checked = false;
            this.buttonItemDeletedOnly.Checked = false;
            this.buttonItemExcludeDeleted.Checked = true;

            this.NavigatorRepositoryQueryResultArgs = new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted);
            Reinitialize();
        }

        /// <summary>
        /// Switches to showing only deleted items, then rebuilds the tree.
        /// </summary>
        private void toolStripNavigatorButton_Filter_ShowDeletedOnly_Click(object sender, EventArgs e)
        {
            this.buttonItemIncludeDeleted.Checked = false;
            this.buttonItemDeletedOnly.Checked = true;
            this.buttonItemExcludeDeleted.Checked = false;

            this.NavigatorRepositoryQueryResultArgs = new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly);
            Reinitialize();
        }

        #endregion




        #endregion

        #region Context Menu Leave Events
        /// <summary>
        /// Closes both popups when the tree loses focus, and also on every tree click.
        /// </summary>
        private void treeObjectHeirarchy_Leave(object sender, EventArgs e)
        {
            this.PopupDomain.ClosePopup();
            this.PopupMetaModelDesigner.ClosePopup();
        }
        #endregion


        /// <summary>
        /// Hands the click to the hosting form's reconcile handler. The control must sit on a
        /// Form5, or the cast fails.
        /// </summary>
        private void buttonItemReconcile_Click(object sender, EventArgs e)
        {
            ((Form5)FindForm()).buttonItemReconcileObjectTypes_Click(sender, e);
        }

        #region Dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container also frees the image lists and style manager that
            // InitializeComponent registered with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
