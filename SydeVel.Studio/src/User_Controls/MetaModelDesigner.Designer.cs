namespace SydeVel.Studio.User_Controls
{
    partial class MetaModelDesigner
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MetaModelDesigner));
            this.treeObjectHeirarchy = new DevComponents.AdvTree.AdvTree();
            this.contextMenuBar1 = new DevComponents.DotNetBar.ContextMenuBar();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.PopupMetaModelDesigner = new DevComponents.DotNetBar.ButtonItem();
            this.PopupDesigner_NewObjectType = new DevComponents.DotNetBar.ButtonItem();
            this.PopupDesigner_Delete = new DevComponents.DotNetBar.ButtonItem();
            this.PopupDesigner_Rename = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemUndeleteObjectType = new DevComponents.DotNetBar.ButtonItem();
            this.PopupDesigner_HierarchyBuilder = new DevComponents.DotNetBar.ButtonItem();
            this.PopupDesigner_Refresh = new DevComponents.DotNetBar.ButtonItem();
            this.PopupDesigner_PropertyEditor = new DevComponents.DotNetBar.ButtonItem();
            this.PopupDesignerProperties = new DevComponents.DotNetBar.ButtonItem();
            this.PopupDomain = new DevComponents.DotNetBar.ButtonItem();
            this.PopupDomain_NewCategory = new DevComponents.DotNetBar.ButtonItem();
            this.PopupDomain_NewObjectType = new DevComponents.DotNetBar.ButtonItem();
            this.PopupDomain_HierarchyBuilder = new DevComponents.DotNetBar.ButtonItem();
            this.PopupDomain_ConnectionManager = new DevComponents.DotNetBar.ButtonItem();
            this.PopupDomain_NewMetadataSource = new DevComponents.DotNetBar.ButtonItem();
            this.PopupDomain_Rename = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemUndeleteCategory = new DevComponents.DotNetBar.ButtonItem();
            this.PopupDomain_Delete = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemRefresh = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem6 = new DevComponents.DotNetBar.ButtonItem();
            this.icons = new System.Windows.Forms.ImageList(this.components);
            this.node1 = new DevComponents.AdvTree.Node();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
            this.barNavigatorToolBar = new DevComponents.DotNetBar.Bar();
            this.toolStripRepositoryObjectTypesButton_Refresh = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemFilterDeleted = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemIncludeDeleted = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemExcludeDeleted = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemDeletedOnly = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemSearch = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemReconcile = new DevComponents.DotNetBar.ButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.treeObjectHeirarchy)).BeginInit();
            this.treeObjectHeirarchy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barNavigatorToolBar)).BeginInit();
            this.SuspendLayout();
            // 
            // treeObjectHeirarchy
            // 
            this.treeObjectHeirarchy.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.treeObjectHeirarchy.AllowDrop = true;
            this.treeObjectHeirarchy.BackColor = System.Drawing.SystemColors.Window;
            this.treeObjectHeirarchy.BackgroundStyle.Class = "TreeBorderKey";
            this.treeObjectHeirarchy.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.treeObjectHeirarchy.ColorSchemeStyle = DevComponents.AdvTree.eColorSchemeStyle.Office2007;
            this.treeObjectHeirarchy.Controls.Add(this.contextMenuBar1);
            this.treeObjectHeirarchy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeObjectHeirarchy.ExpandButtonType = DevComponents.AdvTree.eExpandButtonType.Triangle;
            this.treeObjectHeirarchy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.treeObjectHeirarchy.ImageList = this.icons;
            this.treeObjectHeirarchy.LicenseKey = "DOTNETBAR-LICENSE-KEY";
            this.treeObjectHeirarchy.Location = new System.Drawing.Point(0, 29);
            this.treeObjectHeirarchy.Name = "treeObjectHeirarchy";
            this.treeObjectHeirarchy.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node1});
            this.treeObjectHeirarchy.NodeStyle = this.elementStyle1;
            this.treeObjectHeirarchy.PathSeparator = ";";
            this.treeObjectHeirarchy.Size = new System.Drawing.Size(264, 347);
            this.treeObjectHeirarchy.Styles.Add(this.elementStyle1);
            this.treeObjectHeirarchy.TabIndex = 4;
            this.treeObjectHeirarchy.Text = "advTree1";
            this.treeObjectHeirarchy.AfterCollapse += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.treeObjectHeirarchy_AfterCollapse);
            this.treeObjectHeirarchy.AfterExpand += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.treeObjectHeirarchy_AfterExpand);
            this.treeObjectHeirarchy.Click += new System.EventHandler(this.treeObjectHeirarchy_Click);
            this.treeObjectHeirarchy.Leave += new System.EventHandler(this.treeObjectHeirarchy_Leave);
            this.treeObjectHeirarchy.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeObjectHeirarchy_MouseUp_1);
            // 
            // contextMenuBar1
            // 
            this.contextMenuBar1.AntiAlias = true;
            this.contextMenuBar1.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.contextMenuBar1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.contextMenuBar1.Images = this.imageList1;
            this.contextMenuBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.PopupMetaModelDesigner,
            this.PopupDomain});
            this.contextMenuBar1.Location = new System.Drawing.Point(0, 127);
            this.contextMenuBar1.Name = "contextMenuBar1";
            this.contextMenuBar1.Size = new System.Drawing.Size(273, 29);
            this.contextMenuBar1.Stretch = true;
            this.contextMenuBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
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
            // PopupMetaModelDesigner
            // 
            this.PopupMetaModelDesigner.AutoExpandOnClick = true;
            this.PopupMetaModelDesigner.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.PopupMetaModelDesigner.Name = "PopupMetaModelDesigner";
            this.PopupMetaModelDesigner.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.PopupDesigner_NewObjectType,
            this.PopupDesigner_Delete,
            this.PopupDesigner_Rename,
            this.buttonItemUndeleteObjectType,
            this.PopupDesigner_HierarchyBuilder,
            this.PopupDesigner_Refresh,
            this.PopupDesigner_PropertyEditor,
            this.PopupDesignerProperties});
            this.PopupMetaModelDesigner.Text = "Designer";
            this.PopupMetaModelDesigner.Visible = false;
            // 
            // PopupDesigner_NewObjectType
            // 
            this.PopupDesigner_NewObjectType.ImageIndex = 11;
            this.PopupDesigner_NewObjectType.Name = "PopupDesigner_NewObjectType";
            this.PopupDesigner_NewObjectType.Text = "Create Object &Type...";
            this.PopupDesigner_NewObjectType.Click += new System.EventHandler(this.PopupDesigner_NewType_Click);
            // 
            // PopupDesigner_Delete
            // 
            this.PopupDesigner_Delete.ImageIndex = 3;
            this.PopupDesigner_Delete.Name = "PopupDesigner_Delete";
            this.PopupDesigner_Delete.Text = "&Delete ObjectType...";
            this.PopupDesigner_Delete.Click += new System.EventHandler(this.PopupDesigner_DeleteObjectType_Click);
            // 
            // PopupDesigner_Rename
            // 
            this.PopupDesigner_Rename.BeginGroup = true;
            this.PopupDesigner_Rename.ImageIndex = 2;
            this.PopupDesigner_Rename.Name = "PopupDesigner_Rename";
            this.PopupDesigner_Rename.Text = "&Rename Type";
            this.PopupDesigner_Rename.Click += new System.EventHandler(this.PopupDesigner_Rename_Click);
            // 
            // buttonItemUndeleteObjectType
            // 
            this.buttonItemUndeleteObjectType.ImageIndex = 26;
            this.buttonItemUndeleteObjectType.Name = "buttonItemUndeleteObjectType";
            this.buttonItemUndeleteObjectType.Text = "&Undelete Object Type";
            this.buttonItemUndeleteObjectType.Click += new System.EventHandler(this.buttonItemUndeleteObjectType_Click);
            // 
            // PopupDesigner_HierarchyBuilder
            // 
            this.PopupDesigner_HierarchyBuilder.ImageIndex = 17;
            this.PopupDesigner_HierarchyBuilder.Name = "PopupDesigner_HierarchyBuilder";
            this.PopupDesigner_HierarchyBuilder.Text = "&Hierarchy Builder...";
            this.PopupDesigner_HierarchyBuilder.Visible = false;
            this.PopupDesigner_HierarchyBuilder.Click += new System.EventHandler(this.PopupDesigner_HierarchyWizard_Click);
            // 
            // PopupDesigner_Refresh
            // 
            this.PopupDesigner_Refresh.BeginGroup = true;
            this.PopupDesigner_Refresh.ImageIndex = 0;
            this.PopupDesigner_Refresh.Name = "PopupDesigner_Refresh";
            this.PopupDesigner_Refresh.Text = "&Refresh";
            this.PopupDesigner_Refresh.Click += new System.EventHandler(this.PopupDesigner_Refresh_Click);
            // 
            // PopupDesigner_PropertyEditor
            // 
            this.PopupDesigner_PropertyEditor.ImageIndex = 18;
            this.PopupDesigner_PropertyEditor.Name = "PopupDesigner_PropertyEditor";
            this.PopupDesigner_PropertyEditor.Text = "Custom Properties &Editor...";
            this.PopupDesigner_PropertyEditor.Click += new System.EventHandler(this.PopupDesigner_Properties_Click);
            // 
            // PopupDesignerProperties
            // 
            this.PopupDesignerProperties.FontBold = true;
            this.PopupDesignerProperties.Name = "PopupDesignerProperties";
            this.PopupDesignerProperties.Text = "Properties";
            this.PopupDesignerProperties.Click += new System.EventHandler(this.PopupDesignerProperties_Click);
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
            this.buttonItemRefresh,
            this.buttonItem6});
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
            this.PopupDomain_HierarchyBuilder.Visible = false;
            this.PopupDomain_HierarchyBuilder.Click += new System.EventHandler(this.PopupDomain_HierarchyBuilder_Click);
            // 
            // PopupDomain_ConnectionManager
            // 
            this.PopupDomain_ConnectionManager.Name = "PopupDomain_ConnectionManager";
            this.PopupDomain_ConnectionManager.Text = "Connection &Manager...";
            this.PopupDomain_ConnectionManager.Visible = false;
            // 
            // PopupDomain_NewMetadataSource
            // 
            this.PopupDomain_NewMetadataSource.ImageIndex = 32;
            this.PopupDomain_NewMetadataSource.Name = "PopupDomain_NewMetadataSource";
            this.PopupDomain_NewMetadataSource.Text = "New Metadata &Source...";
            this.PopupDomain_NewMetadataSource.Visible = false;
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
            // buttonItemRefresh
            // 
            this.buttonItemRefresh.BeginGroup = true;
            this.buttonItemRefresh.ImageIndex = 0;
            this.buttonItemRefresh.Name = "buttonItemRefresh";
            this.buttonItemRefresh.Text = "&Refresh";
            this.buttonItemRefresh.Click += new System.EventHandler(this.PopupDomain_Refresh_Click);
            // 
            // buttonItem6
            // 
            this.buttonItem6.FontBold = true;
            this.buttonItem6.ImageIndex = 18;
            this.buttonItem6.Name = "buttonItem6";
            this.buttonItem6.Text = "Properties";
            this.buttonItem6.Click += new System.EventHandler(this.PopupDomain_Properties_Click);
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
            this.icons.Images.SetKeyName(72, "Hierarchy2icon.png");
            this.icons.Images.SetKeyName(73, "ControlledVocabulary16.png");
            this.icons.Images.SetKeyName(74, "category-group-icon.png");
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
            // styleManager1
            // 
            this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.Metro;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.FromArgb(43, 87, 154));
            // 
            // barNavigatorToolBar
            // 
            this.barNavigatorToolBar.AntiAlias = true;
            this.barNavigatorToolBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.barNavigatorToolBar.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.barNavigatorToolBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.toolStripRepositoryObjectTypesButton_Refresh,
            this.buttonItemFilterDeleted,
            this.buttonItemSearch,
            this.buttonItemReconcile});
            this.barNavigatorToolBar.Location = new System.Drawing.Point(0, 0);
            this.barNavigatorToolBar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barNavigatorToolBar.Name = "barNavigatorToolBar";
            this.barNavigatorToolBar.Size = new System.Drawing.Size(264, 29);
            this.barNavigatorToolBar.Stretch = true;
            this.barNavigatorToolBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.barNavigatorToolBar.TabIndex = 3;
            this.barNavigatorToolBar.TabStop = false;
            this.barNavigatorToolBar.Text = "bar2";
            // 
            // toolStripRepositoryObjectTypesButton_Refresh
            // 
            this.toolStripRepositoryObjectTypesButton_Refresh.Image = ControlResources.refresh;
            this.toolStripRepositoryObjectTypesButton_Refresh.Name = "toolStripRepositoryObjectTypesButton_Refresh";
            this.toolStripRepositoryObjectTypesButton_Refresh.Text = "refresh";
            this.toolStripRepositoryObjectTypesButton_Refresh.Tooltip = "Refresh";
            this.toolStripRepositoryObjectTypesButton_Refresh.Click += new System.EventHandler(this.toolStripRepositoryObjectTypesButton_Refresh_Click_1);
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
            // buttonItemSearch
            // 
            this.buttonItemSearch.Enabled = false;
            this.buttonItemSearch.Image = ControlResources.FindHS;
            this.buttonItemSearch.Name = "buttonItemSearch";
            this.buttonItemSearch.Text = "buttonItem14";
            this.buttonItemSearch.Visible = false;
            // 
            // buttonItemReconcile
            // 
            this.buttonItemReconcile.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItemReconcile.Image = ControlResources.DeleteHS;
            this.buttonItemReconcile.Name = "buttonItemReconcile";
            this.buttonItemReconcile.Text = "Reconcile";
            this.buttonItemReconcile.Visible = false;
            this.buttonItemReconcile.Click += new System.EventHandler(this.buttonItemReconcile_Click);
            // 
            // MetaModelDesigner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeObjectHeirarchy);
            this.Controls.Add(this.barNavigatorToolBar);
            this.Name = "MetaModelDesigner";
            this.Size = new System.Drawing.Size(264, 376);
            ((System.ComponentModel.ISupportInitialize)(this.treeObjectHeirarchy)).EndInit();
            this.treeObjectHeirarchy.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barNavigatorToolBar)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.AdvTree.AdvTree treeObjectHeirarchy;
        private DevComponents.DotNetBar.ContextMenuBar contextMenuBar1;
        private System.Windows.Forms.ImageList imageList1;
        private DevComponents.DotNetBar.ButtonItem PopupMetaModelDesigner;
        private DevComponents.DotNetBar.ButtonItem PopupDesigner_NewObjectType;
        private DevComponents.DotNetBar.ButtonItem PopupDesigner_HierarchyBuilder;
        private DevComponents.DotNetBar.ButtonItem PopupDesigner_Rename;
        private DevComponents.DotNetBar.ButtonItem PopupDesigner_Refresh;
        private DevComponents.DotNetBar.ButtonItem PopupDesigner_PropertyEditor;
        private System.Windows.Forms.ImageList icons;
        private DevComponents.AdvTree.Node node1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.StyleManager styleManager1;
        private DevComponents.DotNetBar.Bar barNavigatorToolBar;
        private DevComponents.DotNetBar.ButtonItem toolStripRepositoryObjectTypesButton_Refresh;
        private DevComponents.DotNetBar.ButtonItem buttonItemFilterDeleted;
        private DevComponents.DotNetBar.ButtonItem buttonItemIncludeDeleted;
        private DevComponents.DotNetBar.ButtonItem buttonItemExcludeDeleted;
        private DevComponents.DotNetBar.ButtonItem buttonItemDeletedOnly;
        private DevComponents.DotNetBar.ButtonItem buttonItemSearch;
        private DevComponents.DotNetBar.ButtonItem PopupDesigner_Delete;
        private DevComponents.DotNetBar.ButtonItem PopupDomain;
        private DevComponents.DotNetBar.ButtonItem PopupDomain_NewCategory;
        private DevComponents.DotNetBar.ButtonItem PopupDomain_NewObjectType;
        private DevComponents.DotNetBar.ButtonItem PopupDomain_HierarchyBuilder;
        private DevComponents.DotNetBar.ButtonItem PopupDomain_ConnectionManager;
        private DevComponents.DotNetBar.ButtonItem PopupDomain_NewMetadataSource;
        private DevComponents.DotNetBar.ButtonItem PopupDomain_Rename;
        private DevComponents.DotNetBar.ButtonItem PopupDomain_Delete;
        private DevComponents.DotNetBar.ButtonItem buttonItemRefresh;
        private DevComponents.DotNetBar.ButtonItem buttonItem6;
        private DevComponents.DotNetBar.ButtonItem PopupDesignerProperties;
        private DevComponents.DotNetBar.ButtonItem buttonItemUndeleteCategory;
        private DevComponents.DotNetBar.ButtonItem buttonItemUndeleteObjectType;
        private DevComponents.DotNetBar.ButtonItem buttonItemReconcile;
    }
}
