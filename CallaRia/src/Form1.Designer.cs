namespace CallaRia
{
    partial class Form1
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
            this.groupBoxLicense = new System.Windows.Forms.GroupBox();
            this.labelLicenseStatus = new System.Windows.Forms.Label();
            this.buttonEvaluate = new DevComponents.DotNetBar.ButtonX();
            this.labelStudioKey = new System.Windows.Forms.Label();
            this.textBoxStudioKey = new System.Windows.Forms.TextBox();
            this.buttonStudioKey = new DevComponents.DotNetBar.ButtonX();
            this.labelServerKey = new System.Windows.Forms.Label();
            this.textBoxServerKey = new System.Windows.Forms.TextBox();
            this.buttonServerKey = new DevComponents.DotNetBar.ButtonX();
            this.labelPortalKey = new System.Windows.Forms.Label();
            this.textBoxPortalKey = new System.Windows.Forms.TextBox();
            this.buttonPortalKey = new DevComponents.DotNetBar.ButtonX();
            this.groupBoxRepository = new System.Windows.Forms.GroupBox();
            this.labelConnection = new System.Windows.Forms.Label();
            this.labelRepositoryVersion = new System.Windows.Forms.Label();
            this.buttonCheckRepository = new DevComponents.DotNetBar.ButtonX();
            this.buttonUpgrade = new DevComponents.DotNetBar.ButtonX();
            this.buttonDeployRepository = new DevComponents.DotNetBar.ButtonX();
            this.groupBoxSite = new System.Windows.Forms.GroupBox();
            this.labelSiteName = new System.Windows.Forms.Label();
            this.textBoxSiteName = new System.Windows.Forms.TextBox();
            this.labelSitePath = new System.Windows.Forms.Label();
            this.textBoxSitePath = new System.Windows.Forms.TextBox();
            this.labelUserName = new System.Windows.Forms.Label();
            this.textBoxUserName = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.labelSiteStatus = new System.Windows.Forms.Label();
            this.buttonProvision = new DevComponents.DotNetBar.ButtonX();
            this.groupBoxLicense.SuspendLayout();
            this.groupBoxRepository.SuspendLayout();
            this.groupBoxSite.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxLicense
            // 
            this.groupBoxLicense.Controls.Add(this.labelLicenseStatus);
            this.groupBoxLicense.Controls.Add(this.buttonEvaluate);
            this.groupBoxLicense.Controls.Add(this.labelStudioKey);
            this.groupBoxLicense.Controls.Add(this.textBoxStudioKey);
            this.groupBoxLicense.Controls.Add(this.buttonStudioKey);
            this.groupBoxLicense.Controls.Add(this.labelServerKey);
            this.groupBoxLicense.Controls.Add(this.textBoxServerKey);
            this.groupBoxLicense.Controls.Add(this.buttonServerKey);
            this.groupBoxLicense.Controls.Add(this.labelPortalKey);
            this.groupBoxLicense.Controls.Add(this.textBoxPortalKey);
            this.groupBoxLicense.Controls.Add(this.buttonPortalKey);
            this.groupBoxLicense.Location = new System.Drawing.Point(12, 12);
            this.groupBoxLicense.Name = "groupBoxLicense";
            this.groupBoxLicense.Size = new System.Drawing.Size(600, 170);
            this.groupBoxLicense.Text = "Licence";
            this.groupBoxLicense.TabIndex = 1;
            // 
            // labelLicenseStatus
            // 
            this.labelLicenseStatus.Location = new System.Drawing.Point(12, 26);
            this.labelLicenseStatus.Name = "labelLicenseStatus";
            this.labelLicenseStatus.Size = new System.Drawing.Size(440, 20);
            this.labelLicenseStatus.Text = "Licence status:";
            this.labelLicenseStatus.TabIndex = 2;
            // 
            // buttonEvaluate
            // 
            this.buttonEvaluate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonEvaluate.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonEvaluate.Location = new System.Drawing.Point(492, 22);
            this.buttonEvaluate.Name = "buttonEvaluate";
            this.buttonEvaluate.Size = new System.Drawing.Size(96, 24);
            this.buttonEvaluate.Text = "Evaluate";
            this.buttonEvaluate.TabIndex = 3;
            this.buttonEvaluate.Click += new System.EventHandler(this.buttonEvaluate_Click);
            // 
            // labelStudioKey
            // 
            this.labelStudioKey.Location = new System.Drawing.Point(12, 64);
            this.labelStudioKey.Name = "labelStudioKey";
            this.labelStudioKey.Size = new System.Drawing.Size(110, 20);
            this.labelStudioKey.Text = "Studio key:";
            this.labelStudioKey.TabIndex = 4;
            // 
            // textBoxStudioKey
            // 
            this.textBoxStudioKey.Location = new System.Drawing.Point(126, 61);
            this.textBoxStudioKey.Name = "textBoxStudioKey";
            this.textBoxStudioKey.Size = new System.Drawing.Size(360, 22);
            this.textBoxStudioKey.TabIndex = 5;
            // 
            // buttonStudioKey
            // 
            this.buttonStudioKey.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonStudioKey.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonStudioKey.Location = new System.Drawing.Point(492, 60);
            this.buttonStudioKey.Name = "buttonStudioKey";
            this.buttonStudioKey.Size = new System.Drawing.Size(96, 24);
            this.buttonStudioKey.Text = "Activate";
            this.buttonStudioKey.TabIndex = 6;
            this.buttonStudioKey.Click += new System.EventHandler(this.buttonStudioKey_Click);
            // 
            // labelServerKey
            // 
            this.labelServerKey.Location = new System.Drawing.Point(12, 98);
            this.labelServerKey.Name = "labelServerKey";
            this.labelServerKey.Size = new System.Drawing.Size(110, 20);
            this.labelServerKey.Text = "Server key:";
            this.labelServerKey.TabIndex = 7;
            // 
            // textBoxServerKey
            // 
            this.textBoxServerKey.Location = new System.Drawing.Point(126, 95);
            this.textBoxServerKey.Name = "textBoxServerKey";
            this.textBoxServerKey.Size = new System.Drawing.Size(360, 22);
            this.textBoxServerKey.TabIndex = 8;
            // 
            // buttonServerKey
            // 
            this.buttonServerKey.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonServerKey.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonServerKey.Location = new System.Drawing.Point(492, 94);
            this.buttonServerKey.Name = "buttonServerKey";
            this.buttonServerKey.Size = new System.Drawing.Size(96, 24);
            this.buttonServerKey.Text = "Activate";
            this.buttonServerKey.TabIndex = 9;
            this.buttonServerKey.Click += new System.EventHandler(this.buttonServerKey_Click);
            // 
            // labelPortalKey
            // 
            this.labelPortalKey.Location = new System.Drawing.Point(12, 132);
            this.labelPortalKey.Name = "labelPortalKey";
            this.labelPortalKey.Size = new System.Drawing.Size(110, 20);
            this.labelPortalKey.Text = "Portal key:";
            this.labelPortalKey.TabIndex = 10;
            // 
            // textBoxPortalKey
            // 
            this.textBoxPortalKey.Location = new System.Drawing.Point(126, 129);
            this.textBoxPortalKey.Name = "textBoxPortalKey";
            this.textBoxPortalKey.Size = new System.Drawing.Size(360, 22);
            this.textBoxPortalKey.TabIndex = 11;
            // 
            // buttonPortalKey
            // 
            this.buttonPortalKey.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonPortalKey.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonPortalKey.Location = new System.Drawing.Point(492, 128);
            this.buttonPortalKey.Name = "buttonPortalKey";
            this.buttonPortalKey.Size = new System.Drawing.Size(96, 24);
            this.buttonPortalKey.Text = "Activate";
            this.buttonPortalKey.TabIndex = 12;
            this.buttonPortalKey.Click += new System.EventHandler(this.buttonPortalKey_Click);
            // 
            // groupBoxRepository
            // 
            this.groupBoxRepository.Controls.Add(this.labelConnection);
            this.groupBoxRepository.Controls.Add(this.labelRepositoryVersion);
            this.groupBoxRepository.Controls.Add(this.buttonCheckRepository);
            this.groupBoxRepository.Controls.Add(this.buttonUpgrade);
            this.groupBoxRepository.Controls.Add(this.buttonDeployRepository);
            this.groupBoxRepository.Location = new System.Drawing.Point(12, 192);
            this.groupBoxRepository.Name = "groupBoxRepository";
            this.groupBoxRepository.Size = new System.Drawing.Size(600, 130);
            this.groupBoxRepository.Text = "Repository";
            this.groupBoxRepository.TabIndex = 13;
            // 
            // labelConnection
            // 
            this.labelConnection.Location = new System.Drawing.Point(12, 26);
            this.labelConnection.Name = "labelConnection";
            this.labelConnection.Size = new System.Drawing.Size(576, 20);
            this.labelConnection.Text = "Repository:";
            this.labelConnection.TabIndex = 14;
            // 
            // labelRepositoryVersion
            // 
            this.labelRepositoryVersion.Location = new System.Drawing.Point(12, 52);
            this.labelRepositoryVersion.Name = "labelRepositoryVersion";
            this.labelRepositoryVersion.Size = new System.Drawing.Size(576, 36);
            this.labelRepositoryVersion.Text = "";
            this.labelRepositoryVersion.TabIndex = 15;
            // 
            // buttonCheckRepository
            // 
            this.buttonCheckRepository.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCheckRepository.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonCheckRepository.Location = new System.Drawing.Point(12, 94);
            this.buttonCheckRepository.Name = "buttonCheckRepository";
            this.buttonCheckRepository.Size = new System.Drawing.Size(120, 24);
            this.buttonCheckRepository.Text = "Check Version";
            this.buttonCheckRepository.TabIndex = 16;
            this.buttonCheckRepository.Click += new System.EventHandler(this.buttonCheckRepository_Click);
            // 
            // buttonUpgrade
            // 
            this.buttonUpgrade.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonUpgrade.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonUpgrade.Location = new System.Drawing.Point(138, 94);
            this.buttonUpgrade.Name = "buttonUpgrade";
            this.buttonUpgrade.Size = new System.Drawing.Size(96, 24);
            this.buttonUpgrade.Text = "Upgrade";
            this.buttonUpgrade.Enabled = false;
            this.buttonUpgrade.TabIndex = 17;
            this.buttonUpgrade.Click += new System.EventHandler(this.buttonUpgrade_Click);
            // 
            // buttonDeployRepository
            // 
            this.buttonDeployRepository.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonDeployRepository.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonDeployRepository.Location = new System.Drawing.Point(428, 94);
            this.buttonDeployRepository.Name = "buttonDeployRepository";
            this.buttonDeployRepository.Size = new System.Drawing.Size(160, 24);
            this.buttonDeployRepository.Text = "Deploy New Repository";
            this.buttonDeployRepository.TabIndex = 18;
            this.buttonDeployRepository.Click += new System.EventHandler(this.buttonDeployRepository_Click);
            // 
            // groupBoxSite
            // 
            this.groupBoxSite.Controls.Add(this.labelSiteName);
            this.groupBoxSite.Controls.Add(this.textBoxSiteName);
            this.groupBoxSite.Controls.Add(this.labelSitePath);
            this.groupBoxSite.Controls.Add(this.textBoxSitePath);
            this.groupBoxSite.Controls.Add(this.labelUserName);
            this.groupBoxSite.Controls.Add(this.textBoxUserName);
            this.groupBoxSite.Controls.Add(this.labelPassword);
            this.groupBoxSite.Controls.Add(this.textBoxPassword);
            this.groupBoxSite.Controls.Add(this.labelSiteStatus);
            this.groupBoxSite.Controls.Add(this.buttonProvision);
            this.groupBoxSite.Location = new System.Drawing.Point(12, 332);
            this.groupBoxSite.Name = "groupBoxSite";
            this.groupBoxSite.Size = new System.Drawing.Size(600, 200);
            this.groupBoxSite.Text = "Portal Site";
            this.groupBoxSite.TabIndex = 19;
            // 
            // labelSiteName
            // 
            this.labelSiteName.Location = new System.Drawing.Point(12, 29);
            this.labelSiteName.Name = "labelSiteName";
            this.labelSiteName.Size = new System.Drawing.Size(110, 20);
            this.labelSiteName.Text = "Site name:";
            this.labelSiteName.TabIndex = 20;
            // 
            // textBoxSiteName
            // 
            this.textBoxSiteName.Location = new System.Drawing.Point(126, 26);
            this.textBoxSiteName.Name = "textBoxSiteName";
            this.textBoxSiteName.Size = new System.Drawing.Size(300, 22);
            this.textBoxSiteName.Text = "SydeVel";
            this.textBoxSiteName.TabIndex = 21;
            this.textBoxSiteName.Leave += new System.EventHandler(this.textBoxSiteName_Leave);
            // 
            // labelSitePath
            // 
            this.labelSitePath.Location = new System.Drawing.Point(12, 61);
            this.labelSitePath.Name = "labelSitePath";
            this.labelSitePath.Size = new System.Drawing.Size(110, 20);
            this.labelSitePath.Text = "Physical path:";
            this.labelSitePath.TabIndex = 22;
            // 
            // textBoxSitePath
            // 
            this.textBoxSitePath.Location = new System.Drawing.Point(126, 58);
            this.textBoxSitePath.Name = "textBoxSitePath";
            this.textBoxSitePath.Size = new System.Drawing.Size(462, 22);
            this.textBoxSitePath.TabIndex = 23;
            // 
            // labelUserName
            // 
            this.labelUserName.Location = new System.Drawing.Point(12, 93);
            this.labelUserName.Name = "labelUserName";
            this.labelUserName.Size = new System.Drawing.Size(110, 20);
            this.labelUserName.Text = "Service account:";
            this.labelUserName.TabIndex = 24;
            // 
            // textBoxUserName
            // 
            this.textBoxUserName.Location = new System.Drawing.Point(126, 90);
            this.textBoxUserName.Name = "textBoxUserName";
            this.textBoxUserName.Size = new System.Drawing.Size(300, 22);
            this.textBoxUserName.TabIndex = 25;
            // 
            // labelPassword
            // 
            this.labelPassword.Location = new System.Drawing.Point(12, 125);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(110, 20);
            this.labelPassword.Text = "Password:";
            this.labelPassword.TabIndex = 26;
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(126, 122);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new System.Drawing.Size(300, 22);
            this.textBoxPassword.UseSystemPasswordChar = true;
            this.textBoxPassword.TabIndex = 27;
            // 
            // labelSiteStatus
            // 
            this.labelSiteStatus.Location = new System.Drawing.Point(12, 162);
            this.labelSiteStatus.Name = "labelSiteStatus";
            this.labelSiteStatus.Size = new System.Drawing.Size(470, 20);
            this.labelSiteStatus.Text = "";
            this.labelSiteStatus.TabIndex = 28;
            // 
            // buttonProvision
            // 
            this.buttonProvision.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonProvision.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonProvision.Location = new System.Drawing.Point(492, 158);
            this.buttonProvision.Name = "buttonProvision";
            this.buttonProvision.Size = new System.Drawing.Size(96, 24);
            this.buttonProvision.Text = "Provision";
            this.buttonProvision.TabIndex = 29;
            this.buttonProvision.Click += new System.EventHandler(this.buttonProvision_Click);
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(624, 544);
            this.Controls.Add(this.groupBoxLicense);
            this.Controls.Add(this.groupBoxRepository);
            this.Controls.Add(this.groupBoxSite);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SydeVel Server Installer";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBoxLicense.ResumeLayout(false);
            this.groupBoxLicense.PerformLayout();
            this.groupBoxRepository.ResumeLayout(false);
            this.groupBoxRepository.PerformLayout();
            this.groupBoxSite.ResumeLayout(false);
            this.groupBoxSite.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxLicense;
        private System.Windows.Forms.Label labelLicenseStatus;
        private DevComponents.DotNetBar.ButtonX buttonEvaluate;
        private System.Windows.Forms.Label labelStudioKey;
        private System.Windows.Forms.TextBox textBoxStudioKey;
        private DevComponents.DotNetBar.ButtonX buttonStudioKey;
        private System.Windows.Forms.Label labelServerKey;
        private System.Windows.Forms.TextBox textBoxServerKey;
        private DevComponents.DotNetBar.ButtonX buttonServerKey;
        private System.Windows.Forms.Label labelPortalKey;
        private System.Windows.Forms.TextBox textBoxPortalKey;
        private DevComponents.DotNetBar.ButtonX buttonPortalKey;
        private System.Windows.Forms.GroupBox groupBoxRepository;
        private System.Windows.Forms.Label labelConnection;
        private System.Windows.Forms.Label labelRepositoryVersion;
        private DevComponents.DotNetBar.ButtonX buttonCheckRepository;
        private DevComponents.DotNetBar.ButtonX buttonUpgrade;
        private DevComponents.DotNetBar.ButtonX buttonDeployRepository;
        private System.Windows.Forms.GroupBox groupBoxSite;
        private System.Windows.Forms.Label labelSiteName;
        private System.Windows.Forms.TextBox textBoxSiteName;
        private System.Windows.Forms.Label labelSitePath;
        private System.Windows.Forms.TextBox textBoxSitePath;
        private System.Windows.Forms.Label labelUserName;
        private System.Windows.Forms.TextBox textBoxUserName;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.Label labelSiteStatus;
        private DevComponents.DotNetBar.ButtonX buttonProvision;
    }
}
