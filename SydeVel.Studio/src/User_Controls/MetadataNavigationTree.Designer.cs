namespace SydeVel.Studio.User_Controls
{
    partial class MetadataNavigationTree
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MetadataNavigationTree));
            this.barNavigatorToolBar = new DevComponents.DotNetBar.Bar();
            this.toolStripNavigatorButton_Refresh = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemFilterDeleted = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemIncludeDeleted = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemExcludeDeleted = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemDeletedOnly = new DevComponents.DotNetBar.ButtonItem();
            this.textBoxItemSearch = new DevComponents.DotNetBar.TextBoxItem();
            this.buttonItemSearch = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemHelp = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemSort = new DevComponents.DotNetBar.ButtonItem();
            this.icons = new System.Windows.Forms.ImageList(this.components);
            this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
            this.mainTree = new DevComponents.AdvTree.AdvTree();
            this.contextMenuBar1 = new DevComponents.DotNetBar.ContextMenuBar();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.PopupDomain = new DevComponents.DotNetBar.ButtonItem();
            this.PopupDomain_NewCategory = new DevComponents.DotNetBar.ButtonItem();
            this.PopupDomain_NewObjectType = new DevComponents.DotNetBar.ButtonItem();
            this.PopupDomain_HierarchyBuilder = new DevComponents.DotNetBar.ButtonItem();
            this.PopupDomain_ConnectionManager = new DevComponents.DotNetBar.ButtonItem();
            this.PopupDomain_NewMetadataSource = new DevComponents.DotNetBar.ButtonItem();
            this.PopupDomain_Rename = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemUndeleteCategory = new DevComponents.DotNetBar.ButtonItem();
            this.PopupDomain_Delete = new DevComponents.DotNetBar.ButtonItem();
            this.PopupDomain_Refresh = new DevComponents.DotNetBar.ButtonItem();
            this.PopupDomain_Properties = new DevComponents.DotNetBar.ButtonItem();
            this.PopupMetadataSource = new DevComponents.DotNetBar.ButtonItem();
            this.PopupMetadataSource_New = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemRenameMetadataSource = new DevComponents.DotNetBar.ButtonItem();
            this.PopupMetadataSource_Delete = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemUndeleteMetadataSource = new DevComponents.DotNetBar.ButtonItem();
            this.PopupMetadataSource_Refresh = new DevComponents.DotNetBar.ButtonItem();
            this.PopupMetadataSource_Properties = new DevComponents.DotNetBar.ButtonItem();
            this.PopupMetadataCatalog = new DevComponents.DotNetBar.ButtonItem();
            this.PopupMetadataCatalog_NewObject = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemSetDownStreamMappings = new DevComponents.DotNetBar.ButtonItem();
            this.PopupMetadataCatalog_Export = new DevComponents.DotNetBar.ButtonItem();
            this.PopupMetadataCatalog_Rename = new DevComponents.DotNetBar.ButtonItem();
            this.PopupMetadataCatalog_Delete = new DevComponents.DotNetBar.ButtonItem();
            this.PopupMetadataCatalog_UnDelete = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemLaunchAdapter = new DevComponents.DotNetBar.ButtonItem();
            this.PopupMetadataCatalog_Refresh = new DevComponents.DotNetBar.ButtonItem();
            this.PopupMetadataCatalog_Properties = new DevComponents.DotNetBar.ButtonItem();
            this.PopupNavigatorArtifact = new DevComponents.DotNetBar.ButtonItem();
            this.PopupNavigatorArtifact_NewSubItem = new DevComponents.DotNetBar.ButtonItem();
            this.PopupNavigatorArtifact_MappingWizard = new DevComponents.DotNetBar.ButtonItem();
            this.PopupNavigatorArtifact_MappingDesigner = new DevComponents.DotNetBar.ButtonItem();
            this.PopupNavigatorArtifact_Rename = new DevComponents.DotNetBar.ButtonItem();
            this.PopupNavigatorArtifact_Delete = new DevComponents.DotNetBar.ButtonItem();
            this.PopupNavigatorArtifact_Undelete = new DevComponents.DotNetBar.ButtonItem();
            this.PopupNavigatorArtifact_Refresh = new DevComponents.DotNetBar.ButtonItem();
            this.PopupNavigatorArtifact_Properties = new DevComponents.DotNetBar.ButtonItem();
            this.PopupNavigatorObjectType = new DevComponents.DotNetBar.ButtonItem();
            this.PopupNavigatorObjectType_CreateObject = new DevComponents.DotNetBar.ButtonItem();
            this.PopupNavigatorObjectType_Refresh = new DevComponents.DotNetBar.ButtonItem();
            this.PopupNavigatorObjectType_Properties = new DevComponents.DotNetBar.ButtonItem();
            this.PopupLogin = new DevComponents.DotNetBar.ButtonItem();
            this.PopupLogin_New = new DevComponents.DotNetBar.ButtonItem();
            this.PopupLogin_Delete = new DevComponents.DotNetBar.ButtonItem();
            this.PopupLogin_Rename = new DevComponents.DotNetBar.ButtonItem();
            this.PopupLogin_Refresh = new DevComponents.DotNetBar.ButtonItem();
            this.PopupLogin_Properties = new DevComponents.DotNetBar.ButtonItem();
            this.PopupGroup = new DevComponents.DotNetBar.ButtonItem();
            this.PopupGroup_New = new DevComponents.DotNetBar.ButtonItem();
            this.PopupGroup_Rename = new DevComponents.DotNetBar.ButtonItem();
            this.PopupGroup_Delete = new DevComponents.DotNetBar.ButtonItem();
            this.PopupGroup_Refresh = new DevComponents.DotNetBar.ButtonItem();
            this.PopupGroupProperties = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemPickerContext = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemPickerContextAddSelectedAsTargetMappings = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemPickerContextAddSelectedAsSourceMappings = new DevComponents.DotNetBar.ButtonItem();
            this.node1 = new DevComponents.AdvTree.Node();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem4 = new DevComponents.DotNetBar.ButtonItem();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            ((System.ComponentModel.ISupportInitialize)(this.barNavigatorToolBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainTree)).BeginInit();
            this.mainTree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // barNavigatorToolBar
            // 
            this.barNavigatorToolBar.AntiAlias = true;
            this.barNavigatorToolBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.barNavigatorToolBar.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.barNavigatorToolBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.toolStripNavigatorButton_Refresh,
            this.buttonItemFilterDeleted,
            this.textBoxItemSearch,
            this.buttonItemSearch,
            this.buttonItemHelp,
            this.buttonItemSort});
            this.barNavigatorToolBar.Location = new System.Drawing.Point(0, 0);
            this.barNavigatorToolBar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barNavigatorToolBar.Name = "barNavigatorToolBar";
            this.barNavigatorToolBar.Size = new System.Drawing.Size(276, 25);
            this.barNavigatorToolBar.Stretch = true;
            this.barNavigatorToolBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.barNavigatorToolBar.TabIndex = 1;
            this.barNavigatorToolBar.TabStop = false;
            this.barNavigatorToolBar.Text = "bar2";
            // 
            // toolStripNavigatorButton_Refresh
            // 
            this.toolStripNavigatorButton_Refresh.Image = ControlResources.refresh;
            this.toolStripNavigatorButton_Refresh.Name = "toolStripNavigatorButton_Refresh";
            this.toolStripNavigatorButton_Refresh.Text = "refresh";
            this.toolStripNavigatorButton_Refresh.Tooltip = "Refresh";
            this.toolStripNavigatorButton_Refresh.Click += new System.EventHandler(this.toolStripNavigatorButton_Refresh_Click);
            // 
            // buttonItemFilterDeleted
            // 
            this.buttonItemFilterDeleted.Image = ControlResources.Filter2HS;
            this.buttonItemFilterDeleted.Name = "buttonItemFilterDeleted";
            this.buttonItemFilterDeleted.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemIncludeDeleted,
            this.buttonItemExcludeDeleted,
            this.buttonItemDeletedOnly});
            this.buttonItemFilterDeleted.Text = "buttonItemFilterDeleted";
            this.buttonItemFilterDeleted.Tooltip = "Filter Mode";
            // 
            // buttonItemIncludeDeleted
            // 
            this.buttonItemIncludeDeleted.Name = "buttonItemIncludeDeleted";
            this.buttonItemIncludeDeleted.Text = "Include Deleted";
            this.buttonItemIncludeDeleted.Click += new System.EventHandler(this.toolStripNavigatorButton_Filter_IncludeDeleted_Click);
            // 
            // buttonItemExcludeDeleted
            // 
            this.buttonItemExcludeDeleted.Checked = true;
            this.buttonItemExcludeDeleted.Name = "buttonItemExcludeDeleted";
            this.buttonItemExcludeDeleted.Text = "Exclude Deleted";
            this.buttonItemExcludeDeleted.Click += new System.EventHandler(this.toolStripNavigatorButton_Filter_ExcludeDeleted_Click);
            // 
            // buttonItemDeletedOnly
            // 
            this.buttonItemDeletedOnly.Name = "buttonItemDeletedOnly";
            this.buttonItemDeletedOnly.Text = "Deleted Only";
            this.buttonItemDeletedOnly.Click += new System.EventHandler(this.toolStripNavigatorButton_Filter_ShowDeletedOnly_Click);
            // 
            // textBoxItemSearch
            // 
            this.textBoxItemSearch.Name = "textBoxItemSearch";
            this.textBoxItemSearch.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.textBoxItemSearch.TextBoxWidth = 15;
            this.textBoxItemSearch.Visible = false;
            this.textBoxItemSearch.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // buttonItemSearch
            // 
            this.buttonItemSearch.Image = ControlResources.FindHS;
            this.buttonItemSearch.Name = "buttonItemSearch";
            this.buttonItemSearch.Text = "buttonItem14";
            this.buttonItemSearch.Visible = false;
            this.buttonItemSearch.Click += new System.EventHandler(this.buttonItemSearch_Click);
            // 
            // buttonItemHelp
            // 
            this.buttonItemHelp.Image = ControlResources.Help;
            this.buttonItemHelp.Name = "buttonItemHelp";
            this.superTooltip1.SetSuperTooltip(this.buttonItemHelp, new DevComponents.DotNetBar.SuperTooltipInfo("Object Picker Quick Tips", "", "Drag individual Artifacts to the Mapping Designer Destination or Source mapping node on the diagram.\r\n\r\nDrag the Object Type Parent Node to the designer to map multiple checked selections at once.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray, true, true, new System.Drawing.Size(300, 170)));
            this.buttonItemHelp.Text = "buttonItem2";
            // 
            // buttonItemSort
            // 
            this.buttonItemSort.BeginGroup = true;
            this.buttonItemSort.Image = ControlResources.SortHS;
            this.buttonItemSort.Name = "buttonItemSort";
            this.buttonItemSort.Text = "buttonItem2";
            this.buttonItemSort.Tooltip = "Sort";
            this.buttonItemSort.Click += new System.EventHandler(this.buttonItemSort_Click);
            // 
            // icons
            // 
            this.icons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("icons.ImageStream")));
            this.icons.TransparentColor = System.Drawing.Color.Transparent;
            this.icons.Images.SetKeyName(0, " ");
            this.icons.Images.SetKeyName(1, "");
            this.icons.Images.SetKeyName(2, "");
            this.icons.Images.SetKeyName(3, "");
            this.icons.Images.SetKeyName(4, "");
            this.icons.Images.SetKeyName(5, "");
            this.icons.Images.SetKeyName(6, "");
            this.icons.Images.SetKeyName(7, "");
            this.icons.Images.SetKeyName(8, "");
            this.icons.Images.SetKeyName(9, "");
            this.icons.Images.SetKeyName(10, "");
            this.icons.Images.SetKeyName(11, "");
            this.icons.Images.SetKeyName(12, "");
            this.icons.Images.SetKeyName(13, "");
            this.icons.Images.SetKeyName(14, "");
            this.icons.Images.SetKeyName(15, "");
            this.icons.Images.SetKeyName(16, "");
            this.icons.Images.SetKeyName(17, "");
            this.icons.Images.SetKeyName(18, "");
            this.icons.Images.SetKeyName(19, "");
            this.icons.Images.SetKeyName(20, "");
            this.icons.Images.SetKeyName(21, "");
            this.icons.Images.SetKeyName(22, "");
            this.icons.Images.SetKeyName(23, "");
            this.icons.Images.SetKeyName(24, "");
            this.icons.Images.SetKeyName(25, "");
            this.icons.Images.SetKeyName(26, "");
            this.icons.Images.SetKeyName(27, "");
            this.icons.Images.SetKeyName(28, "");
            this.icons.Images.SetKeyName(29, "");
            this.icons.Images.SetKeyName(30, "");
            this.icons.Images.SetKeyName(31, "VSObjectType.bmp");
            this.icons.Images.SetKeyName(32, "Class.png");
            this.icons.Images.SetKeyName(33, "Objects.png");
            this.icons.Images.SetKeyName(34, "SHARING.BMP");
            this.icons.Images.SetKeyName(35, "ShowAllCommentsHS.png");
            this.icons.Images.SetKeyName(36, "Folder_Closed.png");
            this.icons.Images.SetKeyName(37, "Folder_Open.png");
            this.icons.Images.SetKeyName(38, "OrgChartHS.png");
            this.icons.Images.SetKeyName(39, "EditTableHS.png");
            this.icons.Images.SetKeyName(40, "GoToNextHS.png");
            this.icons.Images.SetKeyName(41, "GoToPrevious.png");
            this.icons.Images.SetKeyName(42, "RelationshipsHS.png");
            this.icons.Images.SetKeyName(43, "TextboxHS.png");
            this.icons.Images.SetKeyName(44, "LegendHS.png");
            this.icons.Images.SetKeyName(45, "RecycleBin.png");
            this.icons.Images.SetKeyName(46, "RightsRestrictedHS.png");
            this.icons.Images.SetKeyName(47, "Class.png");
            this.icons.Images.SetKeyName(48, "ClassGreyScale.jpeg");
            this.icons.Images.SetKeyName(49, "TYPEMaster.png");
            this.icons.Images.SetKeyName(50, "TypeMasterGreyScale.jpeg");
            this.icons.Images.SetKeyName(51, "Hierarchy.png");
            this.icons.Images.SetKeyName(52, "HierarchyGreyScale.jpeg");
            this.icons.Images.SetKeyName(53, "Database.png");
            this.icons.Images.SetKeyName(54, "DataBaseGreyScale2.jpeg");
            this.icons.Images.SetKeyName(55, "Server.png");
            this.icons.Images.SetKeyName(56, "ServerGreyScale.jpeg");
            this.icons.Images.SetKeyName(57, "Hierarchy.png");
            this.icons.Images.SetKeyName(58, "HierarchyGreyScale.jpeg");
            this.icons.Images.SetKeyName(59, "Folder_Closed.png");
            this.icons.Images.SetKeyName(60, "FolderClosedGrey.jpeg");
            this.icons.Images.SetKeyName(61, "Folder_Open.png");
            this.icons.Images.SetKeyName(62, "FolderOpenGrey.jpeg");
            this.icons.Images.SetKeyName(63, "DatabaseGear2.png");
            this.icons.Images.SetKeyName(64, "DatabaseGear2GreyScale.jpg");
            this.icons.Images.SetKeyName(65, "DatabaseLink2.gif");
            this.icons.Images.SetKeyName(66, "DatabaseLinkGreyScale.jpeg");
            this.icons.Images.SetKeyName(67, "EditCodeHS.png");
            this.icons.Images.SetKeyName(68, "SearchWebHS.png");
            this.icons.Images.SetKeyName(69, "WebInsertHyperlinkHS.png");
            this.icons.Images.SetKeyName(70, "QuavoDexrary.png");
            this.icons.Images.SetKeyName(71, "Misc-Web-Database-icon-16.png");
            this.icons.Images.SetKeyName(72, "admin-icon-16.png");
            this.icons.Images.SetKeyName(73, "SecurityMain.png");
            this.icons.Images.SetKeyName(74, "SecurityGroup16.png");
            this.icons.Images.SetKeyName(75, "SecurityUser16.png");
            this.icons.Images.SetKeyName(76, "list-links-icon.png");
            this.icons.Images.SetKeyName(77, "BusinessInformation16.png");
            // 
            // styleManager1
            // 
            this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.VisualStudio2010Blue;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154))))));
            // 
            // mainTree
            // 
            this.mainTree.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.mainTree.AllowDrop = true;
            this.mainTree.BackColor = System.Drawing.SystemColors.Window;
            this.mainTree.BackgroundStyle.Class = "TreeBorderKey";
            this.mainTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.mainTree.ColorSchemeStyle = DevComponents.AdvTree.eColorSchemeStyle.Office2007;
            this.mainTree.Controls.Add(this.contextMenuBar1);
            this.mainTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTree.ExpandButtonType = DevComponents.AdvTree.eExpandButtonType.Triangle;
            this.mainTree.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.mainTree.ImageList = this.icons;
            this.mainTree.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.mainTree.Location = new System.Drawing.Point(0, 25);
            this.mainTree.Name = "mainTree";
            this.mainTree.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node1});
            this.mainTree.NodeStyle = this.elementStyle1;
            this.mainTree.PathSeparator = ";";
            this.mainTree.Size = new System.Drawing.Size(276, 426);
            this.mainTree.Styles.Add(this.elementStyle1);
            this.mainTree.TabIndex = 2;
            this.mainTree.Text = "advTree1";
            this.mainTree.AfterCheck += new DevComponents.AdvTree.AdvTreeCellEventHandler(this.mainTree_AfterCheck);
            this.mainTree.AfterCollapse += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.mainTree_AfterCollapse);
            this.mainTree.AfterExpand += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.mainTree_AfterExpand);
            this.mainTree.CellEditEnding += new DevComponents.AdvTree.CellEditEventHandler(this.mainTree_CellEditEnding);
            this.mainTree.BeforeNodeDragStart += new DevComponents.AdvTree.AdvTreeNodeCancelEventHandler(this.mainTree_BeforeNodeDragStart);
            this.mainTree.SelectedIndexChanged += new System.EventHandler(this.mainTree_SelectedIndexChanged);
            this.mainTree.Click += new System.EventHandler(this.mainTree_Click);
            this.mainTree.Leave += new System.EventHandler(this.mainTree_Leave);
            this.mainTree.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mainTree_NodeMouseUp);
            // 
            // contextMenuBar1
            // 
            this.contextMenuBar1.AntiAlias = true;
            this.contextMenuBar1.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.contextMenuBar1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.contextMenuBar1.Images = this.imageList1;
            this.contextMenuBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.PopupDomain,
            this.PopupMetadataSource,
            this.PopupMetadataCatalog,
            this.PopupNavigatorArtifact,
            this.PopupNavigatorObjectType,
            this.PopupLogin,
            this.PopupGroup,
            this.buttonItemPickerContext});
            this.contextMenuBar1.Location = new System.Drawing.Point(0, 127);
            this.contextMenuBar1.Name = "contextMenuBar1";
            this.contextMenuBar1.Size = new System.Drawing.Size(273, 81);
            this.contextMenuBar1.Stretch = true;
            this.contextMenuBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.contextMenuBar1.TabIndex = 0;
            this.contextMenuBar1.TabStop = false;
            this.contextMenuBar1.Text = "contextMenuBar1";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "refresh.png");
            this.imageList1.Images.SetKeyName(1, "RefreshDocViewHS.png");
            this.imageList1.Images.SetKeyName(2, "RenameFolderHS.png");
            this.imageList1.Images.SetKeyName(3, "DeleteHS.png");
            this.imageList1.Images.SetKeyName(4, "PropertiesHS.png");
            this.imageList1.Images.SetKeyName(5, "Server.png");
            this.imageList1.Images.SetKeyName(6, "Database New.png");
            this.imageList1.Images.SetKeyName(7, "Database.png");
            this.imageList1.Images.SetKeyName(8, "NewFolderHS.png");
            this.imageList1.Images.SetKeyName(9, "Folder_Closed.png");
            this.imageList1.Images.SetKeyName(10, "Class.png");
            this.imageList1.Images.SetKeyName(11, "obj.png");
            this.imageList1.Images.SetKeyName(12, "TYPEMaster.png");
            this.imageList1.Images.SetKeyName(13, "ConnectToRepository.png");
            this.imageList1.Images.SetKeyName(14, "CrossRefMap.png");
            this.imageList1.Images.SetKeyName(15, "Folder_Open.png");
            this.imageList1.Images.SetKeyName(16, "Hierarchy.png");
            this.imageList1.Images.SetKeyName(17, "OrgChartHS.png");
            this.imageList1.Images.SetKeyName(18, "Properties.png");
            this.imageList1.Images.SetKeyName(19, "SearchFolderHS.png");
            this.imageList1.Images.SetKeyName(20, "ShowAllCommentsHS.png");
            this.imageList1.Images.SetKeyName(21, "BusinessCategory.png");
            this.imageList1.Images.SetKeyName(22, "Code.png");
            this.imageList1.Images.SetKeyName(23, "NewFile.png");
            this.imageList1.Images.SetKeyName(24, "NewProject.png");
            this.imageList1.Images.SetKeyName(25, "DeleteFolderHS.png");
            this.imageList1.Images.SetKeyName(26, "undo.png");
            this.imageList1.Images.SetKeyName(27, "Hierarchy2icon.png");
            this.imageList1.Images.SetKeyName(28, "NewCardHS.png");
            this.imageList1.Images.SetKeyName(29, "Edit_RedoHS.png");
            this.imageList1.Images.SetKeyName(30, "Edit_UndoHS.png");
            this.imageList1.Images.SetKeyName(31, "CrossRefMap.png");
            this.imageList1.Images.SetKeyName(32, "Misc-Web-Database-icon-16.png");
            // 
            // PopupDomain
            // 
            this.PopupDomain.AutoExpandOnClick = true;
            this.PopupDomain.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.PopupDomain.Name = "PopupDomain";
            this.PopupDomain.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.PopupDomain_NewCategory,
            this.PopupDomain_NewObjectType,
            this.PopupDomain_HierarchyBuilder,
            this.PopupDomain_ConnectionManager,
            this.PopupDomain_NewMetadataSource,
            this.PopupDomain_Rename,
            this.buttonItemUndeleteCategory,
            this.PopupDomain_Delete,
            this.PopupDomain_Refresh,
            this.PopupDomain_Properties});
            this.PopupDomain.Text = "Domain";
            this.PopupDomain.Visible = false;
            // 
            // PopupDomain_NewCategory
            // 
            this.PopupDomain_NewCategory.ImageIndex = 8;
            this.PopupDomain_NewCategory.Name = "PopupDomain_NewCategory";
            this.PopupDomain_NewCategory.Text = "New &Category...";
            this.PopupDomain_NewCategory.Click += new System.EventHandler(this.PopupDomain_NewCategory_Click);
            // 
            // PopupDomain_NewObjectType
            // 
            this.PopupDomain_NewObjectType.ImageIndex = 11;
            this.PopupDomain_NewObjectType.Name = "PopupDomain_NewObjectType";
            this.PopupDomain_NewObjectType.Text = "New Object &Type...";
            this.PopupDomain_NewObjectType.Click += new System.EventHandler(this.PopupDomain_NewObjectType_Click);
            // 
            // PopupDomain_HierarchyBuilder
            // 
            this.PopupDomain_HierarchyBuilder.ImageIndex = 17;
            this.PopupDomain_HierarchyBuilder.Name = "PopupDomain_HierarchyBuilder";
            this.PopupDomain_HierarchyBuilder.Text = "&Hierarchy Builder...";
            this.PopupDomain_HierarchyBuilder.Click += new System.EventHandler(this.PopupDomain_HierarchyBuilder_Click);
            // 
            // PopupDomain_ConnectionManager
            // 
            this.PopupDomain_ConnectionManager.Name = "PopupDomain_ConnectionManager";
            this.PopupDomain_ConnectionManager.Text = "Connection &Manager...";
            this.PopupDomain_ConnectionManager.Click += new System.EventHandler(this.PopupDomain_ConnectionManager_Click);
            // 
            // PopupDomain_NewMetadataSource
            // 
            this.PopupDomain_NewMetadataSource.ImageIndex = 32;
            this.PopupDomain_NewMetadataSource.Name = "PopupDomain_NewMetadataSource";
            this.PopupDomain_NewMetadataSource.Text = "New Metadata &Source...";
            this.PopupDomain_NewMetadataSource.Click += new System.EventHandler(this.PopupDomain_NewMetadataSource_Click);
            // 
            // PopupDomain_Rename
            // 
            this.PopupDomain_Rename.BeginGroup = true;
            this.PopupDomain_Rename.ImageIndex = 2;
            this.PopupDomain_Rename.Name = "PopupDomain_Rename";
            this.PopupDomain_Rename.Text = "&Rename Category";
            this.PopupDomain_Rename.Click += new System.EventHandler(this.PopupDomain_Rename_Click);
            // 
            // buttonItemUndeleteCategory
            // 
            this.buttonItemUndeleteCategory.Enabled = false;
            this.buttonItemUndeleteCategory.ImageIndex = 26;
            this.buttonItemUndeleteCategory.Name = "buttonItemUndeleteCategory";
            this.buttonItemUndeleteCategory.Text = "&Undelete Category";
            this.buttonItemUndeleteCategory.Click += new System.EventHandler(this.buttonItemUndeleteCategory_Click);
            // 
            // PopupDomain_Delete
            // 
            this.PopupDomain_Delete.ImageIndex = 25;
            this.PopupDomain_Delete.Name = "PopupDomain_Delete";
            this.PopupDomain_Delete.Text = "&Delete Category";
            this.PopupDomain_Delete.Click += new System.EventHandler(this.PopupDomain_Delete_Click);
            // 
            // PopupDomain_Refresh
            // 
            this.PopupDomain_Refresh.BeginGroup = true;
            this.PopupDomain_Refresh.ImageIndex = 0;
            this.PopupDomain_Refresh.Name = "PopupDomain_Refresh";
            this.PopupDomain_Refresh.Text = "&Refresh";
            this.PopupDomain_Refresh.Click += new System.EventHandler(this.PopupDomain_Refresh_Click);
            // 
            // PopupDomain_Properties
            // 
            this.PopupDomain_Properties.FontBold = true;
            this.PopupDomain_Properties.ImageIndex = 18;
            this.PopupDomain_Properties.Name = "PopupDomain_Properties";
            this.PopupDomain_Properties.Text = "Properties";
            this.PopupDomain_Properties.Click += new System.EventHandler(this.PopupDomain_Properties_Click);
            // 
            // PopupMetadataSource
            // 
            this.PopupMetadataSource.AutoExpandOnClick = true;
            this.PopupMetadataSource.Name = "PopupMetadataSource";
            this.PopupMetadataSource.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.PopupMetadataSource_New,
            this.buttonItemRenameMetadataSource,
            this.PopupMetadataSource_Delete,
            this.buttonItemUndeleteMetadataSource,
            this.PopupMetadataSource_Refresh,
            this.PopupMetadataSource_Properties});
            this.PopupMetadataSource.Text = "MetaSource";
            // 
            // PopupMetadataSource_New
            // 
            this.PopupMetadataSource_New.ImageIndex = 6;
            this.PopupMetadataSource_New.Name = "PopupMetadataSource_New";
            this.PopupMetadataSource_New.Text = "Create New &Catalog...";
            this.PopupMetadataSource_New.Click += new System.EventHandler(this.PopupMetadataSource_New_Click);
            // 
            // buttonItemRenameMetadataSource
            // 
            this.buttonItemRenameMetadataSource.BeginGroup = true;
            this.buttonItemRenameMetadataSource.ImageIndex = 2;
            this.buttonItemRenameMetadataSource.Name = "buttonItemRenameMetadataSource";
            this.buttonItemRenameMetadataSource.Text = "Re&name Metadata Source";
            this.buttonItemRenameMetadataSource.Click += new System.EventHandler(this.buttonItemRenameMetadataSource_Click);
            // 
            // PopupMetadataSource_Delete
            // 
            this.PopupMetadataSource_Delete.BeginGroup = true;
            this.PopupMetadataSource_Delete.ImageIndex = 3;
            this.PopupMetadataSource_Delete.Name = "PopupMetadataSource_Delete";
            this.PopupMetadataSource_Delete.Text = "&Delete Metadata Source";
            this.PopupMetadataSource_Delete.Click += new System.EventHandler(this.PopupMetadataSource_Delete_Click);
            // 
            // buttonItemUndeleteMetadataSource
            // 
            this.buttonItemUndeleteMetadataSource.Enabled = false;
            this.buttonItemUndeleteMetadataSource.ImageIndex = 26;
            this.buttonItemUndeleteMetadataSource.Name = "buttonItemUndeleteMetadataSource";
            this.buttonItemUndeleteMetadataSource.Text = "&Undelete Metadata Source";
            this.buttonItemUndeleteMetadataSource.Click += new System.EventHandler(this.buttonItemUndeleteMetadataSource_Click);
            // 
            // PopupMetadataSource_Refresh
            // 
            this.PopupMetadataSource_Refresh.BeginGroup = true;
            this.PopupMetadataSource_Refresh.ImageIndex = 0;
            this.PopupMetadataSource_Refresh.Name = "PopupMetadataSource_Refresh";
            this.PopupMetadataSource_Refresh.Text = "&Refresh";
            this.PopupMetadataSource_Refresh.Click += new System.EventHandler(this.PopupMetadataSource_Refresh_Click);
            // 
            // PopupMetadataSource_Properties
            // 
            this.PopupMetadataSource_Properties.FontBold = true;
            this.PopupMetadataSource_Properties.ImageIndex = 18;
            this.PopupMetadataSource_Properties.Name = "PopupMetadataSource_Properties";
            this.PopupMetadataSource_Properties.Text = "Properties";
            this.PopupMetadataSource_Properties.Click += new System.EventHandler(this.PopupMetadataSource_Properties_Click);
            // 
            // PopupMetadataCatalog
            // 
            this.PopupMetadataCatalog.AutoExpandOnClick = true;
            this.PopupMetadataCatalog.Name = "PopupMetadataCatalog";
            this.PopupMetadataCatalog.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.PopupMetadataCatalog_NewObject,
            this.buttonItemSetDownStreamMappings,
            this.PopupMetadataCatalog_Export,
            this.PopupMetadataCatalog_Rename,
            this.PopupMetadataCatalog_Delete,
            this.PopupMetadataCatalog_UnDelete,
            this.buttonItemLaunchAdapter,
            this.PopupMetadataCatalog_Refresh,
            this.PopupMetadataCatalog_Properties});
            this.PopupMetadataCatalog.Text = "Catalog";
            // 
            // PopupMetadataCatalog_NewObject
            // 
            this.PopupMetadataCatalog_NewObject.ImageIndex = 10;
            this.PopupMetadataCatalog_NewObject.Name = "PopupMetadataCatalog_NewObject";
            this.PopupMetadataCatalog_NewObject.Text = "Create New Artifact...";
            this.PopupMetadataCatalog_NewObject.Click += new System.EventHandler(this.PopupMetadataCatalog_NewObject_Click);
            // 
            // buttonItemSetDownStreamMappings
            // 
            this.buttonItemSetDownStreamMappings.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemSetDownStreamMappings.Image")));
            this.buttonItemSetDownStreamMappings.Name = "buttonItemSetDownStreamMappings";
            this.buttonItemSetDownStreamMappings.Text = "Generate Taxonomy Parent/Child Mappings...";
            this.buttonItemSetDownStreamMappings.Click += new System.EventHandler(this.buttonItemSetDownStreamMappings_Click);
            // 
            // PopupMetadataCatalog_Export
            // 
            this.PopupMetadataCatalog_Export.BeginGroup = true;
            this.PopupMetadataCatalog_Export.ImageIndex = 22;
            this.PopupMetadataCatalog_Export.Name = "PopupMetadataCatalog_Export";
            this.PopupMetadataCatalog_Export.Text = "E&xport Metadata";
            this.PopupMetadataCatalog_Export.Click += new System.EventHandler(this.PopupMetadataCatalog_Export_Click);
            // 
            // PopupMetadataCatalog_Rename
            // 
            this.PopupMetadataCatalog_Rename.BeginGroup = true;
            this.PopupMetadataCatalog_Rename.ImageIndex = 2;
            this.PopupMetadataCatalog_Rename.Name = "PopupMetadataCatalog_Rename";
            this.PopupMetadataCatalog_Rename.Text = "Re&name Catalog";
            this.PopupMetadataCatalog_Rename.Click += new System.EventHandler(this.PopupMetadataCatalog_Rename_Click);
            // 
            // PopupMetadataCatalog_Delete
            // 
            this.PopupMetadataCatalog_Delete.ImageIndex = 3;
            this.PopupMetadataCatalog_Delete.Name = "PopupMetadataCatalog_Delete";
            this.PopupMetadataCatalog_Delete.Text = "&Delete Catalog";
            this.PopupMetadataCatalog_Delete.Click += new System.EventHandler(this.PopupMetadataCatalog_Delete_Click);
            // 
            // PopupMetadataCatalog_UnDelete
            // 
            this.PopupMetadataCatalog_UnDelete.Enabled = false;
            this.PopupMetadataCatalog_UnDelete.ImageIndex = 26;
            this.PopupMetadataCatalog_UnDelete.Name = "PopupMetadataCatalog_UnDelete";
            this.PopupMetadataCatalog_UnDelete.Text = "&Undelete Catalog";
            this.PopupMetadataCatalog_UnDelete.Click += new System.EventHandler(this.PopupMetadataCatalog_Undelete_Click);
            // 
            // buttonItemLaunchAdapter
            // 
            this.buttonItemLaunchAdapter.BeginGroup = true;
            this.buttonItemLaunchAdapter.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemLaunchAdapter.Image")));
            this.buttonItemLaunchAdapter.Name = "buttonItemLaunchAdapter";
            this.buttonItemLaunchAdapter.Text = "Launch Configured Adapter...";
            // 
            // PopupMetadataCatalog_Refresh
            // 
            this.PopupMetadataCatalog_Refresh.BeginGroup = true;
            this.PopupMetadataCatalog_Refresh.ImageIndex = 0;
            this.PopupMetadataCatalog_Refresh.Name = "PopupMetadataCatalog_Refresh";
            this.PopupMetadataCatalog_Refresh.Text = "&Refresh";
            this.PopupMetadataCatalog_Refresh.Click += new System.EventHandler(this.PopupMetadataCatalog_Refresh_Click);
            // 
            // PopupMetadataCatalog_Properties
            // 
            this.PopupMetadataCatalog_Properties.FontBold = true;
            this.PopupMetadataCatalog_Properties.ImageIndex = 18;
            this.PopupMetadataCatalog_Properties.Name = "PopupMetadataCatalog_Properties";
            this.PopupMetadataCatalog_Properties.Text = "Properties";
            this.PopupMetadataCatalog_Properties.Click += new System.EventHandler(this.PopupMetadataCatalog_Properties_Click);
            // 
            // PopupNavigatorArtifact
            // 
            this.PopupNavigatorArtifact.AutoExpandOnClick = true;
            this.PopupNavigatorArtifact.Name = "PopupNavigatorArtifact";
            this.PopupNavigatorArtifact.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.PopupNavigatorArtifact_NewSubItem,
            this.PopupNavigatorArtifact_MappingWizard,
            this.PopupNavigatorArtifact_MappingDesigner,
            this.PopupNavigatorArtifact_Rename,
            this.PopupNavigatorArtifact_Delete,
            this.PopupNavigatorArtifact_Undelete,
            this.PopupNavigatorArtifact_Refresh,
            this.PopupNavigatorArtifact_Properties});
            this.PopupNavigatorArtifact.Text = "Artifact";
            // 
            // PopupNavigatorArtifact_NewSubItem
            // 
            this.PopupNavigatorArtifact_NewSubItem.ImageIndex = 27;
            this.PopupNavigatorArtifact_NewSubItem.Name = "PopupNavigatorArtifact_NewSubItem";
            this.PopupNavigatorArtifact_NewSubItem.Text = "&Extend Using Existing Object Type...";
            this.PopupNavigatorArtifact_NewSubItem.Click += new System.EventHandler(this.PopupNavigatorArtifact_NewSubItem_Click);
            // 
            // PopupNavigatorArtifact_MappingWizard
            // 
            this.PopupNavigatorArtifact_MappingWizard.BeginGroup = true;
            this.PopupNavigatorArtifact_MappingWizard.ImageIndex = 28;
            this.PopupNavigatorArtifact_MappingWizard.Name = "PopupNavigatorArtifact_MappingWizard";
            this.PopupNavigatorArtifact_MappingWizard.Text = "Mapping &Wizard";
            this.PopupNavigatorArtifact_MappingWizard.Click += new System.EventHandler(this.PopupNavigatorArtifact_MappingWizard_Click);
            // 
            // PopupNavigatorArtifact_MappingDesigner
            // 
            this.PopupNavigatorArtifact_MappingDesigner.Name = "PopupNavigatorArtifact_MappingDesigner";
            this.PopupNavigatorArtifact_MappingDesigner.Text = "&Mapping Designer...";
            this.PopupNavigatorArtifact_MappingDesigner.Click += new System.EventHandler(this.PopupNavigatorArtifact_MappingDesigner_Click);
            // 
            // PopupNavigatorArtifact_Rename
            // 
            this.PopupNavigatorArtifact_Rename.BeginGroup = true;
            this.PopupNavigatorArtifact_Rename.ImageIndex = 2;
            this.PopupNavigatorArtifact_Rename.Name = "PopupNavigatorArtifact_Rename";
            this.PopupNavigatorArtifact_Rename.Text = "Re&name Artifact";
            this.PopupNavigatorArtifact_Rename.Click += new System.EventHandler(this.PopupNavigatorArtifact_Rename_Click);
            // 
            // PopupNavigatorArtifact_Delete
            // 
            this.PopupNavigatorArtifact_Delete.ImageIndex = 3;
            this.PopupNavigatorArtifact_Delete.Name = "PopupNavigatorArtifact_Delete";
            this.PopupNavigatorArtifact_Delete.Text = "&Delete Artifact";
            this.PopupNavigatorArtifact_Delete.Click += new System.EventHandler(this.PopupNavigatorArtifact_Delete_Click);
            // 
            // PopupNavigatorArtifact_Undelete
            // 
            this.PopupNavigatorArtifact_Undelete.Enabled = false;
            this.PopupNavigatorArtifact_Undelete.ImageIndex = 30;
            this.PopupNavigatorArtifact_Undelete.Name = "PopupNavigatorArtifact_Undelete";
            this.PopupNavigatorArtifact_Undelete.Text = "&Undelete Artifact";
            this.PopupNavigatorArtifact_Undelete.Click += new System.EventHandler(this.PopupNavigatorArtifact_Undelete_Click_1);
            // 
            // PopupNavigatorArtifact_Refresh
            // 
            this.PopupNavigatorArtifact_Refresh.BeginGroup = true;
            this.PopupNavigatorArtifact_Refresh.ImageIndex = 0;
            this.PopupNavigatorArtifact_Refresh.Name = "PopupNavigatorArtifact_Refresh";
            this.PopupNavigatorArtifact_Refresh.Text = "&Refresh";
            this.PopupNavigatorArtifact_Refresh.Click += new System.EventHandler(this.PopupNavigatorArtifact_Refresh_Click);
            // 
            // PopupNavigatorArtifact_Properties
            // 
            this.PopupNavigatorArtifact_Properties.FontBold = true;
            this.PopupNavigatorArtifact_Properties.ImageIndex = 18;
            this.PopupNavigatorArtifact_Properties.Name = "PopupNavigatorArtifact_Properties";
            this.PopupNavigatorArtifact_Properties.Text = "Properties...";
            this.PopupNavigatorArtifact_Properties.Click += new System.EventHandler(this.PopupNavigatorArtifact_Properties_Click);
            // 
            // PopupNavigatorObjectType
            // 
            this.PopupNavigatorObjectType.AutoExpandOnClick = true;
            this.PopupNavigatorObjectType.Name = "PopupNavigatorObjectType";
            this.PopupNavigatorObjectType.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.PopupNavigatorObjectType_CreateObject,
            this.PopupNavigatorObjectType_Refresh,
            this.PopupNavigatorObjectType_Properties});
            this.PopupNavigatorObjectType.Text = "ObjectType";
            // 
            // PopupNavigatorObjectType_CreateObject
            // 
            this.PopupNavigatorObjectType_CreateObject.ImageIndex = 10;
            this.PopupNavigatorObjectType_CreateObject.Name = "PopupNavigatorObjectType_CreateObject";
            this.PopupNavigatorObjectType_CreateObject.Text = "New Artifact";
            this.PopupNavigatorObjectType_CreateObject.Click += new System.EventHandler(this.PopupNavigatorObjectType_CreateObject_Click);
            // 
            // PopupNavigatorObjectType_Refresh
            // 
            this.PopupNavigatorObjectType_Refresh.BeginGroup = true;
            this.PopupNavigatorObjectType_Refresh.ImageIndex = 0;
            this.PopupNavigatorObjectType_Refresh.Name = "PopupNavigatorObjectType_Refresh";
            this.PopupNavigatorObjectType_Refresh.Text = "&Refresh";
            this.PopupNavigatorObjectType_Refresh.Click += new System.EventHandler(this.PopupNavigatorObjectType_Refresh_Click);
            // 
            // PopupNavigatorObjectType_Properties
            // 
            this.PopupNavigatorObjectType_Properties.FontBold = true;
            this.PopupNavigatorObjectType_Properties.ImageIndex = 18;
            this.PopupNavigatorObjectType_Properties.Name = "PopupNavigatorObjectType_Properties";
            this.PopupNavigatorObjectType_Properties.Text = "Properties...";
            this.PopupNavigatorObjectType_Properties.Click += new System.EventHandler(this.PopupNavigatorObjectType_Properties_Click);
            // 
            // PopupLogin
            // 
            this.PopupLogin.AutoExpandOnClick = true;
            this.PopupLogin.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.PopupLogin.Name = "PopupLogin";
            this.PopupLogin.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.PopupLogin_New,
            this.PopupLogin_Delete,
            this.PopupLogin_Rename,
            this.PopupLogin_Refresh,
            this.PopupLogin_Properties});
            this.PopupLogin.Text = "User";
            this.PopupLogin.Visible = false;
            // 
            // PopupLogin_New
            // 
            this.PopupLogin_New.ImageIndex = 11;
            this.PopupLogin_New.Name = "PopupLogin_New";
            this.PopupLogin_New.Text = "Create/Add Login...";
            this.PopupLogin_New.Click += new System.EventHandler(this.PopupLogin_New_Click);
            // 
            // PopupLogin_Delete
            // 
            this.PopupLogin_Delete.ImageIndex = 3;
            this.PopupLogin_Delete.Name = "PopupLogin_Delete";
            this.PopupLogin_Delete.Text = "&Delete Login";
            this.PopupLogin_Delete.Click += new System.EventHandler(this.PopupLogin_Delete_Click);
            // 
            // PopupLogin_Rename
            // 
            this.PopupLogin_Rename.BeginGroup = true;
            this.PopupLogin_Rename.Enabled = false;
            this.PopupLogin_Rename.ImageIndex = 2;
            this.PopupLogin_Rename.Name = "PopupLogin_Rename";
            this.PopupLogin_Rename.Text = "&Rename Login";
            this.PopupLogin_Rename.Visible = false;
            // 
            // PopupLogin_Refresh
            // 
            this.PopupLogin_Refresh.BeginGroup = true;
            this.PopupLogin_Refresh.ImageIndex = 0;
            this.PopupLogin_Refresh.Name = "PopupLogin_Refresh";
            this.PopupLogin_Refresh.Text = "&Refresh";
            this.PopupLogin_Refresh.Visible = false;
            this.PopupLogin_Refresh.Click += new System.EventHandler(this.PopupLogin_Refresh_Click);
            // 
            // PopupLogin_Properties
            // 
            this.PopupLogin_Properties.FontBold = true;
            this.PopupLogin_Properties.ImageIndex = 18;
            this.PopupLogin_Properties.Name = "PopupLogin_Properties";
            this.PopupLogin_Properties.Text = "Properities";
            this.PopupLogin_Properties.Click += new System.EventHandler(this.PopupLogin_Properties_Click);
            // 
            // PopupGroup
            // 
            this.PopupGroup.AutoExpandOnClick = true;
            this.PopupGroup.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.PopupGroup.Name = "PopupGroup";
            this.PopupGroup.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.PopupGroup_New,
            this.PopupGroup_Rename,
            this.PopupGroup_Delete,
            this.PopupGroup_Refresh,
            this.PopupGroupProperties});
            this.PopupGroup.Text = "Groups";
            this.PopupGroup.Visible = false;
            // 
            // PopupGroup_New
            // 
            this.PopupGroup_New.ImageIndex = 8;
            this.PopupGroup_New.Name = "PopupGroup_New";
            this.PopupGroup_New.Text = "New &Group/Role...";
            this.PopupGroup_New.Click += new System.EventHandler(this.PopupGroup_New_Click);
            // 
            // PopupGroup_Rename
            // 
            this.PopupGroup_Rename.BeginGroup = true;
            this.PopupGroup_Rename.Enabled = false;
            this.PopupGroup_Rename.ImageIndex = 2;
            this.PopupGroup_Rename.Name = "PopupGroup_Rename";
            this.PopupGroup_Rename.Text = "&Rename ";
            this.PopupGroup_Rename.Visible = false;
            // 
            // PopupGroup_Delete
            // 
            this.PopupGroup_Delete.Enabled = false;
            this.PopupGroup_Delete.ImageIndex = 25;
            this.PopupGroup_Delete.Name = "PopupGroup_Delete";
            this.PopupGroup_Delete.Text = "&Delete Group/Role";
            this.PopupGroup_Delete.Click += new System.EventHandler(this.PopupGroup_Delete_Click);
            // 
            // PopupGroup_Refresh
            // 
            this.PopupGroup_Refresh.BeginGroup = true;
            this.PopupGroup_Refresh.ImageIndex = 0;
            this.PopupGroup_Refresh.Name = "PopupGroup_Refresh";
            this.PopupGroup_Refresh.Text = "&Refresh";
            this.PopupGroup_Refresh.Click += new System.EventHandler(this.PopupGroup_Refresh_Click);
            // 
            // PopupGroupProperties
            // 
            this.PopupGroupProperties.FontBold = true;
            this.PopupGroupProperties.ImageIndex = 18;
            this.PopupGroupProperties.Name = "PopupGroupProperties";
            this.PopupGroupProperties.Text = "Properties";
            this.PopupGroupProperties.Click += new System.EventHandler(this.PopupGroupProperties_Click);
            // 
            // buttonItemPickerContext
            // 
            this.buttonItemPickerContext.AutoExpandOnClick = true;
            this.buttonItemPickerContext.Name = "buttonItemPickerContext";
            this.buttonItemPickerContext.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemPickerContextAddSelectedAsTargetMappings,
            this.buttonItemPickerContextAddSelectedAsSourceMappings});
            this.buttonItemPickerContext.Text = "buttonItem2";
            // 
            // buttonItemPickerContextAddSelectedAsTargetMappings
            // 
            this.buttonItemPickerContextAddSelectedAsTargetMappings.Name = "buttonItemPickerContextAddSelectedAsTargetMappings";
            this.buttonItemPickerContextAddSelectedAsTargetMappings.Text = "Add Checked as Target Mappings";
            // 
            // buttonItemPickerContextAddSelectedAsSourceMappings
            // 
            this.buttonItemPickerContextAddSelectedAsSourceMappings.Name = "buttonItemPickerContextAddSelectedAsSourceMappings";
            this.buttonItemPickerContextAddSelectedAsSourceMappings.Text = "Add Checked as Source Mappings";
            // 
            // node1
            // 
            this.node1.Expanded = true;
            this.node1.Name = "node1";
            this.node1.Text = "node1";
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // buttonItem1
            // 
            this.buttonItem1.AutoExpandOnClick = true;
            this.buttonItem1.ImageIndex = 8;
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Text = "buttonItem1";
            // 
            // buttonItem3
            // 
            this.buttonItem3.AutoExpandOnClick = true;
            this.buttonItem3.ImageIndex = 11;
            this.buttonItem3.Name = "buttonItem3";
            this.buttonItem3.Text = "buttonItem3";
            // 
            // buttonItem4
            // 
            this.buttonItem4.AutoExpandOnClick = true;
            this.buttonItem4.Name = "buttonItem4";
            this.buttonItem4.Text = "buttonItem4";
            // 
            // superTooltip1
            // 
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // MetadataNavigationTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainTree);
            this.Controls.Add(this.barNavigatorToolBar);
            this.Name = "MetadataNavigationTree";
            this.Size = new System.Drawing.Size(276, 451);
            ((System.ComponentModel.ISupportInitialize)(this.barNavigatorToolBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainTree)).EndInit();
            this.mainTree.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Bar barNavigatorToolBar;
        private DevComponents.DotNetBar.ButtonItem toolStripNavigatorButton_Refresh;
        private DevComponents.DotNetBar.ButtonItem buttonItemFilterDeleted;
        private DevComponents.DotNetBar.ButtonItem buttonItemIncludeDeleted;
        private DevComponents.DotNetBar.ButtonItem buttonItemExcludeDeleted;
        private DevComponents.DotNetBar.ButtonItem buttonItemDeletedOnly;
        private DevComponents.DotNetBar.ButtonItem buttonItemSearch;
        private System.Windows.Forms.ImageList icons;
        private DevComponents.DotNetBar.StyleManager styleManager1;
        private DevComponents.AdvTree.AdvTree mainTree;
        private DevComponents.AdvTree.Node node1;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.ButtonItem buttonItem3;
        private DevComponents.DotNetBar.ButtonItem buttonItem4;
        private System.Windows.Forms.ImageList imageList1;
        private DevComponents.DotNetBar.ContextMenuBar contextMenuBar1;
        private DevComponents.DotNetBar.ButtonItem PopupDomain;
        private DevComponents.DotNetBar.ButtonItem PopupDomain_NewCategory;
        private DevComponents.DotNetBar.ButtonItem PopupDomain_NewObjectType;
        private DevComponents.DotNetBar.ButtonItem PopupDomain_HierarchyBuilder;
        private DevComponents.DotNetBar.ButtonItem PopupDomain_ConnectionManager;
        private DevComponents.DotNetBar.ButtonItem PopupDomain_NewMetadataSource;
        private DevComponents.DotNetBar.ButtonItem PopupDomain_Rename;
        private DevComponents.DotNetBar.ButtonItem PopupDomain_Delete;
        private DevComponents.DotNetBar.ButtonItem PopupDomain_Refresh;
        private DevComponents.DotNetBar.ButtonItem PopupDomain_Properties;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.ButtonItem PopupMetadataSource;
        private DevComponents.DotNetBar.ButtonItem PopupMetadataSource_New;
        private DevComponents.DotNetBar.ButtonItem PopupMetadataSource_Delete;
        private DevComponents.DotNetBar.ButtonItem PopupMetadataSource_Refresh;
        private DevComponents.DotNetBar.ButtonItem PopupMetadataSource_Properties;
        private DevComponents.DotNetBar.ButtonItem PopupMetadataCatalog;
        private DevComponents.DotNetBar.ButtonItem PopupMetadataCatalog_NewObject;
        private DevComponents.DotNetBar.ButtonItem PopupMetadataCatalog_Export;
        private DevComponents.DotNetBar.ButtonItem PopupMetadataCatalog_Rename;
        private DevComponents.DotNetBar.ButtonItem PopupMetadataCatalog_Delete;
        private DevComponents.DotNetBar.ButtonItem PopupMetadataCatalog_UnDelete;
        private DevComponents.DotNetBar.ButtonItem PopupMetadataCatalog_Refresh;
        private DevComponents.DotNetBar.ButtonItem PopupMetadataCatalog_Properties;
        private DevComponents.DotNetBar.ButtonItem PopupNavigatorArtifact;
        private DevComponents.DotNetBar.ButtonItem PopupNavigatorArtifact_NewSubItem;
        private DevComponents.DotNetBar.ButtonItem PopupNavigatorArtifact_MappingWizard;
        private DevComponents.DotNetBar.ButtonItem PopupNavigatorArtifact_MappingDesigner;
        private DevComponents.DotNetBar.ButtonItem PopupNavigatorArtifact_Rename;
        private DevComponents.DotNetBar.ButtonItem PopupNavigatorArtifact_Delete;
        private DevComponents.DotNetBar.ButtonItem PopupNavigatorArtifact_Undelete;
        private DevComponents.DotNetBar.ButtonItem PopupNavigatorArtifact_Refresh;
        private DevComponents.DotNetBar.ButtonItem PopupNavigatorArtifact_Properties;
        private DevComponents.DotNetBar.ButtonItem PopupNavigatorObjectType;
        private DevComponents.DotNetBar.ButtonItem PopupNavigatorObjectType_CreateObject;
        private DevComponents.DotNetBar.ButtonItem PopupNavigatorObjectType_Refresh;
        private DevComponents.DotNetBar.ButtonItem PopupNavigatorObjectType_Properties;
        private DevComponents.DotNetBar.TextBoxItem textBoxItemSearch;
        private DevComponents.DotNetBar.ButtonItem buttonItemRenameMetadataSource;
        private DevComponents.DotNetBar.ButtonItem buttonItemLaunchAdapter;
        private DevComponents.DotNetBar.ButtonItem buttonItemSetDownStreamMappings;
        private DevComponents.DotNetBar.ButtonItem PopupLogin;
        private DevComponents.DotNetBar.ButtonItem PopupLogin_New;
        private DevComponents.DotNetBar.ButtonItem PopupLogin_Delete;
        private DevComponents.DotNetBar.ButtonItem PopupLogin_Rename;
        private DevComponents.DotNetBar.ButtonItem PopupLogin_Refresh;
        private DevComponents.DotNetBar.ButtonItem PopupLogin_Properties;
        private DevComponents.DotNetBar.ButtonItem PopupGroup;
        private DevComponents.DotNetBar.ButtonItem PopupGroup_New;
        private DevComponents.DotNetBar.ButtonItem PopupGroup_Rename;
        private DevComponents.DotNetBar.ButtonItem PopupGroup_Delete;
        private DevComponents.DotNetBar.ButtonItem PopupGroup_Refresh;
        private DevComponents.DotNetBar.ButtonItem PopupGroupProperties;
        private DevComponents.DotNetBar.ButtonItem buttonItemHelp;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.ButtonItem buttonItemPickerContext;
        private DevComponents.DotNetBar.ButtonItem buttonItemPickerContextAddSelectedAsTargetMappings;
        private DevComponents.DotNetBar.ButtonItem buttonItemPickerContextAddSelectedAsSourceMappings;
        private DevComponents.DotNetBar.ButtonItem buttonItemUndeleteCategory;
        private DevComponents.DotNetBar.ButtonItem buttonItemUndeleteMetadataSource;
        private DevComponents.DotNetBar.ButtonItem buttonItemSort;
    }
}
