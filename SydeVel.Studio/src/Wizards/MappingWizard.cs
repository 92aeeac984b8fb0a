using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using SydeVel.API;
using SydeVel.DataAccess;
using SydeVel.MetaModel;

namespace SydeVel.Studio.Wizards
{
    /// <summary>
    /// Makes lineage mappings from the current object to the objects the user picks: each picked
    /// object becomes a TargetMapping or SourceMapping property of the current object (its value
    /// the picked object's ID), with the chosen lineage verb, as the mapping designer's drop and
    /// Save All make them.
    /// </summary>
    public class MappingWizard : Form
    {
        Repository REPOS = new Repository();
        private MetadataObject _CurrentObject;

        /// <summary>
        /// ID of the metadata object the mappings start from. Set before ShowDialog.
        /// </summary>
        public long CurrentObjectId { get; set; }

        public MappingWizard()
        {
            InitializeComponent();
        }

        private void MappingWizard_Load(object sender, EventArgs e)
        {
            _CurrentObject = REPOS.GetMetadataObject(CurrentObjectId);
            labelWelcomeText.Text = "This wizard maps " + _CurrentObject.ObjectTypeName + " '" + _CurrentObject.Name + "' (" + _CurrentObject.MetadataSource + "." + _CurrentObject.MetadataCatalog + ") to the objects you pick: the targets its data goes to or the sources it comes from.";

            // The same vocabulary the mapping grid's verb column lists.
            DataSet dSetVerbs = new DataAccessLayer().FetchMetadataVerbs(DomainMappingTypes.LineageVerbs);
            comboBoxExVerb.DisplayMember = "VocabularyTerm";
            comboBoxExVerb.ValueMember = "Serogate";
            comboBoxExVerb.DataSource = dSetVerbs.Tables[0];

            ObjectTypes types = REPOS.GetObjectTypesDetail(new RepositoryQueryResultArgs());
            foreach (ObjectType type in types)
            {
                comboBoxExObjectType.Items.Add(type);
            }
            if (comboBoxExObjectType.Items.Count > 0)
            {
                comboBoxExObjectType.SelectedIndex = 0;
            }
        }

        private void buttonXSearch_Click(object sender, EventArgs e)
        {
            ObjectType type = comboBoxExObjectType.SelectedItem as ObjectType;
            if (type == null)
            {
                return;
            }

            listViewObjects.Items.Clear();
            MetadataObjects found = new SearchEngine().KeywordSearch(textBoxXKeyword.Text.Trim(), type.ID, SearchMode.Keyword);
            foreach (MetadataObject o in found)
            {
                // Deleted objects and the current object itself are not offered.
                if (o.Deleted || o.ID == CurrentObjectId)
                {
                    continue;
                }
                ListViewItem item = new ListViewItem(new string[] { o.Name, o.ObjectTypeName, o.Parent, o.MetadataCatalog, o.MetadataSource });
                item.Tag = o;
                listViewObjects.Items.Add(item);
            }
        }

