namespace SydeVel.Studio.User_Controls
{
    partial class IntegrationRules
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IntegrationRules));
            this.advTreeIntegrationRules = new DevComponents.AdvTree.AdvTree();
            this.columnHeader7 = new DevComponents.AdvTree.ColumnHeader();
            this.Description = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader8 = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader10 = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader14 = new DevComponents.AdvTree.ColumnHeader();
            this.nodeConnector4 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle6 = new DevComponents.DotNetBar.ElementStyle();
            this.barProcessingRules = new DevComponents.DotNetBar.Bar();
            this.buttonItemIntegrationRulesRefresh = new DevComponents.DotNetBar.ButtonItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.elementStyleBlue = new DevComponents.DotNetBar.ElementStyle();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeIntegrationRules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barProcessingRules)).BeginInit();
            this.SuspendLayout();
            // 
            // advTreeIntegrationRules
            // 
            this.advTreeIntegrationRules.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTreeIntegrationRules.AllowExternalDrop = false;
            this.advTreeIntegrationRules.BackColor = System.Drawing.SystemColors.Window;
            this.advTreeIntegrationRules.BackgroundStyle.Class = "TreeBorderKey";
            this.advTreeIntegrationRules.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advTreeIntegrationRules.ColorSchemeStyle = DevComponents.AdvTree.eColorSchemeStyle.VS2005;
            this.advTreeIntegrationRules.Columns.Add(this.columnHeader7);
            this.advTreeIntegrationRules.Columns.Add(this.Description);
            this.advTreeIntegrationRules.Columns.Add(this.columnHeader8);
            this.advTreeIntegrationRules.Columns.Add(this.columnHeader10);
            this.advTreeIntegrationRules.Columns.Add(this.columnHeader14);
            this.advTreeIntegrationRules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advTreeIntegrationRules.DragDropEnabled = false;
            this.advTreeIntegrationRules.DragDropNodeCopyEnabled = false;
            this.advTreeIntegrationRules.ExpandButtonType = DevComponents.AdvTree.eExpandButtonType.Triangle;
            this.advTreeIntegrationRules.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.advTreeIntegrationRules.GridLinesColor = System.Drawing.SystemColors.Menu;
            this.advTreeIntegrationRules.GridRowLines = true;
            this.advTreeIntegrationRules.ImageList = this.imageList1;
            this.advTreeIntegrationRules.LicenseKey = "LICENSE-KEY-PLACEHOLDER";
            this.advTreeIntegrationRules.Location = new System.Drawing.Point(0, 25);
            this.advTreeIntegrationRules.Name = "advTreeIntegrationRules";
            this.advTreeIntegrationRules.NodeStyle = this.elementStyle6;
            this.advTreeIntegrationRules.PathSeparator = ";";
            this.advTreeIntegrationRules.Size = new System.Drawing.Size(669, 369);
            this.advTreeIntegrationRules.Styles.Add(this.elementStyle6);
            this.advTreeIntegrationRules.Styles.Add(this.elementStyleBlue);
            this.advTreeIntegrationRules.TabIndex = 111;
            this.advTreeIntegrationRules.Text = "advTree1";
            this.advTreeIntegrationRules.NodeDoubleClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.advTreeIntegrationRules_NodeDoubleClick);
            // 
            // columnHeader7
            // 
            this.columnHeader7.Name = "columnHeader7";
            this.columnHeader7.Text = "Name";
            this.columnHeader7.Width.Absolute = 250;
            // 
            // Description
            // 
            this.Description.Name = "Description";
            this.Description.Text = "Descripton";
            this.Description.Width.Absolute = 250;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Name = "columnHeader8";
            this.columnHeader8.Text = "Expression";
            this.columnHeader8.Width.Absolute = 400;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Name = "columnHeader10";
            this.columnHeader10.Text = "Active";
            this.columnHeader10.Width.Absolute = 75;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Name = "columnHeader14";
            this.columnHeader14.Text = "Priority";
            this.columnHeader14.Width.Absolute = 75;
            // 
            // nodeConnector4
            // 
            this.nodeConnector4.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle6
            // 
            this.elementStyle6.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle6.Name = "elementStyle6";
            this.elementStyle6.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // barProcessingRules
            // 
            this.barProcessingRules.AntiAlias = true;
            this.barProcessingRules.Dock = System.Windows.Forms.DockStyle.Top;
            this.barProcessingRules.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.barProcessingRules.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemIntegrationRulesRefresh});
            this.barProcessingRules.Location = new System.Drawing.Point(0, 0);
            this.barProcessingRules.Name = "barProcessingRules";
            this.barProcessingRules.Size = new System.Drawing.Size(669, 25);
            this.barProcessingRules.Stretch = true;
            this.barProcessingRules.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.barProcessingRules.TabIndex = 110;
            this.barProcessingRules.TabStop = false;
            this.barProcessingRules.Text = "bar1";
            // 
            // buttonItemIntegrationRulesRefresh
            // 
            this.buttonItemIntegrationRulesRefresh.Image = ControlResources.refresh;
            this.buttonItemIntegrationRulesRefresh.Name = "buttonItemIntegrationRulesRefresh";
            this.buttonItemIntegrationRulesRefresh.Text = "buttonItem1";
            this.buttonItemIntegrationRulesRefresh.Click += new System.EventHandler(this.buttonItemIntegrationRulesRefresh_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ScanRules16.png");
            this.imageList1.Images.SetKeyName(1, "TYPEMaster copy.png");
            // 
            // elementStyleBlue
            // 
            this.elementStyleBlue.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyleBlue.BorderColor = System.Drawing.SystemColors.HotTrack;
            this.elementStyleBlue.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyleBlue.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyleBlue.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyleBlue.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyleBlue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.elementStyleBlue.Name = "elementStyleBlue";
            this.elementStyleBlue.TextColor = System.Drawing.SystemColors.Highlight;
            // 
            // IntegrationRules
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.advTreeIntegrationRules);
            this.Controls.Add(this.barProcessingRules);
            this.Name = "IntegrationRules";
            this.Size = new System.Drawing.Size(669, 394);
            ((System.ComponentModel.ISupportInitialize)(this.advTreeIntegrationRules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barProcessingRules)).EndInit();
            this.ResumeLayout(false);

        }

        private DevComponents.AdvTree.AdvTree advTreeIntegrationRules;
        private DevComponents.AdvTree.ColumnHeader columnHeader7;
        private DevComponents.AdvTree.ColumnHeader Description;
        private DevComponents.AdvTree.ColumnHeader columnHeader8;
        private DevComponents.AdvTree.ColumnHeader columnHeader10;
        private DevComponents.AdvTree.ColumnHeader columnHeader14;
        private DevComponents.AdvTree.NodeConnector nodeConnector4;
        private DevComponents.DotNetBar.ElementStyle elementStyle6;
        private DevComponents.DotNetBar.Bar barProcessingRules;
        private DevComponents.DotNetBar.ButtonItem buttonItemIntegrationRulesRefresh;
        private System.Windows.Forms.ImageList imageList1;
        private DevComponents.DotNetBar.ElementStyle elementStyleBlue;
    }
}
