/*
 * Holds one artifact as a set of string properties keyed by name, together with a list of rule
 * messages. The constructor registers six fixed keys, then asks the repository for the custom
 * properties of the given object type and adds each with an empty value, so the available keys
 * depend on the repository at construction time. The typed properties and the name-based accessors
 * all read and write through GetValue and SetValue with string as the type, and the AddMessage
 * overloads append Message records to Messages in call order.
 */
using System;
using System.Collections.Generic;

namespace SydeVel.MetaModel.Generics
{
    public class DynamicArtifactType : ComplexProperty<Object>
    {
        /// <summary>
        /// The severity carried by a Message; the two-argument AddMessage overload uses Warning.
        /// </summary>
        public enum MessageFlag : int
        {
            Warning,
            Error,
            Success,
            Information,
        }

        /// <summary>
        /// One rule outcome: rule name, text, severity, a Default string, and a Reject flag that is
        /// false unless a caller passes true.
        /// </summary>
        public class Message
        {
            public String RuleName;
            public String MessageText;
            public MessageFlag MessageFlag;
            public Boolean Reject;
            public string Default;
            public Message(String RuleName,
                String MessageText,
                MessageFlag MessageFlag,
                string Default,
                Boolean Reject = false)
            {
                this.RuleName = RuleName;
                this.MessageText = MessageText;
                this.MessageFlag = MessageFlag;
                this.Reject = Reject;
                this.Default = Default;
            }
        }

        /// <summary>
        /// Each AddMessage call appends one entry and nothing here removes or merges entries, so
        /// repeated calls with the same rule name give repeated entries.
        /// </summary>
        public List<Message> Messages = new List<Message>();

        public Dictionary<string, string> RuleMessages = new Dictionary<string,string>();

        public void AddMessage(String RuleName,
            String MessageText,
            MessageFlag MessageFlag,
            string Default,
            Boolean Reject = false)
        {
            Message msg = new Message(RuleName, MessageText, MessageFlag, Default, Reject);
            Messages.Add(msg);
        }

        public void AddMessage(String RuleName,
            String MessageText,
            MessageFlag MessageFlag,
            string Default)
        {
            Message msg = new Message(RuleName, MessageText, MessageFlag, Default, false);
            Messages.Add(msg);
        }

        /// <summary>
        /// Stores null as Default, so anything reading Message.Default must allow null.
        /// </summary>
        public void AddMessage(String RuleName,
            String MessageText,
            MessageFlag MessageFlag)
        {
            Message msg = new Message(RuleName, MessageText, 
                MessageFlag, null, false);
            Messages.Add(msg);
        }

        /// <summary>
        /// Uses Warning as the severity, null as Default and false for Reject.
        /// </summary>
        public void AddMessage(String RuleName,
            String MessageText)
        {
            Message msg = new Message(RuleName, MessageText,
                MessageFlag.Warning, null, false);
            Messages.Add(msg);
        }
        public DynamicArtifactType(long ObjectTypeId, API.Repository Repos, SydeVel.API.RepositoryQueryResultArgs QueryArgs)
        {
            // general/common properties
            AddProperty("ObjectName", new SimpleProperty<string>(String.Empty));
            AddProperty("Description", new SimpleProperty<string>(String.Empty));
            AddProperty("Comments", new SimpleProperty<string>(String.Empty));

            // Specific Properties
            AddProperty("MetadataPropertyDescription", new SimpleProperty<string>(String.Empty));
            AddProperty("LongTextBody", new SimpleProperty<string>(String.Empty));
            AddProperty("Source", new SimpleProperty<string>(String.Empty));
            // Starts with placeholder text; ProcessingMessage reads and replaces this value under
            // the key Message.
            AddProperty("Message", new SimpleProperty<string>("The Current Rule Set for this property has not been processed"));

            CustomProperties  Props = new CustomProperties();
            // Each custom property for ObjectTypeId, fetched with 0 as the first argument and the
            // given query arguments, becomes a string key with an empty value; these names are
            // known only at run time.
            Props = Repos.GetCustomProperties(0, ObjectTypeId, QueryArgs);
            foreach (CustomProperty Prop in Props)
            {
                AddProperty(Prop.Name, new SimpleProperty<string>(String.Empty));
            }
        }

        public String GetPropertyValue(String PropertyName)
        {
            return GetValue<string>(PropertyName);
        }
        public Object GetProperty(String PropertyName)
        {
            return GetProperty<string>(PropertyName);
        }

        public void SetPropertyValue(String PropertyName, String Value)
        {
            SetValue<string>(PropertyName, Value);
        }
        #region Typed Accessor Goodies

        /// <summary>
        /// Backed by the key Source; the property name differs from the key, so renaming the key in
        /// the constructor means changing it here too.
        /// </summary>
        public string ProcessingSource
        {
            get
            {
                return GetValue<string>("Source");
            }
            set
            {
                SetValue<string>("Source", value);
            }
        }

        public string LongTextBody
        {
            get
            {
                return GetValue<string>("LongTextBody");
            }
            set
            {
                SetValue<string>("LongTextBody", value);
            }
        }

        /// <summary>
        /// Backed by the key MetadataPropertyDescription, whose word order differs from this
        /// property name.
        /// </summary>
        public string PropertyMetadataDescription
        {
            get
            {
                return GetValue<string>("MetadataPropertyDescription");
            }
            set
            {
                SetValue<string>("MetadataPropertyDescription", value);
            }
        }

        public string ProcessingMessage
        {
            get
            {
                return GetValue<string>("Message");
            }
            set
            {
                SetValue<string>("Message", value);
            }
        }
        #endregion
        public string Description
        {
            get
            {
                return GetValue<string>("Description");
            }
            set
            {
                SetValue<string>("Description", value);
            }
        }

        public string ObjectName
        {
            get
            {
                return GetValue<string>("ObjectName");
            }
            set
            {
                SetValue<string>("ObjectName", value);
            }
        }

        public string Comments
        {
            get
            {
                return GetValue<string>("Comments");
            }
            set
            {
                SetValue<string>("Comments", value);
            }
        }

    }
}
