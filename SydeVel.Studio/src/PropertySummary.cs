/*
 * Displays a property's name, description and required flag in three disabled controls. Each
 * property keeps its value in a private field and pushes it to its control in the setter, and the
 * Load handler pushes the stored values again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SydeVel.Studio
{
	/// <summary>
	/// Read-only block showing a property's name, description and required flag. Its inner controls
	/// are disabled, so it only displays values.
	/// </summary>
	public class PropertySummary : System.Windows.Forms.UserControl
	{
		private string _PropertyName;
		private string _PropertyDescription;
		private bool _PropertyRequired;

		/// <summary>
		/// Each setter writes straight through to its control, so values assigned before or after
		/// the control loads appear immediately.
		/// </summary>
		public string PropertyName
		{
			get {return _PropertyName;}
			set
			{
				_PropertyName = value;
				// InitializeComponent runs in the constructor, so the text box already exists
				// whenever a setter is called.
				this.txtPreviewPropertyName.Text = value;
			}
		}

		public string PropertyDescription
		{
			get {return _PropertyDescription;}
			set 
			{
				_PropertyDescription = value;
				this.txtPreviewPropertyDescription.Text = value;
			}
		}

		public bool PropertyRequired
		{
			get {return _PropertyRequired;}
			set 
			{
				_PropertyRequired = value;
				// Checked is set even though the box is disabled, because Enabled false only stops
				// the user from toggling it.
				this.checkBoxPreviewPropertyRequired.Checked = value;

			}
		}

		private System.ComponentModel.Container components = null;

		private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxPreviewPropertyRequired;
		private DevComponents.DotNetBar.Controls.TextBoxX txtPreviewPropertyDescription;
		private DevComponents.DotNetBar.LabelX labelX7;
		private DevComponents.DotNetBar.LabelX labelX8;
		private DevComponents.DotNetBar.Controls.TextBoxX txtPreviewPropertyName;

		public PropertySummary()
		{
			InitializeComponent();
		}

		/// <summary>
		/// This handler reapplies the stored values and only repeats what the setters already did.
		/// </summary>
		private void PropertySummary_Load(object sender, System.EventArgs e)
		{
			this.txtPreviewPropertyName.Text = this.PropertyName;
			this.txtPreviewPropertyDescription.Text = this.PropertyDescription;
			this.checkBoxPreviewPropertyRequired.Checked = this.PropertyRequired;;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Both text boxes have MaxLength 50, which limits only what a user types, so values
		/// assigned through Text in the setters are not cut to that length.
		/// </summary>
		private void InitializeComponent()
		{
			this.checkBoxPreviewPropertyRequired = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.txtPreviewPropertyDescription = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.labelX7 = new DevComponents.DotNetBar.LabelX();
			this.labelX8 = new DevComponents.DotNetBar.LabelX();
			this.txtPreviewPropertyName = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.SuspendLayout();
			// 
			// checkBoxPreviewPropertyRequired
			// 
			this.checkBoxPreviewPropertyRequired.BackColor = System.Drawing.Color.Transparent;
			this.checkBoxPreviewPropertyRequired.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.checkBoxPreviewPropertyRequired.Enabled = false;
			this.checkBoxPreviewPropertyRequired.Location = new System.Drawing.Point(487, 70);
			this.checkBoxPreviewPropertyRequired.Name = "checkBoxPreviewPropertyRequired";
			this.checkBoxPreviewPropertyRequired.Size = new System.Drawing.Size(136, 23);
			this.checkBoxPreviewPropertyRequired.TabIndex = 105;
			this.checkBoxPreviewPropertyRequired.Text = "Property Required";
			// 
			// txtPreviewPropertyDescription
			// 
			this.txtPreviewPropertyDescription.AcceptsReturn = true;
			this.txtPreviewPropertyDescription.Border.Class = "TextBoxBorder";
			this.txtPreviewPropertyDescription.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtPreviewPropertyDescription.Enabled = false;
			this.txtPreviewPropertyDescription.Location = new System.Drawing.Point(149, 42);
			this.txtPreviewPropertyDescription.MaxLength = 50;
			this.txtPreviewPropertyDescription.Name = "txtPreviewPropertyDescription";
			this.txtPreviewPropertyDescription.Size = new System.Drawing.Size(474, 22);
			this.txtPreviewPropertyDescription.TabIndex = 103;
			// 
			// labelX7
			// 
			this.labelX7.BackColor = System.Drawing.Color.Transparent;
			this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX7.Location = new System.Drawing.Point(13, 40);
			this.labelX7.Name = "labelX7";
			this.labelX7.Size = new System.Drawing.Size(130, 20);
			this.labelX7.TabIndex = 104;
			this.labelX7.Text = "Property Description";
			// 
			// labelX8
			// 
			this.labelX8.BackColor = System.Drawing.Color.Transparent;
			this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX8.Location = new System.Drawing.Point(14, 14);
			this.labelX8.Name = "labelX8";
			this.labelX8.Size = new System.Drawing.Size(94, 20);
			this.labelX8.TabIndex = 102;
			this.labelX8.Text = "Property Name";
			// 
			// txtPreviewPropertyName
			// 
			this.txtPreviewPropertyName.Border.Class = "TextBoxBorder";
			this.txtPreviewPropertyName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtPreviewPropertyName.Enabled = false;
			this.txtPreviewPropertyName.Location = new System.Drawing.Point(149, 14);
			this.txtPreviewPropertyName.MaxLength = 50;
			this.txtPreviewPropertyName.Name = "txtPreviewPropertyName";
			this.txtPreviewPropertyName.Size = new System.Drawing.Size(474, 22);
			this.txtPreviewPropertyName.TabIndex = 101;
			// 
			// PropertySummary
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8, 16);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.checkBoxPreviewPropertyRequired);
			this.Controls.Add(this.txtPreviewPropertyDescription);
			this.Controls.Add(this.labelX7);
			this.Controls.Add(this.labelX8);
			this.Controls.Add(this.txtPreviewPropertyName);
			this.Name = "PropertySummary";
			this.Size = new System.Drawing.Size(637, 100);
			this.Load += new System.EventHandler(this.PropertySummary_Load);
			this.ResumeLayout(false);

		}
		#endregion


	}
}
