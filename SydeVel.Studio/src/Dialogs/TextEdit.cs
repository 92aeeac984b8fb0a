using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using SydeVel.HTMLEditor.Editor;

namespace SydeVel.Studio.Dialogs
{
	/// <summary>
	/// HTML long-text dialog: shows LongText (an HTML page or fragment) in the HTML editor. With
	/// IsReadOnly it is a viewer (help pages, property details); otherwise Ok returns the edited
	/// markup through LongText with DialogResult.OK.
	/// </summary>
	public class TextEdit : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private HtmlEditorControl htmlEditorControlLongText;
		private ButtonX buttonOk;
		private ButtonX buttonCancel;

		private bool _IsReadOnly = false;

		public TextEdit()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// The markup shown and edited.
		/// </summary>
		public string LongText
		{
			get { return htmlEditorControlLongText.RawText; }
			set { htmlEditorControlLongText.RawText = value; }
		}

		/// <summary>
		/// Shows the text without editing: no editor toolbar and only the Ok button.
		/// </summary>
		public bool IsReadOnly
		{
			get { return _IsReadOnly; }
			set
			{
				_IsReadOnly = value;
				htmlEditorControlLongText.ReadOnly = value;
				htmlEditorControlLongText.ToolbarVisible = !value;
				buttonCancel.Visible = !value;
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
			this.htmlEditorControlLongText = new SydeVel.HTMLEditor.Editor.HtmlEditorControl();
			this.buttonOk = new DevComponents.DotNetBar.ButtonX();
			this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
			this.SuspendLayout();
			// 
			// htmlEditorControlLongText
			// 
			this.htmlEditorControlLongText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.htmlEditorControlLongText.Location = new System.Drawing.Point(0, 0);
			this.htmlEditorControlLongText.Name = "htmlEditorControlLongText";
			this.htmlEditorControlLongText.RawText = "";
			this.htmlEditorControlLongText.Size = new System.Drawing.Size(784, 490);
			this.htmlEditorControlLongText.TabIndex = 0;
			// 
			// buttonOk
			// 
			this.buttonOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Location = new System.Drawing.Point(616, 502);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 1;
			this.buttonOk.Text = "&Ok";
			// 
			// buttonCancel
			// 
			this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(697, 502);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "&Cancel";
			// 
			// TextEdit
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(784, 537);
			this.Controls.Add(this.htmlEditorControlLongText);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonCancel);
			this.MinimizeBox = false;
			this.Name = "TextEdit";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Long Text";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
