/*
 * Shows a repository's metadata and security objects as a tree and runs the actions behind its
 * right-click menus. Reinitialize clears the tree and adds the root nodes. Expanding a node hands
 * it, together with the current deleted-items filter, to NavigationTreeHandlers, which loads its
 * children. On a right mouse-up the clicked node is selected, and the DomainType in its
 * AdvTreeTagItem decides which of several shared popup menus appears and which items in it are
 * shown, enabled or relabelled. Menu handlers read the tag object of mainTree.SelectedNode and
 * then call Navigation.ExecuteNavigationAction, raise one of this control's events, or open a
 * security dialog. Most handlers then reload a node by collapsing and expanding it, and
 * Reinitialize must run first because it creates the _navigation object the handlers use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.AdvTree;
using SydeVel.API;
using SydeVel.ApplicationFramework;
using SydeVel.Interface;
using SydeVel.MetaModel;
using SydeVel.Security;
using SydeVel.Studio.Dialogs;
using SydeVel.Studio.NavigationHandlers;
using SydeVel.Studio.Security;
using SydeVel.Studio.User_Controls;
using SydeVel.Studio.User_Controls.TreeHelpers;
using DevComponents.DotNetBar;

namespace SydeVel.Studio.User_Controls
{
    public partial class MetadataNavigationTree : UserControl
    {
        /// <summary>
        /// Passed with InitializeNavigationContextMenuClick to tell the host which command was
        /// picked; every raise of that event in this class passes Properties.
        /// </summary>
        public enum MenuOption
        {
            Refresh = 0,
            New = 1,
            Delete = 2,
            Rename = 3,
            Properties = 4
        }
        /// <summary>
        /// Signature for NavigationSelectedIndexChanged; it receives mainTree.SelectedNode at the
        /// time the tree's selection changes.
        /// </summary>
        public delegate void NavigatorSelectedIndexChanged(Node oNode);
        /// <summary>
        /// Carries the artifact taken from the selected node's tag when Mapping Designer is chosen
        /// from the artifact menu.
        /// </summary>
        public delegate void InitializeMetadataMapperEvent(MetadataObject oobject);
        /// <summary>
        /// Carries the artifact taken from the selected node's tag when the artifact Properties
        /// item is chosen.
        /// </summary>
        public delegate void InitializeMetadataViewerEvent(MetadataObject oobject);


        /// <summary>
        /// Exposes the inner AdvTree so a host can read the selection or attach handlers that the
        /// wrapper events below do not forward.
        /// </summary>
        public AdvTree NavigatorTree { get { return mainTree; } }
        /// <summary>The navigator's deleted filter, for the panes that read what it shows.</summary>
        public RepositoryQueryResultArgs QueryResultArgs { get { return NavigatorRepositoryQueryResultArgs; } }
        /// <summary>
        /// Forwards subscriptions straight to mainTree.MouseUp. mainTree_NodeMouseUp is attached in
        /// InitializeComponent, which runs earlier, so it runs before any host handler and the
        /// popup is already configured when host code sees the event.
        /// </summary>
        public event MouseEventHandler NodeMouseUp
        {
            add { this.mainTree.MouseUp += value; }
            remove { this.mainTree.MouseUp -= value; }
        }
        /// <summary>
        /// Forwards subscriptions to mainTree.NodeClick, so host handlers also fire when
        /// RefreshNode raises a click on the selected node.
        /// </summary>
        public event DevComponents.AdvTree.TreeNodeMouseEventHandler NodeMouseClick
        {
            add { this.mainTree.NodeClick += value; }
            remove { this.mainTree.NodeClick -= value; }
        }
        /// <summary>
        /// Forwards subscriptions to mainTree.NodeMouseDown without adding any handling of its own.
        /// </summary>
        public event DevComponents.AdvTree.TreeNodeMouseEventHandler NodeMouseDown
        {
            add { this.mainTree.NodeMouseDown += value; }
            remove { this.mainTree.NodeMouseDown -= value; }
        }

        /// <summary>
        /// Raised with Invoke and no null check by the Mapping Designer item, so a host must
        /// subscribe before that item can be used without an exception.
        /// </summary>
        public event InitializeMetadataMapperEvent InitializeMapperContextMenuClick;

        /// <summary>
        /// Raised inside a try block whose catch is empty, so a missing subscriber or an exception
        /// from a subscriber does nothing visible.
        /// </summary>
        public event InitializeMetadataViewerEvent InitializeMetadataViewerContextMenuClick;

        /// <summary>
        /// Checked for null before it is raised, so subscribing is optional.
        /// </summary>
        public event NavigatorSelectedIndexChanged NavigationSelectedIndexChanged;
        /// <summary>
        /// Raised by the Properties items with no null check, so a host showing those menus must
        /// subscribe.
        /// </summary>
        public event InitializeContextMenuClick InitializeNavigationContextMenuClick;
        /// <summary>
        /// The object is the tag object of the selected node, such as a Domain, Category,
        /// MetadataSource, Catalog or ObjectType, depending on the node kind.
        /// </summary>
        public delegate void InitializeContextMenuClick(object o, MenuOption option);


        /// <summary>
        /// Starts as ExcludeDeleted, matching the Exclude Deleted item that the designer checks.
        /// The filter handlers replace the object rather than change it, and the current instance
        /// goes to each tree-building call and decides what the delete handlers do after a delete.
        /// </summary>
        private RepositoryQueryResultArgs NavigatorRepositoryQueryResultArgs = new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted);
        /// <summary>
        /// Created in Reinitialize and bound to mainTree. The mouse-up handler sets its popup
        /// context and selected control before each menu appears.
        /// </summary>
        private Navigation _navigation;
        /// <summary>
        /// When true, the mouse-up handler returns before any menu, and Reinitialize adds only the
        /// categories root with single selection and no multi-drag. Reinitialize reads it, so it
        /// must be set before that call.
        /// </summary>
        public bool Readonly = false;
        /// <summary>
        /// Used only when an inline rename ends, to look up the artifact's catalog and perform the
        /// rename, so it must be set before an artifact can be renamed.
        /// </summary>
        public Repository Repos = null;

        /// <summary>
        /// Builds the designer controls. The tree keeps the designer's placeholder node until
        /// Reinitialize replaces it.
        /// </summary>
        public MetadataNavigationTree()
        {
            // Must come first because it creates the controls read by the lines below.
            InitializeComponent();
            if (Readonly)
            {
                buttonItemFilterDeleted.Enabled = false;
            }
            mainTree.DeepSort = true;
            

        }


        /// <summary>
        /// Rebuilds the whole tree from scratch. The toolbar Refresh button and the three filter
        /// items call it, so expanded branches and the selection are lost after each use.
        /// </summary>
        public void Reinitialize()
        {
            // A fresh Navigation is bound to the tree on every rebuild, replacing the one used by
            // earlier menu actions.
            _navigation = new Navigation(mainTree);

            // Removes the designer placeholder on the first call, and all loaded nodes on later
            // calls.
            mainTree.Nodes.Clear();
            mainTree.DeepSort = true;
            // The categories root always comes first, so Nodes[0] on the next line refers to it.
            mainTree.Nodes.Add(NavigationTreeHandlers.GetRootCategoriesTreeNode(DomainMappingTypes.MetadataSource, NavigatorRepositoryQueryResultArgs,Readonly));
           
            // Expanding the root raises AfterExpand, which loads its first level with the current
            // filter.
            mainTree.Nodes[0].Expand();
            if (!Readonly)
            {
                // Security users and groups get a root only in editable mode, because read-only
                // mode shows no menus to manage them.
                mainTree.Nodes.Add(NavigationTreeHandlers.GetRootUserGroupTreeNode(DomainMappingTypes.MSPkgVariable,
                                                                               NavigatorRepositoryQueryResultArgs));

                // The Services node is built here with a Domain tag of kind SimpleDomain. The
                // right-click switch has no menu for SimpleDomain, so this node shows no popup.
                Node n = new Node();
                n.ImageIndex = 36;
                n.Text = "Services";
                n.Tag = new AdvTreeTagItem(new Domain("Services", "Services",
                                                      "Services Brokers, Messaging, Queues, Contracts, SOAP,WSDL",
                                                      DomainMappingTypes.MSPkgVariable,
                                                      "{B5D37F45-3ACC-4C6B-BF0D-EC6A0BBCC520}"), DomainTypes.SimpleDomain);
                mainTree.Nodes.Add(n);
                // The Linked Lists node is built the same way, also as a SimpleDomain with no
                // popup.
                n = new Node();
                n.ImageIndex = 76;
                n.Text = "Linked Lists";
                n.Tag = new AdvTreeTagItem(new Domain("Linked Lists", "Linked tables/Queries from Database or Services",
                                                      "Linked Lists from Databases or Queries such as code sets.",
                                                      DomainMappingTypes.LinkedLists,
                                                      "{FEB4369B-59E9-4005-A380-DC977104B5C5}"),
                                           DomainTypes.SimpleDomain);
                mainTree.Nodes.Add(n);
                // The help button is hidden in editable mode. Its tooltip covers dragging
                // artifacts onto the Mapping Designer, which is what read-only use is for here.
                buttonItemHelp.Visible = false;
            }
            else
            {
                // In read-only mode only one node can be selected and dragged at a time, and drops
                // do not copy nodes.
                mainTree.MultiSelect = false;
                mainTree.MultiNodeDragDropAllowed = false;
                mainTree.MultiSelectRule = eMultiSelectRule.SameParent;
                mainTree.MultiNodeDragCountVisible = false;
                mainTree.DragDropNodeCopyEnabled = false;

            }


         }


        /// <summary>
        /// Collapse handling is left entirely to the shared tree handlers.
        /// </summary>
        private void mainTree_AfterCollapse(object sender, AdvTreeNodeEventArgs e)
        {
            NavigationTreeHandlers.Tree_AfterCollapse(sender, e);
        }

        /// <summary>
        /// Loads a node's children when it expands, which also runs for every collapse-then-expand
        /// refresh in this class.
        /// </summary>
        private void mainTree_AfterExpand(object sender, AdvTreeNodeEventArgs e)
        {
            try
            {
                // Shows a wait cursor while children load, because loading may query the
                // repository.
                Cursor = Cursors.WaitCursor;
                NavigationTreeHandlers.mainTree_AfterExpand((AdvTree)sender, e, NavigatorRepositoryQueryResultArgs, Readonly );


            }
            catch (Exception ex)
            {
                // A load failure is shown as a message and not rethrown, so one bad branch does
                // not end the expand. The node then stays open with whatever children were added.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs in finally, so the cursor comes back even after a failure.
                Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Picks and configures the context menu for the right-clicked node. It selects that node
        /// first, because every menu handler reads mainTree.SelectedNode and not the clicked node.
        /// </summary>
        private void mainTree_NodeMouseUp(object sender, MouseEventArgs e)
        {
            // In read-only mode no popup ever appears, and the navigation context is not set.
            if(Readonly) return;
            // PopupDomain_NewCategory_Click acts only in this context, and setting it on every
            // mouse-up meets that condition.
            _navigation.NavigationPopupContext = Navigation.NavigationContext.RepositoryNavigator;
            _navigation.NavigationSelectedControl = mainTree;

            if (e.Button == MouseButtons.Right)
            {
                // MouseEventArgs coordinates are already relative to the tree, so they are passed
                // to GetNodeAt as they are.
                var point = new Point(e.X, e.Y);
                Point scrollPoint = mainTree.PointToClient(new Point(e.X, e.Y));
                // Returns null when the click lands on empty space. In that case nothing is shown
                // and the selection does not change.
                Node clickednode = mainTree.GetNodeAt(point);
             
                //get the node that was right clicked
                if (clickednode != null)
                {
                    Node selnode = mainTree.SelectedNode;
                    (mainTree).SelectedNode = clickednode;
                    // Both items are hidden before every popup, whatever the node kind.
                    PopupDomain_NewObjectType.Visible = false;
                    PopupDomain_HierarchyBuilder.Visible = false;
                  
                    // The cast throws if a node's Tag is some other type, and a null tag shows no
                    // menu.
                    if (((AdvTreeTagItem)clickednode.Tag) != null)
                    {
                        // The menus are shared between node kinds, so each case must set every
                        // item it relies on. An item a case leaves alone keeps the state the last
                        // popup gave it.
                        switch (((AdvTreeTagItem)clickednode.Tag).DomainType)
                        {
                            #region PackageVariableTypeDomain
                            // Package variable, Oracle table, simple domain and SQL Server search
                            // nodes break without showing any menu.
                            case DomainTypes.MSPkgVariable:
                                break;
                            #endregion
                            #region OracleTableDomain
                            case DomainTypes.OracleTable:
                                break;
                            #endregion
                            #region SimpleDomain
                            case DomainTypes.SimpleDomain:
                                break;

                            case DomainTypes.SqlServerSearch:
                                break;
                            #endregion
                            #region AvailableCategories
                            // Root of the available categories. New Category is relabelled and
                            // shown, while rename, delete, undelete, new source and connection
                            // manager are hidden, leaving New Category, Refresh and Properties.
                            case DomainTypes.AvailableCategories:
                                this.PopupDomain_NewCategory.Visible = true;
                                PopupDomain_Rename.Visible = false;
                                PopupDomain_NewCategory.Text = "Create New Category...";
                                PopupDomain_Delete.Visible = false;
                                buttonItemUndeleteCategory.Enabled = false;
                                buttonItemUndeleteCategory.Visible = false;
                                PopupDomain_NewMetadataSource.Visible = false;
                                PopupDomain_ConnectionManager.Visible = false;
                                // Cursor.Position is in screen coordinates, so the menu opens
                                // where the pointer is now, not at the mouse-up point.
                                PopupDomain.PopupMenu(Cursor.Position.X, Cursor.Position.Y);
                                break;
                            #endregion
                            #region ConnectionManager
                            // Shows Connection Manager and hides the category and source items, so
                            // that item, Refresh and Properties remain.
                            case DomainTypes.ConnectionManager:
                                PopupDomain_NewCategory.Visible = false;
                                PopupDomain_Rename.Visible = false;
                                PopupDomain_Delete.Visible = false;

                                PopupDomain_NewCategory.Visible = false;
                                PopupDomain_NewMetadataSource.Visible = false;
                                PopupDomain_ConnectionManager.Visible = true;
                                PopupDomain.PopupMenu(Cursor.Position.X, Cursor.Position.Y);
                                break;
                            #endregion

                            #region RepositoryLinkages
                            // Shows New Metadata Source, which its handler creates with no parent
                            // category for this node kind.
                            case DomainTypes.RepositoryLinkage:
                                PopupDomain_NewCategory.Visible = false;
                                PopupDomain_Rename.Visible = false;
                                PopupDomain_Delete.Visible = false;
                                PopupDomain_ConnectionManager.Visible = false;
                                PopupDomain_NewMetadataSource.Visible = true;
                                PopupDomain.PopupMenu(Cursor.Position.X, Cursor.Position.Y);
                                break;
                            #endregion
                            #region CategoryType
                            // The four branches are tested in order, so a category named "Business
                            // Metadata" takes the second branch even when it is deleted and is
                            // offered no undelete.
                            case DomainTypes.CategoryType:
                                {
                                    var oCategory = (Category)((AdvTreeTagItem)clickednode.Tag).oObject;
                                    // Example: a Semantics category named "User Defined" offers
                                    // New Metadata Source and New Sub-Category but cannot be
                                    // renamed or deleted.
                                    if (oCategory.Type == DomainMappingTypes.Semantics && oCategory.Name == "User Defined")
                                    {
                                        PopupDomain_NewMetadataSource.Visible = true;
                                        PopupDomain_NewCategory.Visible = true;
                                        PopupDomain_Rename.Visible = false;
                                        PopupDomain_Delete.Visible = false;
                                        PopupDomain_ConnectionManager.Visible = false;
                                        PopupDomain_NewCategory.Text = "Create New Sub-Category...";
                                        buttonItemUndeleteCategory.Enabled = false;
                                        buttonItemUndeleteCategory.Visible = false;

                                    }
                                    else if (oCategory.Name == "Business Metadata")
                                    {
                                        PopupDomain_NewMetadataSource.Visible = false;
                                        PopupDomain_NewCategory.Visible = false;
                                        PopupDomain_Rename.Visible = false;
                                        PopupDomain_Delete.Visible = false;
                                        PopupDomain_ConnectionManager.Visible = false;
                                        buttonItemUndeleteCategory.Enabled = false;
                                        buttonItemUndeleteCategory.Visible = false;
                                    }
                                    else if (oCategory != null && oCategory.Deleted)
                                    {
                                        PopupDomain_NewMetadataSource.Visible = false;
                                        PopupDomain_NewCategory.Visible = false;
                                        PopupDomain_Rename.Visible = false;
                                        PopupDomain_Delete.Visible = false;
                                        PopupDomain_ConnectionManager.Visible = false;
                                        PopupDomain_NewCategory.Text = "Create New Sub-Category...";
                                        buttonItemUndeleteCategory.Enabled = true;
                                        buttonItemUndeleteCategory.Visible = true;

                                    }
                                    else
                                    {
                                        // An ordinary live category gets the full set: new source,
                                        // new sub-category, rename and delete.
                                        PopupDomain_NewMetadataSource.Visible = true;
                                        PopupDomain_NewCategory.Visible = true;
                                        PopupDomain_Rename.Visible = true;
                                        PopupDomain_Delete.Visible = true;
                                        PopupDomain_ConnectionManager.Visible = false;
                                        PopupDomain_NewCategory.Text = "Create New Sub-Category...";
                                        buttonItemUndeleteCategory.Enabled = false;
                                        buttonItemUndeleteCategory.Visible = false;
                                    }
                                    PopupDomain.PopupMenu(Cursor.Position.X, Cursor.Position.Y);

                                    break;
                                }
                            #endregion
                            #region Metadata Source
                            // Built-in sources are recognised by their displayed text before the
                            // Deleted flag is checked, so a source shown as "Business Terms" never
                            // reaches the deleted branch.
                            case DomainTypes.MetadataSource:

                                if (clickednode.Text == "Business Rules" || clickednode.Text == "Business Terms")
                                {
                                    PopupMetadataSource_Delete.Visible = false;
                                    PopupMetadataSource_New.Visible = true;
                                    buttonItemRenameMetadataSource.Visible = false;
                                    buttonItemUndeleteMetadataSource.Visible = false;
                                    PopupMetadataSource_New.Text = "Create New Catalog...";
                                }
                                else if (clickednode.Text == "Business Subject Areas")
                                {
                                    // Subject areas get their own label for the create item, and
                                    // the label is set back in the other branches.
                                    PopupMetadataSource_Delete.Visible = false;
                                    PopupMetadataSource_New.Visible = true;
                                    buttonItemRenameMetadataSource.Visible = false;
                                    buttonItemUndeleteMetadataSource.Visible = false;
                                    PopupMetadataSource_New.Text = "New Subject Area Taxonomy Catalog...";
                                }
                                else if (((AdvTreeTagItem)mainTree.SelectedNode.Tag) != null && ((MetadataSource)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject).Deleted)
                                {
                                    PopupMetadataSource_Delete.Visible = false;
                                    PopupMetadataSource_New.Visible = false;
                                    buttonItemRenameMetadataSource.Visible = false;
                                    buttonItemUndeleteMetadataSource.Visible = true;
                                    buttonItemUndeleteMetadataSource.Enabled = true;

                                }
                                else
                                {
                                    // A live source hides Undelete and shows New, Rename and
                                    // Delete again, undoing the state a deleted source may have
                                    // left.
                                    buttonItemUndeleteMetadataSource.Visible = false;
                                    buttonItemUndeleteMetadataSource.Enabled = false;
                                    PopupMetadataSource_Delete.Visible = true;
                                    PopupMetadataSource_New.Visible = true;
                                    buttonItemRenameMetadataSource.Visible = true;
                                    PopupMetadataSource_New.Text = "Create New Catalog...";

                                }




                                PopupMetadataSource.PopupMenu(Cursor.Position.X, Cursor.Position.Y);
                                break;
                            #endregion
                            #region Metadata Catalog
                            // The tag of a catalog node is cast to Catalog, and its source name,
                            // not the node text, picks the labels.
                            case DomainTypes.MetadataCatalog:
                                var oMetadataCatalog = (Catalog)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject;

                                // Launch Configured Adapter is hidden for every catalog before the
                                // branch runs.
                                buttonItemLaunchAdapter.Visible = false;
                                // Example: a catalog under "Business Subject Areas" shows "Re&name
                                // Subject Area", "&Delete Subject Area" and "New Taxonomy Root
                                // Artifact...", and adds the taxonomy mappings item.
                                if (oMetadataCatalog.MetadataSourceName == "Business Subject Areas")
                                {
                                    PopupMetadataCatalog_Delete.Visible = true;
                                    PopupMetadataCatalog_Delete.Text = "&Delete Subject Area";
                                    PopupMetadataCatalog_UnDelete.Enabled = false;
                                    PopupMetadataCatalog_Rename.Enabled = true;
                                    PopupMetadataCatalog_Rename.Text = "Re&name Subject Area";
                                    PopupMetadataCatalog_NewObject.Text = "New Taxonomy Root Artifact...";
                                    buttonItemSetDownStreamMappings.Visible = true;
                                }
                                else if (oMetadataCatalog != null && oMetadataCatalog.Deleted)
                                {
                                    // A deleted catalog hides Delete, enables Undelete and
                                    // disables Rename, and resets the labels a subject area may
                                    // have left.
                                    PopupMetadataCatalog_Delete.Visible = false;
                                    PopupMetadataCatalog_UnDelete.Enabled = true;
                                    PopupMetadataCatalog_Rename.Enabled = false;
                                    PopupMetadataCatalog_NewObject.Text = "Create New Artifact...";
                                    PopupMetadataCatalog_Delete.Text = "&Delete Catalog";
                                    PopupMetadataCatalog_Rename.Text = "Re&name Catalog";
                                    buttonItemSetDownStreamMappings.Visible = false;

                                }
                                else
                                {
                                    PopupMetadataCatalog_Delete.Visible = true;
                                    PopupMetadataCatalog_UnDelete.Enabled = false;
                                    PopupMetadataCatalog_Rename.Enabled = true;
                                    PopupMetadataCatalog_NewObject.Text = "Create New Artifact...";
                                    PopupMetadataCatalog_Delete.Text = "&Delete Catalog";
                                    PopupMetadataCatalog_Rename.Text = "Re&name Catalog";
                                    buttonItemSetDownStreamMappings.Visible = false;
                                }
                                PopupMetadataCatalog.PopupMenu(Cursor.Position.X, Cursor.Position.Y);
                                break;
                            #endregion
                            #region MetadataObject
                            // The artifact's Deleted flag switches the menu between an
                            // undelete-only mode and the normal editing mode.
                            case DomainTypes.MetadataObject:

                                if (((AdvTreeTagItem)mainTree.SelectedNode.Tag) != null &&
                                 ((MetadataObject)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject).Deleted)
                                {
                                    // For a deleted artifact, editing and mapping items are
                                    // disabled or hidden so only Undelete, Refresh and Properties
                                    // act.
                                    PopupNavigatorArtifact_Delete.Visible = false;
                                    PopupNavigatorArtifact_Undelete.Enabled = true;
                                    PopupNavigatorArtifact_NewSubItem.Enabled = false;
                                    PopupNavigatorArtifact_MappingDesigner.Visible = false;
                                    PopupNavigatorArtifact_MappingWizard.Visible = false;
                                    PopupNavigatorArtifact_Rename.Enabled = false;

                                }
                                else
                                {
                                    PopupNavigatorArtifact_Delete.Visible = true;
                                    PopupNavigatorArtifact_Undelete.Enabled = false;
                                    PopupNavigatorArtifact_NewSubItem.Enabled = true;
                                    PopupNavigatorArtifact_Rename.Enabled = true;
                                    PopupNavigatorArtifact_MappingDesigner.Visible = true;
                                    PopupNavigatorArtifact_MappingWizard.Visible = true;

                                }


                                PopupNavigatorArtifact.PopupMenu(Cursor.Position.X, Cursor.Position.Y);

                                break;
                            #endregion
                            #region ObjectType
                            case DomainTypes.ObjectType:
                                // The create label comes from the object type's name; for example,
                                // a type named "Column" gives "Create New Column".
                                PopupNavigatorObjectType_CreateObject.Text = "Create New " + ((ObjectType)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject).Name;
                                PopupNavigatorObjectType.PopupMenu(Cursor.Position.X, Cursor.Position.Y);
                                break;
                            #endregion
                            #region HTMLContent
                            // HTML content nodes get the domain menu with the create, rename,
                            // delete and connection items hidden.
                            case DomainTypes.HTMLContent:
                                PopupDomain_NewCategory.Visible = false;
                                PopupDomain_Rename.Visible = false;
                                PopupDomain_NewMetadataSource.Visible = false;
                                PopupDomain_ConnectionManager.Visible = false;
                                PopupDomain_Delete.Visible = false;
                                PopupDomain.PopupMenu(Cursor.Position.X, Cursor.Position.Y);
                                break;
                            #endregion

                            #region  Security Role Group
                            // The role-group folder allows creating a role and viewing properties,
                            // while delete and rename stay disabled.
                            case DomainTypes.SecurityRoleGroup:
                                PopupGroup_Delete.Enabled = false;
                                PopupGroup_Delete.Text = "Delete Role";
                                PopupGroup_New.Enabled = true;
                                PopupGroup_New.Text = "Create Security Role...";
                                PopupGroup_Refresh.Enabled = true;
                                PopupGroup_Rename.Enabled = false;
                                PopupGroupProperties.Enabled = true;
                                PopupGroup.PopupMenu(Cursor.Position.X, Cursor.Position.Y);
                                break;
                            #endregion

                            #region Security Role
                            // The logins folder allows adding a login. Refresh is made visible
                            // here because the designer hides it.
                            case DomainTypes.SecurityRole:
                                PopupLogin_Delete.Enabled = false;
                                PopupLogin_Delete.Text = "Delete Login";
                                PopupLogin_New.Enabled = true;
                                PopupLogin_New.Text = "Add Security Login...";
                                PopupLogin_Properties.Enabled = true;
                                PopupLogin_Refresh.Enabled = true;
                                PopupLogin_Refresh.Visible = true;
                                PopupLogin_Rename.Enabled = false;
                                PopupLogin.PopupMenu(Cursor.Position.X, Cursor.Position.Y);

                                break;
                            #endregion

                            #region  CatalogRoleGroup
                            // A single group allows only Properties; New and Refresh are disabled.
                            case DomainTypes.SecurityGroup:
                                PopupGroup_Delete.Enabled = false;
                                PopupGroup_Delete.Text = "Delete Role";
                                PopupGroup_New.Enabled = false;
                                PopupGroup_New.Text = "Create Security Role...";
                                PopupGroup_Refresh.Enabled = false;
                                PopupGroup_Rename.Enabled = false;
                                PopupGroupProperties.Enabled = true;
                                PopupGroup.PopupMenu(Cursor.Position.X, Cursor.Position.Y);
                                break;
                            #endregion

                            #region Security User
                            // A single login allows Delete and Properties. Its delete handler
                            // refuses the built-in admin account.
                            case DomainTypes.SecurityUser:
                                PopupLogin_Delete.Enabled = true;
                                PopupLogin_Delete.Text = "Delete Login";
                                PopupLogin_New.Enabled = false;
                                PopupLogin_New.Text = "Add Security Login...";
                                PopupLogin_Properties.Enabled = true;
                                PopupLogin_Refresh.Enabled = false;
                                PopupLogin_Rename.Enabled = false;
                                PopupLogin.PopupMenu(Cursor.Position.X, Cursor.Position.Y);

                                break;
                            #endregion

                            #region User Domain
                            // The catalog users folder allows adding a catalog user, and the new
                            // login is tied to the catalog found two levels up.
                            case DomainTypes.UserDomain:
                                PopupLogin_Delete.Enabled = false;
                                PopupLogin_Delete.Text = "Delete Catalog User";
                                PopupLogin_New.Enabled = true;
                                PopupLogin_New.Text = "Add Catalog User...";
                                PopupLogin_Properties.Enabled = true;
                                PopupLogin_Refresh.Enabled = true;
                                PopupLogin_Rename.Enabled = false;
                                PopupLogin.PopupMenu(Cursor.Position.X, Cursor.Position.Y);
                                break;
                            #endregion

                            #region Roles Domain
                            // The catalog roles folder allows creating a catalog role.
                            case DomainTypes.RolesDomain:
                                PopupGroup_Delete.Enabled = false;
                                PopupGroup_Delete.Text = "Delete Catalog Role";
                                PopupGroup_New.Enabled = true;
                                PopupGroup_New.Text = "Create New Catalog Role...";
                                PopupGroup_Refresh.Enabled = true;
                                PopupGroup_Rename.Enabled = false;
                                PopupGroupProperties.Enabled = true;
                                PopupGroup.PopupMenu(Cursor.Position.X, Cursor.Position.Y);
                                break;
                            #endregion

                            #region Catalog Role
                            // A single catalog role allows only Properties.
                            case DomainTypes.CatalogSecurityRole:
                                PopupGroup_Delete.Enabled = false;
                                PopupGroup_Delete.Text = "Delete Catalog Role";
                                PopupGroup_New.Enabled = false;
                                PopupGroup_New.Text = "Create Catalog Role";
                                PopupGroup_Refresh.Enabled = false;
                                PopupGroup_Rename.Enabled = false;
                                PopupGroupProperties.Enabled = true;
                                PopupGroup.PopupMenu(Cursor.Position.X, Cursor.Position.Y);
                                break;
                            #endregion

                            #region CatalogSecurityUser
                            // The New item is disabled here, and its label is whatever the
                            // previous login popup set.
                            case DomainTypes.CatalogSecurityUser:
                                PopupLogin_Delete.Enabled = true;
                                PopupLogin_Delete.Text = "Delete Catalog User";
                                PopupLogin_New.Enabled = false;

                                PopupLogin_Properties.Enabled = true;
                                PopupLogin_Refresh.Enabled = false;
                                PopupLogin_Rename.Enabled = false;
                                PopupLogin.PopupMenu(Cursor.Position.X, Cursor.Position.Y);
                                break;
                            #endregion
                        }

                    }
                }
            }
        }


        /// <summary>
        /// The three filter handlers act as a radio group: each checks its own item, clears the
        /// other two, swaps in a new filter object and rebuilds the whole tree.
        /// </summary>
        private void toolStripNavigatorButton_Filter_IncludeDeleted_Click(object sender, EventArgs e)
        {
            this.buttonItemIncludeDeleted.Checked = true;
            this.buttonItemDeletedOnly.Checked = false;
            this.buttonItemExcludeDeleted.Checked = false;
            // IncludeDeleted shows live and deleted objects together.
            NavigatorRepositoryQueryResultArgs = new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.IncludeDeleted);
            toolStripNavigatorButton_Refresh_Click(this, EventArgs.Empty);
        }

        private void toolStripNavigatorButton_Filter_ExcludeDeleted_Click(object sender, EventArgs e)
        {
            this.buttonItemIncludeDeleted.Checked = false;
            this.buttonItemDeletedOnly.Checked = false;
            this.buttonItemExcludeDeleted.Checked = true;
            // ExcludeDeleted is also the starting mode set in the field initializer.
            NavigatorRepositoryQueryResultArgs = new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted);
            toolStripNavigatorButton_Refresh_Click(this, EventArgs.Empty);

        }

        private void toolStripNavigatorButton_Filter_ShowDeletedOnly_Click(object sender, EventArgs e)
        {
            this.buttonItemIncludeDeleted.Checked = false;
            this.buttonItemDeletedOnly.Checked = true;
            this.buttonItemExcludeDeleted.Checked = false;
            // GetDeletedOnly limits the loaded nodes to deleted objects.
            NavigatorRepositoryQueryResultArgs = new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly);
            toolStripNavigatorButton_Refresh_Click(this, EventArgs.Empty);

        }

        /// <summary>
        /// Full rebuild through Reinitialize, with Cursor.Current set around it as a wait signal.
        /// </summary>
        private void toolStripNavigatorButton_Refresh_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Reinitialize();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Creates a category whose parent depends on the node: none under AvailableCategories, the
        /// selected category under CategoryType, and a fixed Category object under HTMLContent.
        /// </summary>
        private void PopupDomain_NewCategory_Click(object sender, EventArgs e)
        {
            if (_navigation.NavigationPopupContext == Navigation.NavigationContext.RepositoryNavigator)
            {    
                switch (((AdvTreeTagItem)mainTree.SelectedNode.Tag).DomainType)
                {
                    case DomainTypes.AvailableCategories:
                        _navigation.ExecuteNavigationAction(Navigation.NavigationAction.Navigator_NewObject, DomainTypes.CategoryType, null);
                        break;
                    case DomainTypes.HTMLContent:
                        // The constructor values are fixed here, not read from the tree.
                        var oMetadataCategoryNew = new Category(4, "Business Metadata", DomainMappingTypes.Semantics, 0, 0);

                        _navigation.ExecuteNavigationAction(Navigation.NavigationAction.Navigator_NewObject, DomainTypes.DomainCategory, oMetadataCategoryNew);
                        break;
                    case DomainTypes.CategoryType:
                        {

                            _navigation.ExecuteNavigationAction(Navigation.NavigationAction.Navigator_NewObject, DomainTypes.DomainCategory, (Category)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject);
                            break;
                        }
                }
            }

        }

        /// <summary>
        /// For the listed domain, category and connection-manager node kinds, raises
        /// InitializeNavigationContextMenuClick with the tag object and MenuOption.Properties. Any
        /// other kind does nothing.
        /// </summary>
        private void PopupDomain_Properties_Click(object sender, EventArgs e)
        {
            var oDomainCategoryProps = new DomainCategoryProperties();
            switch (((AdvTreeTagItem)mainTree.SelectedNode.Tag).DomainType)
            {
                case DomainTypes.ConnectionManager:
                    var odomain = (Domain) ((AdvTreeTagItem) mainTree.SelectedNode.Tag).oObject;
                    this.InitializeNavigationContextMenuClick(odomain, MenuOption.Properties);
                    break;

                #region AvailableCategories
                case DomainTypes.AvailableCategories:
                    var oAvailableCategoriesDomain = (Domain)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject;
                    this.InitializeNavigationContextMenuClick(oAvailableCategoriesDomain, MenuOption.Properties);
                    break;
                #endregion
               
                #region MSPkgVariablesDomain
                case DomainTypes.MSPkgVariable:
                    var omsvarDomain = (Domain)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject;
                    this.InitializeNavigationContextMenuClick(omsvarDomain, MenuOption.Properties);
                    break;
                #endregion
                #region PackageVariableTypeDomain
                case DomainTypes.OracleTable:
                    var oPackageVariableDomain = (Domain)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject;
                    this.InitializeNavigationContextMenuClick(oPackageVariableDomain, MenuOption.Properties);
                    break;
                #endregion
                #region RepositoryLinkages
                case DomainTypes.RepositoryLinkage:
                    var ocategoryDomain = (Domain)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject;
                    this.InitializeNavigationContextMenuClick(ocategoryDomain, MenuOption.Properties);
                    break;
                #endregion
                #region CategoryType
                case DomainTypes.CategoryType:
                    var ocategoryprop = (Category)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject;
                    this.InitializeNavigationContextMenuClick(ocategoryprop, MenuOption.Properties);
                    break;
                #endregion
            }
        }


        /// <summary>
        /// After a confirmed delete, the node's fate depends on the filter. In IncludeDeleted or
        /// GetDeletedOnly the parent reloads so the category shows again as deleted. In
        /// ExcludeDeleted the node is removed from the tree without reloading.
        /// </summary>
        private void PopupDomain_Delete_Click(object sender, EventArgs e)
        {
            if (MessageBoxes.AreYouSure("Are you sure you wish to delete this Category? Category items will not be affected.", "SydeVel Metadata Navigator"))
            {
                _navigation.ExecuteNavigationAction(Navigation.NavigationAction.Navigator_DeleteObject, DomainTypes.CategoryType, (Category)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject);
                if (NavigatorRepositoryQueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.IncludeDeleted ||
                    NavigatorRepositoryQueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
                    RefreshParentNode();
                else
                    mainTree.SelectedNode.Remove();
     
            }
        }

        /// <summary>
        /// Rename is done by the navigation action; the tree is not reloaded here.
        /// </summary>
        private void PopupDomain_Rename_Click(object sender, EventArgs e)
        {
            _navigation.ExecuteNavigationAction(Navigation.NavigationAction.Navigator_RenameObject, DomainTypes.CategoryType, (Category)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject);

        }

        /// <summary>
        /// Reloads the selected node's children and raises a click on it.
        /// </summary>
        private void PopupDomain_Refresh_Click(object sender, EventArgs e)
        {
            RefreshNode(); 
        }

        /// <summary>
        /// Mouse-up hides this item before every popup, so this handler is not reached from the
        /// menu.
        /// </summary>
        private void PopupDomain_HierarchyBuilder_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Uses the same launcher as the connection manager toolbar command.
        /// </summary>
        private void PopupDomain_ConnectionManager_Click(object sender, EventArgs e)
        {
            buttonItemRepositoryConnectionManager_Click(sender, e);
        }

        /// <summary>
        /// Only RepositoryLinkage nodes, which pass no parent, and CategoryType nodes, which pass
        /// the category as parent, create a source. Other kinds do nothing.
        /// </summary>
        private void PopupDomain_NewMetadataSource_Click(object sender, EventArgs e)
        {
            switch (((AdvTreeTagItem)mainTree.SelectedNode.Tag).DomainType)
            {

                case DomainTypes.RepositoryLinkage:
                    _navigation.ExecuteNavigationAction(Navigation.NavigationAction.Navigator_NewObject, DomainTypes.MetadataSource, null);
                    break;
                case DomainTypes.CategoryType:
                    _navigation.ExecuteNavigationAction(Navigation.NavigationAction.Navigator_NewObject, DomainTypes.MetadataSource, (Category)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject);
                    break;
            }
        }

        /// <summary>
        /// Mouse-up hides this item before every popup as well.
        /// </summary>
        private void PopupDomain_NewObjectType_Click(object sender, EventArgs e)
        {
          

        }

        /// <summary>
        /// Undeletes the selected category; the node is not reloaded here, so it looks unchanged
        /// until the next refresh.
        /// </summary>
        private void buttonItemUndeleteCategory_Click(object sender, EventArgs e)
        {
            var ocategory = (Category)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject;
            _navigation.ExecuteNavigationAction(Navigation.NavigationAction.Navigator_Undelete, DomainTypes.CategoryType, ocategory);
        }



        /// <summary>
        /// Creates a catalog under the selected source, then collapses and re-expands that node so
        /// AfterExpand loads the new child.
        /// </summary>
        private void PopupMetadataSource_New_Click(object sender, EventArgs e)
        {
            _navigation.ExecuteNavigationAction(Navigation.NavigationAction.Navigator_NewUserDefinedCatalog, DomainTypes.MetadataSource, (MetadataSource)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject);
            mainTree.SelectedNode.Collapse();
            mainTree.SelectedNode.Expand();
        }

        /// <summary>
        /// Passes the source to the host with MenuOption.Properties.
        /// </summary>
        private void PopupMetadataSource_Properties_Click(object sender, EventArgs e)
        {
            var oCatalog = (MetadataSource)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject;
            this.InitializeNavigationContextMenuClick(oCatalog, MenuOption.Properties);
        }

        /// <summary>
        /// Follows the same after-delete rule as categories: in the modes that show deleted items
        /// the parent reloads, otherwise the node is removed.
        /// </summary>
        private void PopupMetadataSource_Delete_Click(object sender, EventArgs e)
        {
            if (MessageBoxes.AreYouSure("Are you sure you wish to delete this Metadata Source, All Sub-Catalogs and Artifacts?", "SydeVel Metadata Navigator"))
            {
                _navigation.ExecuteNavigationAction(Navigation.NavigationAction.Navigator_DeleteObject, DomainTypes.MetadataSource, (MetadataSource)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject);
                if (NavigatorRepositoryQueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.IncludeDeleted ||
                    NavigatorRepositoryQueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
                    RefreshParentNode();
                else
                    mainTree.SelectedNode.Remove();
            }
        }

        /// <summary>
        /// Undeletes the source; no reload is done here.
        /// </summary>
        private void buttonItemUndeleteMetadataSource_Click(object sender, EventArgs e)
        {
            _navigation.ExecuteNavigationAction(Navigation.NavigationAction.Navigator_Undelete, DomainTypes.MetadataSource, (MetadataSource)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject);
        }

        private void PopupMetadataSource_Refresh_Click(object sender, EventArgs e)
        {
            RefreshNode();
        }

        /// <summary>
        /// Rename runs through the navigation action with the source object from the tag.
        /// </summary>
        private void buttonItemRenameMetadataSource_Click(object sender, EventArgs e)
        {
            _navigation.ExecuteNavigationAction(Navigation.NavigationAction.Navigator_RenameObject, DomainTypes.MetadataSource, (MetadataSource)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject);

        }

        private void PopupMetadataCatalog_Properties_Click(object sender, EventArgs e)
        {
            // Passes the catalog to the host with MenuOption.Properties.
            var oCatalog = (Catalog)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject;
            this.InitializeNavigationContextMenuClick(oCatalog, MenuOption.Properties);
        }

        /// <summary>
        /// Creates an artifact in the selected catalog; no reload is done here.
        /// </summary>
        private void PopupMetadataCatalog_NewObject_Click(object sender, EventArgs e)
        {
            _navigation.ExecuteNavigationAction(Navigation.NavigationAction.Navigator_NewObject, DomainTypes.MetadataCatalog, (Catalog)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject);
        }

        private void PopupMetadataCatalog_Refresh_Click(object sender, EventArgs e)
        {
           RefreshNode();  
        }


        /// <summary>
        /// Unlike categories and sources, in IncludeDeleted or GetDeletedOnly mode the node is left
        /// as it is after the delete. Only ExcludeDeleted removes it from the tree.
        /// </summary>
        private void PopupMetadataCatalog_Delete_Click(object sender, EventArgs e)
        {
            if (MessageBoxes.AreYouSure("Are you sure you wish to delete this Catalog and all its Artifacts?", "SydeVel Metadata Navigator"))
            {
                _navigation.ExecuteNavigationAction(Navigation.NavigationAction.Navigator_DeleteObject, DomainTypes.MetadataCatalog, (Catalog)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject);
                if (NavigatorRepositoryQueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.IncludeDeleted ||
                    NavigatorRepositoryQueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
                    return;
                else
                    mainTree.SelectedNode.Remove();


            }

        }
        /// <summary>
        /// Rename runs through the navigation action with the catalog from the tag.
        /// </summary>
        private void PopupMetadataCatalog_Rename_Click(object sender, EventArgs e)
        {
            _navigation.ExecuteNavigationAction(Navigation.NavigationAction.Navigator_RenameObject, DomainTypes.MetadataCatalog, (Catalog)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject);

        }
     
        /// <summary>
        /// Only shows a licence notice; no export is done.
        /// </summary>
        private void PopupMetadataCatalog_Export_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this, "This feature is only available with an Enterprise Distribution License", "Metadata XML Export", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Undeletes the catalog; no reload is done here.
        /// </summary>
        private void PopupMetadataCatalog_Undelete_Click(object sender, EventArgs e)
        {
            var ocatalog = (Catalog)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject;
            _navigation.ExecuteNavigationAction( Navigation.NavigationAction.Navigator_Undelete, DomainTypes.MetadataCatalog, ocatalog);
        }
        /// <summary>
        /// Extends the artifact with a child, then reloads the node so the new child appears.
        /// </summary>
        private void PopupNavigatorArtifact_NewSubItem_Click(object sender, EventArgs e)
        {
            _navigation.ExecuteNavigationAction(Navigation.NavigationAction.Navigator_NewObject, DomainTypes.MetadataObject, (MetadataObject)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject);
            RefreshNode();
        }

        /// <summary>
        /// Opens the mapping wizard for the selected artifact through the navigation action.
        /// </summary>
        private void PopupNavigatorArtifact_MappingWizard_Click(object sender, EventArgs e)
        {
            _navigation.ExecuteNavigationAction(Navigation.NavigationAction.Navigator_MappingWizard, DomainTypes.MetadataObject, (MetadataObject)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject);
        }

        /// <summary>
        /// Hands the artifact to the host, which must subscribe to
        /// InitializeMapperContextMenuClick.
        /// </summary>
        private void PopupNavigatorArtifact_MappingDesigner_Click(object sender, EventArgs e)
        {
            this.InitializeMapperContextMenuClick.Invoke((MetadataObject)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject);
        }

        /// <summary>
        /// Same after-delete rule as catalogs: in the modes that show deleted items the node is
        /// left as it is, and in ExcludeDeleted it is removed.
        /// </summary>
        private void PopupNavigatorArtifact_Delete_Click(object sender, EventArgs e)
        {
            if (MessageBoxes.AreYouSure("Are you sure you wish to delete this Artifact?", "SydeVel Metadata Navigator"))
            {
                _navigation.ExecuteNavigationAction(Navigation.NavigationAction.Navigator_DeleteObject, DomainTypes.MetadataObject, (MetadataObject)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject);
                if (NavigatorRepositoryQueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.IncludeDeleted ||
                    NavigatorRepositoryQueryResultArgs.DeletedResultsBehavior == RepositoryQueryResultArgs.DeletedMode.GetDeletedOnly)
                    return;
                else
                    mainTree.SelectedNode.Remove();
            }
        }
        /// <summary>
        /// Only starts inline editing; the rename itself happens in mainTree_CellEditEnding when
        /// editing ends.
        /// </summary>
        private void PopupNavigatorArtifact_Rename_Click(object sender, EventArgs e)
        {
            var oMetadataObject = new MetadataObject();
            var o = ((MetadataObject)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject).Clone();

            mainTree.SelectedNode.BeginEdit();
        }

        /// <summary>
        /// Undeletes the artifact; no reload is done here.
        /// </summary>
        private void PopupNavigatorArtifact_Undelete_Click_1(object sender, EventArgs e)
        {
            _navigation.ExecuteNavigationAction(Navigation.NavigationAction.Navigator_Undelete, DomainTypes.MetadataObject, (MetadataObject)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject);
 
        }

        private void PopupNavigatorArtifact_Refresh_Click(object sender, EventArgs e)
        {
            RefreshNode();

        }

        /// <summary>
        /// Asks the host to show the artifact's properties. Any exception, including one from a
        /// missing subscriber, is swallowed.
        /// </summary>
        private void PopupNavigatorArtifact_Properties_Click(object sender, EventArgs e)
        {
            try
            {
                InitializeMetadataViewerContextMenuClick(
           (MetadataObject)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject);
            }
            catch (Exception)
            {}

        
        }

        /// <summary>
        /// Creates an instance of the selected object type, then reloads that node so it appears.
        /// </summary>
        private void PopupNavigatorObjectType_CreateObject_Click(object sender, EventArgs e)
        {
            _navigation.ExecuteNavigationAction(Navigation.NavigationAction.Navigator_NewObject, DomainTypes.ObjectType, (ObjectType)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject);
            RefreshNode();

        }

        private void PopupNavigatorObjectType_Refresh_Click(object sender, EventArgs e)
        {
           RefreshNode();

        }


        /// <summary>
        /// Passes the object type to the host with MenuOption.Properties.
        /// </summary>
        private void PopupNavigatorObjectType_Properties_Click(object sender, EventArgs e)
        {
            var oObjectType = (ObjectType)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject;
            this.InitializeNavigationContextMenuClick(oObjectType, MenuOption.Properties);

        }

        /// <summary>
        /// Every security handler first passes SecurityManagement to SecurityChecks. If that check
        /// fails, nothing else happens.
        /// </summary>
        private void PopupLogin_New_Click(object sender, EventArgs e)
        {
            if (SecurityChecks.CheckSecurityRolesAndPermissions(null, FeatureRolesAndPermissions.SecurityManagement, true, 0))
            {
                var oUserManager = new UserManagement();
                // An application login is made under the logins folder; a catalog login is made
                // under the catalog users folder.
                if (((AdvTreeTagItem)mainTree.SelectedNode.Tag).DomainType == DomainTypes.SecurityRole)
                {
                    oUserManager.CurrentRoleType = RoleType.ApplicationRole;

                }
                else if (((AdvTreeTagItem)mainTree.SelectedNode.Tag).DomainType == DomainTypes.UserDomain)
                {
                    oUserManager.CurrentRoleType = RoleType.CatalogRole;
                    oUserManager.UserName = new Login();
                    // This assumes the users folder sits exactly two levels below a Catalog node.
                    // The cast fails if the tree shape differs.
                    var oCatalogID = ((Catalog)((AdvTreeTagItem)mainTree.SelectedNode.Parent.Parent.Tag).oObject).ID;
                    oUserManager.UserName.ParentCatalog = oCatalogID;

                }
                // The dialog is modal, so the reload below runs only after it closes and shows any
                // login it added.
                oUserManager.ShowDialog();
                mainTree.SelectedNode.Collapse();
                mainTree.SelectedNode.Expand();
            }
        }

        /// <summary>
        /// The role type for the new group comes from the folder kind. For any other kind the
        /// dialog opens with no group set up here.
        /// </summary>
        private void PopupGroup_New_Click(object sender, EventArgs e)
        {
            if (SecurityChecks.CheckSecurityRolesAndPermissions(null, FeatureRolesAndPermissions.SecurityManagement, true, 0))
            {



                var oSecurityGroup = new GroupManagement();

                if (((AdvTreeTagItem)mainTree.SelectedNode.Tag).DomainType == DomainTypes.SecurityRoleGroup)
                {
                    oSecurityGroup.group = new Group();
                    oSecurityGroup.ActivateMode = GroupManagement.LaunchMode.New;
                    oSecurityGroup.group.RoleType = RoleType.ApplicationRole;
                    

                }
                else if (((AdvTreeTagItem)mainTree.SelectedNode.Tag).DomainType == DomainTypes.RolesDomain)
                {
                    oSecurityGroup.group = new Group();
                    oSecurityGroup.ActivateMode = GroupManagement.LaunchMode.New;
                    oSecurityGroup.group.RoleType = RoleType.CatalogRole;
                   
                }
                // The dialog is modal, so the reload below runs only after it closes.
                oSecurityGroup.ShowDialog();

                mainTree.SelectedNode.Collapse();
                mainTree.SelectedNode.Expand();
            }
        }

        /// <summary>
        /// Folder nodes open a domain properties dialog, while single groups or catalog roles open
        /// GroupManagement in Edit mode on the tag's Group.
        /// </summary>
        private void PopupGroupProperties_Click(object sender, EventArgs e)
        {

            if (SecurityChecks.CheckSecurityRolesAndPermissions(null, FeatureRolesAndPermissions.SecurityManagement, true, 0))
            {

                var oSecurityGroup = new GroupManagement();
                if (((AdvTreeTagItem)mainTree.SelectedNode.Tag).DomainType == DomainTypes.SecurityRoleGroup)
                {
                    var oDomainCategory = new DomainCategoryProperties();
                    oDomainCategory.DomainCategory = (Domain)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject;
                    // The description is written onto the Domain object held in the node's tag, so
                    // the new text stays on that object after the dialog closes.
                    oDomainCategory.DomainCategory.Description = "Built In Security Groups/Roles";
                    oDomainCategory.ShowDialog();

                }
                else if (((AdvTreeTagItem)mainTree.SelectedNode.Tag).DomainType == DomainTypes.RolesDomain)
                {
                    var oDomainCategory = new DomainCategoryProperties();
                    oDomainCategory.DomainCategory = (Domain)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject;
                    oDomainCategory.DomainCategory.Description = "Built In Catalog Security Roles ";
                    oDomainCategory.ShowDialog();
                }
                else if (((AdvTreeTagItem)mainTree.SelectedNode.Tag).DomainType == DomainTypes.SecurityGroup)
                {
                    var group = (Group)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject;
                    oSecurityGroup.group = group;
                    oSecurityGroup.ActivateMode = GroupManagement.LaunchMode.Edit;
                    oSecurityGroup.ShowDialog();

                }
                else if (((AdvTreeTagItem)mainTree.SelectedNode.Tag).DomainType ==
                       DomainTypes.CatalogSecurityRole)
                    {
                        var group = (Group)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject;
                        oSecurityGroup.ActivateMode = GroupManagement.LaunchMode.Edit;
                        oSecurityGroup.group = group;
                        oSecurityGroup.ShowDialog();
                    }

            }
        }

        /// <summary>
        /// Folder nodes open the domain properties dialog with a fixed description, while single
        /// logins open UserManagement with the matching role type.
        /// </summary>
        private void PopupLogin_Properties_Click(object sender, EventArgs e)
        {

            if (SecurityChecks.CheckSecurityRolesAndPermissions(null, FeatureRolesAndPermissions.SecurityManagement, true, 0))
            {
                var oUserManagement = new UserManagement();
                if (((AdvTreeTagItem)mainTree.SelectedNode.Tag).DomainType == DomainTypes.SecurityRole)
                {
                    var oDomainCategory = new DomainCategoryProperties();
                    oDomainCategory.DomainCategory = (Domain)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject;
                    oDomainCategory.DomainCategory.Description = "Built In Security Logins Domain";
                    oDomainCategory.ShowDialog();
                }
                else if (((AdvTreeTagItem)mainTree.SelectedNode.Tag).DomainType == DomainTypes.UserDomain)
                {
                    var oDomainCategory = new DomainCategoryProperties();
                    oDomainCategory.DomainCategory = (Domain)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject;
                    oDomainCategory.DomainCategory.Description = "Built In Catalog Users Domain";
                    oDomainCategory.ShowDialog();
                }
                else if (((AdvTreeTagItem)mainTree.SelectedNode.Tag).DomainType == DomainTypes.SecurityUser)
                {

                    var login = (Login)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject;
                    oUserManagement.UserName = login;
                    oUserManagement.CurrentRoleType = RoleType.ApplicationRole;
                    oUserManagement.ShowDialog();
                }
                else if (((AdvTreeTagItem)mainTree.SelectedNode.Tag).DomainType == DomainTypes.CatalogSecurityUser)
                {

                    var login = (Login)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject;
                    oUserManagement.UserName = login;
                    oUserManagement.CurrentRoleType = RoleType.CatalogRole;
                    oUserManagement.ShowDialog();
                }
            }

        }

        /// <summary>
        /// Starts ConnectionManager.exe from the application folder. The path is joined by plain
        /// concatenation, so ApplicationWorkingFolder must end with a path separator, and
        /// Process.Start throws if the file is missing.
        /// </summary>
        private void buttonItemRepositoryConnectionManager_Click(object sender, EventArgs e)
        {
            var oProcess = new System.Diagnostics.Process();
            oProcess.StartInfo.FileName = Configuration.ApplicationWorkingFolder + "ConnectionManager.exe";
            oProcess.Start();

        }

        /// <summary>
        /// The search box and this button are hidden in the designer. If made visible, the tree's
        /// own text lookup picks the node to select.
        /// </summary>
        private void buttonItemSearch_Click(object sender, EventArgs e)
        {
            var searchnode = (mainTree).FindNodeByText(textBoxItemSearch.Text, true);
            mainTree.SelectedNode = searchnode;
        }

        /// <summary>
        /// Depth-first search over StartNode and its following siblings for the first node whose
        /// text contains SearchText, ignoring case. A node is tested before its children, and
        /// children are searched only when the node itself does not match. Example: with siblings
        /// "Alpha" (child "Beta") and "Gamma", searching "bet" checks Alpha, then descends to Beta
        /// and returns it before Gamma is looked at. Returns null when nothing matches.
        /// </summary>
        private Node SearchNode(string SearchText, Node StartNode)
        {
            Node oNode_Result = null;
            while (StartNode != null)
            {
                if (StartNode.Text.ToLower().Contains(SearchText.ToLower()))
                {
                    oNode_Result = StartNode;
                    break;
                }
                else if (StartNode.Nodes.Count > 0)
                {
                    // Recursing into the first child covers the whole child level, because the
                    // loop then walks NextNode along it.
                    oNode_Result = SearchNode(SearchText, StartNode.Nodes[0]);
                    if ((oNode_Result != null))
                        break;
                }
                StartNode = StartNode.NextNode;
            }
            return oNode_Result;
        }

        /// <summary>
        /// Walks the collection in order, comparing upper-cased text as a contains test. A matching
        /// node is selected and the tree focused. A node that does not match is expanded so
        /// AfterExpand loads its children, searched recursively, and collapsed again.
        /// </summary>
        private void FindNodeInHierarchy(NodeCollection nodes, string strSearchValue)
        {
            bool exitFlag;
            for (int i = 0; i < nodes.Count; i++)
            {
                if (nodes[i].Text.ToUpper().Contains(strSearchValue.ToUpper()))
                {
                    mainTree.SelectedNode = nodes[i];
                    mainTree.Select();
                    exitFlag = true;
                    return;
                }
                exitFlag = false;
                nodes[i].Expand();
                FindNodeInHierarchy(nodes[i].Nodes, strSearchValue);
                if (exitFlag)
                    return;
                nodes[i].Collapse();

            }

        }

        /// <summary>
        /// Finishes an inline rename. The selected node must hold a MetadataObject and Repos must
        /// be set.
        /// </summary>
        private void mainTree_CellEditEnding(object sender, CellEditEventArgs e)
        {
            var o = (MetadataObject)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject;

            // The catalog is looked up by the artifact's source and catalog names to check its
            // taxonomy flag.
            var oCatalog = Repos.GetMetadataCatalog(o.MetadataSource, o.MetadataCatalog);

            // Only artifacts in a strongly defined taxonomy are renamed; for the rest a message is
            // shown and the repository is left unchanged.
            if (oCatalog.IsStronglyDefinedTaxonomy )
            {
                Repos.RenameObject(o, e.NewText.ToString());

            }
            else
            {
                MessageBox.Show("Only objects that are part of a strong taxonomy can be renamed!", "Rename Artifact", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // Reloads in both cases, so the node shows the name the repository now holds instead
            // of the edited text.
            RefreshNode();
          
        }

        /// <summary>
        /// Forwards each selection change to the host with the newly selected node.
        /// </summary>
        private void mainTree_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (NavigationSelectedIndexChanged != null)
            {
                this.NavigationSelectedIndexChanged(mainTree.SelectedNode);

            }
        }

        /// <summary>
        /// Shows a yes/no prompt that explains taxonomy parent/child mappings.
        /// </summary>
        private void buttonItemSetDownStreamMappings_Click(object sender, EventArgs e)
        {
            var result = MessageBox.Show(this, " By default, parent/child mappings are not created for taxonomies.\r\n Click Yes to generate parent child  mappings for the taxonomy.\r\n Choose this option to visualize the  taxonomy in Lineage diagrams and  Mapping Designer.\r\n You may regenerate mappings at any time or if you make changes to your  taxonomy. \r\n This process may take a few moments depending on the size of your  taxonomy.", "Taxonomy Parent Child Mapper", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Clicking the tree closes any open popups, just as leaving it does.
        /// </summary>
        private void mainTree_Click(object sender, EventArgs e)
        {
            mainTree_Leave(sender, e);
        }

        /// <summary>
        /// Reloads the logins folder by collapsing and expanding it.
        /// </summary>
        private void PopupLogin_Refresh_Click(object sender, EventArgs e)
        {
            mainTree.SelectedNode.Collapse();
            mainTree.SelectedNode.Expand();
        }

        /// <summary>
        /// Reloads the groups folder by collapsing and expanding it.
        /// </summary>
        private void PopupGroup_Refresh_Click(object sender, EventArgs e)
        {
            mainTree.SelectedNode.Collapse();
            mainTree.SelectedNode.Expand();
        }

        /// <summary>
        /// Removes an application login or a catalog user, then reloads the nearest folder that
        /// lists it.
        /// </summary>
        private void PopupLogin_Delete_Click(object sender, EventArgs e)
        {
            if (SecurityChecks.CheckSecurityRolesAndPermissions(null, FeatureRolesAndPermissions.SecurityManagement, true, 0))
            {
                if (((AdvTreeTagItem)mainTree.SelectedNode.Tag).DomainType == DomainTypes.SecurityUser)
                {
                    // The built-in admin account is recognised by its displayed node text and is
                    // never removed.
                    if (mainTree.SelectedNode.Text == "admin")
                    {
                        MessageBox.Show("Cannot Delete built-in admin account. If you wish to secure this account edit properties and change the password to a more secure password.", "SydeVel Security", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    var o = ((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject;
                    {
                        if ((o != null) && ((o is Login)))
                        {
                            var login = (Login)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject;
                            var da = new Dal();
                            // Application logins are removed with catalog id 0.
                            da.RemoveLogin(login, 0);
                            Node oFolderNode = mainTree.SelectedNode;
                            // Walks up from the removed login to the first ancestor whose Domain
                            // is named "Logins" and reloads it. If no such ancestor exists,
                            // nothing is reloaded.
                            while (oFolderNode != null)
                            {
                                if (((AdvTreeTagItem)oFolderNode.Tag).oObject is Domain &&
                                    ((Domain)((AdvTreeTagItem)oFolderNode.Tag).oObject).Name == "Logins")
                                {
                                    oFolderNode.Collapse();
                                    oFolderNode.Expand();
                                    break;
                                }
                                oFolderNode = oFolderNode.Parent;
                            }
                        }
                    }
                }
                else if (((AdvTreeTagItem)mainTree.SelectedNode.Tag).DomainType ==
                    DomainTypes.CatalogSecurityUser)
                {
                    if (((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject is Login)
                    {
                        // Starts at 0 and stays 0 if no Catalog ancestor is found, so the removal
                        // then uses the same id as an application login.
                        var oCatalogID = new long();
                        Node oFolderNode = mainTree.SelectedNode;
                      
                        // The nearest Catalog ancestor supplies the id of the catalog the user is
                        // removed from.
                        while (oFolderNode != null)
                        {
                            if (((AdvTreeTagItem)oFolderNode.Tag).oObject is Catalog)
                            {
                                oCatalogID = ((Catalog)((AdvTreeTagItem)oFolderNode.Tag).oObject).ID;

                                break;
                            }
                            oFolderNode = oFolderNode.Parent;
                        }
                        var login = (Login)((AdvTreeTagItem)mainTree.SelectedNode.Tag).oObject;
                        var da = new Dal();
                        da.RemoveLogin(login, oCatalogID);

                        oFolderNode = mainTree.SelectedNode;
                        // Then walks up again to the first Domain ancestor named "User" and
                        // reloads it so the user list updates.
                        while (oFolderNode != null)
                        {
                            if (((AdvTreeTagItem)oFolderNode.Tag).oObject is Domain &&
                                ((Domain)((AdvTreeTagItem)oFolderNode.Tag).oObject).Name == "User")
                            {
                                oFolderNode.Collapse();
                                oFolderNode.Expand();
                                break;
                            }
                            oFolderNode = oFolderNode.Parent;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows a notice only, because groups and roles cannot be deleted.
        /// </summary>
        private void PopupGroup_Delete_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Once groups and roles are created they cannot be deleted. Instead remove users or logins from groups or roles accordingly.", "SydeVel Security", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

        }

        /// <summary>
        /// Copies the selected node's checked state onto its direct children; grandchildren keep
        /// their own state. It reads SelectedNode, not the node named in the event.
        /// </summary>
        private void mainTree_AfterCheck(object sender, AdvTreeCellEventArgs e)
        {
            foreach (Node n in (mainTree).SelectedNode.Nodes)
            {
                n.Checked = mainTree.SelectedNode.Checked;
            }
        }

        private void mainTree_BeforeNodeDragStart(object sender, AdvTreeNodeCancelEventArgs e)
        {
           
        }

        /// <summary>
        /// Reloads the selected node by collapsing and expanding it, then raises a click on it so
        /// click subscribers respond to the refreshed node. A node must be selected.
        /// </summary>
        private void RefreshNode()
        {
            mainTree.SelectedNode.Collapse();
            mainTree.SelectedNode.Expand();
            mainTree.SelectedNode.RaiseClick();  
        }

        /// <summary>
        /// Reloads the selected node's parent so a node deleted in a mode that shows deleted items
        /// reappears with its new state. The selected node must have a parent.
        /// </summary>
        private void RefreshParentNode()
        {
            Node parentNode = mainTree.SelectedNode.Parent;
            parentNode.Collapse();
            parentNode.Expand();
        }
        /// <summary>
        /// Closes each popup opened from the mouse-up handler, so no menu stays open once focus
        /// leaves the tree.
        /// </summary>
        private void mainTree_Leave(object sender, EventArgs e)
        {
            PopupLogin.ClosePopup();
            PopupGroup.ClosePopup();
            PopupDomain.ClosePopup();
            PopupMetadataCatalog.ClosePopup();
            PopupMetadataSource.ClosePopup();
            PopupNavigatorArtifact.ClosePopup();
            PopupNavigatorObjectType.ClosePopup();
        }

        /// <summary>
        /// Sorts the root node collection, with DeepSort switched on in the constructor and in
        /// Reinitialize.
        /// </summary>
        private void buttonItemSort_Click(object sender, EventArgs e)
        {
            this.mainTree.Nodes.Sort();
        }
    }
}
