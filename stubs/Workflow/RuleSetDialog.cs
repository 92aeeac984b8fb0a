// Stand-in for the WF3 rules engine that Mono lacks: the rule set editor dialog
// (System.Workflow.Activities.Rules.Design.RuleSetDialog). A list of rules with add/delete, the
// chaining behaviour, and for the selected rule its name, priority, active flag, reevaluation,
// condition and then/else actions as text in the rule language (see Parser.cs). OK parses every
// rule against the given type; on an error the dialog says which rule and stays open.
// The Studio reaches into it by control name, so these stay as they are: pictureBoxHeader,
// okCancelTableLayoutPanel and rulesGroupBox on the form; panel1 in rulesGroupBox;
// chainingBehaviourComboBox, chainingLabel and rulesListView in panel1.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Workflow.ComponentModel.Compiler;

namespace System.Workflow.Activities.Rules.Design
{
    public class RuleSetDialog : Form
    {
        private static readonly string[] ChainingNames = { "Sequential", "Explicit Update Only", "Full Chaining" };

        private Type activityType;
        private RuleSet ruleSet;
        private bool loading;

        private PictureBox pictureBoxHeader = new PictureBox();
        private GroupBox rulesGroupBox = new GroupBox();
        private Panel panel1 = new Panel();
        private Button addRuleButton = new Button();
        private Button deleteRuleButton = new Button();
        private Label chainingLabel = new Label();
        private ComboBox chainingBehaviourComboBox = new ComboBox();
        private ListView rulesListView = new ListView();
        private TextBox nameTextBox = new TextBox();
        private NumericUpDown priorityNumericUpDown = new NumericUpDown();
        private CheckBox activeCheckBox = new CheckBox();
        private ComboBox reevaluationComboBox = new ComboBox();
        private TextBox conditionTextBox = new TextBox();
        private TextBox thenTextBox = new TextBox();
        private TextBox elseTextBox = new TextBox();
        private TableLayoutPanel okCancelTableLayoutPanel = new TableLayoutPanel();
        private Button okButton = new Button();
        private Button cancelButton = new Button();

        /// <summary>
        /// The rule being edited, as text until OK parses it.
        /// </summary>
        private class RuleDraft
        {
            public string Name;
            public int Priority;
            public bool Active = true;
            public RuleReevaluationBehavior Reevaluation = RuleReevaluationBehavior.Always;
            public string Condition = string.Empty;
            public string ThenActions = string.Empty;
            public string ElseActions = string.Empty;
        }

        /// <summary>
        /// The rule set edited; after OK it holds the rules as entered.
        /// </summary>
        public RuleSet RuleSet
        {
            get { return this.ruleSet; }
        }

        public RuleSetDialog(Type activityType, ITypeProvider typeProvider, RuleSet ruleSet)
        {
            if (activityType == null)
                throw new ArgumentNullException("activityType");
            this.activityType = activityType;
            this.ruleSet = ruleSet ?? new RuleSet();
            this.BuildControls();

            this.chainingBehaviourComboBox.SelectedIndex = (int)this.ruleSet.ChainingBehavior;
            foreach (Rule rule in this.ruleSet.Rules)
            {
                RuleDraft draft = new RuleDraft();
                draft.Name = rule.Name;
                draft.Priority = rule.Priority;
                draft.Active = rule.Active;
                draft.Reevaluation = rule.ReevaluationBehavior;
                draft.Condition = rule.Condition == null ? string.Empty : rule.Condition.ToString();
                draft.ThenActions = string.Join(Environment.NewLine, rule.ThenActions.Select(a => a.ToString()));
                draft.ElseActions = string.Join(Environment.NewLine, rule.ElseActions.Select(a => a.ToString()));
                this.AddItem(draft);
            }
            if (this.rulesListView.Items.Count > 0)
                this.rulesListView.Items[0].Selected = true;
            this.ShowSelected();
        }

