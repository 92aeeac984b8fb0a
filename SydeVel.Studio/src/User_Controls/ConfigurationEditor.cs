/*
 * Shows the application's Configuration.Settings object in a property grid and lets the user edit
 * and save some of its values. Initialize must be called after construction. It registers display
 * settings keyed by property name, covering labels, read-only flags, descriptions and value
 * editors with their ranges. It then binds the grid to Configuration.Settings and adds Save and
 * Refresh buttons to the grid's toolbar. Both buttons run button_Click, which writes, reloads and
 * rebinds the settings. ProvideUITypeEditor supplies pop-up editors for two path properties that
 * get no ValueEditor in Initialize.
 */
namespace SydeVel.Studio.User_Controls {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using DevComponents.DotNetBar;
	using DevComponents.DotNetBar.Design;
	using SydeVel.API;
	using SydeVel.ApplicationFramework;
	using SydeVel.MetaModel;

	public class ConfigurationEditor : System.Windows.Forms.UserControl {

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Each PropertySettings entry below names a property of the bound settings object, so the
		/// names must match that object's members for labels and editors to apply.
		/// </summary>
		private DevComponents.DotNetBar.AdvPropertyGrid advPropertyGrid_Configuration;

		public ConfigurationEditor() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Returns true whenever it runs to the end. The grid is bound only after all settings are
		/// registered, so they are in place when the grid first lists the properties.
		/// </summary>
		public bool Initialize() {
			DevComponents.DotNetBar.PropertySettings p = new DevComponents.DotNetBar.PropertySettings("ConnectionStatus");
			p.DisplayName = "Connection Status";
			p.ReadOnly = true;

			// The status colour is chosen once here: green when the current connection is OK, red
			// otherwise. Save and Refresh rebind the object but leave this style as it was set.
			if (ConfigurationRunningValues.CurrentConnectionOk) {
				DevComponents.DotNetBar.ElementStyle eConnectionStatus = new ElementStyle();
				eConnectionStatus.TextColor = System.Drawing.Color.Green;
				p.Style = eConnectionStatus;
			} else {
				DevComponents.DotNetBar.ElementStyle eConnectionStatus = new ElementStyle();
				eConnectionStatus.TextColor = System.Drawing.Color.Red;
				p.Style = eConnectionStatus;
			}

			this.advPropertyGrid_Configuration.PropertySettings.Add(p);

			// Identity, licensing and installation entries from here through Version are
			// read-only, so they can be viewed but not typed over.
			p = new DevComponents.DotNetBar.PropertySettings("DatabaseName");
			p.DisplayName = "Repository Database Name";
			p.ReadOnly = true;
			this.advPropertyGrid_Configuration.PropertySettings.Add(p);

			p = new DevComponents.DotNetBar.PropertySettings("ServerName");
			p.DisplayName = "Repository Server Name";
			p.ReadOnly = true;
			this.advPropertyGrid_Configuration.PropertySettings.Add(p);

			p = new DevComponents.DotNetBar.PropertySettings("UserName");
			p.DisplayName = "Repository Login Id";
			p.ReadOnly = true;
			this.advPropertyGrid_Configuration.PropertySettings.Add(p);

			p = new DevComponents.DotNetBar.PropertySettings("Provider");
			p.DisplayName = "Repository Provider";
			p.ReadOnly = true;
			this.advPropertyGrid_Configuration.PropertySettings.Add(p);

			p = new DevComponents.DotNetBar.PropertySettings("InstallPath");
			p.DisplayName = "Installation Folder";
			p.ReadOnly = true;
			this.advPropertyGrid_Configuration.PropertySettings.Add(p);

			// No DisplayName is set, so the grid shows the raw property name with this description
			// in the help panel.
			p = new DevComponents.DotNetBar.PropertySettings("LogRetentionDays");
			p.ValueEditor = new DevComponents.DotNetBar.PropertyIntegerEditor(true);
			p.Description = "Number of Days to retain Error Logs";
			this.advPropertyGrid_Configuration.PropertySettings.Add(p);

			p = new DevComponents.DotNetBar.PropertySettings("DateInstalled");
			p.DisplayName = "Installation Date";
			p.ReadOnly = true;
			this.advPropertyGrid_Configuration.PropertySettings.Add(p);

			p = new DevComponents.DotNetBar.PropertySettings("ExpirationTime");
			p.DisplayName = "Expiration Time";
			p.ReadOnly = true;
			this.advPropertyGrid_Configuration.PropertySettings.Add(p);

			p = new DevComponents.DotNetBar.PropertySettings("NumProcessors");
			p.DisplayName = "Number of Processors";
			p.ReadOnly = true;
			this.advPropertyGrid_Configuration.PropertySettings.Add(p);

			p = new DevComponents.DotNetBar.PropertySettings("PortalUsers");
			p.DisplayName = "Concurrent Portal Users";
			p.ReadOnly = true;
			this.advPropertyGrid_Configuration.PropertySettings.Add(p);

			p = new DevComponents.DotNetBar.PropertySettings("ProductKey");
			p.DisplayName = "Product Key";
			p.ReadOnly = true;
			this.advPropertyGrid_Configuration.PropertySettings.Add(p);

			p = new DevComponents.DotNetBar.PropertySettings("RegistrationCode");
			p.DisplayName = "Registration Code";
			p.ReadOnly = true;
			this.advPropertyGrid_Configuration.PropertySettings.Add(p);

			p = new DevComponents.DotNetBar.PropertySettings("Version");
			p.DisplayName = "Product Version";
			p.ReadOnly = true;
			this.advPropertyGrid_Configuration.PropertySettings.Add(p);

			p = new DevComponents.DotNetBar.PropertySettings("DebugLogPath");
			p.DisplayName = "Debug Log Path";
			// DebugLogPath gets no ValueEditor. Its text-markup editor comes from
			// advPropertyGrid_Configuration_ProvideUITypeEditor when the grid asks for one.
			this.advPropertyGrid_Configuration.ProvideUITypeEditor += new ProvideUITypeEditorEventHandler(advPropertyGrid_Configuration_ProvideUITypeEditor);
			this.advPropertyGrid_Configuration.PropertySettings.Add(p);

			p = new DevComponents.DotNetBar.PropertySettings("ErrorLogPath");
			p.DisplayName = "Error Log Path";
			// ErrorLogPath uses a ValueEditor from this program's UITypeEditors namespace instead
			// of the event.
			p.ValueEditor = new SydeVel.Studio.User_Controls.UITypeEditors.PropertyGridExtendedTextEditor();
			this.advPropertyGrid_Configuration.PropertySettings.Add(p);

			// LogPathRoot likewise gets its folder-browse editor from the ProvideUITypeEditor
			// handler.
			p = new DevComponents.DotNetBar.PropertySettings("LogPathRoot");
			p.DisplayName = "Log Path Root";
			this.advPropertyGrid_Configuration.PropertySettings.Add(p);

			p = new DevComponents.DotNetBar.PropertySettings("PortalUrl");
			p.DisplayName = "Portla URL";
			this.advPropertyGrid_Configuration.PropertySettings.Add(p);

			p = new DevComponents.DotNetBar.PropertySettings("CompanyName");
			p.DisplayName = "Company Name";
			this.advPropertyGrid_Configuration.PropertySettings.Add(p);

			p = new DevComponents.DotNetBar.PropertySettings("PostalCode");
			p.DisplayName = "Postal/Zip";
			this.advPropertyGrid_Configuration.PropertySettings.Add(p);

			p = new DevComponents.DotNetBar.PropertySettings("ConnectionString");
			// Hidden from the grid, though it stays on the bound object and is still written by
			// SaveConfig.
			p.Visible = false;
			this.advPropertyGrid_Configuration.PropertySettings.Add(p);

			p = new DevComponents.DotNetBar.PropertySettings("ENGINE_QUERY_TIMEOUT");
			p.DisplayName = "Engine Query Default Timeout";
			p.Description = "Engine Query Default Timeout in milliseconds";
			// Range 0 to Int16.MaxValue (32767). Since the description gives milliseconds, the
			// longest timeout enterable here is about 32.8 seconds.
			p.ValueEditor = new DevComponents.DotNetBar.PropertyIntegerEditor(0, Int16.MaxValue);
			this.advPropertyGrid_Configuration.PropertySettings.Add(p);

			p = new DevComponents.DotNetBar.PropertySettings("PROPERTY_STORAGE_CHUNKSIZE");
			p.DisplayName = "Property Storage ChunkSize";
			p.Description = "Determines the chunk size for storing long text properties";
			// Capped at 8000, the upper bound of this integer editor.
			p.ValueEditor = new DevComponents.DotNetBar.PropertyIntegerEditor(0, 8000);
			this.advPropertyGrid_Configuration.PropertySettings.Add(p);

			p = new DevComponents.DotNetBar.PropertySettings("ReposDocUrlString");
			p.DisplayName = "Document URL String";
			this.advPropertyGrid_Configuration.PropertySettings.Add(p);

			p = new DevComponents.DotNetBar.PropertySettings("ReposIndexString");
			p.DisplayName = "Repository Index String";
			this.advPropertyGrid_Configuration.PropertySettings.Add(p);

			p = new DevComponents.DotNetBar.PropertySettings("REPOSITORY_TRANSACTION_COMMIT_BATCH_SIZE");
			p.DisplayName = "Transaction Commit Batch Size";
			p.Description = "Transactions Batch Size limiter";
			// Accepts 0 to 20000.
			p.ValueEditor = new DevComponents.DotNetBar.PropertyIntegerEditor(0, 20000);
			this.advPropertyGrid_Configuration.PropertySettings.Add(p);

			p = new DevComponents.DotNetBar.PropertySettings("SnapShotAgeOff");
			p.DisplayName = "Snapshot Age Off Days";
			p.Description = "Number of days for automatic Snapshot Age off";
			// Accepts 0 to 32767 days.
			p.ValueEditor = new DevComponents.DotNetBar.PropertyIntegerEditor(0, Int16.MaxValue);
			this.advPropertyGrid_Configuration.PropertySettings.Add(p);

			p = new DevComponents.DotNetBar.PropertySettings("SnapshotBatchSize");
			p.DisplayName = "Snapshot Batch Size";
			p.Description = "Snapshot generation batch size";
			// Slider from 1000 to 32767; the first two arguments are its bounds.
			p.ValueEditor = new DevComponents.DotNetBar.PropertySliderEditor(1000, 32767, true, 50);
			this.advPropertyGrid_Configuration.PropertySettings.Add(p);

			// Set after all PropertySettings are added so the grid builds its rows with them
			// applied.
			advPropertyGrid_Configuration.SelectedObject = Configuration.Settings;
			this.advPropertyGrid_Configuration.HelpType = ePropertyGridHelpType.Panel;

			ButtonItem btn = new ButtonItem("Save", "Save Configuration");
			btn.Image = SydeVel.Studio.Properties.ControlResources.SaveAll;
			btn.ButtonStyle = eButtonStyle.ImageAndText;
			btn.Click += new System.EventHandler(this.button_Click);
			this.advPropertyGrid_Configuration.Toolbar.Items.Add(btn);
			// Recalculating after each add makes the toolbar lay out the newly inserted button.
			this.advPropertyGrid_Configuration.Toolbar.RecalcLayout();

			ButtonItem btnRefresh = new ButtonItem("Refresh", "Refresh");
			btnRefresh.Image = SydeVel.Studio.Properties.ControlResources.refresh;
			btnRefresh.ButtonStyle = eButtonStyle.ImageAndText;
			btnRefresh.Click += new System.EventHandler(this.button_Click);
			this.advPropertyGrid_Configuration.Toolbar.Items.Add(btnRefresh);
			this.advPropertyGrid_Configuration.Toolbar.RecalcLayout();

			return(true);
		}

