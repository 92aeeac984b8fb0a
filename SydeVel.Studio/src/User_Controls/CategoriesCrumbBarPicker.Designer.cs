namespace SydeVel.Studio.User_Controls
{
    partial class CategoriesCrumbBarPicker
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ImageList icons;
        private DevComponents.DotNetBar.CrumbBar crumbBar1;
        private DevComponents.DotNetBar.CrumbBarItem crumbBarItem1;
        private DevComponents.DotNetBar.CrumbBarItem RootItem;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CategoriesCrumbBarPicker));
            this.icons = new System.Windows.Forms.ImageList(this.components);
            this.crumbBar1 = new DevComponents.DotNetBar.CrumbBar();
            this.crumbBarItem1 = new DevComponents.DotNetBar.CrumbBarItem();
            this.SuspendLayout();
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
            // 
            // crumbBar1
            // 
            this.crumbBar1.AutoSize = true;
            this.crumbBar1.BackgroundStyle.Class = "CrumbBarBackgroundKey";
            this.crumbBar1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.crumbBar1.ContainerControlProcessDialogKey = true;
            this.crumbBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crumbBar1.Images = this.icons;
            this.crumbBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.crumbBarItem1});
            this.crumbBar1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.crumbBar1.Location = new System.Drawing.Point(0, 0);
            this.crumbBar1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.crumbBar1.Name = "crumbBar1";
            this.crumbBar1.PathSeparator = ";";
            this.crumbBar1.SelectedItem = this.crumbBarItem1;
            this.crumbBar1.Size = new System.Drawing.Size(487, 24);
            this.crumbBar1.Style = DevComponents.DotNetBar.eCrumbBarStyle.Flat;
            this.crumbBar1.TabIndex = 0;
            this.crumbBar1.SelectedItemChanging += new DevComponents.DotNetBar.CrumBarSelectionEventHandler(this.crumbBar1_SelectedItemChanging);
            // 
            // crumbBarItem1
            // 
            this.crumbBarItem1.ImageIndex = 35;
            this.crumbBarItem1.Name = "crumbBarItem1";
            this.crumbBarItem1.Text = "Repository Metadata";
            // 
            // CategoriesCrumbBarPicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.crumbBar1);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "CategoriesCrumbBarPicker";
            this.Size = new System.Drawing.Size(487, 21);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
