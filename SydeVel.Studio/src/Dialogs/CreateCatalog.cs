using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using SydeVel.MetaModel;
using SydeVel.API;
using SydeVel.DataAccess;
using SydeVel.Utilities;

namespace SydeVel.Studio.Dialogs
{
	/// <summary>
	/// Creates a new metadata catalog. The caller sets Catalog with its metadata source name and
	/// settings; the dialog takes the name, description and comments and saves the catalog.
	/// </summary>
	public class CreateCatalog : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private GroupBox groupBoxCatalogName;
		private LabelX labelCatalogName;
		private TextBoxX textBoxCatalogName;
		private GroupBox groupBoxKeywordMetadata;
		private TextBoxX textBoxShortDescription;
		private TextBoxX textBoxComments;
		private ButtonX buttonOK;
		private ButtonX buttonCancel;

		private Catalog _Catalog = new Catalog();

		/// <summary>
		/// The catalog to create. Its MetadataSourceName names the source it is created in.
		/// </summary>
		public Catalog Catalog
		{
			get { return _Catalog; }
			set { _Catalog = value; }
		}

		public CreateCatalog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void CreateCatalog_Load(object sender, EventArgs e)
		{
			this.Text = "Create New Metadata Catalog In Metadata Source... " + _Catalog.MetadataSourceName;
			this.Icon = GDI.ImageToIcon(ControlResources.Database);
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// An empty name, or the name of a catalog the source already holds, keeps the dialog
		/// open. Otherwise the catalog is written and its new key stored in Catalog.ID.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			if (textBoxCatalogName.Text.Trim().Length > 0)
			{
				_Catalog.Name = textBoxCatalogName.Text.Trim();
			}
			else
			{
				MessageBox.Show("No Metadata Catalog Name Specified", "Create Object - Metadata Catalog", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (textBoxShortDescription.Text.Length > 0)
			{
				_Catalog.Description = textBoxShortDescription.Text;
			}
			if (textBoxComments.Text.Length > 0)
			{
				_Catalog.Comments = textBoxComments.Text;
			}

			// CHECK FOR DUPLICATE
			if (new DataAccessLayer().FetchCatalogKey(_Catalog.MetadataSourceName, _Catalog.Name) > 0)
			{
				MessageBox.Show("This Metadata Catalog Already Exists!", Application.ProductName.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			long Key = new Repository().UpdateCatalog(_Catalog);
			if (Key > 0)
			{
				_Catalog.ID = Key;
				this.DialogResult = DialogResult.OK;
				Close();
			}
			else
			{
				MessageBox.Show("There was an problem creating Metadata Catalog at this time!  You may also check the logs for more information", Application.ProductName.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBoxCatalogName = new System.Windows.Forms.GroupBox();
			this.labelCatalogName = new DevComponents.DotNetBar.LabelX();
			this.textBoxCatalogName = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.groupBoxKeywordMetadata = new System.Windows.Forms.GroupBox();
			this.textBoxShortDescription = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.textBoxComments = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.buttonOK = new DevComponents.DotNetBar.ButtonX();
			this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
			this.groupBoxCatalogName.SuspendLayout();
			this.groupBoxKeywordMetadata.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxCatalogName
			// 
			this.groupBoxCatalogName.Controls.Add(this.textBoxCatalogName);
			this.groupBoxCatalogName.Controls.Add(this.labelCatalogName);
			this.groupBoxCatalogName.Location = new System.Drawing.Point(5, 12);
			this.groupBoxCatalogName.Name = "groupBoxCatalogName";
			this.groupBoxCatalogName.Size = new System.Drawing.Size(463, 76);
			this.groupBoxCatalogName.TabIndex = 0;
			this.groupBoxCatalogName.TabStop = false;
			// 
			// labelCatalogName
			// 
			this.labelCatalogName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelCatalogName.Location = new System.Drawing.Point(12, 16);
			this.labelCatalogName.Name = "labelCatalogName";
			this.labelCatalogName.Size = new System.Drawing.Size(120, 20);
			this.labelCatalogName.TabIndex = 1;
			this.labelCatalogName.Text = "Catalog Name";
			// 
			// textBoxCatalogName
			// 
			this.textBoxCatalogName.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxCatalogName.Border.Class = "TextBoxBorder";
			this.textBoxCatalogName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.textBoxCatalogName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.textBoxCatalogName.Location = new System.Drawing.Point(12, 40);
			this.textBoxCatalogName.MaxLength = 128;
			this.textBoxCatalogName.Name = "textBoxCatalogName";
			this.textBoxCatalogName.Size = new System.Drawing.Size(443, 22);
			this.textBoxCatalogName.TabIndex = 0;
			this.textBoxCatalogName.WatermarkText = "Enter new catalog name";
			// 
			// groupBoxKeywordMetadata
			// 
			this.groupBoxKeywordMetadata.Controls.Add(this.textBoxShortDescription);
			this.groupBoxKeywordMetadata.Controls.Add(this.textBoxComments);
			this.groupBoxKeywordMetadata.Location = new System.Drawing.Point(5, 94);
			this.groupBoxKeywordMetadata.Name = "groupBoxKeywordMetadata";
			this.groupBoxKeywordMetadata.Size = new System.Drawing.Size(463, 140);
			this.groupBoxKeywordMetadata.TabIndex = 1;
			this.groupBoxKeywordMetadata.TabStop = false;
			this.groupBoxKeywordMetadata.Text = "Keyword Search Metadata";
			// 
			// textBoxShortDescription
			// 
			this.textBoxShortDescription.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxShortDescription.Border.Class = "TextBoxBorder";
			this.textBoxShortDescription.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.textBoxShortDescription.ForeColor = System.Drawing.SystemColors.ControlText;
			this.textBoxShortDescription.Location = new System.Drawing.Point(9, 24);
			this.textBoxShortDescription.MaxLength = 512;
			this.textBoxShortDescription.Name = "textBoxShortDescription";
			this.textBoxShortDescription.Size = new System.Drawing.Size(446, 22);
			this.textBoxShortDescription.TabIndex = 0;
			this.textBoxShortDescription.WatermarkText = "Enter Short Description Here...";
			// 
			// textBoxComments
			// 
			this.textBoxComments.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxComments.Border.Class = "TextBoxBorder";
			this.textBoxComments.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.textBoxComments.ForeColor = System.Drawing.SystemColors.ControlText;
			this.textBoxComments.Location = new System.Drawing.Point(9, 58);
			this.textBoxComments.MaxLength = 512;
			this.textBoxComments.Multiline = true;
			this.textBoxComments.Name = "textBoxComments";
			this.textBoxComments.Size = new System.Drawing.Size(446, 66);
			this.textBoxComments.TabIndex = 1;
			this.textBoxComments.WatermarkText = "Enter Comments Here...";
			// 
			// buttonOK
			// 
			this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonOK.Location = new System.Drawing.Point(312, 246);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "&OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonCancel.Location = new System.Drawing.Point(393, 246);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "&Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// CreateCatalog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(480, 281);
			this.Controls.Add(this.groupBoxCatalogName);
			this.Controls.Add(this.groupBoxKeywordMetadata);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CreateCatalog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Create New Metadata Catalog";
			this.Load += new System.EventHandler(this.CreateCatalog_Load);
			this.groupBoxCatalogName.ResumeLayout(false);
			this.groupBoxKeywordMetadata.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
