using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using SydeVel.MetaModel;
using SydeVel.Studio.User_Controls.UITypeEditors;

namespace SydeVel.Studio.Dialogs
{
	/// <summary>
	/// Shows the properties of a built-in domain or of a category, read-only.
	/// </summary>
	public class DomainCategoryProperties : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private AdvPropertyGrid advPropertyGridDomainCategory;
		private ButtonX buttonOK;

		public DomainCategoryProperties()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// The domain or category shown. The callers assign a Domain or a Category, and set
		/// Description on it before the dialog shows.
		/// </summary>
		public DomainCategoryItem DomainCategory { get; set; }

		private void DomainCategoryProperties_Load(object sender, EventArgs e)
		{
			if (DomainCategory != null)
			{
				this.Text = "Properties - " + DomainCategory.Name;
				PropertyGridHelpers.SetPropertyGridReadOnly(DomainCategory.Item, advPropertyGridDomainCategory);
				advPropertyGridDomainCategory.SelectedObject = DomainCategory.Item;
			}
		}

		/// <summary>
		/// Holds the Domain or the Category that DomainCategory is given (either converts to it)
		/// and reads and writes its Name and Description. A Domain is read back with a cast.
		/// </summary>
		public class DomainCategoryItem
		{
			private readonly Domain _Domain;
			private readonly Category _Category;

			private DomainCategoryItem(Domain domain, Category category)
			{
				_Domain = domain;
				_Category = category;
			}

			/// <summary>
			/// The Domain or Category held.
			/// </summary>
			public object Item
			{
				get { return _Domain != null ? (object)_Domain : _Category; }
			}

			public string Name
			{
				get { return _Domain != null ? _Domain.Name : _Category.Name; }
			}

			public string Description
			{
				get { return _Domain != null ? _Domain.Description : _Category.Description; }
				set
				{
					if (_Domain != null) _Domain.Description = value;
					else _Category.Description = value;
				}
			}

			public static implicit operator DomainCategoryItem(Domain domain)
			{
				return domain == null ? null : new DomainCategoryItem(domain, null);
			}

			public static implicit operator DomainCategoryItem(Category category)
			{
				return category == null ? null : new DomainCategoryItem(null, category);
			}

			public static explicit operator Domain(DomainCategoryItem item)
			{
				return item == null ? null : item._Domain;
			}
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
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
			this.advPropertyGridDomainCategory = new DevComponents.DotNetBar.AdvPropertyGrid();
			this.buttonOK = new DevComponents.DotNetBar.ButtonX();
			((System.ComponentModel.ISupportInitialize)(this.advPropertyGridDomainCategory)).BeginInit();
			this.SuspendLayout();
			// 
			// advPropertyGridDomainCategory
			// 
			this.advPropertyGridDomainCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.advPropertyGridDomainCategory.Location = new System.Drawing.Point(12, 12);
			this.advPropertyGridDomainCategory.Name = "advPropertyGridDomainCategory";
			this.advPropertyGridDomainCategory.Size = new System.Drawing.Size(456, 330);
			this.advPropertyGridDomainCategory.TabIndex = 1;
			// 
			// buttonOK
			// 
			this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(393, 354);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "&OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// DomainCategoryProperties
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonOK;
			this.ClientSize = new System.Drawing.Size(480, 389);
			this.Controls.Add(this.advPropertyGridDomainCategory);
			this.Controls.Add(this.buttonOK);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DomainCategoryProperties";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Properties";
			this.Load += new System.EventHandler(this.DomainCategoryProperties_Load);
			((System.ComponentModel.ISupportInitialize)(this.advPropertyGridDomainCategory)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
