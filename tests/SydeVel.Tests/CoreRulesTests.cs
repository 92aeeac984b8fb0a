using System;
using System.Collections;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using SydeVel.ApplicationFramework;
using SydeVel.Licensing;
using SydeVel.Notifications;
using SydeVel.Utilities;
using Xunit;

namespace SydeVel.Tests
{
    public class CoreRulesTests
    {
        [Fact]
        public void ConnectionStringRoundTripsThroughConfigXml()
        {
            const string connect = "Provider=SQLOLEDB;Data Source=srv;Initial Catalog=repo;User ID=sa;Password=pw";
            Configuration.SetRepositoryConnectionString(connect);

            Assert.Equal(connect, ConfigurationRunningValues.RepositoryConnectionString);
            ILConfiguration saved = null;
            Assert.True(Configuration.LoadConfig(ref saved, Configuration.ConfigPath));
            Assert.NotEqual(connect, saved.ConnectionString);
            Assert.Equal("repo", saved.DatabaseName);
            Assert.Equal("srv", saved.ServerName);
            Assert.Equal(connect, System.Text.Encoding.ASCII.GetString(
                Security.Encryption.TripleDESDecrypt(Security.HexEncoding.GetBytes(saved.ConnectionString))));
        }

        class Events : IProcessingEvents
        {
            public event cRaiseErrorEventHandler cRaiseError;
            public event ObjectCountEventHandler ObjectCount;
            public event ProgressMessageEventHandler ProgressMessage;
            public event ProgressPercentEventHandler ProgressPercent;
            public event ResetProgressEventHandler ResetProgress;
            public cRaiseErrorEventHandler cRaiseErrorEvent { get { return (m, n, s) => { }; } }
            public ObjectCountEventHandler ObjectCountEvent { get { return n => { }; } }
            public ProgressMessageEventHandler ProgressMessageEvent { get { return m => { }; } }
            public ProgressPercentEventHandler ProgressPercentEvent { get { return n => { }; } }
            public ResetProgressEventHandler ResetProgressEvent { get { return n => { }; } }
        }

        static XMLParser[] Parse(string xml)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n" + xml);
            ArrayList nodes = new XMLProcessor(new Events(), "Catalog").StartXMLProcessing(file);
            return nodes.Cast<XMLParser>().ToArray();
        }

        [Fact]
        public void XmlProcessorGivesEachElementItsParentName()
        {
            XMLParser[] nodes = Parse("<root name=\"r\">\n<table name=\"t\">\n<column name=\"c\"/>\n</table>\n</root>");

            Assert.Equal("Catalog", nodes.First(n => n.TagName == "root").ParentName);
            Assert.Equal("r", nodes.First(n => n.TagName == "table").ParentName);
            Assert.Equal("t", nodes.First(n => n.TagName == "column").ParentName);
        }

        [Fact]
        public void XmlProcessorKeepsTheCatalogNameAfterAMismatchedEndTag()
        {
            XMLParser[] nodes = Parse("<root name=\"r\">\n<table name=\"t\">\n</other>\n<column name=\"c\"/>\n</root>");

            Assert.Equal("Catalog", nodes.First(n => n.TagName == "column").ParentName);
        }

        [Fact]
        public void LicenseCheckerRefusesAMadeUpKey()
        {
            Configuration.Settings.ProductKey = "12345-ABCDE-67890-FGHIJ";
            LicenseChecker.CheckLicenses();

            Assert.Equal(LicenseChecker.RunningMode.NotRegistered, LicenseChecker.CurrentRunningMode);
        }

        static void SetExpiry(string initial, string expiry, string used)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\VB and VBA Program Settings\\IL30\\Expiry"))
            {
                key.SetValue("Initial Date", initial);
                key.SetValue("Expiry Date", expiry);
                if (used != null) key.SetValue("Used Date", used);
            }
        }

        [Fact]
        public void EvaluationWindowStartsRunsAndEnds()
        {
            SetExpiry("", "", "");
            Assert.False(LicenseManager.Escape());   // first run starts the window
            Assert.False(LicenseManager.Escape());   // still inside it
            Assert.Equal(DateTime.Now.Date.AddDays(31), Convert.ToDateTime(WindowsRegistry.GetInternalSetting("IL30", "Expiry", "Expiry Date")));

            SetExpiry(DateTime.Now.AddDays(-40).ToString(), DateTime.Now.AddDays(-9).ToString(), "");
            Assert.True(LicenseManager.Escape());    // expired
            SetExpiry(DateTime.Now.AddDays(-1).ToString(), DateTime.Now.AddDays(20).ToString(), null);
            Assert.True(LicenseManager.Escape());    // and stays expired once used up

            SetExpiry(DateTime.Now.AddDays(5).ToString(), DateTime.Now.AddDays(36).ToString(), "");
            Assert.True(LicenseManager.Escape());    // clock set back before the start

            // Leave the machine as it was: no evaluation started.
            Registry.CurrentUser.DeleteSubKeyTree("Software\\VB and VBA Program Settings\\IL30");
        }
    }
}
