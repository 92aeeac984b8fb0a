using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using CallaRia;
using DevComponents.DotNetBar;
using Mono.Data.Sqlite;
using SydeVel.ApplicationFramework;
using SydeVel.Licensing;
using Xunit;
using static SydeVel.Tests.FormHelpers;

namespace SydeVel.Tests
{
    /// <summary>
    /// CallaRia.exe's window as Program.Main opens it, run from its folder (BrareRo.exe and
    /// Portal\Portal.cab beside it). Evaluate, the keys and the repository connection live in the
    /// machine registry, and service accounts are checked against /etc/shadow: run as root. The IIS
    /// stand-in keeps its applicationHost.config under the (private) home.
    /// </summary>
    public class CallaRiaTests : IDisposable
    {
        // The product key of a fresh Config.xml.
        const string NoKey = "00000000-0000-0000-0000-000000000000";
        readonly string _folder = Directory.GetCurrentDirectory();

        public CallaRiaTests()
        {
            Directory.SetCurrentDirectory(Path.GetDirectoryName(typeof(Form1).Assembly.Location));
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(_folder);
        }

        [Fact]
        public void WithoutAKeyTheStatusIsNotRegisteredAndOnlyTheLicenceIsOpen()
        {
            Configuration.Settings.ProductKey = NoKey;

            using (Form1 form = Open())
            {
                Assert.Equal("Licence status: NotRegistered", Field<Label>(form, "labelLicenseStatus").Text);
                Assert.True(Field<GroupBox>(form, "groupBoxLicense").Enabled);
                Assert.False(Field<GroupBox>(form, "groupBoxRepository").Enabled);
                Assert.False(Field<GroupBox>(form, "groupBoxSite").Enabled);
            }
        }

        [Fact]
        public void EvaluateStartsTheThirtyOneDayTrial()
        {
            Configuration.Settings.ProductKey = NoKey;

            using (Form1 form = Open())
            {
                Click(form, "buttonEvaluate");

                Assert.Equal("Licence status: Evaluation", Field<Label>(form, "labelLicenseStatus").Text);
                Assert.True(Field<GroupBox>(form, "groupBoxRepository").Enabled);
                Assert.True(Field<GroupBox>(form, "groupBoxSite").Enabled);
                Assert.Equal("{B9F73ED1-95CB-4DA0-8555-0821F7A0D9B5}", Configuration.Settings.ProductKey);
                Assert.Equal("demo", WindowsRegistry.GetAppSettingClassicConfiguration("ProductKey"));
                Assert.Equal(DateTime.Now.Date.AddDays(31), Convert.ToDateTime(WindowsRegistry.GetInternalSetting("IL30", "Expiry", "Expiry Date")));
            }
        }

        [Fact]
        public void MadeUpKeysAreRefusedAndNothingIsKept()
        {
            Configuration.Settings.ProductKey = NoKey;
            string serverKey = Configuration.Settings.ServerKey, portalKey = Configuration.Settings.PortalKey;

            using (Form1 form = Open())
            {
                Field<TextBox>(form, "textBoxStudioKey").Text = "ABCDE-12345-FGHIJ-67890";
                Field<TextBox>(form, "textBoxServerKey").Text = "SRV-12345-67890";
                Field<TextBox>(form, "textBoxPortalKey").Text = "PORTAL-12345-67890";

                List<string> boxes = Boxes(DialogResult.OK, () =>
                {
                    Click(form, "buttonStudioKey");
                    Click(form, "buttonServerKey");
                    Click(form, "buttonPortalKey");
                });

                Assert.Equal(new[] { "The Studio key is not valid.", "The Server key is not valid.", "The Portal key is not valid." }, boxes);
                Assert.Equal("Licence status: NotRegistered", Field<Label>(form, "labelLicenseStatus").Text);
                Assert.Equal(NoKey, Configuration.Settings.ProductKey);
                Assert.Equal(serverKey, Configuration.Settings.ServerKey);
                Assert.Equal(portalKey, Configuration.Settings.PortalKey);
            }
        }

