/*
 * Lays out the adapter list, the scan job status pane and a tree pane with a search panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SydeVel.Notifications;

namespace SydeVel.Studio
{

    public partial class Form5 : Form, IProcessingEvents
    {

        /// <summary>
        /// Only sets properties and never creates controls, so each referenced control must already
        /// exist.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form5));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStripButton23.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton23.Enabled = false;
            this.toolStripButton23.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton23.Image")));
            this.toolStripButton23.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton23.Name = "toolStripButton23";
            this.toolStripButton23.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton23.Text = "Save all Changes";
            this.toolStripButton23.Visible = false;
            // 
            // toolStripButton24
            // 
            this.toolStripButton24.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton24.Enabled = false;
            this.toolStripButton24.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton24.Image")));
            this.toolStripButton24.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton24.Name = "toolStripButton24";
            this.toolStripButton24.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton24.Text = "Edit Selected Custom Property\'s Value";
            this.toolStripButton24.Visible = false;
            
            this.tabItemHistory.AttachedControl = this.tabControlPanel12;
            this.tabItemHistory.Name = "tabItemHistory";
            this.tabItemHistory.Text = "History";
            this.tabItemHistory.Visible = false;
            // 
            // tabControlPanel9
            // 
            this.tabControlPanel9.Controls.Add(this.propertyGridPreview);
            this.tabControlPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel9.Location = new System.Drawing.Point(0, 27);
            this.tabControlPanel9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabControlPanel9.Name = "tabControlPanel9";
            this.tabControlPanel9.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel9.Size = new System.Drawing.Size(751, 489);
            this.tabControlPanel9.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(226)))));
            this.tabControlPanel9.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel9.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(145)))), ((int)(((byte)(162)))));
            this.tabControlPanel9.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel9.Style.GradientAngle = 90;
            this.tabControlPanel9.TabIndex = 2;
            this.tabControlPanel9.TabItem = this.tabItem2;
            // 
            // propertyGridPreview
            // 
            this.propertyGridPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGridPreview.Enabled = false;
            this.propertyGridPreview.Location = new System.Drawing.Point(1, 1);
            this.propertyGridPreview.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.propertyGridPreview.Name = "propertyGridPreview";
            this.propertyGridPreview.Size = new System.Drawing.Size(749, 487);
            this.propertyGridPreview.TabIndex = 1;
            // 
            // tabItem2
            // 
            this.tabItem2.AttachedControl = this.tabControlPanel9;
            this.tabItem2.Name = "tabItem2";
            this.tabItem2.Text = "Rep Prop";
            this.tabItem2.Visible = false;
            this.panelDockContainer16.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelDockContainer16.Controls.Add(this.dataGridViewScanners);
            this.panelDockContainer16.Controls.Add(this.bar2);
            this.panelDockContainer16.Location = new System.Drawing.Point(3, 28);
            this.panelDockContainer16.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelDockContainer16.Name = "panelDockContainer16";
            this.panelDockContainer16.Size = new System.Drawing.Size(751, 516);
            this.panelDockContainer16.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer16.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainer16.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer16.Style.GradientAngle = 90;
            this.panelDockContainer16.TabIndex = 4;
            // 
            // dataGridViewScanners
            // 
            this.dataGridViewScanners.AllowUserToAddRows = false;
            this.dataGridViewScanners.AllowUserToDeleteRows = false;
            this.dataGridViewScanners.AllowUserToResizeRows = false;
            this.dataGridViewScanners.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewScanners.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewScanners.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewScanners.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewScanners.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewScanners.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column10,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewScanners.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewScanners.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewScanners.EnableHeadersVisualStyles = false;
            this.dataGridViewScanners.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.dataGridViewScanners.HighlightSelectedColumnHeaders = false;
            this.dataGridViewScanners.Location = new System.Drawing.Point(0, 29);
            this.dataGridViewScanners.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dataGridViewScanners.MultiSelect = false;
            this.dataGridViewScanners.Name = "dataGridViewScanners";
            this.dataGridViewScanners.ReadOnly = true;
            this.dataGridViewScanners.RightToLeft = System.Windows.Forms.RightToLeft.No;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewScanners.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewScanners.RowHeadersVisible = false;
            this.dataGridViewScanners.RowTemplate.Height = 24;
            this.dataGridViewScanners.SelectAllSignVisible = false;
            this.dataGridViewScanners.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewScanners.ShowCellErrors = false;
            this.dataGridViewScanners.ShowCellToolTips = false;
            this.dataGridViewScanners.ShowEditingIcon = false;
            this.dataGridViewScanners.ShowRowErrors = false;
            this.dataGridViewScanners.Size = new System.Drawing.Size(751, 487);
            this.dataGridViewScanners.TabIndex = 109;
            this.dataGridViewScanners.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewScanners_CellContentDoubleClick);
            // 
            // Column10
            // 
            this.Column10.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column10.Frozen = true;
            this.Column10.HeaderText = "";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column10.Width = 16;
            // 
            // Column4
            // 
            this.Column4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column4.FillWeight = 114.8477F;
            this.Column4.Frozen = true;
            this.Column4.HeaderText = "Adapter Name";
            this.Column4.MinimumWidth = 300;
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 350;
            // 
            // Column5
            // 
            this.Column5.FillWeight = 114.8477F;
            this.Column5.HeaderText = "Description";
            this.Column5.MinimumWidth = 250;
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // Column6
            // 
            this.Column6.FillWeight = 114.8477F;
            this.Column6.HeaderText = "Version";
            this.Column6.MinimumWidth = 50;
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // Column7
            // 
            this.Column7.FillWeight = 114.8477F;
            this.Column7.HeaderText = "Build";
            this.Column7.MinimumWidth = 50;
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            // 
            // bar2
            // 
            this.bar2.AntiAlias = true;
            this.bar2.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar2.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemRegisterScanner,
            this.buttonItemMainRefresh});
            this.bar2.Location = new System.Drawing.Point(0, 0);
            this.bar2.Name = "bar2";
            this.bar2.Size = new System.Drawing.Size(751, 29);
            this.bar2.Stretch = true;
            this.bar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.bar2.TabIndex = 112;
            this.bar2.TabStop = false;
            this.bar2.Text = "bar2";
            // 
            // buttonItemRegisterScanner
            // 
            this.buttonItemRegisterScanner.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItemRegisterScanner.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemRegisterScanner.Image")));
            this.buttonItemRegisterScanner.Name = "buttonItemRegisterScanner";
            this.buttonItemRegisterScanner.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemRegisterAdapterPackage,
            this.buttonItemRegisterCustomScanner,
            this.buttonItemUnRegisterAdapter,
            this.buttonItemRefresh});
            this.buttonItemRegisterScanner.Text = "Register Adapters";
            // 
            // buttonItemRegisterAdapterPackage
            // 
            this.buttonItemRegisterAdapterPackage.Name = "buttonItemRegisterAdapterPackage";
            this.buttonItemRegisterAdapterPackage.Text = "Register Adapter Package...";
            this.buttonItemRegisterAdapterPackage.Click += new System.EventHandler(this.buttonItemRegisterAdapterPackage_Click_1);
            // 
            // buttonItemRegisterCustomScanner
            // 
            this.buttonItemRegisterCustomScanner.Name = "buttonItemRegisterCustomScanner";
            this.buttonItemRegisterCustomScanner.Text = "Register Custom Adapter...";
            this.buttonItemRegisterCustomScanner.Click += new System.EventHandler(this.buttonItemRegisterCustomScanner_Click);
            // 
            // buttonItemUnRegisterAdapter
            // 
            this.buttonItemUnRegisterAdapter.Image = ControlResources.DeleteHS;
            this.buttonItemUnRegisterAdapter.Name = "buttonItemUnRegisterAdapter";
            this.buttonItemUnRegisterAdapter.Text = "UnRegisterAdapter";
            this.buttonItemUnRegisterAdapter.Click += new System.EventHandler(this.buttonItemUnRegisterAdapter_Click);
            // 
            // buttonItemRefresh
            // 
            this.buttonItemRefresh.BeginGroup = true;
            this.buttonItemRefresh.Image = ControlResources.refresh;
            this.buttonItemRefresh.Name = "buttonItemRefresh";
            this.buttonItemRefresh.Text = "Refresh";
            this.buttonItemRefresh.Click += new System.EventHandler(this.buttonItemMainRefresh_Click);
            // 
            // buttonItemMainRefresh
            // 
            this.buttonItemMainRefresh.BeginGroup = true;
            this.buttonItemMainRefresh.Image = ControlResources.refresh;
            this.buttonItemMainRefresh.Name = "buttonItemMainRefresh";
            this.buttonItemMainRefresh.Text = "buttonItem1";
            this.buttonItemMainRefresh.Click += new System.EventHandler(this.buttonItemMainRefresh_Click);
            // 
            // panelDockContainerScanMonitor
            // 
            this.panelDockContainerScanMonitor.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelDockContainerScanMonitor.Controls.Add(this.labelX1);
            this.panelDockContainerScanMonitor.Controls.Add(this.progressBarX1);
            this.panelDockContainerScanMonitor.Controls.Add(this.groupBox4);
            this.panelDockContainerScanMonitor.Controls.Add(this.pictureBox4);
            this.panelDockContainerScanMonitor.Controls.Add(this.labelX3);
            this.panelDockContainerScanMonitor.Controls.Add(this.panelScanMonitor);
            this.panelDockContainerScanMonitor.Location = new System.Drawing.Point(3, 28);
            this.panelDockContainerScanMonitor.Name = "panelDockContainerScanMonitor";
            this.panelDockContainerScanMonitor.Size = new System.Drawing.Size(751, 516);
            this.panelDockContainerScanMonitor.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerScanMonitor.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainerScanMonitor.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainerScanMonitor.Style.GradientAngle = 90;
            this.panelDockContainerScanMonitor.TabIndex = 11;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.White;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(17, 449);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(174, 12);
            this.labelX1.TabIndex = 18;
            this.labelX1.Text = "Scan Job Progress";
            // 
            // progressBarX1
            // 
            this.progressBarX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressBarX1.Location = new System.Drawing.Point(13, 467);
            this.progressBarX1.Name = "progressBarX1";
            this.progressBarX1.Size = new System.Drawing.Size(571, 23);
            this.progressBarX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.progressBarX1.TabIndex = 17;
            this.progressBarX1.Text = "progressBarScanMonitor";
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.BackColor = System.Drawing.Color.White;
            this.groupBox4.Controls.Add(this.pictureBoxLastKnownStatus);
            this.groupBox4.Controls.Add(this.labelX73);
            this.groupBox4.Controls.Add(this.labelLastStatus);
            this.groupBox4.Controls.Add(this.labelX75);
            this.groupBox4.Controls.Add(this.labelDeletedObjects);
            this.groupBox4.Controls.Add(this.labelX77);
            this.groupBox4.Controls.Add(this.labelNewObjects);
            this.groupBox4.Controls.Add(this.labelX79);
            this.groupBox4.Controls.Add(this.labelDifferences);
            this.groupBox4.Controls.Add(this.labelX81);
            this.groupBox4.Controls.Add(this.labelWarnings);
            this.groupBox4.Controls.Add(this.labelX83);
            this.groupBox4.Controls.Add(this.labelErrors);
            this.groupBox4.Controls.Add(this.labelX85);
            this.groupBox4.Controls.Add(this.labelUserName);
            this.groupBox4.Controls.Add(this.labelX87);
            this.groupBox4.Controls.Add(this.labelMachineName);
            this.groupBox4.Controls.Add(this.labelX89);
            this.groupBox4.Controls.Add(this.labelSnapshotObjects);
            this.groupBox4.Controls.Add(this.labelX91);
            this.groupBox4.Controls.Add(this.labelObjectsScanned);
            this.groupBox4.Controls.Add(this.labelX93);
            this.groupBox4.Controls.Add(this.labelDuration);
            this.groupBox4.Controls.Add(this.labelX95);
            this.groupBox4.Controls.Add(this.labelScanJob);
            this.groupBox4.Location = new System.Drawing.Point(10, 47);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox4.Size = new System.Drawing.Size(711, 393);
            this.groupBox4.TabIndex = 16;
            this.groupBox4.TabStop = false;
            // 
            // pictureBoxLastKnownStatus
            // 
            this.pictureBoxLastKnownStatus.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLastKnownStatus.Image")));
            this.pictureBoxLastKnownStatus.Location = new System.Drawing.Point(165, 354);
            this.pictureBoxLastKnownStatus.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pictureBoxLastKnownStatus.Name = "pictureBoxLastKnownStatus";
            this.pictureBoxLastKnownStatus.Size = new System.Drawing.Size(16, 18);
            this.pictureBoxLastKnownStatus.TabIndex = 50;
            this.pictureBoxLastKnownStatus.TabStop = false;
            // 
            // labelX73
            // 
            this.labelX73.BackColor = System.Drawing.Color.Lavender;
            this.labelX73.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX73.ForeColor = System.Drawing.Color.Blue;
            this.labelX73.Location = new System.Drawing.Point(17, 350);
            this.labelX73.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX73.Name = "labelX73";
            this.labelX73.Size = new System.Drawing.Size(147, 23);
            this.labelX73.TabIndex = 49;
            this.labelX73.Text = "Last Known Status :";
            // 
            // labelLastStatus
            // 
            this.labelLastStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelLastStatus.BackColor = System.Drawing.Color.GhostWhite;
            this.labelLastStatus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelLastStatus.ForeColor = System.Drawing.Color.Blue;
            this.labelLastStatus.Location = new System.Drawing.Point(187, 350);
            this.labelLastStatus.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelLastStatus.Name = "labelLastStatus";
            this.labelLastStatus.Size = new System.Drawing.Size(509, 23);
            this.labelLastStatus.TabIndex = 48;
            this.labelLastStatus.Text = "Not Running";
            // 
            // labelX75
            // 
            this.labelX75.BackColor = System.Drawing.Color.Lavender;
            this.labelX75.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX75.Location = new System.Drawing.Point(17, 321);
            this.labelX75.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX75.Name = "labelX75";
            this.labelX75.Size = new System.Drawing.Size(147, 23);
            this.labelX75.TabIndex = 47;
            this.labelX75.Text = "# Deleted Objects :";
            // 
            // labelDeletedObjects
            // 
            this.labelDeletedObjects.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDeletedObjects.BackColor = System.Drawing.Color.GhostWhite;
            this.labelDeletedObjects.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelDeletedObjects.Location = new System.Drawing.Point(171, 321);
            this.labelDeletedObjects.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelDeletedObjects.Name = "labelDeletedObjects";
            this.labelDeletedObjects.Size = new System.Drawing.Size(526, 23);
            this.labelDeletedObjects.TabIndex = 46;
            this.labelDeletedObjects.Text = "0";
            // 
            // labelX77
            // 
            this.labelX77.BackColor = System.Drawing.Color.Lavender;
            this.labelX77.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX77.Location = new System.Drawing.Point(17, 292);
            this.labelX77.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX77.Name = "labelX77";
            this.labelX77.Size = new System.Drawing.Size(147, 23);
            this.labelX77.TabIndex = 45;
            this.labelX77.Text = "# New Objects :";
            // 
            // labelNewObjects
            // 
            this.labelNewObjects.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelNewObjects.BackColor = System.Drawing.Color.GhostWhite;
            this.labelNewObjects.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelNewObjects.Location = new System.Drawing.Point(171, 292);
            this.labelNewObjects.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelNewObjects.Name = "labelNewObjects";
            this.labelNewObjects.Size = new System.Drawing.Size(526, 23);
            this.labelNewObjects.TabIndex = 44;
            this.labelNewObjects.Text = "0";
            // 
            // labelX79
            // 
            this.labelX79.BackColor = System.Drawing.Color.Lavender;
            this.labelX79.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX79.Location = new System.Drawing.Point(17, 261);
            this.labelX79.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX79.Name = "labelX79";
            this.labelX79.Size = new System.Drawing.Size(147, 23);
            this.labelX79.TabIndex = 43;
            this.labelX79.Text = "# Differences :";
            // 
            // labelDifferences
            // 
            this.labelDifferences.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDifferences.BackColor = System.Drawing.Color.GhostWhite;
            this.labelDifferences.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelDifferences.Location = new System.Drawing.Point(171, 261);
            this.labelDifferences.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelDifferences.Name = "labelDifferences";
            this.labelDifferences.Size = new System.Drawing.Size(526, 23);
            this.labelDifferences.TabIndex = 42;
            this.labelDifferences.Text = "0";
            // 
            // labelX81
            // 
            this.labelX81.BackColor = System.Drawing.Color.Lavender;
            this.labelX81.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX81.Location = new System.Drawing.Point(17, 231);
            this.labelX81.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX81.Name = "labelX81";
            this.labelX81.Size = new System.Drawing.Size(147, 23);
            this.labelX81.TabIndex = 41;
            this.labelX81.Text = "# Warnings :";
            // 
            // labelWarnings
            // 
            this.labelWarnings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelWarnings.BackColor = System.Drawing.Color.GhostWhite;
            this.labelWarnings.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelWarnings.ForeColor = System.Drawing.Color.Orange;
            this.labelWarnings.Location = new System.Drawing.Point(171, 231);
            this.labelWarnings.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelWarnings.Name = "labelWarnings";
            this.labelWarnings.Size = new System.Drawing.Size(526, 23);
            this.labelWarnings.TabIndex = 40;
            this.labelWarnings.Text = "0";
            // 
            // labelX83
            // 
            this.labelX83.BackColor = System.Drawing.Color.Lavender;
            this.labelX83.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX83.Location = new System.Drawing.Point(17, 199);
            this.labelX83.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX83.Name = "labelX83";
            this.labelX83.Size = new System.Drawing.Size(147, 23);
            this.labelX83.TabIndex = 39;
            this.labelX83.Text = "Errors :";
            // 
            // labelErrors
            // 
            this.labelErrors.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelErrors.BackColor = System.Drawing.Color.GhostWhite;
            this.labelErrors.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelErrors.ForeColor = System.Drawing.Color.Red;
            this.labelErrors.Location = new System.Drawing.Point(171, 199);
            this.labelErrors.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelErrors.Name = "labelErrors";
            this.labelErrors.Size = new System.Drawing.Size(526, 23);
            this.labelErrors.TabIndex = 38;
            this.labelErrors.Text = "0";
            // 
            // labelX85
            // 
            this.labelX85.BackColor = System.Drawing.Color.Lavender;
            this.labelX85.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX85.Location = new System.Drawing.Point(17, 170);
            this.labelX85.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX85.Name = "labelX85";
            this.labelX85.Size = new System.Drawing.Size(147, 23);
            this.labelX85.TabIndex = 37;
            this.labelX85.Text = "User Name :";
            // 
            // labelUserName
            // 
            this.labelUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelUserName.BackColor = System.Drawing.Color.GhostWhite;
            this.labelUserName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelUserName.ForeColor = System.Drawing.Color.Green;
            this.labelUserName.Location = new System.Drawing.Point(171, 170);
            this.labelUserName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelUserName.Name = "labelUserName";
            this.labelUserName.Size = new System.Drawing.Size(526, 23);
            this.labelUserName.TabIndex = 36;
            // 
            // labelX87
            // 
            this.labelX87.BackColor = System.Drawing.Color.Lavender;
            this.labelX87.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX87.Location = new System.Drawing.Point(17, 139);
            this.labelX87.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX87.Name = "labelX87";
            this.labelX87.Size = new System.Drawing.Size(147, 23);
            this.labelX87.TabIndex = 35;
            this.labelX87.Text = "Machine Name :";
            // 
            // labelMachineName
            // 
            this.labelMachineName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMachineName.BackColor = System.Drawing.Color.GhostWhite;
            this.labelMachineName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelMachineName.Location = new System.Drawing.Point(171, 139);
            this.labelMachineName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelMachineName.Name = "labelMachineName";
            this.labelMachineName.Size = new System.Drawing.Size(526, 23);
            this.labelMachineName.TabIndex = 34;
            // 
            // labelX89
            // 
            this.labelX89.BackColor = System.Drawing.Color.Lavender;
            this.labelX89.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX89.Location = new System.Drawing.Point(17, 108);
            this.labelX89.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX89.Name = "labelX89";
            this.labelX89.Size = new System.Drawing.Size(147, 23);
            this.labelX89.TabIndex = 33;
            this.labelX89.Text = "# Snapshot Objects :";
            // 
            // labelSnapshotObjects
            // 
            this.labelSnapshotObjects.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSnapshotObjects.BackColor = System.Drawing.Color.GhostWhite;
            this.labelSnapshotObjects.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelSnapshotObjects.Location = new System.Drawing.Point(171, 108);
            this.labelSnapshotObjects.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelSnapshotObjects.Name = "labelSnapshotObjects";
            this.labelSnapshotObjects.Size = new System.Drawing.Size(526, 23);
            this.labelSnapshotObjects.TabIndex = 32;
            this.labelSnapshotObjects.Text = "0";
            // 
            // labelX91
            // 
            this.labelX91.BackColor = System.Drawing.Color.Lavender;
            this.labelX91.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX91.Location = new System.Drawing.Point(17, 79);
            this.labelX91.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX91.Name = "labelX91";
            this.labelX91.Size = new System.Drawing.Size(147, 23);
            this.labelX91.TabIndex = 31;
            this.labelX91.Text = "# Objects Scanned :";
            // 
            // labelObjectsScanned
            // 
            this.labelObjectsScanned.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelObjectsScanned.BackColor = System.Drawing.Color.GhostWhite;
            this.labelObjectsScanned.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelObjectsScanned.Location = new System.Drawing.Point(171, 79);
            this.labelObjectsScanned.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelObjectsScanned.Name = "labelObjectsScanned";
            this.labelObjectsScanned.Size = new System.Drawing.Size(526, 23);
            this.labelObjectsScanned.TabIndex = 30;
            this.labelObjectsScanned.Text = "0";
            // 
            // labelX93
            // 
            this.labelX93.BackColor = System.Drawing.Color.Lavender;
            this.labelX93.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX93.Location = new System.Drawing.Point(17, 50);
            this.labelX93.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX93.Name = "labelX93";
            this.labelX93.Size = new System.Drawing.Size(147, 23);
            this.labelX93.TabIndex = 29;
            this.labelX93.Text = "Duration :";
            // 
            // labelDuration
            // 
            this.labelDuration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDuration.BackColor = System.Drawing.Color.GhostWhite;
            this.labelDuration.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelDuration.Location = new System.Drawing.Point(171, 50);
            this.labelDuration.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelDuration.Name = "labelDuration";
            this.labelDuration.Size = new System.Drawing.Size(526, 23);
            this.labelDuration.TabIndex = 28;
            this.labelDuration.Text = "00:00:00";
            // 
            // labelX95
            // 
            this.labelX95.BackColor = System.Drawing.Color.Lavender;
            this.labelX95.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX95.Location = new System.Drawing.Point(17, 20);
            this.labelX95.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX95.Name = "labelX95";
            this.labelX95.Size = new System.Drawing.Size(147, 23);
            this.labelX95.TabIndex = 27;
            this.labelX95.Text = "Scan Job :";
            // 
            // labelScanJob
            // 
            this.labelScanJob.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelScanJob.BackColor = System.Drawing.Color.GhostWhite;
            this.labelScanJob.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelScanJob.Location = new System.Drawing.Point(171, 20);
            this.labelScanJob.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelScanJob.Name = "labelScanJob";
            this.labelScanJob.Size = new System.Drawing.Size(526, 23);
            this.labelScanJob.TabIndex = 26;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(6, 19);
            this.pictureBox4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(16, 18);
            this.pictureBox4.TabIndex = 15;
            this.pictureBox4.TabStop = false;
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.White;
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX3.Location = new System.Drawing.Point(27, 15);
            this.labelX3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(164, 23);
            this.labelX3.TabIndex = 14;
            this.labelX3.Text = "Scan Job Details";
            // 
            // panelScanMonitor
            // 
            this.panelScanMonitor.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelScanMonitor.Location = new System.Drawing.Point(0, 0);
            this.panelScanMonitor.Name = "panelScanMonitor";
            this.panelScanMonitor.Size = new System.Drawing.Size(722, 516);
            this.panelScanMonitor.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelScanMonitor.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelScanMonitor.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelScanMonitor.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelScanMonitor.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelScanMonitor.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelScanMonitor.Style.GradientAngle = 90;
            this.panelScanMonitor.TabIndex = 19;
            this.panelScanMonitor.Text = "panelEx1";
            // 
            // panelDockContainer17
            // 
            this.panelDockContainer17.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelDockContainer17.Controls.Add(this.advTree2);
            this.panelDockContainer17.Controls.Add(this.expandablePanel2);
            this.panelDockContainer17.Location = new System.Drawing.Point(3, 28);
            this.panelDockContainer17.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelDockContainer17.Name = "panelDockContainer17";
            this.panelDockContainer17.Size = new System.Drawing.Size(751, 516);
            this.panelDockContainer17.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer17.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainer17.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer17.Style.GradientAngle = 90;
            this.panelDockContainer17.TabIndex = 6;
            // 
            // advTree2
            // 
            this.advTree2.AllowDrop = true;
            this.advTree2.BackColor = System.Drawing.SystemColors.Window;
            this.advTree2.BackgroundStyle.Class = "TreeBorderKey";
            this.advTree2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advTree2.Columns.Add(this.columnHeader4);
            this.advTree2.Columns.Add(this.columnHeader5);
            this.advTree2.Columns.Add(this.columnHeader6);
            this.advTree2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advTree2.ExpandButtonType = DevComponents.AdvTree.eExpandButtonType.Triangle;
            this.advTree2.ExpandWidth = 14;
            this.advTree2.LicenseKey = "YOUR-ADVTREE-LICENSE-KEY";
            this.advTree2.Location = new System.Drawing.Point(0, 181);
            this.advTree2.Margin = new System.Windows.Forms.Padding(4);
            this.advTree2.Name = "advTree2";
            this.advTree2.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node7});
            this.advTree2.NodeStyle = this.elementStyle4;
            this.advTree2.PathSeparator = ";";
            this.advTree2.SelectionBoxStyle = DevComponents.AdvTree.eSelectionStyle.HighlightCells;
            this.advTree2.Size = new System.Drawing.Size(751, 335);
            this.advTree2.Styles.Add(this.elementStyle4);
            this.advTree2.Styles.Add(this.unreadEmailStyle);
            this.advTree2.Styles.Add(this.elementStyle7);
            this.advTree2.TabIndex = 6;
            this.advTree2.Text = "advTree2";
            this.advTree2.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.advTree2_AfterNodeSelect);
            // 
            // columnHeader4
            // 
            this.columnHeader4.Name = "columnHeader4";
            this.columnHeader4.Text = "From";
            this.columnHeader4.Width.Absolute = 200;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Name = "columnHeader5";
            this.columnHeader5.Text = "Subject";
            this.columnHeader5.Width.Absolute = 512;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Name = "columnHeader6";
            this.columnHeader6.Text = "Received";
            this.columnHeader6.Width.Absolute = 150;
            // 
            // node7
            // 
            this.node7.Expanded = true;
            this.node7.Name = "node7";
            this.node7.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node8,
            this.node10,
            this.node19,
            this.node21});
            this.node7.Text = "Personal Folders";
            // 
            // node8
            // 
            this.node8.Name = "node8";
            this.node8.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node9});
            this.node8.Text = "Deleted Items <font color=\"Red\"><b>(1)</b></font>";
            // 
            // node9
            // 
            this.node9.Cells.Add(this.cell11);
            this.node9.Cells.Add(this.cell12);
            this.node9.Expanded = true;
            this.node9.Name = "node9";
            this.node9.Text = "Amazon.de";
            // 
            // cell11
            // 
            this.cell11.Name = "cell11";
            this.cell11.StyleMouseOver = null;
            this.cell11.Text = "Amazon.de empfiehlt “Asterix bei den Briten” und mehr";
            // 
            // cell12
            // 
            this.cell12.Name = "cell12";
            this.cell12.StyleMouseOver = null;
            this.cell12.Text = "Tue 1/15/2008 1:13 AM";
            // 
            // node10
            // 
            this.node10.Expanded = true;
            this.node10.Name = "node10";
            this.node10.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node11,
            this.node12,
            this.node13,
            this.node14,
            this.node16,
            this.node17});
            this.node10.Text = "Inbox";
            // 
            // node11
            // 
            this.node11.Cells.Add(this.cell7);
            this.node11.Cells.Add(this.cell8);
            this.node11.Expanded = true;
            this.node11.Name = "node11";
            this.node11.Style = this.unreadEmailStyle;
            this.node11.Text = "NewEgg";
            // 
            // cell7
            // 
            this.cell7.Name = "cell7";
            this.cell7.StyleMouseOver = null;
            this.cell7.Text = "Free Shipping on Acer Notebook $549.99, and Don’t Miss Our Canon SD1100 Sweepstakes" +
                "!";
            // 
            // cell8
            // 
            this.cell8.Name = "cell8";
            this.cell8.StyleMouseOver = null;
            this.cell8.Text = "Thu 4/10/2008 6:38 AM";
            // 
            // unreadEmailStyle
            // 
            this.unreadEmailStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.unreadEmailStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.unreadEmailStyle.Name = "unreadEmailStyle";
            // 
            // node12
            // 
            this.node12.Cells.Add(this.cell15);
            this.node12.Cells.Add(this.cell16);
            this.node12.Expanded = true;
            this.node12.Name = "node12";
            this.node12.Style = this.unreadEmailStyle;
            this.node12.Text = "Jordan Blake (DevComponents)";
            // 
            // cell15
            // 
            this.cell15.Name = "cell15";
            this.cell15.StyleMouseOver = null;
            this.cell15.Text = "DotNetBar for Windows Forms 7.3 Released";
            // 
            // cell16
            // 
            this.cell16.Name = "cell16";
            this.cell16.StyleMouseOver = null;
            this.cell16.Text = "Wed 4/30/2008 8:00 PM";
            // 
            // node13
            // 
            this.node13.Cells.Add(this.cell13);
            this.node13.Cells.Add(this.cell14);
            this.node13.Expanded = true;
            this.node13.Name = "node13";
            this.node13.Text = "GoDaddy.com";
            // 
            // cell13
            // 
            this.cell13.Name = "cell13";
            this.cell13.StyleMouseOver = null;
            this.cell13.Text = "Certified GoDaddy.com Renewal Notice";
            // 
            // cell14
            // 
            this.cell14.Name = "cell14";
            this.cell14.StyleMouseOver = null;
            this.cell14.Text = "Wed 4/2/2008 7:09 AM";
            // 
            // node14
            // 
            this.node14.Cells.Add(this.cell1);
            this.node14.Cells.Add(this.cell2);
            this.node14.Expanded = true;
            this.node14.Name = "node14";
            this.node14.Style = this.unreadEmailStyle;
            this.node14.Text = "DevComponents";
            // 
            // cell1
            // 
            this.cell1.Name = "cell1";
            this.cell1.StyleMouseOver = null;
            this.cell1.Text = "DotNetBar now includes advanced Tree control";
            // 
            // cell2
            // 
            this.cell2.Name = "cell2";
            this.cell2.StyleMouseOver = null;
            this.cell2.Text = "Fri 4/11/2008 11:45 AM";
            // 
            // node16
            // 
            this.node16.Cells.Add(this.cell3);
            this.node16.Cells.Add(this.cell4);
            this.node16.Expanded = true;
            this.node16.Name = "node16";
            this.node16.Text = "Autoblog";
            // 
            // cell3
            // 
            this.cell3.Name = "cell3";
            this.cell3.StyleMouseOver = null;
            this.cell3.Text = "VW brings back Golf GTI Pirelli in the UK";
            // 
            // cell4
            // 
            this.cell4.Name = "cell4";
            this.cell4.StyleMouseOver = null;
            this.cell4.Text = "Fri 4/10/2008 9:01 AM";
            // 
            // node17
            // 
            this.node17.Cells.Add(this.cell5);
            this.node17.Cells.Add(this.cell6);
            this.node17.Expanded = true;
            this.node17.Name = "node17";
            this.node17.Text = "Engadget";
            // 
            // cell5
            // 
            this.cell5.Name = "cell5";
            this.cell5.StyleMouseOver = null;
            this.cell5.Text = "Canon\'s Rebel XSi turns up in retail spy shot";
            // 
            // cell6
            // 
            this.cell6.Name = "cell6";
            this.cell6.StyleMouseOver = null;
            this.cell6.Text = "Fri 4/10/2008 9:01 AM";
            // 
            // node19
            // 
            this.node19.Expanded = true;
            this.node19.Name = "node19";
            this.node19.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node20});
            this.node19.Text = "Junk E-mail";
            // 
            // node20
            // 
            this.node20.Cells.Add(this.cell9);
            this.node20.Cells.Add(this.cell10);
            this.node20.Expanded = true;
            this.node20.Name = "node20";
            this.node20.Text = "ZipZoomfly";
            // 
            // cell9
            // 
            this.cell9.Name = "cell9";
            this.cell9.StyleMouseOver = null;
            this.cell9.Text = "ZipZoomfly Your Luck is Here";
            // 
            // cell10
            // 
            this.cell10.Name = "cell10";
            this.cell10.StyleMouseOver = null;
            this.cell10.Text = "Tue 3/4/2008 1:38 PM";
            // 
            // node21
            // 
            this.node21.Expanded = true;
            this.node21.Name = "node21";
            this.node21.Text = "Outbox";
            // 
            // elementStyle4
            // 
            this.elementStyle4.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle4.Name = "elementStyle4";
            this.elementStyle4.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle7
            // 
            this.elementStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(230)))), ((int)(((byte)(247)))));
            this.elementStyle7.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(168)))), ((int)(((byte)(228)))));
            this.elementStyle7.BackColorGradientAngle = 90;
            this.elementStyle7.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle7.BorderBottomWidth = 1;
            this.elementStyle7.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle7.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle7.BorderLeftWidth = 1;
            this.elementStyle7.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle7.BorderRightWidth = 1;
            this.elementStyle7.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle7.BorderTopWidth = 1;
            this.elementStyle7.CornerDiameter = 4;
            this.elementStyle7.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle7.Description = "Blue";
            this.elementStyle7.Name = "elementStyle7";
            this.elementStyle7.PaddingBottom = 1;
            this.elementStyle7.PaddingLeft = 1;
            this.elementStyle7.PaddingRight = 1;
            this.elementStyle7.PaddingTop = 1;
            this.elementStyle7.TextColor = System.Drawing.Color.Black;
            // 
            // expandablePanel2
            // 
            this.expandablePanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.expandablePanel2.Controls.Add(this.textBoxDropDown1);
            this.expandablePanel2.Controls.Add(this.labelX114);
            this.expandablePanel2.Controls.Add(this.labelX113);
            this.expandablePanel2.Controls.Add(this.labelX112);
            this.expandablePanel2.Controls.Add(this.labelX111);
            this.expandablePanel2.Controls.Add(this.textBoxX4);
            this.expandablePanel2.Controls.Add(this.textBoxX3);
            this.expandablePanel2.Controls.Add(this.textBoxX2);
            this.expandablePanel2.Controls.Add(this.textBoxX1);
            this.expandablePanel2.Controls.Add(this.buttonX2_FindNow);
            this.expandablePanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandablePanel2.Location = new System.Drawing.Point(0, 0);
            this.expandablePanel2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.expandablePanel2.Name = "expandablePanel2";
            this.expandablePanel2.Size = new System.Drawing.Size(751, 181);
            this.expandablePanel2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.expandablePanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.expandablePanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel2.Style.GradientAngle = 90;
            this.expandablePanel2.TabIndex = 5;
            this.expandablePanel2.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel2.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel2.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel2.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel2.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel2.TitleStyle.GradientAngle = 90;
            this.expandablePanel2.TitleText = "Title Bar";
            // 
            // textBoxDropDown1
            // 
            this.textBoxDropDown1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxDropDown1.BackgroundStyle.Class = "TextBoxBorder";
            this.textBoxDropDown1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxDropDown1.ButtonClear.Visible = true;
            this.textBoxDropDown1.ButtonDropDown.Visible = true;
            this.textBoxDropDown1.Location = new System.Drawing.Point(417, 2);
        }
    }
}
