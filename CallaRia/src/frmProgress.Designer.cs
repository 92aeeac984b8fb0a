namespace CallaRia
{
    partial class frmProgress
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
            this.progressBarSecond = new System.Windows.Forms.ProgressBar();
            this.progressBarFirst = new System.Windows.Forms.ProgressBar();
            this.lblStatus = new System.Windows.Forms.Label();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.textBoxProgressDetails = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBarSecond
            // 
            this.progressBarSecond.Location = new System.Drawing.Point(7, 37);
            this.progressBarSecond.Name = "progressBarSecond";
            this.progressBarSecond.Size = new System.Drawing.Size(684, 15);
            this.progressBarSecond.Step = 1;
            this.progressBarSecond.TabIndex = 0;
            // 
            // progressBarFirst
            // 
            this.progressBarFirst.Location = new System.Drawing.Point(7, 13);
            this.progressBarFirst.Name = "progressBarFirst";
            this.progressBarFirst.Size = new System.Drawing.Size(684, 15);
            this.progressBarFirst.Step = 1;
            this.progressBarFirst.TabIndex = 1;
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
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonX1.Location = new System.Drawing.Point(616, 377);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(75, 22);
            this.buttonX1.TabIndex = 4;
            this.buttonX1.Text = "Close";
            this.buttonX1.Click += new System.EventHandler(this.button1_Click);
            // 
            // textBoxProgressDetails
            // 
            this.textBoxProgressDetails.BackColor = System.Drawing.Color.Black;
            this.textBoxProgressDetails.ForeColor = System.Drawing.Color.White;
            this.textBoxProgressDetails.Location = new System.Drawing.Point(10, 91);
            this.textBoxProgressDetails.Multiline = true;
            this.textBoxProgressDetails.Name = "textBoxProgressDetails";
            this.textBoxProgressDetails.ReadOnly = true;
            this.textBoxProgressDetails.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxProgressDetails.Size = new System.Drawing.Size(681, 266);
            this.textBoxProgressDetails.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 70);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 17);
            this.label1.TabIndex = 6;
            this.label1.Text = "Deployment Details";
            // 
            // frmProgress
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(712, 411);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxProgressDetails);
            this.Controls.Add(this.buttonX1);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.progressBarFirst);
            this.Controls.Add(this.progressBarSecond);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProgress";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Server Deployment Progess";
            this.MaximizedBoundsChanged += new System.EventHandler(this.button1_Click);
            this.Closed += new System.EventHandler(this.frmProgress_Closed);
            this.Load += new System.EventHandler(this.frmProgress_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public System.Windows.Forms.ProgressBar progressBarSecond;
        public System.Windows.Forms.ProgressBar progressBarFirst;
        public System.Windows.Forms.Label lblStatus;
        public DevComponents.DotNetBar.ButtonX buttonX1;
        public System.Windows.Forms.TextBox textBoxProgressDetails;
        private System.Windows.Forms.Label label1;
    }
}
