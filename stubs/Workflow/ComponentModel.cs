// Stand-in for the WF3 rules engine that Mono lacks: the parts of System.Workflow.ComponentModel the
// suite uses with it. ValidationError(s) carry what RuleValidation finds; WorkflowMarkupSerializer
// writes a RuleSet as XML and reads it back (RulesManager stores rule sets that way):
//   <RuleSet Name="..." Description="..." ChainingBehavior="Full">
//     <Rule Name="..." Description="..." Active="True" Priority="0" ReevaluationBehavior="Always">
//       <Condition>this.Name == "x"</Condition>
//       <ThenActions><Action>this.Description = "y"</Action></ThenActions>
//       <ElseActions />
//     </Rule>
//   </RuleSet>
// Conditions and actions are kept in the rule language and parsed again on reading.
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Workflow.Activities.Rules;
using System.Xml;

namespace System.Workflow.ComponentModel.Compiler
{
    /// <summary>
    /// Supplies types to the rules; nothing here needs one, so callers pass null.
    /// </summary>
    public interface ITypeProvider
    {
    }

    public class ValidationError
    {
        public string ErrorText { get; private set; }

        public ValidationError(string errorText)
        {
            this.ErrorText = errorText;
        }

        public override string ToString()
        {
            return this.ErrorText;
        }
    }

    public class ValidationErrorCollection : Collection<ValidationError>
    {
    }
}

namespace System.Workflow.ComponentModel.Serialization
{
    public class WorkflowMarkupSerializer
    {
        public void Serialize(XmlWriter writer, object obj)
        {
            RuleSet ruleSet = obj as RuleSet;
            if (ruleSet == null)
                throw new ArgumentException("Only a RuleSet can be serialized.", "obj");

            writer.WriteStartElement("RuleSet");
            writer.WriteAttributeString("Name", ruleSet.Name);
            writer.WriteAttributeString("Description", ruleSet.Description);
            writer.WriteAttributeString("ChainingBehavior", ruleSet.ChainingBehavior.ToString());
            foreach (Rule rule in ruleSet.Rules)
            {
                writer.WriteStartElement("Rule");
                writer.WriteAttributeString("Name", rule.Name);
                writer.WriteAttributeString("Description", rule.Description);
                writer.WriteAttributeString("Active", rule.Active.ToString());
                writer.WriteAttributeString("Priority", rule.Priority.ToString(CultureInfo.InvariantCulture));
                writer.WriteAttributeString("ReevaluationBehavior", rule.ReevaluationBehavior.ToString());
                writer.WriteElementString("Condition", rule.Condition == null ? string.Empty : rule.Condition.ToString());
                writer.WriteStartElement("ThenActions");
                foreach (RuleAction action in rule.ThenActions)
                {
                    writer.WriteElementString("Action", action.ToString());
                }
                writer.WriteEndElement();
                writer.WriteStartElement("ElseActions");
                foreach (RuleAction action in rule.ElseActions)
                {
                    writer.WriteElementString("Action", action.ToString());
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.Flush();
        }

        /// <summary>
        /// Reads the RuleSet element at or after the reader's position.
        /// </summary>
        public object Deserialize(XmlReader reader)
        {
            XmlDocument document = new XmlDocument();
            document.Load(reader);
            XmlElement root = document.DocumentElement;
            if (root == null || root.Name != "RuleSet")
                throw new XmlException("A RuleSet element was expected.");

            // The type the rules run against is not known here; members are checked when they run.
            Parser parser = new Parser(null);
            RuleSet ruleSet = new RuleSet();
            ruleSet.Name = root.GetAttribute("Name");
            ruleSet.Description = root.GetAttribute("Description");
            ruleSet.ChainingBehavior = (RuleChainingBehavior)Enum.Parse(typeof(RuleChainingBehavior), root.GetAttribute("ChainingBehavior"));
            foreach (XmlElement node in root.SelectNodes("Rule"))
            {
                Rule rule = new Rule();
                rule.Name = node.GetAttribute("Name");
                rule.Description = node.GetAttribute("Description");
                rule.Active = bool.Parse(node.GetAttribute("Active"));
                rule.Priority = int.Parse(node.GetAttribute("Priority"), CultureInfo.InvariantCulture);
                rule.ReevaluationBehavior = (RuleReevaluationBehavior)Enum.Parse(typeof(RuleReevaluationBehavior), node.GetAttribute("ReevaluationBehavior"));
                XmlNode condition = node.SelectSingleNode("Condition");
                if (condition != null && condition.InnerText.Trim().Length > 0)
                    rule.Condition = parser.ParseCondition(condition.InnerText);
                foreach (XmlNode thenNode in node.SelectNodes("ThenActions/Action"))
                {
                    foreach (RuleAction action in parser.ParseStatementList(thenNode.InnerText))
                    {
                        rule.ThenActions.Add(action);
                    }
                }
                foreach (XmlNode elseNode in node.SelectNodes("ElseActions/Action"))
                {
                    foreach (RuleAction action in parser.ParseStatementList(elseNode.InnerText))
                    {
                        rule.ElseActions.Add(action);
                    }
                }
                ruleSet.Rules.Add(rule);
            }
            return ruleSet;
        }
    }
}
