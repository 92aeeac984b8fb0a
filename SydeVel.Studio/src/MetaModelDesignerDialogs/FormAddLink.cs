using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using SydeVel.MetaModel;
using SydeVel.API;

namespace SydeVel.Studio.MetaModelDesignerDialogs
{
    /// <summary>
    /// See Also links of an artifact: lists its linked documents and URLs and adds new ones. A
    /// link is stored as a LinkedDocument property of the artifact, named by the link's display
    /// name, whose value is "Description|Location" (Link.ToPropertyValueString). Double-clicking a
    /// link opens its location.
    /// </summary>
    public class FormAddLink : System.Windows.Forms.Form
    {
        #region Fields

        private IContainer components = null;
        private DevComponents.DotNetBar.Controls.ListViewEx listViewLinks;
        private ColumnHeader columnHeaderName;
        private ColumnHeader columnHeaderDescription;
        private ColumnHeader columnHeaderLocation;
        private DevComponents.DotNetBar.LabelX labelLinkName;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxLinkName;
        private DevComponents.DotNetBar.LabelX labelLinkDescription;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxLinkDescription;
        private DevComponents.DotNetBar.LabelX labelLinkLocation;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxLinkLocation;
        private DevComponents.DotNetBar.ButtonX buttonBrowse;
        private DevComponents.DotNetBar.ButtonX buttonAddLink;
        private DevComponents.DotNetBar.ButtonX buttonClose;

        private MetadataObject _CurrentObject;
        private Repository REPOS = new Repository();

        #endregion

        #region Properties

        /// <summary>
        /// The artifact whose links are shown and added to. Must be set before the form loads.
        /// </summary>
        public MetadataObject CurrentObject
        {
            get { return _CurrentObject; }
            set { _CurrentObject = value; }
        }

        #endregion

        #region Methods

        public FormAddLink()
        {
            InitializeComponent();
        }

        private void FormAddLink_Load(object sender, EventArgs e)
        {
            this.Text = "See Also Links - " + _CurrentObject.Name;
            LoadLinks();
        }

