using System;
using System.ComponentModel;
using System.Windows.Forms;
using SydeVel.API;
using SydeVel.MetadataRepository;
using SydeVel.ScanEngine;
using SydeVel.Studio.Scanning;

namespace SydeVel.Studio.Wizards
{
    /// <summary>
    /// Picks one of the adapters registered on this machine for the catalog that Args names,
    /// then runs the adapter's settings dialog and the scan prompt (Scan Now / Save to Server /
    /// Cancel) through a ScanControl, as the catalog settings' quick launch does.
    /// </summary>
    public class FormScanningWizard : Form
    {
        /// <summary>
        /// Import brings metadata into the existing catalog that Args names.
        /// </summary>
        public enum LaunchMode
        {
            Import
        }

        private ScannerArguments _Args = new ScannerArguments();

        /// <summary>
        /// The target of the scan: Catalog and DataSource name the catalog and its metadata
        /// source. Set before ShowDialog.
        /// </summary>
        public ScannerArguments Args
        {
            get { return _Args; }
            set { _Args = value; }
        }

        public LaunchMode WizardLaunchMode { get; set; }

        public FormScanningWizard()
        {
            InitializeComponent();
        }

        private void FormScanningWizard_Load(object sender, EventArgs e)
        {
            if (WizardLaunchMode == LaunchMode.Import)
            {
                Text = "Import Metadata - " + Args.DataSource + "." + Args.Catalog;
                labelXTarget.Text = "Metadata Source: " + Args.DataSource + "\r\nCatalog: " + Args.Catalog;
            }

            // The adapters registered for scanning on this machine.
            Scanners sc = new AdaptersScanningRepository().GetAdapters();
            comboBoxExAdapters.Items.Clear();
            for (int i = 0; i < sc.Count; i++)
            {
                comboBoxExAdapters.Items.Add(sc[i]);
            }
            if (comboBoxExAdapters.Items.Count > 0)
            {
                comboBoxExAdapters.SelectedIndex = 0;
            }
        }

        private void comboBoxExAdapters_SelectedIndexChanged(object sender, EventArgs e)
        {
            Scanner scanner = comboBoxExAdapters.SelectedItem as Scanner;
            labelXAdapterDescription.Text = scanner == null ? string.Empty : scanner.Description + " (" + scanner.Version + ")";
        }

