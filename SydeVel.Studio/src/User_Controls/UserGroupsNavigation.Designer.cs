using System;
using System.Windows.Forms;

using SydeVel.Studio.NavigationHandlers;
using SydeVel.MetaModel;
using SydeVel.Security;
using DevComponents.AdvTree;
using System.Drawing;
using DevComponents.DotNetBar;
using SydeVel.Interface;
using SydeVel.Studio.Dialogs;
using SydeVel.Studio.User_Controls.TreeHelpers;
using SydeVel.API;

namespace SydeVel.Studio.User_Controls
  {
  public class UserGroupsNavigation : UserControl
    {
    private Navigation _navigation;

    readonly RepositoryQueryResultArgs NavigatorRepositoryQueryResultArgs = new RepositoryQueryResultArgs( RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted );

    public UserGroupsNavigation()
      {
      InitializeComponent();
      }

    public void InitializeNavigator()
      {
      treeSecurityBrowser.Nodes.Clear();
      treeSecurityBrowser.Nodes.Add( NavigationTreeHandlers.GetRootUserGroupTreeNode( DomainMappingTypes.Security, NavigatorRepositoryQueryResultArgs ) );

      }


    void toolStripRepositoryObjectTypesButton_Refresh_Click( object sender, EventArgs e )
      {
      InitializeNavigator();
      }



    void treeSecurityBrowser_MouseUp( object sender, MouseEventArgs e )
      {
    
      //raise  the right click menu per if we selected a repository
      if( e.Button == MouseButtons.Right )
        {
        Point p = new Point( e.X, e.Y );
        Node node = treeSecurityBrowser.GetNodeAt( p );

        if( node != null )
          {
          Node oOldNode = treeSecurityBrowser.SelectedNode;
          treeSecurityBrowser.SelectedNode = node;
          if(	node.Tag != null)
            switch( ( (AdvTreeTagItem) node.Tag ).DomainType )
              {
              case DomainTypes.SecurityGroups:
                PopupGroup_Delete.Enabled = false;
                PopupGroup_New.Enabled = true;
                PopupGroup_Refresh.Enabled = true;
                PopupGroup_Rename.Enabled = false;
                PopupGroupProperties.Enabled = true;
                PopupGroup.PopupMenu( Cursor.Position.X, Cursor.Position.Y );
                break;

              case DomainTypes.SecurityLogins:
                PopupLogin_Delete.Enabled = false;
                PopupLogin_New.Enabled = true;
                PopupLogin_Properties.Enabled = true;
                PopupLogin_Refresh.Enabled = true;
                PopupLogin_Rename.Enabled = false;
                PopupLogin.PopupMenu( Cursor.Position.X, Cursor.Position.Y );
                break;

              case DomainTypes.SecurityGroup:
                PopupGroup_Delete.Enabled = true;
                PopupGroup_New.Enabled = false;
                PopupGroup_Refresh.Enabled = false;
                PopupGroup_Rename.Enabled = true;
                PopupGroupProperties.Enabled = true;
                PopupGroup.PopupMenu( Cursor.Position.X, Cursor.Position.Y );
                break;


							case DomainTypes.SecurityUser:
								PopupLogin_Delete.Enabled = true;
								PopupLogin_New.Enabled = false;
								PopupLogin_Properties.Enabled = true;
								PopupLogin_Refresh.Enabled = false;
								PopupLogin_Rename.Enabled = true;
								PopupLogin.PopupMenu( Cursor.Position.X, Cursor.Position.Y );
                break;
              }

          }
        }
      }

    #region Login Popup Menus
    private void PopupLogin_New_Click( object sender, EventArgs e )
      {
      Security.UserManagement UserManagementForm = new Security.UserManagement();
      UserManagementForm.ShowDialog();
	  }

    #endregion

    #region Group  Popup Menus
    private void PopupGroup_New_Click( object sender, EventArgs e )
      {
      Security.GroupManagement GroupManagementForm = new Security.GroupManagement();
      GroupManagementForm.group = new Group();
      GroupManagementForm.ShowDialog();
	  }

    private void PopupGroupProperties_Click( object sender, EventArgs e )
      {
      Security.GroupManagement GroupManagementForm = new Security.GroupManagement();
      
      //if we clicked on the domain name display the domain dialog
      DomainCategoryProperties managerForm;

      if( ((AdvTreeTagItem)treeSecurityBrowser.SelectedNode.Tag).DomainType == DomainTypes.SecurityGroups )
        {
        managerForm = new DomainCategoryProperties();
        managerForm.DomainCategory = (Domain)((AdvTreeTagItem)  treeSecurityBrowser.SelectedNode.Tag  ).oObject;
        managerForm.DomainCategory.Description = "Built In Security Groups Domain";
        managerForm.ShowDialog();
        }
      else
        {
        Group oGroup = (Group) ( (AdvTreeTagItem) treeSecurityBrowser.SelectedNode.Tag ).oObject;
        GroupManagementForm.group = oGroup;
        GroupManagementForm.ActivateMode = Security.GroupManagement.LaunchMode.Edit;
        GroupManagementForm.ShowDialog();
        }
      }
    #endregion

    #region Login  Popup Menus
    private void PopupLogin_Properties_Click( object sender, EventArgs e )
      {
      Security.UserManagement UserManagementForm = new Security.UserManagement();

      //if we clicked on the domain name display the domain dialog
      DomainCategoryProperties managerForm;

      if( ((AdvTreeTagItem)treeSecurityBrowser.SelectedNode.Tag).DomainType == DomainTypes.SecurityLogins )
        {
        managerForm = new DomainCategoryProperties();
        managerForm.DomainCategory = (Domain)((AdvTreeTagItem)  treeSecurityBrowser.SelectedNode.Tag  ).oObject;
        managerForm.DomainCategory.Description = "Built In Security Logins Domain";
        managerForm.ShowDialog();
        }
      else
        {
        Login oLogin = (Login) ( (AdvTreeTagItem) treeSecurityBrowser.SelectedNode.Tag ).oObject;
        UserManagementForm.UserName = oLogin;
        UserManagementForm.ShowDialog();
        }
      }

    #endregion

		private void treeSecurityBrowser_AfterExpand( object sender, AdvTreeNodeEventArgs e )
			{
			NavigationTreeHandlers.mainTree_AfterExpand( treeSecurityBrowser, e, NavigatorRepositoryQueryResultArgs, false );
			}

    private void treeSecurityBrowser_AfterCollapse( object sender, AdvTreeNodeEventArgs e )
      {
      }

    protected override void Dispose( bool disposing )
      {
      if( disposing && components != null )
        {
        components.Dispose();
        }
      base.Dispose( disposing );
      }

    #region Component Designer generated code

    private void InitializeComponent()
      {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( UserGroupsNavigation ) );
      this.treeSecurityBrowser = new DevComponents.AdvTree.AdvTree();
      this.contextMenuBar1 = new DevComponents.DotNetBar.ContextMenuBar();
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
      this.icons = new System.Windows.Forms.ImageList( this.components );
      this.node1 = new DevComponents.AdvTree.Node();
      this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
      this.barNavigatorToolBar = new DevComponents.DotNetBar.Bar();
      this.toolStripRepositoryObjectTypesButton_Refresh = new DevComponents.DotNetBar.ButtonItem();
      this.buttonItemFilterDeleted = new DevComponents.DotNetBar.ButtonItem();
      this.buttonItemIncludeDeleted = new DevComponents.DotNetBar.ButtonItem();
      this.buttonItemExcludeDeleted = new DevComponents.DotNetBar.ButtonItem();
      this.buttonItemDeletedOnly = new DevComponents.DotNetBar.ButtonItem();
      this.buttonItemSearch = new DevComponents.DotNetBar.ButtonItem();
      this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
      this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
      this.buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
      this.buttonItem4 = new DevComponents.DotNetBar.ButtonItem();
      this.buttonItem5 = new DevComponents.DotNetBar.ButtonItem();
      this.buttonItem6 = new DevComponents.DotNetBar.ButtonItem();
      ( (System.ComponentModel.ISupportInitialize) ( this.treeSecurityBrowser ) ).BeginInit();
      this.treeSecurityBrowser.SuspendLayout();
      ( (System.ComponentModel.ISupportInitialize) ( this.contextMenuBar1 ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize) ( this.barNavigatorToolBar ) ).BeginInit();
      this.SuspendLayout();
      // 
      // treeSecurityBrowser
      // 
      this.treeSecurityBrowser.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
      this.treeSecurityBrowser.AllowDrop = true;
      this.treeSecurityBrowser.BackColor = System.Drawing.SystemColors.Window;
      this.treeSecurityBrowser.BackgroundStyle.Class = "TreeBorderKey";
      this.treeSecurityBrowser.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.treeSecurityBrowser.ColorSchemeStyle = DevComponents.AdvTree.eColorSchemeStyle.VS2005;
      this.treeSecurityBrowser.Controls.Add( this.contextMenuBar1 );
      this.treeSecurityBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
      this.treeSecurityBrowser.DragDropNodeCopyEnabled = false;
      this.treeSecurityBrowser.ExpandButtonType = DevComponents.AdvTree.eExpandButtonType.Triangle;
      this.treeSecurityBrowser.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
      this.treeSecurityBrowser.ImageList = this.icons;
      this.treeSecurityBrowser.LicenseKey = "00000000-0000-0000-0000-000000000000";
      this.treeSecurityBrowser.Location = new System.Drawing.Point( 0, 25 );
      this.treeSecurityBrowser.MultiNodeDragDropAllowed = false;
      this.treeSecurityBrowser.Name = "treeSecurityBrowser";
      this.treeSecurityBrowser.Nodes.AddRange( new DevComponents.AdvTree.Node[] {
            this.node1} );
      this.treeSecurityBrowser.NodeStyle = this.elementStyle1;
      this.treeSecurityBrowser.PathSeparator = ";";
      this.treeSecurityBrowser.Size = new System.Drawing.Size( 335, 443 );
      this.treeSecurityBrowser.Styles.Add( this.elementStyle1 );
      this.treeSecurityBrowser.TabIndex = 6;
      this.treeSecurityBrowser.Text = "advTree1";
      this.treeSecurityBrowser.AfterCollapse += new DevComponents.AdvTree.AdvTreeNodeEventHandler( this.treeSecurityBrowser_AfterCollapse );
      this.treeSecurityBrowser.AfterExpand += new DevComponents.AdvTree.AdvTreeNodeEventHandler( this.treeSecurityBrowser_AfterExpand );
      this.treeSecurityBrowser.MouseUp += new System.Windows.Forms.MouseEventHandler( this.treeSecurityBrowser_MouseUp );
      // 
      // contextMenuBar1
      // 
      this.contextMenuBar1.AntiAlias = true;
      this.contextMenuBar1.DockSide = DevComponents.DotNetBar.eDockSide.Document;
      this.contextMenuBar1.Font = new System.Drawing.Font( "Segoe UI", 9F );
      this.contextMenuBar1.Items.AddRange( new DevComponents.DotNetBar.BaseItem[] {
            this.PopupLogin,
            this.PopupGroup,
            this.buttonItem1} );
      this.contextMenuBar1.Location = new System.Drawing.Point( 0, 127 );
      this.contextMenuBar1.Name = "contextMenuBar1";
      this.contextMenuBar1.Size = new System.Drawing.Size( 273, 29 );
      this.contextMenuBar1.Stretch = true;
      this.contextMenuBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
      this.contextMenuBar1.TabIndex = 0;
      this.contextMenuBar1.TabStop = false;
      this.contextMenuBar1.Text = "contextMenuBar1";
      // 
      // PopupLogin
      // 
      this.PopupLogin.AutoExpandOnClick = true;
      this.PopupLogin.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.PopupLogin.Name = "PopupLogin";
      this.PopupLogin.SubItems.AddRange( new DevComponents.DotNetBar.BaseItem[] {
            this.PopupLogin_New,
            this.PopupLogin_Delete,
            this.PopupLogin_Rename,
            this.PopupLogin_Refresh,
            this.PopupLogin_Properties} );
      this.PopupLogin.Text = "User";
      this.PopupLogin.Visible = false;
      // 
      // PopupLogin_New
      // 
      this.PopupLogin_New.ImageIndex = 11;
      this.PopupLogin_New.Name = "PopupLogin_New";
      this.PopupLogin_New.Text = "Create/Add Login...";
      this.PopupLogin_New.Click += new System.EventHandler( this.PopupLogin_New_Click );
      // 
      // PopupLogin_Delete
      // 
      this.PopupLogin_Delete.ImageIndex = 3;
      this.PopupLogin_Delete.Name = "PopupLogin_Delete";
      this.PopupLogin_Delete.Text = "&Delete Login";
      // 
      // PopupLogin_Rename
      // 
      this.PopupLogin_Rename.BeginGroup = true;
      this.PopupLogin_Rename.ImageIndex = 2;
      this.PopupLogin_Rename.Name = "PopupLogin_Rename";
      this.PopupLogin_Rename.Text = "&Rename Login";
      // 
      // PopupLogin_Refresh
      // 
      this.PopupLogin_Refresh.BeginGroup = true;
      this.PopupLogin_Refresh.ImageIndex = 0;
      this.PopupLogin_Refresh.Name = "PopupLogin_Refresh";
      this.PopupLogin_Refresh.Text = "&Refresh";
      // 
      // PopupLogin_Properties
      // 
      this.PopupLogin_Properties.FontBold = true;
      this.PopupLogin_Properties.ImageIndex = 18;
      this.PopupLogin_Properties.Name = "PopupLogin_Properties";
      this.PopupLogin_Properties.Text = "Properities";
      this.PopupLogin_Properties.Click += new System.EventHandler( this.PopupLogin_Properties_Click );
      // 
      // PopupGroup
      // 
      this.PopupGroup.AutoExpandOnClick = true;
      this.PopupGroup.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.PopupGroup.Name = "PopupGroup";
      this.PopupGroup.SubItems.AddRange( new DevComponents.DotNetBar.BaseItem[] {
            this.PopupGroup_New,
            this.PopupGroup_Rename,
            this.PopupGroup_Delete,
            this.PopupGroup_Refresh,
            this.PopupGroupProperties} );
      this.PopupGroup.Text = "Domain";
      this.PopupGroup.Visible = false;
      // 
      // PopupGroup_New
      // 
      this.PopupGroup_New.ImageIndex = 8;
      this.PopupGroup_New.Name = "PopupGroup_New";
      this.PopupGroup_New.Text = "New &Group/Role...";
      this.PopupGroup_New.Click += new System.EventHandler( this.PopupGroup_New_Click );
      // 
      // PopupGroup_Rename
      // 
      this.PopupGroup_Rename.BeginGroup = true;
      this.PopupGroup_Rename.ImageIndex = 2;
      this.PopupGroup_Rename.Name = "PopupGroup_Rename";
      this.PopupGroup_Rename.Text = "&Rename ";
      // 
      // PopupGroup_Delete
      // 
      this.PopupGroup_Delete.ImageIndex = 25;
      this.PopupGroup_Delete.Name = "PopupGroup_Delete";
      this.PopupGroup_Delete.Text = "&Delete Group/Role";
      // 
      // PopupGroup_Refresh
      // 
      this.PopupGroup_Refresh.BeginGroup = true;
      this.PopupGroup_Refresh.ImageIndex = 0;
      this.PopupGroup_Refresh.Name = "PopupGroup_Refresh";
      this.PopupGroup_Refresh.Text = "&Refresh";
      // 
      // PopupGroupProperties
      // 
      this.PopupGroupProperties.FontBold = true;
      this.PopupGroupProperties.ImageIndex = 18;
      this.PopupGroupProperties.Name = "PopupGroupProperties";
      this.PopupGroupProperties.Text = "Properties";
      this.PopupGroupProperties.Click += new System.EventHandler( this.PopupGroupProperties_Click );
      // 
      // icons
      // 
      this.icons.ImageStream = ( (System.Windows.Forms.ImageListStreamer) ( resources.GetObject( "icons.ImageStream" ) ) );
      this.icons.TransparentColor = System.Drawing.Color.Transparent;
      this.icons.Images.SetKeyName( 0, " " );
      this.icons.Images.SetKeyName( 1, "" );
      this.icons.Images.SetKeyName( 2, "" );
      this.icons.Images.SetKeyName( 3, "" );
      this.icons.Images.SetKeyName( 4, "" );
      this.icons.Images.SetKeyName( 5, "" );
      this.icons.Images.SetKeyName( 6, "" );
      this.icons.Images.SetKeyName( 7, "" );
      this.icons.Images.SetKeyName( 8, "" );
      this.icons.Images.SetKeyName( 9, "" );
      this.icons.Images.SetKeyName( 10, "" );
      this.icons.Images.SetKeyName( 11, "" );
      this.icons.Images.SetKeyName( 12, "" );
      this.icons.Images.SetKeyName( 13, "" );
      this.icons.Images.SetKeyName( 14, "" );
      this.icons.Images.SetKeyName( 15, "" );
      this.icons.Images.SetKeyName( 16, "" );
      this.icons.Images.SetKeyName( 17, "" );
      this.icons.Images.SetKeyName( 18, "" );
      this.icons.Images.SetKeyName( 19, "" );
      this.icons.Images.SetKeyName( 20, "" );
      this.icons.Images.SetKeyName( 21, "" );
      this.icons.Images.SetKeyName( 22, "" );
      this.icons.Images.SetKeyName( 23, "" );
      this.icons.Images.SetKeyName( 24, "" );
      this.icons.Images.SetKeyName( 25, "" );
      this.icons.Images.SetKeyName( 26, "" );
      this.icons.Images.SetKeyName( 27, "" );
      this.icons.Images.SetKeyName( 28, "" );
      this.icons.Images.SetKeyName( 29, "" );
      this.icons.Images.SetKeyName( 30, "" );
      this.icons.Images.SetKeyName( 31, "VSObjectType.bmp" );
      this.icons.Images.SetKeyName( 32, "Class.png" );
      this.icons.Images.SetKeyName( 33, "Objects.png" );
      this.icons.Images.SetKeyName( 34, "SHARING.BMP" );
      this.icons.Images.SetKeyName( 35, "ShowAllCommentsHS.png" );
      this.icons.Images.SetKeyName( 36, "Folder_Closed.png" );
      this.icons.Images.SetKeyName( 37, "Folder_Open.png" );
      this.icons.Images.SetKeyName( 38, "OrgChartHS.png" );
      this.icons.Images.SetKeyName( 39, "EditTableHS.png" );
      this.icons.Images.SetKeyName( 40, "GoToNextHS.png" );
      this.icons.Images.SetKeyName( 41, "GoToPrevious.png" );
      this.icons.Images.SetKeyName( 42, "RelationshipsHS.png" );
      this.icons.Images.SetKeyName( 43, "TextboxHS.png" );
      this.icons.Images.SetKeyName( 44, "LegendHS.png" );
      this.icons.Images.SetKeyName( 45, "RecycleBin.png" );
      this.icons.Images.SetKeyName( 46, "RightsRestrictedHS.png" );
      this.icons.Images.SetKeyName( 47, "Class.png" );
      this.icons.Images.SetKeyName( 48, "ClassGreyScale.jpeg" );
      this.icons.Images.SetKeyName( 49, "TYPEMaster.png" );
      this.icons.Images.SetKeyName( 50, "TypeMasterGreyScale.jpeg" );
      this.icons.Images.SetKeyName( 51, "Hierarchy.png" );
      this.icons.Images.SetKeyName( 52, "HierarchyGreyScale.jpeg" );
      this.icons.Images.SetKeyName( 53, "Database.png" );
      this.icons.Images.SetKeyName( 54, "DataBaseGreyScale2.jpeg" );
      this.icons.Images.SetKeyName( 55, "Server.png" );
      this.icons.Images.SetKeyName( 56, "ServerGreyScale.jpeg" );
      this.icons.Images.SetKeyName( 57, "Hierarchy.png" );
      this.icons.Images.SetKeyName( 58, "HierarchyGreyScale.jpeg" );
      this.icons.Images.SetKeyName( 59, "Folder_Closed.png" );
      this.icons.Images.SetKeyName( 60, "FolderClosedGrey.jpeg" );
      this.icons.Images.SetKeyName( 61, "Folder_Open.png" );
      this.icons.Images.SetKeyName( 62, "FolderOpenGrey.jpeg" );
      this.icons.Images.SetKeyName( 63, "DatabaseGear2.png" );
      this.icons.Images.SetKeyName( 64, "DatabaseGear2GreyScale.jpg" );
      this.icons.Images.SetKeyName( 65, "DatabaseLink2.gif" );
      this.icons.Images.SetKeyName( 66, "DatabaseLinkGreyScale.jpeg" );
      this.icons.Images.SetKeyName( 67, "EditCodeHS.png" );
      this.icons.Images.SetKeyName( 68, "SearchWebHS.png" );
      this.icons.Images.SetKeyName( 69, "WebInsertHyperlinkHS.png" );
      this.icons.Images.SetKeyName( 70, "QuavoDexrary.png" );
      this.icons.Images.SetKeyName( 71, "Misc-Web-Database-icon-16.png" );
      this.icons.Images.SetKeyName( 72, "Hierarchy2icon.png" );
      this.icons.Images.SetKeyName( 73, "SecurityMain.png" );
      this.icons.Images.SetKeyName( 74, "SecurityGroup16.png" );
      this.icons.Images.SetKeyName( 75, "SecurityUser16.png" );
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
      this.elementStyle1.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
      this.elementStyle1.Name = "elementStyle1";
      this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
      // 
      // barNavigatorToolBar
      // 
      this.barNavigatorToolBar.AntiAlias = true;
      this.barNavigatorToolBar.Dock = System.Windows.Forms.DockStyle.Top;
      this.barNavigatorToolBar.Font = new System.Drawing.Font( "Segoe UI", 9F );
      this.barNavigatorToolBar.Items.AddRange( new DevComponents.DotNetBar.BaseItem[] {
            this.toolStripRepositoryObjectTypesButton_Refresh,
            this.buttonItemFilterDeleted,
            this.buttonItemSearch} );
      this.barNavigatorToolBar.Location = new System.Drawing.Point( 0, 0 );
      this.barNavigatorToolBar.Margin = new System.Windows.Forms.Padding( 3, 2, 3, 2 );
      this.barNavigatorToolBar.Name = "barNavigatorToolBar";
      this.barNavigatorToolBar.Size = new System.Drawing.Size( 335, 25 );
      this.barNavigatorToolBar.Stretch = true;
      this.barNavigatorToolBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
      this.barNavigatorToolBar.TabIndex = 5;
      this.barNavigatorToolBar.TabStop = false;
      this.barNavigatorToolBar.Text = "bar2";
      // 
      // toolStripRepositoryObjectTypesButton_Refresh
      // 
      this.toolStripRepositoryObjectTypesButton_Refresh.Image = ControlResources.refresh;
      this.toolStripRepositoryObjectTypesButton_Refresh.Name = "toolStripRepositoryObjectTypesButton_Refresh";
      this.toolStripRepositoryObjectTypesButton_Refresh.Text = "refresh";
      this.toolStripRepositoryObjectTypesButton_Refresh.Click += new System.EventHandler( this.toolStripRepositoryObjectTypesButton_Refresh_Click );
      // 
      // buttonItemFilterDeleted
      // 
      this.buttonItemFilterDeleted.Enabled = false;
      this.buttonItemFilterDeleted.Image = ControlResources.Filter2HS;
      this.buttonItemFilterDeleted.Name = "buttonItemFilterDeleted";
      this.buttonItemFilterDeleted.SubItems.AddRange( new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemIncludeDeleted,
            this.buttonItemExcludeDeleted,
            this.buttonItemDeletedOnly} );
      this.buttonItemFilterDeleted.Text = "buttonItemFilterDeleted";
      this.buttonItemFilterDeleted.Visible = false;
      // 
      // buttonItemIncludeDeleted
      // 
      this.buttonItemIncludeDeleted.Name = "buttonItemIncludeDeleted";
      this.buttonItemIncludeDeleted.Text = "Include Deleted";
      // 
      // buttonItemExcludeDeleted
      // 
      this.buttonItemExcludeDeleted.Checked = true;
      this.buttonItemExcludeDeleted.Name = "buttonItemExcludeDeleted";
      this.buttonItemExcludeDeleted.Text = "Exclude Deleted";
      // 
      // buttonItemDeletedOnly
      // 
      this.buttonItemDeletedOnly.Name = "buttonItemDeletedOnly";
      this.buttonItemDeletedOnly.Text = "Deleted Only";
      // 
      // buttonItemSearch
      // 
      this.buttonItemSearch.Enabled = false;
      this.buttonItemSearch.Image = ControlResources.FindHS;
      this.buttonItemSearch.Name = "buttonItemSearch";
      this.buttonItemSearch.Text = "buttonItem14";
      this.buttonItemSearch.Visible = false;
      // 
      // buttonItem1
      // 
      this.buttonItem1.AutoExpandOnClick = true;
      this.buttonItem1.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.buttonItem1.Name = "buttonItem1";
      this.buttonItem1.SubItems.AddRange( new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem2,
            this.buttonItem3,
            this.buttonItem4,
            this.buttonItem5,
            this.buttonItem6} );
      this.buttonItem1.Text = "Artifact Security";
      this.buttonItem1.Visible = false;
      // 
      // buttonItem2
      // 
      this.buttonItem2.ImageIndex = 8;
      this.buttonItem2.Name = "buttonItem2";
      this.buttonItem2.Text = "New &Group/Role...";
      // 
      // buttonItem3
      // 
      this.buttonItem3.BeginGroup = true;
      this.buttonItem3.ImageIndex = 2;
      this.buttonItem3.Name = "buttonItem3";
      this.buttonItem3.Text = "&Rename ";
      // 
      // buttonItem4
      // 
      this.buttonItem4.ImageIndex = 25;
      this.buttonItem4.Name = "buttonItem4";
      this.buttonItem4.Text = "&Delete Group/Role";
      // 
      // buttonItem5
      // 
      this.buttonItem5.BeginGroup = true;
      this.buttonItem5.ImageIndex = 0;
      this.buttonItem5.Name = "buttonItem5";
      this.buttonItem5.Text = "&Refresh";
      // 
      // buttonItem6
      // 
      this.buttonItem6.FontBold = true;
      this.buttonItem6.ImageIndex = 18;
      this.buttonItem6.Name = "buttonItem6";
      this.buttonItem6.Text = "Properties";
      // 
      // UserGroupsNavigation
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 8F, 16F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add( this.treeSecurityBrowser );
      this.Controls.Add( this.barNavigatorToolBar );
      this.Name = "UserGroupsNavigation";
      this.Size = new System.Drawing.Size( 335, 468 );
      ( (System.ComponentModel.ISupportInitialize) ( this.treeSecurityBrowser ) ).EndInit();
      this.treeSecurityBrowser.ResumeLayout( false );
      ( (System.ComponentModel.ISupportInitialize) ( this.contextMenuBar1 ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize) ( this.barNavigatorToolBar ) ).EndInit();
      this.ResumeLayout( false );
      }

    #endregion

    private System.ComponentModel.IContainer components;
    private DevComponents.AdvTree.AdvTree treeSecurityBrowser;
    private DevComponents.DotNetBar.ContextMenuBar contextMenuBar1;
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
    private DevComponents.AdvTree.Node node1;
    private DevComponents.DotNetBar.ElementStyle elementStyle1;
    private DevComponents.DotNetBar.Bar barNavigatorToolBar;
    private DevComponents.DotNetBar.ButtonItem toolStripRepositoryObjectTypesButton_Refresh;
    private DevComponents.DotNetBar.ButtonItem buttonItemFilterDeleted;
    private DevComponents.DotNetBar.ButtonItem buttonItemIncludeDeleted;
    private DevComponents.DotNetBar.ButtonItem buttonItemExcludeDeleted;
    private DevComponents.DotNetBar.ButtonItem buttonItemDeletedOnly;
    private DevComponents.DotNetBar.ButtonItem buttonItemSearch;
    private System.Windows.Forms.ImageList icons;
    private DevComponents.DotNetBar.ButtonItem buttonItem1;
    private DevComponents.DotNetBar.ButtonItem buttonItem2;
    private DevComponents.DotNetBar.ButtonItem buttonItem3;
    private DevComponents.DotNetBar.ButtonItem buttonItem4;
    private DevComponents.DotNetBar.ButtonItem buttonItem5;
    private DevComponents.DotNetBar.ButtonItem buttonItem6;
    }
  }