        private void LoadLinks()
        {
            listViewLinks.Items.Clear();
            MetaModel.Properties properties = REPOS.GetProperties(_CurrentObject.ID, _CurrentObject.ObjectTypeID, PropertyTypes.LinkedDocument, true, new RepositoryQueryResultArgs(RepositoryQueryResultArgs.DeletedMode.ExcludeDeleted));
            for (int i = 0; i < properties.Count; i++)
            {
                Link link = new Link(properties[i]);
                ListViewItem item = new ListViewItem(new[] { link.DisplayName, link.Description, link.LinkUrl });
                item.Tag = link;
                listViewLinks.Items.Add(item);
            }
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog1 = new OpenFileDialog())
            {
                openFileDialog1.Title = "Linked Document";
                openFileDialog1.Filter = "All files (*.*)|*.*";
                openFileDialog1.RestoreDirectory = true;
                if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    textBoxLinkLocation.Text = openFileDialog1.FileName;
                }
            }
        }

        /// <summary>
        /// A link needs a name and a location, and its name must not be one the artifact already
        /// links; otherwise nothing is saved and the entries stay for correction.
        /// </summary>
        private void buttonAddLink_Click(object sender, EventArgs e)
        {
            if (textBoxLinkName.Text.Trim().Length == 0 || textBoxLinkLocation.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "A link needs a Name and a Location", "Add Link", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            foreach (ListViewItem listed in listViewLinks.Items)
            {
                if (((Link)listed.Tag).DisplayName == textBoxLinkName.Text.Trim())
                {
                    MessageBox.Show(this, "This Link Already Exists!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            Link link = new Link();
            link.DisplayName = textBoxLinkName.Text.Trim();
            link.Description = textBoxLinkDescription.Text.Trim();
            link.LinkUrl = textBoxLinkLocation.Text.Trim();

            Property property = new Property(link.DisplayName, link.ToPropertyValueString(), PropertyTypes.LinkedDocument);
            property.ParentObject = _CurrentObject.ID;
            property.ParentGUID = _CurrentObject.GUID;

            if (REPOS.UpdateMetadataProperty(property, true) > 0)
            {
                textBoxLinkName.Text = string.Empty;
                textBoxLinkDescription.Text = string.Empty;
                textBoxLinkLocation.Text = string.Empty;
                LoadLinks();
            }
            else
            {
                MessageBox.Show(this, "There was a problem adding the Link! Please check the logs.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void listViewLinks_DoubleClick(object sender, EventArgs e)
        {
            if (listViewLinks.SelectedItems.Count == 0)
            {
                return;
            }
            Link link = (Link)listViewLinks.SelectedItems[0].Tag;
            try
            {
                // Shell execute opens a URL or document in its registered handler.
                Process p = new Process();
                p.StartInfo.UseShellExecute = true;
                p.StartInfo.FileName = link.LinkUrl;
                p.Start();
            }
            catch (Exception)
            {
                MessageBox.Show(this, "Please check the Location is a valid document or URL", "See Also Links");
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region Implementation

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listViewLinks = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDescription = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderLocation = new System.Windows.Forms.ColumnHeader();
            this.labelLinkName = new DevComponents.DotNetBar.LabelX();
            this.textBoxLinkName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelLinkDescription = new DevComponents.DotNetBar.LabelX();
            this.textBoxLinkDescription = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelLinkLocation = new DevComponents.DotNetBar.LabelX();
            this.textBoxLinkLocation = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.buttonBrowse = new DevComponents.DotNetBar.ButtonX();
            this.buttonAddLink = new DevComponents.DotNetBar.ButtonX();
            this.buttonClose = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // listViewLinks
            this.listViewLinks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewLinks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderName,
            this.columnHeaderDescription,
            this.columnHeaderLocation});
            this.listViewLinks.FullRowSelect = true;
            this.listViewLinks.HideSelection = false;
            this.listViewLinks.Location = new System.Drawing.Point(12, 12);
            this.listViewLinks.MultiSelect = false;
            this.listViewLinks.Name = "listViewLinks";
            this.listViewLinks.Size = new System.Drawing.Size(576, 200);
            this.listViewLinks.TabIndex = 0;
            this.listViewLinks.UseCompatibleStateImageBehavior = false;
            this.listViewLinks.View = System.Windows.Forms.View.Details;
            this.listViewLinks.DoubleClick += new System.EventHandler(this.listViewLinks_DoubleClick);
            // columnHeaderName
            this.columnHeaderName.Text = "Name";
            this.columnHeaderName.Width = 150;
            // columnHeaderDescription
            this.columnHeaderDescription.Text = "Description";
            this.columnHeaderDescription.Width = 180;
            // columnHeaderLocation
            this.columnHeaderLocation.Text = "Location";
            this.columnHeaderLocation.Width = 240;
            // labelLinkName
            this.labelLinkName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelLinkName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelLinkName.Location = new System.Drawing.Point(12, 224);
            this.labelLinkName.Name = "labelLinkName";
            this.labelLinkName.Size = new System.Drawing.Size(90, 20);
            this.labelLinkName.TabIndex = 9;
            this.labelLinkName.Text = "Name";
            // textBoxLinkName
            this.textBoxLinkName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLinkName.Border.Class = "TextBoxBorder";
            this.textBoxLinkName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxLinkName.Location = new System.Drawing.Point(108, 224);
            this.textBoxLinkName.MaxLength = 255;
            this.textBoxLinkName.Name = "textBoxLinkName";
            this.textBoxLinkName.Size = new System.Drawing.Size(480, 22);
            this.textBoxLinkName.TabIndex = 1;
            this.textBoxLinkName.WatermarkText = "Link display name";
            // labelLinkDescription
            this.labelLinkDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelLinkDescription.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelLinkDescription.Location = new System.Drawing.Point(12, 252);
            this.labelLinkDescription.Name = "labelLinkDescription";
            this.labelLinkDescription.Size = new System.Drawing.Size(90, 20);
            this.labelLinkDescription.TabIndex = 10;
            this.labelLinkDescription.Text = "Description";
            // textBoxLinkDescription
            this.textBoxLinkDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLinkDescription.Border.Class = "TextBoxBorder";
            this.textBoxLinkDescription.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxLinkDescription.Location = new System.Drawing.Point(108, 252);
            this.textBoxLinkDescription.MaxLength = 512;
            this.textBoxLinkDescription.Name = "textBoxLinkDescription";
            this.textBoxLinkDescription.Size = new System.Drawing.Size(480, 22);
            this.textBoxLinkDescription.TabIndex = 2;
            this.textBoxLinkDescription.WatermarkText = "What the document or page is about";
            // labelLinkLocation
            this.labelLinkLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelLinkLocation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelLinkLocation.Location = new System.Drawing.Point(12, 280);
            this.labelLinkLocation.Name = "labelLinkLocation";
            this.labelLinkLocation.Size = new System.Drawing.Size(90, 20);
            this.labelLinkLocation.TabIndex = 11;
            this.labelLinkLocation.Text = "Location";
            // textBoxLinkLocation
            this.textBoxLinkLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLinkLocation.Border.Class = "TextBoxBorder";
            this.textBoxLinkLocation.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxLinkLocation.Location = new System.Drawing.Point(108, 280);
            this.textBoxLinkLocation.Name = "textBoxLinkLocation";
            this.textBoxLinkLocation.Size = new System.Drawing.Size(440, 22);
            this.textBoxLinkLocation.TabIndex = 3;
            this.textBoxLinkLocation.WatermarkText = "URL or document path";
            // buttonBrowse
            this.buttonBrowse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBrowse.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonBrowse.Location = new System.Drawing.Point(554, 280);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(34, 22);
            this.buttonBrowse.TabIndex = 4;
            this.buttonBrowse.Text = "...";
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // buttonAddLink
            this.buttonAddLink.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonAddLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddLink.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonAddLink.Location = new System.Drawing.Point(432, 316);
            this.buttonAddLink.Name = "buttonAddLink";
            this.buttonAddLink.Size = new System.Drawing.Size(75, 23);
            this.buttonAddLink.TabIndex = 5;
            this.buttonAddLink.Text = "&Add Link";
            this.buttonAddLink.Click += new System.EventHandler(this.buttonAddLink_Click);
            // buttonClose
            this.buttonClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonClose.Location = new System.Drawing.Point(513, 316);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 6;
            this.buttonClose.Text = "&Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // FormAddLink
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(600, 351);
            this.Controls.Add(this.listViewLinks);
            this.Controls.Add(this.labelLinkName);
            this.Controls.Add(this.textBoxLinkName);
            this.Controls.Add(this.labelLinkDescription);
            this.Controls.Add(this.textBoxLinkDescription);
            this.Controls.Add(this.labelLinkLocation);
            this.Controls.Add(this.textBoxLinkLocation);
            this.Controls.Add(this.buttonBrowse);
            this.Controls.Add(this.buttonAddLink);
            this.Controls.Add(this.buttonClose);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAddLink";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "See Also Links";
            this.Load += new System.EventHandler(this.FormAddLink_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
