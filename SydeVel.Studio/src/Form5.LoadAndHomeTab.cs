using System;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using SydeVel.API;
using SydeVel.ApplicationFramework;
using SydeVel.MetaModel;
using SydeVel.MetadataRepository;
using SydeVel.Security;
using SydeVel.Studio.Dialogs;
using SydeVel.Studio.MetaModelDesignerDialogs;
using SydeVel.Studio.NavigationHandlers;
using SydeVel.Studio.Security;
using SydeVel.Studio.User_Controls;
using SydeVel.Studio.User_Controls.HTMLHelpers;
using SydeVel.Studio.User_Controls.TreeHelpers;
using SydeVel.Studio.Wizards;

namespace SydeVel.Studio
{
    /// <summary>
    /// Form5's part 5: the components no other part sets up (the end of the status bar, the dock
    /// sites and the information bar, the image lists, the ribbon with its Home tab), the Home tab's
    /// handlers, and the form's Load: the repository, the signed-in user and the panes.
    /// </summary>
    public partial class Form5
    {
        private void InitializeComponentPart5()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Form5));

            this.panelEx2.Controls.Add(this.labelStatusBarConnectionStatusValue);
            this.panelEx2.Controls.Add(this.labelConnectionStatus);
            this.panelEx2.Controls.Add(this.labelStatusBarConnectionInfoValue);
            this.panelEx2.Controls.Add(this.labelConnectionInfo);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(1502, 32);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 0;
            // 
            // labelStatusBarConnectionInfoValue
            // 
            this.labelStatusBarConnectionInfoValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelStatusBarConnectionInfoValue.Location = new System.Drawing.Point(112, 6);
            this.labelStatusBarConnectionInfoValue.Name = "labelStatusBarConnectionInfoValue";
            this.labelStatusBarConnectionInfoValue.Size = new System.Drawing.Size(520, 20);
            this.labelStatusBarConnectionInfoValue.TabIndex = 1;
            // 
            // labelStatusBarConnectionStatusValue
            // 
            this.labelStatusBarConnectionStatusValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelStatusBarConnectionStatusValue.Location = new System.Drawing.Point(752, 6);
            this.labelStatusBarConnectionStatusValue.Name = "labelStatusBarConnectionStatusValue";
            this.labelStatusBarConnectionStatusValue.Size = new System.Drawing.Size(200, 20);
            this.labelStatusBarConnectionStatusValue.TabIndex = 3;
            // 
            // labelConnectionInfo
            // 
            this.labelConnectionInfo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelConnectionInfo.Location = new System.Drawing.Point(8, 6);
            this.labelConnectionInfo.Name = "labelConnectionInfo";
            this.labelConnectionInfo.Size = new System.Drawing.Size(100, 20);
            this.labelConnectionInfo.TabIndex = 0;
            this.labelConnectionInfo.Text = "<b>Connection Info:</b>";
            this.labelConnectionInfo.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelConnectionStatus
            // 
            this.labelConnectionStatus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelConnectionStatus.Location = new System.Drawing.Point(640, 6);
            this.labelConnectionStatus.Name = "labelConnectionStatus";
            this.labelConnectionStatus.Size = new System.Drawing.Size(108, 20);
            this.labelConnectionStatus.TabIndex = 2;
            this.labelConnectionStatus.Text = "<b>Connection Status:</b>";
            this.labelConnectionStatus.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // dockContainerItem4
            // 
            this.dockContainerItem4.Control = this.panelDockContainer12;
            this.dockContainerItem4.Name = "dockContainerItem4";
            this.dockContainerItem4.Text = "dockContainerItem4";
            // 
            // dockSiteLeft
            // 
            this.dockSiteLeft.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSiteLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSiteLeft.Location = new System.Drawing.Point(0, 215);
            this.dockSiteLeft.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dockSiteLeft.Name = "dockSiteLeft";
            this.dockSiteLeft.Size = new System.Drawing.Size(0, 742);
            this.dockSiteLeft.TabIndex = 4;
            this.dockSiteLeft.TabStop = false;
            // 
            // dockSiteRight
            // 
            this.dockSiteRight.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSiteRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSiteRight.Location = new System.Drawing.Point(1508, 215);
            this.dockSiteRight.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dockSiteRight.Name = "dockSiteRight";
            this.dockSiteRight.Size = new System.Drawing.Size(0, 742);
            this.dockSiteRight.TabIndex = 5;
            this.dockSiteRight.TabStop = false;
            // 
            // dockSiteCenterTop
            // 
            this.dockSiteCenterTop.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSiteCenterTop.Controls.Add(this.barInformationBar);
            this.dockSiteCenterTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSiteCenterTop.Location = new System.Drawing.Point(0, 174);
            this.dockSiteCenterTop.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dockSiteCenterTop.Name = "dockSiteCenterTop";
            this.dockSiteCenterTop.Size = new System.Drawing.Size(1508, 41);
            this.dockSiteCenterTop.TabIndex = 6;
            this.dockSiteCenterTop.TabStop = false;
            // 
            // barInformationBar
            // 
            this.barInformationBar.AccessibleDescription = "DotNetBar Bar (barInformationBar)";
            this.barInformationBar.AccessibleName = "DotNetBar Bar";
            this.barInformationBar.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.barInformationBar.CloseSingleTab = true;
            this.barInformationBar.Controls.Add(this.panelDockContainer18);
            this.barInformationBar.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.barInformationBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barInformationBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockContainerItem2});
            this.barInformationBar.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.barInformationBar.Location = new System.Drawing.Point(0, 0);
            this.barInformationBar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barInformationBar.Name = "barInformationBar";
            this.barInformationBar.Size = new System.Drawing.Size(1508, 41);
            this.barInformationBar.Stretch = true;
            this.barInformationBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.barInformationBar.TabIndex = 0;
            this.barInformationBar.TabStop = false;
            this.barInformationBar.Text = "Information Bar";
            // 
            // panelDockContainer18
            // 
            this.panelDockContainer18.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelDockContainer18.Controls.Add(this.panelExTopBarNotification);
            this.panelDockContainer18.Location = new System.Drawing.Point(3, 3);
            this.panelDockContainer18.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelDockContainer18.Name = "panelDockContainer18";
            this.panelDockContainer18.Size = new System.Drawing.Size(1502, 35);
            this.panelDockContainer18.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer18.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainer18.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer18.Style.GradientAngle = 90;
            this.panelDockContainer18.TabIndex = 0;
            // 
            // panelExTopBarNotification
            // 
            this.panelExTopBarNotification.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExTopBarNotification.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExTopBarNotification.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExTopBarNotification.Location = new System.Drawing.Point(0, 0);
            this.panelExTopBarNotification.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelExTopBarNotification.Name = "panelExTopBarNotification";
            this.panelExTopBarNotification.Size = new System.Drawing.Size(1502, 35);
            this.panelExTopBarNotification.Style.Alignment = System.Drawing.StringAlignment.Near;
            this.panelExTopBarNotification.Style.BackColor1.Color = System.Drawing.SystemColors.Info;
            this.panelExTopBarNotification.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelExTopBarNotification.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExTopBarNotification.Style.ForeColor.Color = System.Drawing.SystemColors.InfoText;
            this.panelExTopBarNotification.Style.GradientAngle = 90;
            this.panelExTopBarNotification.TabIndex = 0;
            // 
            // dockContainerItem2
            // 
            this.dockContainerItem2.Control = this.panelDockContainer18;
            this.dockContainerItem2.Name = "dockContainerItem2";
            this.dockContainerItem2.Text = "dockContainerItem2";
            this.dockContainerItem2.Visible = false;
            // 
            // dockSiteTopBelowMenu
            // 
            this.dockSiteTopBelowMenu.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSiteTopBelowMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSiteTopBelowMenu.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSiteTopBelowMenu.Location = new System.Drawing.Point(0, 215);
            this.dockSiteTopBelowMenu.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dockSiteTopBelowMenu.Name = "dockSiteTopBelowMenu";
            this.dockSiteTopBelowMenu.Size = new System.Drawing.Size(1508, 0);
            this.dockSiteTopBelowMenu.TabIndex = 2;
            this.dockSiteTopBelowMenu.TabStop = false;
            // 
            // imageList_Scanning
            // 
            this.imageList_Scanning.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Scanning.ImageStream")));
            this.imageList_Scanning.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_Scanning.Images.SetKeyName(0, "091402.ICO");
            this.imageList_Scanning.Images.SetKeyName(1, "DTSCuXFm.ico");
            this.imageList_Scanning.Images.SetKeyName(2, "DynamicHelp.ico");
            this.imageList_Scanning.Images.SetKeyName(3, "Exceptions.ico");
            this.imageList_Scanning.Images.SetKeyName(4, "Processes.ico");
            this.imageList_Scanning.Images.SetKeyName(5, "Running.ico");
            this.imageList_Scanning.Images.SetKeyName(6, "Success.ico");
            this.imageList_Scanning.Images.SetKeyName(7, "W95MBX01.ICO");
            this.imageList_Scanning.Images.SetKeyName(8, "W95MBX02.ICO");
            this.imageList_Scanning.Images.SetKeyName(9, "W95MBX03.ICO");
            this.imageList_Scanning.Images.SetKeyName(10, "W95MBX04.ICO");
            this.imageList_Scanning.Images.SetKeyName(11, "Warnings.ico");
            this.imageList_Scanning.Images.SetKeyName(12, "zvucnik.ico");
            this.imageList_Scanning.Images.SetKeyName(13, "DTSCuXFm.ico");
            this.imageList_Scanning.Images.SetKeyName(14, "gear.ico");
            this.imageList_Scanning.Images.SetKeyName(15, "Cancelled.ico");
            this.imageList_Scanning.Images.SetKeyName(16, "Scanner.png");
            // 
            // dockContainerItemScanning
            // 
            this.dockContainerItemScanning.Name = "dockContainerItemScanning";
            this.dockContainerItemScanning.Text = "Scanning";
            // 
            // dockContainerItemTaxonomies
            // 
            this.dockContainerItemTaxonomies.Name = "dockContainerItemTaxonomies";
            this.dockContainerItemTaxonomies.Text = "Taxonomies";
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
            // panelDockContainer1
            // 
            this.panelDockContainer1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelDockContainer1.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelDockContainer1.Name = "panelDockContainer1";
            this.panelDockContainer1.Size = new System.Drawing.Size(408, 496);
            this.panelDockContainer1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainer1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer1.Style.GradientAngle = 90;
            this.panelDockContainer1.TabIndex = 0;
            // 
            // dockContainerItem1
            // 
            this.dockContainerItem1.Control = this.panelDockContainer1;
            this.dockContainerItem1.Name = "dockContainerItem1";
            this.dockContainerItem1.Text = "dockContainerItem1";
            // 
            // labelZoom
            // 
            this.labelZoom.AutoSize = true;
            this.labelZoom.Location = new System.Drawing.Point(3, 8);
            this.labelZoom.Name = "labelZoom";
            this.labelZoom.Size = new System.Drawing.Size(38, 16);
            this.labelZoom.TabIndex = 0;
            this.labelZoom.Text = "Zoom";
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonControl1.Controls.Add(this.ribbonPanel1);
            this.ribbonControl1.Controls.Add(this.ribbonPanel3);
            this.ribbonControl1.Controls.Add(this.ribbonPanel2);
            this.ribbonControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonControl1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ribbonTabItemRepository,
            this.ribbonTabItemView,
            this.ribbonTabItemConfiguration,
            this.buttonChangeStyle});
            this.ribbonControl1.KeyTipsFont = new System.Drawing.Font("Tahoma", 7F);
            this.ribbonControl1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.ribbonControl1.QuickToolbarItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.SydeVelStartButton,
            this.qatCustomizeItem1});
            this.ribbonControl1.Size = new System.Drawing.Size(1508, 174);
            this.ribbonControl1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonControl1.TabGroupHeight = 14;
            this.ribbonControl1.TabIndex = 8;
            this.ribbonControl1.Text = "ribbonControl1";
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonPanel1.Controls.Add(this.ribbonBar5);
            this.ribbonPanel1.Controls.Add(this.ribbonBar11);
            this.ribbonPanel1.Controls.Add(this.ribbonBar6);
            this.ribbonPanel1.Controls.Add(this.ribbonBar3);
            this.ribbonPanel1.Controls.Add(this.ribbonBar2);
            this.ribbonPanel1.Controls.Add(this.ribbonBar1);
            this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel1.Location = new System.Drawing.Point(0, 53);
            this.ribbonPanel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.Padding = new System.Windows.Forms.Padding(4, 0, 4, 3);
            this.ribbonPanel1.Size = new System.Drawing.Size(1508, 118);
            this.ribbonPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.TabIndex = 1;
            // 
            // ribbonBar5
            // 
            this.ribbonBar5.AutoOverflowEnabled = true;
            this.ribbonBar5.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar5.ContainerControlProcessDialogKey = true;
            this.ribbonBar5.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar5.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemHelp,
            this.buttonItemPortal});
            this.ribbonBar5.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar5.Location = new System.Drawing.Point(1400, 0);
            this.ribbonBar5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ribbonBar5.Name = "ribbonBar5";
            this.ribbonBar5.Size = new System.Drawing.Size(100, 115);
            this.ribbonBar5.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar5.TabIndex = 5;
            this.ribbonBar5.Text = "Help";
            this.ribbonBar5.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar5.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // buttonItemHelp
            // 
            this.buttonItemHelp.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItemHelp.Name = "buttonItemHelp";
            this.buttonItemHelp.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.buttonItemHelp, new DevComponents.DotNetBar.SuperTooltipInfo("Help", "", "Show or hide the Start Page with the documentation, help and getting started topics.", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.buttonItemHelp.Text = "Help";
            this.buttonItemHelp.Click += new System.EventHandler(this.buttonItemHelp_Click);
            // 
            // buttonItemPortal
            // 
            this.buttonItemPortal.BeginGroup = true;
            this.buttonItemPortal.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItemPortal.Name = "buttonItemPortal";
            this.buttonItemPortal.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.buttonItemPortal, new DevComponents.DotNetBar.SuperTooltipInfo("Web Portal", "", "Open the repository web portal (the Portal URL of the Application Settings).", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.buttonItemPortal.Text = "Portal";
            this.buttonItemPortal.Click += new System.EventHandler(this.buttonItemPortal_Click);
            // 
            // ribbonBar11
            // 
            this.ribbonBar11.AutoOverflowEnabled = true;
            this.ribbonBar11.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar11.ContainerControlProcessDialogKey = true;
            this.ribbonBar11.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar11.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemShowPropertiesPane,
            this.buttonItemShowObjectPickerPane,
            this.buttonItemShowOutputPane,
            this.itemContainer7});
            this.ribbonBar11.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar11.Location = new System.Drawing.Point(1190, 0);
            this.ribbonBar11.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ribbonBar11.Name = "ribbonBar11";
            this.ribbonBar11.Size = new System.Drawing.Size(210, 115);
            this.ribbonBar11.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar11.TabIndex = 4;
            this.ribbonBar11.Text = "Panes";
            this.ribbonBar11.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar11.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // buttonItemShowPropertiesPane
            // 
            this.buttonItemShowPropertiesPane.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItemShowPropertiesPane.Name = "buttonItemShowPropertiesPane";
            this.buttonItemShowPropertiesPane.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.buttonItemShowPropertiesPane, new DevComponents.DotNetBar.SuperTooltipInfo("Properties Pane", "", "Show or hide the Properties pane.", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.buttonItemShowPropertiesPane.Text = "Properties<br/>Pane";
            this.buttonItemShowPropertiesPane.Click += new System.EventHandler(this.buttonItemShowPropertiesPane_Click);
            // 
            // buttonItemShowObjectPickerPane
            // 
            this.buttonItemShowObjectPickerPane.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItemShowObjectPickerPane.Name = "buttonItemShowObjectPickerPane";
            this.buttonItemShowObjectPickerPane.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.buttonItemShowObjectPickerPane, new DevComponents.DotNetBar.SuperTooltipInfo("Object Picker Pane", "", "Show or hide the Object Picker pane, the source of lineage mappings.", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.buttonItemShowObjectPickerPane.Text = "Object Picker<br/>Pane";
            this.buttonItemShowObjectPickerPane.Click += new System.EventHandler(this.buttonItemShowObjectPickerPane_Click);
            // 
            // buttonItemShowOutputPane
            // 
            this.buttonItemShowOutputPane.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItemShowOutputPane.Name = "buttonItemShowOutputPane";
            this.buttonItemShowOutputPane.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.buttonItemShowOutputPane, new DevComponents.DotNetBar.SuperTooltipInfo("Output Pane", "", "Show or hide the Messages and Log Entries pane.", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.buttonItemShowOutputPane.Text = "Output<br/>Pane";
            this.buttonItemShowOutputPane.Click += new System.EventHandler(this.buttonItemShowOutputPane_Click);
            // 
            // ribbonBar6
            // 
            this.ribbonBar6.AutoOverflowEnabled = true;
            this.ribbonBar6.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar6.ContainerControlProcessDialogKey = true;
            this.ribbonBar6.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar6.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemRepositoryDesigner,
            this.buttonItemDataDictionary,
            this.buttonItemTaxonomy,
            this.buttonItemLineageGroups});
            this.ribbonBar6.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar6.Location = new System.Drawing.Point(890, 0);
            this.ribbonBar6.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ribbonBar6.Name = "ribbonBar6";
            this.ribbonBar6.Size = new System.Drawing.Size(300, 115);
            this.ribbonBar6.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar6.TabIndex = 3;
            this.ribbonBar6.Text = "Metadata Modeling";
            this.ribbonBar6.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar6.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // buttonItemRepositoryDesigner
            // 
            this.buttonItemRepositoryDesigner.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItemRepositoryDesigner.Name = "buttonItemRepositoryDesigner";
            this.buttonItemRepositoryDesigner.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.buttonItemRepositoryDesigner, new DevComponents.DotNetBar.SuperTooltipInfo("Repository Designer", "", "Show or hide the Repository Designer: object types, categories, controlled vocabularies and lineage groups.", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.buttonItemRepositoryDesigner.Text = "Repository<br/>Designer";
            this.buttonItemRepositoryDesigner.Click += new System.EventHandler(this.buttonItemRepositoryDesigner_Click);
            // 
            // buttonItemDataDictionary
            // 
            this.buttonItemDataDictionary.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItemDataDictionary.Name = "buttonItemDataDictionary";
            this.buttonItemDataDictionary.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.buttonItemDataDictionary, new DevComponents.DotNetBar.SuperTooltipInfo("Data Dictionary", "", "Show or hide the Data Dictionary Thesaurus.", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.buttonItemDataDictionary.Text = "Data<br/>Dictionary";
            this.buttonItemDataDictionary.Click += new System.EventHandler(this.buttonItemDataDictionary_Click);
            // 
            // buttonItemTaxonomy
            // 
            this.buttonItemTaxonomy.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItemTaxonomy.Name = "buttonItemTaxonomy";
            this.buttonItemTaxonomy.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.buttonItemTaxonomy, new DevComponents.DotNetBar.SuperTooltipInfo("Taxonomy", "", "Show the categories and controlled vocabularies of the Repository Designer.", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.buttonItemTaxonomy.Text = "Taxonomy";
            this.buttonItemTaxonomy.Click += new System.EventHandler(this.buttonItemTaxonomy_Click);
            // 
            // buttonItemLineageGroups
            // 
            this.buttonItemLineageGroups.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItemLineageGroups.Name = "buttonItemLineageGroups";
            this.buttonItemLineageGroups.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.buttonItemLineageGroups, new DevComponents.DotNetBar.SuperTooltipInfo("Lineage Groups", "", "Show or hide the Lineage Groups pane.", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.buttonItemLineageGroups.Text = "Lineage<br/>Groups";
            this.buttonItemLineageGroups.Click += new System.EventHandler(this.buttonItemLineageGroups_Click);
            // 
            // ribbonBar3
            // 
            this.ribbonBar3.AutoOverflowEnabled = true;
            this.ribbonBar3.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar3.ContainerControlProcessDialogKey = true;
            this.ribbonBar3.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemMetadataNavigator,
            this.buttonItemMainSearch,
            this.buttonItem30});
            this.ribbonBar3.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar3.Location = new System.Drawing.Point(670, 0);
            this.ribbonBar3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ribbonBar3.Name = "ribbonBar3";
            this.ribbonBar3.Size = new System.Drawing.Size(220, 115);
            this.ribbonBar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar3.TabIndex = 2;
            this.ribbonBar3.Text = "Navigation";
            this.ribbonBar3.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar3.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // buttonItemMetadataNavigator
            // 
            this.buttonItemMetadataNavigator.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItemMetadataNavigator.Name = "buttonItemMetadataNavigator";
            this.buttonItemMetadataNavigator.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.buttonItemMetadataNavigator, new DevComponents.DotNetBar.SuperTooltipInfo("Metadata Navigator", "", "Show or hide the Metadata Navigator.", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.buttonItemMetadataNavigator.Text = "Metadata<br/>Navigator";
            this.buttonItemMetadataNavigator.Click += new System.EventHandler(this.buttonItemMetadataNavigator_Click);
            // 
            // buttonItemMainSearch
            // 
            this.buttonItemMainSearch.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItemMainSearch.Name = "buttonItemMainSearch";
            this.buttonItemMainSearch.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.buttonItemMainSearch, new DevComponents.DotNetBar.SuperTooltipInfo("Search", "", "Show or hide the Search pane and its search criteria.", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.buttonItemMainSearch.Text = "Search";
            this.buttonItemMainSearch.Click += new System.EventHandler(this.buttonItemMainSearch_Click);
            // 
            // buttonItem30
            // 
            this.buttonItem30.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem30.Name = "buttonItem30";
            this.buttonItem30.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.buttonItem30, new DevComponents.DotNetBar.SuperTooltipInfo("User/Groups", "", "Show or hide the User/Groups pane: repository logins and security groups.", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.buttonItem30.Text = "User/Groups";
            this.buttonItem30.Click += new System.EventHandler(this.buttonItem30_Click);
            // 
            // ribbonBar2
            // 
            this.ribbonBar2.AutoOverflowEnabled = true;
            this.ribbonBar2.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar2.ContainerControlProcessDialogKey = true;
            this.ribbonBar2.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemMainScanWizard,
            this.buttonItemMainImportMetadata,
            this.buttonItemDatabaseImport,
            this.buttonItem21,
            this.buttonItem20,
            this.buttonItem22,
            this.buttonItem23,
            this.buttonItem24,
            this.buttonItemAdapters,
            this.buttonItemAutoScanUtility,
            this.buttonItemScanStatus});
            this.ribbonBar2.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar2.Location = new System.Drawing.Point(250, 0);
            this.ribbonBar2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ribbonBar2.Name = "ribbonBar2";
            this.ribbonBar2.Size = new System.Drawing.Size(420, 115);
            this.ribbonBar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar2.TabIndex = 1;
            this.ribbonBar2.Text = "Metadata Scanning";
            this.ribbonBar2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar2.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // buttonItemMainScanWizard
            // 
            this.buttonItemMainScanWizard.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItemMainScanWizard.Name = "buttonItemMainScanWizard";
            this.buttonItemMainScanWizard.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.buttonItemMainScanWizard, new DevComponents.DotNetBar.SuperTooltipInfo("Scan Wizard", "", "Scan metadata into the catalog selected in the Metadata Navigator.", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.buttonItemMainScanWizard.Text = "Scan<br/>Wizard";
            this.buttonItemMainScanWizard.Click += new System.EventHandler(this.buttonItemMainScanWizard_Click);
            // 
            // buttonItemMainImportMetadata
            // 
            this.buttonItemMainImportMetadata.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItemMainImportMetadata.Name = "buttonItemMainImportMetadata";
            this.buttonItemMainImportMetadata.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.buttonItemMainImportMetadata, new DevComponents.DotNetBar.SuperTooltipInfo("Import Metadata", "", "Import metadata into the catalog selected in the Metadata Navigator.", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.buttonItemMainImportMetadata.Text = "Import<br/>Metadata";
            this.buttonItemMainImportMetadata.Click += new System.EventHandler(this.buttonItemMainScanWizard_Click);
            // 
            // buttonItemDatabaseImport
            // 
            this.buttonItemDatabaseImport.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItemDatabaseImport.Name = "buttonItemDatabaseImport";
            this.buttonItemDatabaseImport.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.buttonItemDatabaseImport, new DevComponents.DotNetBar.SuperTooltipInfo("Database Import", "", "Import database metadata into the catalog selected in the Metadata Navigator.", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.buttonItemDatabaseImport.Text = "Database<br/>Import";
            this.buttonItemDatabaseImport.Click += new System.EventHandler(this.buttonItemMainScanWizard_Click);
            // 
            // buttonItem21
            // 
            this.buttonItem21.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem21.Name = "buttonItem21";
            this.buttonItem21.SubItemsExpandWidth = 14;
            this.buttonItem21.Text = "buttonItem21";
            this.buttonItem21.Visible = false;
            // 
            // buttonItem20
            // 
            this.buttonItem20.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem20.Name = "buttonItem20";
            this.buttonItem20.SubItemsExpandWidth = 14;
            this.buttonItem20.Text = "buttonItem20";
            this.buttonItem20.Visible = false;
            // 
            // buttonItem22
            // 
            this.buttonItem22.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem22.Name = "buttonItem22";
            this.buttonItem22.SubItemsExpandWidth = 14;
            this.buttonItem22.Text = "buttonItem22";
            this.buttonItem22.Visible = false;
            // 
            // buttonItem23
            // 
            this.buttonItem23.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem23.Name = "buttonItem23";
            this.buttonItem23.SubItemsExpandWidth = 14;
            this.buttonItem23.Text = "buttonItem23";
            this.buttonItem23.Visible = false;
            // 
            // buttonItem24
            // 
            this.buttonItem24.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem24.Name = "buttonItem24";
            this.buttonItem24.SubItemsExpandWidth = 14;
            this.buttonItem24.Text = "buttonItem24";
            this.buttonItem24.Visible = false;
            // 
            // buttonItemAdapters
            // 
            this.buttonItemAdapters.BeginGroup = true;
            this.buttonItemAdapters.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItemAdapters.Name = "buttonItemAdapters";
            this.buttonItemAdapters.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.buttonItemAdapters, new DevComponents.DotNetBar.SuperTooltipInfo("Metadata Adapters", "", "Show or hide the Metadata Adapters registered on this computer.", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.buttonItemAdapters.Text = "Adapters";
            this.buttonItemAdapters.Click += new System.EventHandler(this.buttonItemAdapters_Click);
            // 
            // buttonItemAutoScanUtility
            // 
            this.buttonItemAutoScanUtility.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItemAutoScanUtility.Name = "buttonItemAutoScanUtility";
            this.buttonItemAutoScanUtility.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.buttonItemAutoScanUtility, new DevComponents.DotNetBar.SuperTooltipInfo("Scan Jobs", "", "Show or hide the scan jobs saved to the server for automatic scanning.", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.buttonItemAutoScanUtility.Text = "Auto Scan<br/>Utility";
            this.buttonItemAutoScanUtility.Click += new System.EventHandler(this.buttonItemAutoScanUtility_Click);
            // 
            // buttonItemScanStatus
            // 
            this.buttonItemScanStatus.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItemScanStatus.Name = "buttonItemScanStatus";
            this.buttonItemScanStatus.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.buttonItemScanStatus, new DevComponents.DotNetBar.SuperTooltipInfo("Scan Status", "", "Show or hide the Scan Job Details of the last scan.", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.buttonItemScanStatus.Text = "Scan<br/>Status";
            this.buttonItemScanStatus.Click += new System.EventHandler(this.buttonItemScanStatus_Click);
            // 
            // ribbonBar1
            // 
            this.ribbonBar1.AutoOverflowEnabled = true;
            this.ribbonBar1.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.ContainerControlProcessDialogKey = true;
            this.ribbonBar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_MainConnectWizard,
            this.itemContainer6});
            this.ribbonBar1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar1.Location = new System.Drawing.Point(4, 0);
            this.ribbonBar1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ribbonBar1.Name = "ribbonBar1";
            this.ribbonBar1.Size = new System.Drawing.Size(246, 115);
            this.ribbonBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar1.TabIndex = 0;
            this.ribbonBar1.Text = "Repository";
            this.ribbonBar1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // buttonItem_MainConnectWizard
            // 
            this.buttonItem_MainConnectWizard.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem_MainConnectWizard.Name = "buttonItem_MainConnectWizard";
            this.buttonItem_MainConnectWizard.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.buttonItem_MainConnectWizard, new DevComponents.DotNetBar.SuperTooltipInfo("Connect to a Repository", "", "Launch the Repository Connection Manager to connect to a repository.", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.buttonItem_MainConnectWizard.Text = "Connect";
            this.buttonItem_MainConnectWizard.Click += new System.EventHandler(this.buttonItemRepositoryConnectionManager_Click);
            // 
            // itemContainer6
            // 
            this.itemContainer6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer6.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer6.Name = "itemContainer6";
            this.itemContainer6.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemMainConnections,
            this.Default,
            this.buttonItemRefreshMain});
            this.itemContainer6.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer6.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // buttonItemMainConnections
            // 
            this.buttonItemMainConnections.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItemMainConnections.Name = "buttonItemMainConnections";
            this.superTooltip1.SetSuperTooltip(this.buttonItemMainConnections, new DevComponents.DotNetBar.SuperTooltipInfo("Connections", "", "Launch the Repository Connection Manager.", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.buttonItemMainConnections.Text = "Connections";
            this.buttonItemMainConnections.Click += new System.EventHandler(this.buttonItemRepositoryConnectionManager_Click);
            // 
            // Default
            // 
            this.Default.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.Default.Name = "Default";
            this.superTooltip1.SetSuperTooltip(this.Default, new DevComponents.DotNetBar.SuperTooltipInfo("Default Connection", "", "Set the default repository connection in the Repository Connection Manager.", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.Default.Text = "Default";
            this.Default.Click += new System.EventHandler(this.buttonItemRepositoryConnectionManager_Click);
            // 
            // buttonItemRefreshMain
            // 
            this.buttonItemRefreshMain.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItemRefreshMain.Name = "buttonItemRefreshMain";
            this.superTooltip1.SetSuperTooltip(this.buttonItemRefreshMain, new DevComponents.DotNetBar.SuperTooltipInfo("Refresh", "", "Reload the navigator, the designer and the other panes from the repository.", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.buttonItemRefreshMain.Text = "Refresh";
            this.buttonItemRefreshMain.Click += new System.EventHandler(this.buttonItemRefreshMain_Click);
            // 
            // ribbonPanel3
            // 
            this.ribbonPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonPanel3.Controls.Add(this.ribbonBar9);
            this.ribbonPanel3.Controls.Add(this.ribbonBar7);
            this.ribbonPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel3.Location = new System.Drawing.Point(0, 53);
            this.ribbonPanel3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ribbonPanel3.Name = "ribbonPanel3";
            this.ribbonPanel3.Padding = new System.Windows.Forms.Padding(4, 0, 4, 3);
            this.ribbonPanel3.Size = new System.Drawing.Size(1508, 118);
            this.ribbonPanel3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel3.TabIndex = 3;
            this.ribbonPanel3.Visible = false;
            // 
            // ribbonBar9
            // 
            this.ribbonBar9.AutoOverflowEnabled = true;
            this.ribbonBar9.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar9.ContainerControlProcessDialogKey = true;
            this.ribbonBar9.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar9.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemPurgeDeleted,
            this.buttonItemReconcileObjectTypes});
            this.ribbonBar9.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar9.Location = new System.Drawing.Point(195, 0);
            this.ribbonBar9.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            //
            // the File menu's Connection Manager item and the adapters grid's popup
            //
            this.buttonItemConnectionManager.Click += new System.EventHandler(this.buttonItemRepositoryConnectionManager_Click);
            this.dataGridViewScanners.ContextMenuStrip = this.PopupScanners;
            // 
            // propertiesEditor1
            // 
            this.propertiesEditor1 = new SydeVel.Studio.User_Controls.PropertiesEditor();
            this.tabControlPanel11.Controls.Add(this.propertiesEditor1);
            this.propertiesEditor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertiesEditor1.Location = new System.Drawing.Point(1, 1);
            this.propertiesEditor1.Name = "propertiesEditor1";
            this.propertiesEditor1.Size = new System.Drawing.Size(749, 483);
            this.propertiesEditor1.StudioInstance = this;
            this.propertiesEditor1.TabIndex = 0;
            this.propertiesEditor1.ObjectChanged += new SydeVel.Studio.User_Controls.PropertiesEditor.ObjectChangedDelegate(this.propertiesEditor1_ObjectChanged);
        }

        #region Form load

        /// <summary>
        /// Opens the repository, signs the current user in and fills the panes. The navigator's and
        /// the designer's events are subscribed here: they raise them with no null check.
        /// </summary>
        private void Form5_Load(object sender, EventArgs e)
        {
            GlobalSettings.IsStudio = true;
            REPOS = new Repository();
            mAdaptersRepos = new AdaptersScanningRepository();

            SignInCurrentUser();
            SecurityFeatures.SelfRegister();

            metadataNavigationTree1.NavigationSelectedIndexChanged += metadataNavigationTree1_NavigationSelectedIndexChanged;
            metadataNavigationTree1.InitializeNavigationContextMenuClick += metadataNavigationTree1_InitializeNavigationContextMenuClick;
            metadataNavigationTree1.InitializeMetadataViewerContextMenuClick += metadataNavigationTree1_InitializeMetadataViewerContextMenuClick;
            metadataNavigationTree1.InitializeMapperContextMenuClick += metadataNavigationTree1_InitializeMapperContextMenuClick;
            metaModelDesigner1.InitializeNavigationContextMenuClick += metaModelDesigner1_InitializeNavigationContextMenuClick;

            InitializePanes();
            dockContainerItemStartPage.Visible = true;
        }

        /// <summary>
        /// Signs in the login of the repository connection string (User ID and Password) as
        /// ConfigurationRunningValues.CurrentPrincipal: its security groups are the principal's roles,
        /// its security rights the permissions. When the login or password is not accepted the
        /// principal keeps the name but has no groups or rights, so every security check refuses.
        /// </summary>
        private void SignInCurrentUser()
        {
            string connectionString = ConfigurationRunningValues.RepositoryConnectionString;
            string login = Configuration.GetLogin(connectionString);
            Hashtable securityGroups = null;
            Hashtable securityRights = null;
            Hashtable userInfo = null;
            int userId;

            try
            {
                if (DataLayer.CheckUserNameAndPassword(login, Configuration.GetPassword(connectionString), out userId))
                {
                    DataLayer.RetrieveSecurityInformation(userId, out securityGroups, out securityRights);
                    DataLayer.RetrieveUserInformation(userId, login, out userInfo);
                }
                else
                {
                    AppendLine(textBoxApplicationLogs, "Sign in: the login " + login + " was not accepted by the repository.");
                }
            }
            catch (DataLayerException ex)
            {
                securityGroups = null;
                securityRights = null;
                AppendLine(textBoxApplicationLogs, "Sign in: " + ex.Message);
            }

            ConfigurationRunningValues.CurrentPrincipal = new SecurityPrincipal(new UserIdentity(login, userInfo), securityGroups, securityRights);
        }

        /// <summary>
        /// Fills the navigator, the object picker, the repository designer, the properties, user/groups
        /// and integration-rules panes from the repository, and the status bar's connection labels.
        /// </summary>
        private void InitializePanes()
        {
            metadataNavigationTree1.Repos = REPOS;
            metadataNavigationTree1.Reinitialize();

            metadataNavigationTreeObjectPicker.Repos = REPOS;
            metadataNavigationTreeObjectPicker.Readonly = true;
            metadataNavigationTreeObjectPicker.Reinitialize();

            metaModelDesigner1.Repos = REPOS;
            metaModelDesigner1.Reinitialize();

            InitializeMappingDesignerLayouts();

            metadataPropertiesEditor1.advPropertyGrid_PropertyEditor.PropertySettings.Clear();
            metadataPropertiesEditor1.Initialize();

            userGroupsNavigation1.InitializeNavigator();
            integrationRules1.Initialize();

            string connectionString = ConfigurationRunningValues.RepositoryConnectionString;
            labelStatusBarConnectionInfoValue.Text = "Server: " + Configuration.GetServerName(connectionString) + "   Database: " + Configuration.GetDbName(connectionString);
            labelStatusBarConnectionStatusValue.Text = ConfigurationRunningValues.CurrentConnectionOk ? "Connected" : "<font color=\"Red\">Not Connected</font>";
        }

        #endregion

        #region Navigator and designer events

        /// <summary>
        /// The Properties pane shows the selected item; an artifact is also shown in the web preview
        /// of the Artifact Details, and becomes the object of the lineage tab.
        /// </summary>
        private void metadataNavigationTree1_NavigationSelectedIndexChanged(DevComponents.AdvTree.Node oNode)
        {
            if (oNode == null || !(oNode.Tag is AdvTreeTagItem))
                return;
            object selected = ((AdvTreeTagItem)oNode.Tag).oObject;
            if (selected == null)
                return;

            ShowInPropertiesPane(selected);

            MetadataObject oMetadataObject = selected as MetadataObject;
            if (oMetadataObject == null)
                return;

            // The tree holds the artifact without its properties; the preview lists them.
            oobject = REPOS.GetMetadataObject(oMetadataObject.ID) ?? oMetadataObject;
            dockContainerItemObjectDetails.Visible = true;
            dockContainerItemObjectDetails.Selected = true;
            try
            {
                new Browser().ShowObjectDetailsHTML(oobject, htmlEditorControl_HTMLPreview);
            }
            catch (Exception ex)
            {
                AppendLine(textBoxApplicationLogs, "Web Preview: " + ex.Message);
            }
            if (previewMode == Navigation.PreviewMode.PropertiesEditor)
                ShowInArtifactProperties(oobject);
            if (tabControlPreviewWindow.SelectedTab == tabItemArtifactLineageMappings)
                InitializeMappings();
        }

        private void metadataNavigationTree1_InitializeNavigationContextMenuClick(object o, MetadataNavigationTree.MenuOption option)
        {
            if (option == MetadataNavigationTree.MenuOption.Properties)
                ShowPropertiesDialog(o);
        }

        private void metaModelDesigner1_InitializeNavigationContextMenuClick(object o, MetaModelDesigner.MenuOption option)
        {
            if (option == MetaModelDesigner.MenuOption.Properties)
                ShowPropertiesDialog(o);
        }

        /// <summary>
        /// Artifact Properties... shows the artifact in the Properties pane.
        /// </summary>
        private void metadataNavigationTree1_InitializeMetadataViewerContextMenuClick(MetadataObject oMetadataObject)
        {
            dockContainerItemProperties.Visible = true;
            dockContainerItemProperties.Selected = true;
            ShowInPropertiesPane(oMetadataObject);
        }

        /// <summary>
        /// Mapping Designer... opens the lineage tab of the Artifact Details on the artifact.
        /// </summary>
        internal void metadataNavigationTree1_InitializeMapperContextMenuClick(MetadataObject oMetadataObject)
        {
            oobject = REPOS.GetMetadataObject(oMetadataObject.ID) ?? oMetadataObject;
            dockContainerItemObjectDetails.Visible = true;
            dockContainerItemObjectDetails.Selected = true;
            tabControlPreviewWindow.SelectedTab = tabItemArtifactLineageMappings;
            InitializeMappings();
        }

        /// <summary>
        /// The Properties dialog of a navigator or designer item: the catalog settings, the metadata
        /// source properties, the object type editor, or the properties of a built-in domain.
        /// A category is shown in the Properties pane.
        /// </summary>
        private void ShowPropertiesDialog(object o)
        {
            if (o is Catalog)
            {
                CatalogSettings catalogSettings = new CatalogSettings();
                catalogSettings.Catalog = (Catalog)o;
                catalogSettings.ShowDialog(this);
            }
            else if (o is MetadataSource)
            {
                CategoriesEditor sourceProperties = new CategoriesEditor();
                sourceProperties.Mode = CategoriesEditor.DisplayMode.MetadataSourceProperties;
                sourceProperties.DataSource = (MetadataSource)o;
                sourceProperties.ShowDialog(this);
            }
            else if (o is ObjectType)
            {
                ObjectTypeEditor objectTypeEditor = new ObjectTypeEditor();
                objectTypeEditor.ObjectType = (ObjectType)o;
                objectTypeEditor.Text = "Object Type - " + ((ObjectType)o).Name;
                objectTypeEditor.ShowDialog(this);
            }
            else if (o is Domain)
            {
                DomainCategoryProperties domainProperties = new DomainCategoryProperties();
                domainProperties.DomainCategory = (Domain)o;
                domainProperties.ShowDialog(this);
            }
            else if (o is Category)
            {
                dockContainerItemProperties.Visible = true;
                dockContainerItemProperties.Selected = true;
                ShowInPropertiesPane(o);
            }
        }

        /// <summary>
        /// Shows a repository item in the Properties pane with the display type of its kind.
        /// </summary>
        private void ShowInPropertiesPane(object o)
        {
            MetadataPropertiesEditor.DomainPropertyTypesToDisplay displayType;
            if (o is MetadataObject)
            {
                metadataPropertiesEditor1.MetadataObject = (MetadataObject)o;
                displayType = MetadataPropertiesEditor.DomainPropertyTypesToDisplay.ObjectProperties;
            }
            else if (o is Category)
                displayType = MetadataPropertiesEditor.DomainPropertyTypesToDisplay.CategoryProperties;
            else if (o is MetadataSource)
                displayType = MetadataPropertiesEditor.DomainPropertyTypesToDisplay.MetadataSource;
            else if (o is Catalog)
                displayType = MetadataPropertiesEditor.DomainPropertyTypesToDisplay.MetadataCatalog;
            else if (o is ObjectType)
                displayType = MetadataPropertiesEditor.DomainPropertyTypesToDisplay.ObjectTypeProperties;
            else if (o is Domain)
                displayType = MetadataPropertiesEditor.DomainPropertyTypesToDisplay.Domain;
            else if (o is Group)
                displayType = MetadataPropertiesEditor.DomainPropertyTypesToDisplay.SecurityGroup;
            else if (o is Login)
                displayType = MetadataPropertiesEditor.DomainPropertyTypesToDisplay.SecurityLogin;
            else
                return;

            metadataPropertiesEditor1.Object = o;
            // Settings of the item shown before (read-only custom properties, configuration names)
            // do not carry over.
            metadataPropertiesEditor1.advPropertyGrid_PropertyEditor.PropertySettings.Clear();
            metadataPropertiesEditor1.Initialize(displayType);
        }

        #endregion

        #region Home tab

        /// <summary>
        /// Shows the pane with its tab in front, or hides it when its tab is already in front.
        /// </summary>
        private void ShowHidePane(DockContainerItem pane)
        {
            if (pane.Visible && pane.Selected)
            {
                pane.Visible = false;
            }
            else
            {
                pane.Visible = true;
                pane.Selected = true;
            }
        }

        private void buttonItemMetadataNavigator_Click(object sender, EventArgs e)
        {
            ShowHidePane(dockContainerMetadataNavigator);
        }

        private void buttonItemMainSearch_Click(object sender, EventArgs e)
        {
            ShowHidePane(dockContainerItemSearchResults);
            if (dockContainerItemSearchResults.Visible)
                expandablePanel2.Expanded = true;
        }

        private void buttonItem30_Click(object sender, EventArgs e)
        {
            ShowHidePane(dockContainerItemUserGroups);
        }

        private void buttonItemRepositoryDesigner_Click(object sender, EventArgs e)
        {
            ShowHidePane(dockContainerItemRepositoryDesigner);
        }

        private void buttonItemDataDictionary_Click(object sender, EventArgs e)
        {
            ShowHidePane(dockContainerItemDataDictionary);
            if (dockContainerItemDataDictionary.Visible)
            {
                InitializeDataDictionary();
            }
        }

        /// <summary>
        /// The taxonomy (categories and controlled vocabularies) is kept in the Repository Designer.
        /// </summary>
        private void buttonItemTaxonomy_Click(object sender, EventArgs e)
        {
            dockContainerItemRepositoryDesigner.Visible = true;
            dockContainerItemRepositoryDesigner.Selected = true;
        }

        private void buttonItemLineageGroups_Click(object sender, EventArgs e)
        {
            ShowHidePane(dockContainerItemLineageGroups);
        }

        private void buttonItemShowPropertiesPane_Click(object sender, EventArgs e)
        {
            ShowHidePane(dockContainerItemProperties);
        }

        private void buttonItemShowObjectPickerPane_Click(object sender, EventArgs e)
        {
            ShowHidePane(dockContainerItemObjectPicker);
        }

        /// <summary>
        /// The output pane is the bottom bar: hides all its tabs when any is shown, else shows the
        /// Messages and Log Entries tabs.
        /// </summary>
        private void buttonItemShowOutputPane_Click(object sender, EventArgs e)
        {
            bool shown = false;
            foreach (BaseItem item in barBottomMessages.Items)
                shown = shown || item.Visible;
            foreach (BaseItem item in barBottomMessages.Items)
                item.Visible = !shown && (item == dockContainerItemMessages || item == dockContainerItemApplicationLogs);
            if (!shown)
                dockContainerItemMessages.Selected = true;
        }

        /// <summary>
        /// Shows the Metadata Adapters pane with the adapters registered on this computer.
        /// </summary>
        private void buttonItemAdapters_Click(object sender, EventArgs e)
        {
            ShowHidePane(dockContainerItem_Scanning);
            if (dockContainerItem_Scanning.Visible)
                buttonItemMainRefresh_Click(sender, e);
        }

        private void buttonItemAutoScanUtility_Click(object sender, EventArgs e)
        {
            ShowHidePane(dockContainerItemScanLogViewer);
        }

        private void buttonItemScanStatus_Click(object sender, EventArgs e)
        {
            ShowHidePane(dockContainerItemScanJobDetails);
        }

        /// <summary>
        /// The Start Page holds the documentation, help and getting started topics.
        /// </summary>
        private void buttonItemHelp_Click(object sender, EventArgs e)
        {
            ShowHidePane(dockContainerItemStartPage);
        }

        /// <summary>
        /// Opens the web portal at the Portal URL of the settings.
        /// </summary>
        private void buttonItemPortal_Click(object sender, EventArgs e)
        {
            string url = Configuration.Settings.PortalUrl;
            if (string.IsNullOrEmpty(url))
            {
                MessageBox.Show(this, "No Portal URL is configured. Set the Portal URL in the Application Settings.", "Web Portal URL", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                Process p = new Process();
                p.StartInfo.UseShellExecute = true;
                p.StartInfo.FileName = url;
                p.Start();
            }
            catch (Exception)
            {
                MessageBox.Show(this, "Please check the URL value is a valid location", "Web Portal URL");
            }
        }

        /// <summary>
        /// Scans or imports metadata into the catalog selected in the Metadata Navigator.
        /// </summary>
        private void buttonItemMainScanWizard_Click(object sender, EventArgs e)
        {
            DevComponents.AdvTree.Node selected = metadataNavigationTree1.NavigatorTree.SelectedNode;
            Catalog catalog = selected != null && selected.Tag is AdvTreeTagItem ? ((AdvTreeTagItem)selected.Tag).oObject as Catalog : null;
            if (catalog == null)
            {
                MessageBox.Show(this, "Select the Catalog to scan in the Metadata Navigator first.", ((BaseItem)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!SecurityChecks.CheckSecurityRolesAndPermissions(this, FeatureRolesAndPermissions.LaunchAdapter, true, catalog.ID))
                return;

            FormScanningWizard wizard = new FormScanningWizard();
            wizard.WizardLaunchMode = FormScanningWizard.LaunchMode.Import;
            wizard.Args.Catalog = catalog.Name;
            wizard.Args.DataSource = catalog.MetadataSourceName;
            wizard.ShowDialog(this);
        }

        private void buttonItemRefreshMain_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                InitializePanes();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        #endregion
    }
}