        private void wizard1_FinishButtonClick(object sender, CancelEventArgs e)
        {
            if (listViewObjects.CheckedItems.Count == 0)
            {
                MessageBox.Show(this, "Check at least one object to map to.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                wizard1.SelectedPage = wizardPageObjects;
                e.Cancel = true;
                return;
            }

            PropertyTypes mappingType = radioButtonSource.Checked ? PropertyTypes.SourceMapping : PropertyTypes.TargetMapping;
            string mappingDescription = textBoxXDescription.Text.Trim();
            // An empty description falls back to the type's label, as on a drop.
            if (String.IsNullOrEmpty(mappingDescription))
            {
                mappingDescription = radioButtonSource.Checked ? "Source Mapping" : "Target Mapping";
            }
            long mappingVerb = comboBoxExVerb.SelectedValue == null ? 0 : Convert.ToInt64(comboBoxExVerb.SelectedValue);

            Dictionary<long, long> d = new Dictionary<long, long>();
            foreach (ListViewItem item in listViewObjects.CheckedItems)
            {
                MetadataObject o = (MetadataObject)item.Tag;
                Property OProp = new Property();
                OProp.PropertyType = mappingType;
                OProp.Name = mappingDescription;
                OProp.ParentGUID = _CurrentObject.GUID;
                OProp.ParentObject = _CurrentObject.ID;
                OProp.Value = o.ID.ToString();
                REPOS.UpdateMetadataProperty(OProp, true, true);
                if (mappingVerb > 0)
                {
                    d[OProp.ID] = mappingVerb;
                }
            }
            REPOS.UpdateControlledVocabularyVerbs(DomainMappingTypes.LineageVerbs, d);

            MessageBox.Show(this, listViewObjects.CheckedItems.Count + " mapping(s) saved for " + _CurrentObject.Name + ".", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void wizard1_CancelButtonClick(object sender, CancelEventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private DevComponents.DotNetBar.Wizard wizard1;
        private DevComponents.DotNetBar.WizardPage wizardPageWelcome;
        private DevComponents.DotNetBar.WizardPage wizardPageMapping;
        private DevComponents.DotNetBar.WizardPage wizardPageObjects;
        private System.Windows.Forms.Label labelWelcomeTitle;
        private System.Windows.Forms.Label labelWelcomeText;
        private System.Windows.Forms.RadioButton radioButtonTarget;
        private System.Windows.Forms.RadioButton radioButtonSource;
        private DevComponents.DotNetBar.LabelX labelXVerb;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExVerb;
        private DevComponents.DotNetBar.LabelX labelXDescription;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxXDescription;
        private DevComponents.DotNetBar.LabelX labelXObjectType;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExObjectType;
        private DevComponents.DotNetBar.LabelX labelXKeyword;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxXKeyword;
        private DevComponents.DotNetBar.ButtonX buttonXSearch;
        private System.Windows.Forms.ListView listViewObjects;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private System.Windows.Forms.ColumnHeader columnHeaderType;
        private System.Windows.Forms.ColumnHeader columnHeaderParent;
        private System.Windows.Forms.ColumnHeader columnHeaderCatalog;
        private System.Windows.Forms.ColumnHeader columnHeaderSource;

        private void InitializeComponent()
        {
            this.wizard1 = new DevComponents.DotNetBar.Wizard();
            this.wizardPageWelcome = new DevComponents.DotNetBar.WizardPage();
            this.labelWelcomeTitle = new System.Windows.Forms.Label();
            this.labelWelcomeText = new System.Windows.Forms.Label();
            this.wizardPageMapping = new DevComponents.DotNetBar.WizardPage();
            this.radioButtonTarget = new System.Windows.Forms.RadioButton();
            this.radioButtonSource = new System.Windows.Forms.RadioButton();
            this.labelXVerb = new DevComponents.DotNetBar.LabelX();
            this.comboBoxExVerb = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelXDescription = new DevComponents.DotNetBar.LabelX();
            this.textBoxXDescription = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.wizardPageObjects = new DevComponents.DotNetBar.WizardPage();
            this.labelXObjectType = new DevComponents.DotNetBar.LabelX();
            this.comboBoxExObjectType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelXKeyword = new DevComponents.DotNetBar.LabelX();
            this.textBoxXKeyword = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.buttonXSearch = new DevComponents.DotNetBar.ButtonX();
            this.listViewObjects = new System.Windows.Forms.ListView();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderParent = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCatalog = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSource = new System.Windows.Forms.ColumnHeader();
            this.wizard1.SuspendLayout();
            this.wizardPageWelcome.SuspendLayout();
            this.wizardPageMapping.SuspendLayout();
            this.wizardPageObjects.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizard1
            // 
            this.wizard1.CancelButtonText = "Cancel";
            this.wizard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizard1.FinishButtonText = "Finish";
            this.wizard1.Location = new System.Drawing.Point(0, 0);
            this.wizard1.Name = "wizard1";
            this.wizard1.Size = new System.Drawing.Size(634, 440);
            this.wizard1.TabIndex = 0;
            this.wizard1.WizardPages.AddRange(new DevComponents.DotNetBar.WizardPage[] {
            this.wizardPageWelcome,
            this.wizardPageMapping,
            this.wizardPageObjects});
            this.wizard1.FinishButtonClick += new System.ComponentModel.CancelEventHandler(this.wizard1_FinishButtonClick);
            this.wizard1.CancelButtonClick += new System.ComponentModel.CancelEventHandler(this.wizard1_CancelButtonClick);
            // 
            // wizardPageWelcome
            // 
            this.wizardPageWelcome.Controls.Add(this.labelWelcomeTitle);
            this.wizardPageWelcome.Controls.Add(this.labelWelcomeText);
            this.wizardPageWelcome.InteriorPage = false;
            this.wizardPageWelcome.Name = "wizardPageWelcome";
            this.wizardPageWelcome.Size = new System.Drawing.Size(634, 394);
            this.wizardPageWelcome.TabIndex = 0;
            // 
            // labelWelcomeTitle
            // 
            this.labelWelcomeTitle.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.labelWelcomeTitle.Location = new System.Drawing.Point(20, 20);
            this.labelWelcomeTitle.Name = "labelWelcomeTitle";
            this.labelWelcomeTitle.Size = new System.Drawing.Size(590, 30);
            this.labelWelcomeTitle.TabIndex = 0;
            this.labelWelcomeTitle.Text = "Lineage Mapping Wizard";
            // 
            // labelWelcomeText
            // 
            this.labelWelcomeText.Location = new System.Drawing.Point(20, 64);
            this.labelWelcomeText.Name = "labelWelcomeText";
            this.labelWelcomeText.Size = new System.Drawing.Size(590, 80);
            this.labelWelcomeText.TabIndex = 1;
            // 
            // wizardPageMapping
            // 
            this.wizardPageMapping.Controls.Add(this.radioButtonTarget);
            this.wizardPageMapping.Controls.Add(this.radioButtonSource);
            this.wizardPageMapping.Controls.Add(this.labelXVerb);
            this.wizardPageMapping.Controls.Add(this.comboBoxExVerb);
            this.wizardPageMapping.Controls.Add(this.labelXDescription);
            this.wizardPageMapping.Controls.Add(this.textBoxXDescription);
            this.wizardPageMapping.Name = "wizardPageMapping";
            this.wizardPageMapping.PageDescription = "Choose the direction of the mappings, their lineage verb and description.";
            this.wizardPageMapping.PageTitle = "Mapping";
            this.wizardPageMapping.Size = new System.Drawing.Size(634, 294);
            this.wizardPageMapping.TabIndex = 1;
            // 
            // radioButtonTarget
            // 
            this.radioButtonTarget.Checked = true;
            this.radioButtonTarget.Location = new System.Drawing.Point(16, 16);
            this.radioButtonTarget.Name = "radioButtonTarget";
            this.radioButtonTarget.Size = new System.Drawing.Size(400, 24);
            this.radioButtonTarget.TabIndex = 0;
            this.radioButtonTarget.TabStop = true;
            this.radioButtonTarget.Text = "Target Mappings (the picked objects receive this object's data)";
            // 
            // radioButtonSource
            // 
            this.radioButtonSource.Location = new System.Drawing.Point(16, 42);
            this.radioButtonSource.Name = "radioButtonSource";
            this.radioButtonSource.Size = new System.Drawing.Size(400, 24);
            this.radioButtonSource.TabIndex = 1;
            this.radioButtonSource.Text = "Source Mappings (the picked objects feed this object)";
            // 
            // labelXVerb
            // 
            this.labelXVerb.Location = new System.Drawing.Point(16, 82);
            this.labelXVerb.Name = "labelXVerb";
            this.labelXVerb.Size = new System.Drawing.Size(90, 23);
            this.labelXVerb.TabIndex = 2;
            this.labelXVerb.Text = "Lineage Verb:";
            // 
            // comboBoxExVerb
            // 
            this.comboBoxExVerb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExVerb.Location = new System.Drawing.Point(112, 82);
            this.comboBoxExVerb.Name = "comboBoxExVerb";
            this.comboBoxExVerb.Size = new System.Drawing.Size(300, 21);
            this.comboBoxExVerb.TabIndex = 3;
            // 
            // labelXDescription
            // 
            this.labelXDescription.Location = new System.Drawing.Point(16, 114);
            this.labelXDescription.Name = "labelXDescription";
            this.labelXDescription.Size = new System.Drawing.Size(90, 23);
            this.labelXDescription.TabIndex = 4;
            this.labelXDescription.Text = "Description:";
            // 
            // textBoxXDescription
            // 
            this.textBoxXDescription.Location = new System.Drawing.Point(112, 114);
            this.textBoxXDescription.Name = "textBoxXDescription";
            this.textBoxXDescription.Size = new System.Drawing.Size(300, 20);
            this.textBoxXDescription.TabIndex = 5;
            // 
            // wizardPageObjects
            // 
            this.wizardPageObjects.Controls.Add(this.labelXObjectType);
            this.wizardPageObjects.Controls.Add(this.comboBoxExObjectType);
            this.wizardPageObjects.Controls.Add(this.labelXKeyword);
            this.wizardPageObjects.Controls.Add(this.textBoxXKeyword);
            this.wizardPageObjects.Controls.Add(this.buttonXSearch);
            this.wizardPageObjects.Controls.Add(this.listViewObjects);
            this.wizardPageObjects.Name = "wizardPageObjects";
            this.wizardPageObjects.PageDescription = "Search the repository and check the objects to map to, then press Finish.";
            this.wizardPageObjects.PageTitle = "Objects";
            this.wizardPageObjects.Size = new System.Drawing.Size(634, 294);
            this.wizardPageObjects.TabIndex = 2;
            // 
            // labelXObjectType
            // 
            this.labelXObjectType.Location = new System.Drawing.Point(8, 8);
            this.labelXObjectType.Name = "labelXObjectType";
            this.labelXObjectType.Size = new System.Drawing.Size(80, 23);
            this.labelXObjectType.TabIndex = 0;
            this.labelXObjectType.Text = "Object Type:";
            // 
            // comboBoxExObjectType
            // 
            this.comboBoxExObjectType.DisplayMember = "Name";
            this.comboBoxExObjectType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExObjectType.Location = new System.Drawing.Point(94, 8);
            this.comboBoxExObjectType.Name = "comboBoxExObjectType";
            this.comboBoxExObjectType.Size = new System.Drawing.Size(180, 21);
            this.comboBoxExObjectType.TabIndex = 1;
            // 
            // labelXKeyword
            // 
            this.labelXKeyword.Location = new System.Drawing.Point(284, 8);
            this.labelXKeyword.Name = "labelXKeyword";
            this.labelXKeyword.Size = new System.Drawing.Size(60, 23);
            this.labelXKeyword.TabIndex = 2;
            this.labelXKeyword.Text = "Keyword:";
            // 
            // textBoxXKeyword
            // 
            this.textBoxXKeyword.Location = new System.Drawing.Point(350, 8);
            this.textBoxXKeyword.Name = "textBoxXKeyword";
            this.textBoxXKeyword.Size = new System.Drawing.Size(180, 20);
            this.textBoxXKeyword.TabIndex = 3;
            // 
            // buttonXSearch
            // 
            this.buttonXSearch.Location = new System.Drawing.Point(540, 6);
            this.buttonXSearch.Name = "buttonXSearch";
            this.buttonXSearch.Size = new System.Drawing.Size(80, 25);
            this.buttonXSearch.TabIndex = 4;
            this.buttonXSearch.Text = "Search";
            this.buttonXSearch.Click += new System.EventHandler(this.buttonXSearch_Click);
            // 
            // listViewObjects
            // 
            this.listViewObjects.CheckBoxes = true;
            this.listViewObjects.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderName,
            this.columnHeaderType,
            this.columnHeaderParent,
            this.columnHeaderCatalog,
            this.columnHeaderSource});
            this.listViewObjects.FullRowSelect = true;
            this.listViewObjects.Location = new System.Drawing.Point(8, 40);
            this.listViewObjects.Name = "listViewObjects";
            this.listViewObjects.Size = new System.Drawing.Size(612, 244);
            this.listViewObjects.TabIndex = 5;
            this.listViewObjects.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderName
            // 
            this.columnHeaderName.Text = "Name";
            this.columnHeaderName.Width = 160;
            // 
            // columnHeaderType
            // 
            this.columnHeaderType.Text = "Object Type";
            this.columnHeaderType.Width = 100;
            // 
            // columnHeaderParent
            // 
            this.columnHeaderParent.Text = "Parent";
            this.columnHeaderParent.Width = 120;
            // 
            // columnHeaderCatalog
            // 
            this.columnHeaderCatalog.Text = "Catalog";
            this.columnHeaderCatalog.Width = 110;
            // 
            // columnHeaderSource
            // 
            this.columnHeaderSource.Text = "Metadata Source";
            this.columnHeaderSource.Width = 110;
            // 
            // MappingWizard
            // 
            this.ClientSize = new System.Drawing.Size(634, 440);
            this.Controls.Add(this.wizard1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MappingWizard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Mapping Wizard";
            this.Load += new System.EventHandler(this.MappingWizard_Load);
            this.wizard1.ResumeLayout(false);
            this.wizardPageWelcome.ResumeLayout(false);
            this.wizardPageMapping.ResumeLayout(false);
            this.wizardPageObjects.ResumeLayout(false);
            this.wizardPageObjects.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
