using System;
using System.Windows.Forms;

namespace Package.BrareRo
{
	/// <summary>
	/// "More Info": what the package does and what it will run against, from the executor's
	/// current settings.
	/// </summary>
	internal class FormAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox textBoxInformation;
		private System.Windows.Forms.Button buttonOK;

		public FormAbout(PackageExecutor packageExecutor)
		{
			InitializeComponent();
			textBoxInformation.Text = string.Join(Environment.NewLine, new string[] {
				PackageUtils.GetPackageName() + " V5.0.1.3",
				"",
				packageExecutor.MakeDatabase
					? "Makes a new SydeVel repository database and fills it with the repository script."
					: "Upgrades an existing SydeVel repository database with the repository script.",
				"",
				"Server: " + packageExecutor.ServerName,
				"Authentication: " + (packageExecutor.IntegratedSecurity ? "Windows authentication" : "SQL Server authentication, user " + packageExecutor.UserName),
				"Script: " + packageExecutor.ScriptFile});
		}

		private void InitializeComponent()
		{
			this.textBoxInformation = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// textBoxInformation
			// 
			this.textBoxInformation.BackColor = System.Drawing.SystemColors.Control;
			this.textBoxInformation.Location = new System.Drawing.Point(14, 14);
			this.textBoxInformation.Multiline = true;
			this.textBoxInformation.Name = "textBoxInformation";
			this.textBoxInformation.ReadOnly = true;
			this.textBoxInformation.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxInformation.Size = new System.Drawing.Size(500, 170);
			this.textBoxInformation.TabIndex = 1;
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(402, 196);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(112, 28);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "&OK";
			// 
			// FormAbout
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonOK;
			this.ClientSize = new System.Drawing.Size(528, 238);
			this.Controls.Add(this.textBoxInformation);
			this.Controls.Add(this.buttonOK);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAbout";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "More Info";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