        private void BuildControls()
        {
            this.Text = "Rule Set Editor";
            this.ClientSize = new Size(600, 600);
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;

            this.pictureBoxHeader.Name = "pictureBoxHeader";
            this.pictureBoxHeader.SetBounds(0, 0, 600, 48);
            this.pictureBoxHeader.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pictureBoxHeader.BackgroundImageLayout = ImageLayout.None;

            this.rulesGroupBox.Name = "rulesGroupBox";
            this.rulesGroupBox.Text = "Rules";
            this.rulesGroupBox.SetBounds(8, 54, 584, 500);
            this.rulesGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            this.panel1.Name = "panel1";
            this.panel1.SetBounds(6, 18, 572, 200);
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            this.addRuleButton.Name = "addRuleButton";
            this.addRuleButton.Text = "Add Rule";
            this.addRuleButton.SetBounds(0, 0, 90, 24);
            this.addRuleButton.Click += this.AddRuleClick;
            this.deleteRuleButton.Name = "deleteRuleButton";
            this.deleteRuleButton.Text = "Delete";
            this.deleteRuleButton.SetBounds(96, 0, 90, 24);
            this.deleteRuleButton.Click += this.DeleteRuleClick;

            this.chainingLabel.Name = "chainingLabel";
            this.chainingLabel.Text = "Chaining:";
            this.chainingLabel.TextAlign = ContentAlignment.MiddleRight;
            this.chainingLabel.SetBounds(300, 0, 90, 24);
            this.chainingLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.chainingBehaviourComboBox.Name = "chainingBehaviourComboBox";
            this.chainingBehaviourComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.chainingBehaviourComboBox.Items.AddRange(ChainingNames);
            this.chainingBehaviourComboBox.SetBounds(396, 1, 176, 24);
            this.chainingBehaviourComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;

            this.rulesListView.Name = "rulesListView";
            this.rulesListView.View = View.Details;
            this.rulesListView.FullRowSelect = true;
            this.rulesListView.HideSelection = false;
            this.rulesListView.MultiSelect = false;
            this.rulesListView.SetBounds(0, 30, 572, 170);
            this.rulesListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.rulesListView.Columns.Add("Name", 100);
            this.rulesListView.Columns.Add("Priority", 50);
            this.rulesListView.Columns.Add("Reevaluation", 80);
            this.rulesListView.Columns.Add("Active", 50);
            this.rulesListView.Columns.Add("Rule Preview", 280);
            this.rulesListView.SelectedIndexChanged += delegate { this.ShowSelected(); };
            this.panel1.Controls.AddRange(new Control[] { this.addRuleButton, this.deleteRuleButton, this.chainingLabel, this.chainingBehaviourComboBox, this.rulesListView });

            this.nameTextBox.SetBounds(52, 226, 150, 22);
            this.priorityNumericUpDown.SetBounds(264, 226, 56, 22);
            this.priorityNumericUpDown.Minimum = int.MinValue;
            this.priorityNumericUpDown.Maximum = int.MaxValue;
            this.activeCheckBox.Text = "Active";
            this.activeCheckBox.SetBounds(332, 226, 64, 22);
            this.reevaluationComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.reevaluationComboBox.Items.AddRange(new object[] { "Never", "Always" });
            this.reevaluationComboBox.SetBounds(486, 226, 92, 22);
            this.rulesGroupBox.Controls.Add(this.panel1);
            this.AddEditor(this.nameTextBox, null, "Name:", 6, 229);
            this.AddEditor(this.priorityNumericUpDown, null, "Priority:", 212, 229);
            this.AddEditor(this.activeCheckBox, null, null, 0, 0);
            this.AddEditor(this.reevaluationComboBox, null, "Reevaluation:", 402, 229);
            this.AddEditor(this.conditionTextBox, new Rectangle(6, 270, 572, 60), "Condition:", 6, 254);
            this.AddEditor(this.thenTextBox, new Rectangle(6, 350, 572, 60), "Then Actions:", 6, 334);
            this.AddEditor(this.elseTextBox, new Rectangle(6, 430, 572, 60), "Else Actions:", 6, 414);

            this.okCancelTableLayoutPanel.Name = "okCancelTableLayoutPanel";
            this.okCancelTableLayoutPanel.ColumnCount = 2;
            this.okCancelTableLayoutPanel.RowCount = 1;
            this.okCancelTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.okCancelTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.okCancelTableLayoutPanel.SetBounds(430, 562, 162, 30);
            this.okCancelTableLayoutPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.okButton.Text = "OK";
            this.okButton.Dock = DockStyle.Fill;
            this.okButton.Click += this.OkClick;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Dock = DockStyle.Fill;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.okCancelTableLayoutPanel.Controls.Add(this.okButton, 0, 0);
            this.okCancelTableLayoutPanel.Controls.Add(this.cancelButton, 1, 0);
            this.CancelButton = this.cancelButton;

            this.Controls.AddRange(new Control[] { this.pictureBoxHeader, this.rulesGroupBox, this.okCancelTableLayoutPanel });
        }

        /// <summary>
        /// Puts one rule field (and its label) into the group box below panel1; every change is
        /// copied into the selected rule.
        /// </summary>
        private void AddEditor(Control editor, Rectangle? bounds, string label, int labelX, int labelY)
        {
            TextBox text = editor as TextBox;
            if (bounds.HasValue)
            {
                text.Multiline = true;
                text.AcceptsReturn = true;
                text.ScrollBars = ScrollBars.Vertical;
                text.Bounds = bounds.Value;
                text.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            }
            else
            {
                editor.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            }
            if (label != null)
            {
                Label caption = new Label();
                caption.Text = label;
                caption.AutoSize = true;
                caption.Location = new Point(labelX, labelY);
                caption.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                this.rulesGroupBox.Controls.Add(caption);
            }
            editor.TextChanged += this.EditorChanged;
            if (editor is CheckBox)
                ((CheckBox)editor).CheckedChanged += this.EditorChanged;
            if (editor is NumericUpDown)
                ((NumericUpDown)editor).ValueChanged += this.EditorChanged;
            if (editor is ComboBox)
                ((ComboBox)editor).SelectedIndexChanged += this.EditorChanged;
            this.rulesGroupBox.Controls.Add(editor);
        }