        [Fact]
        public void CheckVersionFindsTheRepositoryCurrent()
        {
            DefaultConnection(TestRepository.Create());

            using (Form1 form = Evaluated())
            {
                Click(form, "buttonCheckRepository");

                Assert.Equal("Repository version 5.0.1.3 build 3: current.", Field<Label>(form, "labelRepositoryVersion").Text);
                Assert.False(Field<ButtonX>(form, "buttonUpgrade").Enabled);
            }
        }

        [Fact]
        public void AnOlderRepositoryIsSentToTheUpgradeNotice()
        {
            string connect = TestRepository.Create();
            using (SqliteConnection db = new SqliteConnection("Data Source=" + Path.Combine(Configuration.GetServerName(connect), "Repository.db")))
            {
                db.Open();
                using (SqliteCommand update = db.CreateCommand())
                {
                    update.CommandText = "UPDATE Serogates SET ReposVersion = '5.0.1.2'";
                    update.ExecuteNonQuery();
                }
            }
            DefaultConnection(connect);

            using (Form1 form = Evaluated())
            {
                Click(form, "buttonCheckRepository");
                Assert.Equal("Repository version 5.0.1.2 build 3; this server needs 5.0.1.3.", Field<Label>(form, "labelRepositoryVersion").Text);

                List<string> boxes = Boxes(DialogResult.OK, () => Click(form, "buttonUpgrade"));
                Assert.StartsWith("Before you can upgrade/install the portal, please upgrade the repostiory", Assert.Single(boxes));
            }
        }

        [Fact]
        public void DeployNewRepositoryStartsBrareRo()
        {
            using (Form1 form = Evaluated())
            {
                List<string> boxes = Boxes(DialogResult.OK, () => Click(form, "buttonDeployRepository"));
                Assert.StartsWith("You are about to deploy a fresh new repository.", Assert.Single(boxes));

                // The child of this process that runs BrareRo.exe from the program's folder.
                int pid = 0;
                for (int i = 0; i < 50 && pid == 0; i++, Thread.Sleep(100))
                    pid = Children().FirstOrDefault(c => c.Value.Split('\0').Contains("BrareRo.exe")).Key;
                Assert.NotEqual(0, pid);
                Process brareRo = Process.GetProcessById(pid);
                brareRo.Kill();
                brareRo.WaitForExit();
            }
        }

        [Fact]
        public void ProvisionMakesTheSiteThatIISThenHolds()
        {
            string connect = TestRepository.Create();
            DefaultConnection(connect);
            string site = "Portal" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string path = Path.Combine(Path.GetTempPath(), "SydeVelTests", Guid.NewGuid().ToString("N"));
            string user = "svt" + Guid.NewGuid().ToString("N").Substring(0, 8), password = "Pw-" + Guid.NewGuid().ToString("N");
            Run("useradd", "-M -s /usr/sbin/nologin " + user, null);
            try
            {
                Run("chpasswd", null, user + ":" + password);

                using (Form1 form = Evaluated())
                {
                    Field<TextBox>(form, "textBoxSiteName").Text = site;
                    Field<TextBox>(form, "textBoxSitePath").Text = path;
                    Field<TextBox>(form, "textBoxUserName").Text = user;
                    Field<TextBox>(form, "textBoxPassword").Text = password;
                    Click(form, "buttonProvision");

                    Assert.Equal("Site " + site + " is at " + path + ", port 8080.", Field<Label>(form, "labelSiteStatus").Text);
                }
            }
            finally
            {
                Run("userdel", user, null);
            }

            XElement host = XDocument.Load(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "IIS", "applicationHost.config")).Root;
            XElement held = host.Element("system.applicationHost").Element("sites").Elements("site").Single(s => (string)s.Attribute("name") == site);
            Assert.Equal(new[] { "/", "/VLineage", "/QuavoDexWS" }, held.Elements("application").Select(a => (string)a.Attribute("path")));
            Assert.Equal(path, (string)held.Element("application").Element("virtualDirectory").Attribute("physicalPath"));
            Assert.Equal("*:8080:", (string)held.Element("bindings").Element("binding").Attribute("bindingInformation"));
            Assert.Equal("SydeVel", (string)held.Element("applicationDefaults").Attribute("applicationPool"));
            XElement pool = host.Element("system.applicationHost").Element("applicationPools").Elements("add").Single(p => (string)p.Attribute("name") == "SydeVel");
            Assert.Equal(user, (string)pool.Element("processModel").Attribute("userName"));
            Assert.Equal("true", (string)host.Elements("location").Single(l => (string)l.Attribute("path") == site).Element("system.webServer").Element("asp").Attribute("enableParentPaths"));

