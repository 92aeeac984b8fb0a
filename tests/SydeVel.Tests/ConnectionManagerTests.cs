using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Microsoft.Data.ConnectionUI;
using Mono.Data.Sqlite;
using SydeVel.ApplicationFramework;
using SydeVel.IO;
using SydeVel.MetaModel.Extensions;
using Xunit;
using CM = SydeVel.ConnectionManager.ConnectionManager;
using static SydeVel.Tests.FormHelpers;

namespace SydeVel.Tests
{
    /// <summary>
    /// ConnectionManager.exe's window as Program.Main opens it, over the saved connections
    /// (Connections.xml) of the settings folder. Set as Default writes the machine registry (run as
    /// root, as the window's administrator check asks).
    /// </summary>
    public class ConnectionManagerTests : IDisposable
    {
        const string Unknown = "Unknown connection status click verify to refresh.";
        readonly string _folder = Directory.GetCurrentDirectory();

        public ConnectionManagerTests()
        {
            // The data connection dialog keeps its last choice in the current folder.
            string temp = Path.Combine(Path.GetTempPath(), "SydeVelTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(temp);
            Directory.SetCurrentDirectory(temp);
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(_folder);
        }

        [Fact]
        public void ListsTheSavedConnectionsWithTheDefaultSelected()
        {
            string first = Repos(), second = Repos();
            Saved(1, first, second);

            using (CM form = Open())
            {
                ListView list = List(form);
                Assert.Equal(new[] { Server(first), Server(second) }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal(new[] { "Repository", "Microsoft SQL Server", "", "", Unknown }, list.Items[1].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(s => s.Text));
                Assert.Equal(new[] { 1 }, list.SelectedIndices.Cast<int>());
            }
        }

        [Fact]
        public void NewConnectionIsSavedAndTheFirstBecomesTheDefault()
        {
            string connect = Repos();
            Saved(-1);

            using (CM form = Open())
            {
                Dialog(connect, () => Item(form, "buttonItemNewConnection").RaiseClick());

                ConnectionObject saved = Configuration.ConnectionObjects.Cast<ConnectionObject>().Single();
                Assert.Equal(connect, saved.ConnectString);
                Assert.Equal("Provider=SQLOLEDB;" + connect, saved.OLEDBConnectString);
                Assert.True(saved.IsDefaultConnection);
                Assert.Equal(saved.OLEDBConnectString, ConfigurationRunningValues.RepositoryConnectionString);
                Assert.Equal(Server(connect), List(form).Items[0].Text);
            }
        }

        [Fact]
        public void NewConnectionWithASavedStringIsNotAddedTwice()
        {
            string connect = Repos();
            Saved(0, connect);

            using (CM form = Open())
            {
                List<string> boxes = Boxes(() => Dialog(connect, () => Item(form, "buttonItemNewConnection").RaiseClick()));

                Assert.Equal(new[] { "Connection Manager" }, boxes);
                Assert.Single(Configuration.ConnectionObjects.Cast<ConnectionObject>());
            }
        }

        [Fact]
        public void EditReplacesTheSelectedConnection()
        {
            string first = Repos(), second = Repos();
            Saved(0, first);

            using (CM form = Open())
            {
                Select(form, 0);
                Dialog(second, () => Item(form, "buttonItemEdit").RaiseClick());

                Assert.Equal(new[] { second }, Configuration.ConnectionObjects.Cast<ConnectionObject>().Select(c => c.ConnectString));
                Assert.Equal(Server(second), List(form).Items.Cast<ListViewItem>().Single().Text);
            }
        }

        [Fact]
        public void EditingTheDefaultConnectionKeepsItTheDefault()
        {
            string edited = Repos(), first = Repos(), second = Repos();
            Saved(0, first, second);

            using (CM form = Open())
            {
                Select(form, 0);
                Dialog(edited, () => Item(form, "buttonItemEdit").RaiseClick());

                Assert.Equal(edited, Configuration.ConnectionObjects.Cast<ConnectionObject>().Single(c => c.IsDefaultConnection).ConnectString);
                Assert.Equal("Provider=SQLOLEDB;" + edited, ConfigurationRunningValues.RepositoryConnectionString);
            }
        }

        [Fact]
        public void SavedConnectionsKeepAccentedNames()
        {
            string connect = "Data Source=" + Path.Combine(Path.GetTempPath(), "Zürich") + ";Initial Catalog=Répertoire";
            Saved(0, connect);

            using (CM form = Open())
            {
                Assert.Equal(new[] { Server(connect), "Répertoire" }, Cells(List(form).Items[0]).Take(2));
            }
        }

        [Fact]
        public void RemovingTheDefaultConnectionClearsTheRepositoryConnection()
        {
            string first = Repos(), second = Repos();
            Saved(0, first, second);

            using (CM form = Open())
            {
                Select(form, 0);
                Item(form, "buttonItemDelete").RaiseClick();

                Assert.Equal(new[] { second }, Configuration.ConnectionObjects.Cast<ConnectionObject>().Select(c => c.ConnectString));
                Assert.Equal(new[] { Server(second) }, List(form).Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal("", ConfigurationRunningValues.RepositoryConnectionString);
            }
        }

        [Fact]
        public void SetAsDefaultIsReadBackFromConfigAndRegistry()
        {
            string first = Repos(), second = Repos();
            Saved(0, first, second);

            using (CM form = Open())
            {
                Select(form, 1);
                Assert.Equal(new[] { "SydeVel Connection Manager" }, Boxes(() => Item(form, "buttonItemSave").RaiseClick()));

                Assert.Equal(Server(second), Configuration.ConnectionObjects.Cast<ConnectionObject>().Single(c => c.IsDefaultConnection).ServerName);
                Assert.Equal("Provider=SQLOLEDB;" + second, ConfigurationRunningValues.RepositoryConnectionString);
                Assert.True(ConfigurationRunningValues.CurrentConnectionOk);
                Assert.Equal("Provider=SQLOLEDB;" + second, SydeVel.Classic.Repository.GetRepositoryConnectionStringFromRegistry());
                Assert.Equal(Configuration.Settings.ProductKey, WindowsRegistry.GetAppSettingClassicConfiguration("ProductKey"));
                Assert.Equal(new[] { 1 }, List(form).SelectedIndices.Cast<int>());
            }
        }

        [Fact]
        public void VerifyShowsVersionsAndTellsAnEmptyDatabaseAndAMissingServer()
        {
            string good = Repos();
            string empty = Path.Combine(Path.GetDirectoryName(Server(good)), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(empty);
            using (SqliteConnection db = new SqliteConnection("Data Source=" + Path.Combine(empty, "Other.db")))
            {
                db.Open();
                using (SqliteCommand create = db.CreateCommand())
                {
                    create.CommandText = "CREATE TABLE Other (ID INTEGER)";
                    create.ExecuteNonQuery();
                }
            }
            Saved(0, good, "Data Source=" + empty + ";Initial Catalog=Other", "Data Source=" + empty + "-missing;Initial Catalog=Repository");

            using (CM form = Open())
            {
                Item(form, "buttonItemVerifyandTest").RaiseClick();

                ListView list = List(form);
                Assert.Equal(new[] { "5.0.1.3", "3", "Repository Verified Status Online" }, Cells(list.Items[0]).Skip(3));
                Assert.Equal(new[] { "", "", "SydeVel Repository Schema Invalid or not found at this location!" }, Cells(list.Items[1]).Skip(3));
                Assert.Contains("SQL Server does not exist or access denied", Cells(list.Items[2])[5]);
            }
        }

        [Fact]
        public void RefreshReloadsTheSavedConnections()
        {
            string first = Repos(), second = Repos();
            Saved(0, first);

            using (CM form = Open())
            {
                Item(form, "buttonItemVerifyandTest").RaiseClick();
                Saved(0, first, second);
                Item(form, "buttonItemRefresh").RaiseClick();

                ListView list = List(form);
                Assert.Equal(new[] { Server(first), Server(second) }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal(Unknown, Cells(list.Items[0])[5]);
            }
        }

        // A fresh repository; its connection string as the dialog's SQL Server provider gives it.
        static string Repos()
        {
            return TestRepository.Create().Replace("Provider=SQLOLEDB;", "");
        }

        static string Server(string connect)
        {
            return Configuration.GetServerName(connect);
        }

        // Connections.xml holding these connections as New Connection saves them; -1 for no default.
        static void Saved(int defaultIndex, params string[] connects)
        {
            Configuration.ConnectionObjectsSerializableWrapper = new ConnectionObjectsSerializationWrapper { ConnectionObjects = new ConnectionObjects() };
            foreach (string connect in connects)
            {
                ConnectionObject c = new ConnectionObject
                {
                    ConnectString = connect,
                    ProviderName = DataProvider.SqlDataProvider.DisplayName,
                    Provider = DataSource.SqlDataSource.DisplayName,
                    ServerName = Configuration.GetServerName(connect),
                    Catalog = Configuration.GetDbName(connect),
                    User = Configuration.GetLogin(connect),
                    ConnectionUI_SelectedDataSource = DataSource.SqlDataSource.Name,
                    ConnectionUI_SelectedProvider = DataProvider.SqlDataProvider.Name,
                    GUID = Guid.NewGuid().ToString()
                };
                c.GetOLEDStringFromConnectString();
                Configuration.ConnectionObjectsSerializableWrapper.ConnectionObjects.Add(c);
            }
            if (defaultIndex >= 0)
                Configuration.ConnectionObjectsSerializableWrapper.DefaultConnection = Configuration.ConnectionObjectsSerializableWrapper.ConnectionObjects[defaultIndex].GUID;
            Assert.True(FileSystem.SaveConnectionsConfig());
        }

        static CM Open()
        {
            CM form = new CM();
            form.Show();
            Application.DoEvents();
            return form;
        }

        static ListView List(CM form)
        {
            return Field<ListView>(form, "listViewExConnections");
        }

        static ButtonItem Item(CM form, string name)
        {
            return Field<ButtonItem>(form, name);
        }

        static void Select(CM form, int index)
        {
            List(form).Items[index].Selected = true;
            Application.DoEvents();
        }

        static string[] Cells(ListViewItem item)
        {
            return item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        // Runs the action; the data connection dialog it opens is given the connection string and OK.
        static void Dialog(string connect, Action action)
        {
            WhileModal<DataConnectionDialog>(f => { f.ConnectionString = connect; f.DialogResult = DialogResult.OK; }, action);
        }

        // Runs the action; each message box it shows is closed, and its caption returned.
        static List<string> Boxes(Action action)
        {
            List<string> captions = new List<string>();
            WhileModal<Form>(f => { captions.Add(f.Text); f.Close(); }, action, "MessageBoxForm");
            return captions;
        }
    }
}
