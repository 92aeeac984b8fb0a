using System;
using System.Windows.Forms;
using SydeVel.MetadataRepository;
using SydeVel.ScanEngine;
using SydeVel.Studio.Scanning;

namespace SydeVel.Studio.Dialogs
{
    /// <summary>
    /// Lists the adapters configured for a catalog; Launch (or a double-click on a row) opens the
    /// chosen adapter's settings and then the scan prompt, as the catalog settings' adapter grid
    /// does.
    /// </summary>
    public class CatalogsAdaptersLaunchDialog : Form
    {
        private SydeVel.MetaModel.Catalog _Catalog;

        public CatalogsAdaptersLaunchDialog(SydeVel.MetaModel.Catalog catalog)
        {
            InitializeComponent();
            _Catalog = catalog;
            Text = "Launch Adapter - " + _Catalog.MetadataSourceName + "." + _Catalog.Name;
        }

        private void CatalogsAdaptersLaunchDialog_Load(object sender, EventArgs e)
        {
            Scanners sc = new AdaptersScanningRepository().GetCatalogAdapters(_Catalog.ID);

            dataGridViewScanners.Rows.Clear();
            for (int rowIndex = 0; rowIndex < sc.Count; rowIndex++)
            {
                dataGridViewScanners.Rows.Add(sc[rowIndex].ScannerType, sc[rowIndex].Description, sc[rowIndex].Version, sc[rowIndex].EngineBuild);
                // The row keeps its Scanner so Launch needs no second lookup.
                dataGridViewScanners.Rows[rowIndex].Tag = sc[rowIndex];
            }
        }

        private void LaunchSelectedAdapter()
        {
            if (dataGridViewScanners.SelectedRows.Count == 0)
            {
                return;
            }

            ScanControl scanningControl = null;
            try
            {
                scanningControl = new ScanControl(_Catalog, (Scanner)dataGridViewScanners.SelectedRows[0].Tag);

                if (scanningControl.ScannerObject != null)
                {
                    // Adapter settings, then Scan Now / Save to Server / Cancel.
                    AdapterInvocation.InvokeAdapter(scanningControl, AdapterInvocationType.SetUserParams, this);
                }
            }
            catch (Exception ex)
            {
                string strMessage = ex.Message + "\r\nVerify that the scanner is properly registered!";
                MessageBox.Show(this, strMessage, "Unable to Load Scanner", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (scanningControl != null)
                {
                    scanningControl.Dispose();
                }
            }
        }

        private void dataGridViewScanners_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                LaunchSelectedAdapter();
            }
        }

        private void buttonLaunch_Click(object sender, EventArgs e)
        {
            LaunchSelectedAdapter();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private DevComponents.DotNetBar.LabelX labelXAdapters;
        private DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewScanners;
        private DataGridViewTextBoxColumn columnScannerType;
        private DataGridViewTextBoxColumn columnDescription;
        private DataGridViewTextBoxColumn columnVersion;
        private DataGridViewTextBoxColumn columnEngineBuild;
        private DevComponents.DotNetBar.ButtonX buttonLaunch;
        private DevComponents.DotNetBar.ButtonX buttonClose;

        private void InitializeComponent()
        {
            this.labelXAdapters = new DevComponents.DotNetBar.LabelX();
            this.dataGridViewScanners = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.columnScannerType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnEngineBuild = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonLaunch = new DevComponents.DotNetBar.ButtonX();
            this.buttonClose = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewScanners)).BeginInit();
            this.SuspendLayout();
            // 
            // labelXAdapters
            // 
            this.labelXAdapters.Location = new System.Drawing.Point(12, 9);
            this.labelXAdapters.Name = "labelXAdapters";
            this.labelXAdapters.Size = new System.Drawing.Size(560, 23);
            this.labelXAdapters.TabIndex = 0;
            this.labelXAdapters.Text = "Adapters configured for this Catalog. Select one and press Launch.";
            // 
            // dataGridViewScanners
            // 
            this.dataGridViewScanners.AllowUserToAddRows = false;
            this.dataGridViewScanners.AllowUserToDeleteRows = false;
            this.dataGridViewScanners.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewScanners.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnScannerType,
            this.columnDescription,
            this.columnVersion,
            this.columnEngineBuild});
            this.dataGridViewScanners.Location = new System.Drawing.Point(12, 38);
            this.dataGridViewScanners.MultiSelect = false;
            this.dataGridViewScanners.Name = "dataGridViewScanners";
            this.dataGridViewScanners.ReadOnly = true;
            this.dataGridViewScanners.RowHeadersVisible = false;
            this.dataGridViewScanners.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewScanners.Size = new System.Drawing.Size(560, 200);
            this.dataGridViewScanners.TabIndex = 1;
            this.dataGridViewScanners.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewScanners_CellDoubleClick);
            // 
            // columnScannerType
            // 
            this.columnScannerType.HeaderText = "Adapter";
            this.columnScannerType.Name = "columnScannerType";
            this.columnScannerType.ReadOnly = true;
            this.columnScannerType.Width = 150;
            // 
            // columnDescription
            // 
            this.columnDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnDescription.HeaderText = "Description";
            this.columnDescription.Name = "columnDescription";
            this.columnDescription.ReadOnly = true;
            // 
            // columnVersion
            // 
            this.columnVersion.HeaderText = "Version";
            this.columnVersion.Name = "columnVersion";
            this.columnVersion.ReadOnly = true;
            this.columnVersion.Width = 80;
            // 
            // columnEngineBuild
            // 
            this.columnEngineBuild.HeaderText = "Engine Build";
            this.columnEngineBuild.Name = "columnEngineBuild";
            this.columnEngineBuild.ReadOnly = true;
            this.columnEngineBuild.Width = 80;
            // 
            // buttonLaunch
            // 
            this.buttonLaunch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLaunch.Location = new System.Drawing.Point(406, 248);
            this.buttonLaunch.Name = "buttonLaunch";
            this.buttonLaunch.Size = new System.Drawing.Size(80, 25);
            this.buttonLaunch.TabIndex = 2;
            this.buttonLaunch.Text = "Launch";
            this.buttonLaunch.Click += new System.EventHandler(this.buttonLaunch_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(492, 248);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(80, 25);
            this.buttonClose.TabIndex = 3;
            this.buttonClose.Text = "Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // CatalogsAdaptersLaunchDialog
            // 
            this.AcceptButton = this.buttonLaunch;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(584, 285);
            this.Controls.Add(this.labelXAdapters);
            this.Controls.Add(this.dataGridViewScanners);
            this.Controls.Add(this.buttonLaunch);
            this.Controls.Add(this.buttonClose);
            this.MinimizeBox = false;
            this.Name = "CatalogsAdaptersLaunchDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Launch Adapter";
            this.Load += new System.EventHandler(this.CatalogsAdaptersLaunchDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewScanners)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
