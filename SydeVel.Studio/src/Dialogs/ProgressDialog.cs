/*
 * A fixed-size, non-resizable tool window that reports the progress of a long-running task. It has
 * two progress bars, a status line and a panel of captioned value fields: action, metadata source
 * and catalog, objects, errors, warnings, elapsed time and last status. The value controls are
 * public, so callers write progress into them directly. The Cancel button closes the window, and
 * the Closed handler then hides it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace SydeVel.Studio.Dialogs
{
	public class ProgressDialog : Form
	{
		public System.Windows.Forms.ProgressBar progressBar1;
		/// <summary>
		/// This bar uses Marquee style, so it animates continuously and ignores its Value, while
		/// progressBar1 keeps the default style for measurable progress.
		/// </summary>
		public System.Windows.Forms.ProgressBar progressBar2;
		public System.Windows.Forms.Label lblStatus;
		public DevComponents.DotNetBar.ButtonX buttonX1;
        public System.Windows.Forms.Label lblObjectsScanned;
		private System.Windows.Forms.GroupBox groupBox1;
        public DevComponents.DotNetBar.LabelX txtLastStatus;
        public DevComponents.DotNetBar.LabelX txtElapsedTime;
        public DevComponents.DotNetBar.LabelX txtWarnings;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.LabelX labelX13;
        public DevComponents.DotNetBar.LabelX txtErrors;
        private DevComponents.DotNetBar.LabelX labelX15;
        public DevComponents.DotNetBar.LabelX txtObjectScanned;
        public DevComponents.DotNetBar.LabelX txtMetadataCatalog;
        public DevComponents.DotNetBar.LabelX txtMetadataSource;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
        public DevComponents.DotNetBar.LabelX txtScanType;
        private DevComponents.DotNetBar.LabelX labelX1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        public bool IsWizard = false;
		public ProgressDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.lblStatus = new System.Windows.Forms.Label();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.lblObjectsScanned = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtLastStatus = new DevComponents.DotNetBar.LabelX();
            this.txtElapsedTime = new DevComponents.DotNetBar.LabelX();
            this.txtWarnings = new DevComponents.DotNetBar.LabelX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.txtErrors = new DevComponents.DotNetBar.LabelX();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.txtObjectScanned = new DevComponents.DotNetBar.LabelX();
            this.txtMetadataCatalog = new DevComponents.DotNetBar.LabelX();
            this.txtMetadataSource = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.txtScanType = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(7, 37);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(684, 15);
            this.progressBar1.TabIndex = 0;
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new System.Drawing.Point(7, 13);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(684, 15);
            this.progressBar2.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar2.TabIndex = 1;
            this.progressBar2.Value = 100;
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(7, 61);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(684, 27);
            this.lblStatus.TabIndex = 2;
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonX1.Location = new System.Drawing.Point(616, 256);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(75, 22);
            this.buttonX1.TabIndex = 4;
            this.buttonX1.Text = "Cancel";
            this.buttonX1.Click += new System.EventHandler(this.button1_Click);
            // 
            // lblObjectsScanned
            // 
            this.lblObjectsScanned.Location = new System.Drawing.Point(124, 168);
            this.lblObjectsScanned.Name = "lblObjectsScanned";
            this.lblObjectsScanned.Size = new System.Drawing.Size(358, 15);
            this.lblObjectsScanned.TabIndex = 5;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtLastStatus);
            this.groupBox1.Controls.Add(this.txtElapsedTime);
            this.groupBox1.Controls.Add(this.txtWarnings);
            this.groupBox1.Controls.Add(this.labelX11);
            this.groupBox1.Controls.Add(this.labelX12);
            this.groupBox1.Controls.Add(this.labelX13);
            this.groupBox1.Controls.Add(this.txtErrors);
            this.groupBox1.Controls.Add(this.labelX15);
            this.groupBox1.Controls.Add(this.txtObjectScanned);
            this.groupBox1.Controls.Add(this.txtMetadataCatalog);
            this.groupBox1.Controls.Add(this.txtMetadataSource);
            this.groupBox1.Controls.Add(this.labelX4);
            this.groupBox1.Controls.Add(this.labelX3);
            this.groupBox1.Controls.Add(this.labelX2);
            this.groupBox1.Controls.Add(this.txtScanType);
            this.groupBox1.Controls.Add(this.labelX1);
            this.groupBox1.Location = new System.Drawing.Point(10, 91);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(681, 146);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            // 
            // txtLastStatus
            // 
            this.txtLastStatus.BackColor = System.Drawing.Color.GhostWhite;
            // 
            // 
            // 
            this.txtLastStatus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtLastStatus.Location = new System.Drawing.Point(497, 108);
            this.txtLastStatus.Name = "txtLastStatus";
            this.txtLastStatus.Size = new System.Drawing.Size(162, 24);
            this.txtLastStatus.TabIndex = 25;
            this.txtLastStatus.Text = "Not Running";
            // 
            // txtElapsedTime
            // 
            this.txtElapsedTime.BackColor = System.Drawing.Color.GhostWhite;
            // 
            // 
            // 
            this.txtElapsedTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtElapsedTime.Location = new System.Drawing.Point(497, 78);
            this.txtElapsedTime.Name = "txtElapsedTime";
            this.txtElapsedTime.Size = new System.Drawing.Size(162, 24);
            this.txtElapsedTime.TabIndex = 24;
            this.txtElapsedTime.Text = "0";
            // 
            // txtWarnings
            // 
            this.txtWarnings.BackColor = System.Drawing.Color.GhostWhite;
            // 
            // 
            // 
            this.txtWarnings.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtWarnings.ForeColor = System.Drawing.Color.Orange;
            this.txtWarnings.Location = new System.Drawing.Point(497, 51);
            this.txtWarnings.Name = "txtWarnings";
            this.txtWarnings.Size = new System.Drawing.Size(162, 23);
            this.txtWarnings.TabIndex = 23;
            this.txtWarnings.Text = "0";
            // 
            // labelX11
            // 
            this.labelX11.BackColor = System.Drawing.Color.Lavender;
            // 
            // 
            // 
            this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX11.Location = new System.Drawing.Point(376, 111);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(114, 23);
            this.labelX11.TabIndex = 22;
            this.labelX11.Text = "Last Status :";
            // 
            // labelX12
            // 
            this.labelX12.BackColor = System.Drawing.Color.Lavender;
            // 
            // 
            // 
            this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX12.ForeColor = System.Drawing.Color.Red;
            this.labelX12.Location = new System.Drawing.Point(376, 21);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(114, 23);
            this.labelX12.TabIndex = 21;
            this.labelX12.Text = "Errors :";
            // 
            // labelX13
            // 
            this.labelX13.BackColor = System.Drawing.Color.Lavender;
            // 
            // 
            // 
            this.labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX13.ForeColor = System.Drawing.Color.Orange;
            this.labelX13.Location = new System.Drawing.Point(374, 50);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(116, 23);
            this.labelX13.TabIndex = 20;
            this.labelX13.Text = "Warnings :";
            // 
            // txtErrors
            // 
            this.txtErrors.BackColor = System.Drawing.Color.GhostWhite;
            // 
            // 
            // 
            this.txtErrors.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtErrors.ForeColor = System.Drawing.Color.Red;
            this.txtErrors.Location = new System.Drawing.Point(497, 22);
            this.txtErrors.Name = "txtErrors";
            this.txtErrors.Size = new System.Drawing.Size(162, 23);
            this.txtErrors.TabIndex = 19;
            this.txtErrors.Text = "0";
            // 
            // labelX15
            // 
            this.labelX15.BackColor = System.Drawing.Color.Lavender;
            // 
            // 
            // 
            this.labelX15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX15.Location = new System.Drawing.Point(376, 78);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(114, 24);
            this.labelX15.TabIndex = 18;
            this.labelX15.Text = "Elapsed Time :";
            // 
            // txtObjectScanned
            // 
            this.txtObjectScanned.BackColor = System.Drawing.Color.GhostWhite;
            // 
            // 
            // 
            this.txtObjectScanned.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtObjectScanned.Location = new System.Drawing.Point(133, 111);
            this.txtObjectScanned.Name = "txtObjectScanned";
            this.txtObjectScanned.Size = new System.Drawing.Size(102, 23);
            this.txtObjectScanned.TabIndex = 17;
            this.txtObjectScanned.Text = "0";
            // 
            // txtMetadataCatalog
            // 
            this.txtMetadataCatalog.BackColor = System.Drawing.Color.GhostWhite;
            // 
            // 
            // 
            this.txtMetadataCatalog.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMetadataCatalog.Location = new System.Drawing.Point(133, 78);
            this.txtMetadataCatalog.Name = "txtMetadataCatalog";
            this.txtMetadataCatalog.Size = new System.Drawing.Size(217, 24);
            this.txtMetadataCatalog.TabIndex = 16;
            // 
            // txtMetadataSource
            // 
            this.txtMetadataSource.BackColor = System.Drawing.Color.GhostWhite;
            // 
            // 
            // 
            this.txtMetadataSource.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMetadataSource.Location = new System.Drawing.Point(133, 50);
            this.txtMetadataSource.Name = "txtMetadataSource";
            this.txtMetadataSource.Size = new System.Drawing.Size(217, 23);
            this.txtMetadataSource.TabIndex = 15;
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Lavender;
            // 
            // 
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(14, 111);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(113, 23);
            this.labelX4.TabIndex = 14;
            this.labelX4.Text = "Objects :";
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Lavender;
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(14, 21);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(113, 23);
            this.labelX3.TabIndex = 13;
            this.labelX3.Text = "Action";
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Lavender;
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(13, 50);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(112, 23);
            this.labelX2.TabIndex = 12;
            this.labelX2.Text = "Metadata Source :";
            // 
            // txtScanType
            // 
            this.txtScanType.BackColor = System.Drawing.Color.GhostWhite;
            // 
            // 
            // 
            this.txtScanType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtScanType.Location = new System.Drawing.Point(133, 21);
            this.txtScanType.Name = "txtScanType";
            this.txtScanType.Size = new System.Drawing.Size(217, 23);
            this.txtScanType.TabIndex = 11;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Lavender;
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(14, 78);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(113, 24);
            this.labelX1.TabIndex = 10;
            this.labelX1.Text = "Metadata Catalog :";
            // 
            // ProgressDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(712, 300);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblObjectsScanned);
            this.Controls.Add(this.buttonX1);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.progressBar2);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.MaximizedBoundsChanged += new System.EventHandler(this.button1_Click);
            this.Closed += new System.EventHandler(this.frmProgress_Closed);
            this.Load += new System.EventHandler(this.frmProgress_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion


		private void frmProgress_Load(object sender, System.EventArgs e)
		{
		
		}

		private void frmProgress_Closed(object sender, System.EventArgs e)
		{
			// Clears always-on-top and hides the window once it has closed, so it no longer sits
			// above the caller's windows.
			this.TopMost = false;
			this.Visible =false;
		}

		/// <summary>
		/// Wired to both the Cancel button and the form's MaximizedBoundsChanged event, and either
		/// one closes the form, which raises Closed. Exceptions from Close, or from handlers it
		/// runs, are shown in a message box rather than propagated.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
		    try
		    {
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
		}
	}
}
