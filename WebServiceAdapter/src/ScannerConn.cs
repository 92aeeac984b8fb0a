using System;
using System.Windows.Forms;
using SydeVel.Interface;
using SydeVel.ScanEngine;

namespace WebServiceAdapter
{
    /// <summary>
    /// The WSDL adapter's settings dialog: the catalog and the WSDL address (an http URL or a
    /// WSDL file), kept as the custom property WSDLAddress. On OK it writes them into the
    /// adapter's ScanArgs; in set mode it opens on the values already there.
    /// </summary>
    public class ScannerConn : Form
    {
        public static readonly string WSDL_ADDRESS = "WSDLAddress";

        private IScannerArguments mScannerArgs;

        private TextBox tbMetadataSourceName = new TextBox();
        private TextBox tbMetadataCatalogName = new TextBox();
        private TextBox tbWSDLAddress = new TextBox();
        private ErrorProvider mErrorProvider = new ErrorProvider();

        /// <summary>
        /// Set by SetUserParams: the dialog opens on the settings already in ScanArgs.
        /// </summary>
        public bool UserParamsSetMode { get; set; }

        public ScannerConn(IScannerArguments argsWrapper)
        {
            mScannerArgs = argsWrapper;
            Text = "WSDL Adapter Settings";
            ClientSize = new System.Drawing.Size(560, 160);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;

            int top = 12;
            foreach (var row in new[] { Tuple.Create("Metadata Source", tbMetadataSourceName), Tuple.Create("Metadata Catalog", tbMetadataCatalogName), Tuple.Create("WSDL Address", tbWSDLAddress) })
            {
                Controls.Add(new Label() { Text = row.Item1, Left = 12, Top = top + 3, Width = 135 });
                row.Item2.SetBounds(150, top, 355, 22);
                Controls.Add(row.Item2);
                top += 34;
            }
            Button btnMetaBrowse = new Button() { Text = "...", Left = 510, Top = tbMetadataCatalogName.Top, Width = 35 };
            btnMetaBrowse.Click += bntMetaBrowse_Click;
            Button btnWSDLBrowse = new Button() { Text = "...", Left = 510, Top = tbWSDLAddress.Top, Width = 35 };
            btnWSDLBrowse.Click += btnWSDLBrowse_Click;
            Button btnOk = new Button() { Text = "OK", Left = 380, Top = 120, Width = 75 };
            Button btnCancel = new Button() { Text = "Cancel", Left = 470, Top = 120, Width = 75, DialogResult = DialogResult.Cancel };
            btnOk.Click += btnOk_Click;
            Controls.AddRange(new Control[] { btnMetaBrowse, btnWSDLBrowse, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ScannerArguments args = mScannerArgs.ScanArgs;
            tbMetadataSourceName.Text = args.DataSource;
            tbMetadataCatalogName.Text = args.Catalog;
            if (UserParamsSetMode)
                tbWSDLAddress.Text = args.CustomProperties[WSDL_ADDRESS];
        }

        private void bntMetaBrowse_Click(object sender, EventArgs e)
        {
            using (CatalogPicker catalogPicker = new CatalogPicker())
            {
                if (catalogPicker.ShowDialog(this) == DialogResult.OK)
                {
                    tbMetadataSourceName.Text = catalogPicker.DataSourceName;
                    tbMetadataCatalogName.Text = catalogPicker.CatalogName;
                }
            }
        }

        private void btnWSDLBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFile = new OpenFileDialog() { Filter = "WSDL (*.wsdl)|*.wsdl|All files (*.*)|*.*" })
            {
                if (openFile.ShowDialog(this) == DialogResult.OK)
                    tbWSDLAddress.Text = openFile.FileName;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            mErrorProvider.Clear();
            if (string.IsNullOrWhiteSpace(tbMetadataSourceName.Text))
            {
                mErrorProvider.SetError(tbMetadataSourceName, "Metadata Source can not be empty");
                return;
            }
            if (string.IsNullOrWhiteSpace(tbMetadataCatalogName.Text))
            {
                mErrorProvider.SetError(tbMetadataCatalogName, "Metadata Catalog can not be empty");
                return;
            }
            if (string.IsNullOrWhiteSpace(tbWSDLAddress.Text))
            {
                mErrorProvider.SetError(tbWSDLAddress, "WSDL Address can not be empty");
                return;
            }

            ScannerArguments args = mScannerArgs.ScanArgs;
            args.DataSource = tbMetadataSourceName.Text;
            args.Catalog = tbMetadataCatalogName.Text;
            args.CustomProperties[WSDL_ADDRESS] = tbWSDLAddress.Text.Trim();

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
