// Stand-in for the Windows Active Directory object picker (IDsObjectPicker, which this dialog shows
// on Windows): there is no domain or directory here. The dialog is a plain form listing the accounts
// it can see, this machine's local user accounts (the /etc/passwd entries whose shell is a login
// shell of /etc/shells, or the current user where there is no /etc/passwd), as DirectoryObjects with
// the path WinNT://<machine>/<user> and the class "user". Local accounts have no UPN.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace SydeVel.Interface.ActiveDirectoryDialog
{
    /// <summary>
    /// Lets the user pick directory objects; after OK, SelectedObjects holds the chosen ones.
    /// </summary>
    public class DirectoryObjectPickerDialog : Form
    {
        private ObjectTypes _AllowedObjectTypes = ObjectTypes.All;
        private ObjectTypes _DefaultObjectTypes = ObjectTypes.All;
        private Locations _AllowedLocations = Locations.All;
        private Locations _DefaultLocations = Locations.None;
        private string _TargetComputer = "";
        private DirectoryObject[] _SelectedObjects;

        private System.Windows.Forms.Label labelPrompt;
        private System.Windows.Forms.ListView listViewObjects;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private System.Windows.Forms.ColumnHeader columnHeaderPath;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        public DirectoryObjectPickerDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The object types the user may pick from (0 for all). Accounts are listed only when Users
        /// is among them.
        /// </summary>
        public ObjectTypes AllowedObjectTypes
        {
            get { return _AllowedObjectTypes; }
            set { _AllowedObjectTypes = value; }
        }

        /// <summary>
        /// The object types selected at first in the picker's filter; kept for the caller, the list
        /// here has only one kind.
        /// </summary>
        public ObjectTypes DefaultObjectTypes
        {
            get { return _DefaultObjectTypes; }
            set { _DefaultObjectTypes = value; }
        }

        /// <summary>
        /// The locations the user may pick from (0 for all). Accounts are listed only when
        /// LocalComputer is among them.
        /// </summary>
        public Locations AllowedLocations
        {
            get { return _AllowedLocations; }
            set { _AllowedLocations = value; }
        }

        /// <summary>
        /// The location selected at first; kept for the caller, the list here has only one location.
        /// </summary>
        public Locations DefaultLocations
        {
            get { return _DefaultLocations; }
            set { _DefaultLocations = value; }
        }

        /// <summary>
        /// Whether more than one object may be picked.
        /// </summary>
        public bool MultiSelect
        {
            get { return listViewObjects.MultiSelect; }
            set { listViewObjects.MultiSelect = value; }
        }

        /// <summary>
        /// The computer whose accounts are listed; empty for this machine. Only this machine's
        /// accounts can be seen.
        /// </summary>
        public string TargetComputer
        {
            get { return _TargetComputer; }
            set { _TargetComputer = value ?? ""; }
        }

        /// <summary>
        /// The objects chosen when the dialog closed with OK; null before that or after Cancel.
        /// </summary>
        public DirectoryObject[] SelectedObjects
        {
            get { return _SelectedObjects; }
        }

        private void DirectoryObjectPickerDialog_Load(object sender, EventArgs e)
        {
            _SelectedObjects = null;
            listViewObjects.Items.Clear();

            string machine = Environment.MachineName;
            labelPrompt.Text = "Select from the user accounts of " + machine + ":";

            if (_TargetComputer.Length > 0 && !string.Equals(_TargetComputer, machine, StringComparison.OrdinalIgnoreCase)
                && _TargetComputer != "." && !string.Equals(_TargetComputer, "localhost", StringComparison.OrdinalIgnoreCase))
            {
                labelPrompt.Text = "The accounts of " + _TargetComputer + " cannot be seen from this machine.";
                return;
            }
            if ((_AllowedObjectTypes != ObjectTypes.None && (_AllowedObjectTypes & ObjectTypes.Users) == 0)
                || (_AllowedLocations != Locations.None && (_AllowedLocations & Locations.LocalComputer) == 0))
            {
                labelPrompt.Text = "No account of " + machine + " is of the allowed types and locations.";
                return;
            }

            foreach (string user in GetLocalUserNames())
            {
                DirectoryObject obj = new DirectoryObject(user, "WinNT://" + machine + "/" + user, "user", "");
                ListViewItem item = new ListViewItem(new string[] { obj.Name, obj.Path });
                item.Tag = obj;
                listViewObjects.Items.Add(item);
            }
        }

        /// <summary>
        /// The local accounts that can log in: /etc/passwd entries whose shell is listed in
        /// /etc/shells, and the current user.
        /// </summary>
        private static List<string> GetLocalUserNames()
        {
            List<string> users = new List<string>();
            if (File.Exists("/etc/passwd"))
            {
                List<string> shells = new List<string>();
                if (File.Exists("/etc/shells"))
                {
                    foreach (string line in File.ReadAllLines("/etc/shells"))
                    {
                        if (line.Trim().Length > 0 && !line.StartsWith("#"))
                        {
                            shells.Add(line.Trim());
                        }
                    }
                }
                // name:password:uid:gid:comment:home:shell
                foreach (string line in File.ReadAllLines("/etc/passwd"))
                {
                    string[] fields = line.Split(':');
                    if (fields.Length >= 7 && shells.Contains(fields[6].Trim()))
                    {
                        users.Add(fields[0]);
                    }
                }
            }
            if (!users.Contains(Environment.UserName))
            {
                users.Add(Environment.UserName);
            }
            return users;
        }

        private void listViewObjects_SelectedIndexChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = listViewObjects.SelectedItems.Count > 0;
        }

        private void listViewObjects_DoubleClick(object sender, EventArgs e)
        {
            if (listViewObjects.SelectedItems.Count > 0)
            {
                buttonOK.PerformClick();
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            List<DirectoryObject> objs = new List<DirectoryObject>();
            foreach (ListViewItem item in listViewObjects.SelectedItems)
            {
                objs.Add((DirectoryObject)item.Tag);
            }
            _SelectedObjects = objs.ToArray();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            _SelectedObjects = null;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelPrompt = new System.Windows.Forms.Label();
            this.listViewObjects = new System.Windows.Forms.ListView();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderPath = new System.Windows.Forms.ColumnHeader();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelPrompt
            // 
            this.labelPrompt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPrompt.Location = new System.Drawing.Point(12, 9);
            this.labelPrompt.Name = "labelPrompt";
            this.labelPrompt.Size = new System.Drawing.Size(436, 20);
            this.labelPrompt.TabIndex = 0;
            this.labelPrompt.Text = "Select from the user accounts:";
            // 
            // listViewObjects
            // 
            this.listViewObjects.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewObjects.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderName,
            this.columnHeaderPath});
            this.listViewObjects.FullRowSelect = true;
            this.listViewObjects.HideSelection = false;
            this.listViewObjects.Location = new System.Drawing.Point(12, 32);
            this.listViewObjects.MultiSelect = false;
            this.listViewObjects.Name = "listViewObjects";
            this.listViewObjects.Size = new System.Drawing.Size(436, 220);
            this.listViewObjects.TabIndex = 1;
            this.listViewObjects.UseCompatibleStateImageBehavior = false;
            this.listViewObjects.View = System.Windows.Forms.View.Details;
            this.listViewObjects.SelectedIndexChanged += new System.EventHandler(this.listViewObjects_SelectedIndexChanged);
            this.listViewObjects.DoubleClick += new System.EventHandler(this.listViewObjects_DoubleClick);
            // 
            // columnHeaderName
            // 
            this.columnHeaderName.Text = "Name";
            this.columnHeaderName.Width = 140;
            // 
            // columnHeaderPath
            // 
            this.columnHeaderPath.Text = "In Folder";
            this.columnHeaderPath.Width = 270;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Enabled = false;
            this.buttonOK.Location = new System.Drawing.Point(292, 262);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(373, 262);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // DirectoryObjectPickerDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(460, 297);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.listViewObjects);
            this.Controls.Add(this.labelPrompt);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DirectoryObjectPickerDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Users";
            this.Load += new System.EventHandler(this.DirectoryObjectPickerDialog_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
