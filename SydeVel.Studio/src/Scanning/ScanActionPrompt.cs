using System;
using System.Windows.Forms;
using SydeVel.ScanEngine;

namespace SydeVel.Studio.Scanning
{
    /// <summary>
    /// Asks what to do with a scan configuration the adapter has just taken: scan now, save it to
    /// the repository for scheduled scanning, or cancel. Closing the window counts as Cancel.
    /// </summary>
    public class ScanActionPrompt : Form
    {
        private ScanAction _ScanActionDialogResult = ScanAction.Cancel;

        /// <summary>
        /// The scan control whose adapter and catalog the prompt names. Set before ShowDialog.
        /// </summary>
        public ScanControl ScanControl { get; set; }

        /// <summary>
        /// The button the user pressed; Cancel until one of the other two is pressed.
        /// </summary>
        public ScanAction ScanActionDialogResult
        {
            get { return _ScanActionDialogResult; }
        }

        public ScanActionPrompt()
        {
            InitializeComponent();
        }

        private void ScanActionPrompt_Load(object sender, EventArgs e)
        {
            if (ScanControl != null)
            {
                labelXAdapter.Text = "Adapter: " + ScanControl.ScannerObject.ScannerType;
                labelXCatalog.Text = "Catalog: " + ScanControl.ScanArgs.DataSource + "." + ScanControl.ScanArgs.Catalog;
            }
        }

        private void buttonXScanNow_Click(object sender, EventArgs e)
        {
            _ScanActionDialogResult = ScanAction.ScanNow;
            Close();
        }

        private void buttonXSaveToServer_Click(object sender, EventArgs e)
        {
            _ScanActionDialogResult = ScanAction.SaveToServer;
            Close();
        }

        private void buttonXCancel_Click(object sender, EventArgs e)
        {
            _ScanActionDialogResult = ScanAction.Cancel;
            Close();
        }

        private DevComponents.DotNetBar.LabelX labelXQuestion;
        private DevComponents.DotNetBar.LabelX labelXAdapter;
        private DevComponents.DotNetBar.LabelX labelXCatalog;
        public DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX1_FullLogging;
        private DevComponents.DotNetBar.ButtonX buttonXScanNow;
        private DevComponents.DotNetBar.ButtonX buttonXSaveToServer;
        private DevComponents.DotNetBar.ButtonX buttonXCancel;

        private void InitializeComponent()
        {
            this.labelXQuestion = new DevComponents.DotNetBar.LabelX();
            this.labelXAdapter = new DevComponents.DotNetBar.LabelX();
            this.labelXCatalog = new DevComponents.DotNetBar.LabelX();
            this.checkBoxX1_FullLogging = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.buttonXScanNow = new DevComponents.DotNetBar.ButtonX();
            this.buttonXSaveToServer = new DevComponents.DotNetBar.ButtonX();
            this.buttonXCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // labelXQuestion
            // 
            this.labelXQuestion.Location = new System.Drawing.Point(12, 12);
            this.labelXQuestion.Name = "labelXQuestion";
            this.labelXQuestion.Size = new System.Drawing.Size(420, 23);
            this.labelXQuestion.TabIndex = 0;
            this.labelXQuestion.Text = "What would you like to do with this scan configuration?";
            // 
            // labelXAdapter
            // 
            this.labelXAdapter.Location = new System.Drawing.Point(12, 41);
            this.labelXAdapter.Name = "labelXAdapter";
            this.labelXAdapter.Size = new System.Drawing.Size(420, 23);
            this.labelXAdapter.TabIndex = 1;
            this.labelXAdapter.Text = "Adapter:";
            // 
            // labelXCatalog
            // 
            this.labelXCatalog.Location = new System.Drawing.Point(12, 64);
            this.labelXCatalog.Name = "labelXCatalog";
            this.labelXCatalog.Size = new System.Drawing.Size(420, 23);
            this.labelXCatalog.TabIndex = 2;
            this.labelXCatalog.Text = "Catalog:";
            // 
            // checkBoxX1_FullLogging
            // 
            this.checkBoxX1_FullLogging.Checked = true;
            this.checkBoxX1_FullLogging.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX1_FullLogging.Location = new System.Drawing.Point(12, 96);
            this.checkBoxX1_FullLogging.Name = "checkBoxX1_FullLogging";
            this.checkBoxX1_FullLogging.Size = new System.Drawing.Size(420, 23);
            this.checkBoxX1_FullLogging.TabIndex = 3;
            this.checkBoxX1_FullLogging.Text = "Full logging (repository scan logs and scan log files)";
            // 
            // buttonXScanNow
            // 
            this.buttonXScanNow.Location = new System.Drawing.Point(114, 134);
            this.buttonXScanNow.Name = "buttonXScanNow";
            this.buttonXScanNow.Size = new System.Drawing.Size(100, 26);
            this.buttonXScanNow.TabIndex = 4;
            this.buttonXScanNow.Text = "Scan Now";
            this.buttonXScanNow.Click += new System.EventHandler(this.buttonXScanNow_Click);
            // 
            // buttonXSaveToServer
            // 
            this.buttonXSaveToServer.Location = new System.Drawing.Point(223, 134);
            this.buttonXSaveToServer.Name = "buttonXSaveToServer";
            this.buttonXSaveToServer.Size = new System.Drawing.Size(100, 26);
            this.buttonXSaveToServer.TabIndex = 5;
            this.buttonXSaveToServer.Text = "Save to Server";
            this.buttonXSaveToServer.Click += new System.EventHandler(this.buttonXSaveToServer_Click);
            // 
            // buttonXCancel
            // 
            this.buttonXCancel.Location = new System.Drawing.Point(332, 134);
            this.buttonXCancel.Name = "buttonXCancel";
            this.buttonXCancel.Size = new System.Drawing.Size(100, 26);
            this.buttonXCancel.TabIndex = 6;
            this.buttonXCancel.Text = "Cancel";
            this.buttonXCancel.Click += new System.EventHandler(this.buttonXCancel_Click);
            // 
            // ScanActionPrompt
            // 
            this.AcceptButton = this.buttonXScanNow;
            this.CancelButton = this.buttonXCancel;
            this.ClientSize = new System.Drawing.Size(444, 172);
            this.Controls.Add(this.labelXQuestion);
            this.Controls.Add(this.labelXAdapter);
            this.Controls.Add(this.labelXCatalog);
            this.Controls.Add(this.checkBoxX1_FullLogging);
            this.Controls.Add(this.buttonXScanNow);
            this.Controls.Add(this.buttonXSaveToServer);
            this.Controls.Add(this.buttonXCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScanActionPrompt";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Scan Action";
            this.Load += new System.EventHandler(this.ScanActionPrompt_Load);
            this.ResumeLayout(false);

        }
    }
}
