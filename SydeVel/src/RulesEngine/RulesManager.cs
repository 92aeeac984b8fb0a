/*
 * Stores and loads rule sets for object types, and can run a rule set against a RuleArtifact. On
 * save, a RuleSet is serialized to workflow markup XML, encrypted with TripleDES and kept as a hex
 * string in the Rules table, keyed by ParentTypeId. Loading reverses the chain: hex to bytes,
 * decrypt, ASCII text, then deserialize the markup back into a RuleSet. The nested
 * TextRuleSetSerializer writes and reads a separate plain-text XML form, in which conditions and
 * actions are kept as expression strings and re-parsed through reflection into the workflow rules
 * parser.
 */
using System;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Collections.Generic;
using System.Workflow.Activities.Rules;
using System.Workflow.ComponentModel.Serialization;
using SydeVel.DataAccess;
using SydeVel.Security;
using SydeVel.ApplicationFramework;
using SydeVel.API;
using SydeVel.MetaModel;
using SydeVel.MetaModel.Generics;
using SydeVel.Logging;

namespace SydeVel.RulesEngine
{
    public class RulesManager
    {
        /// <summary>
        /// Named after the full type name of RulesManager; CriticalErrorHandler writes caught
        /// exceptions here.
        /// </summary>
        private Logger ErrorLogger = new Logger(typeof(RulesManager).ToString());
        /// <summary>
        /// Shared by every data method in this class; each public call closes it when done, so one
        /// instance should not be used from concurrent calls.
        /// </summary>
        private IDBManager dbManager = new DBManager(DataProvider.OleDb);
        /// <summary>
        /// Used only by SaveRules, to draw a new key for an inserted row.
        /// </summary>
        private API.Repository _Repos;

        public RulesManager()
        {
            // The connection is opened by the first command and closed when each call is done.
            dbManager.ConnectionString = ConfigurationRunningValues.RepositoryConnectionString;
            _Repos = new API.Repository();
        }

        /// <summary>
        /// Returns every row whose ParentTypeId matches, as one table; the caller reads the columns
        /// by name or index.
        /// </summary>
        public System.Data.DataSet GetTypeRules(long ObjectTypeId)
        {
            System.Data.DataSet ds = dbManager.ExecuteDataSet(System.Data.CommandType.Text, "select * from Rules Where ParentTypeId = " + ObjectTypeId);
            dbManager.Close();
            return ds;
        }

        /// <summary>
        /// Builds a map from ParentTypeId to decrypted, deserialized RuleSet for the whole Rules
        /// table, read by column position: index 1 is ParentTypeId and index 4 is RuleSetEncoded,
        /// matching the value order used by the INSERT in SaveRules.
        /// </summary>
        public Dictionary<long, System.Workflow.Activities.Rules.RuleSet> GetAllTypeRules()
        {
            Dictionary<long, System.Workflow.Activities.Rules.RuleSet> cache = new Dictionary<long, System.Workflow.Activities.Rules.RuleSet>();

            System.Data.DataSet ds = dbManager.ExecuteDataSet(System.Data.CommandType.Text, "select * from Rules");
            dbManager.Close();
            foreach (System.Data.DataRow row in ds.Tables[0].Rows)
            {
                // Dictionary.Add throws on a repeated key, so two rows with the same ParentTypeId
                // make the whole load fail; the key is also narrowed to Int32 before being widened
                // back to long.
                cache.Add(Convert.ToInt32(row[1]), DeserializeRule(DecodeTypeRulesXML(row[4].ToString())));
            }
            return cache;
        }

