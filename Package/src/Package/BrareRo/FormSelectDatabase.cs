/*
 * Collects a SQL Server name, login and database name for a package run and writes them to the
 * shared PackageExecutor. The constructor loads the executor's values into the controls, fixes the
 * layout for create or upgrade mode, and calls Synchronize. Every radio button change calls
 * Synchronize again to keep the login fields, the new-name box and the database combo in step. The
 * drop-downs fill only when opened, through the nested Utils class: servers by an ODBC browse, and
 * databases and collations by queries against master. GetDialogDetails copies the controls back to
 * the executor; Run does so only after a confirmation, while More Info and Advanced do so before
 * opening their own dialogs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Diagnostics;

namespace Package.BrareRo
{
	/// <summary>
	/// Shown modally. A DialogResult of OK means the executor holds the confirmed settings. Cancel,
	/// Escape or the form's CancelButton write nothing more, though More Info or Advanced may
	/// already have copied the entries.
	/// </summary>
	internal class FormSelectDatabase : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonOK;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.GroupBox groupBoxSelectDatabase;
		private System.Windows.Forms.TextBox textBoxInformation;
		private System.Windows.Forms.RadioButton radioButtonMakeDatabase;
		private System.Windows.Forms.RadioButton radioButtonUpgradeDatabase;
		private System.Windows.Forms.ComboBox comboBoxDatabase;
		private System.Windows.Forms.Label labelDatabase;
		private System.Windows.Forms.TextBox textBoxNewDatabaseName;
		private System.Windows.Forms.TextBox textBoxPassword;
		private System.Windows.Forms.TextBox textBoxUserName;
		private System.Windows.Forms.Label labelPassword;
		private System.Windows.Forms.Label labelUserName;
		private System.Windows.Forms.RadioButton radioButtonSQLServerAuthentication;
		private System.Windows.Forms.RadioButton radioButtonWindowsAuthentication;
		private System.Windows.Forms.ComboBox comboBoxServer;
		private System.Windows.Forms.Label labelServer;
		private System.Windows.Forms.Button buttonMoreInfo;
		private System.Windows.Forms.Panel panelAuthentication;
		private System.Windows.Forms.Panel panelDatabase;
		private System.Windows.Forms.Button buttonDatabaseProperties;
		private System.Windows.Forms.PictureBox pictureBox1;
		/// <summary>
		/// Shared settings object, read in the constructor and written by GetDialogDetails,
		/// buttonOK_Click and buttonDatabaseProperties_Click; the form neither creates nor disposes
		/// it.
		/// </summary>
		private PackageExecutor m_PackageExecutor;

		public FormSelectDatabase(PackageExecutor packageExecutor)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			m_PackageExecutor = packageExecutor;
			// The designer leaves the new-name box hidden and disabled. Here it is enabled and
			// laid exactly over the combo so both share one slot, and Synchronize decides which of
			// them shows.
			textBoxNewDatabaseName.Enabled = true;
			textBoxNewDatabaseName.Size = comboBoxDatabase.Size;
			textBoxNewDatabaseName.Location = comboBoxDatabase.Location;

			// The executor's server name replaces the designer's default text of "(local)".
			comboBoxServer.Text = m_PackageExecutor.ServerName;
			textBoxUserName.Text = m_PackageExecutor.UserName;
			textBoxPassword.Text = m_PackageExecutor.Password;
			// Elsewhere, textBoxUserName.Enabled is read as "not integrated security", so it has
			// to agree with the radio buttons from the start.
			textBoxUserName.Enabled = (m_PackageExecutor.IntegratedSecurity == false);
			radioButtonSQLServerAuthentication.Checked = (m_PackageExecutor.IntegratedSecurity == false);
			radioButtonWindowsAuthentication.Checked = m_PackageExecutor.IntegratedSecurity;
			// panelDatabase is disabled by the designer and nothing here enables it, so the user
			// cannot switch modes; the executor's MakeDatabase flag fixes the mode for the life of
			// the dialog.
			if(!m_PackageExecutor.MakeDatabase)
			{
				radioButtonUpgradeDatabase.Checked = true;
				comboBoxDatabase.Text = m_PackageExecutor.DatabaseName;
				int iHeightReduction;

				// The new-name box sits exactly on top of the database combo, so the rows below
				// the hidden radio panel move up by the gap between them. With the designer layout
				// that is 298 - 214 = 84 pixels: the group box shrinks from 348 to 264 and Run
				// moves from 475 to 391. This must be read before the combo is moved.
				iHeightReduction = comboBoxDatabase.Location.Y - panelDatabase.Location.Y;
				// In upgrade mode the panel is also hidden, and its rows are reclaimed by moving
				// everything below it up.
				panelDatabase.Visible = false;
				labelDatabase.Location = new Point(labelDatabase.Location.X, labelDatabase.Location.Y - iHeightReduction);
				comboBoxDatabase.Location = new Point(comboBoxDatabase.Location.X, comboBoxDatabase.Location.Y - iHeightReduction);
				textBoxNewDatabaseName.Location = new Point(textBoxNewDatabaseName.Location.X, textBoxNewDatabaseName.Location.Y- iHeightReduction);
				groupBoxSelectDatabase.Size = new Size(groupBoxSelectDatabase.Size.Width, groupBoxSelectDatabase.Size.Height - iHeightReduction);
				buttonOK.Location = new Point(buttonOK.Location.X, buttonOK.Location.Y - iHeightReduction);
				buttonCancel.Location = new Point(buttonCancel.Location.X, buttonCancel.Location.Y - iHeightReduction);
					// The form's outer height shrinks by the same amount, so the space under the
					// buttons stays as designed.
					this.Size = new Size(this.Size.Width, this.Size.Height - iHeightReduction);
			}
			else
			{
				radioButtonMakeDatabase.Checked = true;
				textBoxNewDatabaseName.Text = m_PackageExecutor.DatabaseName;
			}
			// Advanced is shown only in create mode; Synchronize then sets whether it is enabled.
			buttonDatabaseProperties.Visible = m_PackageExecutor.MakeDatabase;
			// Runs last so that visibility, enabled state and the information text match the radio
			// buttons the constructor has just checked.
			Synchronize();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are disposed only when disposing is true, that is from Dispose
			// and not from a finalizer.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout. The constructor's height arithmetic depends on the positions set here,
		/// chiefly panelDatabase at Y 214 and the combo at Y 298, so moving these controls changes
		/// that result.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSelectDatabase));
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBoxSelectDatabase = new System.Windows.Forms.GroupBox();
			this.panelDatabase = new System.Windows.Forms.Panel();
			this.radioButtonUpgradeDatabase = new System.Windows.Forms.RadioButton();
			this.radioButtonMakeDatabase = new System.Windows.Forms.RadioButton();
			this.buttonDatabaseProperties = new System.Windows.Forms.Button();
			this.panelAuthentication = new System.Windows.Forms.Panel();
			this.radioButtonWindowsAuthentication = new System.Windows.Forms.RadioButton();
			this.radioButtonSQLServerAuthentication = new System.Windows.Forms.RadioButton();
			this.labelPassword = new System.Windows.Forms.Label();
			this.labelUserName = new System.Windows.Forms.Label();
			this.textBoxPassword = new System.Windows.Forms.TextBox();
			this.textBoxUserName = new System.Windows.Forms.TextBox();
			this.textBoxNewDatabaseName = new System.Windows.Forms.TextBox();
			this.labelDatabase = new System.Windows.Forms.Label();
			this.comboBoxDatabase = new System.Windows.Forms.ComboBox();
			this.labelServer = new System.Windows.Forms.Label();
			this.comboBoxServer = new System.Windows.Forms.ComboBox();
			this.textBoxInformation = new System.Windows.Forms.TextBox();
			this.buttonMoreInfo = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.groupBoxSelectDatabase.SuspendLayout();
			this.panelDatabase.SuspendLayout();
			this.panelAuthentication.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(379, 475);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(112, 28);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "&Run";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(502, 475);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(112, 28);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "&Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// groupBoxSelectDatabase
			// 
			this.groupBoxSelectDatabase.Controls.Add(this.panelDatabase);
			this.groupBoxSelectDatabase.Controls.Add(this.panelAuthentication);
			this.groupBoxSelectDatabase.Controls.Add(this.buttonDatabaseProperties);
			this.groupBoxSelectDatabase.Controls.Add(this.labelPassword);
			this.groupBoxSelectDatabase.Controls.Add(this.labelUserName);
			this.groupBoxSelectDatabase.Controls.Add(this.textBoxPassword);
			this.groupBoxSelectDatabase.Controls.Add(this.textBoxUserName);
			this.groupBoxSelectDatabase.Controls.Add(this.textBoxNewDatabaseName);
			this.groupBoxSelectDatabase.Controls.Add(this.labelDatabase);
			this.groupBoxSelectDatabase.Controls.Add(this.comboBoxDatabase);
			this.groupBoxSelectDatabase.Controls.Add(this.labelServer);
			this.groupBoxSelectDatabase.Controls.Add(this.comboBoxServer);
			this.groupBoxSelectDatabase.Location = new System.Drawing.Point(22, 112);
			this.groupBoxSelectDatabase.Name = "groupBoxSelectDatabase";
			this.groupBoxSelectDatabase.Size = new System.Drawing.Size(592, 348);
			this.groupBoxSelectDatabase.TabIndex = 3;
			this.groupBoxSelectDatabase.TabStop = false;
			this.groupBoxSelectDatabase.Text = "Select Database";
			// 
			// panelDatabase
			// 
			this.panelDatabase.Controls.Add(this.radioButtonUpgradeDatabase);
			this.panelDatabase.Controls.Add(this.radioButtonMakeDatabase);
			this.panelDatabase.Enabled = false;
			this.panelDatabase.Location = new System.Drawing.Point(118, 214);
			this.panelDatabase.Name = "panelDatabase";
			this.panelDatabase.Size = new System.Drawing.Size(266, 58);
			this.panelDatabase.TabIndex = 4;
			// 
			// radioButtonUpgradeDatabase
			// 
			this.radioButtonUpgradeDatabase.Checked = true;
			this.radioButtonUpgradeDatabase.Location = new System.Drawing.Point(17, 5);
			this.radioButtonUpgradeDatabase.Name = "radioButtonUpgradeDatabase";
			this.radioButtonUpgradeDatabase.Size = new System.Drawing.Size(241, 19);
			this.radioButtonUpgradeDatabase.TabIndex = 0;
			this.radioButtonUpgradeDatabase.TabStop = true;
			this.radioButtonUpgradeDatabase.Text = "Up&grade an existing database";
			this.radioButtonUpgradeDatabase.CheckedChanged += new System.EventHandler(this.radioButtonUpgradeDatabase_CheckedChanged);
			// 
			// radioButtonMakeDatabase
			// 
			this.radioButtonMakeDatabase.Location = new System.Drawing.Point(17, 34);
			this.radioButtonMakeDatabase.Name = "radioButtonMakeDatabase";
			this.radioButtonMakeDatabase.Size = new System.Drawing.Size(157, 19);
			this.radioButtonMakeDatabase.TabIndex = 1;
			this.radioButtonMakeDatabase.Text = "&Make a database";
			this.radioButtonMakeDatabase.CheckedChanged += new System.EventHandler(this.radioButtonMakeDatabase_CheckedChanged);
			// 
			// buttonDatabaseProperties
			// 
			this.buttonDatabaseProperties.Location = new System.Drawing.Point(447, 219);
			this.buttonDatabaseProperties.Name = "buttonDatabaseProperties";
			this.buttonDatabaseProperties.Size = new System.Drawing.Size(112, 28);
			this.buttonDatabaseProperties.TabIndex = 3;
			this.buttonDatabaseProperties.Text = "Ad&vanced...";
			this.buttonDatabaseProperties.Click += new System.EventHandler(this.buttonDatabaseProperties_Click);
			// 
			// panelAuthentication
			// 
			this.panelAuthentication.Controls.Add(this.radioButtonWindowsAuthentication);
			this.panelAuthentication.Controls.Add(this.radioButtonSQLServerAuthentication);
			this.panelAuthentication.Location = new System.Drawing.Point(118, 73);
			this.panelAuthentication.Name = "panelAuthentication";
			this.panelAuthentication.Size = new System.Drawing.Size(266, 58);
			this.panelAuthentication.TabIndex = 1;
			// 
			// radioButtonWindowsAuthentication
			// 
			this.radioButtonWindowsAuthentication.Checked = true;
			this.radioButtonWindowsAuthentication.Location = new System.Drawing.Point(17, 5);
			this.radioButtonWindowsAuthentication.Name = "radioButtonWindowsAuthentication";
			this.radioButtonWindowsAuthentication.Size = new System.Drawing.Size(241, 19);
			this.radioButtonWindowsAuthentication.TabIndex = 0;
			this.radioButtonWindowsAuthentication.TabStop = true;
			this.radioButtonWindowsAuthentication.Text = "&Windows authentication";
			this.radioButtonWindowsAuthentication.CheckedChanged += new System.EventHandler(this.radioButtonWindowsAuthentication_CheckedChanged);
			// 
			// radioButtonSQLServerAuthentication
			// 
			this.radioButtonSQLServerAuthentication.Location = new System.Drawing.Point(17, 34);
			this.radioButtonSQLServerAuthentication.Name = "radioButtonSQLServerAuthentication";
			this.radioButtonSQLServerAuthentication.Size = new System.Drawing.Size(241, 19);
			this.radioButtonSQLServerAuthentication.TabIndex = 1;
			this.radioButtonSQLServerAuthentication.Text = "SQL Server &authentication";
			this.radioButtonSQLServerAuthentication.CheckedChanged += new System.EventHandler(this.radioButtonSQLServerAuthentication_CheckedChanged);
			// 
			// labelPassword
			// 
			this.labelPassword.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelPassword.Location = new System.Drawing.Point(22, 185);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(90, 19);
			this.labelPassword.TabIndex = 3;
			this.labelPassword.Text = "&Password";
			// 
			// labelUserName
			// 
			this.labelUserName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelUserName.Location = new System.Drawing.Point(22, 146);
			this.labelUserName.Name = "labelUserName";
			this.labelUserName.Size = new System.Drawing.Size(90, 19);
			this.labelUserName.TabIndex = 2;
			this.labelUserName.Text = "&User name";
			// 
			// textBoxPassword
			// 
			this.textBoxPassword.Location = new System.Drawing.Point(118, 175);
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.PasswordChar = '*';
			this.textBoxPassword.Size = new System.Drawing.Size(441, 24);
			this.textBoxPassword.TabIndex = 3;
			// 
			// textBoxUserName
			// 
			this.textBoxUserName.Location = new System.Drawing.Point(118, 141);
			this.textBoxUserName.Name = "textBoxUserName";
			this.textBoxUserName.Size = new System.Drawing.Size(441, 24);
			this.textBoxUserName.TabIndex = 2;
			// 
			// textBoxNewDatabaseName
			// 
			this.textBoxNewDatabaseName.Enabled = false;
			this.textBoxNewDatabaseName.Location = new System.Drawing.Point(25, 217);
			this.textBoxNewDatabaseName.Name = "textBoxNewDatabaseName";
			this.textBoxNewDatabaseName.Size = new System.Drawing.Size(23, 24);
			this.textBoxNewDatabaseName.TabIndex = 5;
			this.textBoxNewDatabaseName.Visible = false;
			// 
			// labelDatabase
			// 
			this.labelDatabase.Location = new System.Drawing.Point(22, 301);
			this.labelDatabase.Name = "labelDatabase";
			this.labelDatabase.Size = new System.Drawing.Size(104, 19);
			this.labelDatabase.TabIndex = 5;
			this.labelDatabase.Text = "&Database";
			// 
			// comboBoxDatabase
			// 
			this.comboBoxDatabase.Location = new System.Drawing.Point(118, 298);
			this.comboBoxDatabase.Name = "comboBoxDatabase";
			this.comboBoxDatabase.Size = new System.Drawing.Size(441, 25);
			this.comboBoxDatabase.TabIndex = 5;
			this.comboBoxDatabase.DropDown += new System.EventHandler(this.comboBoxDatabase_DropDown);
			// 
			// labelServer
			// 
			this.labelServer.Location = new System.Drawing.Point(22, 44);
			this.labelServer.Name = "labelServer";
			this.labelServer.Size = new System.Drawing.Size(90, 19);
			this.labelServer.TabIndex = 0;
			this.labelServer.Text = "&Server";
			// 
			// comboBoxServer
			// 
			this.comboBoxServer.Location = new System.Drawing.Point(118, 39);
			this.comboBoxServer.Name = "comboBoxServer";
			this.comboBoxServer.Size = new System.Drawing.Size(441, 25);
			this.comboBoxServer.TabIndex = 0;
			this.comboBoxServer.Text = "(local)";
			this.comboBoxServer.DropDown += new System.EventHandler(this.comboBoxServer_DropDown);
			// 
			// textBoxInformation
			// 
			this.textBoxInformation.BackColor = System.Drawing.SystemColors.Control;
			this.textBoxInformation.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxInformation.Location = new System.Drawing.Point(162, 14);
			this.textBoxInformation.Multiline = true;
			this.textBoxInformation.Name = "textBoxInformation";
			this.textBoxInformation.ReadOnly = true;
			this.textBoxInformation.Size = new System.Drawing.Size(452, 58);
			this.textBoxInformation.TabIndex = 12;
			this.textBoxInformation.TabStop = false;
			this.textBoxInformation.Text = "This utility will upgrade an existing repository or create a new repository. Plea" +
				"se choose the server and database you would like to upgrade or create.";
			// 
			// buttonMoreInfo
			// 
			this.buttonMoreInfo.Location = new System.Drawing.Point(502, 69);
			this.buttonMoreInfo.Name = "buttonMoreInfo";
			this.buttonMoreInfo.Size = new System.Drawing.Size(112, 28);
			this.buttonMoreInfo.TabIndex = 2;
			this.buttonMoreInfo.Text = "More &Info...";
			this.buttonMoreInfo.Click += new System.EventHandler(this.buttonMoreInfo_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(22, 14);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(121, 46);
			this.pictureBox1.TabIndex = 13;
			this.pictureBox1.TabStop = false;
			// 
			// FormSelectDatabase
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(636, 513);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.buttonMoreInfo);
			this.Controls.Add(this.textBoxInformation);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.groupBoxSelectDatabase);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSelectDatabase";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "SydeVel Repository Deployment V5.0.1.3";
			this.groupBoxSelectDatabase.ResumeLayout(false);
			this.groupBoxSelectDatabase.PerformLayout();
			this.panelDatabase.ResumeLayout(false);
			this.panelAuthentication.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// All four radio handlers only call Synchronize. Checking one button also unchecks its
		/// partner, so Synchronize can run twice for a single click, which is harmless because it
		/// only derives state from the current Checked values.
		/// </summary>
		private void radioButtonSQLServerAuthentication_CheckedChanged(object sender, System.EventArgs e)
		{
			Synchronize();
		}

		/// <summary>
		/// Keeps the controls in line with both radio groups. Only one of the new-name box and the
		/// database combo is visible at a time.
		/// </summary>
		private void Synchronize()
		{
			// Example: with SQL Server authentication checked this is false, so both text boxes
			// and both labels become enabled.
			bool bWindowsAuthentication = radioButtonWindowsAuthentication.Checked;
			
			// GetDialogDetails, the database drop-down and the Advanced dialog all take integrated
			// security from this Enabled flag, not from the radio button.
			textBoxUserName.Enabled = !bWindowsAuthentication;
			textBoxPassword.Enabled = !bWindowsAuthentication;
			labelUserName.Enabled = !bWindowsAuthentication;
			labelPassword.Enabled = !bWindowsAuthentication;

			// Create mode shows the new-name box, hides the combo and enables Advanced; upgrade
			// mode does the reverse.
			bool bMakeDatabase = radioButtonMakeDatabase.Checked;
			textBoxNewDatabaseName.Visible = bMakeDatabase;
			comboBoxDatabase.Visible = !bMakeDatabase;
			buttonDatabaseProperties.Enabled = bMakeDatabase;


			// Once the constructor calls this, the text replaces the designer's generic wording.
			if(radioButtonUpgradeDatabase.Checked == true)
				textBoxInformation.Text = "This executable will upgrade an existing database. Please choose the server" 
					+ " and database you would like to upgrade.";
			else
				textBoxInformation.Text = "This executable will create a new database. Please choose the server and" 
					+ " database you would like to create.";
		}

		private void radioButtonWindowsAuthentication_CheckedChanged(object sender, System.EventArgs e)
		{
			Synchronize();
		}

		private void comboBoxDatabase_DropDown(object sender, System.EventArgs e)
		{
		
			try
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				// The list is rebuilt on every drop-down, so a changed server or login takes
				// effect. If the query fails, the list stays empty and the error is shown.
				comboBoxDatabase.Items.Clear();

				string strServerName = comboBoxServer.Text;
				string strUserName = textBoxUserName.Text;
				string strPassword = textBoxPassword.Text;
				bool bIntegratedSecurity = !textBoxUserName.Enabled;
				// The query runs inside the DropDown event on the UI thread, so the wait cursor is
				// the only feedback while the server answers.
				string[] strDatabases = Utils.GetDatabases(strServerName, bIntegratedSecurity, strUserName, strPassword);
				foreach(string strDatabase in strDatabases)
				{
					comboBoxDatabase.Items.Add(strDatabase);
				}
			}
			catch (Exception exc)
			{
				PackageUtils.ShowMsg(exc);
			}
			finally
			{
				// Reset in finally so that a failed query does not leave the wait cursor showing.
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
		}

		/// <summary>
		/// The name comes from the new-name box in create mode and from the combo text in upgrade
		/// mode. The combo is editable, so a typed name is accepted as well as one picked from the
		/// list.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			string strDatabaseName;
			if(radioButtonMakeDatabase.Checked)
				strDatabaseName = textBoxNewDatabaseName.Text;
			else
				strDatabaseName = comboBoxDatabase.Text;
			// Nothing runs and no settings are stored until a name is given.
			if(strDatabaseName == string.Empty)
			{
				// Only an exactly empty string is refused here; any other text passes to the
				// confirmation.
				MessageBox.Show("Please enter a database name", PackageUtils.GetPackageName(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// Abort is only a starting value; both branches replace it with Yes or No.
			DialogResult qResult = DialogResult.Abort;
			if(radioButtonMakeDatabase.Checked)
			{
				// Button2 makes No the default, so pressing Enter at the prompt does not start the
				// job.
				qResult = System.Windows.Forms.MessageBox.Show(string.Format("You are about to install database '{0}'. Are you sure you want to continue?",
					strDatabaseName), PackageUtils.GetPackageName(), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
			}
			else
			{
				qResult = System.Windows.Forms.MessageBox.Show(string.Format("You are about to upgrade database '{0}'. Are you sure you want to continue?",
					strDatabaseName), PackageUtils.GetPackageName(), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
			}
			if(qResult == DialogResult.Yes)
			{
				// Settings are written back only after a Yes, so declining leaves the executor
				// unchanged.
				GetDialogDetails();
				// Stored separately because GetDialogDetails does not copy the database name.
				m_PackageExecutor.DatabaseName = strDatabaseName;
				// This is the value ShowDialog returns to the caller.
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// Writes nothing to the executor.
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void comboBoxServer_DropDown(object sender, System.EventArgs e)
		{
			try
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				// The network browse runs only while the list is empty. Once filled, later
				// drop-downs reuse it, and an empty or null result allows another try.
				if(comboBoxServer.Items.Count == 0)
				{
					// The result is null when the browse fails. Null and an empty array are both
					// ignored, which leaves the list empty for the next try.
					string[] aServers = Utils.GetAvailableServers();

					if((aServers != null) && (aServers.Length > 0))
					{
						foreach(string strServer in aServers)
						{
							comboBoxServer.Items.Add(strServer);
						}

						// try (local)
						int iLocal = comboBoxServer.FindStringExact("(local)");
						// Prefers the exact "(local)" entry when the browse returned one.
						if(iLocal >= 0)
							comboBoxServer.Text = (string)comboBoxServer.Items[iLocal];
					}
				}
			}
			catch (Exception exc)
			{
				PackageUtils.ShowMsg(exc);
			}
			finally
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
		}

		private void radioButtonUpgradeDatabase_CheckedChanged(object sender, System.EventArgs e)
		{
			Synchronize();	
		}

		private void radioButtonMakeDatabase_CheckedChanged(object sender, System.EventArgs e)
		{
			Synchronize();
		}

		private void buttonMoreInfo_Click(object sender, System.EventArgs e)
		{
			// Pushes the current entries to the executor so the about dialog shows what is typed
			// now.
			GetDialogDetails();
			// FormAbout gets the executor itself, and the using block disposes the dialog once it
			// closes.
			using(FormAbout qDialog = new FormAbout(m_PackageExecutor))
			{
				qDialog.ShowDialog();
			}		

		}

		/// <summary>
		/// Copies control state to the executor for buttonOK_Click, buttonMoreInfo_Click and
		/// buttonDatabaseProperties_Click. DatabaseName and DatabaseProperties are not written
		/// here.
		/// </summary>
		private void GetDialogDetails()
		{
			m_PackageExecutor.ServerName = comboBoxServer.Text;
			m_PackageExecutor.UserName = textBoxUserName.Text;
			m_PackageExecutor.Password = textBoxPassword.Text;
			m_PackageExecutor.IntegratedSecurity = !textBoxUserName.Enabled;
			m_PackageExecutor.MakeDatabase = radioButtonMakeDatabase.Checked;
			// Quiet is always cleared because the user is working through this dialog.
			m_PackageExecutor.Quiet = false;
		}

		/// <summary>
		/// Process ESC.
		/// </summary>
		/// <param name="keyData">The key to process.</param>
		/// <returns>True if ESC.</returns>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			// Returning true marks Escape as handled; other keys go to the base handling, which
			// includes Enter for the AcceptButton.
			if(keyData == Keys.Escape)
			{
				this.DialogResult = DialogResult.Cancel;
				this.Close();
				return true;
			}
			return base.ProcessDialogKey( keyData );
		}

		private void buttonDatabaseProperties_Click(object sender, System.EventArgs e)
		{
			// Must run before GetCollations below, which reads the server and login from the
			// executor, not from the controls.
			GetDialogDetails();
			// Edits a copy, so cancelling the Advanced dialog leaves the executor's properties as
			// they were.
			DatabaseProperties qDatabaseProperties = new DatabaseProperties(m_PackageExecutor.DatabaseProperties);

			try
			{
				// Reads the login from the controls, which GetDialogDetails has just copied, so at
				// this point it matches the executor.
				EnvironmentFolders qEnvFolders = new EnvironmentFolders(comboBoxServer.Text, !textBoxUserName.Enabled, textBoxUserName.Text, textBoxPassword.Text);
				// Each location on the copy is replaced by the result of ExpandFolder before the
				// dialog shows it.
				qDatabaseProperties.DatabaseLocation = qEnvFolders.ExpandFolder(qDatabaseProperties.DatabaseLocation);
				qDatabaseProperties.LogLocation = qEnvFolders.ExpandFolder(qDatabaseProperties.LogLocation);
				qDatabaseProperties.FilestreamLocation = qEnvFolders.ExpandFolder(qDatabaseProperties.FilestreamLocation);
			}
			catch (Exception exc)
			{
				PackageUtils.ShowMsg(exc);
				// If folder expansion fails, the Advanced dialog is not opened.
				return;
			}

			// The collation query runs before the dialog opens. GetCollations returns null on any
			// failure, so the dialog can receive a null list.
			using(FormDatabaseProperties qDialog = new FormDatabaseProperties(qDatabaseProperties, Utils.GetCollations(m_PackageExecutor.ServerName, m_PackageExecutor.IntegratedSecurity, m_PackageExecutor.UserName, m_PackageExecutor.Password)))
			{
				if(qDialog.ShowDialog() == DialogResult.OK)
				{
					// What is stored on OK holds the folders in their expanded form.
					m_PackageExecutor.DatabaseProperties = new DatabaseProperties(qDatabaseProperties);
				}
			}
		}

		/// <summary>
		/// Private static helpers for this form. GetAvailableServers goes through ODBC, and the
		/// other two methods use SqlClient against master.
		/// </summary>
		private class Utils
		{
			/// <summary>
			/// SQLBrowseConnect returns SQL_NEED_DATA when it needs more attributes, and that reply
			/// still carries the server list.
			/// </summary>
			private const int SQL_NEED_DATA = 99;
			/// <summary>
			/// Any return code from SQLBrowseConnect other than these two yields no list.
			/// </summary>
			private const int SQL_SUCCESS = 0;

			[System.Runtime.InteropServices.DllImport("odbc32.dll", SetLastError = true)]
			private static extern short SQLAllocConnect(int hEnv, ref int phdbc);
			[System.Runtime.InteropServices.DllImport("odbc32.dll", SetLastError = true)]
			private static extern short SQLAllocEnv(ref int phenv);
			[System.Runtime.InteropServices.DllImport("odbc32.dll", SetLastError = true)]
			private static extern short SQLBrowseConnect(int hdbc, string inConnectionString, short stringLength1, System.Text.StringBuilder outConnectionString, short stringLength2, ref short stringLength2hPtr);
			[System.Runtime.InteropServices.DllImport("odbc32.dll", SetLastError = true)]
			private static extern short SQLDisconnect(int hdbc);
			[System.Runtime.InteropServices.DllImport("odbc32.dll", SetLastError = true)]
			private static extern short SQLFreeEnv(int henv);
			[System.Runtime.InteropServices.DllImport("odbc32.dll", SetLastError = true)]
			private static extern short SQLFreeConnect(int hdbc);
			
			/// <summary>
			/// Returns null unless the browse reports success or need-data; otherwise returns the
			/// names split from the reply.
			/// </summary>
			public static string[] GetAvailableServers()
			{
				string[] aServers = null;
				short ret;
				int hEnv = 0;
				int hdbc = 0;
				SQLAllocEnv(ref hEnv);
				SQLAllocConnect(hEnv, ref hdbc);

				const string strConnection = @"DRIVER=SQL Server";

				System.Text.StringBuilder strTemp = new System.Text.StringBuilder(10000);
				short iResultStringLength = 0;
				// With only a driver given, the browse reply contains a "Server={a,b,c}" attribute
				// listing the servers it found.
				ret =  SQLBrowseConnect(hdbc, strConnection, (short)strConnection.Length, strTemp, (short)(strTemp.Capacity+1), ref iResultStringLength);

				if((ret == SQL_SUCCESS) || (ret == SQL_NEED_DATA))
				{
					string strResults = strTemp.ToString();
					// 8 is the length of "server={". Only the search is lower-cased, and the
					// substring is cut from the original text, so server names keep their case.
					int iSeekPos = strResults.ToLower().IndexOf(@"server={") + 8;
					int iEndPos = strResults.IndexOf('}', iSeekPos);
					strResults = strResults.Substring(iSeekPos, iEndPos - iSeekPos);
					aServers = strResults.Split(',');
				}
				// Handles are released in the reverse order of allocation.
				SQLDisconnect(hdbc);
				
				SQLFreeConnect(hdbc);
				SQLFreeEnv(hEnv);
				return aServers;
			}

			/// <summary>
			/// Connects to master and returns the database names sorted by name. A server with no
			/// rows yields an empty array, not null.
			/// </summary>
			public static string[] GetDatabases(string serverName, bool integratedSecurity, string userName, string password)
			{
				SqlConnectionStringBuilder qConnect = new SqlConnectionStringBuilder();
				qConnect.InitialCatalog = "master";
				qConnect.DataSource = serverName ?? string.Empty;
				if(integratedSecurity == false)
				{
					qConnect.UserID = userName ?? string.Empty;
					qConnect.Password = password ?? string.Empty;
				}
				else
					qConnect.IntegratedSecurity = true;
				// Pooling is off, so each listing opens its own connection and no pooled
				// connection with these credentials stays behind.
				qConnect.Pooling = false;
				string strConnect = qConnect.ConnectionString;

				// Given a connection string rather than an open connection, Fill opens the
				// connection and closes it again on its own.
				SqlDataAdapter sqlAdapter = new SqlDataAdapter("SELECT name FROM dbo.sysdatabases ORDER BY name", strConnect);
				DataTable dataTablePackages = new DataTable();
				// Errors from here are not caught in this method and reach the caller.
				sqlAdapter.Fill(dataTablePackages);

				int iRows = dataTablePackages.Rows.Count;
				string[] astrDatabases = new string[iRows];
				for(int i = 0; i < iRows; i++)
					astrDatabases[i] = (string)dataTablePackages.Rows[i]["name"];
				dataTablePackages.Dispose();
				sqlAdapter.Dispose();
				return astrDatabases;
			}

			/// <summary>
			/// Any failure yields null instead of an exception.
			/// </summary>
			public static string[] GetCollations(string serverName, bool integratedSecurity, string userName, string password)
			{
				// Stays null until the rows have been read, so a failure at any step returns null.
				string[] value = null;
				try
				{
					SqlConnectionStringBuilder qConnect = new SqlConnectionStringBuilder();
					qConnect.InitialCatalog = "master";
					qConnect.DataSource = serverName ?? string.Empty;
					if(integratedSecurity == false)
					{
						qConnect.UserID = userName ?? string.Empty;
						qConnect.Password = password ?? string.Empty;
					}
					else
						qConnect.IntegratedSecurity = true;
					qConnect.Pooling = false;
					string strConnect = qConnect.ConnectionString;

					// fn_helpcollations lists the collations the server supports, here sorted by
					// name.
					using(SqlDataAdapter sqlAdapter = new SqlDataAdapter(@"select name From ::fn_helpcollations() order by name", strConnect))
					{
						using(DataTable dataTablePackages = new DataTable())
						{
							sqlAdapter.Fill(dataTablePackages);

							int iRows = dataTablePackages.Rows.Count;
							value = new string[iRows];
							for(int i = 0; i < iRows; i++)
								value[i] = (string)dataTablePackages.Rows[i]["name"];
						}
					}
				}
				catch
				{
				}
				return value;
			}
		}
	}
}
