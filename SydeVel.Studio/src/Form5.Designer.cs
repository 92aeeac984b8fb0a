using SydeVel.Studio.User_Controls;

namespace SydeVel.Studio
{
    partial class Form5
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form5));
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("Getting Started with SydeVel", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("Metadata Management Tasks", System.Windows.Forms.HorizontalAlignment.Left);
            this.dotNetBarManager1 = new DevComponents.DotNetBar.DotNetBarManager(this.components);
            this.dockSiteBottom = new DevComponents.DotNetBar.DockSite();
            this.barBottomMessages = new DevComponents.DotNetBar.Bar();
            this.panelDockContainer10 = new DevComponents.DotNetBar.PanelDockContainer();
            this.dataGridViewScanHistory = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.dataGridViewImageColumn3 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Details = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelDockContainer5 = new DevComponents.DotNetBar.PanelDockContainer();
            this.textBoxApplicationLogs = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.panelDockContainer11 = new DevComponents.DotNetBar.PanelDockContainer();
            this.textBoxMessages = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.panelDockContainer20 = new DevComponents.DotNetBar.PanelDockContainer();
            this.dataGridViewX1 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStrip_PropertyEditor = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonLogViewer_Refresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonLogViewer = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripButtonLogViewer_ShowSummary = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonLogViewer_ShowErrors = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonLogViewer_ShowWarnings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonLogViewer_ShowAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator40 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelScanTimeStamp = new System.Windows.Forms.ToolStripLabel();
            this.dockContainerItemApplicationLogs = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItemScanJobHistory = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItemMessages = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItemScanLogDetails = new DevComponents.DotNetBar.DockContainerItem();
            this.dockSiteCenter = new DevComponents.DotNetBar.DockSite();
            this.barDocumentDocArea = new DevComponents.DotNetBar.Bar();
            this.panelDockContainer7 = new DevComponents.DotNetBar.PanelDockContainer();
            this.catalogIntegrationDetails1 = new SydeVel.Studio.User_Controls.CatalogIntegrationDetails();
            this.panelDockContainer4 = new DevComponents.DotNetBar.PanelDockContainer();
            this.listViewExGettingStarted = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.imageListLargeTileIcons = new System.Windows.Forms.ImageList(this.components);
            this.panelGettingStarted = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.labelGettingStarted = new System.Windows.Forms.Label();
            this.htmlEditorControlStartPage = new SydeVel.HTMLEditor.Editor.HtmlEditorControl();
            this.panelDockContainer15 = new DevComponents.DotNetBar.PanelDockContainer();
            this.tabControlPreviewWindow = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel8 = new DevComponents.DotNetBar.TabControlPanel();
            this.htmlEditorControl_HTMLPreview = new SydeVel.HTMLEditor.Editor.HtmlEditorControl();
            this.htmlEditorControl3 = new SydeVel.HTMLEditor.Editor.HtmlEditorControl();
            this.tabItemWebPreview = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel19 = new DevComponents.DotNetBar.TabControlPanel();
            this.splitContainerLineageMappings = new System.Windows.Forms.SplitContainer();
            this.treeGX1 = new DevComponents.Tree.TreeGX();
            this.node1 = new DevComponents.Tree.Node();
            this.TargetMap = new DevComponents.Tree.Node();
            this.ParentChildMap = new DevComponents.Tree.Node();
            this.ParentMap = new DevComponents.Tree.Node();
            this.ParentCatalogNode = new DevComponents.Tree.Node();
            this.node15 = new DevComponents.Tree.Node();
            this.node18 = new DevComponents.Tree.Node();
            this.node2 = new DevComponents.Tree.Node();
            this.elementStyle1 = new DevComponents.Tree.ElementStyle();
            this.SrcMap = new DevComponents.Tree.Node();
            this.node3 = new DevComponents.Tree.Node();
            this.node4 = new DevComponents.Tree.Node();
            this.node5 = new DevComponents.Tree.Node();
            this.node6 = new DevComponents.Tree.Node();
            this.nodeConnector2 = new DevComponents.Tree.NodeConnector();
            this.nodeConnector1 = new DevComponents.Tree.NodeConnector();
            this.elementStyle3 = new DevComponents.Tree.ElementStyle();
            this.elementStyle2 = new DevComponents.Tree.ElementStyle();
            this.toolStripMappingDesigner = new DevComponents.DotNetBar.Bar();
            this.buttonItemMappingDesignerRefresh = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemMappingDesignerSave = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemMappingDesignerSaveAll = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemMappingDesignerPrint = new DevComponents.DotNetBar.ButtonItem();
            this.toolStripDropDownButtonLayout = new DevComponents.DotNetBar.ComboBoxItem();
            this.toolStripDropDownButtonLayoutType = new DevComponents.DotNetBar.ComboBoxItem();
            this.trackBarMappingDesigner = new DevComponents.DotNetBar.SliderItem();
            this.dataGridViewMappings = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Image = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Catalog = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Objectname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ObjectType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParentObject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStripMappingList = new DevComponents.DotNetBar.Bar();
            this.buttonItemMappingWizard = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemMappingsSort = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemMappingRefresh = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemMappingsSave = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemMappingsDelete = new DevComponents.DotNetBar.ButtonItem();
            this.tabItemArtifactLineageMappings = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel11 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItemArtifactProperties = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel12 = new DevComponents.DotNetBar.TabControlPanel();
            this.splitContainer_ChangeHist = new System.Windows.Forms.SplitContainer();
            this.dataGridViewChangeHistory = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn31 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn32 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupPanelChangeHist = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.listViewHistoryProperties = new System.Windows.Forms.ListView();
            this.columnHeader11 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader12 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader13 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.toolStrip4 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton20 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton21 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator42 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonChangeHistoryRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator43 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton23 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton24 = new System.Windows.Forms.ToolStripButton();
            this.tabItemHistory = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel9 = new DevComponents.DotNetBar.TabControlPanel();
            this.propertyGridPreview = new System.Windows.Forms.PropertyGrid();
            this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.panelDockContainer16 = new DevComponents.DotNetBar.PanelDockContainer();
            this.dataGridViewScanners = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Column10 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bar2 = new DevComponents.DotNetBar.Bar();
            this.buttonItemRegisterScanner = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemRegisterAdapterPackage = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemRegisterCustomScanner = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemUnRegisterAdapter = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemRefresh = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemMainRefresh = new DevComponents.DotNetBar.ButtonItem();
            this.panelDockContainerScanMonitor = new DevComponents.DotNetBar.PanelDockContainer();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.progressBarX1 = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.pictureBoxLastKnownStatus = new System.Windows.Forms.PictureBox();
            this.labelX73 = new DevComponents.DotNetBar.LabelX();
            this.labelLastStatus = new DevComponents.DotNetBar.LabelX();
            this.labelX75 = new DevComponents.DotNetBar.LabelX();
            this.labelDeletedObjects = new DevComponents.DotNetBar.LabelX();
            this.labelX77 = new DevComponents.DotNetBar.LabelX();
            this.labelNewObjects = new DevComponents.DotNetBar.LabelX();
            this.labelX79 = new DevComponents.DotNetBar.LabelX();
            this.labelDifferences = new DevComponents.DotNetBar.LabelX();
            this.labelX81 = new DevComponents.DotNetBar.LabelX();
            this.labelWarnings = new DevComponents.DotNetBar.LabelX();
            this.labelX83 = new DevComponents.DotNetBar.LabelX();
            this.labelErrors = new DevComponents.DotNetBar.LabelX();
            this.labelX85 = new DevComponents.DotNetBar.LabelX();
            this.labelUserName = new DevComponents.DotNetBar.LabelX();
            this.labelX87 = new DevComponents.DotNetBar.LabelX();
            this.labelMachineName = new DevComponents.DotNetBar.LabelX();
            this.labelX89 = new DevComponents.DotNetBar.LabelX();
            this.labelSnapshotObjects = new DevComponents.DotNetBar.LabelX();
            this.labelX91 = new DevComponents.DotNetBar.LabelX();
            this.labelObjectsScanned = new DevComponents.DotNetBar.LabelX();
            this.labelX93 = new DevComponents.DotNetBar.LabelX();
            this.labelDuration = new DevComponents.DotNetBar.LabelX();
            this.labelX95 = new DevComponents.DotNetBar.LabelX();
            this.labelScanJob = new DevComponents.DotNetBar.LabelX();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.panelScanMonitor = new DevComponents.DotNetBar.PanelEx();
            this.panelDockContainer17 = new DevComponents.DotNetBar.PanelDockContainer();
            this.advTree2 = new DevComponents.AdvTree.AdvTree();
            this.columnHeader4 = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader5 = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader6 = new DevComponents.AdvTree.ColumnHeader();
            this.node7 = new DevComponents.AdvTree.Node();
            this.node8 = new DevComponents.AdvTree.Node();
            this.node9 = new DevComponents.AdvTree.Node();
            this.cell11 = new DevComponents.AdvTree.Cell();
            this.cell12 = new DevComponents.AdvTree.Cell();
            this.node10 = new DevComponents.AdvTree.Node();
            this.node11 = new DevComponents.AdvTree.Node();
            this.cell7 = new DevComponents.AdvTree.Cell();
            this.cell8 = new DevComponents.AdvTree.Cell();
            this.unreadEmailStyle = new DevComponents.DotNetBar.ElementStyle();
            this.node12 = new DevComponents.AdvTree.Node();
            this.cell15 = new DevComponents.AdvTree.Cell();
            this.cell16 = new DevComponents.AdvTree.Cell();
            this.node13 = new DevComponents.AdvTree.Node();
            this.cell13 = new DevComponents.AdvTree.Cell();
            this.cell14 = new DevComponents.AdvTree.Cell();
            this.node14 = new DevComponents.AdvTree.Node();
            this.cell1 = new DevComponents.AdvTree.Cell();
            this.cell2 = new DevComponents.AdvTree.Cell();
            this.node16 = new DevComponents.AdvTree.Node();
            this.cell3 = new DevComponents.AdvTree.Cell();
            this.cell4 = new DevComponents.AdvTree.Cell();
            this.node17 = new DevComponents.AdvTree.Node();
            this.cell5 = new DevComponents.AdvTree.Cell();
            this.cell6 = new DevComponents.AdvTree.Cell();
            this.node19 = new DevComponents.AdvTree.Node();
            this.node20 = new DevComponents.AdvTree.Node();
            this.cell9 = new DevComponents.AdvTree.Cell();
            this.cell10 = new DevComponents.AdvTree.Cell();
            this.node21 = new DevComponents.AdvTree.Node();
            this.elementStyle4 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle7 = new DevComponents.DotNetBar.ElementStyle();
            this.expandablePanel2 = new DevComponents.DotNetBar.ExpandablePanel();
            this.textBoxDropDown1 = new DevComponents.DotNetBar.Controls.TextBoxDropDown();
            this.labelX114 = new DevComponents.DotNetBar.LabelX();
            this.labelX113 = new DevComponents.DotNetBar.LabelX();
            this.labelX112 = new DevComponents.DotNetBar.LabelX();
            this.labelX111 = new DevComponents.DotNetBar.LabelX();
            this.textBoxX4 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX3 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.buttonX2_FindNow = new DevComponents.DotNetBar.ButtonX();
            this.panelDockContainerObjectEditor = new DevComponents.DotNetBar.PanelDockContainer();
            this.advTreeObjectEditing = new DevComponents.AdvTree.AdvTree();
            this.columnHeader1 = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader2 = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader3 = new DevComponents.AdvTree.ColumnHeader();
            this.node22 = new DevComponents.AdvTree.Node();
            this.node24 = new DevComponents.AdvTree.Node();
            this.node25 = new DevComponents.AdvTree.Node();
            this.cell17 = new DevComponents.AdvTree.Cell();
            this.cell18 = new DevComponents.AdvTree.Cell();
            this.cell19 = new DevComponents.AdvTree.Cell();
            this.node23 = new DevComponents.AdvTree.Node();
            this.nodeConnector3 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle5 = new DevComponents.DotNetBar.ElementStyle();
            this.barEditObjectsGrid = new DevComponents.DotNetBar.Bar();
            this.panelDockContainer19 = new DevComponents.DotNetBar.PanelDockContainer();
            this.dataGridViewDataDictionary = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.bindingNavigatorDataDictionary = new DevComponents.DotNetBar.Controls.BindingNavigatorEx(this.components);
            this.bindingNavigatorAddNewItem = new DevComponents.DotNetBar.ButtonItem();
            this.bindingNavigatorCountItem = new DevComponents.DotNetBar.LabelItem();
            this.bindingNavigatorDeleteItem = new DevComponents.DotNetBar.ButtonItem();
            this.bindingNavigatorMoveFirstItem = new DevComponents.DotNetBar.ButtonItem();
            this.bindingNavigatorMovePreviousItem = new DevComponents.DotNetBar.ButtonItem();
            this.bindingNavigatorPositionItem = new DevComponents.DotNetBar.TextBoxItem();
            this.bindingNavigatorMoveNextItem = new DevComponents.DotNetBar.ButtonItem();
            this.bindingNavigatorMoveLastItem = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemSaveAllDataDictionaryChanges = new DevComponents.DotNetBar.ButtonItem();
            this.panelDockContainer21 = new DevComponents.DotNetBar.PanelDockContainer();
            this.scanJobsDetailsMonitor1 = new SydeVel.Studio.User_Controls.ScanJobsDetailsMonitor();
            this.panelDockContainer6 = new DevComponents.DotNetBar.PanelDockContainer();
            this.integrationRules1 = new SydeVel.Studio.User_Controls.IntegrationRules();
            this.dockContainerItemStartPage = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItemObjectDetails = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItem_Scanning = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItemScanJobDetails = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItemSearchResults = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItemEditObjects = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItemDataDictionary = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItemScanLogViewer = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItemIntegrationRules = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItemCatalogIntegration = new DevComponents.DotNetBar.DockContainerItem();
            this.dockSiteLeftPane = new DevComponents.DotNetBar.DockSite();
            this.barRepositoryExplorer = new DevComponents.DotNetBar.Bar();
            this.panelDockContainer2 = new DevComponents.DotNetBar.PanelDockContainer();
            this.metadataNavigationTree1 = new SydeVel.Studio.User_Controls.MetadataNavigationTree();
            this.panelDockContainer14 = new DevComponents.DotNetBar.PanelDockContainer();
            this.metaModelDesigner1 = new SydeVel.Studio.User_Controls.MetaModelDesigner();
            this.dockContainerMetadataNavigator = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItemRepositoryDesigner = new DevComponents.DotNetBar.DockContainerItem();
            this.dockSiteRightPane = new DevComponents.DotNetBar.DockSite();
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.panelDockContainer13 = new DevComponents.DotNetBar.PanelDockContainer();
            this.metadataPropertiesEditor1 = new SydeVel.Studio.User_Controls.MetadataPropertiesEditor();
            this.panelDockContainer8 = new DevComponents.DotNetBar.PanelDockContainer();
            this.metadataNavigationTreeObjectPicker = new SydeVel.Studio.User_Controls.MetadataNavigationTree();
            this.panelDockContainer9 = new DevComponents.DotNetBar.PanelDockContainer();
            this.textBoxX5 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.bar4 = new DevComponents.DotNetBar.Bar();
            this.buttonItem32 = new DevComponents.DotNetBar.ButtonItem();
            this.panelDockContainer3 = new DevComponents.DotNetBar.PanelDockContainer();
            this.userGroupsNavigation1 = new SydeVel.Studio.User_Controls.UserGroupsNavigation();
            this.dockContainerItemProperties = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItemObjectPicker = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItemLineageGroups = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItemUserGroups = new DevComponents.DotNetBar.DockContainerItem();
            this.dockSiteBottomForm = new DevComponents.DotNetBar.DockSite();
            this.barStatusBar = new DevComponents.DotNetBar.Bar();
            this.panelDockContainer12 = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.labelStatusBarConnectionInfoValue = new DevComponents.DotNetBar.LabelX();
            this.labelStatusBarConnectionStatusValue = new DevComponents.DotNetBar.LabelX();
            this.labelConnectionInfo = new DevComponents.DotNetBar.LabelX();
            this.labelConnectionStatus = new DevComponents.DotNetBar.LabelX();
            this.dockContainerItem4 = new DevComponents.DotNetBar.DockContainerItem();
            this.dockSiteLeft = new DevComponents.DotNetBar.DockSite();
            this.dockSiteRight = new DevComponents.DotNetBar.DockSite();
            this.dockSiteCenterTop = new DevComponents.DotNetBar.DockSite();
            this.barInformationBar = new DevComponents.DotNetBar.Bar();
            this.panelDockContainer18 = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelExTopBarNotification = new DevComponents.DotNetBar.PanelEx();
            this.dockContainerItem2 = new DevComponents.DotNetBar.DockContainerItem();
            this.dockSiteTopBelowMenu = new DevComponents.DotNetBar.DockSite();
            this.imageList_Scanning = new System.Windows.Forms.ImageList(this.components);
            this.dockContainerItemScanning = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItemTaxonomies = new DevComponents.DotNetBar.DockContainerItem();
            this.icons = new System.Windows.Forms.ImageList(this.components);
            this.panelDockContainer1 = new DevComponents.DotNetBar.PanelDockContainer();
            this.dockContainerItem1 = new DevComponents.DotNetBar.DockContainerItem();
            this.labelZoom = new System.Windows.Forms.Label();
            this.ribbonControl1 = new DevComponents.DotNetBar.RibbonControl();
            this.ribbonPanel1 = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonBar5 = new DevComponents.DotNetBar.RibbonBar();
            this.buttonItemHelp = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemPortal = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar11 = new DevComponents.DotNetBar.RibbonBar();
            this.buttonItemShowPropertiesPane = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemShowObjectPickerPane = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemShowOutputPane = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar6 = new DevComponents.DotNetBar.RibbonBar();
            this.buttonItemRepositoryDesigner = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemDataDictionary = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemTaxonomy = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemLineageGroups = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar3 = new DevComponents.DotNetBar.RibbonBar();
            this.buttonItemMetadataNavigator = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemMainSearch = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem30 = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar2 = new DevComponents.DotNetBar.RibbonBar();
            this.buttonItemMainScanWizard = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemMainImportMetadata = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemDatabaseImport = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem21 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem20 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem22 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem23 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem24 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemAdapters = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemAutoScanUtility = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemScanStatus = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar1 = new DevComponents.DotNetBar.RibbonBar();
            this.buttonItem_MainConnectWizard = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer6 = new DevComponents.DotNetBar.ItemContainer();
            this.buttonItemMainConnections = new DevComponents.DotNetBar.ButtonItem();
            this.Default = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemRefreshMain = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonPanel3 = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonBar9 = new DevComponents.DotNetBar.RibbonBar();
            this.buttonItemPurgeDeleted = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemReconcileObjectTypes = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar7 = new DevComponents.DotNetBar.RibbonBar();
            this.buttonItemSDKHelp = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem4 = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonPanel2 = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonBar12 = new DevComponents.DotNetBar.RibbonBar();
            this.buttonItemApplicationLogs = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemScanLogFiles = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar8 = new DevComponents.DotNetBar.RibbonBar();
            this.buttonItem15 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemScanRules = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar4 = new DevComponents.DotNetBar.RibbonBar();
            this.buttonItemConnectionMgr = new DevComponents.DotNetBar.ButtonItem();
            this.ButtonItemSettings = new DevComponents.DotNetBar.ButtonItem();
            this.SydeVelStartButton = new DevComponents.DotNetBar.Office2007StartButton();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer3 = new DevComponents.DotNetBar.ItemContainer();
            this.buttonItemConnectionManager = new DevComponents.DotNetBar.ButtonItem();
            this.filemenuRegister2 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemClose1 = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer4 = new DevComponents.DotNetBar.ItemContainer();
            this.buttonItemOptions = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonTabItemRepository = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonTabItemConfiguration = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonTabItemView = new DevComponents.DotNetBar.RibbonTabItem();
            this.buttonChangeStyle = new DevComponents.DotNetBar.ButtonItem();
            this.buttonStyleMetro = new DevComponents.DotNetBar.ButtonItem();
            this.AppCommandTheme = new DevComponents.DotNetBar.Command(this.components);
            this.buttonStyleOffice2010Blue = new DevComponents.DotNetBar.ButtonItem();
            this.buttonStyleOffice2010Silver = new DevComponents.DotNetBar.ButtonItem();
            this.buttonStyleOffice2010Black = new DevComponents.DotNetBar.ButtonItem();
            this.buttonStyleVS2010 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem62 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonStyleOffice2007Blue = new DevComponents.DotNetBar.ButtonItem();
            this.buttonStyleOffice2007Black = new DevComponents.DotNetBar.ButtonItem();
            this.buttonStyleOffice2007Silver = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem60 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem16 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonStyleCustom = new DevComponents.DotNetBar.ColorPickerDropDown();
            this.qatCustomizeItem1 = new DevComponents.DotNetBar.QatCustomizeItem();
            this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
            this.PopupScanners = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_LaunchScanner = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_UnRegisterScanner = new System.Windows.Forms.ToolStripMenuItem();
            this.Popup_LinkedDocuments = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Popup_LinkedDocuments_RemoveLink = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.Popup_LinkedDocuments_Refresh = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripDesigner = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemDesignerProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDesignerSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemDesingerRemoveNode = new System.Windows.Forms.ToolStripMenuItem();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.itemContainer7 = new DevComponents.DotNetBar.ItemContainer();
            this.switchButtonItem2 = new DevComponents.DotNetBar.SwitchButtonItem();
            this.itemContainer8 = new DevComponents.DotNetBar.ItemContainer();
            this.switchButtonItem3 = new DevComponents.DotNetBar.SwitchButtonItem();
            this.dockContainerItemBusinessSemantics = new DevComponents.DotNetBar.DockContainerItem();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.dockSiteBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barBottomMessages)).BeginInit();
            this.barBottomMessages.SuspendLayout();
            this.panelDockContainer10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewScanHistory)).BeginInit();
            this.panelDockContainer5.SuspendLayout();
            this.panelDockContainer11.SuspendLayout();
            this.panelDockContainer20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.toolStrip_PropertyEditor.SuspendLayout();
            this.dockSiteCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barDocumentDocArea)).BeginInit();
            this.barDocumentDocArea.SuspendLayout();
            this.panelDockContainer7.SuspendLayout();
            this.panelDockContainer4.SuspendLayout();
            this.panelGettingStarted.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panelDockContainer15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlPreviewWindow)).BeginInit();
            this.tabControlPreviewWindow.SuspendLayout();
            this.tabControlPanel8.SuspendLayout();
            this.tabControlPanel19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerLineageMappings)).BeginInit();
            this.splitContainerLineageMappings.Panel1.SuspendLayout();
            this.splitContainerLineageMappings.Panel2.SuspendLayout();
            this.splitContainerLineageMappings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeGX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolStripMappingDesigner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMappings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolStripMappingList)).BeginInit();
            this.tabControlPanel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_ChangeHist)).BeginInit();
            this.splitContainer_ChangeHist.Panel1.SuspendLayout();
            this.splitContainer_ChangeHist.Panel2.SuspendLayout();
            this.splitContainer_ChangeHist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewChangeHistory)).BeginInit();
            this.groupPanelChangeHist.SuspendLayout();
            this.toolStrip4.SuspendLayout();
            this.tabControlPanel9.SuspendLayout();
            this.panelDockContainer16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewScanners)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).BeginInit();
            this.panelDockContainerScanMonitor.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLastKnownStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.panelDockContainer17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTree2)).BeginInit();
            this.expandablePanel2.SuspendLayout();
            this.panelDockContainerObjectEditor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeObjectEditing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditObjectsGrid)).BeginInit();
            this.panelDockContainer19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataDictionary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigatorDataDictionary)).BeginInit();
            this.panelDockContainer21.SuspendLayout();
            this.panelDockContainer6.SuspendLayout();
            this.dockSiteLeftPane.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barRepositoryExplorer)).BeginInit();
            this.barRepositoryExplorer.SuspendLayout();
            this.panelDockContainer2.SuspendLayout();
            this.panelDockContainer14.SuspendLayout();
            this.dockSiteRightPane.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            this.bar3.SuspendLayout();
            this.panelDockContainer13.SuspendLayout();
            this.panelDockContainer8.SuspendLayout();
            this.panelDockContainer9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar4)).BeginInit();
            this.panelDockContainer3.SuspendLayout();
            this.dockSiteBottomForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barStatusBar)).BeginInit();
            this.barStatusBar.SuspendLayout();
            this.panelDockContainer12.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.dockSiteCenterTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barInformationBar)).BeginInit();
            this.barInformationBar.SuspendLayout();
            this.panelDockContainer18.SuspendLayout();
            this.ribbonControl1.SuspendLayout();
            this.ribbonPanel1.SuspendLayout();
            this.ribbonPanel3.SuspendLayout();
            this.ribbonPanel2.SuspendLayout();
            this.PopupScanners.SuspendLayout();
            this.Popup_LinkedDocuments.SuspendLayout();
            this.contextMenuStripDesigner.SuspendLayout();
            this.SuspendLayout();
            // 
            // dotNetBarManager1
            // 
            this.dotNetBarManager1.AutoDispatchShortcuts.AddRange(new DevComponents.DotNetBar.eShortcut[] {
            DevComponents.DotNetBar.eShortcut.F1,
            DevComponents.DotNetBar.eShortcut.CtrlC,
            DevComponents.DotNetBar.eShortcut.CtrlA,
            DevComponents.DotNetBar.eShortcut.CtrlV,
            DevComponents.DotNetBar.eShortcut.CtrlX,
            DevComponents.DotNetBar.eShortcut.CtrlZ,
            DevComponents.DotNetBar.eShortcut.CtrlY,
            DevComponents.DotNetBar.eShortcut.Del,
            DevComponents.DotNetBar.eShortcut.Ins});
            this.dotNetBarManager1.BottomDockSite = this.dockSiteBottom;
            this.dotNetBarManager1.EnableFullSizeDock = false;
            this.dotNetBarManager1.FillDockSite = this.dockSiteCenter;
            this.dotNetBarManager1.LeftDockSite = this.dockSiteLeftPane;
            this.dotNetBarManager1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.dotNetBarManager1.ParentForm = this;
            this.dotNetBarManager1.RightDockSite = this.dockSiteRightPane;
            this.dotNetBarManager1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dotNetBarManager1.ToolbarBottomDockSite = this.dockSiteBottomForm;
            this.dotNetBarManager1.ToolbarLeftDockSite = this.dockSiteLeft;
            this.dotNetBarManager1.ToolbarRightDockSite = this.dockSiteRight;
            this.dotNetBarManager1.ToolbarTopDockSite = this.dockSiteCenterTop;
            this.dotNetBarManager1.TopDockSite = this.dockSiteTopBelowMenu;
            this.dotNetBarManager1.UseGlobalColorScheme = true;
            // 
            // dockSiteBottom
            // 
            this.dockSiteBottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSiteBottom.Controls.Add(this.barBottomMessages);
            this.dockSiteBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSiteBottom.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentBarContainer(this.barBottomMessages, 1508, 192)}, DevComponents.DotNetBar.eOrientation.Vertical);
            this.dockSiteBottom.Location = new System.Drawing.Point(0, 762);
            this.dockSiteBottom.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dockSiteBottom.Name = "dockSiteBottom";
            this.dockSiteBottom.Size = new System.Drawing.Size(1508, 195);
            this.dockSiteBottom.TabIndex = 3;
            this.dockSiteBottom.TabStop = false;
            // 
            // barBottomMessages
            // 
            this.barBottomMessages.AccessibleDescription = "DotNetBar Bar (barBottomMessages)";
            this.barBottomMessages.AccessibleName = "DotNetBar Bar";
            this.barBottomMessages.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.barBottomMessages.AutoHide = true;
            this.barBottomMessages.AutoSyncBarCaption = true;
            this.barBottomMessages.CloseSingleTab = true;
            this.barBottomMessages.Controls.Add(this.panelDockContainer10);
            this.barBottomMessages.Controls.Add(this.panelDockContainer5);
            this.barBottomMessages.Controls.Add(this.panelDockContainer11);
            this.barBottomMessages.Controls.Add(this.panelDockContainer20);
            this.barBottomMessages.DockTabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Left;
            this.barBottomMessages.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barBottomMessages.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.barBottomMessages.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockContainerItemApplicationLogs,
            this.dockContainerItemScanJobHistory,
            this.dockContainerItemMessages,
            this.dockContainerItemScanLogDetails});
            this.barBottomMessages.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.barBottomMessages.Location = new System.Drawing.Point(0, 3);
            this.barBottomMessages.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barBottomMessages.Name = "barBottomMessages";
            this.barBottomMessages.SelectedDockTab = 1;
            this.barBottomMessages.Size = new System.Drawing.Size(1508, 192);
            this.barBottomMessages.Stretch = true;
            this.barBottomMessages.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.barBottomMessages.TabIndex = 0;
            this.barBottomMessages.TabStop = false;
            this.barBottomMessages.Tag = "Messages";
            this.barBottomMessages.Text = "Scan Logs";
            // 
            // panelDockContainer10
            // 
            this.panelDockContainer10.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelDockContainer10.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer10.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainer10.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainer10.Style.GradientAngle = 90;
            this.panelDockContainer10.Controls.Add(this.dataGridViewScanHistory);
            this.panelDockContainer10.Location = new System.Drawing.Point(3, 48);
            this.panelDockContainer10.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelDockContainer10.Name = "panelDockContainer10";
            this.panelDockContainer10.Size = new System.Drawing.Size(1502, 141);
            this.panelDockContainer10.TabIndex = 2;
            // 
            // dataGridViewScanHistory
            // 
            this.dataGridViewScanHistory.AllowUserToAddRows = false;
            this.dataGridViewScanHistory.AllowUserToDeleteRows = false;
            this.dataGridViewScanHistory.AllowUserToResizeRows = false;
            this.dataGridViewScanHistory.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewScanHistory.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewScanHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewScanHistory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewImageColumn3,
            this.dataGridViewTextBoxColumn15,
            this.dataGridViewTextBoxColumn16,
            this.dataGridViewTextBoxColumn17,
            this.dataGridViewTextBoxColumn18,
            this.dataGridViewTextBoxColumn19,
            this.dataGridViewTextBoxColumn20,
            this.dataGridViewTextBoxColumn21,
            this.dataGridViewTextBoxColumn22,
            this.Details});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewScanHistory.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewScanHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewScanHistory.EnableHeadersVisualStyles = false;
            this.dataGridViewScanHistory.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.dataGridViewScanHistory.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewScanHistory.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dataGridViewScanHistory.MultiSelect = false;
            this.dataGridViewScanHistory.Name = "dataGridViewScanHistory";
            this.dataGridViewScanHistory.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewScanHistory.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewScanHistory.RowHeadersVisible = false;
            this.dataGridViewScanHistory.RowTemplate.Height = 24;
            this.dataGridViewScanHistory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewScanHistory.Size = new System.Drawing.Size(1502, 141);
            this.superTooltip1.SetSuperTooltip(this.dataGridViewScanHistory, new DevComponents.DotNetBar.SuperTooltipInfo("Double Click for Details", "", "Double Click to view Scan Details...", null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.dataGridViewScanHistory.TabIndex = 102;
            this.dataGridViewScanHistory.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewScanHistory_CellContentDoubleClick);
            // 
            // dataGridViewImageColumn3
            // 
            this.dataGridViewImageColumn3.HeaderText = "";
            this.dataGridViewImageColumn3.Name = "dataGridViewImageColumn3";
            this.dataGridViewImageColumn3.ReadOnly = true;
            this.dataGridViewImageColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewImageColumn3.Width = 32;
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.HeaderText = "Type";
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.ReadOnly = true;
            this.dataGridViewTextBoxColumn15.Width = 150;
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.HeaderText = "Source";
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn17
            // 
            this.dataGridViewTextBoxColumn17.HeaderText = "Catalog";
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn17.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.FillWeight = 67.8136F;
            this.dataGridViewTextBoxColumn18.HeaderText = "Status";
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.ReadOnly = true;
            this.dataGridViewTextBoxColumn18.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn18.Width = 73;
            // 
            // dataGridViewTextBoxColumn19
            // 
            this.dataGridViewTextBoxColumn19.HeaderText = "Errors";
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            this.dataGridViewTextBoxColumn19.ReadOnly = true;
            this.dataGridViewTextBoxColumn19.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn19.Width = 60;
            // 
            // dataGridViewTextBoxColumn20
            // 
            this.dataGridViewTextBoxColumn20.HeaderText = "Warnings";
            this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            this.dataGridViewTextBoxColumn20.ReadOnly = true;
            this.dataGridViewTextBoxColumn20.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn20.Width = 70;
            // 
            // dataGridViewTextBoxColumn21
            // 
            this.dataGridViewTextBoxColumn21.HeaderText = "Elapsed";
            this.dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
            this.dataGridViewTextBoxColumn21.ReadOnly = true;
            this.dataGridViewTextBoxColumn21.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn21.Width = 80;
            // 
            // dataGridViewTextBoxColumn22
            // 
            this.dataGridViewTextBoxColumn22.HeaderText = "Objects";
            this.dataGridViewTextBoxColumn22.Name = "dataGridViewTextBoxColumn22";
            this.dataGridViewTextBoxColumn22.ReadOnly = true;
            this.dataGridViewTextBoxColumn22.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn22.Width = 60;
            // 
            // Details
            // 
            this.Details.HeaderText = " ";
            this.Details.Name = "Details";
            this.Details.ReadOnly = true;
            this.Details.Width = 2500;
            // 
            // panelDockContainer5
            // 
            this.panelDockContainer5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelDockContainer5.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer5.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainer5.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainer5.Style.GradientAngle = 90;
            this.panelDockContainer5.Controls.Add(this.textBoxApplicationLogs);
            this.panelDockContainer5.Location = new System.Drawing.Point(3, 48);
            this.panelDockContainer5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelDockContainer5.Name = "panelDockContainer5";
            this.panelDockContainer5.Size = new System.Drawing.Size(1502, 141);
            this.panelDockContainer5.TabIndex = 0;
            // 
            // textBoxApplicationLogs
            // 
            this.textBoxApplicationLogs.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxApplicationLogs.Border.Class = "TextBoxBorder";
            this.textBoxApplicationLogs.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxApplicationLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxApplicationLogs.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxApplicationLogs.Location = new System.Drawing.Point(0, 0);
            this.textBoxApplicationLogs.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxApplicationLogs.Multiline = true;
            this.textBoxApplicationLogs.Name = "textBoxApplicationLogs";
            this.textBoxApplicationLogs.Size = new System.Drawing.Size(1502, 141);
            this.textBoxApplicationLogs.TabIndex = 1;
            this.textBoxApplicationLogs.WatermarkText = "Status Messages Here...";
            // 
            // panelDockContainer11
            // 
            this.panelDockContainer11.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelDockContainer11.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer11.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainer11.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainer11.Style.GradientAngle = 90;
            this.panelDockContainer11.Controls.Add(this.textBoxMessages);
            this.panelDockContainer11.Location = new System.Drawing.Point(3, 48);
            this.panelDockContainer11.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelDockContainer11.Name = "panelDockContainer11";
            this.panelDockContainer11.Size = new System.Drawing.Size(1502, 141);
            this.panelDockContainer11.TabIndex = 3;
            // 
            // textBoxMessages
            // 
            this.textBoxMessages.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxMessages.Border.Class = "TextBoxBorder";
            this.textBoxMessages.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxMessages.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxMessages.Location = new System.Drawing.Point(0, 0);
            this.textBoxMessages.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxMessages.Multiline = true;
            this.textBoxMessages.Name = "textBoxMessages";
            this.textBoxMessages.Size = new System.Drawing.Size(1502, 141);
            this.textBoxMessages.TabIndex = 0;
            this.textBoxMessages.WatermarkText = "Status Messages Here...";
            // 
            // panelDockContainer20
            // 
            this.panelDockContainer20.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelDockContainer20.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer20.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainer20.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainer20.Style.GradientAngle = 90;
            this.panelDockContainer20.Controls.Add(this.dataGridViewX1);
            this.panelDockContainer20.Controls.Add(this.toolStrip1);
            this.panelDockContainer20.Controls.Add(this.toolStrip_PropertyEditor);
            this.panelDockContainer20.Location = new System.Drawing.Point(3, 48);
            this.panelDockContainer20.Name = "panelDockContainer20";
            this.panelDockContainer20.Size = new System.Drawing.Size(1502, 141);
            this.panelDockContainer20.TabIndex = 5;
            // 
            // dataGridViewX1
            // 
            this.dataGridViewX1.AllowUserToAddRows = false;
            this.dataGridViewX1.AllowUserToDeleteRows = false;
            this.dataGridViewX1.AllowUserToResizeRows = false;
            this.dataGridViewX1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewX1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewX1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewX1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column2,
            this.dataGridViewTextBoxColumn3,
            this.Column3,
            this.Column1});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewX1.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewX1.EnableHeadersVisualStyles = false;
            this.dataGridViewX1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.dataGridViewX1.Location = new System.Drawing.Point(0, 25);
            this.dataGridViewX1.MultiSelect = false;
            this.dataGridViewX1.Name = "dataGridViewX1";
            this.dataGridViewX1.ReadOnly = true;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewX1.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewX1.RowHeadersVisible = false;
            this.dataGridViewX1.RowTemplate.Height = 24;
            this.dataGridViewX1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewX1.Size = new System.Drawing.Size(1502, 116);
            this.dataGridViewX1.TabIndex = 106;
            // 
            // Column2
            // 
            this.Column2.FillWeight = 30.76923F;
            this.Column2.Frozen = true;
            this.Column2.HeaderText = "";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column2.Width = 16;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.FillWeight = 187.3404F;
            this.dataGridViewTextBoxColumn3.HeaderText = "Description";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.FillWeight = 91.4649F;
            this.Column3.HeaderText = "Source";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 179;
            // 
            // Column1
            // 
            this.Column1.FillWeight = 90.42552F;
            this.Column1.HeaderText = "TimeStamp";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 176;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator4,
            this.toolStripButton2,
            this.toolStripSeparator5,
            this.toolStripDropDownButton1,
            this.toolStripSeparator8,
            this.toolStripLabel1});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 25);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(1502, 116);
            this.toolStrip1.TabIndex = 107;
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 116);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 113);
            this.toolStripButton2.Text = "Refresh";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 116);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripSeparator7,
            this.toolStripMenuItem4});
            this.toolStripDropDownButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(135, 113);
            this.toolStripDropDownButton1.Text = "Log Filter Mode";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Checked = true;
            this.toolStripMenuItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem1.Image")));
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(207, 22);
            this.toolStripMenuItem1.Text = "Show Summary";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem2.Image")));
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(207, 22);
            this.toolStripMenuItem2.Text = "Show Errors Only";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem3.Image")));
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(207, 22);
            this.toolStripMenuItem3.Text = "Show Warnings Only";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(204, 6);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem4.Image")));
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(207, 22);
            this.toolStripMenuItem4.Text = "Show All log Details";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 116);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(47, 113);
            this.toolStripLabel1.Text = "Empty";
            // 
            // toolStrip_PropertyEditor
            // 
            this.toolStrip_PropertyEditor.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.toolStrip_PropertyEditor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.toolStripButtonLogViewer_Refresh,
            this.toolStripSeparator3,
            this.toolStripButtonLogViewer,
            this.toolStripSeparator40,
            this.toolStripLabelScanTimeStamp});
            this.toolStrip_PropertyEditor.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip_PropertyEditor.Location = new System.Drawing.Point(0, 0);
            this.toolStrip_PropertyEditor.Name = "toolStrip_PropertyEditor";
            this.toolStrip_PropertyEditor.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip_PropertyEditor.Size = new System.Drawing.Size(1502, 25);
            this.toolStrip_PropertyEditor.TabIndex = 105;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonLogViewer_Refresh
            // 
            this.toolStripButtonLogViewer_Refresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonLogViewer_Refresh.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonLogViewer_Refresh.Image")));
            this.toolStripButtonLogViewer_Refresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLogViewer_Refresh.Name = "toolStripButtonLogViewer_Refresh";
            this.toolStripButtonLogViewer_Refresh.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonLogViewer_Refresh.Text = "Refresh";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonLogViewer
            // 
            this.toolStripButtonLogViewer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonLogViewer_ShowSummary,
            this.toolStripButtonLogViewer_ShowErrors,
            this.toolStripButtonLogViewer_ShowWarnings,
            this.toolStripSeparator2,
            this.toolStripButtonLogViewer_ShowAll});
            this.toolStripButtonLogViewer.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripButtonLogViewer.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonLogViewer.Image")));
            this.toolStripButtonLogViewer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLogViewer.Name = "toolStripButtonLogViewer";
            this.toolStripButtonLogViewer.Size = new System.Drawing.Size(135, 22);
            this.toolStripButtonLogViewer.Text = "Log Filter Mode";
            // 
            // toolStripButtonLogViewer_ShowSummary
            // 
            this.toolStripButtonLogViewer_ShowSummary.Checked = true;
            this.toolStripButtonLogViewer_ShowSummary.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripButtonLogViewer_ShowSummary.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonLogViewer_ShowSummary.Image")));
            this.toolStripButtonLogViewer_ShowSummary.Name = "toolStripButtonLogViewer_ShowSummary";
            this.toolStripButtonLogViewer_ShowSummary.Size = new System.Drawing.Size(207, 22);
            this.toolStripButtonLogViewer_ShowSummary.Text = "Show Summary";
            // 
            // toolStripButtonLogViewer_ShowErrors
            // 
            this.toolStripButtonLogViewer_ShowErrors.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonLogViewer_ShowErrors.Image")));
            this.toolStripButtonLogViewer_ShowErrors.Name = "toolStripButtonLogViewer_ShowErrors";
            this.toolStripButtonLogViewer_ShowErrors.Size = new System.Drawing.Size(207, 22);
            this.toolStripButtonLogViewer_ShowErrors.Text = "Show Errors Only";
            // 
            // toolStripButtonLogViewer_ShowWarnings
            // 
            this.toolStripButtonLogViewer_ShowWarnings.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonLogViewer_ShowWarnings.Image")));
            this.toolStripButtonLogViewer_ShowWarnings.Name = "toolStripButtonLogViewer_ShowWarnings";
            this.toolStripButtonLogViewer_ShowWarnings.Size = new System.Drawing.Size(207, 22);
            this.toolStripButtonLogViewer_ShowWarnings.Text = "Show Warnings Only";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(204, 6);
            // 
            // toolStripButtonLogViewer_ShowAll
            // 
            this.toolStripButtonLogViewer_ShowAll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonLogViewer_ShowAll.Image")));
            this.toolStripButtonLogViewer_ShowAll.Name = "toolStripButtonLogViewer_ShowAll";
            this.toolStripButtonLogViewer_ShowAll.Size = new System.Drawing.Size(207, 22);
            this.toolStripButtonLogViewer_ShowAll.Text = "Show All log Details";
            // 
            // toolStripSeparator40
            // 
            this.toolStripSeparator40.Name = "toolStripSeparator40";
            this.toolStripSeparator40.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabelScanTimeStamp
            // 
            this.toolStripLabelScanTimeStamp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabelScanTimeStamp.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabelScanTimeStamp.Name = "toolStripLabelScanTimeStamp";
            this.toolStripLabelScanTimeStamp.Size = new System.Drawing.Size(47, 22);
            this.toolStripLabelScanTimeStamp.Text = "Empty";
            // 
            // dockContainerItemApplicationLogs
            // 
            this.dockContainerItemApplicationLogs.Control = this.panelDockContainer5;
            this.dockContainerItemApplicationLogs.Name = "dockContainerItemApplicationLogs";
            this.dockContainerItemApplicationLogs.Text = "Log Entries";
            this.dockContainerItemApplicationLogs.Visible = false;
            // 
            // dockContainerItemScanJobHistory
            // 
            this.dockContainerItemScanJobHistory.Control = this.panelDockContainer10;
            this.dockContainerItemScanJobHistory.Name = "dockContainerItemScanJobHistory";
            this.dockContainerItemScanJobHistory.Text = "Scan Logs";
            this.dockContainerItemScanJobHistory.Visible = false;
            // 
            // dockContainerItemMessages
            // 
            this.dockContainerItemMessages.Control = this.panelDockContainer11;
            this.dockContainerItemMessages.Name = "dockContainerItemMessages";
            this.dockContainerItemMessages.Text = "Messages";
            // 
            // dockContainerItemScanLogDetails
            // 
            this.dockContainerItemScanLogDetails.Control = this.panelDockContainer20;
            this.dockContainerItemScanLogDetails.Name = "dockContainerItemScanLogDetails";
            this.dockContainerItemScanLogDetails.Text = "Scan Log Details";
            this.dockContainerItemScanLogDetails.Visible = false;
            // 
            // dockSiteCenter
            // 
            this.dockSiteCenter.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSiteCenter.Controls.Add(this.barDocumentDocArea);
            this.dockSiteCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockSiteCenter.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentBarContainer(this.barDocumentDocArea, 757, 547)}, DevComponents.DotNetBar.eOrientation.Horizontal);
            this.dockSiteCenter.Location = new System.Drawing.Point(334, 215);
            this.dockSiteCenter.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dockSiteCenter.Name = "dockSiteCenter";
            this.dockSiteCenter.Size = new System.Drawing.Size(757, 547);
            this.dockSiteCenter.TabIndex = 11;
            this.dockSiteCenter.TabStop = false;
            // 
            // barDocumentDocArea
            // 
            this.barDocumentDocArea.AccessibleDescription = "DotNetBar Bar (barDocumentDocArea)";
            this.barDocumentDocArea.AccessibleName = "DotNetBar Bar";
            this.barDocumentDocArea.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.barDocumentDocArea.AlwaysDisplayDockTab = true;
            this.barDocumentDocArea.CanCustomize = false;
            this.barDocumentDocArea.CanDockBottom = false;
            this.barDocumentDocArea.CanDockDocument = true;
            this.barDocumentDocArea.CanDockLeft = false;
            this.barDocumentDocArea.CanDockRight = false;
            this.barDocumentDocArea.CanDockTop = false;
            this.barDocumentDocArea.CanHide = true;
            this.barDocumentDocArea.CloseSingleTab = true;
            this.barDocumentDocArea.Controls.Add(this.panelDockContainer7);
            this.barDocumentDocArea.Controls.Add(this.panelDockContainer4);
            this.barDocumentDocArea.Controls.Add(this.panelDockContainer15);
            this.barDocumentDocArea.Controls.Add(this.panelDockContainer16);
            this.barDocumentDocArea.Controls.Add(this.panelDockContainerScanMonitor);
            this.barDocumentDocArea.Controls.Add(this.panelDockContainer17);
            this.barDocumentDocArea.Controls.Add(this.panelDockContainerObjectEditor);
            this.barDocumentDocArea.Controls.Add(this.panelDockContainer19);
            this.barDocumentDocArea.Controls.Add(this.panelDockContainer21);
            this.barDocumentDocArea.Controls.Add(this.panelDockContainer6);
            this.barDocumentDocArea.DockTabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Left;
            this.barDocumentDocArea.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barDocumentDocArea.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockContainerItemStartPage,
            this.dockContainerItemObjectDetails,
            this.dockContainerItem_Scanning,
            this.dockContainerItemScanJobDetails,
            this.dockContainerItemSearchResults,
            this.dockContainerItemEditObjects,
            this.dockContainerItemDataDictionary,
            this.dockContainerItemScanLogViewer,
            this.dockContainerItemIntegrationRules,
            this.dockContainerItemCatalogIntegration});
            this.barDocumentDocArea.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.barDocumentDocArea.Location = new System.Drawing.Point(0, 0);
            this.barDocumentDocArea.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barDocumentDocArea.Name = "barDocumentDocArea";
            this.barDocumentDocArea.SelectedDockTab = 9;
            this.barDocumentDocArea.Size = new System.Drawing.Size(757, 547);
            this.barDocumentDocArea.Stretch = true;
            this.barDocumentDocArea.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.barDocumentDocArea.TabIndex = 0;
            this.barDocumentDocArea.TabNavigation = true;
            this.barDocumentDocArea.TabStop = false;
            // 
            // panelDockContainer7
            // 
            this.panelDockContainer7.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelDockContainer7.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer7.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainer7.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelDockContainer7.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainer7.Style.GradientAngle = 90;
            this.panelDockContainer7.Controls.Add(this.catalogIntegrationDetails1);
            this.panelDockContainer7.Location = new System.Drawing.Point(3, 28);
            this.panelDockContainer7.Name = "panelDockContainer7";
            this.panelDockContainer7.Size = new System.Drawing.Size(751, 516);
            this.panelDockContainer7.TabIndex = 17;
            // 
            // catalogIntegrationDetails1
            // 
            this.catalogIntegrationDetails1.Catalog = null;
            this.catalogIntegrationDetails1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.catalogIntegrationDetails1.Location = new System.Drawing.Point(0, 0);
            this.catalogIntegrationDetails1.Name = "catalogIntegrationDetails1";
            this.catalogIntegrationDetails1.Size = new System.Drawing.Size(751, 516);
            this.catalogIntegrationDetails1.TabIndex = 0;
            // 
            // panelDockContainer4
            // 
            this.panelDockContainer4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelDockContainer4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer4.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainer4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainer4.Style.GradientAngle = 90;
            this.panelDockContainer4.Controls.Add(this.listViewExGettingStarted);
            this.panelDockContainer4.Controls.Add(this.panelGettingStarted);
            this.panelDockContainer4.Controls.Add(this.htmlEditorControlStartPage);
            this.panelDockContainer4.Location = new System.Drawing.Point(3, 28);
            this.panelDockContainer4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelDockContainer4.Name = "panelDockContainer4";
            this.panelDockContainer4.Size = new System.Drawing.Size(751, 516);
            this.panelDockContainer4.TabIndex = 0;
            // 
            // listViewExGettingStarted
            // 
            this.listViewExGettingStarted.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listViewExGettingStarted.AutoArrange = false;
            this.listViewExGettingStarted.BackColor = System.Drawing.Color.White;
            this.listViewExGettingStarted.Border.Class = "ListViewBorder";
            this.listViewExGettingStarted.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.listViewExGettingStarted.ColumnHeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewExGettingStarted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewExGettingStarted.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewExGettingStarted.ForeColor = System.Drawing.Color.Black;
            listViewGroup1.Header = "Getting Started with SydeVel";
            listViewGroup1.Name = "listViewGroup1";
            listViewGroup2.Header = "Metadata Management Tasks";
            listViewGroup2.Name = "listViewGroup2";
            this.listViewExGettingStarted.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2});
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
        }
    }
}
