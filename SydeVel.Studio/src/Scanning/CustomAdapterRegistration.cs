/*
 * Windows Forms dialog that writes custom scanner adapters into the repository's Scanners table,
 * and can also register the standard adapters listed in a manifest file. The user first picks a
 * code base in the combo box, which enables the matching group box and the OK button. OK builds a
 * Scanner from the text boxes and hands it to RegisterCustomAdapter. That method looks for a row
 * by machine name and checksum, then updates the row it finds or inserts a new one. For COM
 * adapters the chosen DLL is passed to AdapterRegistration after the row is written.
 * RegisterStandardAdaptersFromManifest feeds each manifest entry through the same
 * RegisterCustomAdapter path.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SydeVel.API;
using SydeVel.IO;
using SydeVel.ScanEngine;
using DevComponents.DotNetBar;
using System.IO;
using DevComponents.Editors;

namespace SydeVel.Studio.Scanning
{
    /// <summary>
    /// Summary description for CustomAdapterRegistration.
    /// </summary>
    public class CustomAdapterRegistration : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private DevComponents.DotNetBar.ButtonX buttonOk;
        private Panel panel1;
        private LabelX labelAssemblyPath;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxAssemblyPath;
        private LabelX labelAssembly;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxAssembly;
        private LabelX labelAdapterName;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxAdapterName;
        private LabelX labelCOMProgId;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxComProgId;
        /// <summary>
        /// Code-base selector whose two item texts are compared as literal strings in both the
        /// selection handler and the OK handler, so changing an item's Text changes which branch
        /// runs.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx1;
        private ComboItem CodeBaseCOM;
        private ComboItem CodeBaseNet;
        private LabelX labelX4;
        private LabelX labelAdapterVersion;
        private LabelX labelAdapterDescription;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxAdapterDescription;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxAdapterVersion;
        private GroupBox groupBox1;
        private Label label1;
        private DevComponents.DotNetBar.ButtonX buttonBrowseforAssembly;
        private GroupBox groupBoxDotNet;
        private GroupBox groupBoxCOM;
        private DevComponents.DotNetBar.ButtonX buttonComDllpath;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxCOMDllPath;
        private LabelX labelComDllPath;

        /// <summary>
        /// Constructor
        /// </summary>
        public CustomAdapterRegistration()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Opens a single-file picker limited to .dll files and copies the chosen path into the
        /// assembly path box. Cancelling the picker leaves the box as it was.
        /// </summary>
        private void buttonBrowseforAssembly_Click(object sender, EventArgs e)
        {
            OpenFileDialog browseDlg = new OpenFileDialog();
            browseDlg.Multiselect = false;
            browseDlg.Filter = "Microsoft .NET Assembly (*.dll)|*.dll";
            if (browseDlg.ShowDialog(this) == DialogResult.OK)
            {
                textBoxAssemblyPath.Text = browseDlg.FileName;
            }
            // The designer gives this browse button a DialogResult of Cancel, which would close
            // the form on click. Resetting it to None keeps the dialog open after browsing.
            DialogResult = DialogResult.None;
        }

        /// <summary>
        /// Enables exactly one of the two group boxes for the chosen code base, so only that
        /// group's fields can be edited before OK.
        /// </summary>
        private void comboBoxEx1_SelectedIndexChanged(object sender, EventArgs e)
        {
              // The texts compared here must match the CodeBaseNet and CodeBaseCOM item texts in
              // InitializeComponent. OK starts disabled and is enabled only by one of these two
              // branches.
              if (comboBoxEx1.SelectedItem.ToString() == ".Net C# or VB")
              {
                 groupBoxDotNet.Enabled = true;
                 groupBoxCOM.Enabled = false;
                 buttonOk.Enabled = true;
                 // .NET adapters are loaded through a fixed proxy ProgId, so it is shown in the
                 // COM field. Switching back to COM leaves this text in place until the user edits
                 // it.
                 this.textBoxComProgId.Text = "ILGenericNetAdapterProxy.ILScanner";
                 return;
              }

              if (comboBoxEx1.SelectedItem.ToString() == "COM VB or other language")
              {
                 groupBoxDotNet.Enabled = false;
                 groupBoxCOM.Enabled = true;
                 buttonOk.Enabled = true;
                 return;
              }
        }

        /// <summary>
        /// Reads the five text fields at click time; nothing is trimmed or checked for emptiness
        /// before it goes to the database.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            //Register Adapter
           Scanner Adapter = new Scanner();
           // A fresh GUID is made on every click, so the checksum lookup in RegisterCustomAdapter
           // finds no row and each OK inserts a new record.
           Adapter.CheckSum = Guid.NewGuid().ToString();
           Adapter.Class = "CUSTOM";
           // ScannerType and Name get the same text, and RegisterCustomAdapter writes Adapter.Name
           // into the ScannerType column.
           Adapter.ScannerType = this.textBoxAdapterName.Text;
           Adapter.Name = this.textBoxAdapterName.Text;
           Adapter.Description = this.textBoxAdapterDescription.Text;
           Adapter.Version = this.textBoxAdapterVersion.Text;
           // Same item texts as in comboBoxEx1_SelectedIndexChanged. OK is only enabled after one
           // of them is chosen.
           if (comboBoxEx1.SelectedItem.ToString() == ".Net C# or VB")
           {
               // These boxes start with prompt text set as Text rather than as a watermark, so a
               // box the user never edited sends that prompt text.
               Adapter.Assembly = this.textBoxAssembly.Text;
               Adapter.AssemblyPath = this.textBoxAssemblyPath.Text;
               // The row stores the proxy ProgId, plus the assembly name and path the proxy is to
               // load.
               Adapter.ProgId = "ILGenericNetAdapterProxy.ILScanner";
               RegisterCustomAdapter(Adapter);
           }
           else if (comboBoxEx1.SelectedItem.ToString() == "COM VB or other language")
           {
               // The repository row is written before the COM DLL is registered with
               // AdapterRegistration.
               Adapter.ProgId = this.textBoxComProgId.Text;
               RegisterCustomAdapter(Adapter);
               //Load the dll
               AdapterRegistration objectAdapterRegistration = new AdapterRegistration();
               // Registration of the DLL runs with whatever path is in the COM box, including its
               // initial prompt text if the user never browsed or typed.
               objectAdapterRegistration.RegisterCOMAdapterDll(this.textBoxCOMDllPath.Text);
           }
           // This message is shown after either branch.
           MessageBox.Show("Adapter Registered Successfully!", "Adapter Plug-in Registration",
                   MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
           // Close runs only after the message box is dismissed, so the dialog stays visible
           // behind it.
           this.Close();
        }

        /// <summary>
        /// Doubles single quotes so a value fits inside a quoted SQL literal, e.g. O'Brien becomes
        /// O''Brien. Null stays null, which String.Format renders as empty text, giving ''.
        /// </summary>
        static string SqlText(object value)
        {
            // Non-string values, such as the Serogate cell passed in by the update branch, are
            // turned into text with ToString before quoting.
            if (value == null)
                return null;
            return value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Builds each statement by String.Format with values passed through SqlText, looks up by
        /// machine name and checksum, then runs one UPDATE or one INSERT. It has no try/catch, so
        /// any exception from the repository calls reaches the caller. It returns true on both
        /// paths.
        /// </summary>
        static bool RegisterCustomAdapter(SydeVel.ScanEngine.Scanner Adapter)
        {
            // A new Repository is created on each call; its DbManager runs all three statements.
            Repository IL = new Repository();
            string strSQL;
            strSQL = String.Format("Select * from Scanners where MachineName = '{0}' and " +
                    "CheckSum = '{1}'", SqlText(Environment.MachineName),
                    SqlText(Adapter.CheckSum));
          // Tables[0] holds the result of the single SELECT above.
          DataSet myDs = IL.DbManager.ExecuteDataSet(CommandType.Text, strSQL);
          // A row already exists for this machine and checksum, so it is updated in place through
          // its Serogate key. Otherwise a new row is inserted.
          if (myDs.Tables[0].Rows.Count > 0)
          {
              //Update Record for machine
              object vSerogate = myDs.Tables[0].Rows[0][0];
              // WizardTab is always written as 1. Machine name and build version come from the
              // running process, not the adapter.
              strSQL = String.Format("UPDATE Scanners " +
                              "SET ScannerType = '{0}', " +
                              "ScannerDescription = '{1}', " +
                              "ScannerVersion = '{2}', EngineBuildVersion = '{3}', " +
                              "ProgID = '{4}', ScannerClass = '{5}', MachineName = '{6}', " +
                              "WizardTab = '{7}', Assembly = '{8}', AssemblyPath = '{9}' " +
                              "WHERE Serogate = '{10}'",
                              SqlText(Adapter.Name),
                              SqlText(Adapter.Description), SqlText(Adapter.Version),
                              SqlText(Application.ProductVersion), SqlText(Adapter.ProgId), SqlText(Adapter.Class), 
                              SqlText(Environment.MachineName), 1, SqlText(Adapter.Assembly),
                              SqlText(Adapter.AssemblyPath),
                              SqlText(vSerogate));
              // The UPDATE leaves Checksum unchanged, since the row was found by that checksum.
              IL.DbManager.ExecuteNonQuery(CommandType.Text, strSQL);
          }
          else
          {
              //Insert New Record for machine
              strSQL = String.Format(@"INSERT INTO Scanners (Serogate,ScannerType,ScannerDescription,ScannerVersion,EngineBuildVersion,ProgID,
                                            Checksum,ScannerClass,MachineName,WizardTab,Assembly,AssemblyPath) 
                                            VALUES({0},'{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}',{9},'{10}','{11}')",
                              IL.GetNextKey,
                              SqlText(Adapter.Name),
                              SqlText(Adapter.Description), SqlText(Adapter.Version), SqlText(Application.ProductVersion), SqlText(Adapter.ProgId),
                              SqlText(Adapter.CheckSum), SqlText(Adapter.Class), SqlText(Environment.MachineName), 1, SqlText(Adapter.Assembly),
                              SqlText(Adapter.AssemblyPath));
              // Serogate, taken from IL.GetNextKey, and WizardTab are placed unquoted in VALUES,
              // while the UPDATE quotes both.
              IL.DbManager.ExecuteNonQuery(CommandType.Text, strSQL);
          }
          // Callers in this form ignore the returned value.
          return true;
        }

        /// <summary>
        /// Reads the adapter manifest and registers each entry on this machine. Entries keep the
        /// CheckSum stored in the manifest, so an entry whose checksum already has a row for this
        /// machine is updated in place rather than inserted again.
        /// </summary>
        public bool RegisterStandardAdaptersFromManifest()
        {
            try
            {
                // The relative manifest path is resolved against the process's current directory.
                AdapterManifest objectAdapterManifest = SerializerUtil.
                    LoadFromFile<AdapterManifest>("Adapters\\Adapters.Manifest");
                // Each Scanner object from the manifest is changed in place: its AssemblyPath is
                // overwritten with the combined full path before registration.
                foreach (Scanner Adapter in objectAdapterManifest.Adapters)
                {
                    //Create the full path
                    Adapter.AssemblyPath = Path.Combine(
                        Path.GetFullPath(objectAdapterManifest.BasePath), Adapter.AssemblyPath);
                    RegisterCustomAdapter(Adapter);   
                }
            }
            catch (Exception ex)
            {
                // An exception from loading the manifest or from any one adapter stops the loop.
                // Adapters registered before it stay in the repository.
                MessageBox.Show(String.Format(
                    "Unable to load adapter manifest: {0}", ex.Message));
            }
            // True is returned even after the catch block ran; the message box is the only sign of
            // failure.
            return true;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // The designer also gives this button a DialogResult of Cancel, so the form would
            // close on click even without this line.
            this.Close();
        }

        /// <summary>
        /// Same pattern as the assembly browse handler, but fills the COM DLL path box.
        /// </summary>
        private void buttonComDllpath_Click(object sender, EventArgs e)
        {
            OpenFileDialog browseDlg = new OpenFileDialog();
            browseDlg.Multiselect = false;
            browseDlg.Filter = "COM Scanner Dll Path (*.dll)|*.dll";
            if (browseDlg.ShowDialog(this) == DialogResult.OK)
            {
                textBoxCOMDllPath.Text = browseDlg.FileName;
            }
            // Same as the assembly browse button: this button's designer DialogResult is Cancel,
            // so it is reset to keep the form open.
            DialogResult = DialogResult.None;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true when called through Dispose(), which releases the designer's
            // components container. It is false from the finalizer, where only the base class
            // cleans up.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomAdapterRegistration));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonOk = new DevComponents.DotNetBar.ButtonX();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBoxDotNet = new System.Windows.Forms.GroupBox();
            this.buttonBrowseforAssembly = new DevComponents.DotNetBar.ButtonX();
            this.labelAssembly = new DevComponents.DotNetBar.LabelX();
            this.textBoxAssembly = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxAssemblyPath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelAssemblyPath = new DevComponents.DotNetBar.LabelX();
            this.groupBoxCOM = new System.Windows.Forms.GroupBox();
            this.buttonComDllpath = new DevComponents.DotNetBar.ButtonX();
            this.textBoxCOMDllPath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelComDllPath = new DevComponents.DotNetBar.LabelX();
            this.textBoxComProgId = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelCOMProgId = new DevComponents.DotNetBar.LabelX();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxEx1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.CodeBaseCOM = new DevComponents.Editors.ComboItem();
            this.CodeBaseNet = new DevComponents.Editors.ComboItem();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelAdapterName = new DevComponents.DotNetBar.LabelX();
            this.textBoxAdapterName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxAdapterVersion = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxAdapterDescription = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelAdapterVersion = new DevComponents.DotNetBar.LabelX();
            this.labelAdapterDescription = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBoxDotNet.SuspendLayout();
            this.groupBoxCOM.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(-2, -1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(236, 50);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(228, -1);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(382, 50);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 6;
            this.pictureBox2.TabStop = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(521, 577);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOk.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonOk.Enabled = false;
            this.buttonOk.Location = new System.Drawing.Point(427, 577);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonOk.TabIndex = 10;
            this.buttonOk.Text = "&Ok";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.groupBoxDotNet);
            this.panel1.Controls.Add(this.groupBoxCOM);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.comboBoxEx1);
            this.panel1.Controls.Add(this.labelX4);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Location = new System.Drawing.Point(-2, 46);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(612, 506);
            this.panel1.TabIndex = 7;
            // 
            // groupBoxDotNet
            // 
            this.groupBoxDotNet.Controls.Add(this.buttonBrowseforAssembly);
            this.groupBoxDotNet.Controls.Add(this.labelAssembly);
            this.groupBoxDotNet.Controls.Add(this.textBoxAssembly);
            this.groupBoxDotNet.Controls.Add(this.textBoxAssemblyPath);
            this.groupBoxDotNet.Controls.Add(this.labelAssemblyPath);
            this.groupBoxDotNet.Enabled = false;
            this.groupBoxDotNet.Location = new System.Drawing.Point(20, 240);
            this.groupBoxDotNet.Name = "groupBoxDotNet";
            this.groupBoxDotNet.Size = new System.Drawing.Size(578, 98);
            this.groupBoxDotNet.TabIndex = 21;
            this.groupBoxDotNet.TabStop = false;
            this.groupBoxDotNet.Text = "Dot Net";
            // 
            // buttonBrowseforAssembly
            // 
            this.buttonBrowseforAssembly.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonBrowseforAssembly.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonBrowseforAssembly.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonBrowseforAssembly.Location = new System.Drawing.Point(544, 59);
            this.buttonBrowseforAssembly.Name = "buttonBrowseforAssembly";
            this.buttonBrowseforAssembly.Size = new System.Drawing.Size(21, 23);
            this.buttonBrowseforAssembly.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonBrowseforAssembly.TabIndex = 6;
            this.buttonBrowseforAssembly.Text = "...";
            this.buttonBrowseforAssembly.Click += new System.EventHandler(this.buttonBrowseforAssembly_Click);
            // 
            // labelAssembly
            // 
            this.labelAssembly.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelAssembly.Location = new System.Drawing.Point(20, 31);
            this.labelAssembly.Name = "labelAssembly";
            this.labelAssembly.Size = new System.Drawing.Size(107, 23);
            this.labelAssembly.TabIndex = 15;
            this.labelAssembly.Text = "Assembly";
            // 
            // textBoxAssembly
            // 
            this.textBoxAssembly.Border.Class = "TextBoxBorder";
            this.textBoxAssembly.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxAssembly.Location = new System.Drawing.Point(134, 31);
            this.textBoxAssembly.Name = "textBoxAssembly";
            this.textBoxAssembly.Size = new System.Drawing.Size(404, 22);
            this.textBoxAssembly.TabIndex = 4;
            this.textBoxAssembly.Text = "Type in the Assembly Name";
            // 
            // textBoxAssemblyPath
            // 
            this.textBoxAssemblyPath.Border.Class = "TextBoxBorder";
            this.textBoxAssemblyPath.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxAssemblyPath.Location = new System.Drawing.Point(134, 59);
            this.textBoxAssemblyPath.Name = "textBoxAssemblyPath";
            this.textBoxAssemblyPath.Size = new System.Drawing.Size(404, 22);
            this.textBoxAssemblyPath.TabIndex = 5;
            this.textBoxAssemblyPath.Text = "Full path to the Assembly dll file";
            // 
            // labelAssemblyPath
            // 
            this.labelAssemblyPath.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelAssemblyPath.Location = new System.Drawing.Point(20, 59);
            this.labelAssemblyPath.Name = "labelAssemblyPath";
            this.labelAssemblyPath.Size = new System.Drawing.Size(107, 23);
            this.labelAssemblyPath.TabIndex = 17;
            this.labelAssemblyPath.Text = "Assembly Path";
            // 
            // groupBoxCOM
            // 
            this.groupBoxCOM.Controls.Add(this.buttonComDllpath);
            this.groupBoxCOM.Controls.Add(this.textBoxCOMDllPath);
            this.groupBoxCOM.Controls.Add(this.labelComDllPath);
            this.groupBoxCOM.Controls.Add(this.textBoxComProgId);
            this.groupBoxCOM.Controls.Add(this.labelCOMProgId);
            this.groupBoxCOM.Enabled = false;
            this.groupBoxCOM.Location = new System.Drawing.Point(20, 361);
            this.groupBoxCOM.Name = "groupBoxCOM";
            this.groupBoxCOM.Size = new System.Drawing.Size(578, 101);
            this.groupBoxCOM.TabIndex = 20;
            this.groupBoxCOM.TabStop = false;
            this.groupBoxCOM.Tag = "";
            this.groupBoxCOM.Text = "COM";
            // 
            // buttonComDllpath
            // 
            this.buttonComDllpath.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonComDllpath.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonComDllpath.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonComDllpath.Location = new System.Drawing.Point(544, 50);
            this.buttonComDllpath.Name = "buttonComDllpath";
            this.buttonComDllpath.Size = new System.Drawing.Size(21, 23);
            this.buttonComDllpath.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonComDllpath.TabIndex = 9;
            this.buttonComDllpath.Text = "...";
            this.buttonComDllpath.Click += new System.EventHandler(this.buttonComDllpath_Click);
            // 
            // textBoxCOMDllPath
            // 
            this.textBoxCOMDllPath.Border.Class = "TextBoxBorder";
            this.textBoxCOMDllPath.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxCOMDllPath.Location = new System.Drawing.Point(134, 50);
            this.textBoxCOMDllPath.Name = "textBoxCOMDllPath";
            this.textBoxCOMDllPath.Size = new System.Drawing.Size(404, 22);
            this.textBoxCOMDllPath.TabIndex = 8;
            this.textBoxCOMDllPath.Text = "Full path to the COM dll file";
            // 
            // labelComDllPath
            // 
            this.labelComDllPath.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelComDllPath.Location = new System.Drawing.Point(20, 50);
            this.labelComDllPath.Name = "labelComDllPath";
            this.labelComDllPath.Size = new System.Drawing.Size(107, 23);
            this.labelComDllPath.TabIndex = 20;
            this.labelComDllPath.Text = "COM dll Path";
            // 
            // textBoxComProgId
            // 
            this.textBoxComProgId.Border.Class = "TextBoxBorder";
            this.textBoxComProgId.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxComProgId.Location = new System.Drawing.Point(134, 21);
            this.textBoxComProgId.Name = "textBoxComProgId";
            this.textBoxComProgId.Size = new System.Drawing.Size(404, 22);
            this.textBoxComProgId.TabIndex = 7;
            this.textBoxComProgId.Text = "When using COM based interface specify the COM progid";
            // 
            // labelCOMProgId
            // 
            this.labelCOMProgId.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelCOMProgId.Location = new System.Drawing.Point(20, 21);
            this.labelCOMProgId.Name = "labelCOMProgId";
            this.labelCOMProgId.Size = new System.Drawing.Size(123, 23);
            this.labelCOMProgId.TabIndex = 11;
            this.labelCOMProgId.Text = "COM ProgId";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(16, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(488, 25);
            this.label1.TabIndex = 19;
            this.label1.Text = "Register Custom Adapter Plugins";
            // 
            // comboBoxEx1
            // 
            this.comboBoxEx1.DisplayMember = "Text";
            this.comboBoxEx1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx1.FormattingEnabled = true;
            this.comboBoxEx1.ItemHeight = 16;
            this.comboBoxEx1.Items.AddRange(new object[] {
            this.CodeBaseCOM,
            this.CodeBaseNet});
            this.comboBoxEx1.Location = new System.Drawing.Point(192, 212);
            this.comboBoxEx1.Name = "comboBoxEx1";
            this.comboBoxEx1.Size = new System.Drawing.Size(207, 22);
            this.comboBoxEx1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.comboBoxEx1.TabIndex = 3;
            this.comboBoxEx1.WatermarkText = "Select Code Base";
            this.comboBoxEx1.SelectedIndexChanged += new System.EventHandler(this.comboBoxEx1_SelectedIndexChanged);
            // 
            // CodeBaseCOM
            // 
            this.CodeBaseCOM.Text = "COM VB or other language";
            // 
            // CodeBaseNet
            // 
            this.CodeBaseNet.Text = ".Net C# or VB";
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX4.Location = new System.Drawing.Point(20, 211);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(160, 23);
            this.labelX4.TabIndex = 8;
            this.labelX4.Text = "Select Adapter Code Base";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelAdapterName);
            this.groupBox1.Controls.Add(this.textBoxAdapterName);
            this.groupBox1.Controls.Add(this.textBoxAdapterVersion);
            this.groupBox1.Controls.Add(this.textBoxAdapterDescription);
            this.groupBox1.Controls.Add(this.labelAdapterVersion);
            this.groupBox1.Controls.Add(this.labelAdapterDescription);
            this.groupBox1.Location = new System.Drawing.Point(20, 56);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(578, 132);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Adapter Details";
            // 
            // labelAdapterName
            // 
            this.labelAdapterName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelAdapterName.Location = new System.Drawing.Point(20, 32);
            this.labelAdapterName.Name = "labelAdapterName";
            this.labelAdapterName.Size = new System.Drawing.Size(140, 23);
            this.labelAdapterName.TabIndex = 13;
            this.labelAdapterName.Text = "Adapter Name";
            // 
            // textBoxAdapterName
            // 
            this.textBoxAdapterName.Border.Class = "TextBoxBorder";
            this.textBoxAdapterName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxAdapterName.Location = new System.Drawing.Point(172, 32);
            this.textBoxAdapterName.Name = "textBoxAdapterName";
            this.textBoxAdapterName.Size = new System.Drawing.Size(366, 22);
            this.textBoxAdapterName.TabIndex = 0;
            this.textBoxAdapterName.WatermarkText = "Enter Name for your Adapter";
            // 
            // textBoxAdapterVersion
            // 
            this.textBoxAdapterVersion.Border.Class = "TextBoxBorder";
            this.textBoxAdapterVersion.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxAdapterVersion.Location = new System.Drawing.Point(172, 90);
            this.textBoxAdapterVersion.Name = "textBoxAdapterVersion";
            this.textBoxAdapterVersion.Size = new System.Drawing.Size(176, 22);
            this.textBoxAdapterVersion.TabIndex = 2;
            this.textBoxAdapterVersion.WatermarkText = "Give your adapter a version";
            // 
            // textBoxAdapterDescription
            // 
            this.textBoxAdapterDescription.Border.Class = "TextBoxBorder";
            this.textBoxAdapterDescription.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxAdapterDescription.Location = new System.Drawing.Point(172, 61);
            this.textBoxAdapterDescription.Name = "textBoxAdapterDescription";
            this.textBoxAdapterDescription.Size = new System.Drawing.Size(366, 22);
            this.textBoxAdapterDescription.TabIndex = 1;
            this.textBoxAdapterDescription.WatermarkText = "Provide short description for your adapter";
            // 
            // labelAdapterVersion
            // 
            this.labelAdapterVersion.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelAdapterVersion.Location = new System.Drawing.Point(20, 90);
            this.labelAdapterVersion.Name = "labelAdapterVersion";
            this.labelAdapterVersion.Size = new System.Drawing.Size(123, 23);
            this.labelAdapterVersion.TabIndex = 7;
            this.labelAdapterVersion.Text = "Version";
            // 
            // labelAdapterDescription
            // 
            this.labelAdapterDescription.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelAdapterDescription.Location = new System.Drawing.Point(20, 61);
            this.labelAdapterDescription.Name = "labelAdapterDescription";
            this.labelAdapterDescription.Size = new System.Drawing.Size(140, 23);
            this.labelAdapterDescription.TabIndex = 6;
            this.labelAdapterDescription.Text = "Adapter Description";
            // 
            // CustomAdapterRegistration
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(608, 615);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomAdapterRegistration";
            this.Text = "Custom Adapter Registration";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.groupBoxDotNet.ResumeLayout(false);
            this.groupBoxCOM.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
