/*
 * Loads every stored rule set keyed by object type id and shows it in a tree. Each type gets a
 * top-level node, and each of its rules adds three children in a row: the rule itself, its THEN
 * actions and its ELSE actions. Double-clicking a type node opens the workflow rule set editor for
 * that type, then saves the edited set and executes it. Initialize must run before any
 * double-click, because it is what creates the repository and rules manager that the editor path
 * uses.
 */
using SydeVel.API;
using SydeVel.MetaModel.Generics;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SydeVel.MetaModel;
using SydeVel.RulesEngine;
using System.Workflow.Activities.Rules;

namespace SydeVel.Studio.User_Controls
{
    public partial class IntegrationRules : UserControl
    {
        /// <summary>
        /// Both fields stay null until Initialize runs; the refresh button replaces them with fresh
        /// instances each time.
        /// </summary>
        SydeVel.API.Repository Repo;
        private RulesManager rulesEngine;

        public IntegrationRules()
        {
            InitializeComponent();
        }

        public void Initialize()
        {
            Repo = new SydeVel.API.Repository();
            rulesEngine = new RulesManager();

            // The tree is rebuilt from scratch on every call, so any nodes or expansion state from
            // the last load are lost.
            this.advTreeIntegrationRules.Nodes.Clear();

            Dictionary<long, RuleSet> RulesCache = new Dictionary<long, RuleSet>();
            RulesCache = rulesEngine.GetAllTypeRules();

            //Load Rules Cache
            ObjectType otype;

            // Each dictionary entry pairs an object type id with the rule set stored for it,
            // giving one type node per entry.
            for (int s = 0; s < RulesCache.Count;s++ ) {

                var pair = RulesCache.ElementAt(s);

                long otype_id = pair.Key;
                RuleSet rules = pair.Value;

                otype = Repo.GetObjectType(otype_id);

                DevComponents.AdvTree.Node objtNode = new DevComponents.AdvTree.Node();
                this.advTreeIntegrationRules.BeginUpdate();
                objtNode = new DevComponents.AdvTree.Node();
                objtNode.ImageIndex = 1;
                objtNode.Text = @otype.Name;
                // Tagging the node with the ObjectType is how the double-click handler tells type
                // nodes from rule nodes.
                objtNode.Tag = otype;
                objtNode.Cells.Add(new DevComponents.AdvTree.Cell(otype.MetadataDescription));
                this.advTreeIntegrationRules.Nodes.Add(objtNode);


                foreach (System.Workflow.Activities.Rules.Rule with_1 in rules.Rules) {
                    DevComponents.AdvTree.Node ruleNode = new DevComponents.AdvTree.Node();
                    ruleNode = new DevComponents.AdvTree.Node();
                    ruleNode.ImageIndex = 0;
                    // The name is wrapped in bold markup, so text that reads this node gets the
                    // markup and not just the rule name.
                    ruleNode.Text = "<b>" + with_1.Name + "</b>";
                    ruleNode.Cells[0].TextDisplayFormat = "bold";
                    ruleNode.Tag = with_1;
                    ruleNode.Cells.Add(new DevComponents.AdvTree.Cell("<b>Rule Condition</b>"));
                    ruleNode.Cells.Add(new DevComponents.AdvTree.Cell(with_1.Condition.ToString()));
                    ruleNode.Cells.Add(new DevComponents.AdvTree.Cell(with_1.Active.ToString()));
                    ruleNode.Cells.Add(new DevComponents.AdvTree.Cell(with_1.Priority.ToString()));
                    ruleNode.Cells.Add(new DevComponents.AdvTree.Cell(Convert.ToString(with_1.ReevaluationBehavior)));

                    // The node was just added, so its Index resolves back to objtNode itself.
                    this.advTreeIntegrationRules.Nodes[objtNode.Index].Nodes.Add(ruleNode);

                    DevComponents.AdvTree.Node thenActionNode = new DevComponents.AdvTree.Node();
                    thenActionNode.Text = "";
                    thenActionNode.Tag = with_1;
                    thenActionNode.Cells.Add(new DevComponents.AdvTree.Cell("<i>THEN Expression...</i>"));
                    string thenActions = string.Empty;
                    // Actions are joined with no separator, so actions "a = 1" and "b = 2" display
                    // as "a = 1b = 2".
                    foreach (System.Workflow.Activities.Rules.RuleAction action in with_1.ThenActions)
                    {
                        thenActions += action.ToString();
                    }

                    thenActionNode.Cells.Add(new DevComponents.AdvTree.Cell(thenActions));
                    // THEN and ELSE nodes go under the type node as siblings of the rule node, not
                    // beneath it.
                    this.advTreeIntegrationRules.Nodes[objtNode.Index].Nodes.Add(thenActionNode);

                    DevComponents.AdvTree.Node elseActionNode = new DevComponents.AdvTree.Node();
                    elseActionNode = new DevComponents.AdvTree.Node();
                    elseActionNode.Text = "";
                    elseActionNode.Tag = with_1;
                    elseActionNode.Cells.Add(new DevComponents.AdvTree.Cell("<i>ELSE Expression...</i>"));
                    string elseActions = string.Empty;
                    foreach (System.Workflow.Activities.Rules.RuleAction action in with_1.ElseActions)
                    {
                        elseActions += action.ToString();
                    }
                    elseActionNode.Cells.Add(new DevComponents.AdvTree.Cell(elseActions));
                    this.advTreeIntegrationRules.Nodes[objtNode.Index].Nodes.Add(elseActionNode);
                }
                // Closes the BeginUpdate opened for this type, so each loop pass is one batched
                // redraw.
                this.advTreeIntegrationRules.EndUpdate();
            }

        }

        private void PopupRulesEditor(ObjectType otype)
        {
            MetadataObject artifact = new MetadataObject();
            // Only the type id is set, so the artifact given to the rules carries no other object
            // data.
            artifact.ObjectTypeID = otype.ID;
            RuleArtifact rulesArtifact = new RuleArtifact(artifact,Repo);

            System.Workflow.Activities.Rules.RuleSet ruleset = null;
            // The dialog is typed against RuleArtifact so rule expressions resolve against its
            // members, and it opens with the type's current rule set.
            System.Workflow.Activities.Rules.Design.RuleSetDialog ruleEditor = new System.Workflow.Activities.Rules.Design.RuleSetDialog(typeof(SydeVel.MetaModel.Generics.RuleArtifact), null,rulesEngine.GetRuleSet(otype.ID));
            System.Windows.Forms.DialogResult userClickedOK = ruleEditor.ShowDialog();

            if (userClickedOK == System.Windows.Forms.DialogResult.OK)
            {
                ruleset = ruleEditor.RuleSet;
                ruleset.Description = "Integration Rule";
                ruleset.Name = otype.Name;
                
                rulesEngine.SaveRules(rulesArtifact, ruleset, otype.ID);
                // Rules run right after saving, and the artifact is passed by ref so execution may
                // replace it; on Cancel neither step happens.
                rulesEngine.ExecuteRules(ruleset, ref rulesArtifact);
            }
        }

        private void buttonItemIntegrationRulesRefresh_Click(object sender, EventArgs e)
        {
            Initialize();
        }

        private void advTreeIntegrationRules_NodeDoubleClick(object sender, DevComponents.AdvTree.TreeNodeMouseEventArgs e)
        {
            // Rule, THEN and ELSE nodes carry a Rule tag, so double-clicking them does nothing.
            if (e.Node.Tag is ObjectType)
                PopupRulesEditor((ObjectType)e.Node.Tag);
        }
    }
}
