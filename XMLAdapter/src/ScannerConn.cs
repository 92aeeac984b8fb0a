using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SydeVel.Interface;
using SydeVel.ScanEngine;

namespace XMLAdapter
{
    /// <summary>
    /// The XML adapter's settings dialog: the catalog, the folders to parse (PathArray) and
    /// Recursive, where element text goes, the attributes that name objects, and the batch size
    /// (the custom properties CustomArguments reads). On OK it writes them into the adapter's
    /// ScanArgs; in set mode it opens on the values already there.
    /// </summary>
    public class ScannerConn : Form
    {
        private IScannerArguments mScannerArgs;

        private TextBox tbMetadataSourceName = new TextBox();
        private TextBox tbMetadataCatalogName = new TextBox();
        private TextBox tbFolders = new TextBox();
        private CheckBox cbRecursive = new CheckBox() { Text = "Include sub-folders" };
        private CheckBox cbTextToParentObject = new CheckBox() { Text = "Element text belongs to its element" };
        private CheckBox cbTextToDescription = new CheckBox() { Text = "Text to Description" };
        private CheckBox cbTextToComments = new CheckBox() { Text = "Text to Comments" };
        private CheckBox cbTextToBody = new CheckBox() { Text = "Text to Body" };
        private CheckBox cbTextToProperty = new CheckBox() { Text = "Text as a Property" };
        private CheckBox cbObjectNameFromValue = new CheckBox() { Text = "Name objects from attributes:" };
        private TextBox tbObjectName = new TextBox() { Text = "name" };
        private CheckBox cbUseBatches = new CheckBox() { Text = "Batch size:", Checked = true };
        private NumericUpDown nudBatchSize = new NumericUpDown() { Minimum = 1, Maximum = 1000000, Value = 1000 };
        private ErrorProvider mErrorProvider = new ErrorProvider();

        /// <summary>
        /// Set by SetUserParams: the dialog opens on the settings already in ScanArgs.
        /// </summary>
        public bool UserParamsSetMode { get; set; }

