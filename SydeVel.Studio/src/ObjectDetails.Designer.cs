namespace SydeVel.Studio
{
    partial class ObjectDetails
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxObjectSummary = new System.Windows.Forms.GroupBox();
            this.comboTree3 = new DevComponents.DotNetBar.Controls.ComboTree();
            this.labelParent = new DevComponents.DotNetBar.LabelX();
            this.labelRepositoryVersion = new DevComponents.DotNetBar.LabelX();
            this.textBoxParent = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelParentID = new DevComponents.DotNetBar.LabelX();
            this.textBoxParentID = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelObjectID = new DevComponents.DotNetBar.LabelX();
            this.textBoxObjectID = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxRepositoryCategory = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxMetadataSource = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxStatus = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelStatus = new DevComponents.DotNetBar.LabelX();
            this.labelRepositoryCategory = new DevComponents.DotNetBar.LabelX();
            this.textBoxMetadataCatalog = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelMetadataCatalog = new DevComponents.DotNetBar.LabelX();
            this.labelMetadataSource = new DevComponents.DotNetBar.LabelX();
            this.labelObjectTypeId = new DevComponents.DotNetBar.LabelX();
            this.labelObjectGUID = new DevComponents.DotNetBar.LabelX();
            this.labelChangedBy = new DevComponents.DotNetBar.LabelX();
            this.labelLastChanged = new DevComponents.DotNetBar.LabelX();
            this.labelObjectType = new DevComponents.DotNetBar.LabelX();
            this.textBoxObjectType = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxObjectTypeId = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxObjectName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxGuid = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxChangedBy = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxLastChanged = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelObjectName = new DevComponents.DotNetBar.LabelX();
            this.groupBoxObjectSummary.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxObjectSummary
            // 
            this.groupBoxObjectSummary.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxObjectSummary.Controls.Add(this.comboTree3);
            this.groupBoxObjectSummary.Controls.Add(this.labelParent);
            this.groupBoxObjectSummary.Controls.Add(this.labelRepositoryVersion);
            this.groupBoxObjectSummary.Controls.Add(this.textBoxParent);
            this.groupBoxObjectSummary.Controls.Add(this.labelParentID);
            this.groupBoxObjectSummary.Controls.Add(this.textBoxParentID);
            this.groupBoxObjectSummary.Controls.Add(this.labelObjectID);
            this.groupBoxObjectSummary.Controls.Add(this.textBoxObjectID);
            this.groupBoxObjectSummary.Controls.Add(this.textBoxRepositoryCategory);
            this.groupBoxObjectSummary.Controls.Add(this.textBoxMetadataSource);
            this.groupBoxObjectSummary.Controls.Add(this.textBoxStatus);
            this.groupBoxObjectSummary.Controls.Add(this.labelStatus);
            this.groupBoxObjectSummary.Controls.Add(this.labelRepositoryCategory);
            this.groupBoxObjectSummary.Controls.Add(this.textBoxMetadataCatalog);
            this.groupBoxObjectSummary.Controls.Add(this.labelMetadataCatalog);
            this.groupBoxObjectSummary.Controls.Add(this.labelMetadataSource);
            this.groupBoxObjectSummary.Controls.Add(this.labelObjectTypeId);
            this.groupBoxObjectSummary.Controls.Add(this.labelObjectGUID);
            this.groupBoxObjectSummary.Controls.Add(this.labelChangedBy);
            this.groupBoxObjectSummary.Controls.Add(this.labelLastChanged);
            this.groupBoxObjectSummary.Controls.Add(this.labelObjectType);
            this.groupBoxObjectSummary.Controls.Add(this.textBoxObjectType);
            this.groupBoxObjectSummary.Controls.Add(this.textBoxObjectTypeId);
            this.groupBoxObjectSummary.Controls.Add(this.textBoxObjectName);
            this.groupBoxObjectSummary.Controls.Add(this.textBoxGuid);
            this.groupBoxObjectSummary.Controls.Add(this.textBoxChangedBy);
            this.groupBoxObjectSummary.Controls.Add(this.textBoxLastChanged);
            this.groupBoxObjectSummary.Controls.Add(this.labelObjectName);
            this.groupBoxObjectSummary.Location = new System.Drawing.Point(2, 2);
            this.groupBoxObjectSummary.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxObjectSummary.Name = "groupBoxObjectSummary";
            this.groupBoxObjectSummary.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxObjectSummary.Size = new System.Drawing.Size(691, 181);
            this.groupBoxObjectSummary.TabIndex = 16;
            this.groupBoxObjectSummary.TabStop = false;
            // 
            // comboTree3
            // 
            this.comboTree3.BackColor = System.Drawing.SystemColors.Window;
            this.comboTree3.BackgroundStyle.Class = "TextBoxBorder";
            this.comboTree3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.comboTree3.ButtonDropDown.Visible = true;
            this.comboTree3.Enabled = false;
            this.comboTree3.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.comboTree3.Location = new System.Drawing.Point(485, 156);
            this.comboTree3.Margin = new System.Windows.Forms.Padding(2);
            this.comboTree3.Name = "comboTree3";
            this.comboTree3.Size = new System.Drawing.Size(131, 19);
            this.comboTree3.TabIndex = 45;
            // 
            // labelParent
            // 
            this.labelParent.BackgroundStyle.Class = "";
            this.labelParent.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelParent.Location = new System.Drawing.Point(6, 109);
            this.labelParent.Margin = new System.Windows.Forms.Padding(2);
            this.labelParent.Name = "labelParent";
            this.labelParent.Size = new System.Drawing.Size(81, 19);
            this.labelParent.TabIndex = 44;
            this.labelParent.Text = "Parent Artifact";
            // 
            // labelRepositoryVersion
            // 
            this.labelRepositoryVersion.BackColor = System.Drawing.Color.Transparent;
            this.labelRepositoryVersion.BackgroundStyle.Class = "";
            this.labelRepositoryVersion.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelRepositoryVersion.Location = new System.Drawing.Point(399, 158);
            this.labelRepositoryVersion.Margin = new System.Windows.Forms.Padding(2);
            this.labelRepositoryVersion.Name = "labelRepositoryVersion";
            this.labelRepositoryVersion.Size = new System.Drawing.Size(68, 16);
            this.labelRepositoryVersion.TabIndex = 34;
            this.labelRepositoryVersion.Text = "Version";
            // 
            // textBoxParent
            // 
            this.textBoxParent.BackColor = System.Drawing.Color.White;
            this.textBoxParent.Border.Class = "TextBoxBorder";
            this.textBoxParent.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxParent.Enabled = false;
            this.textBoxParent.Location = new System.Drawing.Point(128, 110);
            this.textBoxParent.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxParent.Name = "textBoxParent";
            this.textBoxParent.Size = new System.Drawing.Size(244, 20);
            this.textBoxParent.TabIndex = 43;
            // 
            // labelParentID
            // 
            this.labelParentID.BackgroundStyle.Class = "";
            this.labelParentID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelParentID.Location = new System.Drawing.Point(401, 65);
            this.labelParentID.Margin = new System.Windows.Forms.Padding(2);
            this.labelParentID.Name = "labelParentID";
            this.labelParentID.Size = new System.Drawing.Size(80, 14);
            this.labelParentID.TabIndex = 42;
            this.labelParentID.Text = "Parent ID";
            // 
            // textBoxParentID
            // 
            this.textBoxParentID.BackColor = System.Drawing.Color.White;
            this.textBoxParentID.Border.Class = "TextBoxBorder";
            this.textBoxParentID.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxParentID.Enabled = false;
            this.textBoxParentID.Location = new System.Drawing.Point(485, 64);
            this.textBoxParentID.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxParentID.Name = "textBoxParentID";
            this.textBoxParentID.Size = new System.Drawing.Size(131, 20);
            this.textBoxParentID.TabIndex = 41;
            // 
            // labelObjectID
            // 
            this.labelObjectID.BackgroundStyle.Class = "";
            this.labelObjectID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelObjectID.Location = new System.Drawing.Point(401, 91);
            this.labelObjectID.Margin = new System.Windows.Forms.Padding(2);
            this.labelObjectID.Name = "labelObjectID";
            this.labelObjectID.Size = new System.Drawing.Size(80, 14);
            this.labelObjectID.TabIndex = 40;
            this.labelObjectID.Text = "Object ID";
            // 
            // textBoxObjectID
            // 
            this.textBoxObjectID.BackColor = System.Drawing.Color.White;
            this.textBoxObjectID.Border.Class = "TextBoxBorder";
            this.textBoxObjectID.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxObjectID.Enabled = false;
            this.textBoxObjectID.Location = new System.Drawing.Point(485, 88);
            this.textBoxObjectID.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxObjectID.Name = "textBoxObjectID";
            this.textBoxObjectID.Size = new System.Drawing.Size(131, 20);
            this.textBoxObjectID.TabIndex = 39;
            // 
            // textBoxRepositoryCategory
            // 
            this.textBoxRepositoryCategory.BackColor = System.Drawing.Color.White;
            this.textBoxRepositoryCategory.Border.Class = "TextBoxBorder";
            this.textBoxRepositoryCategory.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxRepositoryCategory.Enabled = false;
            this.textBoxRepositoryCategory.Location = new System.Drawing.Point(128, 41);
            this.textBoxRepositoryCategory.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxRepositoryCategory.Name = "textBoxRepositoryCategory";
            this.textBoxRepositoryCategory.Size = new System.Drawing.Size(244, 20);
            this.textBoxRepositoryCategory.TabIndex = 38;
            // 
            // textBoxMetadataSource
            // 
            this.textBoxMetadataSource.BackColor = System.Drawing.Color.White;
            this.textBoxMetadataSource.Border.Class = "TextBoxBorder";
            this.textBoxMetadataSource.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxMetadataSource.Enabled = false;
            this.textBoxMetadataSource.Location = new System.Drawing.Point(128, 64);
            this.textBoxMetadataSource.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxMetadataSource.Name = "textBoxMetadataSource";
            this.textBoxMetadataSource.Size = new System.Drawing.Size(244, 20);
            this.textBoxMetadataSource.TabIndex = 37;
            // 
            // textBoxStatus
            // 
            this.textBoxStatus.BackColor = System.Drawing.Color.White;
            this.textBoxStatus.Border.Class = "TextBoxBorder";
            this.textBoxStatus.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxStatus.Enabled = false;
            this.textBoxStatus.Location = new System.Drawing.Point(485, 132);
            this.textBoxStatus.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.Size = new System.Drawing.Size(131, 20);
            this.textBoxStatus.TabIndex = 36;
            this.textBoxStatus.WatermarkText = "Active";
            // 
            // labelStatus
            // 
            this.labelStatus.BackgroundStyle.Class = "";
            this.labelStatus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelStatus.Location = new System.Drawing.Point(401, 133);
            this.labelStatus.Margin = new System.Windows.Forms.Padding(2);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(80, 17);
            this.labelStatus.TabIndex = 35;
            this.labelStatus.Text = "Status";
            // 
            // labelRepositoryCategory
            // 
            this.labelRepositoryCategory.BackgroundStyle.Class = "";
            this.labelRepositoryCategory.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelRepositoryCategory.Location = new System.Drawing.Point(6, 42);
            this.labelRepositoryCategory.Margin = new System.Windows.Forms.Padding(2);
            this.labelRepositoryCategory.Name = "labelRepositoryCategory";
            this.labelRepositoryCategory.Size = new System.Drawing.Size(118, 15);
            this.labelRepositoryCategory.TabIndex = 33;
            this.labelRepositoryCategory.Text = "Repository Category";
            // 
            // textBoxMetadataCatalog
            // 
            this.textBoxMetadataCatalog.BackColor = System.Drawing.Color.White;
            this.textBoxMetadataCatalog.Border.Class = "TextBoxBorder";
            this.textBoxMetadataCatalog.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxMetadataCatalog.Enabled = false;
            this.textBoxMetadataCatalog.Location = new System.Drawing.Point(128, 87);
            this.textBoxMetadataCatalog.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxMetadataCatalog.Name = "textBoxMetadataCatalog";
            this.textBoxMetadataCatalog.Size = new System.Drawing.Size(244, 20);
            this.textBoxMetadataCatalog.TabIndex = 31;
            // 
            // labelMetadataCatalog
            // 
            this.labelMetadataCatalog.BackgroundStyle.Class = "";
            this.labelMetadataCatalog.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelMetadataCatalog.Location = new System.Drawing.Point(6, 88);
            this.labelMetadataCatalog.Margin = new System.Windows.Forms.Padding(2);
            this.labelMetadataCatalog.Name = "labelMetadataCatalog";
            this.labelMetadataCatalog.Size = new System.Drawing.Size(94, 15);
            this.labelMetadataCatalog.TabIndex = 29;
            this.labelMetadataCatalog.Text = "Metadata Catalog";
            // 
            // labelMetadataSource
            // 
            this.labelMetadataSource.BackgroundStyle.Class = "";
            this.labelMetadataSource.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelMetadataSource.Location = new System.Drawing.Point(6, 67);
            this.labelMetadataSource.Margin = new System.Windows.Forms.Padding(2);
            this.labelMetadataSource.Name = "labelMetadataSource";
            this.labelMetadataSource.Size = new System.Drawing.Size(94, 14);
            this.labelMetadataSource.TabIndex = 27;
            this.labelMetadataSource.Text = "Metadata Source";
            // 
            // labelObjectTypeId
            // 
            this.labelObjectTypeId.BackgroundStyle.Class = "";
            this.labelObjectTypeId.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelObjectTypeId.Location = new System.Drawing.Point(399, 111);
            this.labelObjectTypeId.Margin = new System.Windows.Forms.Padding(2);
            this.labelObjectTypeId.Name = "labelObjectTypeId";
            this.labelObjectTypeId.Size = new System.Drawing.Size(80, 17);
            this.labelObjectTypeId.TabIndex = 25;
            this.labelObjectTypeId.Text = "Object Type ID";
            // 
            // labelObjectGUID
            // 
            this.labelObjectGUID.BackgroundStyle.Class = "";
            this.labelObjectGUID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelObjectGUID.Location = new System.Drawing.Point(7, 157);
            this.labelObjectGUID.Margin = new System.Windows.Forms.Padding(2);
            this.labelObjectGUID.Name = "labelObjectGUID";
            this.labelObjectGUID.Size = new System.Drawing.Size(87, 13);
            this.labelObjectGUID.TabIndex = 24;
            this.labelObjectGUID.Text = "Artifact GUID";
            // 
            // labelChangedBy
            // 
            this.labelChangedBy.BackgroundStyle.Class = "";
            this.labelChangedBy.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelChangedBy.Location = new System.Drawing.Point(401, 16);
            this.labelChangedBy.Margin = new System.Windows.Forms.Padding(2);
            this.labelChangedBy.Name = "labelChangedBy";
            this.labelChangedBy.Size = new System.Drawing.Size(78, 17);
            this.labelChangedBy.TabIndex = 23;
            this.labelChangedBy.Text = "Changed By";
            // 
            // labelLastChanged
            // 
            this.labelLastChanged.BackgroundStyle.Class = "";
            this.labelLastChanged.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelLastChanged.Location = new System.Drawing.Point(401, 41);
            this.labelLastChanged.Margin = new System.Windows.Forms.Padding(2);
            this.labelLastChanged.Name = "labelLastChanged";
            this.labelLastChanged.Size = new System.Drawing.Size(80, 17);
            this.labelLastChanged.TabIndex = 22;
            this.labelLastChanged.Text = "Last Changed";
            // 
            // labelObjectType
            // 
            this.labelObjectType.BackgroundStyle.Class = "";
            this.labelObjectType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelObjectType.Location = new System.Drawing.Point(8, 133);
            this.labelObjectType.Margin = new System.Windows.Forms.Padding(2);
            this.labelObjectType.Name = "labelObjectType";
            this.labelObjectType.Size = new System.Drawing.Size(87, 14);
            this.labelObjectType.TabIndex = 21;
            this.labelObjectType.Text = "Object Type";
            // 
            // textBoxObjectType
            // 
            this.textBoxObjectType.BackColor = System.Drawing.Color.White;
            this.textBoxObjectType.Border.Class = "TextBoxBorder";
            this.textBoxObjectType.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxObjectType.Enabled = false;
            this.textBoxObjectType.Location = new System.Drawing.Point(129, 132);
            this.textBoxObjectType.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxObjectType.Name = "textBoxObjectType";
            this.textBoxObjectType.Size = new System.Drawing.Size(244, 20);
            this.textBoxObjectType.TabIndex = 16;
            // 
            // textBoxObjectTypeId
            // 
            this.textBoxObjectTypeId.BackColor = System.Drawing.Color.White;
            this.textBoxObjectTypeId.Border.Class = "TextBoxBorder";
            this.textBoxObjectTypeId.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxObjectTypeId.Enabled = false;
            this.textBoxObjectTypeId.Location = new System.Drawing.Point(485, 110);
            this.textBoxObjectTypeId.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxObjectTypeId.Name = "textBoxObjectTypeId";
            this.textBoxObjectTypeId.Size = new System.Drawing.Size(131, 20);
            this.textBoxObjectTypeId.TabIndex = 20;
            // 
            // textBoxObjectName
            // 
            this.textBoxObjectName.BackColor = System.Drawing.Color.White;
            this.textBoxObjectName.Border.Class = "TextBoxBorder";
            this.textBoxObjectName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxObjectName.Enabled = false;
            this.textBoxObjectName.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxObjectName.Location = new System.Drawing.Point(128, 16);
            this.textBoxObjectName.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxObjectName.Name = "textBoxObjectName";
            this.textBoxObjectName.Size = new System.Drawing.Size(244, 19);
            this.textBoxObjectName.TabIndex = 0;
            // 
            // textBoxGuid
            // 
            this.textBoxGuid.BackColor = System.Drawing.Color.White;
            this.textBoxGuid.Border.Class = "TextBoxBorder";
            this.textBoxGuid.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxGuid.Enabled = false;
            this.textBoxGuid.Location = new System.Drawing.Point(129, 155);
            this.textBoxGuid.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxGuid.Name = "textBoxGuid";
            this.textBoxGuid.Size = new System.Drawing.Size(244, 20);
            this.textBoxGuid.TabIndex = 19;
            // 
            // textBoxChangedBy
            // 
            this.textBoxChangedBy.BackColor = System.Drawing.Color.White;
            this.textBoxChangedBy.Border.Class = "TextBoxBorder";
            this.textBoxChangedBy.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxChangedBy.Enabled = false;
            this.textBoxChangedBy.Location = new System.Drawing.Point(485, 15);
            this.textBoxChangedBy.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxChangedBy.Name = "textBoxChangedBy";
            this.textBoxChangedBy.Size = new System.Drawing.Size(131, 20);
            this.textBoxChangedBy.TabIndex = 18;
            // 
            // textBoxLastChanged
            // 
            this.textBoxLastChanged.BackColor = System.Drawing.Color.White;
            this.textBoxLastChanged.Border.Class = "TextBoxBorder";
            this.textBoxLastChanged.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxLastChanged.Enabled = false;
            this.textBoxLastChanged.Location = new System.Drawing.Point(485, 40);
            this.textBoxLastChanged.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxLastChanged.Name = "textBoxLastChanged";
            this.textBoxLastChanged.Size = new System.Drawing.Size(131, 20);
            this.textBoxLastChanged.TabIndex = 17;
            // 
            // labelObjectName
            // 
            this.labelObjectName.BackgroundStyle.Class = "";
            this.labelObjectName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelObjectName.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelObjectName.Location = new System.Drawing.Point(4, 18);
            this.labelObjectName.Margin = new System.Windows.Forms.Padding(2);
            this.labelObjectName.Name = "labelObjectName";
            this.labelObjectName.Size = new System.Drawing.Size(94, 13);
            this.labelObjectName.TabIndex = 1;
            this.labelObjectName.Text = "Artifact Name";
            // 
            // ObjectDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBoxObjectSummary);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ObjectDetails";
            this.Size = new System.Drawing.Size(704, 192);
            this.groupBoxObjectSummary.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxObjectSummary;
        private DevComponents.DotNetBar.Controls.ComboTree comboTree3;
        private DevComponents.DotNetBar.LabelX labelParent;
        private DevComponents.DotNetBar.LabelX labelRepositoryVersion;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxParent;
        private DevComponents.DotNetBar.LabelX labelParentID;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxParentID;
        private DevComponents.DotNetBar.LabelX labelObjectID;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxObjectID;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxRepositoryCategory;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxMetadataSource;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxStatus;
        private DevComponents.DotNetBar.LabelX labelStatus;
        private DevComponents.DotNetBar.LabelX labelRepositoryCategory;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxMetadataCatalog;
        private DevComponents.DotNetBar.LabelX labelMetadataCatalog;
        private DevComponents.DotNetBar.LabelX labelMetadataSource;
        private DevComponents.DotNetBar.LabelX labelObjectTypeId;
        private DevComponents.DotNetBar.LabelX labelObjectGUID;
        private DevComponents.DotNetBar.LabelX labelChangedBy;
        private DevComponents.DotNetBar.LabelX labelLastChanged;
        private DevComponents.DotNetBar.LabelX labelObjectType;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxObjectType;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxObjectTypeId;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxObjectName;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxGuid;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxChangedBy;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxLastChanged;
        private DevComponents.DotNetBar.LabelX labelObjectName;
    }
}