        private void wizard1_FinishButtonClick(object sender, CancelEventArgs e)
        {
            Scanner scanner = comboBoxExAdapters.SelectedItem as Scanner;
            if (scanner == null)
            {
                MessageBox.Show(this, "Select the adapter that reads this metadata. No adapter is listed when none is registered on this computer.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                wizard1.SelectedPage = wizardPageAdapter;
                e.Cancel = true;
                return;
            }

            ScanControl scanningControl = null;
            try
            {
                SydeVel.MetaModel.Catalog catalog = new Repository().GetMetadataCatalog(Args.DataSource, Args.Catalog);
                scanningControl = new ScanControl(catalog, scanner);

                if (scanningControl.ScannerObject != null)
                {
                    // Adapter settings, then Scan Now / Save to Server / Cancel.
                    if (AdapterInvocation.InvokeAdapter(scanningControl, AdapterInvocationType.SetUserParams, this))
                    {
                        DialogResult = DialogResult.OK;
                        Close();
                    }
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

        private void wizard1_CancelButtonClick(object sender, CancelEventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private DevComponents.DotNetBar.Wizard wizard1;
        private DevComponents.DotNetBar.WizardPage wizardPageWelcome;
        private DevComponents.DotNetBar.WizardPage wizardPageAdapter;
        private System.Windows.Forms.Label labelWelcomeTitle;
        private System.Windows.Forms.Label labelWelcomeText;
        private DevComponents.DotNetBar.LabelX labelXTarget;
        private DevComponents.DotNetBar.LabelX labelXAdapter;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExAdapters;
        private DevComponents.DotNetBar.LabelX labelXAdapterDescription;

        private void InitializeComponent()
        {
            this.wizard1 = new DevComponents.DotNetBar.Wizard();
            this.wizardPageWelcome = new DevComponents.DotNetBar.WizardPage();
            this.labelWelcomeTitle = new System.Windows.Forms.Label();
            this.labelWelcomeText = new System.Windows.Forms.Label();
            this.wizardPageAdapter = new DevComponents.DotNetBar.WizardPage();
            this.labelXTarget = new DevComponents.DotNetBar.LabelX();
            this.labelXAdapter = new DevComponents.DotNetBar.LabelX();
            this.comboBoxExAdapters = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelXAdapterDescription = new DevComponents.DotNetBar.LabelX();
            this.wizard1.SuspendLayout();
            this.wizardPageWelcome.SuspendLayout();
            this.wizardPageAdapter.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizard1
            // 
            this.wizard1.CancelButtonText = "Cancel";
            this.wizard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizard1.FinishButtonText = "Finish";
            this.wizard1.Location = new System.Drawing.Point(0, 0);
            this.wizard1.Name = "wizard1";
            this.wizard1.Size = new System.Drawing.Size(534, 360);
            this.wizard1.TabIndex = 0;
            this.wizard1.WizardPages.AddRange(new DevComponents.DotNetBar.WizardPage[] {
            this.wizardPageWelcome,
            this.wizardPageAdapter});
            this.wizard1.FinishButtonClick += new System.ComponentModel.CancelEventHandler(this.wizard1_FinishButtonClick);
            this.wizard1.CancelButtonClick += new System.ComponentModel.CancelEventHandler(this.wizard1_CancelButtonClick);
            // 
            // wizardPageWelcome
            // 
            this.wizardPageWelcome.Controls.Add(this.labelWelcomeTitle);
            this.wizardPageWelcome.Controls.Add(this.labelWelcomeText);
            this.wizardPageWelcome.InteriorPage = false;
            this.wizardPageWelcome.Name = "wizardPageWelcome";
            this.wizardPageWelcome.Size = new System.Drawing.Size(534, 314);
            this.wizardPageWelcome.TabIndex = 0;
            // 
            // labelWelcomeTitle
            // 
            this.labelWelcomeTitle.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.labelWelcomeTitle.Location = new System.Drawing.Point(20, 20);
            this.labelWelcomeTitle.Name = "labelWelcomeTitle";
            this.labelWelcomeTitle.Size = new System.Drawing.Size(490, 30);
            this.labelWelcomeTitle.TabIndex = 0;
            this.labelWelcomeTitle.Text = "Metadata Scanning Wizard";
            // 
            // labelWelcomeText
            // 
            this.labelWelcomeText.Location = new System.Drawing.Point(20, 64);
            this.labelWelcomeText.Name = "labelWelcomeText";
            this.labelWelcomeText.Size = new System.Drawing.Size(490, 80);
            this.labelWelcomeText.TabIndex = 1;
            this.labelWelcomeText.Text = "This wizard reads metadata into a Catalog with one of the adapters registered on this computer. On the next page pick the adapter; Finish opens the adapter's settings and then lets you scan now or save the configuration to the repository.";
            // 
            // wizardPageAdapter
            // 
            this.wizardPageAdapter.Controls.Add(this.labelXTarget);
            this.wizardPageAdapter.Controls.Add(this.labelXAdapter);
            this.wizardPageAdapter.Controls.Add(this.comboBoxExAdapters);
            this.wizardPageAdapter.Controls.Add(this.labelXAdapterDescription);
            this.wizardPageAdapter.Name = "wizardPageAdapter";
            this.wizardPageAdapter.PageDescription = "Pick the adapter that reads the metadata, then press Finish.";
            this.wizardPageAdapter.PageTitle = "Select Adapter";
            this.wizardPageAdapter.Size = new System.Drawing.Size(534, 254);
            this.wizardPageAdapter.TabIndex = 1;
            // 
            // labelXTarget
            // 
            this.labelXTarget.Location = new System.Drawing.Point(12, 12);
            this.labelXTarget.Name = "labelXTarget";
            this.labelXTarget.Size = new System.Drawing.Size(500, 40);
            this.labelXTarget.TabIndex = 0;
            // 
            // labelXAdapter
            // 
            this.labelXAdapter.Location = new System.Drawing.Point(12, 64);
            this.labelXAdapter.Name = "labelXAdapter";
            this.labelXAdapter.Size = new System.Drawing.Size(80, 23);
            this.labelXAdapter.TabIndex = 1;
            this.labelXAdapter.Text = "Adapter:";
            // 
            // comboBoxExAdapters
            // 
            this.comboBoxExAdapters.DisplayMember = "ScannerType";
            this.comboBoxExAdapters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExAdapters.Location = new System.Drawing.Point(98, 64);
            this.comboBoxExAdapters.Name = "comboBoxExAdapters";
            this.comboBoxExAdapters.Size = new System.Drawing.Size(300, 21);
            this.comboBoxExAdapters.TabIndex = 2;
            this.comboBoxExAdapters.SelectedIndexChanged += new System.EventHandler(this.comboBoxExAdapters_SelectedIndexChanged);
            // 
            // labelXAdapterDescription
            // 
            this.labelXAdapterDescription.Location = new System.Drawing.Point(98, 92);
            this.labelXAdapterDescription.Name = "labelXAdapterDescription";
            this.labelXAdapterDescription.Size = new System.Drawing.Size(414, 40);
            this.labelXAdapterDescription.TabIndex = 3;
            // 
            // FormScanningWizard
            // 
            this.ClientSize = new System.Drawing.Size(534, 360);
            this.Controls.Add(this.wizard1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormScanningWizard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Metadata Scanning Wizard";
            this.Load += new System.EventHandler(this.FormScanningWizard_Load);
            this.wizard1.ResumeLayout(false);
            this.wizardPageWelcome.ResumeLayout(false);
            this.wizardPageAdapter.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
