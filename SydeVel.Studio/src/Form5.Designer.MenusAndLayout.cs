using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using SydeVel.Notifications;


namespace SydeVel.Studio
{
	public partial class Form5 : Form, IProcessingEvents
	{
		private void InitializeComponentPart6()
		{
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Form5));
            
            //
            // ribbonBar9
            // 
            this.ribbonBar9.Name = "ribbonBar9";
            this.ribbonBar9.Size = new System.Drawing.Size(225, 115);
            this.ribbonBar9.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar9.TabIndex = 5;
            this.ribbonBar9.Text = "Repository Tools";
            this.ribbonBar9.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar9.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // buttonItemPurgeDeleted
            // 
            this.buttonItemPurgeDeleted.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemPurgeDeleted.Image")));
            this.buttonItemPurgeDeleted.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItemPurgeDeleted.Name = "buttonItemPurgeDeleted";
            this.buttonItemPurgeDeleted.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.buttonItemPurgeDeleted, new DevComponents.DotNetBar.SuperTooltipInfo("Purge metadata flagged for deletion", "", "This operation will permanently purge all metadata that is flagged for deletion in " +
                        "the repository.", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.buttonItemPurgeDeleted.Text = "Purge Deleted Metadata";
            this.buttonItemPurgeDeleted.Click += new System.EventHandler(this.buttonItemPurgeDeleted_Click);
			// 
			// buttonItemReconcileObjectTypes
			// 
			this.buttonItemReconcileObjectTypes.BeginGroup = true;
			this.buttonItemReconcileObjectTypes.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemReconcileObjectTypes.Image")));
			this.buttonItemReconcileObjectTypes.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.buttonItemReconcileObjectTypes.Name = "buttonItemReconcileObjectTypes";
			this.buttonItemReconcileObjectTypes.SubItemsExpandWidth = 14;
			this.superTooltip1.SetSuperTooltip(this.buttonItemReconcileObjectTypes, new DevComponents.DotNetBar.SuperTooltipInfo("Purge deleted Object Types and Reconcile Hierarchies", "", "This operation will purge deleted Object Types and remove hierarchies that are fla" +
			            "gged for deletion permanently.", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
			this.buttonItemReconcileObjectTypes.Text = "Reconcile Object Types";
			this.buttonItemReconcileObjectTypes.Click += new System.EventHandler(this.buttonItemReconcileObjectTypes_Click);
			// 
			// ribbonBar7
			// 
			this.ribbonBar7.AutoOverflowEnabled = true;
			this.ribbonBar7.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar7.ContainerControlProcessDialogKey = true;
			this.ribbonBar7.Dock = System.Windows.Forms.DockStyle.Left;
			this.ribbonBar7.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.buttonItemSDKHelp,
			this.buttonItem4});
			this.ribbonBar7.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.ribbonBar7.Location = new System.Drawing.Point(4, 0);
			this.ribbonBar7.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.ribbonBar7.Name = "ribbonBar7";
			this.ribbonBar7.Size = new System.Drawing.Size(191, 115);
			this.ribbonBar7.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.ribbonBar7.TabIndex = 4;
			this.ribbonBar7.Text = "Developer Tools";
			this.ribbonBar7.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar7.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// buttonItemSDKHelp
			// 
			this.buttonItemSDKHelp.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemSDKHelp.Image")));
			this.buttonItemSDKHelp.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.buttonItemSDKHelp.Name = "buttonItemSDKHelp";
			this.buttonItemSDKHelp.SubItemsExpandWidth = 14;
			this.superTooltip1.SetSuperTooltip(this.buttonItemSDKHelp, new DevComponents.DotNetBar.SuperTooltipInfo("SydeVel SDK Reference", "", "Online Software Development Kit API reference.", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
			this.buttonItemSDKHelp.Text = "Online SDK Reference";
			this.buttonItemSDKHelp.Click += new System.EventHandler(this.buttonItemSDKHelp_Click);
			// 
			// buttonItem4
			// 
			this.buttonItem4.BeginGroup = true;
			this.buttonItem4.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem4.Image")));
			this.buttonItem4.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.buttonItem4.Name = "buttonItem4";
			this.buttonItem4.SubItemsExpandWidth = 14;
			this.superTooltip1.SetSuperTooltip(this.buttonItem4, new DevComponents.DotNetBar.SuperTooltipInfo("Metadata Integration Rules", "", @"Launch the Rules manager for all rules that are currently configured.", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
			this.buttonItem4.Text = "Metadata Integration Rules";
			this.buttonItem4.Click += new System.EventHandler(this.buttonItemScanRules_Click);
			// 
			// ribbonPanel2
			// 
			this.ribbonPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.ribbonPanel2.Controls.Add(this.ribbonBar12);
			this.ribbonPanel2.Controls.Add(this.ribbonBar8);
			this.ribbonPanel2.Controls.Add(this.ribbonBar4);
			this.ribbonPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ribbonPanel2.Location = new System.Drawing.Point(0, 53);
			this.ribbonPanel2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.ribbonPanel2.Name = "ribbonPanel2";
			this.ribbonPanel2.Padding = new System.Windows.Forms.Padding(4, 0, 4, 3);
			this.ribbonPanel2.Size = new System.Drawing.Size(1508, 118);
			this.ribbonPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonPanel2.TabIndex = 2;
			this.ribbonPanel2.Visible = false;
			// 
			// ribbonBar12
			// 
			this.ribbonBar12.AutoOverflowEnabled = true;
			this.ribbonBar12.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar12.ContainerControlProcessDialogKey = true;
			this.ribbonBar12.Dock = System.Windows.Forms.DockStyle.Left;
			this.ribbonBar12.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.buttonItemApplicationLogs,
			this.buttonItemScanLogFiles});
			this.ribbonBar12.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.ribbonBar12.Location = new System.Drawing.Point(303, 0);
			this.ribbonBar12.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.ribbonBar12.Name = "ribbonBar12";
			this.ribbonBar12.Size = new System.Drawing.Size(159, 115);
			this.ribbonBar12.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.ribbonBar12.TabIndex = 5;
			this.ribbonBar12.Text = "Logging and Diagnostics";
			this.ribbonBar12.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar12.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// buttonItemApplicationLogs
			// 
			this.buttonItemApplicationLogs.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemApplicationLogs.Image")));
			this.buttonItemApplicationLogs.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.buttonItemApplicationLogs.Name = "buttonItemApplicationLogs";
			this.buttonItemApplicationLogs.SubItemsExpandWidth = 14;
			this.superTooltip1.SetSuperTooltip(this.buttonItemApplicationLogs, new DevComponents.DotNetBar.SuperTooltipInfo("Application Log Files", "", "Open the folder containing the Application error log files. ", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
			this.buttonItemApplicationLogs.Text = "Application Log Files";
			this.buttonItemApplicationLogs.Click += new System.EventHandler(this.buttonItemApplicationLogs_Click);
			// 
			// buttonItemScanLogFiles
			// 
			this.buttonItemScanLogFiles.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemScanLogFiles.Image")));
			this.buttonItemScanLogFiles.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.buttonItemScanLogFiles.Name = "buttonItemScanLogFiles";
			this.buttonItemScanLogFiles.SubItemsExpandWidth = 14;
			this.superTooltip1.SetSuperTooltip(this.buttonItemScanLogFiles, new DevComponents.DotNetBar.SuperTooltipInfo("Scan Log Files", "", "Open the folder containing the physical scan log files. For scans executed on the" +
			            " local machine.", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
			this.buttonItemScanLogFiles.Text = "Scan Log Files";
			this.buttonItemScanLogFiles.Click += new System.EventHandler(this.buttonItemScanLogFiles_Click);
			// 
			// ribbonBar8
			// 
			this.ribbonBar8.AutoOverflowEnabled = true;
			this.ribbonBar8.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar8.ContainerControlProcessDialogKey = true;
			this.ribbonBar8.Dock = System.Windows.Forms.DockStyle.Left;
			this.ribbonBar8.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.buttonItem15,
			this.buttonItemScanRules});
			this.ribbonBar8.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.ribbonBar8.Location = new System.Drawing.Point(156, 0);
			this.ribbonBar8.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.ribbonBar8.Name = "ribbonBar8";
			this.ribbonBar8.Size = new System.Drawing.Size(147, 115);
			this.ribbonBar8.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.ribbonBar8.TabIndex = 4;
			this.ribbonBar8.Text = "Scan Configuration";
			this.ribbonBar8.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar8.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// buttonItem15
			// 
			this.buttonItem15.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem15.Image")));
			this.buttonItem15.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.buttonItem15.Name = "buttonItem15";
			this.buttonItem15.SubItemsExpandWidth = 14;
			this.superTooltip1.SetSuperTooltip(this.buttonItem15, new DevComponents.DotNetBar.SuperTooltipInfo("File Scan Profiles", "", "Specify groups of file types for file scans.", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
			this.buttonItem15.Text = "File Scan Profiles";
			this.buttonItem15.Click += new System.EventHandler(this.buttonItemScanProfiles_Click);
			// 
			// buttonItemScanRules
			// 
			this.buttonItemScanRules.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemScanRules.Image")));
			this.buttonItemScanRules.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.buttonItemScanRules.Name = "buttonItemScanRules";
			this.buttonItemScanRules.SubItemsExpandWidth = 14;
			this.superTooltip1.SetSuperTooltip(this.buttonItemScanRules, new DevComponents.DotNetBar.SuperTooltipInfo("Metadata Integration Rules", "", @"Launch the Rules manager for all rules that are currently configured.", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
			this.buttonItemScanRules.Text = "Metadata Integration Rules";
			this.buttonItemScanRules.Click += new System.EventHandler(this.buttonItemScanRules_Click);
			// 
			// ribbonBar4
			// 
			this.ribbonBar4.AutoOverflowEnabled = true;
			this.ribbonBar4.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar4.ContainerControlProcessDialogKey = true;
			this.ribbonBar4.Dock = System.Windows.Forms.DockStyle.Left;
			this.ribbonBar4.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.buttonItemConnectionMgr,
			this.ButtonItemSettings,
			this.itemContainer8});
			this.ribbonBar4.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.ribbonBar4.Location = new System.Drawing.Point(4, 0);
			this.ribbonBar4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.ribbonBar4.Name = "ribbonBar4";
			this.ribbonBar4.Size = new System.Drawing.Size(152, 115);
			this.ribbonBar4.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.ribbonBar4.TabIndex = 3;
			this.ribbonBar4.Text = "Configuration";
			this.ribbonBar4.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar4.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// buttonItemConnectionMgr
			// 
			this.buttonItemConnectionMgr.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.buttonItemConnectionMgr.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemConnectionMgr.Image")));
			this.buttonItemConnectionMgr.ImagePaddingVertical = 8;
			this.buttonItemConnectionMgr.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.buttonItemConnectionMgr.Name = "buttonItemConnectionMgr";
			this.buttonItemConnectionMgr.Stretch = true;
			this.buttonItemConnectionMgr.SubItemsExpandWidth = 14;
			this.superTooltip1.SetSuperTooltip(this.buttonItemConnectionMgr, new DevComponents.DotNetBar.SuperTooltipInfo("Connection Manager", "", "Launch the Repository Connection Manager.", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
			this.buttonItemConnectionMgr.Text = "Connection Manager";
			this.buttonItemConnectionMgr.Click += new System.EventHandler(this.buttonItemRepositoryConnectionManager_Click);
			// 
			// ButtonItemSettings
			// 
			this.ButtonItemSettings.BeginGroup = true;
			this.ButtonItemSettings.Image = ((System.Drawing.Image)(resources.GetObject("ButtonItemSettings.Image")));
			this.ButtonItemSettings.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.ButtonItemSettings.Name = "ButtonItemSettings";
			this.ButtonItemSettings.SubItemsExpandWidth = 14;
			this.superTooltip1.SetSuperTooltip(this.ButtonItemSettings, new DevComponents.DotNetBar.SuperTooltipInfo("Application Settings", "", "Configuration Settings for SydeVel Client Tools.", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
			this.ButtonItemSettings.Text = "Application Settings";
			this.ButtonItemSettings.Click += new System.EventHandler(this.ButtonItemSettings_Click);
			// 
			// SydeVelStartButton
			// 
			this.SydeVelStartButton.AutoExpandOnClick = true;
			this.SydeVelStartButton.CanCustomize = false;
			this.SydeVelStartButton.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Standard;
			this.SydeVelStartButton.Image = ((System.Drawing.Image)(resources.GetObject("SydeVelStartButton.Image")));
			this.SydeVelStartButton.ImageFixedSize = new System.Drawing.Size(16, 16);
			this.SydeVelStartButton.ImagePaddingHorizontal = 0;
			this.SydeVelStartButton.ImagePaddingVertical = 0;
			this.SydeVelStartButton.Name = "SydeVelStartButton";
			this.SydeVelStartButton.ShowSubItems = false;
			this.SydeVelStartButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.itemContainer1});
			this.SydeVelStartButton.Text = "&File";
			// 
			// itemContainer1
			// 
			this.itemContainer1.BackgroundStyle.Class = "RibbonFileMenuContainer";
			this.itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
			this.itemContainer1.Name = "itemContainer1";
			this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.itemContainer2,
			this.itemContainer4});
			this.itemContainer1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// itemContainer2
			// 
			this.itemContainer2.BackgroundStyle.Class = "RibbonFileMenuTwoColumnContainer";
			this.itemContainer2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer2.ItemSpacing = 0;
			this.itemContainer2.Name = "itemContainer2";
			this.itemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.itemContainer3});
			this.itemContainer2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// itemContainer3
			// 
			this.itemContainer3.BackgroundStyle.Class = "RibbonFileMenuColumnOneContainer";
			this.itemContainer3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer3.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
			this.itemContainer3.MinimumSize = new System.Drawing.Size(120, 0);
			this.itemContainer3.Name = "itemContainer3";
			this.itemContainer3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.buttonItemConnectionManager,
			this.filemenuRegister2,
			this.buttonItemClose1});
			this.itemContainer3.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// buttonItemConnectionManager
			// 
			this.buttonItemConnectionManager.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.buttonItemConnectionManager.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemConnectionManager.Image")));
			this.buttonItemConnectionManager.Name = "buttonItemConnectionManager";
			this.buttonItemConnectionManager.SubItemsExpandWidth = 24;
			this.buttonItemConnectionManager.Text = "&Connection Manager...";
			// 
			// filemenuRegister2
			// 
			this.filemenuRegister2.BeginGroup = true;
			this.filemenuRegister2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.filemenuRegister2.Image = global::SydeVel.Studio.ControlResources.SecurityRight16;
			this.filemenuRegister2.Name = "filemenuRegister2";
			this.filemenuRegister2.SubItemsExpandWidth = 24;
			this.filemenuRegister2.Text = "&Register";
			this.filemenuRegister2.Click += new System.EventHandler(this.fileMenuRegister_Click);
			// 
			// buttonItemClose1
			// 
			this.buttonItemClose1.BeginGroup = true;
			this.buttonItemClose1.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.buttonItemClose1.Image = global::SydeVel.Studio.ControlResources.DeleteHS;
			this.buttonItemClose1.Name = "buttonItemClose1";
			this.buttonItemClose1.SubItemsExpandWidth = 24;
			this.buttonItemClose1.Text = "&Close";
			this.buttonItemClose1.Click += new System.EventHandler(this.buttonItemClose_Click);
			// 
			// itemContainer4
			// 
			this.itemContainer4.BackgroundStyle.Class = "RibbonFileMenuBottomContainer";
			this.itemContainer4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer4.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Right;
			this.itemContainer4.Name = "itemContainer4";
			this.itemContainer4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.buttonItemOptions});
			this.itemContainer4.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// buttonItemOptions
			// 
			this.buttonItemOptions.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.buttonItemOptions.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonItemOptions.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemOptions.Image")));
			this.buttonItemOptions.Name = "buttonItemOptions";
			this.buttonItemOptions.SubItemsExpandWidth = 24;
			this.buttonItemOptions.Text = "Opt&ions";
			this.buttonItemOptions.Click += new System.EventHandler(this.ButtonItemSettings_Click);
			// 
			// ribbonTabItemRepository
			// 
			this.ribbonTabItemRepository.Checked = true;
			this.ribbonTabItemRepository.Name = "ribbonTabItemRepository";
			this.ribbonTabItemRepository.Panel = this.ribbonPanel1;
			this.ribbonTabItemRepository.Text = "Home";
			// 
			// ribbonTabItemConfiguration
			// 
			this.ribbonTabItemConfiguration.Name = "ribbonTabItemConfiguration";
			this.ribbonTabItemConfiguration.Panel = this.ribbonPanel2;
			this.ribbonTabItemConfiguration.Text = "Configuration";
			// 
			// ribbonTabItemView
			// 
			this.ribbonTabItemView.Name = "ribbonTabItemView";
			this.ribbonTabItemView.Panel = this.ribbonPanel3;
			this.ribbonTabItemView.Text = "Tools";
			// 
			// buttonChangeStyle
			// 
			this.buttonChangeStyle.AutoExpandOnClick = true;
			this.buttonChangeStyle.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
			this.buttonChangeStyle.Name = "buttonChangeStyle";
			this.buttonChangeStyle.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.buttonStyleMetro,
			this.buttonStyleOffice2010Blue,
			this.buttonStyleOffice2010Silver,
			this.buttonStyleOffice2010Black,
			this.buttonStyleVS2010,
			this.buttonItem62,
			this.buttonStyleOffice2007Blue,
			this.buttonStyleOffice2007Black,
			this.buttonStyleOffice2007Silver,
			this.buttonItem60,
			this.buttonItem16,
			this.buttonStyleCustom});
			this.buttonChangeStyle.Text = "Style";
			// 
			// buttonStyleMetro
			// 
			this.buttonStyleMetro.Command = this.AppCommandTheme;
			this.buttonStyleMetro.CommandParameter = "Metro";
			this.buttonStyleMetro.Name = "buttonStyleMetro";
			this.buttonStyleMetro.OptionGroup = "style";
			this.buttonStyleMetro.Text = "Metro/Office 2013";
			// 
			// AppCommandTheme
			// 
			this.AppCommandTheme.Name = "AppCommandTheme";
			this.AppCommandTheme.Executed += new System.EventHandler(this.AppCommandTheme_Executed);
			// 
			// buttonStyleOffice2010Blue
			// 
			this.buttonStyleOffice2010Blue.Command = this.AppCommandTheme;
			this.buttonStyleOffice2010Blue.CommandParameter = "Office2010Blue";
			this.buttonStyleOffice2010Blue.Name = "buttonStyleOffice2010Blue";
			this.buttonStyleOffice2010Blue.OptionGroup = "style";
			this.buttonStyleOffice2010Blue.Text = "Office 2010 Blue";
			// 
			// buttonStyleOffice2010Silver
			// 
			this.buttonStyleOffice2010Silver.Command = this.AppCommandTheme;
			this.buttonStyleOffice2010Silver.CommandParameter = "Office2010Silver";
			this.buttonStyleOffice2010Silver.Name = "buttonStyleOffice2010Silver";
			this.buttonStyleOffice2010Silver.OptionGroup = "style";
			this.buttonStyleOffice2010Silver.Text = "Office 2010 <font color=\"Silver\"><b>Silver</b></font>";
			// 
			// buttonStyleOffice2010Black
			// 
			this.buttonStyleOffice2010Black.Command = this.AppCommandTheme;
			this.buttonStyleOffice2010Black.CommandParameter = "Office2010Black";
			this.buttonStyleOffice2010Black.Name = "buttonStyleOffice2010Black";
			this.buttonStyleOffice2010Black.OptionGroup = "style";
			this.buttonStyleOffice2010Black.Text = "Office 2010 Black";
			// 
			// buttonStyleVS2010
			// 
			this.buttonStyleVS2010.Command = this.AppCommandTheme;
			this.buttonStyleVS2010.CommandParameter = "VisualStudio2010Blue";
			this.buttonStyleVS2010.Name = "buttonStyleVS2010";
			this.buttonStyleVS2010.OptionGroup = "style";
			this.buttonStyleVS2010.Text = "Visual Studio 2010";
			// 
			// buttonItem62
			// 
			this.buttonItem62.Command = this.AppCommandTheme;
			this.buttonItem62.CommandParameter = "Windows7Blue";
			this.buttonItem62.Name = "buttonItem62";
			this.buttonItem62.OptionGroup = "style";
			this.buttonItem62.Text = "Windows 7";
			// 
			// buttonStyleOffice2007Blue
			// 
			this.buttonStyleOffice2007Blue.Command = this.AppCommandTheme;
			this.buttonStyleOffice2007Blue.CommandParameter = "Office2007Blue";
			this.buttonStyleOffice2007Blue.Name = "buttonStyleOffice2007Blue";
			this.buttonStyleOffice2007Blue.OptionGroup = "style";
			this.buttonStyleOffice2007Blue.Text = "Office 2007 <font color=\"Blue\"><b>Blue</b></font>";
			// 
			// buttonStyleOffice2007Black
			// 
			this.buttonStyleOffice2007Black.Command = this.AppCommandTheme;
			this.buttonStyleOffice2007Black.CommandParameter = "Office2007Black";
			this.buttonStyleOffice2007Black.Name = "buttonStyleOffice2007Black";
			this.buttonStyleOffice2007Black.OptionGroup = "style";
			this.buttonStyleOffice2007Black.Text = "Office 2007 <font color=\"black\"><b>Black</b></font>";
			// 
			// buttonStyleOffice2007Silver
			// 
			this.buttonStyleOffice2007Silver.Command = this.AppCommandTheme;
			this.buttonStyleOffice2007Silver.CommandParameter = "Office2007Silver";
			this.buttonStyleOffice2007Silver.Name = "buttonStyleOffice2007Silver";
			this.buttonStyleOffice2007Silver.OptionGroup = "style";
			this.buttonStyleOffice2007Silver.Text = "Office 2007 <font color=\"Silver\"><b>Silver</b></font>";
			// 
			// buttonItem60
			// 
			this.buttonItem60.Command = this.AppCommandTheme;
			this.buttonItem60.CommandParameter = "Office2007VistaGlass";
			this.buttonItem60.Name = "buttonItem60";
			this.buttonItem60.OptionGroup = "style";
			this.buttonItem60.Text = "Vista Glass";
			// 
			// buttonItem16
			// 
			this.buttonItem16.Checked = true;
			this.buttonItem16.Command = this.AppCommandTheme;
			this.buttonItem16.CommandParameter = "VisualStudio2012Light";
			this.buttonItem16.Name = "buttonItem16";
			this.buttonItem16.OptionGroup = "style";
			this.buttonItem16.Text = "Visual Studio 2012 Light";
			// 
			// buttonStyleCustom
			// 
			this.buttonStyleCustom.BeginGroup = true;
			this.buttonStyleCustom.Command = this.AppCommandTheme;
			this.buttonStyleCustom.Name = "buttonStyleCustom";
			this.buttonStyleCustom.Text = "Custom scheme";
			this.buttonStyleCustom.Tooltip = "Custom color scheme is created based on currently selected color table. Try selec" +
			    "ting Silver or Blue color table and then creating custom color scheme.";
			// 
			// qatCustomizeItem1
			// 
			this.qatCustomizeItem1.Name = "qatCustomizeItem1";
			// 
			// styleManager1
			// 
			this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.Metro;
			this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154))))));
			// 
			// PopupScanners
			// 
			this.PopupScanners.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PopupScanners.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItem_LaunchScanner,
			this.toolStripMenuItem_UnRegisterScanner});
			this.PopupScanners.Name = "PopupScanners";
			this.PopupScanners.Size = new System.Drawing.Size(210, 48);
			// 
			// toolStripMenuItem_LaunchScanner
			// 
			this.toolStripMenuItem_LaunchScanner.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_LaunchScanner.Image")));
			this.toolStripMenuItem_LaunchScanner.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.toolStripMenuItem_LaunchScanner.Name = "toolStripMenuItem_LaunchScanner";
			this.toolStripMenuItem_LaunchScanner.Size = new System.Drawing.Size(209, 22);
			this.toolStripMenuItem_LaunchScanner.Text = "Launch Scanner...";
			this.toolStripMenuItem_LaunchScanner.Click += new System.EventHandler(this.toolStripMenuItem_LaunchScanner_Click);
			// 
			// toolStripMenuItem_UnRegisterScanner
			// 
			this.toolStripMenuItem_UnRegisterScanner.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem_UnRegisterScanner.Image")));
			this.toolStripMenuItem_UnRegisterScanner.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.toolStripMenuItem_UnRegisterScanner.Name = "toolStripMenuItem_UnRegisterScanner";
			this.toolStripMenuItem_UnRegisterScanner.Size = new System.Drawing.Size(209, 22);
			this.toolStripMenuItem_UnRegisterScanner.Text = "Un-Register Scanner";
			this.toolStripMenuItem_UnRegisterScanner.Click += new System.EventHandler(this.toolStripMenuItem_UnRegisterScanner_Click);
			// 
			// Popup_LinkedDocuments
			// 
			this.Popup_LinkedDocuments.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.Popup_LinkedDocuments_RemoveLink,
			this.toolStripSeparator19,
			this.Popup_LinkedDocuments_Refresh});
			this.Popup_LinkedDocuments.Name = "Popup_LinkedDocuments";
			this.Popup_LinkedDocuments.Size = new System.Drawing.Size(163, 58);
			// 
			// Popup_LinkedDocuments_RemoveLink
			// 
			this.Popup_LinkedDocuments_RemoveLink.Name = "Popup_LinkedDocuments_RemoveLink";
			this.Popup_LinkedDocuments_RemoveLink.Size = new System.Drawing.Size(162, 24);
			this.Popup_LinkedDocuments_RemoveLink.Text = "Remove Link";
			this.Popup_LinkedDocuments_RemoveLink.Click += new System.EventHandler(this.Popup_LinkedDocuments_RemoveLink_Click);
			// 
			// toolStripSeparator19
			// 
			this.toolStripSeparator19.Name = "toolStripSeparator19";
			this.toolStripSeparator19.Size = new System.Drawing.Size(159, 6);
			// 
			// Popup_LinkedDocuments_Refresh
			// 
			this.Popup_LinkedDocuments_Refresh.Name = "Popup_LinkedDocuments_Refresh";
			this.Popup_LinkedDocuments_Refresh.Size = new System.Drawing.Size(162, 24);
			this.Popup_LinkedDocuments_Refresh.Text = "Refresh";
			this.Popup_LinkedDocuments_Refresh.Click += new System.EventHandler(this.Popup_LinkedDocuments_Refresh_Click);
			// 
			// contextMenuStripDesigner
			// 
			this.contextMenuStripDesigner.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItemDesignerProperties,
			this.toolStripDesignerSeparator1,
			this.toolStripMenuItemDesingerRemoveNode});
			this.contextMenuStripDesigner.Name = "contextMenuStripDesigner";
			this.contextMenuStripDesigner.Size = new System.Drawing.Size(197, 58);
			this.contextMenuStripDesigner.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStripDesigner_ItemClicked);
			// 
			// toolStripMenuItemDesignerProperties
			// 
			this.toolStripMenuItemDesignerProperties.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemDesignerProperties.Image")));
			this.toolStripMenuItemDesignerProperties.Name = "toolStripMenuItemDesignerProperties";
			this.toolStripMenuItemDesignerProperties.Size = new System.Drawing.Size(196, 24);
			this.toolStripMenuItemDesignerProperties.Text = "Properties";
			// 
			// toolStripDesignerSeparator1
			// 
			this.toolStripDesignerSeparator1.Name = "toolStripDesignerSeparator1";
			this.toolStripDesignerSeparator1.Size = new System.Drawing.Size(193, 6);
			// 
			// toolStripMenuItemDesingerRemoveNode
			// 
			this.toolStripMenuItemDesingerRemoveNode.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemDesingerRemoveNode.Image")));
			this.toolStripMenuItemDesingerRemoveNode.Name = "toolStripMenuItemDesingerRemoveNode";
			this.toolStripMenuItemDesingerRemoveNode.Size = new System.Drawing.Size(196, 24);
			this.toolStripMenuItemDesingerRemoveNode.Text = "Remove Mapping";
			// 
			// printPreviewDialog1
			// 
			this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
			this.printPreviewDialog1.Enabled = true;
			this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
			this.printPreviewDialog1.Name = "printPreviewDialog1";
			this.printPreviewDialog1.UseAntiAlias = true;
			this.printPreviewDialog1.Visible = false;
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.DefaultExt = "png";
			this.saveFileDialog1.Filter = "PNG Files | *.png";
			// 
			// superTooltip1
			// 
			this.superTooltip1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			// 
			// itemContainer7
			// 
			this.itemContainer7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer7.Name = "itemContainer7";
			this.itemContainer7.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.switchButtonItem2});
			this.itemContainer7.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// switchButtonItem2
			// 
			this.switchButtonItem2.Name = "switchButtonItem2";
			this.switchButtonItem2.Text = "Web Preview Mode";
			this.switchButtonItem2.ValueChanged += new System.EventHandler(this.switchButtonItemWebPreviewMode_ValueChanged);
			this.switchButtonItem2.Value = true;
			// 
			// itemContainer8
			// 
			this.itemContainer8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer8.Name = "itemContainer8";
			this.itemContainer8.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.switchButtonItem3});
			this.itemContainer8.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// switchButtonItem3
			// 
			this.switchButtonItem3.Name = "switchButtonItem3";
			this.switchButtonItem3.Text = "Web Preview Mode";
			this.switchButtonItem3.ValueChanged += new System.EventHandler(this.switchButtonItemWebPreviewMode_ValueChanged);
			this.switchButtonItem3.Value = true;
			// 
			// dockContainerItemBusinessSemantics
			// 
			this.dockContainerItemBusinessSemantics.Image = ((System.Drawing.Image)(resources.GetObject("dockContainerItemBusinessSemantics.Image")));
			this.dockContainerItemBusinessSemantics.Name = "dockContainerItemBusinessSemantics";
			this.dockContainerItemBusinessSemantics.Text = "Glossaries";
			// 
			// buttonItem1
			// 
			this.buttonItem1.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem1.Image")));
			this.buttonItem1.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.buttonItem1.Name = "buttonItem1";
			this.buttonItem1.SubItemsExpandWidth = 14;
			this.buttonItem1.Text = "Output Pane";
			// 
			// buttonItem2
			// 
			this.buttonItem2.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem2.Image")));
			this.buttonItem2.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.buttonItem2.Name = "buttonItem2";
			this.buttonItem2.SubItemsExpandWidth = 14;
			this.buttonItem2.Text = "Output Pane";
			// 
			// Form5
			// 
			this.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuBar;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(1508, 997);
			this.ControlBox = false;
			this.Controls.Add(this.dockSiteCenter);
			this.Controls.Add(this.dockSiteRightPane);
			this.Controls.Add(this.dockSiteLeftPane);
			this.Controls.Add(this.dockSiteTopBelowMenu);
			this.Controls.Add(this.dockSiteBottom);
			this.Controls.Add(this.dockSiteLeft);
			this.Controls.Add(this.dockSiteRight);
			this.Controls.Add(this.dockSiteCenterTop);
			this.Controls.Add(this.dockSiteBottomForm);
			this.Controls.Add(this.ribbonControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form5";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.Form5_Load);
			this.dockSiteBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.barBottomMessages)).EndInit();
			this.barBottomMessages.ResumeLayout(false);
			this.panelDockContainer10.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewScanHistory)).EndInit();
			this.panelDockContainer5.ResumeLayout(false);
			this.panelDockContainer11.ResumeLayout(false);
			this.panelDockContainer20.ResumeLayout(false);
			this.panelDockContainer20.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).EndInit();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.toolStrip_PropertyEditor.ResumeLayout(false);
			this.toolStrip_PropertyEditor.PerformLayout();
			this.dockSiteCenter.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.barDocumentDocArea)).EndInit();
			this.barDocumentDocArea.ResumeLayout(false);
			this.panelDockContainer7.ResumeLayout(false);
			this.panelDockContainer4.ResumeLayout(false);
			this.panelGettingStarted.ResumeLayout(false);
			this.panelGettingStarted.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			this.panelDockContainer15.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tabControlPreviewWindow)).EndInit();
			this.tabControlPreviewWindow.ResumeLayout(false);
			this.tabControlPanel8.ResumeLayout(false);
			this.tabControlPanel19.ResumeLayout(false);
			this.splitContainerLineageMappings.Panel1.ResumeLayout(false);
			this.splitContainerLineageMappings.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerLineageMappings)).EndInit();
			this.splitContainerLineageMappings.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.treeGX1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolStripMappingDesigner)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewMappings)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolStripMappingList)).EndInit();
			this.tabControlPanel12.ResumeLayout(false);
			this.tabControlPanel12.PerformLayout();
			this.splitContainer_ChangeHist.Panel1.ResumeLayout(false);
			this.splitContainer_ChangeHist.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer_ChangeHist)).EndInit();
			this.splitContainer_ChangeHist.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewChangeHistory)).EndInit();
			this.groupPanelChangeHist.ResumeLayout(false);
			this.toolStrip4.ResumeLayout(false);
			this.toolStrip4.PerformLayout();
			this.tabControlPanel9.ResumeLayout(false);
			this.panelDockContainer16.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewScanners)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bar2)).EndInit();
			this.panelDockContainerScanMonitor.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLastKnownStatus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			this.panelDockContainer17.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.advTree2)).EndInit();
			this.expandablePanel2.ResumeLayout(false);
			this.panelDockContainerObjectEditor.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.advTreeObjectEditing)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barEditObjectsGrid)).EndInit();
			this.panelDockContainer19.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataDictionary)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingNavigatorDataDictionary)).EndInit();
			this.panelDockContainer21.ResumeLayout(false);
			this.panelDockContainer6.ResumeLayout(false);
			this.dockSiteLeftPane.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.barRepositoryExplorer)).EndInit();
            barRepositoryExplorer.ResumeLayout(false);
			this.panelDockContainer2.ResumeLayout(false);
			this.panelDockContainer14.ResumeLayout(false);
			this.dockSiteRightPane.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
			this.bar3.ResumeLayout(false);
			this.panelDockContainer13.ResumeLayout(false);
			this.panelDockContainer8.ResumeLayout(false);
			this.panelDockContainer9.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bar4)).EndInit();
			this.panelDockContainer3.ResumeLayout(false);
			this.dockSiteBottomForm.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.barStatusBar)).EndInit();
			this.barStatusBar.ResumeLayout(false);
			this.panelDockContainer12.ResumeLayout(false);
			this.panelEx2.ResumeLayout(false);
			this.dockSiteCenterTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.barInformationBar)).EndInit();
			this.barInformationBar.ResumeLayout(false);
			this.panelDockContainer18.ResumeLayout(false);
			this.ribbonControl1.ResumeLayout(false);
			this.ribbonControl1.PerformLayout();
			this.ribbonPanel1.ResumeLayout(false);
			this.ribbonPanel3.ResumeLayout(false);
			this.ribbonPanel2.ResumeLayout(false);
			this.PopupScanners.ResumeLayout(false);
			this.Popup_LinkedDocuments.ResumeLayout(false);
			this.contextMenuStripDesigner.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
