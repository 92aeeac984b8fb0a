/*
 * Declares the fields of a partial Windows Forms window that also implements IProcessingEvents.
 * Most fields are DotNetBar and Windows Forms controls: a ribbon with tabs, bars and buttons, a
 * set of dock sites with docked panes, grids, trees, HTML editors, property editors, dialogs and
 * context menus. A few fields are not controls: a repository, a logger, an adapter-scanning
 * repository, a current MetadataObject, a bool flag and five handler-typed fields. No field here
 * has an initializer, so every reference field starts as null and the bool starts as false until
 * something assigns it.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using SydeVel.API;
using SydeVel.HTMLEditor.Editor;
using SydeVel.Logging;
using SydeVel.MetaModel;
using SydeVel.MetadataRepository;
using SydeVel.Notifications;
using SydeVel.Studio.User_Controls;

namespace SydeVel.Studio
{
    public partial class Form5 : Form, IProcessingEvents
    {
        /// <summary>
        /// As a bool with no initializer this starts false and stays false until assigned.
        /// </summary>
        private bool m_ColorSelected;
        private ObjectCountEventHandler c;
        private ProgressPercentEventHandler f;
        private ResetProgressEventHandler g;
        private ProgressMessageEventHandler h;
        private cRaiseErrorEventHandler i;
        /// <summary>
        /// Holds a MetadataObject reference that is null until assigned, so any member that reads
        /// it before then must check for null or it will throw NullReferenceException on member
        /// access.
        /// </summary>
        private MetadataObject oobject;
        /// <summary>
        /// These three references (repository, error logger and adapter-scanning repository) also
        /// start as null, and the form cannot use them until they are set. They are not plain
        /// components, so the components container below does not release them unless they are
        /// added to it.
        /// </summary>
        private Repository REPOS;
        private Logger ErrorLogger;
        private AdaptersScanningRepository mAdaptersRepos;
        /// <summary>
        /// An IContainer of the kind the Windows Forms designer uses: a Container disposes every
        /// component added to it when the container itself is disposed, which is how non-control
        /// components such as image lists, menus, dialogs and tooltips get released.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// DotNetBarManager coordinates the DotNetBar bars on the form, and the DockSite fields
        /// that follow are the edge and centre areas where those bars can dock.
        /// </summary>
        private DotNetBarManager dotNetBarManager1;
        private DockSite dockSiteBottom;
        private DockSite dockSiteLeftPane;
        private DockSite dockSiteRightPane;
        private DockSite dockSiteTopBelowMenu;
        private DockSite dockSiteLeft;
        private DockSite dockSiteRight;
        private DockSite dockSiteCenterTop;
        private DockSite dockSiteBottomForm;
        /// <summary>
        /// DotNetBar docking uses three levels. A Bar hosts DockContainerItem tabs, and each
        /// DockContainerItem shows the PanelDockContainer that its Control property refers to.
        /// Adding a new pane therefore means creating all three objects and linking them.
        /// </summary>
        private Bar barBottomMessages;
        private PanelDockContainer panelDockContainer5;
        private DockContainerItem dockContainerItemApplicationLogs;
        private DockSite dockSiteCenter;
        private Bar barDocumentDocArea;
        private PanelDockContainer panelDockContainer4;
        private DockContainerItem dockContainerItemStartPage;
        private Bar barRepositoryExplorer;
        private PanelDockContainer panelDockContainer2;
        private DockContainerItem dockContainerMetadataNavigator;
        /// <summary>
        /// In the ribbon, each RibbonTabItem selects one RibbonPanel, each panel holds RibbonBar
        /// groups, and each RibbonBar holds ButtonItem entries. A button appears only after it is
        /// added to some bar's Items collection.
        /// </summary>
        private RibbonPanel ribbonPanel1;
        private RibbonBar ribbonBar6;
        private ButtonItem buttonItemRepositoryDesigner;
        private ButtonItem buttonItemTaxonomy;
        private ButtonItem buttonItemLineageGroups;
        private RibbonBar ribbonBar3;
        private ButtonItem buttonItemMainSearch;
        private ButtonItem buttonItemMetadataNavigator;
        private ButtonItem buttonItem30;
        private RibbonBar ribbonBar2;
        private ButtonItem buttonItemMainScanWizard;
        private ButtonItem buttonItemMainImportMetadata;
        private ButtonItem buttonItemDatabaseImport;
        private ButtonItem buttonItem21;
        private ButtonItem buttonItem20;
        private ButtonItem buttonItem22;
        private ButtonItem buttonItem23;
        private ButtonItem buttonItem24;
        private ButtonItem buttonItemAdapters;
        private RibbonBar ribbonBar1;
        private ButtonItem buttonItem_MainConnectWizard;
        private ItemContainer itemContainer6;
        private RibbonPanel ribbonPanel3;
        private RibbonPanel ribbonPanel2;
        private RibbonBar ribbonBar4;
        private ButtonItem ButtonItemSettings;
        /// <summary>
        /// These tab items switch the ribbon between its panels. Only one panel is visible at a
        /// time, the one that belongs to the selected tab.
        /// </summary>
        private RibbonTabItem ribbonTabItemRepository;
        private RibbonTabItem ribbonTabItemConfiguration;
        private RibbonTabItem ribbonTabItemView;
        /// <summary>
        /// Office2007StartButton is the ribbon's application-menu button. Its drop-down is built
        /// from nested ItemContainer objects, which lay out their child items in rows or columns.
        /// </summary>
        private Office2007StartButton SydeVelStartButton;
        private ItemContainer itemContainer1;
        private ItemContainer itemContainer2;
        private ItemContainer itemContainer3;
        private ButtonItem buttonItemConnectionManager;
        private ButtonItem filemenuRegister2;
        private ButtonItem buttonItemClose1;
        private ItemContainer itemContainer4;
        private ButtonItem buttonItemOptions;
        private PanelDockContainer panelDockContainer11;
        private PanelDockContainer panelDockContainer10;
        private DockContainerItem dockContainerItemScanJobHistory;
        private DockContainerItem dockContainerItemMessages;
        private DockContainerItem dockContainerItemTaxonomies;
        private DockContainerItem dockContainerItemScanning;
        private PanelDockContainer panelDockContainer1;
        private DockContainerItem dockContainerItem1;
        /// <summary>
        /// StyleManager applies one visual style to the DotNetBar controls of the application, so a
        /// theme change happens in one place instead of on each control.
        /// </summary>
        private StyleManager styleManager1;
        private Bar bar3;
        private PanelDockContainer panelDockContainer3;
        private PanelDockContainer panelDockContainer9;
        private DockContainerItem dockContainerItemUserGroups;
        private DockContainerItem dockContainerItemLineageGroups;
        private PanelDockContainer panelDockContainer13;
        private PanelDockContainer panelDockContainer8;
        private DockContainerItem dockContainerItemObjectPicker;
        private DockContainerItem dockContainerItemProperties;
        private PanelDockContainer panelDockContainer14;
        private DockContainerItem dockContainerItemRepositoryDesigner;
        /// <summary>
        /// A DotNetBar Command lets several items share one Executed handler and one enabled state.
        /// Items bound to it all raise that handler, which can tell them apart by the sender.
        /// </summary>
        private Command AppCommandTheme;
        private ButtonItem buttonChangeStyle;
        private ButtonItem buttonStyleMetro;
        private ButtonItem buttonStyleOffice2010Blue;
        private ButtonItem buttonStyleOffice2010Silver;
        private ButtonItem buttonStyleOffice2010Black;
        private ButtonItem buttonStyleVS2010;
        private ButtonItem buttonItem62;
        private ButtonItem buttonStyleOffice2007Blue;
        private ButtonItem buttonStyleOffice2007Black;
        private ButtonItem buttonStyleOffice2007Silver;
        private ButtonItem buttonItem60;
        private ButtonItem buttonItem16;
        /// <summary>
        /// Typed as ColorPickerDropDown rather than ButtonItem, so it offers a color choice instead
        /// of a fixed style.
        /// </summary>
        private ColorPickerDropDown buttonStyleCustom;
        private PanelDockContainer panelDockContainer15;
        private DockContainerItem dockContainerItemObjectDetails;
        /// <summary>
        /// Fully qualified because System.Windows.Forms also defines TabControl and both namespaces
        /// are imported. The bare name would be ambiguous and would not compile.
        /// </summary>
        private DevComponents.DotNetBar.TabControl tabControlPreviewWindow;
        /// <summary>
        /// In the DotNetBar tab control each TabItem pairs with a TabControlPanel through its
        /// AttachedControl property. The panel holds the page content and the item is the clickable
        /// tab.
        /// </summary>
        private TabControlPanel tabControlPanel11;
        private PropertiesEditor propertiesEditor1;
        private TabItem tabItemArtifactProperties;
        private TabControlPanel tabControlPanel9;
        /// <summary>
        /// A Windows Forms PropertyGrid shows the public properties of whatever object is placed in
        /// its SelectedObject. When that is null, the grid is empty.
        /// </summary>
        private PropertyGrid propertyGridPreview;
        private TabItem tabItem2;
        private TabControlPanel tabControlPanel12;
        /// <summary>
        /// Splits the history tab between the change grid and the group panel that holds the list
        /// view.
        /// </summary>
        private SplitContainer splitContainer_ChangeHist;
        private DataGridView dataGridViewChangeHistory;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn27;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn28;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn29;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn30;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn31;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn32;
        private GroupPanel groupPanelChangeHist;
        private ListView listViewHistoryProperties;
        /// <summary>
        /// A bare ColumnHeader resolves to System.Windows.Forms.ColumnHeader because
        /// DevComponents.AdvTree is not imported. That is why the AdvTree column headers further
        /// down must be written fully qualified.
        /// </summary>
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader12;
        private ColumnHeader columnHeader13;
        private ToolStrip toolStrip4;
        private ToolStripButton toolStripButton20;
        private ToolStripButton toolStripButton21;
        private ToolStripSeparator toolStripSeparator42;
        private ToolStripButton toolStripButtonChangeHistoryRefresh;
        private ToolStripSeparator toolStripSeparator43;
        private ToolStripButton toolStripButton23;
        private ToolStripButton toolStripButton24;
        private TabItem tabItemHistory;
        private TabControlPanel tabControlPanel8;
        /// <summary>
        /// Two HtmlEditorControl instances from SydeVel.HTMLEditor.Editor are declared for the same
        /// web-preview tab panel.
        /// </summary>
        private HtmlEditorControl htmlEditorControl_HTMLPreview;
        private HtmlEditorControl htmlEditorControl3;
        private TabItem tabItemWebPreview;
        private TabControlPanel tabControlPanel19;
        private SplitContainer splitContainerLineageMappings;
        /// <summary>
        /// Qualified so that it names the Windows Forms Label explicitly. The DotNetBar labels in
        /// this class are declared as LabelX instead.
        /// </summary>
        private System.Windows.Forms.Label labelZoom;
        /// <summary>
        /// TreeGX draws its nodes as a diagram. NodeConnector objects set how the lines between
        /// nodes are drawn, and DevComponents.Tree.ElementStyle objects set how nodes look. These
        /// Tree types are separate from the AdvTree types used below, so a node of one kind cannot
        /// be added to a tree of the other.
        /// </summary>
        private DevComponents.Tree.TreeGX treeGX1;
        private DevComponents.Tree.Node node1;
        private DevComponents.Tree.Node TargetMap;
        private DevComponents.Tree.Node ParentChildMap;
        private DevComponents.Tree.Node ParentMap;
        private DevComponents.Tree.Node ParentCatalogNode;
        private DevComponents.Tree.Node node15;
        private DevComponents.Tree.Node node18;
        private DevComponents.Tree.Node node2;
        private DevComponents.Tree.ElementStyle elementStyle1;
        private DevComponents.Tree.Node SrcMap;
        private DevComponents.Tree.Node node3;
        private DevComponents.Tree.Node node4;
        private DevComponents.Tree.Node node5;
        private DevComponents.Tree.Node node6;
        private DevComponents.Tree.NodeConnector nodeConnector2;
        private DevComponents.Tree.NodeConnector nodeConnector1;
        private DevComponents.Tree.ElementStyle elementStyle3;
        private DevComponents.Tree.ElementStyle elementStyle2;
        /// <summary>
        /// A plain Windows Forms DataGridView, unlike the DataGridViewX grids elsewhere in this
        /// class.
        /// </summary>
        private DataGridView dataGridViewMappings;
        private TabItem tabItemArtifactLineageMappings;
        private ButtonItem buttonItemMainConnections;
        private ButtonItem buttonItemRefreshMain;
        private ConfigurationEditor configurationEditor1;
        /// <summary>
        /// Images in an ImageList are looked up by index or by key. Reordering the images changes
        /// what each index shows wherever an index is used.
        /// </summary>
        private ImageList icons;
        /// <summary>
        /// A ContextMenuStrip pops up on right-click only for a control whose ContextMenuStrip
        /// property refers to it. Otherwise it has to be opened by calling Show.
        /// </summary>
        private ContextMenuStrip PopupScanners;
        private ToolStripMenuItem toolStripMenuItem_LaunchScanner;
        private ToolStripMenuItem toolStripMenuItem_UnRegisterScanner;
        private ContextMenuStrip Popup_LinkedDocuments;
        private ToolStripMenuItem Popup_LinkedDocuments_RemoveLink;
        private ToolStripSeparator toolStripSeparator19;
        private ToolStripMenuItem Popup_LinkedDocuments_Refresh;
        private ContextMenuStrip contextMenuStripDesigner;
        private ToolStripMenuItem toolStripMenuItemDesignerProperties;
        private ToolStripSeparator toolStripDesignerSeparator1;
        private ToolStripMenuItem toolStripMenuItemDesingerRemoveNode;
        /// <summary>
        /// PrintPreviewDialog renders the PrintDocument set in its Document property.
        /// SaveFileDialog exposes the chosen path in FileName, and that path is meaningful only
        /// when ShowDialog returns DialogResult.OK.
        /// </summary>
        private PrintPreviewDialog printPreviewDialog1;
        private SaveFileDialog saveFileDialog1;
        private PanelDockContainer panelDockContainer16;
        private DockContainerItem dockContainerItem_Scanning;
        /// <summary>
        /// SuperTooltip shows rich tooltips, but a control gets one only after a SuperTooltipInfo
        /// has been set for it on this component.
        /// </summary>
        private SuperTooltip superTooltip1;
        private PropertiesEditor propertiesEditor2;
        /// <summary>
        /// DataGridViewX derives from DataGridView, so standard DataGridView members, events and
        /// column types all work on it.
        /// </summary>
        private DataGridViewX dataGridViewScanners;
        private PanelDockContainer panelDockContainer17;
        private DockContainerItem dockContainerItemSearchResults;
        /// <summary>
        /// In AdvTree, a node's own text fills the first column and each Cell added to node.Cells
        /// fills the next column. That fits the pairs of Cell fields below against the three column
        /// headers.
        /// </summary>
        private DevComponents.AdvTree.AdvTree advTree2;
        private DevComponents.AdvTree.ColumnHeader columnHeader4;
        private DevComponents.AdvTree.ColumnHeader columnHeader5;
        private DevComponents.AdvTree.ColumnHeader columnHeader6;
        private DevComponents.AdvTree.Node node7;
        private DevComponents.AdvTree.Node node8;
        private DevComponents.AdvTree.Node node9;
        private DevComponents.AdvTree.Cell cell11;
        private DevComponents.AdvTree.Cell cell12;
        private DevComponents.AdvTree.Node node10;
        private DevComponents.AdvTree.Node node11;
        private DevComponents.AdvTree.Cell cell7;
        private DevComponents.AdvTree.Cell cell8;
        /// <summary>
        /// A bare ElementStyle resolves through the imported DotNetBar namespaces, so this is a
        /// different type from DevComponents.Tree.ElementStyle above. It can style AdvTree nodes
        /// but not TreeGX nodes.
        /// </summary>
        private ElementStyle unreadEmailStyle;
        private DevComponents.AdvTree.Node node12;
        private DevComponents.AdvTree.Cell cell15;
        private DevComponents.AdvTree.Cell cell16;
        private DevComponents.AdvTree.Node node13;
        private DevComponents.AdvTree.Cell cell13;
        private DevComponents.AdvTree.Cell cell14;
        private DevComponents.AdvTree.Node node14;
        private DevComponents.AdvTree.Cell cell1;
        private DevComponents.AdvTree.Cell cell2;
        private DevComponents.AdvTree.Node node16;
        private DevComponents.AdvTree.Cell cell3;
        private DevComponents.AdvTree.Cell cell4;
        private DevComponents.AdvTree.Node node17;
        private DevComponents.AdvTree.Cell cell5;
        private DevComponents.AdvTree.Cell cell6;
        private DevComponents.AdvTree.Node node19;
        private DevComponents.AdvTree.Node node20;
        private DevComponents.AdvTree.Cell cell9;
        private DevComponents.AdvTree.Cell cell10;
        private DevComponents.AdvTree.Node node21;
        private ElementStyle elementStyle4;
        private ElementStyle elementStyle7;
        private ExpandablePanel expandablePanel2;
        /// <summary>
        /// ExpandablePanel can collapse to its title bar, which hides its child text boxes and
        /// button without removing them or clearing what has been typed.
        /// </summary>
        private TextBoxDropDown textBoxDropDown1;
        private LabelX labelX114;
        private LabelX labelX113;
        private LabelX labelX112;
        private LabelX labelX111;
        private TextBoxX textBoxX4;
        private TextBoxX textBoxX3;
        private TextBoxX textBoxX2;
        private TextBoxX textBoxX1;
        private ButtonX buttonX2_FindNow;
        private ImageList imageList_Scanning;
        private DataGridViewX dataGridViewScanHistory;
        private HtmlEditorControl htmlEditorControlStartPage;
        private ConfigurationEditor configurationEditor2;
        private RibbonBar ribbonBar7;
        private RibbonBar ribbonBar8;
        private ItemContainer itemContainer7;
        /// <summary>
        /// SwitchButtonItem is an on/off toggle, and its Value property holds the current state.
        /// </summary>
        private SwitchButtonItem switchButtonItem2;
        private ItemContainer itemContainer8;
        private SwitchButtonItem switchButtonItem3;
        private ButtonItem buttonItemSDKHelp;
        /// <summary>
        /// Named like a ToolStrip but typed as a DotNetBar Bar, so the items it holds are DotNetBar
        /// items such as ButtonItem, ComboBoxItem and SliderItem rather than ToolStrip items.
        /// </summary>
        private Bar toolStripMappingDesigner;
        private ButtonItem buttonItemMappingDesignerRefresh;
        private ButtonItem buttonItemMappingDesignerSave;
        private ButtonItem buttonItemMappingDesignerSaveAll;
        private ButtonItem buttonItemMappingDesignerPrint;
        private ComboBoxItem toolStripDropDownButtonLayout;
        private ComboBoxItem toolStripDropDownButtonLayoutType;
        /// <summary>
        /// SliderItem keeps an integer Value within its Minimum and Maximum range.
        /// </summary>
        private SliderItem trackBarMappingDesigner;
        /// <summary>
        /// QatCustomizeItem adds the menu that lets the user customize the ribbon's Quick Access
        /// Toolbar.
        /// </summary>
        private QatCustomizeItem qatCustomizeItem1;
        private Bar barInformationBar;
        private PanelDockContainer panelDockContainer18;
        private DockContainerItem dockContainerItem2;
        /// <summary>
        /// PanelEx is a DotNetBar panel with its own style settings. It hosts other controls like a
        /// normal Panel does.
        /// </summary>
        private PanelEx panelExTopBarNotification;
        private Bar barStatusBar;
        private PanelDockContainer panelDockContainer12;
        private PanelEx panelEx2;
        private DockContainerItem dockContainerItem4;
        private LabelX labelConnectionStatus;
        /// <summary>
        /// Also a DotNetBar Bar despite its ToolStrip-style name.
        /// </summary>
        private Bar toolStripMappingList;
        private ButtonItem buttonItemMappingWizard;
        private ButtonItem buttonItemMappingsSort;
        private ButtonItem buttonItemMappingRefresh;
        private ButtonItem buttonItemMappingsSave;
        private ButtonItem buttonItemMappingsDelete;
        private PanelDockContainer panelDockContainerObjectEditor;
        private Bar barEditObjectsGrid;
        private DockContainerItem dockContainerItemEditObjects;
        /// <summary>
        /// A second AdvTree with its own three fully qualified column headers and its own nodes,
        /// cells, connector and style. Nothing in it is shared with advTree2.
        /// </summary>
        private DevComponents.AdvTree.AdvTree advTreeObjectEditing;
        private DevComponents.AdvTree.ColumnHeader columnHeader1;
        private DevComponents.AdvTree.ColumnHeader columnHeader2;
        private DevComponents.AdvTree.ColumnHeader columnHeader3;
        private DevComponents.AdvTree.Node node22;
        private DevComponents.AdvTree.Node node24;
        private DevComponents.AdvTree.Node node25;
        private DevComponents.AdvTree.Cell cell17;
        private DevComponents.AdvTree.Cell cell18;
        private DevComponents.AdvTree.Cell cell19;
        private DevComponents.AdvTree.Node node23;
        private DevComponents.AdvTree.NodeConnector nodeConnector3;
        private ElementStyle elementStyle5;
        private ButtonItem Default;
        private RibbonBar ribbonBar11;
        private ButtonItem buttonItemShowPropertiesPane;
        private ButtonItem buttonItemShowObjectPickerPane;
        private ButtonItem buttonItemShowOutputPane;
        /// <summary>
        /// A list view in LargeIcon or Tile view draws item images from its LargeImageList, so
        /// imageListLargeTileIcons takes effect only once it is assigned there.
        /// </summary>
        private ListViewEx listViewExGettingStarted;
        private ImageList imageListLargeTileIcons;
        private Panel panelGettingStarted;
        private PictureBox pictureBox3;
        private System.Windows.Forms.Label labelGettingStarted;
        private PanelDockContainer panelDockContainer19;
        /// <summary>
        /// When a grid is bound through a BindingSource, a cell edit reaches the underlying data
        /// only after the current edit is committed, for example through EndEdit on the binding
        /// source.
        /// </summary>
        private DataGridViewX dataGridViewDataDictionary;
        private DockContainerItem dockContainerItemDataDictionary;
        private ButtonItem buttonItemDataDictionary;
        /// <summary>
        /// BindingNavigatorEx moves through the list of the BindingSource assigned to it. The add,
        /// delete, move and position items below act as its navigation items only after they are
        /// registered with it.
        /// </summary>
        private BindingNavigatorEx bindingNavigatorDataDictionary;
        private ButtonItem bindingNavigatorAddNewItem;
        private LabelItem bindingNavigatorCountItem;
        private ButtonItem bindingNavigatorDeleteItem;
        private ButtonItem bindingNavigatorMoveFirstItem;
        private ButtonItem bindingNavigatorMovePreviousItem;
        private TextBoxItem bindingNavigatorPositionItem;
        private ButtonItem bindingNavigatorMoveNextItem;
        private ButtonItem bindingNavigatorMoveLastItem;
        private PanelDockContainer panelDockContainerScanMonitor;
        private GroupBox groupBox4;
        private PictureBox pictureBoxLastKnownStatus;
        private LabelX labelX73;
        /// <summary>
        /// These result labels are public, unlike most fields here, so other classes can set their
        /// text directly. Windows Forms controls may only be changed on the thread that created
        /// them, so a caller on a worker thread must go through Invoke or BeginInvoke.
        /// </summary>
        public LabelX labelLastStatus;
        private LabelX labelX75;
        public LabelX labelDeletedObjects;
        private LabelX labelX77;
        public LabelX labelNewObjects;
        private LabelX labelX79;
        public LabelX labelDifferences;
        private LabelX labelX81;
        public LabelX labelWarnings;
        private LabelX labelX83;
        public LabelX labelErrors;
        private LabelX labelX85;
        public LabelX labelUserName;
        private LabelX labelX87;
        public LabelX labelMachineName;
        private LabelX labelX89;
        public LabelX labelSnapshotObjects;
        private LabelX labelX91;
        public LabelX labelObjectsScanned;
        private LabelX labelX93;
        public LabelX labelDuration;
        private LabelX labelX95;
        public LabelX labelScanJob;
        private PictureBox pictureBox4;
        private LabelX labelX3;
        private DockContainerItem dockContainerItemScanJobDetails;
        private Bar bar2;
        private ButtonItem buttonItemRegisterScanner;
        private ButtonItem buttonItemRegisterAdapterPackage;
        private ButtonItem buttonItemRegisterCustomScanner;
        private TextBoxX textBoxApplicationLogs;
        private TextBoxX textBoxMessages;
        private ButtonItem buttonItemScanStatus;
        /// <summary>
        /// ProgressBarX is DotNetBar's progress bar. Its shown fill comes from Value relative to
        /// its Minimum and Maximum.
        /// </summary>
        private ProgressBarX progressBarX1;
        private PanelDockContainer panelDockContainer20;
        private DockContainerItem dockContainerItemScanLogDetails;
        /// <summary>
        /// A grid shows its columns in DisplayIndex order, which by default follows the order in
        /// which the columns are added to it, not the order of these field declarations.
        /// </summary>
        private DataGridViewX dataGridViewX1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column1;
        private ToolStrip toolStrip1;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton toolStripButton2;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripLabel toolStripLabel1;
        private ToolStrip toolStrip_PropertyEditor;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButtonLogViewer_Refresh;
        private ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// A ToolStripDropDownButton opens its DropDownItems, which here are the summary, errors,
        /// warnings and all menu items, when clicked.
        /// </summary>
        private ToolStripDropDownButton toolStripButtonLogViewer;
        private ToolStripMenuItem toolStripButtonLogViewer_ShowSummary;
        private ToolStripMenuItem toolStripButtonLogViewer_ShowErrors;
        private ToolStripMenuItem toolStripButtonLogViewer_ShowWarnings;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripButtonLogViewer_ShowAll;
        private ToolStripSeparator toolStripSeparator40;
        private ToolStripLabel toolStripLabelScanTimeStamp;
        private LabelX labelX1;
        private DataGridViewImageColumn dataGridViewImageColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private DataGridViewTextBoxColumn Details;
        private PanelEx panelScanMonitor;
        private PanelDockContainer panelDockContainer21;
        private DockContainerItem dockContainerItemScanLogViewer;
        private TextBoxX textBoxX5;
        private Bar bar4;
        private ButtonItem buttonItem32;
        private ButtonItem buttonItemSaveAllDataDictionaryChanges;
        /// <summary>
        /// ScanJobsDetailsMonitor, MetadataNavigationTree, MetaModelDesigner, IntegrationRules and
        /// UserGroupsNavigation are controls defined in this solution, not in DotNetBar or Windows
        /// Forms.
        /// </summary>
        private ScanJobsDetailsMonitor scanJobsDetailsMonitor1;
        private ButtonItem buttonItemAutoScanUtility;
        private ButtonItem buttonItem15;
        private DockContainerItem dockContainerItemBusinessSemantics;
        private MetadataNavigationTree metadataNavigationTree1;
        private MetadataNavigationTree metadataNavigationTreeObjectPicker;
        private MetaModelDesigner metaModelDesigner1;
        private ButtonItem buttonItemScanRules;
        private PanelDockContainer panelDockContainer6;
        private DockContainerItem dockContainerItemIntegrationRules;
        private IntegrationRules integrationRules1;
        private ButtonItem buttonItemConnectionMgr;
        private RibbonBar ribbonBar12;
        private ButtonItem buttonItemApplicationLogs;
        private ButtonItem buttonItemScanLogFiles;
        private UserGroupsNavigation userGroupsNavigation1;
        /// <summary>
        /// Typed as DataGridViewComboBoxColumn despite its text-box name, as is
        /// dataGridViewButtonColumn1 below. A combo cell whose value is not among the column's
        /// Items or DataSource values raises the grid's DataError event when it is displayed.
        /// </summary>
        private DataGridViewComboBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewImageColumn Image;
        private DataGridViewComboBoxColumn dataGridViewButtonColumn1;
        private DataGridViewTextBoxColumn Catalog;
        private DataGridViewTextBoxColumn Objectname;
        private DataGridViewTextBoxColumn ObjectType;
        private DataGridViewTextBoxColumn ParentObject;
        private ButtonItem buttonItemRefresh;
        private ButtonItem buttonItemMainRefresh;
        /// <summary>
        /// Public, so other classes can reach the ribbon directly, which brings the same UI-thread
        /// rule as the public labels above.
        /// </summary>
        public RibbonControl ribbonControl1;
        private LabelX labelConnectionInfo;
        private LabelX labelStatusBarConnectionInfoValue;
        private LabelX labelStatusBarConnectionStatusValue;
        /// <summary>
        /// An image column shows the Image or Icon stored in each cell value. Cells without a value
        /// show the column's default image.
        /// </summary>
        private DataGridViewImageColumn Column10;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private ButtonItem buttonItemUnRegisterAdapter;
        private RibbonBar ribbonBar5;
        private ButtonItem buttonItemHelp;
        private ButtonItem buttonItem1;
        private ButtonItem buttonItem2;
        private ButtonItem buttonItem4;
        private RibbonBar ribbonBar9;
        private ButtonItem buttonItemPurgeDeleted;
        private ButtonItem buttonItemReconcileObjectTypes;
        /// <summary>
        /// MetadataPropertiesEditor is a further property-editing control, separate from the two
        /// PropertiesEditor fields declared earlier.
        /// </summary>
        private MetadataPropertiesEditor metadataPropertiesEditor1;
        private ButtonItem buttonItemPortal;
        /// <summary>
        /// A PanelDockContainer is shown only when some DockContainerItem's Control refers to it,
        /// as the item declared next can do for this panel.
        /// </summary>
        private PanelDockContainer panelDockContainer7;
        private DockContainerItem dockContainerItemCatalogIntegration;
        /// <summary>
        /// Like the other user controls above, this one is laid out inside a docked panel of this
        /// window.
        /// </summary>
        private CatalogIntegrationDetails catalogIntegrationDetails1;
    }
}
