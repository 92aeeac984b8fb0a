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
	/// Edits the keyword metadata of an artifact: its Keyword Description and Keyword Comments
	/// (512 characters each). Save writes them to the repository and onto MetadataObject.
	/// </summary>
	public class KeywordEditor : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private LabelX labelKeywordDescription;
		private TextBoxX textBoxKeywordDescription;
		private LabelX labelKeywordComments;
		private TextBoxX textBoxKeywordComments;
		private ButtonX buttonSave;
		private ButtonX buttonCancel;

		private MetadataObject _MetadataObject;

		public KeywordEditor()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public MetadataObject MetadataObject
		{
			get { return _MetadataObject; }
			set { _MetadataObject = value; }
		}

		private void KeywordEditor_Load(object sender, EventArgs e)
		{
			this.Text = "Keyword Editor - " + _MetadataObject.Name;
			textBoxKeywordDescription.Text = _MetadataObject.Description;
			textBoxKeywordComments.Text = _MetadataObject.Comments;
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// The update is made on a clone; the edited object takes the new texts only once the
		/// repository accepted them.
		/// </summary>
		private void buttonSave_Click(object sender, EventArgs e)
		{
			MetadataObject mdObj = _MetadataObject.Clone();
			mdObj.Description = textBoxKeywordDescription.Text;
			mdObj.Comments = textBoxKeywordComments.Text;

			if (new Repository().UpdateObject(mdObj) > 0)
			{
				_MetadataObject.Description = mdObj.Description;
				_MetadataObject.Comments = mdObj.Comments;
				Close();
			}
			else
			{
				MessageBox.Show(this, "There was a problem updating the Keywords! Please check the logs.", Application.ProductName.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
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
			this.labelKeywordDescription = new DevComponents.DotNetBar.LabelX();
			this.textBoxKeywordDescription = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.labelKeywordComments = new DevComponents.DotNetBar.LabelX();
			this.textBoxKeywordComments = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.buttonSave = new DevComponents.DotNetBar.ButtonX();
			this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
			this.SuspendLayout();
			// 
			// labelKeywordDescription
			// 
			this.labelKeywordDescription.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelKeywordDescription.Location = new System.Drawing.Point(12, 12);
			this.labelKeywordDescription.Name = "labelKeywordDescription";
			this.labelKeywordDescription.Size = new System.Drawing.Size(200, 20);
			this.labelKeywordDescription.TabIndex = 4;
			this.labelKeywordDescription.Text = "Keyword Description";
			// 
			// textBoxKeywordDescription
			// 
			this.textBoxKeywordDescription.Border.Class = "TextBoxBorder";
			this.textBoxKeywordDescription.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.textBoxKeywordDescription.Location = new System.Drawing.Point(12, 36);
			this.textBoxKeywordDescription.MaxLength = 512;
			this.textBoxKeywordDescription.Multiline = true;
			this.textBoxKeywordDescription.Name = "textBoxKeywordDescription";
			this.textBoxKeywordDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxKeywordDescription.Size = new System.Drawing.Size(456, 80);
			this.textBoxKeywordDescription.TabIndex = 0;
			this.textBoxKeywordDescription.WatermarkText = "Enter Keyword Description Here...";
			// 
			// labelKeywordComments
			// 
			this.labelKeywordComments.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelKeywordComments.Location = new System.Drawing.Point(12, 126);
			this.labelKeywordComments.Name = "labelKeywordComments";
			this.labelKeywordComments.Size = new System.Drawing.Size(200, 20);
			this.labelKeywordComments.TabIndex = 5;
			this.labelKeywordComments.Text = "Keyword Comments";
			// 
			// textBoxKeywordComments
			// 
			this.textBoxKeywordComments.Border.Class = "TextBoxBorder";
			this.textBoxKeywordComments.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.textBoxKeywordComments.Location = new System.Drawing.Point(12, 150);
			this.textBoxKeywordComments.MaxLength = 512;
			this.textBoxKeywordComments.Multiline = true;
			this.textBoxKeywordComments.Name = "textBoxKeywordComments";
			this.textBoxKeywordComments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxKeywordComments.Size = new System.Drawing.Size(456, 80);
			this.textBoxKeywordComments.TabIndex = 1;
			this.textBoxKeywordComments.WatermarkText = "Enter Keyword Comments Here...";
			// 
			// buttonSave
			// 
			this.buttonSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonSave.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonSave.Location = new System.Drawing.Point(312, 244);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(75, 23);
			this.buttonSave.TabIndex = 2;
			this.buttonSave.Text = "&Save";
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonCancel.Location = new System.Drawing.Point(393, 244);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "&Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// KeywordEditor
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(480, 279);
			this.Controls.Add(this.labelKeywordDescription);
			this.Controls.Add(this.textBoxKeywordDescription);
			this.Controls.Add(this.labelKeywordComments);
			this.Controls.Add(this.textBoxKeywordComments);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "KeywordEditor";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Keyword Editor";
			this.Load += new System.EventHandler(this.KeywordEditor_Load);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