		/// <summary>
		/// Save and Refresh share this handler. Both write the current values, reload the
		/// configuration and rebind the grid so it shows the reloaded values.
		/// </summary>
		private void button_Click(object sender, System.EventArgs e) {
			// Saving comes first; in the reverse order, the reload would run before the grid's
			// edits were written.
			Configuration.SaveConfig();
			Configuration.LoadConfig();
			// Clearing the selection first makes the grid rebuild its rows even when LoadConfig
			// leaves the same instance in Configuration.Settings.
			this.advPropertyGrid_Configuration.SelectedObject = null;
			this.advPropertyGrid_Configuration.SelectedObject = Configuration.Settings;
		}

		private void advPropertyGrid_Configuration_ProvideUITypeEditor(object sender, DevComponents.DotNetBar.ProvideUITypeEditorEventArgs e) {
			// Names are matched exactly and case-sensitively. For any other property
			// EditorSpecified stays unset, so the grid uses its default editor.
			if (e.PropertyName == @"DebugLogPath") {
				e.UITypeEditor = new DevComponents.DotNetBar.Design.TextMarkupUIEditor();
				e.EditorSpecified = true;
			}
			if (e.PropertyName == @"LogPathRoot") {
				e.UITypeEditor = new System.Windows.Forms.Design.FolderNameEditor();
				e.EditorSpecified = true;
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.advPropertyGrid_Configuration = new DevComponents.DotNetBar.AdvPropertyGrid();
            ((System.ComponentModel.ISupportInitialize)(this.advPropertyGrid_Configuration)).BeginInit();
            this.SuspendLayout();
            // 
            // advPropertyGrid_Configuration
            // 
            this.advPropertyGrid_Configuration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advPropertyGrid_Configuration.GridLinesColor = System.Drawing.Color.WhiteSmoke;
            this.advPropertyGrid_Configuration.Location = new System.Drawing.Point(0, 0);
            this.advPropertyGrid_Configuration.Name = "advPropertyGrid_Configuration";
            this.advPropertyGrid_Configuration.Size = new System.Drawing.Size(405, 397);
            this.advPropertyGrid_Configuration.TabIndex = 0;
            this.advPropertyGrid_Configuration.Text = "advPropertyGrid1";
            this.advPropertyGrid_Configuration.ProvideUITypeEditor += new DevComponents.DotNetBar.ProvideUITypeEditorEventHandler(this.advPropertyGrid_Configuration_ProvideUITypeEditor);
            // 
            // ConfigurationEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.advPropertyGrid_Configuration);
            this.Name = "ConfigurationEditor";
            this.Size = new System.Drawing.Size(405, 397);
            ((System.ComponentModel.ISupportInitialize)(this.advPropertyGrid_Configuration)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
		
	}
}
