using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using SydeVel.MetaModel;
using SydeVel.API;

namespace SydeVel.Studio.Dialogs
{
	/// <summary>
	/// Renames the category, metadata source, catalog, artifact or object type that the caller
	/// puts in advPropertyGrid1.SelectedObject. The grid shows the item; Ok renames it in the
	/// repository given to the constructor and closes with DialogResult.OK.
	/// </summary>
	public class Rename : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		public AdvPropertyGrid advPropertyGrid1;
		private LabelX labelNewName;
		private TextBoxX textBoxNewName;
		private ButtonX buttonOK;
		private ButtonX buttonCancel;

		private Repository _Repository;

		public Rename(Repository repository)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			_Repository = repository;
		}

		/// <summary>
		/// The name of the selected item, or null when the item is of another class.
		/// </summary>
		private string CurrentName
		{
			get
			{
				object item = advPropertyGrid1.SelectedObject;
				if (item is Category) return ((Category)item).Name;
				if (item is MetadataSource) return ((MetadataSource)item).Name;
				if (item is Catalog) return ((Catalog)item).Name;
				if (item is MetadataObject) return ((MetadataObject)item).Name;
				if (item is ObjectType) return ((ObjectType)item).Name;
				return null;
			}
		}

		private void Rename_Load(object sender, EventArgs e)
		{
			textBoxNewName.Text = CurrentName;
			this.Text = "Rename - " + CurrentName;
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// An empty name, or one that another item of the same kind and place already has, keeps
		/// the dialog open. The item's Name is changed after the repository rename, which still
		/// needs the old name.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			string newName = textBoxNewName.Text.Trim();
			object item = advPropertyGrid1.SelectedObject;

			if (newName.Length == 0)
			{
				MessageBox.Show("No Name Specified", "Rename", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (newName == CurrentName)
			{
				Close();
				return;
			}

			long Key = 0;
			bool renamed = false;
			if (item is Category)
			{
				Category oCategory = (Category)item;
				Key = _Repository.DAL.FetchCategoryKey(newName, oCategory.Type, oCategory.ParentCategoryID);
				if (Key <= 0)
				{
					renamed = _Repository.RenameCategory(oCategory, newName);
					if (renamed) oCategory.Name = newName;
				}
			}
			else if (item is MetadataSource)
			{
				MetadataSource oSource = (MetadataSource)item;
				Key = _Repository.DAL.FetchDataSourceKey(newName);
				if (Key <= 0)
				{
					renamed = _Repository.RenameMetadataSource(oSource, newName);
					if (renamed) oSource.Name = newName;
				}
			}
			else if (item is Catalog)
			{
				Catalog oCatalog = (Catalog)item;
				Key = _Repository.DAL.FetchCatalogKey(oCatalog.MetadataSourceName, newName);
				if (Key <= 0)
				{
					renamed = _Repository.RenameMetadataCatalog(oCatalog, newName);
					if (renamed) oCatalog.Name = newName;
				}
			}
			else if (item is MetadataObject)
			{
				MetadataObject oObject = (MetadataObject)item;
				Key = _Repository.DAL.FetchMetadataObjectKey(oObject.ObjectTypeID, oObject.MetadataSource, oObject.MetadataCatalog, newName, oObject.Parent, oObject.ParentId);
				if (Key <= 0)
				{
					renamed = _Repository.RenameObject(oObject, newName);
					if (renamed) oObject.Name = newName;
				}
			}
			else if (item is ObjectType)
			{
				ObjectType oType = (ObjectType)item;
				Key = _Repository.GetObjectTypeSerogate(newName);
				if (Key <= 0)
				{
					renamed = _Repository.RenameObjectType(oType, newName);
					if (renamed) oType.Name = newName;
				}
			}

			if (Key > 0)
			{
				MessageBox.Show("An item named " + newName + " Already Exists!", Application.ProductName.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			if (!renamed)
			{
				MessageBox.Show("There was a problem renaming at this time! You may also check the logs for more information", Application.ProductName.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			this.DialogResult = DialogResult.OK;
			Close();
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
			this.advPropertyGrid1 = new DevComponents.DotNetBar.AdvPropertyGrid();
			this.labelNewName = new DevComponents.DotNetBar.LabelX();
			this.textBoxNewName = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.buttonOK = new DevComponents.DotNetBar.ButtonX();
			this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
			((System.ComponentModel.ISupportInitialize)(this.advPropertyGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// advPropertyGrid1
			// 
			this.advPropertyGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.advPropertyGrid1.Location = new System.Drawing.Point(12, 12);
			this.advPropertyGrid1.Name = "advPropertyGrid1";
			this.advPropertyGrid1.Size = new System.Drawing.Size(456, 300);
			this.advPropertyGrid1.TabIndex = 3;
			// 
			// labelNewName
			// 
			this.labelNewName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelNewName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelNewName.Location = new System.Drawing.Point(12, 320);
			this.labelNewName.Name = "labelNewName";
			this.labelNewName.Size = new System.Drawing.Size(75, 20);
			this.labelNewName.TabIndex = 4;
			this.labelNewName.Text = "New Name";
			// 
			// textBoxNewName
			// 
			this.textBoxNewName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxNewName.Border.Class = "TextBoxBorder";
			this.textBoxNewName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.textBoxNewName.Location = new System.Drawing.Point(93, 320);
			this.textBoxNewName.MaxLength = 255;
			this.textBoxNewName.Name = "textBoxNewName";
			this.textBoxNewName.Size = new System.Drawing.Size(375, 22);
			this.textBoxNewName.TabIndex = 0;
			this.textBoxNewName.WatermarkText = "Enter new name";
			// 
			// buttonOK
			// 
			this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonOK.Location = new System.Drawing.Point(312, 354);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "&OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonCancel.Location = new System.Drawing.Point(393, 354);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "&Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// Rename
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(480, 389);
			this.Controls.Add(this.advPropertyGrid1);
			this.Controls.Add(this.labelNewName);
			this.Controls.Add(this.textBoxNewName);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Rename";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Rename";
			this.Load += new System.EventHandler(this.Rename_Load);
			((System.ComponentModel.ISupportInitialize)(this.advPropertyGrid1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
