namespace OLEDBImportAdapter {
    partial class MetaObjectPreview {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing ) {
            if( disposing && ( this.components != null ) ) {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.lblName = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblComments = new System.Windows.Forms.Label();
            this.lblBodyLongText = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.tbComments = new System.Windows.Forms.TextBox();
            this.tbBodyLongText = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmboMetaObjects = new System.Windows.Forms.ComboBox();
            this.lblMetadataObject = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.dgvProperties = new System.Windows.Forms.DataGridView();
            this.tbObjectType = new System.Windows.Forms.TextBox();
            this.lblObjectType = new System.Windows.Forms.Label();
            ( (System.ComponentModel.ISupportInitialize)( this.dgvProperties ) ).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point( 84, 45 );
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size( 49, 17 );
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name:";
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point( 50, 73 );
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size( 83, 17 );
            this.lblDescription.TabIndex = 1;
            this.lblDescription.Text = "Description:";
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = true;
            this.lblComments.Location = new System.Drawing.Point( 55, 101 );
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size( 78, 17 );
            this.lblComments.TabIndex = 2;
            this.lblComments.Text = "Comments:";
            // 
            // lblBodyLongText
            // 
            this.lblBodyLongText.AutoSize = true;
            this.lblBodyLongText.Location = new System.Drawing.Point( 12, 129 );
            this.lblBodyLongText.Name = "lblBodyLongText";
            this.lblBodyLongText.Size = new System.Drawing.Size( 121, 17 );
            this.lblBodyLongText.TabIndex = 3;
            this.lblBodyLongText.Text = "Body (Long Text):";
            // 
            // tbName
            // 
            this.tbName.BackColor = System.Drawing.SystemColors.Window;
            this.tbName.Location = new System.Drawing.Point( 139, 42 );
            this.tbName.Name = "tbName";
            this.tbName.ReadOnly = true;
            this.tbName.Size = new System.Drawing.Size( 429, 22 );
            this.tbName.TabIndex = 3;
            // 
            // tbDescription
            // 
            this.tbDescription.BackColor = System.Drawing.SystemColors.Window;
            this.tbDescription.Location = new System.Drawing.Point( 139, 70 );
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.ReadOnly = true;
            this.tbDescription.Size = new System.Drawing.Size( 429, 22 );
            this.tbDescription.TabIndex = 4;
            // 
            // tbComments
            // 
            this.tbComments.BackColor = System.Drawing.SystemColors.Window;
            this.tbComments.Location = new System.Drawing.Point( 139, 98 );
            this.tbComments.Name = "tbComments";
            this.tbComments.ReadOnly = true;
            this.tbComments.Size = new System.Drawing.Size( 429, 22 );
            this.tbComments.TabIndex = 5;
            // 
            // tbBodyLongText
            // 
            this.tbBodyLongText.BackColor = System.Drawing.SystemColors.Window;
            this.tbBodyLongText.Location = new System.Drawing.Point( 139, 126 );
            this.tbBodyLongText.Name = "tbBodyLongText";
            this.tbBodyLongText.ReadOnly = true;
            this.tbBodyLongText.Size = new System.Drawing.Size( 429, 22 );
            this.tbBodyLongText.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 56, 182 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 77, 17 );
            this.label1.TabIndex = 9;
            this.label1.Text = "Properties:";
            // 
            // cmboMetaObjects
            // 
            this.cmboMetaObjects.FormattingEnabled = true;
            this.cmboMetaObjects.Location = new System.Drawing.Point( 139, 12 );
            this.cmboMetaObjects.Name = "cmboMetaObjects";
            this.cmboMetaObjects.Size = new System.Drawing.Size( 348, 24 );
            this.cmboMetaObjects.TabIndex = 1;
            this.cmboMetaObjects.SelectedIndexChanged += new System.EventHandler( this.cmboMetaObjects_SelectedIndexChanged );
            // 
            // lblMetadataObject
            // 
            this.lblMetadataObject.AutoSize = true;
            this.lblMetadataObject.Location = new System.Drawing.Point( 17, 15 );
            this.lblMetadataObject.Name = "lblMetadataObject";
            this.lblMetadataObject.Size = new System.Drawing.Size( 116, 17 );
            this.lblMetadataObject.TabIndex = 11;
            this.lblMetadataObject.Text = "Metadata Object:";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point( 493, 12 );
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size( 75, 26 );
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler( this.btnClose_Click );
            // 
            // dgvProperties
            // 
            this.dgvProperties.AllowUserToAddRows = false;
            this.dgvProperties.AllowUserToDeleteRows = false;
            this.dgvProperties.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvProperties.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvProperties.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProperties.ColumnHeadersVisible = false;
            this.dgvProperties.Location = new System.Drawing.Point( 139, 182 );
            this.dgvProperties.MultiSelect = false;
            this.dgvProperties.Name = "dgvProperties";
            this.dgvProperties.ReadOnly = true;
            this.dgvProperties.RowHeadersVisible = false;
            this.dgvProperties.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Window;
            this.dgvProperties.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.dgvProperties.RowTemplate.Height = 24;
            this.dgvProperties.RowTemplate.ReadOnly = true;
            this.dgvProperties.ShowEditingIcon = false;
            this.dgvProperties.Size = new System.Drawing.Size( 429, 226 );
            this.dgvProperties.TabIndex = 7;
            // 
            // tbObjectType
            // 
            this.tbObjectType.BackColor = System.Drawing.SystemColors.Window;
            this.tbObjectType.Location = new System.Drawing.Point( 139, 154 );
            this.tbObjectType.Name = "tbObjectType";
            this.tbObjectType.ReadOnly = true;
            this.tbObjectType.Size = new System.Drawing.Size( 429, 22 );
            this.tbObjectType.TabIndex = 13;
            // 
            // lblObjectType
            // 
            this.lblObjectType.AutoSize = true;
            this.lblObjectType.Location = new System.Drawing.Point( 12, 157 );
            this.lblObjectType.Name = "lblObjectType";
            this.lblObjectType.Size = new System.Drawing.Size( 85, 17 );
            this.lblObjectType.TabIndex = 12;
            this.lblObjectType.Text = "ObjectType:";
            // 
            // MetaObjectPreview
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size( 598, 465 );
            this.Controls.Add( this.tbObjectType );
            this.Controls.Add( this.lblObjectType );
            this.Controls.Add( this.dgvProperties );
            this.Controls.Add( this.btnClose );
            this.Controls.Add( this.lblMetadataObject );
            this.Controls.Add( this.cmboMetaObjects );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.tbBodyLongText );
            this.Controls.Add( this.tbComments );
            this.Controls.Add( this.tbDescription );
            this.Controls.Add( this.tbName );
            this.Controls.Add( this.lblBodyLongText );
            this.Controls.Add( this.lblComments );
            this.Controls.Add( this.lblDescription );
            this.Controls.Add( this.lblName );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MetaObjectPreview";
            this.Text = "MetaObjectPreview";
            ( (System.ComponentModel.ISupportInitialize)( this.dgvProperties ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblComments;
        private System.Windows.Forms.Label lblBodyLongText;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.TextBox tbComments;
        private System.Windows.Forms.TextBox tbBodyLongText;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmboMetaObjects;
        private System.Windows.Forms.Label lblMetadataObject;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridView dgvProperties;
        private System.Windows.Forms.TextBox tbObjectType;
        private System.Windows.Forms.Label lblObjectType;
    }
}
