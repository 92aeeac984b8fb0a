using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SydeVel.Interface;
using SydeVel.ScanEngine;

namespace FileAdapter
{
    /// <summary>
    /// The File adapter's settings dialog: the catalog to scan into, the system of record, the
    /// folders and file extensions (each kept as one comma-separated custom property), Recursive,
    /// and which file times to map. On OK it writes them into the adapter's ScanArgs, which
    /// FileProcessor hands back through FillUserParams.
    /// </summary>
    public class ScannerConn : Form
    {
        public static readonly string SYSTEM_OF_RECORD = "SystemOfRecord";
        public static readonly string DIRECTORIES = "Directories";
        public static readonly string FILE_EXTENSIONS = "FileExtensions";
        public static readonly string MAPFILELOCALTIMES = "MapFileLocalTimes";
        public static readonly string MAPFILEUTCTIMES = "MapFileUTCTimes";
        public static readonly string MAPFILEBOTHTIMES = "MapFileBothTimes";

        private IScannerArguments mScannerArgs;

        private TextBox tbMetadataSourceName = new TextBox();
        private TextBox tbMetadataCatalogName = new TextBox();
        private TextBox tbSystemOfRecord = new TextBox();
        private TextBox tbDirectories = new TextBox();
        private TextBox tbFileExtensions = new TextBox();
        private CheckBox cbRecursive = new CheckBox() { Text = "Include sub-directories" };
        private RadioButton rbNoTimes = new RadioButton() { Text = "None", Checked = true };
        private RadioButton rbLocalTimes = new RadioButton() { Text = "Local" };
        private RadioButton rbUTCTimes = new RadioButton() { Text = "UTC" };
        private RadioButton rbBothTimes = new RadioButton() { Text = "Both" };
        private ErrorProvider mErrorProvider = new ErrorProvider();

        public ScannerConn(IScannerArguments argsWrapper)
        {
            mScannerArgs = argsWrapper;
            Text = "File Adapter Settings";
            ClientSize = new System.Drawing.Size(560, 330);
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
            AddRow("System Of Record", tbSystemOfRecord, ref top);
            AddRow("Directories", tbDirectories, ref top);
            AddRow("File Extensions", tbFileExtensions, ref top);
            cbRecursive.SetBounds(150, top, 300, 24);
            Controls.Add(cbRecursive);
            top += 34;
            GroupBox gbTimes = new GroupBox() { Text = "Map file times", Left = 12, Top = top, Width = 533, Height = 50 };
            int left = 12;
            foreach (RadioButton rb in new[] { rbNoTimes, rbLocalTimes, rbUTCTimes, rbBothTimes })
            {
                rb.SetBounds(left, 18, 100, 24);
                gbTimes.Controls.Add(rb);
                left += 120;
            }
            Controls.Add(gbTimes);
            Button btnOk = new Button() { Text = "OK", Left = 380, Top = 290, Width = 75 };
            Button btnCancel = new Button() { Text = "Cancel", Left = 470, Top = 290, Width = 75, DialogResult = DialogResult.Cancel };
            btnOk.Click += btnOk_Click;
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            AcceptButton = btnOk;
            CancelButton = btnCancel;

            ScannerArguments args = mScannerArgs.ScanArgs;
            tbMetadataSourceName.Text = args.DataSource;
            tbMetadataCatalogName.Text = args.Catalog;
            tbSystemOfRecord.Text = args.CustomProperties[SYSTEM_OF_RECORD];
            tbDirectories.Text = args.CustomProperties[DIRECTORIES];
            tbFileExtensions.Text = args.CustomProperties[FILE_EXTENSIONS];
            cbRecursive.Checked = args.Recursive;
            rbLocalTimes.Checked = args.CustomProperties[MAPFILELOCALTIMES] == "True";
            rbUTCTimes.Checked = args.CustomProperties[MAPFILEUTCTIMES] == "True";
            rbBothTimes.Checked = args.CustomProperties[MAPFILEBOTHTIMES] == "True";
        }

        private void AddRow(string label, TextBox textBox, ref int top)
        {
            Controls.Add(new Label() { Text = label, Left = 12, Top = top + 3, Width = 135 });
            textBox.SetBounds(150, top, 355, 22);
            Controls.Add(textBox);
            top += 34;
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

        /// <summary>
        /// Each entry of the comma list trimmed; blank entries dropped.
        /// </summary>
        private static List<string> SplitList(string text)
        {
            List<string> items = new List<string>();
            foreach (string item in text.Split(','))
            {
                if (!string.IsNullOrWhiteSpace(item))
                    items.Add(item.Trim());
            }
            return items;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            List<string> directories = SplitList(tbDirectories.Text);
            List<string> extensions = new List<string>();
            // The processor hands each extension to Directory.GetFiles as a pattern, so "xml" and
            // ".xml" become "*.xml".
            foreach (string extension in SplitList(tbFileExtensions.Text))
            {
                extensions.Add(extension.StartsWith("*") ? extension : "*" + (extension.StartsWith(".") ? extension : "." + extension));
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
            if (directories.Count == 0)
            {
                mErrorProvider.SetError(tbDirectories, "Directories must not be empty");
                return;
            }
            foreach (string directory in directories)
            {
                if (!Directory.Exists(directory))
                {
                    mErrorProvider.SetError(tbDirectories, string.Format("Path is invalid \"{0}\"", directory));
                    return;
                }
            }
            if (extensions.Count == 0)
            {
                mErrorProvider.SetError(tbFileExtensions, "File extensions must not be empty");
                return;
            }

            ScannerArguments args = mScannerArgs.ScanArgs;
            args.DataSource = tbMetadataSourceName.Text;
            args.Catalog = tbMetadataCatalogName.Text;
            args.Recursive = cbRecursive.Checked;
            args.CustomProperties.Remove(SYSTEM_OF_RECORD);
            if (!string.IsNullOrWhiteSpace(tbSystemOfRecord.Text))
            {
                args.CustomProperties[SYSTEM_OF_RECORD] = tbSystemOfRecord.Text;
            }
            args.CustomProperties[DIRECTORIES] = string.Join(",", directories);
            args.CustomProperties[FILE_EXTENSIONS] = string.Join(",", extensions);
            args.CustomProperties[MAPFILELOCALTIMES] = rbLocalTimes.Checked.ToString();
            args.CustomProperties[MAPFILEUTCTIMES] = rbUTCTimes.Checked.ToString();
            args.CustomProperties[MAPFILEBOTHTIMES] = rbBothTimes.Checked.ToString();

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
