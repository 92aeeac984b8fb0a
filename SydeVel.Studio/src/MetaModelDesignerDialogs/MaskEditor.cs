/*
 * Runs a modal dialog built around three controls: a list of preset masks, a mask text box and a
 * masked preview box. Choosing a preset row writes its mask into the text box and applies it to
 * the preview. Typing a mask and then leaving the box or pressing Enter applies it to the preview
 * and selects the Custom row, whose selection event keeps the typed text. The Ok button copies the
 * text box into _Value and closes the dialog, and the help link shows an HTML file in a read-only
 * viewer.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using SydeVel.Studio.Dialogs;
using SydeVel.ApplicationFramework;

namespace SydeVel.Studio.MetaModelDesignerDialogs
{
    /// <summary>
    /// Lets the user pick a preset mask or type one, preview it, and returns the typed mask text
    /// through Value when Ok is clicked.
    /// </summary>
    public class MaskEditor : System.Windows.Forms.Form
    {
	    #region Fields


	    private IContainer components;
        private LinkLabel linkLabel1;
	    private DevComponents.DotNetBar.LabelX labelX5;
	    private DevComponents.DotNetBar.LabelX labelX4;
	    private DevComponents.DotNetBar.Controls.TextBoxX textBox_Mask;
	    private DevComponents.DotNetBar.Controls.ListViewEx listViewEx1;
	    private ColumnHeader columnHeaderMaskDescription;
	    private ColumnHeader columnHeaderDataFormat;
	    private ColumnHeader columnHeaderValidatingType;
	    private DevComponents.DotNetBar.Controls.MaskedTextBoxAdv maskedTextBoxAdv_CustomPropertyMask;
	    private DevComponents.DotNetBar.ButtonX buttonX2;

	    #endregion

	    #region Properties

	    public String Value
	    {
		    get { return _Value; }
		    set { _Value = value; }
	    }

	    #endregion

	    #region Methods

	    public MaskEditor()
        {
            InitializeComponent();
        }

        private void MaskEditor_Load(object sender, EventArgs e)
        {
        }

	    private void textBox_Mask_Validated(object sender, EventArgs e)
	    {
		    // The Mask is set first, so the later selection of the Custom row reaches the switch
		    // below with no matching case and applies the same text again.
		    maskedTextBoxAdv_CustomPropertyMask.Mask = textBox_Mask.Text;

		    // Clears the old row first so only the Custom row stays selected.
		    if (listViewEx1.SelectedItems.Count > 0)
			    listViewEx1.SelectedItems[0].Selected = false;
		    // Index 9 is the "Custom" row, so a hand-typed mask shows as custom; adding or
		    // reordering list rows breaks this index.
		    listViewEx1.Items[9].Selected = true;
		    listViewEx1.Items[0].Focused = true;
		    listViewEx1.Refresh();
	    }

	    /// <summary>
	    /// This also fires when a row is deselected; that case is ignored so the current mask text
	    /// is kept.
	    /// </summary>
	    private void listViewEx1_ItemSelectionChanged_1(object sender, ListViewItemSelectionChangedEventArgs e)
        {
	        if (!e.IsSelected)
		        return;
	        // Cases follow the row order in InitializeComponent; index 9 (Custom) has no case and
	        // keeps whatever text is typed.
	        switch (e.ItemIndex)
	        {
			    // These masks use the MaskedTextBox mask language: 0 is a required digit, 9 is an
			    // optional digit and other characters are literals. For example, row 8,
			    // "00000-9999", needs five digits and then takes zero to four more after the dash.
			    case 0:
				    textBox_Mask.Text = "00000";
				    break;
			    case 1:
				    textBox_Mask.Text = "(999) 000-0000";
				    break;
			    case 2:
				    textBox_Mask.Text = "000-0000";
				    break;
			    case 3:
				    textBox_Mask.Text = "00/00/0000";
				    break;
			    case 4:
				    textBox_Mask.Text = "00/00/0000 90:00";
				    break;
			    case 5:
				    textBox_Mask.Text = "000-00-0000";
				    break;
			    case 6:
				    textBox_Mask.Text = "00:00";
				    break;
			    case 7:
				    textBox_Mask.Text = "90:00";
				    break;
				case 8:
				    textBox_Mask.Text = "00000-9999";
				    break;
	        }

	        // Applies the chosen mask to the preview so it can be tried at once.
	        maskedTextBoxAdv_CustomPropertyMask.Mask = textBox_Mask.Text;
	    }

	    private void textBox_Mask_KeyUp_1(object sender, KeyEventArgs e)
	    {
		    // Enter moves focus away, which raises Validated and applies the typed mask to the
		    // preview.
		    if (e.KeyCode == Keys.Return)
		    {
			    maskedTextBoxAdv_CustomPropertyMask.Focus();
		    }
	    }

	    private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The whole file is read into LongText before the viewer opens. If the file is
            // missing, the handler throws and no viewer is shown.
            TextEdit te = new TextEdit();
            te.IsReadOnly = true;
            te.Text = "Custom Property Mask Help";
            // The help file is read from Configuration.IncludeFolder, so that path must end with a
            // separator.
            StreamReader sr = new StreamReader(Configuration.IncludeFolder + "MaskedHelp.htm");
            string s = sr.ReadToEnd();
            sr.Close();
            te.LongText = s;
            te.ShowDialog();
        }

	    /// <summary>
	    /// The form's CancelButton is this button, so pressing Escape also runs this handler and
	    /// stores the text. The button's DialogResult is Cancel, so ShowDialog returns Cancel even
	    /// after Ok, and the typed mask is reported only through Value.
	    /// </summary>
	    private void buttonX2_Click(object sender, EventArgs e)
	    {
			// Only this button sets Value; closing by other means leaves it unchanged.
			_Value = textBox_Mask.Text;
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
	        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaskEditor));
	        this.linkLabel1 = new System.Windows.Forms.LinkLabel();
	        this.labelX5 = new DevComponents.DotNetBar.LabelX();
	        this.labelX4 = new DevComponents.DotNetBar.LabelX();
	        this.textBox_Mask = new DevComponents.DotNetBar.Controls.TextBoxX();
	        this.listViewEx1 = new DevComponents.DotNetBar.Controls.ListViewEx();
	        this.columnHeaderMaskDescription = new System.Windows.Forms.ColumnHeader();
	        this.columnHeaderDataFormat = new System.Windows.Forms.ColumnHeader();
	        this.columnHeaderValidatingType = new System.Windows.Forms.ColumnHeader();
	        this.maskedTextBoxAdv_CustomPropertyMask = new DevComponents.DotNetBar.Controls.MaskedTextBoxAdv();
	        this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
	        this.SuspendLayout();
	        // linkLabel1
	        this.linkLabel1.AutoSize = true;
	        this.linkLabel1.Location = new System.Drawing.Point(504, 257);
	        this.linkLabel1.Name = "linkLabel1";
	        this.linkLabel1.Size = new System.Drawing.Size(74, 17);
	        this.linkLabel1.TabIndex = 18;
	        this.linkLabel1.TabStop = true;
	        this.linkLabel1.Text = "Mask Help";
	        this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
	        // labelX5
	        this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
	        this.labelX5.Location = new System.Drawing.Point(12, 280);
	        this.labelX5.Name = "labelX5";
	        this.labelX5.Size = new System.Drawing.Size(94, 20);
	        this.labelX5.TabIndex = 17;
	        this.labelX5.Text = "Preview/Test";
	        // labelX4
	        this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
	        this.labelX4.Location = new System.Drawing.Point(12, 254);
	        this.labelX4.Name = "labelX4";
	        this.labelX4.Size = new System.Drawing.Size(114, 20);
	        this.labelX4.TabIndex = 16;
	        this.labelX4.Text = "Mask";
	        // textBox_Mask
	        this.textBox_Mask.Border.Class = "TextBoxBorder";
	        this.textBox_Mask.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
	        this.textBox_Mask.Location = new System.Drawing.Point(132, 254);
	        this.textBox_Mask.Name = "textBox_Mask";
	        this.textBox_Mask.Size = new System.Drawing.Size(366, 22);
	        this.textBox_Mask.TabIndex = 15;
	        this.textBox_Mask.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_Mask_KeyUp_1);
	        this.textBox_Mask.Validated += new System.EventHandler(this.textBox_Mask_Validated);
	        // listViewEx1
	        this.listViewEx1.Border.Class = "ListViewBorder";
	        this.listViewEx1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
	        this.listViewEx1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
	            this.columnHeaderMaskDescription,
	            this.columnHeaderDataFormat,
	            this.columnHeaderValidatingType});
	        this.listViewEx1.FullRowSelect = true;
	        this.listViewEx1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
	        this.listViewEx1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
	            new System.Windows.Forms.ListViewItem(new string[] {
	                                "Numeric (5 Digits) ",
	                                "12345",
	                                "Int32"}, -1),
	            new System.Windows.Forms.ListViewItem(new string[] {
	                                "Phone number",
	                                "(123) 555-0123",
	                                "(none)"}, -1),
	            new System.Windows.Forms.ListViewItem(new string[] {
	                                "Phone number no area code",
	                                "555-1234",
	                                "(none)"}, -1),
	            new System.Windows.Forms.ListViewItem(new string[] {
	                                "Short Date",
	                                "12/11/2003",
	                                "DateTime"}, -1),
	            new System.Windows.Forms.ListViewItem(new string[] {
	                                "Short date and time(US)",
	                                "12/11/2003 11:20",
	                                "(DateTime)"}, -1),
	            new System.Windows.Forms.ListViewItem(new string[] {
	                                "Social Security Number",
	                                "000-00-1234",
	                                "(none)"}, -1),
	            new System.Windows.Forms.ListViewItem(new string[] {
	                                "Time (European/Military)",
	                                "23:20",
	                                "DateTime"}, -1),
	            new System.Windows.Forms.ListViewItem(new string[] {
	                                "Time(US)",
	                                "11:20",
	                                "DateTime"}, -1),
	            new System.Windows.Forms.ListViewItem(new string[] {
	                                "Zip Code",
	                                "98052-6399",
	                                "(none)"}, -1),
	            new System.Windows.Forms.ListViewItem(new string[] {
	                                "Custom",
	                                "",
	                                "(none)"}, -1)});
	        this.listViewEx1.Location = new System.Drawing.Point(12, 12);
	        this.listViewEx1.Name = "listViewEx1";
	        this.listViewEx1.Size = new System.Drawing.Size(566, 231);
	        this.listViewEx1.TabIndex = 14;
	        this.listViewEx1.UseCompatibleStateImageBehavior = false;
	        this.listViewEx1.View = System.Windows.Forms.View.Details;
	        this.listViewEx1.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listViewEx1_ItemSelectionChanged_1);
	        // columnHeaderMaskDescription
	        this.columnHeaderMaskDescription.Text = "Mask Description";
	        this.columnHeaderMaskDescription.Width = 225;
	        // columnHeaderDataFormat
	        this.columnHeaderDataFormat.Text = "Data Format";
	        this.columnHeaderDataFormat.Width = 177;
	        // columnHeaderValidatingType
	        this.columnHeaderValidatingType.Text = "Validating Type";
	        this.columnHeaderValidatingType.Width = 121;
	        // maskedTextBoxAdv_CustomPropertyMask
	        this.maskedTextBoxAdv_CustomPropertyMask.BackgroundStyle.Class = "TextBoxBorder";
	        this.maskedTextBoxAdv_CustomPropertyMask.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
	        this.maskedTextBoxAdv_CustomPropertyMask.ButtonClear.Visible = true;
	        this.maskedTextBoxAdv_CustomPropertyMask.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
	        this.maskedTextBoxAdv_CustomPropertyMask.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Default;
	        this.maskedTextBoxAdv_CustomPropertyMask.Location = new System.Drawing.Point(131, 282);
	        this.maskedTextBoxAdv_CustomPropertyMask.Name = "maskedTextBoxAdv_CustomPropertyMask";
	        this.maskedTextBoxAdv_CustomPropertyMask.Size = new System.Drawing.Size(367, 22);
	        this.maskedTextBoxAdv_CustomPropertyMask.TabIndex = 13;
	        this.maskedTextBoxAdv_CustomPropertyMask.Text = "";
	        this.maskedTextBoxAdv_CustomPropertyMask.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
	        this.maskedTextBoxAdv_CustomPropertyMask.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
	        // buttonX2
	        this.buttonX2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
	        this.buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
	        this.buttonX2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
	        this.buttonX2.Location = new System.Drawing.Point(503, 325);
	        this.buttonX2.Name = "buttonX2";
	        this.buttonX2.Size = new System.Drawing.Size(75, 23);
	        this.buttonX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
	        this.buttonX2.TabIndex = 20;
	        this.buttonX2.Text = "&Ok";
	        this.buttonX2.Click += new System.EventHandler(this.buttonX2_Click);
	        // MaskEditor
	        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
	        this.CancelButton = this.buttonX2;
	        this.ClientSize = new System.Drawing.Size(596, 360);
	        this.Controls.Add(this.buttonX2);
	        this.Controls.Add(this.linkLabel1);
	        this.Controls.Add(this.labelX5);
	        this.Controls.Add(this.labelX4);
	        this.Controls.Add(this.textBox_Mask);
	        this.Controls.Add(this.listViewEx1);
	        this.Controls.Add(this.maskedTextBoxAdv_CustomPropertyMask);
	        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
	        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
	        this.MaximizeBox = false;
	        this.MinimizeBox = false;
	        this.Name = "MaskEditor";
	        this.Text = "MaskEditor";
	        this.Load += new System.EventHandler(this.MaskEditor_Load);
	        this.ResumeLayout(false);
	        this.PerformLayout();

	    }


	    #endregion

	    #region Private Fields

	    /// <summary>
	    /// This stays null until the Ok handler runs, and the Value setter does not fill the text
	    /// box.
	    /// </summary>
	    private string _Value;
	    #endregion
    }
}