        private RuleDraft Selected
        {
            get { return this.rulesListView.SelectedItems.Count == 0 ? null : (RuleDraft)this.rulesListView.SelectedItems[0].Tag; }
        }

        private void AddItem(RuleDraft draft)
        {
            ListViewItem item = new ListViewItem(new string[5]);
            item.Tag = draft;
            this.rulesListView.Items.Add(item);
            ShowItem(item);
        }

        private static void ShowItem(ListViewItem item)
        {
            RuleDraft draft = (RuleDraft)item.Tag;
            item.SubItems[0].Text = draft.Name;
            item.SubItems[1].Text = draft.Priority.ToString();
            item.SubItems[2].Text = draft.Reevaluation.ToString();
            item.SubItems[3].Text = draft.Active.ToString();
            item.SubItems[4].Text = ("IF " + draft.Condition + " THEN " + draft.ThenActions + (draft.ElseActions.Length > 0 ? " ELSE " + draft.ElseActions : string.Empty)).Replace(Environment.NewLine, "; ");
        }

        private void ShowSelected()
        {
            RuleDraft draft = this.Selected;
            this.loading = true;
            this.nameTextBox.Text = draft == null ? string.Empty : draft.Name;
            this.priorityNumericUpDown.Value = draft == null ? 0 : draft.Priority;
            this.activeCheckBox.Checked = draft != null && draft.Active;
            this.reevaluationComboBox.SelectedIndex = draft == null ? -1 : (int)draft.Reevaluation;
            this.conditionTextBox.Text = draft == null ? string.Empty : draft.Condition;
            this.thenTextBox.Text = draft == null ? string.Empty : draft.ThenActions;
            this.elseTextBox.Text = draft == null ? string.Empty : draft.ElseActions;
            foreach (Control editor in new Control[] { this.nameTextBox, this.priorityNumericUpDown, this.activeCheckBox, this.reevaluationComboBox, this.conditionTextBox, this.thenTextBox, this.elseTextBox, this.deleteRuleButton })
            {
                editor.Enabled = draft != null;
            }
            this.loading = false;
        }

        private void EditorChanged(object sender, EventArgs e)
        {
            RuleDraft draft = this.Selected;
            if (this.loading || draft == null)
                return;
            draft.Name = this.nameTextBox.Text;
            draft.Priority = (int)this.priorityNumericUpDown.Value;
            draft.Active = this.activeCheckBox.Checked;
            draft.Reevaluation = (RuleReevaluationBehavior)Math.Max(0, this.reevaluationComboBox.SelectedIndex);
            draft.Condition = this.conditionTextBox.Text;
            draft.ThenActions = this.thenTextBox.Text;
            draft.ElseActions = this.elseTextBox.Text;
            ShowItem(this.rulesListView.SelectedItems[0]);
        }

        private void AddRuleClick(object sender, EventArgs e)
        {
            HashSet<string> names = new HashSet<string>(this.rulesListView.Items.Cast<ListViewItem>().Select(i => ((RuleDraft)i.Tag).Name));
            int n = 1;
            while (names.Contains("Rule" + n))
                n++;
            RuleDraft draft = new RuleDraft();
            draft.Name = "Rule" + n;
            this.AddItem(draft);
            this.rulesListView.Items[this.rulesListView.Items.Count - 1].Selected = true;
            this.ShowSelected();
            this.conditionTextBox.Focus();
        }

        private void DeleteRuleClick(object sender, EventArgs e)
        {
            if (this.rulesListView.SelectedItems.Count > 0)
                this.rulesListView.Items.Remove(this.rulesListView.SelectedItems[0]);
            this.ShowSelected();
        }

        /// <summary>
        /// Builds the rule set from the drafts; the dialog closes only when every rule parses.
        /// </summary>
        private void OkClick(object sender, EventArgs e)
        {
            Parser parser = new Parser(new RuleValidation(this.activityType, null));
            RuleSet result = new RuleSet();
            result.Name = this.ruleSet.Name;
            result.Description = this.ruleSet.Description;
            result.ChainingBehavior = (RuleChainingBehavior)Math.Max(0, this.chainingBehaviourComboBox.SelectedIndex);
            foreach (ListViewItem item in this.rulesListView.Items)
            {
                RuleDraft draft = (RuleDraft)item.Tag;
                Rule rule = new Rule();
                rule.Name = draft.Name;
                rule.Priority = draft.Priority;
                rule.Active = draft.Active;
                rule.ReevaluationBehavior = draft.Reevaluation;
                try
                {
                    rule.Condition = parser.ParseCondition(draft.Condition);
                    foreach (RuleAction action in parser.ParseStatementList(draft.ThenActions))
                    {
                        rule.ThenActions.Add(action);
                    }
                    foreach (RuleAction action in parser.ParseStatementList(draft.ElseActions))
                    {
                        rule.ElseActions.Add(action);
                    }
                }
                catch (FormatException ex)
                {
                    item.Selected = true;
                    MessageBox.Show(this, "Rule '" + draft.Name + "': " + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                result.Rules.Add(rule);
            }
            this.ruleSet = result;
            this.DialogResult = DialogResult.OK;
        }
    }
}
