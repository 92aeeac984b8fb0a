namespace SydeVel.Studio.MetaModelDesignerDialogs
{
    partial class ObjectTypeEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjectTypeEditor));
            SydeVel.MetaModel.CustomProperty customProperty1 = new SydeVel.MetaModel.CustomProperty();
            SydeVel.MetaModel.MetadataObject metadataObject1 = new SydeVel.MetaModel.MetadataObject();
            SydeVel.MetaModel.ChangeInfo changeInfo1 = new SydeVel.MetaModel.ChangeInfo();
            SydeVel.MetaModel.ObjectType objectType1 = new SydeVel.MetaModel.ObjectType();
            SydeVel.MetaModel.VersionInfo versionInfo1 = new SydeVel.MetaModel.VersionInfo();
            this.dataGridViewObjectTypeProperties = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.PopupObjectTypeProperties = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.enableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PopupObjectTypeProperties_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator34 = new System.Windows.Forms.ToolStripSeparator();
            this.PopupObjectTypeProperties_MoveUp = new System.Windows.Forms.ToolStripMenuItem();
            this.PopupObjectTypeProperties_MoveDown = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.PopupObjectTypeProperties_Refresh = new System.Windows.Forms.ToolStripMenuItem();
            this.detailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.WherUsedtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripObjectTypeProperties = new System.Windows.Forms.ToolStrip();
            this.toolStripObjectTypeProperties_NewProperty = new System.Windows.Forms.ToolStripButton();
            this.toolStripObjectTypeProperties_SaveChanges = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripObjectTypeProperties_Refresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator36 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripObjectTypeProperties_Delete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator35 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripObjectTypeProperties_Filter = new System.Windows.Forms.ToolStripButton();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.textBoxMetadataDescription = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBoxObjectTypeName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelMetadataSource = new DevComponents.DotNetBar.LabelX();
            this.checkBoxStronglyDefinedTaxonomy = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelCustomProperties = new DevComponents.DotNetBar.LabelX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.balloonTipObjectTypeEditor = new DevComponents.DotNetBar.BalloonTip();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.buttonItemNewSimpleProperty = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemRefreshCustomProperties = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemNewPropertyWizard = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemSortCustomProperties = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemDeleteCustomProperty = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemSaveCustomProperty = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
            this.customPropertiesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.metadataPropertiesEditor1 = new SydeVel.Studio.User_Controls.MetadataPropertiesEditor();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewObjectTypeProperties)).BeginInit();
            this.PopupObjectTypeProperties.SuspendLayout();
            this.toolStripObjectTypeProperties.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customPropertiesBindingSource)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewObjectTypeProperties
            // 
            this.dataGridViewObjectTypeProperties.AllowDrop = true;
            this.dataGridViewObjectTypeProperties.AllowUserToAddRows = false;
            this.dataGridViewObjectTypeProperties.AllowUserToDeleteRows = false;
            this.dataGridViewObjectTypeProperties.AllowUserToResizeRows = false;
            this.dataGridViewObjectTypeProperties.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewObjectTypeProperties.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewObjectTypeProperties.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewObjectTypeProperties.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewObjectTypeProperties.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewObjectTypeProperties.ColumnHeadersHeight = 25;
            this.dataGridViewObjectTypeProperties.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewObjectTypeProperties.ContextMenuStrip = this.PopupObjectTypeProperties;
            this.dataGridViewObjectTypeProperties.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewTextBoxColumn13,
            this.dataGridViewTextBoxColumn14,
            this.Column1});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(32)))), ((int)(((byte)(97)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewObjectTypeProperties.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewObjectTypeProperties.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewObjectTypeProperties.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridViewObjectTypeProperties.Location = new System.Drawing.Point(9, 169);
            this.dataGridViewObjectTypeProperties.Margin = new System.Windows.Forms.Padding(4);
            this.dataGridViewObjectTypeProperties.MultiSelect = false;
            this.dataGridViewObjectTypeProperties.Name = "dataGridViewObjectTypeProperties";
            this.dataGridViewObjectTypeProperties.RowHeadersVisible = false;
            this.dataGridViewObjectTypeProperties.RowHeadersWidth = 25;
            this.dataGridViewObjectTypeProperties.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewObjectTypeProperties.RowTemplate.Height = 20;
            this.dataGridViewObjectTypeProperties.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewObjectTypeProperties.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewObjectTypeProperties.Size = new System.Drawing.Size(724, 394);
            this.dataGridViewObjectTypeProperties.StandardTab = true;
            this.dataGridViewObjectTypeProperties.TabIndex = 90;
            this.dataGridViewObjectTypeProperties.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewObjectTypeProperties_CellBeginEdit);
            this.dataGridViewObjectTypeProperties.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewObjectTypeProperties_CellMouseEnter);
            this.dataGridViewObjectTypeProperties.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewObjectTypeProperties_CellMouseLeave);
            this.dataGridViewObjectTypeProperties.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewObjectTypeProperties_CellMouseMove);
            this.dataGridViewObjectTypeProperties.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridViewObjectTypeProperties_RowPostPaint);
            this.dataGridViewObjectTypeProperties.SelectionChanged += new System.EventHandler(this.dataGridViewObjectTypeProperties_SelectionChanged);
            this.dataGridViewObjectTypeProperties.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataGridViewObjectTypeProperties_DragDrop);
            this.dataGridViewObjectTypeProperties.DragEnter += new System.Windows.Forms.DragEventHandler(this.dataGridViewObjectTypeProperties_DragEnter);
            this.dataGridViewObjectTypeProperties.DragOver += new System.Windows.Forms.DragEventHandler(this.dataGridViewObjectTypeProperties_DragOver);
            this.dataGridViewObjectTypeProperties.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridViewObjectTypeProperties_MouseDown);
            this.dataGridViewObjectTypeProperties.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dataGridViewObjectTypeProperties_MouseMove);
            // 
            // dataGridViewTextBoxColumn11
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            this.dataGridViewTextBoxColumn11.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn11.FillWeight = 75F;
            this.dataGridViewTextBoxColumn11.HeaderText = "Property Name";
            this.dataGridViewTextBoxColumn11.MinimumWidth = 150;
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            this.dataGridViewTextBoxColumn11.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.FillWeight = 85F;
            this.dataGridViewTextBoxColumn13.HeaderText = "Property Type";
            this.dataGridViewTextBoxColumn13.MinimumWidth = 100;
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.FillWeight = 85F;
            this.dataGridViewTextBoxColumn14.HeaderText = "Metadata Description";
            this.dataGridViewTextBoxColumn14.MinimumWidth = 100;
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            // 
            // Column1
            // 
            this.Column1.FillWeight = 30F;
            this.Column1.HeaderText = "Required";
            this.Column1.Name = "Column1";
            this.Column1.Visible = false;
            // 
            // PopupObjectTypeProperties
            // 
            this.PopupObjectTypeProperties.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.PopupObjectTypeProperties_Delete,
            this.toolStripSeparator34,
            this.PopupObjectTypeProperties_MoveUp,
            this.PopupObjectTypeProperties_MoveDown,
            this.toolStripSeparator2,
            this.PopupObjectTypeProperties_Refresh,
            this.detailsToolStripMenuItem,
            this.toolStripSeparator5,
            this.WherUsedtoolStripMenuItem});
            this.PopupObjectTypeProperties.Name = "PopupDomain";
            this.PopupObjectTypeProperties.Size = new System.Drawing.Size(197, 190);
            this.PopupObjectTypeProperties.Opening += new System.ComponentModel.CancelEventHandler(this.PopupObjectTypeProperties_Opening);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enableToolStripMenuItem,
            this.disableToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(196, 24);
            this.toolStripMenuItem1.Text = "Property Behavior";
            // 
            // enableToolStripMenuItem
            // 
            this.enableToolStripMenuItem.Checked = true;
            this.enableToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.enableToolStripMenuItem.Name = "enableToolStripMenuItem";
            this.enableToolStripMenuItem.Size = new System.Drawing.Size(137, 24);
            this.enableToolStripMenuItem.Text = "Enabled";
            // 
            // disableToolStripMenuItem
            // 
            this.disableToolStripMenuItem.Name = "disableToolStripMenuItem";
            this.disableToolStripMenuItem.Size = new System.Drawing.Size(137, 24);
            this.disableToolStripMenuItem.Text = "Disabled";
            // 
            // PopupObjectTypeProperties_Delete
            // 
            this.PopupObjectTypeProperties_Delete.Image = ((System.Drawing.Image)(resources.GetObject("PopupObjectTypeProperties_Delete.Image")));
            this.PopupObjectTypeProperties_Delete.Name = "PopupObjectTypeProperties_Delete";
            this.PopupObjectTypeProperties_Delete.Size = new System.Drawing.Size(196, 24);
            this.PopupObjectTypeProperties_Delete.Text = "&Delete Property";
            this.PopupObjectTypeProperties_Delete.Click += new System.EventHandler(this.PopupObjectTypeProperties_Delete_Click);
            // 
            // toolStripSeparator34
            // 
            this.toolStripSeparator34.Name = "toolStripSeparator34";
            this.toolStripSeparator34.Size = new System.Drawing.Size(193, 6);
            // 
            // PopupObjectTypeProperties_MoveUp
            // 
            this.PopupObjectTypeProperties_MoveUp.Image = ((System.Drawing.Image)(resources.GetObject("PopupObjectTypeProperties_MoveUp.Image")));
            this.PopupObjectTypeProperties_MoveUp.Name = "PopupObjectTypeProperties_MoveUp";
            this.PopupObjectTypeProperties_MoveUp.Size = new System.Drawing.Size(196, 24);
            this.PopupObjectTypeProperties_MoveUp.Text = "Move Up";
            this.PopupObjectTypeProperties_MoveUp.Click += new System.EventHandler(this.PopupObjectTypeProperties_MoveUp_Click);
            // 
            // PopupObjectTypeProperties_MoveDown
            // 
            this.PopupObjectTypeProperties_MoveDown.Image = ((System.Drawing.Image)(resources.GetObject("PopupObjectTypeProperties_MoveDown.Image")));
            this.PopupObjectTypeProperties_MoveDown.Name = "PopupObjectTypeProperties_MoveDown";
            this.PopupObjectTypeProperties_MoveDown.Size = new System.Drawing.Size(196, 24);
            this.PopupObjectTypeProperties_MoveDown.Text = "Move Down";
            this.PopupObjectTypeProperties_MoveDown.Click += new System.EventHandler(this.PopupObjectTypeProperties_MoveDown_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(193, 6);
            // 
            // PopupObjectTypeProperties_Refresh
            // 
            this.PopupObjectTypeProperties_Refresh.Image = ((System.Drawing.Image)(resources.GetObject("PopupObjectTypeProperties_Refresh.Image")));
            this.PopupObjectTypeProperties_Refresh.Name = "PopupObjectTypeProperties_Refresh";
            this.PopupObjectTypeProperties_Refresh.Size = new System.Drawing.Size(196, 24);
            this.PopupObjectTypeProperties_Refresh.Text = "&Refresh";
            this.PopupObjectTypeProperties_Refresh.Click += new System.EventHandler(this.PopupObjectTypeProperties_Refresh_Click);
            // 
            // detailsToolStripMenuItem
            // 
            this.detailsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("detailsToolStripMenuItem.Image")));
            this.detailsToolStripMenuItem.Name = "detailsToolStripMenuItem";
            this.detailsToolStripMenuItem.Size = new System.Drawing.Size(196, 24);
            this.detailsToolStripMenuItem.Text = "Details...";
            this.detailsToolStripMenuItem.Click += new System.EventHandler(this.detailsToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(193, 6);
            // 
            // WherUsedtoolStripMenuItem
            // 
            this.WherUsedtoolStripMenuItem.Name = "WherUsedtoolStripMenuItem";
            this.WherUsedtoolStripMenuItem.Size = new System.Drawing.Size(196, 24);
            this.WherUsedtoolStripMenuItem.Text = "Where Used?";
            // 
            // toolStripObjectTypeProperties
            // 
            this.toolStripObjectTypeProperties.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.toolStripObjectTypeProperties.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripObjectTypeProperties.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripObjectTypeProperties_NewProperty,
            this.toolStripObjectTypeProperties_SaveChanges,
            this.toolStripSeparator4,
            this.toolStripObjectTypeProperties_Refresh,
            this.toolStripSeparator36,
            this.toolStripObjectTypeProperties_Delete,
            this.toolStripSeparator35,
            this.toolStripObjectTypeProperties_Filter});
            this.toolStripObjectTypeProperties.Location = new System.Drawing.Point(0, 110);
            this.toolStripObjectTypeProperties.Name = "toolStripObjectTypeProperties";
            this.toolStripObjectTypeProperties.Size = new System.Drawing.Size(145, 25);
            this.toolStripObjectTypeProperties.TabIndex = 89;
            this.toolStripObjectTypeProperties.Text = "toolStrip1";
            this.toolStripObjectTypeProperties.Visible = false;
            // 
            // toolStripObjectTypeProperties_NewProperty
            // 
            this.toolStripObjectTypeProperties_NewProperty.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripObjectTypeProperties_NewProperty.Image = ((System.Drawing.Image)(resources.GetObject("toolStripObjectTypeProperties_NewProperty.Image")));
            this.toolStripObjectTypeProperties_NewProperty.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripObjectTypeProperties_NewProperty.Name = "toolStripObjectTypeProperties_NewProperty";
            this.toolStripObjectTypeProperties_NewProperty.Size = new System.Drawing.Size(23, 22);
            this.toolStripObjectTypeProperties_NewProperty.Text = "New Property";
            // 
            // toolStripObjectTypeProperties_SaveChanges
            // 
            this.toolStripObjectTypeProperties_SaveChanges.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripObjectTypeProperties_SaveChanges.Enabled = false;
            this.toolStripObjectTypeProperties_SaveChanges.Image = ((System.Drawing.Image)(resources.GetObject("toolStripObjectTypeProperties_SaveChanges.Image")));
            this.toolStripObjectTypeProperties_SaveChanges.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripObjectTypeProperties_SaveChanges.Name = "toolStripObjectTypeProperties_SaveChanges";
            this.toolStripObjectTypeProperties_SaveChanges.Size = new System.Drawing.Size(23, 22);
            this.toolStripObjectTypeProperties_SaveChanges.Text = "Save all Changes";
            this.toolStripObjectTypeProperties_SaveChanges.Click += new System.EventHandler(this.buttonSaveAllChanges_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripObjectTypeProperties_Refresh
            // 
            this.toolStripObjectTypeProperties_Refresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripObjectTypeProperties_Refresh.Image = ((System.Drawing.Image)(resources.GetObject("toolStripObjectTypeProperties_Refresh.Image")));
            this.toolStripObjectTypeProperties_Refresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripObjectTypeProperties_Refresh.Name = "toolStripObjectTypeProperties_Refresh";
            this.toolStripObjectTypeProperties_Refresh.Size = new System.Drawing.Size(23, 22);
            this.toolStripObjectTypeProperties_Refresh.Text = "Refresh";
            // 
            // toolStripSeparator36
            // 
            this.toolStripSeparator36.Name = "toolStripSeparator36";
            this.toolStripSeparator36.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripObjectTypeProperties_Delete
            // 
            this.toolStripObjectTypeProperties_Delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripObjectTypeProperties_Delete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripObjectTypeProperties_Delete.Image")));
            this.toolStripObjectTypeProperties_Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripObjectTypeProperties_Delete.Name = "toolStripObjectTypeProperties_Delete";
            this.toolStripObjectTypeProperties_Delete.Size = new System.Drawing.Size(23, 22);
            this.toolStripObjectTypeProperties_Delete.Text = "Delete Selected Property";
            // 
            // toolStripSeparator35
            // 
            this.toolStripSeparator35.Name = "toolStripSeparator35";
            this.toolStripSeparator35.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripObjectTypeProperties_Filter
            // 
            this.toolStripObjectTypeProperties_Filter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripObjectTypeProperties_Filter.Image = ((System.Drawing.Image)(resources.GetObject("toolStripObjectTypeProperties_Filter.Image")));
            this.toolStripObjectTypeProperties_Filter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripObjectTypeProperties_Filter.Name = "toolStripObjectTypeProperties_Filter";
            this.toolStripObjectTypeProperties_Filter.Size = new System.Drawing.Size(23, 22);
            this.toolStripObjectTypeProperties_Filter.Text = "Filter";
            // 
            // labelX4
            // 
            // 
            // 
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(11, 44);
            this.labelX4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(142, 23);
            this.labelX4.TabIndex = 92;
            this.labelX4.Text = "Metadata Description";
            // 
            // textBoxMetadataDescription
            // 
            this.textBoxMetadataDescription.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.textBoxMetadataDescription.Border.Class = "TextBoxBorder";
            this.textBoxMetadataDescription.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxMetadataDescription.Enabled = false;
            this.textBoxMetadataDescription.ForeColor = System.Drawing.Color.Black;
            this.textBoxMetadataDescription.Location = new System.Drawing.Point(159, 45);
            this.textBoxMetadataDescription.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxMetadataDescription.MaxLength = 50;
            this.textBoxMetadataDescription.Name = "textBoxMetadataDescription";
            this.textBoxMetadataDescription.Size = new System.Drawing.Size(358, 22);
            this.textBoxMetadataDescription.TabIndex = 91;
            this.textBoxMetadataDescription.WatermarkText = "Enter A description for this type";
            this.textBoxMetadataDescription.Text = " ";
            this.balloonTipObjectTypeEditor.SetBalloonCaption(this.textBoxMetadataDescription, "Metadata Description");
            this.balloonTipObjectTypeEditor.SetBalloonText(this.textBoxMetadataDescription, "Metadata Description, provides a description for this object type. Maximum lengt" +
        "h is 50 Bytes.");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBoxObjectTypeName);
            this.groupBox1.Controls.Add(this.labelMetadataSource);
            this.groupBox1.Controls.Add(this.labelX4);
            this.groupBox1.Controls.Add(this.toolStripObjectTypeProperties);
            this.groupBox1.Controls.Add(this.textBoxMetadataDescription);
            this.groupBox1.Controls.Add(this.checkBoxStronglyDefinedTaxonomy);
            this.groupBox1.Location = new System.Drawing.Point(12, 44);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Size = new System.Drawing.Size(721, 83);
            this.groupBox1.TabIndex = 93;
            this.groupBox1.TabStop = false;
            // 
            // textBoxObjectTypeName
            // 
            this.textBoxObjectTypeName.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.textBoxObjectTypeName.Border.Class = "TextBoxBorder";
            this.textBoxObjectTypeName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxObjectTypeName.Enabled = false;
            this.textBoxObjectTypeName.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxObjectTypeName.ForeColor = System.Drawing.Color.Black;
            this.textBoxObjectTypeName.Location = new System.Drawing.Point(159, 19);
            this.textBoxObjectTypeName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxObjectTypeName.MaxLength = 128;
            this.textBoxObjectTypeName.Name = "textBoxObjectTypeName";
            this.textBoxObjectTypeName.ReadOnly = true;
            this.textBoxObjectTypeName.Size = new System.Drawing.Size(358, 22);
            this.textBoxObjectTypeName.TabIndex = 94;
            this.balloonTipObjectTypeEditor.SetBalloonCaption(this.textBoxObjectTypeName, "Object Type Name");
            this.balloonTipObjectTypeEditor.SetBalloonText(this.textBoxObjectTypeName, "Read-Only, Maximum Length is 128 Bytes.");
            // 
            // labelMetadataSource
            // 
            // 
            // 
            // 
            this.labelMetadataSource.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelMetadataSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMetadataSource.Location = new System.Drawing.Point(11, 21);
            this.labelMetadataSource.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelMetadataSource.Name = "labelMetadataSource";
            this.labelMetadataSource.Size = new System.Drawing.Size(125, 22);
            this.labelMetadataSource.TabIndex = 93;
            this.labelMetadataSource.Text = "Object Type Name";
            // 
            // checkBoxStronglyDefinedTaxonomy
            // 
            // 
            // 
            // 
            this.checkBoxStronglyDefinedTaxonomy.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStronglyDefinedTaxonomy.Enabled = false;
            this.checkBoxStronglyDefinedTaxonomy.Location = new System.Drawing.Point(173, 107);
            this.checkBoxStronglyDefinedTaxonomy.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBoxStronglyDefinedTaxonomy.Name = "checkBoxStronglyDefinedTaxonomy";
            this.checkBoxStronglyDefinedTaxonomy.Size = new System.Drawing.Size(425, 23);
            this.checkBoxStronglyDefinedTaxonomy.TabIndex = 98;
            this.checkBoxStronglyDefinedTaxonomy.Text = "Object Type Instance belongs to a Strongly Defined Taxonomy";
            this.balloonTipObjectTypeEditor.SetBalloonCaption(this.checkBoxStronglyDefinedTaxonomy, "Taxonomy Behavior");
            this.balloonTipObjectTypeEditor.SetBalloonText(this.checkBoxStronglyDefinedTaxonomy, "Indicated whether the current Object Type belongs to a Strongly Defined Taxonomy.");
            // 
            // labelCustomProperties
            // 
            // 
            // 
            // 
            this.labelCustomProperties.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelCustomProperties.Location = new System.Drawing.Point(12, 140);
            this.labelCustomProperties.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelCustomProperties.Name = "labelCustomProperties";
            this.labelCustomProperties.Size = new System.Drawing.Size(662, 23);
            this.labelCustomProperties.TabIndex = 94;
            this.labelCustomProperties.Text = "Object Type Custom Properties Placeholder Text";
            this.balloonTipObjectTypeEditor.SetBalloonCaption(this.labelCustomProperties, "Object Type Custom Properties");
            this.balloonTipObjectTypeEditor.SetBalloonText(this.labelCustomProperties, "Custom Properties defined here are presented for all Artifacts of this type.");
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonOK.Location = new System.Drawing.Point(1088, 568);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(111, 24);
            this.buttonOK.TabIndex = 95;
            this.buttonOK.Text = "&Close";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // balloonTipObjectTypeEditor
            // 
            this.balloonTipObjectTypeEditor.AutoCloseTimeOut = 8;
            this.balloonTipObjectTypeEditor.CaptionImage = ((System.Drawing.Image)(resources.GetObject("balloonTipObjectTypeEditor.CaptionImage")));
            this.balloonTipObjectTypeEditor.ShowAlways = true;
            // 
            // bar1
            // 
            this.bar1.AntiAlias = true;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemNewSimpleProperty,
            this.buttonItemRefreshCustomProperties,
            this.buttonItemNewPropertyWizard,
            this.buttonItemSortCustomProperties,
            this.buttonItemDeleteCustomProperty,
            this.buttonItemSaveCustomProperty,
            this.buttonItem2,
            this.buttonItem3});
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(1211, 29);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.bar1.TabIndex = 105;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // buttonItemNewSimpleProperty
            // 
            this.buttonItemNewSimpleProperty.BeginGroup = true;
            this.buttonItemNewSimpleProperty.Image = global::SydeVel.Studio.ControlResources.PropertyNew;
            this.buttonItemNewSimpleProperty.Name = "buttonItemNewSimpleProperty";
            this.buttonItemNewSimpleProperty.Text = "buttonItem2";
            this.buttonItemNewSimpleProperty.Tooltip = "Create Simple Property...";
            this.buttonItemNewSimpleProperty.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // buttonItemRefreshCustomProperties
            // 
            this.buttonItemRefreshCustomProperties.Image = global::SydeVel.Studio.ControlResources.refresh;
            this.buttonItemRefreshCustomProperties.Name = "buttonItemRefreshCustomProperties";
            this.buttonItemRefreshCustomProperties.Text = "buttonItem4";
            this.buttonItemRefreshCustomProperties.Click += new System.EventHandler(this.toolStripButtonObjectTypeProperties_Refresh_Click);
            // 
            // buttonItemNewPropertyWizard
            // 
            this.buttonItemNewPropertyWizard.BeginGroup = true;
            this.buttonItemNewPropertyWizard.Image = global::SydeVel.Studio.ControlResources.NewCardHS;
            this.buttonItemNewPropertyWizard.Name = "buttonItemNewPropertyWizard";
            this.buttonItemNewPropertyWizard.Text = "buttonItem1";
            this.buttonItemNewPropertyWizard.Tooltip = "Launch the Property Builder Wizard...";
            this.buttonItemNewPropertyWizard.Click += new System.EventHandler(this.toolStripButtonObjectTypeProperties_New_Click);
            // 
            // buttonItemSortCustomProperties
            // 
            this.buttonItemSortCustomProperties.BeginGroup = true;
            this.buttonItemSortCustomProperties.Image = global::SydeVel.Studio.ControlResources.SortHS;
            this.buttonItemSortCustomProperties.Name = "buttonItemSortCustomProperties";
            this.buttonItemSortCustomProperties.Text = "buttonItem3";
            this.buttonItemSortCustomProperties.Click += new System.EventHandler(this.toolStripButtonObjectTypeProperties_Sort_Click);
            // 
            // buttonItemDeleteCustomProperty
            // 
            this.buttonItemDeleteCustomProperty.BeginGroup = true;
            this.buttonItemDeleteCustomProperty.Image = global::SydeVel.Studio.ControlResources.DeleteHS;
            this.buttonItemDeleteCustomProperty.Name = "buttonItemDeleteCustomProperty";
            this.buttonItemDeleteCustomProperty.Text = "buttonItem5";
            this.buttonItemDeleteCustomProperty.Click += new System.EventHandler(this.toolStripButtonObjectTypeProperties_Delete_Click);
            // 
            // buttonItemSaveCustomProperty
            // 
            this.buttonItemSaveCustomProperty.BeginGroup = true;
            this.buttonItemSaveCustomProperty.Image = global::SydeVel.Studio.ControlResources.saveHS;
            this.buttonItemSaveCustomProperty.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.buttonItemSaveCustomProperty.Name = "buttonItemSaveCustomProperty";
            this.buttonItemSaveCustomProperty.Text = "buttonItem6";
            this.buttonItemSaveCustomProperty.Tooltip = "Save Custom Properties";
            this.buttonItemSaveCustomProperty.Click += new System.EventHandler(this.toolStripButtonObjectTypeProperties_Save_Click);
            // 
            // buttonItem2
            // 
            this.buttonItem2.BeginGroup = true;
            this.buttonItem2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem2.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem2.Image")));
            this.buttonItem2.Name = "buttonItem2";
            this.buttonItem2.Text = "Rules Editor";
            this.buttonItem2.Click += new System.EventHandler(this.buttonItemProcessingRules_Click);
            // 
            // buttonItem3
            // 
            this.buttonItem3.BeginGroup = true;
            this.buttonItem3.Image = global::SydeVel.Studio.ControlResources.Help;
            this.buttonItem3.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.buttonItem3.Name = "buttonItem3";
            this.buttonItem3.Text = "buttonItemHelp";
            this.buttonItem3.Click += new System.EventHandler(this.buttonItem1_Click);
            // 
            // customPropertiesBindingSource
            // 
            this.customPropertiesBindingSource.DataSource = typeof(SydeVel.MetaModel.CustomProperties);
            // 
            // metadataPropertiesEditor1
            // 
            customProperty1.DefaultValue = null;
            customProperty1.Disabled = false;
            customProperty1.InputMask = null;
            customProperty1.MetadataDescription = null;
            customProperty1.Ordinal = ((long)(0));
            customProperty1.ReadOnly = false;
            customProperty1.Tag = null;
            customProperty1.ValidValues = new string[0];
            customProperty1.ValueRequired = false;
            this.metadataPropertiesEditor1.CustomProperty = customProperty1;
            this.metadataPropertiesEditor1.Location = new System.Drawing.Point(6, 21);
            metadataObject1.Body = null;
            changeInfo1.ActionComments = null;
            changeInfo1.ActionedBy = "workstation-01\\user01";
            changeInfo1.ChangeComments = "No Comments Provided.";
            changeInfo1.ChangedItem = null;
            changeInfo1.ChangeSource = null;
            changeInfo1.CheckSum = null;
            changeInfo1.DeletedItem = null;
            changeInfo1.GUID = null;
            changeInfo1.IndexKey = ((long)(0));
            changeInfo1.NewItem = null;
            changeInfo1.Status = SydeVel.MetaModel.ChangeInfo.ChangeStatus.StatusApproved;
            changeInfo1.TimeStamp = "12/12/2013 4:59:02 PM";
            metadataObject1.Change_Info = changeInfo1;
            metadataObject1.ChangedBy = null;
            metadataObject1.CheckedOut = false;
            metadataObject1.Checksum = null;
            metadataObject1.ChildCount = ((long)(0));
            metadataObject1.Comments = "No Comments ";
            metadataObject1.Deleted = false;
            metadataObject1.Description = "No Description";
            metadataObject1.ElementID = null;
            metadataObject1.GUID = null;
            metadataObject1.ID = ((long)(0));
            metadataObject1.IsDirty = false;
            metadataObject1.IsPartOfStrongTaxonomy = false;
            metadataObject1.LastUpdated = null;
            metadataObject1.LineageUrl = null;
            metadataObject1.MetadataCatalog = null;
            metadataObject1.MetadataSource = null;
            metadataObject1.Name = null;
            metadataObject1.ObjectTypeID = ((long)(0));
            metadataObject1.ObjectTypeName = null;
            metadataObject1.Parent = "";
            metadataObject1.ParentElementID = null;
            metadataObject1.ParentGUID = null;
            metadataObject1.ParentId = ((long)(0));
            metadataObject1.PublicationMode = SydeVel.MetaModel.PublicationMode.Published;
            metadataObject1.SourceChecksum = null;
            metadataObject1.szProperties = null;
            metadataObject1.Tag = null;
            objectType1.MetadataDescription = null;
            objectType1.ObjectTypeCategories = ((System.Collections.Generic.List<string>)(resources.GetObject("objectType1.ObjectTypeCategories")));
            objectType1.RuleSet = ((System.Collections.Generic.List<string>)(resources.GetObject("objectType1.RuleSet")));
            objectType1.Tag = null;
            metadataObject1.TaxonomyParentObjectType = objectType1;
            versionInfo1.Build = SydeVel.MetaModel.VersionInfo.VersionBuild.Production;
            versionInfo1.CheckSum = null;
            versionInfo1.Description = "This Object is un-versioned.";
            versionInfo1.GUID = null;
            versionInfo1.IndexKey = ((long)(0));
            versionInfo1.MajorRevision = 1;
            versionInfo1.MinorRevision = 0;
            versionInfo1.ModifiedBy = "workstation-01\\user01";
            versionInfo1.ModifiedTime = "12/12/2013 4:59:02 PM";
            versionInfo1.RepositoryBuild = null;
            versionInfo1.RepositoryVersion = null;
            versionInfo1.VersionType = SydeVel.MetaModel.VersionInfo.VersionTypes.Unversioned;
            metadataObject1.VersionInfo = versionInfo1;
            this.metadataPropertiesEditor1.MetadataObject = metadataObject1;
            this.metadataPropertiesEditor1.Name = "metadataPropertiesEditor1";
            this.metadataPropertiesEditor1.Object = null;
            this.metadataPropertiesEditor1.Size = new System.Drawing.Size(436, 492);
            this.metadataPropertiesEditor1.TabIndex = 121;
            this.metadataPropertiesEditor1.advPropertyGrid_PropertyEditor.ConvertPropertyValueToString += new DevComponents.DotNetBar.ConvertValueEventHandler(this.advPropertyGrid_PropertyEditor_ConvertPropertyValueToString);
            this.metadataPropertiesEditor1.advPropertyGrid_PropertyEditor.ConvertFromStringToPropertyValue += new DevComponents.DotNetBar.ConvertValueEventHandler(this.advPropertyGrid_PropertyEditor_ConvertFromStringToPropertyValue);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.metadataPropertiesEditor1);
            this.groupBox2.Location = new System.Drawing.Point(752, 44);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(447, 519);
            this.groupBox2.TabIndex = 122;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Custom Property Attributes";
            // 
            // ObjectTypeEditor
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.List;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1211, 599);
            this.Controls.Add(this.bar1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.dataGridViewObjectTypeProperties);
            this.Controls.Add(this.labelCustomProperties);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ObjectTypeEditor";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Object Type Editor";
            this.Load += new System.EventHandler(this.ObjectTypeEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewObjectTypeProperties)).EndInit();
            this.PopupObjectTypeProperties.ResumeLayout(false);
            this.toolStripObjectTypeProperties.ResumeLayout(false);
            this.toolStripObjectTypeProperties.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customPropertiesBindingSource)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridViewObjectTypeProperties;
        private System.Windows.Forms.ToolStrip toolStripObjectTypeProperties;
        private System.Windows.Forms.ToolStripButton toolStripObjectTypeProperties_NewProperty;
        private System.Windows.Forms.ToolStripButton toolStripObjectTypeProperties_SaveChanges;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripObjectTypeProperties_Refresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator36;
        private System.Windows.Forms.ToolStripButton toolStripObjectTypeProperties_Delete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator35;
        private System.Windows.Forms.ToolStripButton toolStripObjectTypeProperties_Filter;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxMetadataDescription;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxObjectTypeName;
        private DevComponents.DotNetBar.LabelX labelMetadataSource;
        private DevComponents.DotNetBar.LabelX labelCustomProperties;
        private DevComponents.DotNetBar.ButtonX buttonOK;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStronglyDefinedTaxonomy;
        private System.Windows.Forms.ContextMenuStrip PopupObjectTypeProperties;
        private System.Windows.Forms.ToolStripMenuItem PopupObjectTypeProperties_Delete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator34;
        private System.Windows.Forms.ToolStripMenuItem PopupObjectTypeProperties_Refresh;
        private System.Windows.Forms.BindingSource customPropertiesBindingSource;
        private User_Controls.MetadataPropertiesEditor metadataPropertiesEditor1;
        private DevComponents.DotNetBar.BalloonTip balloonTipObjectTypeEditor;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem enableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem detailsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PopupObjectTypeProperties_MoveUp;
        private System.Windows.Forms.ToolStripMenuItem PopupObjectTypeProperties_MoveDown;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column1;
        private DevComponents.DotNetBar.Bar bar1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem WherUsedtoolStripMenuItem;
        private DevComponents.DotNetBar.ButtonItem buttonItemNewPropertyWizard;
        private DevComponents.DotNetBar.ButtonItem buttonItemNewSimpleProperty;
        private DevComponents.DotNetBar.ButtonItem buttonItemSortCustomProperties;
        private DevComponents.DotNetBar.ButtonItem buttonItemRefreshCustomProperties;
        private DevComponents.DotNetBar.ButtonItem buttonItemDeleteCustomProperty;
        private DevComponents.DotNetBar.ButtonItem buttonItemSaveCustomProperty;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private DevComponents.DotNetBar.ButtonItem buttonItem3;
        private System.Windows.Forms.GroupBox groupBox2;
    }
}