        public ScannerConn(IScannerArguments argsWrapper)
        {
            mScannerArgs = argsWrapper;
            Text = "XML Adapter Settings";
            ClientSize = new System.Drawing.Size(560, 390);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;

            int top = 12;
            AddRow("Metadata Source", tbMetadataSourceName, ref top);
            AddRow("Metadata Catalog", tbMetadataCatalogName, ref top);
            Button btnMetaBrowse = new Button() { Text = "...", Left = 510, Top = tbMetadataCatalogName.Top, Width = 35 };
            btnMetaBrowse.Click += bntMetaBrowse_Click;
            Controls.Add(btnMetaBrowse);
            AddRow("Folders", tbFolders, ref top);
            cbRecursive.SetBounds(150, top, 300, 24);
            Controls.Add(cbRecursive);
            top += 34;
            GroupBox gbText = new GroupBox() { Text = "Element text", Left = 12, Top = top, Width = 533, Height = 110 };
            cbTextToParentObject.SetBounds(12, 20, 500, 24);
            cbTextToDescription.SetBounds(12, 48, 250, 24);
            cbTextToComments.SetBounds(270, 48, 250, 24);
            cbTextToBody.SetBounds(12, 76, 250, 24);
            cbTextToProperty.SetBounds(270, 76, 250, 24);
            gbText.Controls.AddRange(new Control[] { cbTextToParentObject, cbTextToDescription, cbTextToComments, cbTextToBody, cbTextToProperty });
            Controls.Add(gbText);
            top += 120;
            cbObjectNameFromValue.SetBounds(12, top, 230, 24);
            tbObjectName.SetBounds(250, top, 295, 22);
            Controls.Add(cbObjectNameFromValue);
            Controls.Add(tbObjectName);
            top += 34;
            cbUseBatches.SetBounds(12, top, 230, 24);
            nudBatchSize.SetBounds(250, top, 120, 22);
            Controls.Add(cbUseBatches);
            Controls.Add(nudBatchSize);
            Button btnOk = new Button() { Text = "OK", Left = 380, Top = 350, Width = 75 };
            Button btnCancel = new Button() { Text = "Cancel", Left = 470, Top = 350, Width = 75, DialogResult = DialogResult.Cancel };
            btnOk.Click += btnOk_Click;
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        private void AddRow(string label, TextBox textBox, ref int top)
        {
            Controls.Add(new Label() { Text = label, Left = 12, Top = top + 3, Width = 135 });
            textBox.SetBounds(150, top, 355, 22);
            Controls.Add(textBox);
            top += 34;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ScannerArguments args = mScannerArgs.ScanArgs;
            tbMetadataSourceName.Text = args.DataSource;
            tbMetadataCatalogName.Text = args.Catalog;
            if (!UserParamsSetMode)
                return;
            tbFolders.Text = args.PathArray == null ? "" : string.Join(",", args.PathArray);
            cbRecursive.Checked = args.Recursive;
            cbTextToParentObject.Checked = args.CustomProperties["TextToParentObject"] == "True";
            cbTextToDescription.Checked = args.CustomProperties["TextToDescription"] == "True";
            cbTextToComments.Checked = args.CustomProperties["TextToComments"] == "True";
            cbTextToBody.Checked = args.CustomProperties["TextToBody"] == "True";
            cbTextToProperty.Checked = args.CustomProperties["TextToProperty"] == "True";
            cbObjectNameFromValue.Checked = args.CustomProperties["ObjectNameFromValueFlag"] == "True";
            tbObjectName.Text = args.CustomProperties["ObjectName"] ?? tbObjectName.Text;
            cbUseBatches.Checked = args.CustomProperties["UseBatches"] != "False";
            int batchSize;
            if (int.TryParse(args.CustomProperties["BatchSize"], out batchSize) && batchSize > 0)
                nudBatchSize.Value = batchSize;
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

        private void btnOk_Click(object sender, EventArgs e)
        {
            List<string> folders = new List<string>();
            foreach (string folder in tbFolders.Text.Split(','))
            {
                if (!string.IsNullOrWhiteSpace(folder))
                    folders.Add(folder.Trim());
            }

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
            if (folders.Count == 0)
            {
                mErrorProvider.SetError(tbFolders, "Folders must not be empty");
                return;
            }
            foreach (string folder in folders)
            {
                if (!Directory.Exists(folder))
                {
                    mErrorProvider.SetError(tbFolders, string.Format("Path is invalid \"{0}\"", folder));
                    return;
                }
            }
            // CustomArguments reads ObjectName without a null check, and an empty custom property
            // does not survive the "key|value;" transport, so it must not be blank.
            if (string.IsNullOrWhiteSpace(tbObjectName.Text))
            {
                mErrorProvider.SetError(tbObjectName, "Attribute names can not be empty");
                return;
            }

            ScannerArguments args = mScannerArgs.ScanArgs;
            args.DataSource = tbMetadataSourceName.Text;
            args.Catalog = tbMetadataCatalogName.Text;
            args.PathArray = folders.ToArray();
            args.Recursive = cbRecursive.Checked;
            args.CustomProperties["TextToParentObject"] = cbTextToParentObject.Checked.ToString();
            args.CustomProperties["TextToDescription"] = cbTextToDescription.Checked.ToString();
            args.CustomProperties["TextToComments"] = cbTextToComments.Checked.ToString();
            args.CustomProperties["TextToBody"] = cbTextToBody.Checked.ToString();
            args.CustomProperties["TextToProperty"] = cbTextToProperty.Checked.ToString();
            args.CustomProperties["ObjectNameFromValueFlag"] = cbObjectNameFromValue.Checked.ToString();
            args.CustomProperties["ObjectName"] = tbObjectName.Text;
            args.CustomProperties["UseBatches"] = cbUseBatches.Checked.ToString();
            args.CustomProperties["BatchSize"] = nudBatchSize.Value.ToString();

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
