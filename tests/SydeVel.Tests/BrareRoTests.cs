using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Package.BrareRo;
using SydeVel.ApplicationFramework;
using Xunit;
using static SydeVel.Tests.FormHelpers;

namespace SydeVel.Tests
{
    /// <summary>
    /// BrareRo as Program.Main joins it: FormSelectDatabase writes the settings back to the
    /// PackageExecutor, ProgressDialog.Run runs it. The server is a folder (the OLE DB stand-in).
    /// </summary>
    public class BrareRoTests
    {
        [Fact]
        public void MakesARepositoryTheStudioOpens()
        {
            string server = NewServer();
            PackageExecutor executor = new PackageExecutor { ServerName = server, DatabaseName = "Repository", IntegratedSecurity = false, UserName = "sa", Password = "sa" };
            using (ProgressDialog dialog = new ProgressDialog(true))
            {
                dialog.Run(executor);
            }
            Assert.Equal("5.0.1.3", Scalar(server, "Repository", "SELECT ReposVersion FROM Serogates"));
            Configuration.SetRepositoryConnectionString("Provider=SQLOLEDB;Data Source=" + server + ";Initial Catalog=Repository;User ID=admin;Password=admin");
            Assert.True(ConfigurationRunningValues.CurrentConnectionOk);
        }

        [Fact]
        public void ProgressDialogShowsTheRunToItsEnd()
        {
            PackageExecutor executor = new PackageExecutor { ServerName = NewServer(), DatabaseName = "Repository" };
            List<int> percentages = new List<int>();
            executor.Status += (sender, e) => percentages.Add(e.Percentage);
            using (ProgressDialog dialog = new ProgressDialog(true) { MaximumTimeWithoutDialog = 0, MinimumTimeDialogIsShown = 0 })
            {
                dialog.Run(executor);
                Assert.Equal("Execution succeeded", dialog.Text);
                Assert.Equal(100, Field<ProgressBar>(dialog, "progressBar1").Value);
            }
            Assert.Equal(100, percentages[percentages.Count - 1]);
        }

        [Fact]
        public void AdvancedOptionsReachTheNewDatabase()
        {
            string server = NewServer();
            DatabaseProperties properties = new DatabaseProperties();
            // No SQL Server to list collations: the dialog takes Red Gate's list for the chosen level.
            using (FormDatabaseProperties form = new FormDatabaseProperties(properties, null))
            {
                form.Show();
                Field<ComboBox>(form, "cmbCompatibitity").Text = "SQL Server 2008";
                Field<ComboBox>(form, "comboBoxCollation").SelectedItem = "Latin1_General_100_CI_AS";
                Field<ComboBox>(form, "comboBoxRecoveryMode").Text = "Simple";
                Field<TextBox>(form, "textBoxDatabaseSize").Text = "50";
                Field<TextBox>(form, "textBoxDatabaseLocation").Text = server;
                Field<Button>(form, "buttonOK").PerformClick();
            }
            Assert.Equal(100, properties.CompatibilityLevel);
            Assert.Equal("Latin1_General_100_CI_AS", properties.Collate);
            Assert.Equal("SIMPLE", properties.RecoveryMode);

            PackageExecutor executor = new PackageExecutor { ServerName = server, DatabaseName = "Repository", DatabaseProperties = properties };
            using (ProgressDialog dialog = new ProgressDialog(true))
            {
                dialog.Run(executor);
            }
            Assert.Equal("5.0.1.3", Scalar(server, "Repository", "SELECT ReposVersion FROM Serogates"));
        }

        [Fact]
        public void UpgradeRunsTheScriptOnTheExistingDatabase()
        {
            string server = NewServer();
            File.WriteAllBytes(Path.Combine(server, "Existing.db"), new byte[0]);
            PackageExecutor executor = new PackageExecutor { ServerName = server, DatabaseName = "Existing", MakeDatabase = false };
            using (ProgressDialog dialog = new ProgressDialog(true))
            {
                dialog.Run(executor);
            }
            Assert.Equal("5.0.1.3", Scalar(server, "Existing", "SELECT ReposVersion FROM Serogates"));
        }

        [Fact]
        public void UpgradeOfAMissingDatabaseFails()
        {
            string server = NewServer();
            PackageExecutor executor = new PackageExecutor { ServerName = server, DatabaseName = "Missing", MakeDatabase = false };
            using (ProgressDialog dialog = new ProgressDialog(true))
            {
                Exception e = Assert.ThrowsAny<Exception>(() => dialog.Run(executor));
                Assert.Contains("Cannot open database", e.Message);
            }
            Assert.Empty(Directory.GetFiles(server));
        }

        [Fact]
        public void CancelLeavesTheNewDatabaseEmpty()
        {
            string server = NewServer();
            PackageExecutor executor = new PackageExecutor { ServerName = server, DatabaseName = "Repository" };
            executor.Status += (sender, e) => executor.CancelExecution();
            using (ProgressDialog dialog = new ProgressDialog(true))
            {
                Assert.Throws<ProgressCancelException>(() => dialog.Run(executor));
            }
            Assert.Equal(0L, Scalar(server, "Repository", "SELECT count(*) FROM sqlite_master"));
        }

        [Fact]
        public void RunWithNoDatabaseNameIsRefused()
        {
            string server = NewServer();
            PackageExecutor executor = new PackageExecutor();
            List<string> messages = new List<string>();
            using (FormSelectDatabase form = new FormSelectDatabase(executor))
            {
                form.Show();
                Field<ComboBox>(form, "comboBoxServer").Text = server;
                // Closes the message box Run shows, noting what it said.
                WhileModal<Form>(box => { messages.Add(box.Text + ": " + MessageText(box)); box.Close(); }, () => Field<Button>(form, "buttonOK").PerformClick(), "MessageBoxForm");
                Assert.Equal(DialogResult.None, form.DialogResult);
            }
            Assert.Equal(new[] { "SydeVel Repository Deployment: Please enter a database name" }, messages);
            Assert.Equal(string.Empty, executor.ServerName);
            Assert.Empty(Directory.GetFiles(server));
        }

        static string NewServer()
        {
            string server = Path.Combine(Path.GetTempPath(), "SydeVelTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(server);
            return server;
        }

        static object Scalar(string server, string database, string sql)
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(server, database + ".db")))
            {
                connection.Open();
                using (SqliteCommand command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    return command.ExecuteScalar();
                }
            }
        }

    }
}