            Assert.True(File.Exists(Path.Combine(path, "default.htm")));
            string siteIni = File.ReadAllText(Path.Combine(path, "site.ini"));
            Assert.Contains("[CONNECTION_DATASOURCE] = " + Configuration.GetServerName(connect), siteIni);
            Assert.Contains("[CONNECTION_CATALOG] = Repository", siteIni);
        }

        [Fact]
        public void ProvisionStopsAtAnAccountThatDoesNotValidate()
        {
            string site = "Portal" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string path = Path.Combine(Path.GetTempPath(), "SydeVelTests", Guid.NewGuid().ToString("N"));

            using (Form1 form = Evaluated())
            {
                Field<TextBox>(form, "textBoxSiteName").Text = site;
                Field<TextBox>(form, "textBoxSitePath").Text = path;
                Field<TextBox>(form, "textBoxUserName").Text = "nosuchaccount";
                Field<TextBox>(form, "textBoxPassword").Text = "secret";
                // No local account of that name, and no domain to ask: ValidateUser says so.
                Assert.EndsWith("Make sure you specify a valid account for the services", Assert.Single(Boxes(DialogResult.OK, () => Click(form, "buttonProvision"))));

                Assert.Equal("The service account nosuchaccount could not be validated.", Field<Label>(form, "labelSiteStatus").Text);
            }
            Assert.False(Directory.Exists(path));
            Assert.Null(new Microsoft.Web.Administration.ServerManager().Sites[site]);
        }

        // The window opened behind the licence check: evaluation started first.
        static Form1 Evaluated()
        {
            Configuration.Settings.ProductKey = NoKey;
            Form1 form = Open();
            Click(form, "buttonEvaluate");
            return form;
        }

        static Form1 Open()
        {
            Form1 form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        // The repository connection as the Connection Manager's Set as Default writes it.
        static void DefaultConnection(string connect)
        {
            WindowsRegistry.SaveSetting("SydeVel", "Repository", "ConnectString", LicenseManager.EncryptConnectionStringToClassic(connect));
        }

        static void Click(Form1 form, string button)
        {
            Field<ButtonX>(form, button).PerformClick();
            Application.DoEvents();
        }

        // The processes this one started, with their command lines (arguments '\0'-separated).
        static Dictionary<int, string> Children()
        {
            string self = Process.GetCurrentProcess().Id.ToString();
            Dictionary<int, string> children = new Dictionary<int, string>();
            foreach (string dir in Directory.GetDirectories("/proc"))
            {
                int pid;
                if (!int.TryParse(Path.GetFileName(dir), out pid)) continue;
                try
                {
                    string stat = File.ReadAllText(Path.Combine(dir, "stat"));
                    if (stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1] == self)
                        children[pid] = File.ReadAllText(Path.Combine(dir, "cmdline"));
                }
                catch (IOException) { }
            }
            return children;
        }

        static void Run(string program, string arguments, string input)
        {
            ProcessStartInfo start = new ProcessStartInfo(program, arguments ?? "") { UseShellExecute = false, RedirectStandardInput = true };
            using (Process p = Process.Start(start))
            {
                if (input != null) p.StandardInput.WriteLine(input);
                p.StandardInput.Close();
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
        }

        // Runs the action; each message box it shows is answered with the result, and its text returned.
        static List<string> Boxes(DialogResult answer, Action action)
        {
            List<string> texts = new List<string>();
            WhileModal<Form>(f => { texts.Add(MessageText(f)); f.DialogResult = answer; }, action, "MessageBoxForm");
            return texts;
        }
    }
}
