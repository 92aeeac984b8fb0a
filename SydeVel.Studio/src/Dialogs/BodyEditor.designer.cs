using SydeVel.HTMLEditor.Editor;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace SydeVel.Studio.Dialogs
{
    partial class BodyEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.htmlEditorControl_Body = new SydeVel.HTMLEditor.Editor.HtmlEditorControl();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonOk = new DevComponents.DotNetBar.ButtonX();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.buttonItemInsertFileText = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemPaste = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemFormatCode = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.textBoxInformation = new DevComponents.DotNetBar.Controls.TextBoxX();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.SuspendLayout();
            // 
            // htmlEditorControl_Body
            // 
            this.htmlEditorControl_Body.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.htmlEditorControl_Body.InnerText = null;
            this.htmlEditorControl_Body.Location = new System.Drawing.Point(0, 28);
            this.htmlEditorControl_Body.Name = "htmlEditorControl_Body";
            this.htmlEditorControl_Body.RawText = "";
            this.htmlEditorControl_Body.ReadOnly = true;
            this.htmlEditorControl_Body.Size = new System.Drawing.Size(926, 492);
            this.htmlEditorControl_Body.TabIndex = 90;
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonCancel.Location = new System.Drawing.Point(833, 532);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 22);
            this.buttonCancel.TabIndex = 92;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(742, 532);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 91;
            this.buttonOk.Text = "&Ok";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // bar1
            // 
            this.bar1.AntiAlias = true;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemInsertFileText,
            this.buttonItemPaste,
            this.buttonItemFormatCode});
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(926, 29);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.bar1.TabIndex = 93;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // buttonItemInsertFileText
            // 
            this.buttonItemInsertFileText.BeginGroup = true;
            this.buttonItemInsertFileText.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItemInsertFileText.Image = ((System.Drawing.Image)(ControlResources.openHS));
            this.buttonItemInsertFileText.Name = "buttonItemInsertFileText";
            this.buttonItemInsertFileText.Text = "Insert Text from File";
            this.buttonItemInsertFileText.Tooltip = "Insert Text from file...";
            this.buttonItemInsertFileText.Click += new System.EventHandler(this.toolStripButton_OpenLongText_Click);
            // 
            // buttonItemPaste
            // 
            this.buttonItemPaste.BeginGroup = true;
            this.buttonItemPaste.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItemPaste.Image = ((System.Drawing.Image)(ControlResources.PasteHS));
            this.buttonItemPaste.Name = "buttonItemPaste";
            this.buttonItemPaste.Text = "Paste Text";
            this.buttonItemPaste.Tooltip = "Paste Text";
            this.buttonItemPaste.Click += new System.EventHandler(this.buttonItemPaste_Click);
            // 
            // buttonItemFormatCode
            // 
            this.buttonItemFormatCode.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItemFormatCode.Image = ((System.Drawing.Image)(ControlResources.TextboxHS));
            this.buttonItemFormatCode.Name = "buttonItemFormatCode";
            this.buttonItemFormatCode.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem2});
            this.buttonItemFormatCode.Text = "Change Format";
            // 
            // buttonItem2
            // 
            this.buttonItem2.Name = "buttonItem2";
            this.buttonItem2.Text = "buttonItem2";
            // 
            // textBoxInformation
            // 
            // 
            // 
            // 
            this.textBoxInformation.Border.Class = "TextBoxBorder";
            this.textBoxInformation.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxInformation.Location = new System.Drawing.Point(322, 49);
            this.textBoxInformation.Multiline = true;
            this.textBoxInformation.Name = "textBoxInformation";
            this.textBoxInformation.Size = new System.Drawing.Size(439, 25);
            this.textBoxInformation.TabIndex = 94;
            // 
            // BodyEditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(926, 567);
            this.Controls.Add(this.htmlEditorControl_Body);
            this.Controls.Add(this.textBoxInformation);
            this.Controls.Add(this.bar1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BodyEditor";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Metadata Body Editor/Viewer";
            this.Load += new System.EventHandler(this.BodyEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public DevComponents.DotNetBar.Controls.TextBoxX textBoxInformation;
        private HtmlEditorControl htmlEditorControl_Body;
        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private DevComponents.DotNetBar.ButtonX buttonOk;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem buttonItemFormatCode;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private DevComponents.DotNetBar.ButtonItem buttonItemInsertFileText;
        private DevComponents.DotNetBar.ButtonItem buttonItemPaste;


    }
}
