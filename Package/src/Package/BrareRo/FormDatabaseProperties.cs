/*
 * Dialog that loads a DatabaseProperties object into six input controls, lets the user change
 * them, and copies them back when OK is pressed. Each value passes between the object and its
 * control through a pair of text mappers, such as recovery IDs to display names and compatibility
 * levels to version labels. Collation choices come either from the caller, with a leading "<server
 * default>" entry, or from a list chosen by SQL version. When that list is not from the caller,
 * the compatibility combo's change handler rebuilds it. That handler also runs once during
 * construction, so the order of the setup steps matters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Package.BrareRo {

    /// <summary>
    /// Editor dialog for editing advanced database properties.
    /// </summary>
    internal class FormDatabaseProperties : System.Windows.Forms.Form
    {
        private System.ComponentModel.Container components;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Selecting an item here raises cmbCompatibitity_SelectedIndexChanged, which can replace
        /// the whole collation list.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbCompatibitity;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelNewRecoveryMode;
        private System.Windows.Forms.Label labelNewCollation;
        private System.Windows.Forms.Label labelNewLogLocation;
        private System.Windows.Forms.Label labelNewDatabaseLocation;
        private System.Windows.Forms.Label labelNewDatabaseSize;
        private System.Windows.Forms.ComboBox comboBoxRecoveryMode;
        private System.Windows.Forms.ComboBox comboBoxCollation;
        private System.Windows.Forms.TextBox textBoxLogLocation;
        private System.Windows.Forms.TextBox textBoxDatabaseLocation;
        private System.Windows.Forms.TextBox textBoxDatabaseSize;

        // Data
        private DatabaseProperties m_DatabaseProperties;
        /// <summary>
        /// True when the caller supplied the collation list; the compatibility handler then leaves
        /// that list alone.
        /// </summary>
        private bool m_CallerCollations;

        /// <summary>
        /// Shows and edits the given DatabaseProperties in place; the object is written only when
        /// OK is pressed, so Cancel and Escape leave it untouched.
        /// </summary>
        public FormDatabaseProperties(DatabaseProperties databaseProperties, string[] collations)
        {
            //
            // Required for Windows Form designer support
            //
            InitializeComponent();

            m_DatabaseProperties = databaseProperties;

            // A caller-supplied list gets a leading "<server default>" entry; the fallback list is
            // used as returned, with no entry added here.
            if (collations != null)
            {
                comboBoxCollation.Items.Clear();
                comboBoxCollation.Items.Add("<server default>");
                // Set before anything changes the compatibility selection, so the handler raised
                // at that point already sees the fixed list.
                m_CallerCollations = true;
                comboBoxCollation.Items.AddRange(collations);
            }
            else
            {
                comboBoxCollation.Items.Clear();
                // The fallback list is picked by SQL version, derived from the stored level
                // through its display text, e.g. 90 -> "SQL Server 2005" -> 9.
                comboBoxCollation.Items.AddRange(RedGate.SQLPackager.UI.PackagerCollations.GetCollations(GetSqlVersionFromCompatabilityLevel(GetTextFromCompatabilityLevel(m_DatabaseProperties.CompatibilityLevel))));
            }

            textBoxDatabaseSize.Text = m_DatabaseProperties.DatabaseSize;
            textBoxDatabaseLocation.Text = m_DatabaseProperties.DatabaseLocation;
            textBoxLogLocation.Text = m_DatabaseProperties.LogLocation;
            // This assignment raises the compatibility handler, which may rebuild and reselect the
            // collation list, so it must come before the collation selection below or that
            // selection would be overwritten.
            cmbCompatibitity.Text = GetTextFromCompatabilityLevel(m_DatabaseProperties.CompatibilityLevel);

            // The combo is a DropDownList, so setting Text only selects an existing item; a
            // collation missing from the list leaves nothing selected.
            comboBoxCollation.Text = GetTextFromCollationID(m_DatabaseProperties.Collate);
            comboBoxCollation.SelectedItem = GetTextFromCollationID(m_DatabaseProperties.Collate);

            // The mapper always returns one of the four designer items, so a recovery model is
            // always selected here.
            comboBoxRecoveryMode.Text = GetTextFromRecoveryModeID(m_DatabaseProperties.RecoveryMode);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not on the finalizer
            // path.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbCompatibitity = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelNewRecoveryMode = new System.Windows.Forms.Label();
            this.labelNewCollation = new System.Windows.Forms.Label();
            this.labelNewLogLocation = new System.Windows.Forms.Label();
            this.labelNewDatabaseLocation = new System.Windows.Forms.Label();
            this.labelNewDatabaseSize = new System.Windows.Forms.Label();
            this.comboBoxRecoveryMode = new System.Windows.Forms.ComboBox();
            this.comboBoxCollation = new System.Windows.Forms.ComboBox();
            this.textBoxLogLocation = new System.Windows.Forms.TextBox();
            this.textBoxDatabaseLocation = new System.Windows.Forms.TextBox();
            this.textBoxDatabaseSize = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(633, 282);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(123, 29);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "&Cancel";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(498, 282);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(124, 29);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "&OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbCompatibitity);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.labelNewRecoveryMode);
            this.groupBox1.Controls.Add(this.labelNewCollation);
            this.groupBox1.Controls.Add(this.labelNewLogLocation);
            this.groupBox1.Controls.Add(this.labelNewDatabaseLocation);
            this.groupBox1.Controls.Add(this.labelNewDatabaseSize);
            this.groupBox1.Controls.Add(this.comboBoxRecoveryMode);
            this.groupBox1.Controls.Add(this.comboBoxCollation);
            this.groupBox1.Controls.Add(this.textBoxLogLocation);
            this.groupBox1.Controls.Add(this.textBoxDatabaseLocation);
            this.groupBox1.Controls.Add(this.textBoxDatabaseSize);
            this.groupBox1.Location = new System.Drawing.Point(17, 19);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(739, 253);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Create New Database Options";
            // 
            // cmbCompatibitity
            // 
            this.cmbCompatibitity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCompatibitity.Items.AddRange(new object[] {
            "<server default>",
            "SQL Server 7",
            "SQL Server 2000",
            "SQL Server 2005",
            "SQL Server 2008",
            "SQL Server 2012"});
            this.cmbCompatibitity.Location = new System.Drawing.Point(230, 175);
            this.cmbCompatibitity.Name = "cmbCompatibitity";
            this.cmbCompatibitity.Size = new System.Drawing.Size(352, 25);
            this.cmbCompatibitity.TabIndex = 20;
            this.cmbCompatibitity.SelectedIndexChanged += new System.EventHandler(this.cmbCompatibitity_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(39, 180);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(168, 19);
            this.label1.TabIndex = 19;
            this.label1.Text = "Compatibility level:";
            // 
            // labelNewRecoveryMode
            // 
            this.labelNewRecoveryMode.Location = new System.Drawing.Point(39, 143);
            this.labelNewRecoveryMode.Name = "labelNewRecoveryMode";
            this.labelNewRecoveryMode.Size = new System.Drawing.Size(185, 20);
            this.labelNewRecoveryMode.TabIndex = 16;
            this.labelNewRecoveryMode.Text = "&Recovery model:";
            // 
            // labelNewCollation
            // 
            this.labelNewCollation.Location = new System.Drawing.Point(39, 109);
            this.labelNewCollation.Name = "labelNewCollation";
            this.labelNewCollation.Size = new System.Drawing.Size(179, 20);
            this.labelNewCollation.TabIndex = 14;
            this.labelNewCollation.Text = "Colla&tion:";
            // 
            // labelNewLogLocation
            // 
            this.labelNewLogLocation.Location = new System.Drawing.Point(39, 75);
            this.labelNewLogLocation.Name = "labelNewLogLocation";
            this.labelNewLogLocation.Size = new System.Drawing.Size(179, 20);
            this.labelNewLogLocation.TabIndex = 11;
            this.labelNewLogLocation.Text = "&Log folder:";
            // 
            // labelNewDatabaseLocation
            // 
            this.labelNewDatabaseLocation.Location = new System.Drawing.Point(39, 41);
            this.labelNewDatabaseLocation.Name = "labelNewDatabaseLocation";
            this.labelNewDatabaseLocation.Size = new System.Drawing.Size(179, 20);
            this.labelNewDatabaseLocation.TabIndex = 9;
            this.labelNewDatabaseLocation.Text = "&Database folder:";
            // 
            // labelNewDatabaseSize
            // 
            this.labelNewDatabaseSize.Location = new System.Drawing.Point(39, 214);
            this.labelNewDatabaseSize.Name = "labelNewDatabaseSize";
            this.labelNewDatabaseSize.Size = new System.Drawing.Size(163, 19);
            this.labelNewDatabaseSize.TabIndex = 18;
            this.labelNewDatabaseSize.Text = "Database &size (MB):";
            // 
            // comboBoxRecoveryMode
            // 
            this.comboBoxRecoveryMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRecoveryMode.Items.AddRange(new object[] {
            "<server default>",
            "Bulk-logged",
            "Full",
            "Simple"});
            this.comboBoxRecoveryMode.Location = new System.Drawing.Point(230, 141);
            this.comboBoxRecoveryMode.Name = "comboBoxRecoveryMode";
            this.comboBoxRecoveryMode.Size = new System.Drawing.Size(352, 25);
            this.comboBoxRecoveryMode.TabIndex = 15;
            // 
            // comboBoxCollation
            // 
            this.comboBoxCollation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCollation.Location = new System.Drawing.Point(230, 107);
            this.comboBoxCollation.Name = "comboBoxCollation";
            this.comboBoxCollation.Size = new System.Drawing.Size(352, 25);
            this.comboBoxCollation.TabIndex = 13;
            // 
            // textBoxLogLocation
            // 
            this.textBoxLogLocation.Location = new System.Drawing.Point(230, 73);
            this.textBoxLogLocation.Name = "textBoxLogLocation";
            this.textBoxLogLocation.Size = new System.Drawing.Size(470, 24);
            this.textBoxLogLocation.TabIndex = 12;
            // 
            // textBoxDatabaseLocation
            // 
            this.textBoxDatabaseLocation.Location = new System.Drawing.Point(230, 39);
            this.textBoxDatabaseLocation.Name = "textBoxDatabaseLocation";
            this.textBoxDatabaseLocation.Size = new System.Drawing.Size(470, 24);
            this.textBoxDatabaseLocation.TabIndex = 10;
            // 
            // textBoxDatabaseSize
            // 
            this.textBoxDatabaseSize.Location = new System.Drawing.Point(230, 209);
            this.textBoxDatabaseSize.Name = "textBoxDatabaseSize";
            this.textBoxDatabaseSize.Size = new System.Drawing.Size(89, 24);
            this.textBoxDatabaseSize.TabIndex = 17;
            // 
            // FormDatabaseProperties
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(779, 334);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDatabaseProperties";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Advanced";
            this.Load += new System.EventHandler(this.FormDatabaseProperties_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

        #region Event handlers...

        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            // Values are written back as trimmed text; the size is not checked as a number here.
            m_DatabaseProperties.DatabaseSize = textBoxDatabaseSize.Text.Trim();
            m_DatabaseProperties.DatabaseLocation = textBoxDatabaseLocation.Text.Trim();
            m_DatabaseProperties.LogLocation = textBoxLogLocation.Text.Trim();
            // "<server default>" is written back as an empty collation, the form
            // GetTextFromCollationID maps back to the default entry.
            m_DatabaseProperties.Collate = GetIDFromCollationText(comboBoxCollation.Text.Trim());
            // The text is lower-cased inside the mapper, so the designer's mixed-case items match,
            // e.g. "Bulk-logged" becomes "BULK_LOGGED".
            m_DatabaseProperties.RecoveryMode = GetIDFromRecoveryModeText(comboBoxRecoveryMode.Text.Trim());
            // Any text other than a listed version, including "<server default>", saves as level
            // 0.
            m_DatabaseProperties.CompatibilityLevel = GetIdFromCompatabilityLevel(cmbCompatibitity.Text.Trim());

            // buttonOK has no DialogResult in the designer, so the OK result is set here, after
            // all six fields have been stored.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        #endregion

        #region Helper functions...

        private static string GetIDFromRecoveryModeText(string input)
        {
            // A null input becomes empty text, which falls through to the warning branch.
            if (input == null) input = "";

            // The lower-casing makes the match case-insensitive; "<server default>" is already
            // lower case and maps to "DEFAULT".
            input = input.ToLower().Trim();
            switch (input)
            {
                case "bulk-logged":
                    return "BULK_LOGGED";
                case "full":
                    return "FULL";
                case "simple":
                    return "SIMPLE";
                case "<server default>":
                    return "DEFAULT";
                default:
                    // The caller still receives an empty string after the warning, so the stored
                    // recovery model becomes empty rather than staying as it was.
                    MessageBox.Show(string.Format("Unrecognised recovery model: '{0}'.", input), "Unknown Recovery Model", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return string.Empty;
            }
        }

        /// <summary>
        /// Any unlisted value, including "DEFAULT" or null, shows as "&lt;server default&gt;".
        /// </summary>
        private static string GetTextFromRecoveryModeID(string input)
        {
            // The match is case-sensitive, so a stored "full" shows as "<server default>" and is
            // then saved back as "DEFAULT" on OK.
            switch (input)
            {
                case "BULK_LOGGED":
                    return "Bulk-logged";
                case "FULL":
                    return "Full";
                case "SIMPLE":
                    return "Simple";
                default:
                    return "<server default>";
            }
        }

        /// <summary>
        /// Levels follow the SQL Server numbering, e.g. 100 -&gt; "SQL Server 2008"; unlisted
        /// levels, including 0, show as "&lt;server default&gt;".
        /// </summary>
        private string GetTextFromCompatabilityLevel(int compatibilityLevel)
        {
            // A level of 0, which GetIdFromCompatabilityLevel writes for the default entry, maps
            // back to "<server default>", so the level round-trips.
            switch (compatibilityLevel)
            {
                case 70:
                    return "SQL Server 7";
                case 80:
                    return "SQL Server 2000";
                case 90:
                    return "SQL Server 2005";
                case 100:
                    return "SQL Server 2008";
                case 110:
                    return "SQL Server 2012";
                default:
                    return "<server default>";
            }
        }

        /// <summary>
        /// Inverse of GetTextFromCompatabilityLevel; the match is exact and case-sensitive, so the
        /// text must equal a combo item.
        /// </summary>
        private int GetIdFromCompatabilityLevel(string compatibilityLevel)
        {
            // Empty text, which happens when nothing is selected, also lands in the default branch
            // and gives 0.
            switch (compatibilityLevel)
            {
                case "SQL Server 7":
                    return 70;
                case "SQL Server 2000":
                    return 80;
                case "SQL Server 2005":
                    return 90;
                case "SQL Server 2008":
                    return 100;
                case "SQL Server 2012":
                    return 110;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Maps the compatibility text to the major version used to pick collations, e.g. "SQL
        /// Server 2012" -&gt; 11; anything else gives 6.
        /// </summary>
        private static int GetSqlVersionFromCompatabilityLevel(string compatibilityLevel)
        {
            // The input is display text, not the numeric level, so the constructor first converts
            // the stored level through GetTextFromCompatabilityLevel.
            switch (compatibilityLevel)
            {
                case "SQL Server 7":
                    return 7;
                case "SQL Server 2000":
                    return 8;
                case "SQL Server 2005":
                    return 9;
                case "SQL Server 2008":
                    return 10;
                case "SQL Server 2012":
                    return 11;
                default:
                    return 6;
            }
        }

        /// <summary>
        /// Any other text passes through unchanged; empty text from an empty selection is stored as
        /// "", the same as the default entry.
        /// </summary>
        private static string GetIDFromCollationText(string input)
        {
            switch (input)
            {
                case "<server default>":
                    return "";
                default:
                    return input;
            }
        }

        /// <summary>
        /// Only an exact empty string maps to the default entry; a null collation takes the default
        /// branch and comes back as null.
        /// </summary>
        private static string GetTextFromCollationID(string input)
        {
            switch (input)
            {
                case "":
                    return "<server default>";
                default:
                    return input;
            }
        }

        #endregion

        #region Misc methods...

        /// <summary>
        /// Runs before the focused control handles the key, so Escape is caught from any field.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Escape cancels here even when a child control has focus, instead of depending on
            // CancelButton alone.
            if (keyData == Keys.Escape)
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
                return true;
            }

            // Every other key gets the normal dialog handling, which includes Enter activating the
            // OK button through AcceptButton.
            return base.ProcessDialogKey(keyData);
        }

        #endregion

        /// <summary>
        /// InitializeComponent attaches this handler to Load; all control values are set in the
        /// constructor before the form is shown.
        /// </summary>
        private void FormDatabaseProperties_Load(object sender, System.EventArgs e)
        {

        }

        private void cmbCompatibitity_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A caller-supplied list does not depend on SQL version, so a change of compatibility
            // level does not replace it.
            if (m_CallerCollations) return;
            // The selection is read before the list is cleared, because Clear drops SelectedItem.
            string oldSelectedCollation = comboBoxCollation.SelectedItem as string;
            // With nothing selected, the first item of the current list is kept as the one to
            // restore.
            if (string.IsNullOrEmpty(oldSelectedCollation)) oldSelectedCollation = (string)comboBoxCollation.Items[0];

            comboBoxCollation.Items.Clear();
            // The new list matches the version now shown; for example, "SQL Server 2008" requests
            // the version 10 list and "<server default>" requests version 6.
            comboBoxCollation.Items.AddRange(RedGate.SQLPackager.UI.PackagerCollations.GetCollations(GetSqlVersionFromCompatabilityLevel(cmbCompatibitity.Text.Trim())));

            // Repeats the fallback against the new list, for the case where the old list was empty
            // and gave no first item.
            if (string.IsNullOrEmpty(oldSelectedCollation)) oldSelectedCollation = (string)comboBoxCollation.Items[0];
            // If the kept collation is in the new list it stays selected; otherwise the first
            // entry of the new list is selected.
            if (comboBoxCollation.Items.Contains(oldSelectedCollation))
            {
                comboBoxCollation.SelectedItem = oldSelectedCollation;
            }
            else
            {
                // With no match, the first entry of the new list is selected, so a collation stays
                // selected even when the old one is not available for this version.
                comboBoxCollation.SelectedItem = comboBoxCollation.Items[0];
            }

        }
    }
}
