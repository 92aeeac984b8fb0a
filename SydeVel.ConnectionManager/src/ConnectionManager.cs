using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SydeVel.IO;
using System.Data.SqlClient;
using DevComponents.DotNetBar;
using System.Xml.Linq;
using Microsoft.Data.ConnectionUI;
using SydeVel.ApplicationFramework;
using SydeVel.Utilities;
using CallaRia;
using SydeVel.MetaModel.Extensions;

namespace SydeVel.ConnectionManager
{
    public partial class ConnectionManager : Form
    {
        //ivars
        private ConnectionObject _SelectedConnection;
        public ConnectionObject SelectedConnection
        {
            get
            {
                return _SelectedConnection;
            }   
        }
        //classes and objects
        DBQueryEngine QueryEngine = new DBQueryEngine();

        public enum LaunchMode
        {
            NewConnection, EditConnection
        }

        public ConnectionManager()
        {
            InitializeComponent();
        }
        private void listViewExConnections_SelectedIndexChanged(object sender, EventArgs e)
        {
            buttonRemoveConnection.Enabled = true;
            buttonEdit.Enabled = true;
            buttonAPITestConnection.Enabled = true;
            buttonSetAsDefault.Enabled = true;
            buttonItemNewConnection.Enabled = true;
            buttonItemEdit.Enabled = true;
            buttonItemSave.Enabled = true;
            buttonItemDelete.Enabled = true;
            if (listViewExConnections.SelectedItems.Count > 0)
            {
                _SelectedConnection =(ConnectionObject)listViewExConnections.SelectedItems[0].Tag;
                checkBoxDefaultConnection.Checked = ((ConnectionObject)listViewExConnections.SelectedItems[0].Tag).IsDefaultConnection; 
            }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Load handler for ConnectionManager
        /// </summary>
        private void ConnectionManager_Load(object sender, EventArgs e)
        {
            //Make sure user is logged is as administrator becaues of registry edits for default value.
            bool IsAdministrator = false;
            try
            {
                System.Security.Principal.WindowsIdentity identity = System.Security.Principal.WindowsIdentity.GetCurrent();
                System.Security.Principal.WindowsPrincipal principal = new System.Security.Principal.WindowsPrincipal(identity);

                IsAdministrator = principal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);

            }
            catch (UnauthorizedAccessException)
            {
                IsAdministrator = false;
            }
            catch (Exception)
            {
                IsAdministrator = false;
            }
            if (IsAdministrator)
            {
                this.Activate();
                Configuration.Load();
                Configuration.UseXMLConnectionsConfiguration = true;
                this.Icon = GDI.ImageToIcon(imageList1.Images[3]);
                RefreshList();

                return;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("You must have Administrator Permissions to run this utility",
                "SydeVel Connection Manager", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                this.Close();
                return;
            }
            
        }
        /// <summary>
        /// Method load all connections from the connections.config file into the list view
        /// </summary>
        private void RefreshList()
        {
            Configuration.Load();

            ListViewItem item;
            
            listViewExConnections.Items.Clear();
            foreach (ConnectionObject aConn in Configuration.ConnectionObjectsSerializableWrapper.ConnectionObjects)
            {
                item = new ListViewItem(aConn.ServerName, 0);
                item.Tag = aConn;
                listViewExConnections.Items.Add(item);
                checkBoxDefaultConnection.Checked = aConn.IsDefaultConnection;
                
                item.SubItems.Add(aConn.Catalog);
                item.SubItems.Add(aConn.Provider);
                item.SubItems.Add(""); //Blank Version Number
                item.SubItems.Add(""); //Blank Build Number
                item.SubItems.Add("Unknown connection status click verify to refresh.");
                item.ImageIndex = 1;
            }
            foreach (ListViewItem vitem in listViewExConnections.Items)
            {
                if (((ConnectionObject)vitem.Tag).IsDefaultConnection)
                {
                    vitem.Selected = true;
                    vitem.ForeColor = Color.Blue;
                    listViewExConnections.Focus();
                }
            }
        }
        private void buttonItemVerifyandTest_Click(object sender, EventArgs e)
        {
            Configuration.Load();

            ListViewItem item;

            listViewExConnections.Items.Clear();
            foreach (ConnectionObject aConn in Configuration.ConnectionObjectsSerializableWrapper.ConnectionObjects)
            {
                item = new ListViewItem(aConn.ServerName, 0);
                item.Tag = aConn;
                listViewExConnections.Items.Add(item);
                checkBoxDefaultConnection.Checked = aConn.IsDefaultConnection;
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    MetaModel.VersionInfo DBVersionInfo = new MetaModel.VersionInfo();
                   
                    DBVersionInfo =QueryEngine.GetRepositoryVersionInfo(aConn.OLEDBConnectString);
                    if (DBVersionInfo != null)
                    {
                        item.SubItems.Add(aConn.Catalog);
                        item.SubItems.Add(aConn.Provider);
                        item.SubItems.Add(DBVersionInfo.RepositoryVersion);
                        item.SubItems.Add(DBVersionInfo.RepositoryBuild);
                        item.SubItems.Add("Repository Verified Status Online");
                    }
                    else
                    {
                        item.SubItems.Add(aConn.Catalog);
                        item.SubItems.Add(aConn.Provider);
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                        item.SubItems.Add("A Valid SydeVel Repository Not Found");
                        item.ImageIndex = 1;
                    }
                }
                catch (Exception w)
                {
                    item.ImageIndex = 1;
                    item.SubItems.Add(aConn.Catalog);
                    item.SubItems.Add(aConn.Provider);
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    if (w.Message == "Invalid object name 'Serogates'.")
                    {
                        item.SubItems.Add("SydeVel Repository Schema Invalid or not found at this location!");

                    }
                    else
                    {
                        item.SubItems.Add(w.Message);
                    }
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                }
               
            }
            foreach (ListViewItem vitem in listViewExConnections.Items)
            {
                if (((ConnectionObject)vitem.Tag).IsDefaultConnection)
                {
                    vitem.Selected = true;
                    vitem.ForeColor = Color.Blue;
                    listViewExConnections.Focus();
                }
            }
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }
        private void buttonRemoveConnection_Click(object sender, EventArgs e)
        {
            if (listViewExConnections.SelectedItems.Count > 0)
            {
                
                foreach (ConnectionObject aConn in Configuration.ConnectionObjects)
                {
                    if(((ConnectionObject)listViewExConnections.SelectedItems[0].Tag).ConnectString==aConn.ConnectString){
                        Configuration.ConnectionObjects.Remove(aConn);
                        FileSystem.SaveConnectionsConfig();
                        RefreshList();
                        if (aConn.IsDefaultConnection)
                        {
                            Configuration.SetRepositoryConnectionString(string.Empty);
                        }
                        break;
                    }
                }
              }
           
        }
        /// <summary>
        /// Launches Connection Configuraiton window to Edit or Add New Configuration
        /// </summary>
        /// <param name="Mode">Enum Launch Mode</param>
        /// <param name="Conn">Connection Object is required for edit mode</param>
        private void LaunchConnectionConfiguration(LaunchMode Mode, ConnectionObject Conn = null)
        {
            bool IsExisting = false;
            DataConnectionDialog dlg = new DataConnectionDialog();
            DataConnectionConfiguration dcc = new DataConnectionConfiguration(null);

            dcc.LoadConfiguration(dlg);

            //set defaults
            if (Conn != null)
            {
                if (Mode == LaunchMode.EditConnection)
                {
                    DataSource dataSource = dlg.SelectedDataSource;
                    foreach (DataSource d in dlg.DataSources)
                    {
                        if (d.Name == Conn.ConnectionUI_SelectedDataSource)
                        {
                            dlg.SelectedDataSource = d;
                            dataSource = d;
                            break;
                        }
                    }
                    foreach (DataProvider p in dataSource.Providers)
                    {
                        if (p.Name == Conn.ConnectionUI_SelectedProvider)
                        {
                            dlg.SelectedDataProvider = p;
                            break;
                        }
                    }
                    dlg.ConnectionString = Conn.ConnectString;
                }
            }

            if (DataConnectionDialog.Show(dlg) == DialogResult.OK)
            {
                ConnectionObject newConn;
                //remove connection from list
                if (Conn != null)
                {
                    if (Mode == LaunchMode.EditConnection)
                    {
                        Configuration.ConnectionObjects.Remove(Conn);
                    }
                }
                newConn = new ConnectionObject();
                newConn.ConnectString = dlg.ConnectionString;
                newConn.ProviderName = dlg.SelectedDataProvider.DisplayName;
                newConn.Provider = dlg.SelectedDataSource.DisplayName;
                newConn.ServerName = Configuration.GetServerName(dlg.ConnectionString);
                newConn.Catalog = Configuration.GetDbName(dlg.ConnectionString);
                newConn.User=Configuration.GetLogin(dlg.ConnectionString);
                newConn.ConnectionUI_SelectedDataSource = dlg.SelectedDataSource.Name;
                newConn.ConnectionUI_SelectedProvider = dlg.SelectedDataProvider.Name;
                Guid id = Guid.NewGuid();
                string GUID = id.ToString();
                newConn.GUID = GUID;
                if (Conn != null && Mode == LaunchMode.EditConnection)
                {
                    newConn.GUID = Conn.GUID;
                }
                //check for existing
                foreach (ConnectionObject exconn in Configuration.ConnectionObjectsSerializableWrapper.ConnectionObjects)
                {
                    if (exconn.ConnectString == dlg.ConnectionString)
                    {
                        IsExisting = true;
                        exconn.ConnectString = dlg.ConnectionString;
                        exconn.ProviderName = dlg.SelectedDataProvider.DisplayName;
                        exconn.Provider = dlg.SelectedDataSource.DisplayName;
                        exconn.ServerName = Configuration.GetServerName(dlg.ConnectionString);
                        exconn.Catalog = Configuration.GetDbName(dlg.ConnectionString);
                        exconn.User = Configuration.GetLogin(dlg.ConnectionString);
                    }
                }
                if (!IsExisting)
                {
                    newConn.OLEDBConnectString = newConn.GetOLEDStringFromConnectString();

                    if (Configuration.ConnectionObjectsSerializableWrapper.ConnectionObjects.Count == 0)
                    {
                        SetDefaultConnection(newConn.OLEDBConnectString);
                        Configuration.ConnectionObjectsSerializableWrapper.DefaultConnection = newConn.GUID;
                        
                    }
                    else if (newConn.IsDefaultConnection)
                    {
                        SetDefaultConnection(newConn.OLEDBConnectString);
                    }
                    Configuration.ConnectionObjectsSerializableWrapper.ConnectionObjects.Add(newConn);
                }
                
                else
                { 
                 System.Windows.Forms.MessageBox.Show(this, "The selected connection already exists and has been configured!\r\n" + newConn.ServerName + "." + newConn.Catalog, "Connection Manager",
                     MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                FileSystem.SaveConnectionsConfig();
                dcc.SaveConfiguration(dlg);
                
            }
        }
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            if (listViewExConnections.SelectedItems.Count > 0)
            {
               
                foreach (ConnectionObject aConn in Configuration.ConnectionObjects)
                {
                    if (((ConnectionObject)listViewExConnections.SelectedItems[0].Tag).ConnectString == aConn.ConnectString)
                    {
                        LaunchConnectionConfiguration(LaunchMode.EditConnection, aConn);
                        break;
                    }
                }
                RefreshList();
              }
           
        }
        private void buttonSetAsDefault_Click(object sender, EventArgs e)
        {
            if (listViewExConnections.SelectedItems.Count > 0)
            {

                foreach (ConnectionObject aConn in Configuration.ConnectionObjectsSerializableWrapper.ConnectionObjects)
                {
                    if (((ConnectionObject)listViewExConnections.SelectedItems[0].Tag).ConnectString == aConn.ConnectString)
                    {
                        aConn.IsDefaultConnection = true;
                        SetDefaultConnection(aConn.OLEDBConnectString);
                        Configuration.ConnectionObjectsSerializableWrapper.DefaultConnection = aConn.GUID;
                        FileSystem.SaveConnectionsConfig();
                        System.Windows.Forms.MessageBox.Show(this, "Default Connection and settings saved", "SydeVel Connection Manager",
                                              MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    }
                    else
                    {
                        aConn.IsDefaultConnection = false;
                    }
                }
                RefreshList();
            }
        }
        /// <summary>
        /// Sets the connection in safe place
        /// </summary>
        /// <param name="OLEDBConnectString">OLEDB Connection Format</param>
        private void SetDefaultConnection(string OLEDBConnectString)
        {
            Configuration.SetRepositoryConnectionString(OLEDBConnectString);
                string ClassiConnectionString = SydeVel.Licensing.LicenseManager.EncryptConnectionStringToClassic(OLEDBConnectString);
                WindowsRegistry.SaveSetting("SydeVel", "Repository", "ConnectString", ClassiConnectionString);
                WindowsRegistry.SaveSetting("SydeVel", "Repository", "Provider", Configuration.GetDbProvider(OLEDBConnectString));
                WindowsRegistry.SaveSetting("SydeVel", "Repository", "DataSource", Configuration.GetServerName(OLEDBConnectString));
                WindowsRegistry.SaveSetting("SydeVel", "Repository", "Login", Configuration.GetLogin(OLEDBConnectString));
                WindowsRegistry.SaveSetting("SydeVel", "Repository", "Catalog", Configuration.GetDbName(OLEDBConnectString));
            if(Configuration.Settings.ProductKey=="{DEMO-PRODUCT-KEY-PLACEHOLDER}"){
                WindowsRegistry.SaveSetting("SydeVel", "Config", "ProductKey", "demo");
            }else{
                WindowsRegistry.SaveSetting("SydeVel", "Config", "ProductKey",Configuration.Settings.ProductKey);
            }
        }
        private void buttonAPITestConnection_Click(object sender, EventArgs e)
        {
        }
        private void toolStripButtonAddConnection_Click(object sender, EventArgs e)
        {
            LaunchConnectionConfiguration(LaunchMode.NewConnection);
            RefreshList();
        }

        private void toolStripButtonEditConnection_Click(object sender, EventArgs e)
        {
            buttonEdit_Click(this, e);
        }

        private void toolStripButtonSaveConnectionDefault_Click(object sender, EventArgs e)
        {
            buttonSetAsDefault_Click(this, e);
        }

        private void toolStripButtonDeleteConnection_Click(object sender, EventArgs e)
        {
            buttonRemoveConnection_Click(this, e);
        }

        private void toolStripRefresh_Click(object sender, EventArgs e)
        {
            RefreshList();
        }

        private void listViewExConnections_DoubleClick(object sender, EventArgs e)
        {
            if (listViewExConnections.SelectedItems.Count > 0)
            {
                buttonEdit_Click(this, e);
            }
        }
    }
}
