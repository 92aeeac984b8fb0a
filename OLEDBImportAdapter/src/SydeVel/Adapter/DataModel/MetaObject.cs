/*
 * Holds imported object data as rows of column and value pairs, and a list of mapping entries that
 * converts to and from JSON text through Newtonsoft.Json, with errors suppressed both ways.
 */
namespace SydeVel.Adapter.DataModel {
    using Newtonsoft.Json;
    using System.Collections.Generic;

    public class MetaObjectDataField {
        public string Column { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// One row is a list of column and value fields, and a data set is a list of such rows.
    /// </summary>
    public class MetaObjectDataRow : List<MetaObjectDataField> { }

    public class MetaObjectData : List<MetaObjectDataRow> { }
    public class MetaObjectMap {
        public MetaObjectMapType MapType { get; set; }
        public string Value { get; set; }
    }

    public class MetaObjectMapping : List<MetaObjectMap> {

        public static string ToJSON( MetaObjectMapping mapping ) {
            JsonSerializerSettings settings = new JsonSerializerSettings();
            // Marking each error handled lets Newtonsoft.Json skip the failing member and carry
            // on, so the call does not throw for that member.
            settings.Error = delegate( object s, Newtonsoft.Json.Serialization.ErrorEventArgs e ) {
                e.ErrorContext.Handled = true;
            };
            string result = JsonConvert.SerializeObject( mapping, settings );
            return result;
        }

        public static MetaObjectMapping FromJSON( string state ) {
            JsonSerializerSettings settings = new JsonSerializerSettings();
            settings.Error = delegate( object s, Newtonsoft.Json.Serialization.ErrorEventArgs e ) {
                e.ErrorContext.Handled = true;
            };
            return JsonConvert.DeserializeObject<MetaObjectMapping>( state, settings );
        }
    }
}
