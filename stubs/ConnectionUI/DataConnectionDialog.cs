// Stand-in for Microsoft.Data.ConnectionUI's data connection dialog (not served): a plain dialog to
// pick the data source and provider and edit the connection string, with Test Connection. There is
// no SQL Server here: Test Connection opens the string through the OLE DB stand-in (stubs/OleDb),
// which stands for the server behind either provider.
// DataConnectionConfiguration is the helper that ships with the dialog's sample: it registers the
// data sources and keeps the last chosen source and provider in DataConnection.xml.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Data.ConnectionUI
{
	public class DataConnectionDialog : Form
	{
		private readonly ComboBox _source = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(130, 12), Width = 380 };
		private readonly ComboBox _provider = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(130, 44), Width = 380 };
		private readonly TextBox _connectionString = new TextBox { Multiline = true, Location = new Point(130, 76), Size = new Size(380, 80) };

		public DataConnectionDialog()
		{
			DataSources = new Collection<DataSource>();
			Text = "Add Connection";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = MinimizeBox = false;
			ClientSize = new Size(525, 205);
			Button test = new Button { Text = "&Test Connection", Location = new Point(12, 168), Width = 120 };
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(354, 168) };
			Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(435, 168) };
			test.Click += delegate { TestConnection(); };
			_source.SelectedIndexChanged += delegate { SourceChanged(); };
			_provider.SelectedIndexChanged += delegate { _selectedProvider = (DataProvider)_provider.SelectedItem; };
			_source.DisplayMember = _provider.DisplayMember = "DisplayName";
			Controls.AddRange(new Control[] {
				new Label { Text = "Data source:", Location = new Point(12, 15), AutoSize = true }, _source,
				new Label { Text = "Data provider:", Location = new Point(12, 47), AutoSize = true }, _provider,
				new Label { Text = "Connection string:", Location = new Point(12, 79), AutoSize = true }, _connectionString,
				test, ok, cancel });
			AcceptButton = ok;
			CancelButton = cancel;
		}

		private DataSource _selectedSource;
		private DataProvider _selectedProvider;

		public ICollection<DataSource> DataSources { get; private set; }

		public DataSource SelectedDataSource
		{
			get { return _selectedSource; }
			set { _selectedSource = value; }
		}

		public DataProvider SelectedDataProvider
		{
			get { return _selectedProvider; }
			set { _selectedProvider = value; }
		}

		public string ConnectionString
		{
			get { return _connectionString.Text; }
			set { _connectionString.Text = value; }
		}

		public static DialogResult Show(DataConnectionDialog dialog)
		{
			return dialog.ShowDialog();
		}

		/// <summary>Lists the sources, showing the selected one (else the first) and its provider.</summary>
		protected override void OnLoad(EventArgs e)
		{
			DataProvider provider = _selectedProvider;
			foreach (DataSource d in DataSources) _source.Items.Add(d);
			_source.SelectedItem = _selectedSource ?? (_source.Items.Count > 0 ? _source.Items[0] : null);
			if (provider != null) _provider.SelectedItem = provider;
			base.OnLoad(e);
		}

		private void SourceChanged()
		{
			_selectedSource = (DataSource)_source.SelectedItem;
			_provider.Items.Clear();
			foreach (DataProvider p in _selectedSource.Providers) _provider.Items.Add(p);
			_provider.SelectedIndex = _provider.Items.Count > 0 ? 0 : -1;
		}

		private void TestConnection()
		{
			try
			{
				using (OleDbConnection connection = new OleDbConnection(ConnectionString))
				{
					connection.Open();
				}
				MessageBox.Show(this, "Test connection succeeded.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}

	public class DataConnectionConfiguration
	{
		private const string configFileName = "DataConnection.xml";
		private readonly string fullFilePath;
		private readonly XDocument xDoc;

		/// <summary>The file is kept in path, else in the current folder.</summary>
		public DataConnectionConfiguration(string path)
		{
			fullFilePath = Path.Combine(string.IsNullOrEmpty(path) ? Environment.CurrentDirectory : path, configFileName);
			xDoc = File.Exists(fullFilePath) ? XDocument.Load(fullFilePath) : new XDocument(new XElement("ConnectionDialog", new XElement("DataSourceSelection")));
		}

		public void LoadConfiguration(DataConnectionDialog dialog)
		{
			dialog.DataSources.Add(DataSource.SqlDataSource);
			XElement selection = xDoc.Root.Element("DataSourceSelection");
			foreach (DataSource source in dialog.DataSources)
			{
				if (source.Name != (string)selection.Element("SelectedSource")) continue;
				dialog.SelectedDataSource = source;
				foreach (DataProvider provider in source.Providers)
				{
					if (provider.Name == (string)selection.Element("SelectedProvider")) dialog.SelectedDataProvider = provider;
				}
			}
		}

		public void SaveConfiguration(DataConnectionDialog dialog)
		{
			XElement selection = xDoc.Root.Element("DataSourceSelection");
			selection.SetElementValue("SelectedSource", dialog.SelectedDataSource.Name);
			selection.SetElementValue("SelectedProvider", dialog.SelectedDataProvider.Name);
			xDoc.Save(fullFilePath);
		}
	}
}
