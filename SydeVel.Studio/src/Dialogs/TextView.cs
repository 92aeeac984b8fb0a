using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace SydeVel.Studio.Dialogs
{
	/// <summary>
	/// Plain long-text dialog. The text is held in textBoxInformation, which the callers fill,
	/// make read-only or read back; Ok closes with DialogResult.OK, Cancel with Cancel.
	/// </summary>
	public class TextView : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		public TextBoxX textBoxInformation;
		private ButtonX buttonOk;
		private ButtonX buttonCancel;

		public TextView()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// The text of the dialog: the same as textBoxInformation.Text.
		/// </summary>
		public string Value
		{
			get { return textBoxInformation.Text; }
			set { textBoxInformation.Text = value; }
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
			this.textBoxInformation = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.buttonOk = new DevComponents.DotNetBar.ButtonX();
			this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
			this.SuspendLayout();
			// 
			// textBoxInformation
			// 
			this.textBoxInformation.AcceptsReturn = true;
			this.textBoxInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxInformation.Border.Class = "TextBoxBorder";
			this.textBoxInformation.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.textBoxInformation.Location = new System.Drawing.Point(12, 12);
			this.textBoxInformation.Multiline = true;
			this.textBoxInformation.Name = "textBoxInformation";
			this.textBoxInformation.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBoxInformation.Size = new System.Drawing.Size(576, 338);
			this.textBoxInformation.TabIndex = 0;
			this.textBoxInformation.WordWrap = true;
			// 
			// buttonOk
			// 
			this.buttonOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Location = new System.Drawing.Point(432, 362);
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
			this.buttonCancel.Location = new System.Drawing.Point(513, 362);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "&Cancel";
			// 
			// TextView
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(600, 397);
			this.Controls.Add(this.textBoxInformation);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonCancel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TextView";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Text Viewer";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
