/*
 * Previews how one CustomProperty will be entered, without editing it. The caller assigns
 * Property, and the Load handler copies its name, description and required flag into the embedded
 * PropertySummary. It then reveals either the dropdown preview or the mask preview, according to
 * CustomPropertyType. A valid-value list refills the combo box from ValidValues, while a masked
 * text property shows its mask as text and applies it to a masked box the user can type into to
 * test it. The help link loads an HTML file from the configured include folder into a read-only
 * TextEdit dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SydeVel.MetaModel;
using SydeVel.ApplicationFramework;
using System.IO;

using SydeVel.Studio.Dialogs;

namespace SydeVel.Studio.MetaModelDesignerDialogs
{
	/// <summary>
	/// Read-only dialog that previews how a custom property is entered. Set Property before showing
	/// it, because the preview controls are filled only in the Load handler.
	/// </summary>
	public class PropertyDetails: System.Windows.Forms.Form
	{
		private SydeVel.MetaModel.CustomProperty _Property = new  SydeVel.MetaModel.CustomProperty();
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabControl tabControl1;
		private DevComponents.DotNetBar.ButtonX buttonCanel;
		private PropertySummary propertySummary1;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX1;
		private DevComponents.DotNetBar.LabelX LabelPresentationFormat;
		private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxPropertyValidValuesPreview;
		private DevComponents.Editors.ComboItem comboItem4;
		private DevComponents.Editors.ComboItem comboItem5;
		private DevComponents.Editors.ComboItem comboItem1;
		private DevComponents.Editors.ComboItem comboItem2;
		private DevComponents.Editors.ComboItem comboItem3;
		private DevComponents.DotNetBar.Controls.MaskedTextBoxAdv maskedTextBoxAdvPreview;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private DevComponents.DotNetBar.LabelX labelMask;
		private DevComponents.DotNetBar.Controls.TextBoxX textBox_Mask;
		private DevComponents.DotNetBar.LabelX labelDropdown;
		private DevComponents.DotNetBar.LabelX labelMaskPreview;




		/// <summary>
		/// Defaults to a new CustomProperty, so reading it without assigning gives that empty
		/// instance rather than null.
		/// </summary>
		public SydeVel.MetaModel.CustomProperty Property
		{
			get {return _Property;}
			set {_Property = value;}
		}

		public PropertyDetails()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The button is captioned Ok but carries DialogResult.Cancel, so a caller using ShowDialog
		/// gets Cancel from it, and Close ends the dialog in either case.
		/// </summary>
		private void buttonCanel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Every preview control starts hidden in the designer, and only the branch matching the
		/// property type makes its own controls visible. A type other than ValidValues or TextMask
		/// shows just the summary and the tab caption.
		/// </summary>
		private void PropertyDetails_Load(object sender, System.EventArgs e)
		{
			this.propertySummary1.PropertyName = this._Property.Name;
			this.propertySummary1.PropertyDescription = this._Property.MetadataDescription;
			this.propertySummary1.PropertyRequired = this._Property.ValueRequired;

			// The mask values are filled here, but their controls are made visible in the later
			// block with the same test, so both blocks must change together if the type check
			// changes.
			if (_Property.CustomPropertyType ==  SydeVel.MetaModel.CustomPropertyTypes.TextPropertyWithMask)
			{
				textBox_Mask.Text = _Property.InputMask;
				// Assigning Mask makes the preview box enforce the property's own input mask, so
				// typing into it shows how a user would enter a value.
				maskedTextBoxAdvPreview.Mask = _Property.InputMask;

			}
			// The tab caption becomes the enum member name, which replaces the designer text.
			this.tabPage2.Text = _Property.CustomPropertyType.ToString();

			if (_Property.CustomPropertyType == SydeVel.MetaModel.CustomPropertyTypes.ValidValueListDropDown)
			{
				this.comboBoxPropertyValidValuesPreview.Visible = true;
				// Clearing removes the five sample items placed in the designer, so the list shows
				// only this property's values.
				this.comboBoxPropertyValidValuesPreview.Items.Clear();

				// ValidValues is read without a null check, so a dropdown-type property must carry
				// an array, and a zero-length array leaves the preview list empty. Each element
				// goes in by its ToString form rather than as a ComboItem.
				for (int i = 0; i < _Property.ValidValues.Length; i++)
				{
					this.comboBoxPropertyValidValuesPreview.Items.Add(this._Property.ValidValues[i].ToString());
				}

				// Setting Sorted reorders the items alphabetically by their string form, so the
				// preview does not keep the order of ValidValues.
				this.comboBoxPropertyValidValuesPreview.Sorted = true;
				
				this.labelDropdown.Visible = true;
			}

			if (this._Property.CustomPropertyType == SydeVel.MetaModel.CustomPropertyTypes.TextPropertyWithMask)
			{
				this.textBox_Mask.Visible = true;
				this.maskedTextBoxAdvPreview.Visible = true;
				this.labelMask.Visible = true;
				this.labelMaskPreview.Visible = true;
				this.linkLabel1.Visible = true;
			}
		}

		/// <summary>
		/// The help file is read again on every click, so changes to it show up the next time the
		/// link is used.
		/// </summary>
		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			TextEdit e1 = new TextEdit();
			e1.IsReadOnly = true;
			e1.Text = "Custom Property Mask Help";
			
			// The path is built by plain concatenation, so IncludeFolder must end with a directory
			// separator. A missing file throws here, before the help dialog is shown.
			StreamReader sr = new StreamReader(Configuration.IncludeFolder + @"MaskedHelp.htm");
			string sText = sr.ReadToEnd();
			sr.Close();
			e1.LongText = sText;
			// ShowDialog blocks until the help window closes, and its result is not used.
			e1.ShowDialog();
		}
		#region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only a call with disposing true releases the components container, and every call
            // still reaches the base class.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.labelDropdown = new DevComponents.DotNetBar.LabelX();
            this.labelMaskPreview = new DevComponents.DotNetBar.LabelX();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.labelMask = new DevComponents.DotNetBar.LabelX();
            this.textBox_Mask = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.maskedTextBoxAdvPreview = new DevComponents.DotNetBar.Controls.MaskedTextBoxAdv();
            this.comboBoxPropertyValidValuesPreview = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem4 = new DevComponents.Editors.ComboItem();
            this.comboItem5 = new DevComponents.Editors.ComboItem();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.LabelPresentationFormat = new DevComponents.DotNetBar.LabelX();
            this.checkBoxX1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.propertySummary1 = new SydeVel.Studio.PropertySummary();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.buttonCanel = new DevComponents.DotNetBar.ButtonX();
            this.tabPage2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.labelDropdown);
            this.tabPage2.Controls.Add(this.labelMaskPreview);
            this.tabPage2.Controls.Add(this.linkLabel1);
            this.tabPage2.Controls.Add(this.labelMask);
            this.tabPage2.Controls.Add(this.textBox_Mask);
            this.tabPage2.Controls.Add(this.maskedTextBoxAdvPreview);
            this.tabPage2.Controls.Add(this.comboBoxPropertyValidValuesPreview);
            this.tabPage2.Controls.Add(this.LabelPresentationFormat);
            this.tabPage2.Controls.Add(this.checkBoxX1);
            this.tabPage2.Controls.Add(this.propertySummary1);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(634, 410);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Custom Property Details";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // labelDropdown
            // 
            this.labelDropdown.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelDropdown.Location = new System.Drawing.Point(43, 194);
            this.labelDropdown.Name = "labelDropdown";
            this.labelDropdown.Size = new System.Drawing.Size(94, 20);
            this.labelDropdown.TabIndex = 110;
            this.labelDropdown.Text = "Preview/Test";
            this.labelDropdown.Visible = false;
            // 
            // labelMaskPreview
            // 
            this.labelMaskPreview.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelMaskPreview.Location = new System.Drawing.Point(43, 225);
            this.labelMaskPreview.Name = "labelMaskPreview";
            this.labelMaskPreview.Size = new System.Drawing.Size(94, 20);
            this.labelMaskPreview.TabIndex = 109;
            this.labelMaskPreview.Text = "Preview/Test";
            this.labelMaskPreview.Visible = false;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(535, 254);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(74, 17);
            this.linkLabel1.TabIndex = 108;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Mask Help";
            this.linkLabel1.Visible = false;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // labelMask
            // 
            this.labelMask.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelMask.Location = new System.Drawing.Point(43, 251);
            this.labelMask.Name = "labelMask";
            this.labelMask.Size = new System.Drawing.Size(114, 20);
            this.labelMask.TabIndex = 107;
            this.labelMask.Text = "Input Mask";
            this.labelMask.Visible = false;
            // 
            // textBox_Mask
            // 
            this.textBox_Mask.Border.Class = "TextBoxBorder";
            this.textBox_Mask.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBox_Mask.Location = new System.Drawing.Point(163, 251);
            this.textBox_Mask.Name = "textBox_Mask";
            this.textBox_Mask.ReadOnly = true;
            this.textBox_Mask.Size = new System.Drawing.Size(366, 22);
            this.textBox_Mask.TabIndex = 106;
            this.textBox_Mask.Visible = false;
            // 
            // maskedTextBoxAdvPreview
            // 
            this.maskedTextBoxAdvPreview.BackgroundStyle.Class = "TextBoxBorder";
            this.maskedTextBoxAdvPreview.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.maskedTextBoxAdvPreview.ButtonClear.Visible = true;
            this.maskedTextBoxAdvPreview.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.maskedTextBoxAdvPreview.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Default;
            this.maskedTextBoxAdvPreview.Location = new System.Drawing.Point(162, 222);
            this.maskedTextBoxAdvPreview.Name = "maskedTextBoxAdvPreview";
            this.maskedTextBoxAdvPreview.Size = new System.Drawing.Size(353, 22);
            this.maskedTextBoxAdvPreview.TabIndex = 105;
            this.maskedTextBoxAdvPreview.Text = "";
            this.maskedTextBoxAdvPreview.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.maskedTextBoxAdvPreview.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.maskedTextBoxAdvPreview.Visible = false;
            // 
            // comboBoxPropertyValidValuesPreview
            // 
            this.comboBoxPropertyValidValuesPreview.DisplayMember = "Text";
            this.comboBoxPropertyValidValuesPreview.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxPropertyValidValuesPreview.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPropertyValidValuesPreview.FormattingEnabled = true;
            this.comboBoxPropertyValidValuesPreview.ItemHeight = 16;
            this.comboBoxPropertyValidValuesPreview.Items.AddRange(new object[] {
            this.comboItem4,
            this.comboItem5,
            this.comboItem1,
            this.comboItem2,
            this.comboItem3});
            this.comboBoxPropertyValidValuesPreview.Location = new System.Drawing.Point(162, 194);
            this.comboBoxPropertyValidValuesPreview.Name = "comboBoxPropertyValidValuesPreview";
            this.comboBoxPropertyValidValuesPreview.Size = new System.Drawing.Size(353, 22);
            this.comboBoxPropertyValidValuesPreview.Sorted = true;
            this.comboBoxPropertyValidValuesPreview.TabIndex = 104;
            this.comboBoxPropertyValidValuesPreview.Visible = false;
            this.comboBoxPropertyValidValuesPreview.WatermarkText = "Pick the Property Value here";
            // 
            // comboItem4
            // 
            this.comboItem4.Text = "Category Picker";
            // 
            // comboItem5
            // 
            this.comboItem5.Text = "Custom Property Type";
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "Text";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "Text Property with Mask";
            // 
            // comboItem3
            // 
            this.comboItem3.Text = "Valid Values List";
            // 
            // LabelPresentationFormat
            // 
            this.LabelPresentationFormat.BackColor = System.Drawing.Color.Transparent;
            this.LabelPresentationFormat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LabelPresentationFormat.Location = new System.Drawing.Point(20, 154);
            this.LabelPresentationFormat.Name = "LabelPresentationFormat";
            this.LabelPresentationFormat.Size = new System.Drawing.Size(557, 20);
            this.LabelPresentationFormat.TabIndex = 103;
            this.LabelPresentationFormat.Text = "This Custom Property will be presented similar to the following:";
            // 
            // checkBoxX1
            // 
            this.checkBoxX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX1.Enabled = false;
            this.checkBoxX1.Location = new System.Drawing.Point(20, 368);
            this.checkBoxX1.Name = "checkBoxX1";
            this.checkBoxX1.Size = new System.Drawing.Size(302, 23);
            this.checkBoxX1.TabIndex = 2;
            this.checkBoxX1.Text = "This Custom Property is Disabled for user input";
            // 
            // propertySummary1
            // 
            this.propertySummary1.Location = new System.Drawing.Point(0, 15);
            this.propertySummary1.Name = "propertySummary1";
            this.propertySummary1.PropertyDescription = null;
            this.propertySummary1.PropertyName = null;
            this.propertySummary1.PropertyRequired = false;
            this.propertySummary1.Size = new System.Drawing.Size(625, 100);
            this.propertySummary1.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(642, 439);
            this.tabControl1.TabIndex = 0;
            // 
            // buttonCanel
            // 
            this.buttonCanel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCanel.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
            this.buttonCanel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCanel.Location = new System.Drawing.Point(579, 457);
            this.buttonCanel.Name = "buttonCanel";
            this.buttonCanel.Size = new System.Drawing.Size(75, 23);
            this.buttonCanel.TabIndex = 7;
            this.buttonCanel.Text = "&Ok";
            this.buttonCanel.Click += new System.EventHandler(this.buttonCanel_Click);
            // 
            // PropertyDetails
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(668, 488);
            this.Controls.Add(this.buttonCanel);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PropertyDetails";
            this.Text = "Custom Property Details";
            this.Load += new System.EventHandler(this.PropertyDetails_Load);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion



	}
}
