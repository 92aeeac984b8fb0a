namespace SydeVel.Studio.MetaModelDesignerDialogs {
  partial class FormInputMask {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInputMask));
      this.groupBoxObjectName = new System.Windows.Forms.GroupBox();
      this.labelX1 = new DevComponents.DotNetBar.LabelX();
      this.textBoxCustomPropertyDescscription = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.textBoxCustomPropertyName = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.labelArtifactName = new DevComponents.DotNetBar.LabelX();
      this.listBoxValidValues = new System.Windows.Forms.ListBox();
      this.textBoxValidValue = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.buttonSave = new DevComponents.DotNetBar.ButtonX();
      this.buttonCanel = new DevComponents.DotNetBar.ButtonX();
      this.labelX2 = new DevComponents.DotNetBar.LabelX();
      this.buttonAdd = new DevComponents.DotNetBar.ButtonX();
      this.buttonRemove = new DevComponents.DotNetBar.ButtonX();
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.tabPage1 = new System.Windows.Forms.TabPage();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.checkBoxCustomPropertyRequired = new DevComponents.DotNetBar.Controls.CheckBoxX();
      this.balloonTip1 = new DevComponents.DotNetBar.BalloonTip();
      this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
      this.groupBoxObjectName.SuspendLayout();
      this.tabControl1.SuspendLayout();
      this.tabPage1.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBoxObjectName
      // 
      this.groupBoxObjectName.Controls.Add(this.labelX1);
      this.groupBoxObjectName.Controls.Add(this.textBoxCustomPropertyDescscription);
      this.groupBoxObjectName.Controls.Add(this.textBoxCustomPropertyName);
      this.groupBoxObjectName.Controls.Add(this.labelArtifactName);
      this.groupBoxObjectName.Location = new System.Drawing.Point(12, 9);
      this.groupBoxObjectName.Name = "groupBoxObjectName";
      this.groupBoxObjectName.Size = new System.Drawing.Size(526, 126);
      this.groupBoxObjectName.TabIndex = 6;
      this.groupBoxObjectName.TabStop = false;
      // 
      // labelX1
      // 
      this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelX1.Location = new System.Drawing.Point(12, 64);
      this.labelX1.Name = "labelX1";
      this.labelX1.Size = new System.Drawing.Size(184, 20);
      this.labelX1.TabIndex = 3;
      this.labelX1.Text = "Property Description";
      // 
      // textBoxCustomPropertyDescscription
      // 
      this.balloonTip1.SetBalloonCaption(this.textBoxCustomPropertyDescscription, "Custom Property Description");
      this.balloonTip1.SetBalloonText(this.textBoxCustomPropertyDescscription, "Enter metadata description for the property here. Maximum Length 50 Bytes.");
      this.textBoxCustomPropertyDescscription.Border.Class = "TextBoxBorder";
      this.textBoxCustomPropertyDescscription.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.textBoxCustomPropertyDescscription.Location = new System.Drawing.Point(12, 90);
      this.textBoxCustomPropertyDescscription.MaxLength = 50;
      this.textBoxCustomPropertyDescscription.Name = "textBoxCustomPropertyDescscription";
      this.textBoxCustomPropertyDescscription.Size = new System.Drawing.Size(448, 22);
      this.textBoxCustomPropertyDescscription.TabIndex = 1;
      this.textBoxCustomPropertyDescscription.WatermarkText = "Enter metadata description for the property here...";
      // 
      // textBoxCustomPropertyName
      // 
      this.balloonTip1.SetBalloonCaption(this.textBoxCustomPropertyName, "Custom Property Name");
      this.balloonTip1.SetBalloonText(this.textBoxCustomPropertyName, "Enter the new Custom Property Name here. Maximum length 50 Bytes.");
      this.textBoxCustomPropertyName.Border.Class = "TextBoxBorder";
      this.textBoxCustomPropertyName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.textBoxCustomPropertyName.Location = new System.Drawing.Point(12, 34);
      this.textBoxCustomPropertyName.MaxLength = 50;
      this.textBoxCustomPropertyName.Name = "textBoxCustomPropertyName";
      this.textBoxCustomPropertyName.Size = new System.Drawing.Size(442, 22);
      this.textBoxCustomPropertyName.TabIndex = 0;
      this.textBoxCustomPropertyName.WatermarkText = "Enter new custom property name here...";
      // 
      // labelArtifactName
      // 
      this.labelArtifactName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelArtifactName.Location = new System.Drawing.Point(12, 16);
      this.labelArtifactName.Name = "labelArtifactName";
      this.labelArtifactName.Size = new System.Drawing.Size(184, 20);
      this.labelArtifactName.TabIndex = 1;
      this.labelArtifactName.Text = "Property Name";
      // 
      // listBoxValidValues
      // 
      this.balloonTip1.SetBalloonCaption(this.listBoxValidValues, "Valid Values List");
      this.balloonTip1.SetBalloonText(this.listBoxValidValues, "Valid Values list items. Maximum list length is 512 Bytes.");
      this.listBoxValidValues.FormattingEnabled = true;
      this.listBoxValidValues.ItemHeight = 16;
      this.listBoxValidValues.Location = new System.Drawing.Point(11, 67);
      this.listBoxValidValues.Name = "listBoxValidValues";
      this.listBoxValidValues.Size = new System.Drawing.Size(245, 212);
      this.listBoxValidValues.TabIndex = 7;
      // 
      // textBoxValidValue
      // 
      this.balloonTip1.SetBalloonCaption(this.textBoxValidValue, "Valid Values");
      this.balloonTip1.SetBalloonText(this.textBoxValidValue, "Enter Valid Values here and either press <Enter> or click \"Add\" to add to the list.  Max length for each item is 50 Bytes.  The total storage size of valid values for one property is 512 Bytes.");
      this.textBoxValidValue.Border.Class = "TextBoxBorder";
      this.textBoxValidValue.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.textBoxValidValue.Location = new System.Drawing.Point(11, 39);
      this.textBoxValidValue.MaxLength = 50;
      this.textBoxValidValue.Name = "textBoxValidValue";
      this.textBoxValidValue.Size = new System.Drawing.Size(245, 22);
      this.textBoxValidValue.TabIndex = 2;
      this.textBoxValidValue.WatermarkText = "Enter valid value here...";
      this.textBoxValidValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxValidValue_KeyDown);
      // 
      // buttonSave
      // 
      this.buttonSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.buttonSave.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.buttonSave.Location = new System.Drawing.Point(395, 499);
      this.buttonSave.Name = "buttonSave";
      this.buttonSave.Size = new System.Drawing.Size(75, 23);
      this.buttonSave.TabIndex = 5;
      this.buttonSave.Text = "&Save";
      this.buttonSave.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // buttonCanel
      // 
      this.buttonCanel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.buttonCanel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.buttonCanel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCanel.Location = new System.Drawing.Point(488, 499);
      this.buttonCanel.Name = "buttonCanel";
      this.buttonCanel.Size = new System.Drawing.Size(75, 23);
      this.buttonCanel.TabIndex = 6;
      this.buttonCanel.Text = "&Cancel";
      this.buttonCanel.Click += new System.EventHandler(this.buttonCanel_Click);
      // 
      // labelX2
      // 
      this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.balloonTip1.SetBalloonCaption(this.labelX2, "Valid Values");
      this.balloonTip1.SetBalloonText(this.labelX2, "Custom Property will be presented as a dropdown list containing the Valid Values.");
      this.labelX2.Location = new System.Drawing.Point(11, 13);
      this.labelX2.Name = "labelX2";
      this.labelX2.Size = new System.Drawing.Size(509, 20);
      this.labelX2.TabIndex = 17;
      this.labelX2.Text = "Valid Values List (Property will be presented as a dropdown list if Values entered here)";
      // 
      // buttonAdd
      // 
      this.buttonAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.buttonAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.buttonAdd.Location = new System.Drawing.Point(276, 39);
      this.buttonAdd.Name = "buttonAdd";
      this.buttonAdd.Size = new System.Drawing.Size(75, 23);
      this.buttonAdd.TabIndex = 3;
      this.buttonAdd.Text = "&Add";
      this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
      // 
      // buttonRemove
      // 
      this.buttonRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.buttonRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.buttonRemove.Location = new System.Drawing.Point(276, 68);
      this.buttonRemove.Name = "buttonRemove";
      this.buttonRemove.Size = new System.Drawing.Size(75, 23);
      this.buttonRemove.TabIndex = 4;
      this.buttonRemove.Text = "&Remove";
      this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
      // 
      // tabControl1
      // 
      this.tabControl1.Controls.Add(this.tabPage1);
      this.tabControl1.Location = new System.Drawing.Point(9, 12);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new System.Drawing.Size(558, 481);
      this.tabControl1.TabIndex = 20;
      // 
      // tabPage1
      // 
      this.tabPage1.Controls.Add(this.groupBoxObjectName);
      this.tabPage1.Controls.Add(this.groupBox1);
      this.tabPage1.Location = new System.Drawing.Point(4, 25);
      this.tabPage1.Name = "tabPage1";
      this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage1.Size = new System.Drawing.Size(550, 452);
      this.tabPage1.TabIndex = 0;
      this.tabPage1.Text = "Custom Property";
      this.tabPage1.UseVisualStyleBackColor = true;
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.checkBoxCustomPropertyRequired);
      this.groupBox1.Controls.Add(this.buttonAdd);
      this.groupBox1.Controls.Add(this.buttonRemove);
      this.groupBox1.Controls.Add(this.labelX2);
      this.groupBox1.Controls.Add(this.listBoxValidValues);
      this.groupBox1.Controls.Add(this.textBoxValidValue);
      this.groupBox1.Location = new System.Drawing.Point(12, 141);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(526, 302);
      this.groupBox1.TabIndex = 18;
      this.groupBox1.TabStop = false;
      // 
      // checkBoxCustomPropertyRequired
      // 
      this.checkBoxCustomPropertyRequired.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.balloonTip1.SetBalloonCaption(this.checkBoxCustomPropertyRequired, "Property Required");
      this.balloonTip1.SetBalloonText(this.checkBoxCustomPropertyRequired, "Indicates that the property is a required field for user data entry.");
      this.checkBoxCustomPropertyRequired.Location = new System.Drawing.Point(268, 256);
      this.checkBoxCustomPropertyRequired.Name = "checkBoxCustomPropertyRequired";
      this.checkBoxCustomPropertyRequired.Size = new System.Drawing.Size(212, 23);
      this.checkBoxCustomPropertyRequired.TabIndex = 18;
      this.checkBoxCustomPropertyRequired.Text = "Property Required";
      // 
      // balloonTip1
      // 
      this.balloonTip1.AutoCloseTimeOut = 8;
      this.balloonTip1.CaptionImage = ((System.Drawing.Image)(resources.GetObject("balloonTip1.CaptionImage")));
      this.balloonTip1.DefaultBalloonWidth = 1024;
      this.balloonTip1.ShowAlways = true;
      // 
      // buttonX1
      // 
      this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.buttonX1.Location = new System.Drawing.Point(13, 503);
      this.buttonX1.Name = "buttonX1";
      this.buttonX1.Size = new System.Drawing.Size(105, 19);
      this.buttonX1.TabIndex = 21;
      this.buttonX1.Text = "buttonX1";
      this.buttonX1.Visible = false;
      this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
      // 
      // FormInputMask
      // 
      this.AcceptButton = this.buttonSave;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.CancelButton = this.buttonCanel;
      this.ClientSize = new System.Drawing.Size(579, 534);
      this.Controls.Add(this.buttonX1);
      this.Controls.Add(this.tabControl1);
      this.Controls.Add(this.buttonSave);
      this.Controls.Add(this.buttonCanel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormInputMask";
      this.ShowIcon = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Create Simple Custom Property";
      this.Load += new System.EventHandler(this.PropertyBuilder_Load);
      this.Shown += new System.EventHandler(this.PropertyBuilder_Shown);
      this.groupBoxObjectName.ResumeLayout(false);
      this.tabControl1.ResumeLayout(false);
      this.tabPage1.ResumeLayout(false);
      this.groupBox1.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.GroupBox groupBoxObjectName;
    private DevComponents.DotNetBar.Controls.TextBoxX textBoxCustomPropertyName;
    private DevComponents.DotNetBar.LabelX labelArtifactName;
    private System.Windows.Forms.ListBox listBoxValidValues;
    private DevComponents.DotNetBar.Controls.TextBoxX textBoxValidValue;
    private DevComponents.DotNetBar.ButtonX buttonSave;
    private DevComponents.DotNetBar.ButtonX buttonCanel;
    private DevComponents.DotNetBar.LabelX labelX1;
    private DevComponents.DotNetBar.Controls.TextBoxX textBoxCustomPropertyDescscription;
    private DevComponents.DotNetBar.LabelX labelX2;
    private DevComponents.DotNetBar.ButtonX buttonAdd;
    private DevComponents.DotNetBar.ButtonX buttonRemove;
    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage tabPage1;
    private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxCustomPropertyRequired;
    private System.Windows.Forms.GroupBox groupBox1;
    private DevComponents.DotNetBar.BalloonTip balloonTip1;
    private DevComponents.DotNetBar.ButtonX buttonX1;
  }
}
