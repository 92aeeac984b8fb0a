using System;
using System.Data;
using System.Windows.Forms;
using SydeVel.DataAccess;
using SydeVel.MetaModel;

namespace SydeVel.Studio.Dialogs
{
    /// <summary>
    /// Asks for the lineage verb and the description given to the mappings made from a dropped
    /// object type. OK closes with DialogResult.OK; MappingVerb is the verb's Serogate, 0 when
    /// none is chosen.
    /// </summary>
    public class MappingMetadataDialog : Form
    {
        private long _MappingVerb;
        private string _MappingDescription = string.Empty;

        public long MappingVerb
        {
            get { return _MappingVerb; }
        }

        public string MappingDescription
        {
            get { return _MappingDescription; }
        }

        public MappingMetadataDialog()
        {
            InitializeComponent();
        }

        private void MappingMetadataDialog_Load(object sender, EventArgs e)
        {
            // The same vocabulary the mapping grid's verb column lists.
            DataSet dSetVerbs = new DataAccessLayer().FetchMetadataVerbs(DomainMappingTypes.LineageVerbs);
            comboBoxExVerb.DisplayMember = "VocabularyTerm";
            comboBoxExVerb.ValueMember = "Serogate";
            comboBoxExVerb.DataSource = dSetVerbs.Tables[0];
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            _MappingVerb = comboBoxExVerb.SelectedValue == null ? 0 : Convert.ToInt64(comboBoxExVerb.SelectedValue);
            _MappingDescription = textBoxXDescription.Text.Trim();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private DevComponents.DotNetBar.LabelX labelXVerb;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExVerb;
        private DevComponents.DotNetBar.LabelX labelXDescription;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxXDescription;
        private DevComponents.DotNetBar.ButtonX buttonOK;
        private DevComponents.DotNetBar.ButtonX buttonCancel;

        private void InitializeComponent()
        {
            this.labelXVerb = new DevComponents.DotNetBar.LabelX();
            this.comboBoxExVerb = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelXDescription = new DevComponents.DotNetBar.LabelX();
            this.textBoxXDescription = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // labelXVerb
            // 
            this.labelXVerb.Location = new System.Drawing.Point(12, 15);
            this.labelXVerb.Name = "labelXVerb";
            this.labelXVerb.Size = new System.Drawing.Size(90, 23);
            this.labelXVerb.TabIndex = 0;
            this.labelXVerb.Text = "Lineage Verb:";
            // 
            // comboBoxExVerb
            // 
            this.comboBoxExVerb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExVerb.Location = new System.Drawing.Point(108, 15);
            this.comboBoxExVerb.Name = "comboBoxExVerb";
            this.comboBoxExVerb.Size = new System.Drawing.Size(264, 21);
            this.comboBoxExVerb.TabIndex = 1;
            // 
            // labelXDescription
            // 
            this.labelXDescription.Location = new System.Drawing.Point(12, 47);
            this.labelXDescription.Name = "labelXDescription";
            this.labelXDescription.Size = new System.Drawing.Size(90, 23);
            this.labelXDescription.TabIndex = 2;
            this.labelXDescription.Text = "Description:";
            // 
            // textBoxXDescription
            // 
            this.textBoxXDescription.Location = new System.Drawing.Point(108, 47);
            this.textBoxXDescription.Name = "textBoxXDescription";
            this.textBoxXDescription.Size = new System.Drawing.Size(264, 20);
            this.textBoxXDescription.TabIndex = 3;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(206, 84);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 25);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(292, 84);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 25);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // MappingMetadataDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(384, 121);
            this.Controls.Add(this.labelXVerb);
            this.Controls.Add(this.comboBoxExVerb);
            this.Controls.Add(this.labelXDescription);
            this.Controls.Add(this.textBoxXDescription);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MappingMetadataDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Mapping Verb and Description";
            this.Load += new System.EventHandler(this.MappingMetadataDialog_Load);
            this.ResumeLayout(false);

        }
    }
}
