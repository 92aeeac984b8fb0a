/*
 * Holds a flat summary of one object: text fields plus ordered name and value property pairs.
 */
namespace SydeVel.Adapter.DataModel {
    using System.Collections.Generic;

    public class MetaObjectLite {
        public string Name { get; set; }
        public string Description { get; set; }
        public string Comments { get; set; }
        public string Body { get; set; }
        public string ObjectType { get; set; }
        public List<KeyValuePair<string, string>> Properties { get; set; }

        /// <summary>
        /// Starts Properties as an empty list so callers can enumerate it without a null check.
        /// </summary>
        public MetaObjectLite(  ) {
            this.Properties = new List<KeyValuePair<string, string>>();
        }
    }
}