        /// <summary>
        /// Only the first matching row is used; when no row exists the empty string makes
        /// DeserializeRule return an empty RuleSet instead of throwing.
        /// </summary>
        private String GetTypeRulesXML(long ObjectTypeId)
        {            
            System.Data.DataSet ds = GetTypeRules(ObjectTypeId);
            if (ds.Tables[0].Rows.Count != 0)
            {
                System.Data.DataRow row = ds.Tables[0].Rows[0];
                // Same hex, decrypt and ASCII chain as DecodeTypeRulesXML.
                string dec = Encoding.ASCII.GetString(Encryption.TripleDESDecrypt(HexEncoding.GetBytes(row["RuleSetEncoded"].ToString())));
                return dec;
            }
            else return String.Empty;
        }

        private String DecodeTypeRulesXML(string encodedXML)
        {
            return System.Text.Encoding.ASCII.GetString(SydeVel.Security.Encryption.TripleDESDecrypt(SydeVel.Security.HexEncoding.GetBytes(encodedXML)));
        }

        /// <summary>
        /// Never returns null: a type with no stored rules yields a new, empty RuleSet.
        /// </summary>
        public RuleSet GetRuleSet(long ObjectType)
        {
            return DeserializeRule(GetTypeRulesXML(ObjectType));
        }
        /// <summary>
        /// Accepts null or empty text and returns an empty RuleSet in that case.
        /// </summary>
        private RuleSet DeserializeRule(string ruleXML)
        {
            RuleSet result = new RuleSet();

            if (!String.IsNullOrEmpty(ruleXML))
            {                
                System.Xml.XmlReader reader = System.Xml.XmlReader.Create( new System.IO.StringReader( ruleXML));
                reader.Read();
                // Only the first node read is checked; if it carries no attributes the markup is
                // not deserialized and the empty RuleSet is returned.
                if(reader.AttributeCount>0)
                {

                    WorkflowMarkupSerializer ser = new WorkflowMarkupSerializer();
                    result = (RuleSet)ser.Deserialize(reader);
                    reader.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Upserts the single rule set for a type: inserts a new row when none exists, otherwise
        /// overwrites RuleSetEncoded on the existing rows. Returns the RuleId of the new or first
        /// existing row, or 0 on any exception.
        /// </summary>
        public long SaveRules(RuleArtifact Artifact, RuleSet ruleSet, long ObjectTypeId)
        {
            try
            {
                // A key is drawn on every call, though only the insert path stores it.
                Int64 ruleId = this._Repos.GetNextKey;
                System.Data.DataSet ds = new System.Data.DataSet();
                // GetTypeRules closes the connection; the following ExecuteNonQuery opens it
                // again.
                ds = this.GetTypeRules(ObjectTypeId);

                if (ds.Tables[0].Rows.Count == 0)
                {
                    // Oracle binds by the :name placeholders, while the other branch uses
                    // positional ? markers, so the AddParameters indexes there must follow the
                    // table's column order.
                    if (dbManager.ProviderType == SydeVel.DataAccess.DataProvider.Oracle)
                    {
                        dbManager.CreateParameters(7);
                        dbManager.AddParameters(0, "RuleId", ruleId);
                        dbManager.AddParameters(1, "ParentTypeId", ObjectTypeId);
                        dbManager.AddParameters(2, "RuleName", ruleSet.Name);
                        dbManager.AddParameters(3, "RuleDescription", ruleSet.Description);
                        dbManager.AddParameters(4, "RuleSetEncoded", SerializeAndEncryptRule(ruleSet));
                        // Deleted and ParentTypeGUID are both stored as the character '0' for a
                        // new row.
                        dbManager.AddParameters(5, "Deleted", '0');
                        dbManager.AddParameters(6, "ParentTypeGUID", '0');


                        // No column list is given, so the seven values must line up with the
                        // table's columns in order.
                        dbManager.ExecuteNonQuery(System.Data.CommandType.Text, @"INSERT INTO Rules VALUES
                            (:RuleId,:ParentTypeId,:RuleName,:RuleDescription,:RuleSetEncoded,:Deleted,:ParentTypeGUID)");
                    }
                    else
                    {
                        dbManager.CreateParameters(7);
                        dbManager.AddParameters(0, "RuleId", ruleId);
                        dbManager.AddParameters(1, "ParentTypeId", ObjectTypeId);
                        dbManager.AddParameters(2, "RuleName", ruleSet.Name);
                        dbManager.AddParameters(3, "RuleDescription", ruleSet.Description);
                        dbManager.AddParameters(4, "RuleSetEncoded", SerializeAndEncryptRule(ruleSet));
                        dbManager.AddParameters(5, "Deleted", '0');
                        dbManager.AddParameters(6, "ParentTypeGUID", '0');


                        dbManager.ExecuteNonQuery(System.Data.CommandType.Text, @"INSERT INTO Rules VALUES (?,?,?,?,?,?,?)");
                    }
                    return ruleId;
                }
                else
                {
                    // The update touches only the encrypted rule text; RuleName and
                    // RuleDescription keep the values from the first insert.
                    if (dbManager.ProviderType == SydeVel.DataAccess.DataProvider.Oracle)
                    {
                        dbManager.CreateParameters(2);

                        dbManager.AddParameters(0, "RuleSetEncrypted", SerializeAndEncryptRule(ruleSet));
                        dbManager.AddParameters(1, "ObjectTypeId", ObjectTypeId);
                        // Matches on ParentTypeId, so every row for the type is overwritten if
                        // several exist.
                        dbManager.ExecuteNonQuery(System.Data.CommandType.Text, "UPDATE Rules SET RuleSetEncoded=:RuleSetEncrypted WHERE ParentTypeId =:ObjectTypeId");
                    }
                    else
                    {
                        dbManager.CreateParameters(2);
                        dbManager.AddParameters(0, "RuleSetEncrypted", SerializeAndEncryptRule(ruleSet));
                        dbManager.AddParameters(1, "ObjectTypeId", ObjectTypeId);
                        dbManager.ExecuteNonQuery(System.Data.CommandType.Text, "UPDATE Rules SET RuleSetEncoded=? WHERE ParentTypeId =?");
                    }
                    System.Data.DataRow row = ds.Tables[0].Rows[0];
                    // The existing row's key is returned, again converted through Int32.
                    return Convert.ToInt32(row["RuleId"]);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed; callers see 0 as the only sign of
                // failure.
                CriticalErrorHandler(ex, "Repository.UpdateRuleSet");
                return 0;
            }
            finally
            {
                // Runs on success and failure alike, so the connection is closed even after an
                // exception.
                dbManager.Close();
            }
        }

        /// <summary>
        /// Serializes and Encrypts RuleSet
        /// </summary>
        /// <param name="ruleSet">
        /// A valid <see cref="System.Workflow.Activities.Rules.RuleSet">RuleSet</see>
        /// </param>
        /// <returns>
        /// String representation of Encrypted Bytes of RuleSet
        /// </returns>
        private string SerializeAndEncryptRule(RuleSet ruleSet)
        {
            WorkflowMarkupSerializer ser = new WorkflowMarkupSerializer();
            System.IO.StringWriter sw = new System.IO.StringWriter();
            System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(sw);
            ser.Serialize(writer, ruleSet);
            // Closing the writer flushes the serialized markup into the StringWriter before its
            // text is taken.
            writer.Close();

            byte[] encoded = Encryption.TripleDESEncrypt(sw.ToString());
            return HexEncoding.BytesToHexString(encoded);
           
        }

        /// <summary>
        /// Validation is bound to the RuleArtifact type, so rule expressions resolve against its
        /// members; actions change the passed artifact in place, and the returned execution exposes
        /// the execution state after the run.
        /// </summary>
        public RuleExecution ExecuteRules(RuleSet ruleSet, ref RuleArtifact art)
        {

            // Now validate and execute the rules.
            RuleValidation validation = new RuleValidation(typeof(RuleArtifact), null);
            RuleExecution execution = new RuleExecution(validation, art);
            // Runs the rules according to the rule set's chaining behavior, which may re-evaluate
            // rules after actions change fields they read.
            ruleSet.Execute(execution);


            return execution;
        }

        /// <summary>
        /// Only the exception is written to the log; the Source text is not recorded.
        /// </summary>
        private void CriticalErrorHandler(Exception e, string Source)
        {
            ErrorLogger.WriteError(e);
        }

        /// <summary>
        /// Text form of a RuleSet: a RuleSet.Text element with Name, Description and
        /// ChainingBehavior attributes, one Rule element per rule with its settings as attributes,
        /// and the condition and each action as their expression text. Deserialize reads this
        /// layout back.
        /// </summary>
        public class TextRuleSetSerializer
        {
            public void Serialize(XmlWriter writer, RuleSet rs)
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("RuleSet.Text");

                writer.WriteAttributeString("Name", rs.Name);
                writer.WriteAttributeString("Description", rs.Description);
                writer.WriteAttributeString("ChainingBehavior", rs.ChainingBehavior.ToString());

                foreach (Rule rule in rs.Rules)
                {
                    writer.WriteStartElement("Rule");
                    writer.WriteAttributeString("Active", rule.Active.ToString());
                    writer.WriteAttributeString("Description", rule.Description);
                    writer.WriteAttributeString("Name", rule.Name);
                    writer.WriteAttributeString("Priority", rule.Priority.ToString());
                    writer.WriteAttributeString("ReevaluationBehavior", rule.ReevaluationBehavior.ToString());
                    writer.WriteStartElement("Condition");
                    // The condition is stored as its expression string, which
                    // ParserProxy.ParseCondition turns back into an object on load.
                    writer.WriteValue(rule.Condition.ToString());
                    writer.WriteEndElement();

                    writer.WriteStartElement("ThenActions");
                    foreach (RuleAction action in rule.ThenActions)
                    {
                        writer.WriteStartElement("Action");
                        writer.WriteValue(action.ToString());
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();

                    writer.WriteStartElement("ElseActions");
                    foreach (RuleAction action in rule.ElseActions)
                    {
                        writer.WriteStartElement("Action");
                        writer.WriteValue(action.ToString());
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();

                    writer.WriteEndElement();
                }
                // The writer is flushed but not closed, so the caller keeps ownership of it.
                writer.Flush();
            }


            /// <summary>
            /// Maps enum text back to a value by comparing each member's ToString with the input,
            /// case-sensitively; for example "Full" for RuleChainingBehavior matches the member of
            /// that name.
            /// </summary>
            private T GetEnumValue<T>(String value)
            {
                if (!typeof(T).IsSubclassOf(typeof(Enum)))
                {
                    throw new Exception("Must be an Enum");
                }

                // The cast to int[] requires an enum whose underlying type is int.
                int[] values = (int[])Enum.GetValues(typeof(T));

                foreach (int i in values)
                {
                    T type = (T)Enum.ToObject(typeof(T), i);
                    if (type.ToString() == value)
                        return type;
                }

                // Reached when no member name matches exactly, including on case differences.
                throw new Exception(value + " is not of Type " + typeof(T).Name);
            }

            /// <summary>
            /// Rebuilds a RuleSet from the text form; factType is the type whose members the
            /// condition and action strings refer to. An absent attribute or element makes
            /// SelectSingleNode return null, and the following InnerText access throws.
            /// </summary>
            public RuleSet Deserialize(Type factType, XmlReader reader)
            {
                RuleSet result = new RuleSet();

                // One parser is built per call and reused for every rule and action in the
                // document.
                ParserProxy proxy = new ParserProxy(factType);

                XmlDocument doc = new XmlDocument();
                doc.Load(reader);

                result.Name = doc.SelectSingleNode("//RuleSet.Text/@Name").InnerText;
                result.Description = doc.SelectSingleNode("//RuleSet.Text/@Description").InnerText;
                result.ChainingBehavior = GetEnumValue<RuleChainingBehavior>(doc.SelectSingleNode("//RuleSet.Text/@ChainingBehavior").InnerText);

                foreach (XmlNode ruleNode in doc.SelectNodes("//Rule"))
                {
                    Rule rule = new Rule();

                    // Boolean.ToString writes "True", so the comparison ignores case to accept it.
                    rule.Active = String.Equals(ruleNode.SelectSingleNode("@Active").InnerText, "true", StringComparison.OrdinalIgnoreCase);
                    rule.Description = ruleNode.SelectSingleNode("@Description").InnerText;
                    rule.Name = ruleNode.SelectSingleNode("@Name").InnerText;
                    rule.Priority = int.Parse(ruleNode.SelectSingleNode("@Priority").InnerText);
                    rule.ReevaluationBehavior = GetEnumValue<RuleReevaluationBehavior>(ruleNode.SelectSingleNode("@ReevaluationBehavior").InnerText);

                    // A parse error surfaces from the reflected call, wrapped in a
                    // TargetInvocationException.
                    rule.Condition = proxy.ParseCondition(ruleNode.SelectSingleNode("Condition").InnerText);

                    foreach (XmlNode actionNode in ruleNode.SelectNodes("ThenActions/Action"))
                    {
                        // One Action element may contain several statements; each parsed action is
                        // appended in order, so the order of ThenActions is kept.
                        List<RuleAction> actions = proxy.ParseStatementList(actionNode.InnerText);

                        foreach (RuleAction action in actions)
                        {
                            rule.ThenActions.Add(action);
                        }
                    }

                    foreach (XmlNode actionNode in ruleNode.SelectNodes("ElseActions/Action"))
                    {

                        List<RuleAction> actions = proxy.ParseStatementList(actionNode.InnerText);
                        foreach (RuleAction action in actions)
                        {
                            rule.ElseActions.Add(action);
                        }
                    }

                    result.Rules.Add(rule);
                }

                return result;
            }

            /// <summary>
            /// Wraps the non-public Parser type of the workflow rules assembly, reached only
            /// through reflection, so that expression text can be parsed against a fact type.
            /// </summary>
            class ParserProxy
            {
                object _parser;
                Type _parserType;

                public ParserProxy(Type factType)
                {
                    // Loaded by its full strong name, so that exact assembly version must be
                    // resolvable at run time.
                    Assembly sys = System.Reflection.Assembly.Load("System.Workflow.Activities, Version=3.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35");

                    _parserType = sys.GetType("System.Workflow.Activities.Rules.Parser");

                    Type[] constArgTypes = new Type[] { typeof(RuleValidation) };
                    RuleValidation validation = new RuleValidation(factType, null);
                    object[] constArgs = new object[] { validation };

                    // The constructor is non-public and takes a RuleValidation; if it were not
                    // found, constructor would be null and Invoke would throw.
                    ConstructorInfo constructor = _parserType.GetConstructor(
                        BindingFlags.NonPublic | BindingFlags.Instance,
                        null,
                        constArgTypes,
                        null);

                    _parser = constructor.Invoke(constArgs);
                }

                public RuleExpressionCondition ParseCondition(String fragment)
                {
                    object[] parms = new object[1];
                    parms[0] = fragment;

                    // Calls the parser's non-public ParseCondition instance method on the stored
                    // parser object with the fragment as its only argument.
                    RuleExpressionCondition condition = (RuleExpressionCondition)_parserType.InvokeMember(
                        "ParseCondition",
                        BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod,
                        null,
                        _parser,
                        parms);

                    return condition;
                }

                public List<RuleAction> ParseStatementList(String statements)
                {
                    object[] parms = new object[1];
                    parms[0] = statements;

                    // Same reflected call pattern as ParseCondition, returning the parser's list
                    // of actions for a block of statements.
                    List<RuleAction> actions = (List<RuleAction>)_parserType.InvokeMember(
                        "ParseStatementList",
                        BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod,
                        null,
                        _parser,
                        parms);

                    return actions;
                }
            }
        }
    }

}
