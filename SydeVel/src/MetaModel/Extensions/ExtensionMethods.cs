using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Reflection;
using SydeVel.Classic;
using SydeVel.Security;
using SydeVel.ApplicationFramework;

namespace SydeVel.MetaModel.Extensions
{
    /// <summary>
    /// Extension helpers for the metadata model. The checksum methods join fields in a fixed order,
    /// so any change to that order or field set changes every checksum produced afterwards.
    /// </summary>
    public static class ExtensionMethods
    {
        /// <summary>
        /// An Enum extension method that returns the text of the value's description attribute, or the value's name when it has none.
        /// </summary>
        /// <returns>The description of the enum value or its name.</returns>
        /// <param name="currentEnum">The current enum.</param>
        public static string GetDescriptionAttribute(this Enum currentEnum)
        {
            var parameterValue = String.Empty;

            // A description is found only for a single named value of the enum. An undefined
            // number or a combination of flags turns into text that names no field, so fieldInfo
            // comes back null and the text from ToString is returned.
            var fieldInfo = currentEnum.GetType().GetField(currentEnum.ToString());
            
            var descriptionAttribute =
            fieldInfo == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(fieldInfo, typeof(DescriptionAttribute));

            if (descriptionAttribute != null)
            {
                parameterValue = descriptionAttribute.Description;
            }
            else
            {
                // With no DescriptionAttribute the result is the member name exactly as ToString
                // gives it.
                parameterValue = currentEnum.ToString();
            }

            return parameterValue;
        }

        /// <summary>
        /// Creates a value checksum for a property
        /// </summary>
        /// <param name="property">The property for which to create a value checksum. The value checksum includes the id, name, 
        /// property type, parent object, guid, parentguid and value.</param>
        /// <returns>A string containing the Checksum_MD5 checksum of the property passed in.</returns>
        public static string ToValueChecksum(this Property property)
        {
            // Fields are joined with no separator, and null fields add nothing. For example, ID 7
            // with Name "ab" gives a buffer starting "7ab". Keep this order to stay comparable
            // with checksums already stored.
            var Buffer = property.ID.ToString() + property.Name + property.PropertyType +
                         property.ParentObject + property.GUID + property.ParentGUID +
                         property.Value;
            return HexEncoding.BytesToHexString(Encryption.MD5(Buffer));
        }

        /// <summary>
        /// Creates a Checksum_MD5 checksum for a property.
        /// </summary>
        /// <param name="property">The property for which to create a checksum. The checksum does not include the value. 
        /// That is, the checksum includes the id, name, property type, parent object, guid, and parentguid.</param>
        /// <returns>A string containing the Checksum_MD5 checksum of the property passed in.</returns>
        public static string ToChecksum(this Property property)
        {
            // Same fields and order as the value checksum but without Value. A property whose
            // value changed keeps this checksum and only its value checksum moves.
            var Buffer = property.ID.ToString() + property.Name + property.PropertyType +
                         property.ParentObject + property.GUID + property.ParentGUID;
            return HexEncoding.BytesToHexString(Encryption.MD5(Buffer));
        }

        /// <summary>
        /// Creates a Checksum_MD5 checksum value for the passed metadata object. The checksum is generated from the
        /// MetadataSource, MetadataCatalog, Name, ObjectTypeID, Parent, and SourceChecksum.
        /// </summary>
        /// <param name="oObject">The MetadataObject for which to create a checksum.</param>
        /// <returns>A string containing the Checksum_MD5 hash for the specified MetadataObject.</returns>
        public static string ToChecksum(this MetadataObject oObject)
        {
            // The parts are concatenated with no delimiter, so the order here defines the
            // checksum. Reordering the parts invalidates stored values.
            var Buffer = oObject.MetadataSource + oObject.MetadataCatalog + oObject.Name + oObject.ObjectTypeID 
                         + oObject.Parent + oObject.SourceChecksum;
            return HexEncoding.BytesToHexString(Encryption.MD5(Buffer));
        }

        /// <summary>
        /// Creates a Checksum_MD5 checksum value for the passed metadata object. The checksum is generated from the
        /// MetadataSource, MetadataCatalog, Name, ObjectTypeID, Parent, ParentID and SourceChecksum.
        /// </summary>
        /// <param name="oObject">The MetadataObject for which to create a checksum using the strong taxonomy associations.</param>
        /// <returns>A string containing the Checksum_MD5 hash for the specified MetadataObject.</returns>
        public static string ToChecksumStrongTaxonomy(this MetadataObject oObject)
        {
            // ParentId goes in ahead of Parent. Two objects with the same parent name but
            // different parent ids therefore get different checksums, which the plain ToChecksum
            // does not give.
            var Buffer = oObject.MetadataSource + oObject.MetadataCatalog + oObject.Name + oObject.ObjectTypeID + oObject.ParentId
                         + oObject.Parent + oObject.SourceChecksum;
            return HexEncoding.BytesToHexString(Encryption.MD5(Buffer));
        }
        
        /// <summary>
        /// Creates a Checksum_MD5 checksum value for the passed metadata object's value. This is the value checksum and is 
        /// generated from the MetadataObject.ID, Name, ParentID, GUID, ParentGUID, Description, and Commments associated 
        /// with this metadata object instance.
        /// </summary>
        /// <param name="oObject">The MetadataObject for which to create a Checksum_MD5 checksum.</param>
        /// <returns>A string containing the Checksum_MD5 hash for the specified MetadataObject.</returns>
        public static string ToValueChecksum(this MetadataObject oObject)
        {
            // Uses identity and descriptive text only. MetadataSource, MetadataCatalog and
            // ObjectTypeID do not take part, so moving an object between sources does not change
            // this value.
            var Buffer = oObject.ID.ToString() + oObject.Name + oObject.ParentId.ToString() + oObject.ParentId.ToString()
                         + oObject.GUID + oObject.ParentGUID + oObject.Description
                         + oObject.Comments;

            return HexEncoding.BytesToHexString(Encryption.MD5(Buffer));
        }

        /// <summary>
        /// Sets the OLEB Connectstring whether the specified connection object is or is not a SQL server or 
        /// ODBC-OLEB connection.
        /// </summary>
        /// <param name="ConnectionObject">The connection object to use to provide the connect string information.</param>
        /// <returns>The OLEB Connectstring or null.</returns>
        public static string GetOLEDStringFromConnectString(this ConnectionObject ConnectionObject)
        {
            string buffer = string.Empty;
            // An exact, case-sensitive match on the provider name. Any other spelling takes the
            // pass-through branch.
            if (ConnectionObject.ProviderName == ".NET Framework Data Provider for SQL Server")
            {
                buffer = "Provider=SQLOLEDB;";
                buffer += ConnectionObject.ConnectString;
                // The replacement matches case exactly. "Data Source=.;Integrated Security=True"
                // becomes "Provider=SQLOLEDB;Data Source=.;Integrated Security=SSPI", but
                // "integrated security=true" is left as it is.
                buffer = buffer.Replace("Integrated Security=True", "Integrated Security=SSPI");
                
            }
            else
            {
                buffer = ConnectionObject.ConnectString;
            }

            // The result is also written back to the connection object, which is what
            // EncryptConnectStrings later reads.
            ConnectionObject.OLEDBConnectString = buffer;
            return buffer;

        }

        /// <summary>
        /// Encrypts the connect strings.
        /// </summary>
        /// <param name="ConnectionObject">The connection object on which to perform the encryption.</param>
        public static void EncryptConnectStrings(this ConnectionObject ConnectionObject)
        {
            // Both values are encrypted before either property is assigned, so an exception in
            // either call leaves the object unchanged. Calling this twice encrypts the already
            // hex-encoded text a second time.
            var ConnectString = HexEncoding.BytesToHexString(Encryption.TripleDESEncrypt(ConnectionObject.ConnectString));
            // OLEDBConnectString should already be filled in, for example by
            // GetOLEDStringFromConnectString.
            var OLEDBConnectString = HexEncoding.BytesToHexString(Encryption.TripleDESEncrypt(ConnectionObject.OLEDBConnectString));
            ConnectionObject.ConnectString = ConnectString;
            ConnectionObject.OLEDBConnectString = OLEDBConnectString;

        }
        
        /// <summary>
        /// Decrypts the connect strings.
        /// </summary>
        /// <param name="ConnectionObject">The connection object on which to perform the decryption.</param>
        public static void DecryptConnectStrings(this ConnectionObject ConnectionObject)
        {
            // Expects hex text produced by EncryptConnectStrings. Decoding is ASCII, so any
            // character outside ASCII comes back as '?'. Call it once per encryption, because a
            // second call decrypts plain text.
            var ConnectString = Encoding.ASCII.GetString(Encryption.TripleDESDecrypt(HexEncoding.GetBytes(ConnectionObject.ConnectString)));
            var OLEDBConnectString = Encoding.ASCII.GetString(Encryption.TripleDESDecrypt(HexEncoding.GetBytes(ConnectionObject.OLEDBConnectString)));
            ConnectionObject.ConnectString = ConnectString;
            ConnectionObject.OLEDBConnectString = OLEDBConnectString;
        }

        /// <summary>
        /// Converts an ArrayList to a generic list.
        /// </summary>
        /// <typeparam name="T">the type of element to convert. </typeparam>
        /// <param name="list">The list from which to convert.</param>
        /// <returns>Returns the list as a list of type specified in T.</returns>
        public static List<T> ToList<T>(this System.Collections.ArrayList list)
        {
            var retVal = new List<T>();
            // Each element is cast to T, so an element of another type throws InvalidCastException
            // part way through. An empty list gives an empty result.
            foreach (T item in list)
                retVal.Add(item);

            return retVal;
        }

        /// <summary>
        /// Converts a CollectionBase to a list of a specified data type in T.
        /// </summary>
        /// <typeparam name="T">the type of list to convert to.</typeparam>
        /// <param name="list">The collection to convert to a typed list.</param>
        /// <returns>Returns the value converted to the type specified in T.</returns>
        public static List<T> ToList<T>(this System.Collections.CollectionBase list)
        {
            var retVal = new List<T>();
            // Same cast rule as the ArrayList overload. The result shares the element references
            // but is a separate list.
            foreach (T item in list)
                retVal.Add(item);

            return retVal;
        }

        /// <summary>
        /// Extension Method that converts a MetadataObjects to a List of type MetadataObject.
        /// </summary>
        /// <param name="ObjectsCollection">The MetadataObjects to convert.</param>
        public static List<MetadataObject> ToList(this MetadataObjects ObjectsCollection)
        {
            // The returned list is its own copy, so adding to it or removing from it leaves the
            // collection untouched. A wrong element type throws InvalidCastException.
            return new List<MetadataObject>(System.Linq.Enumerable.Cast<MetadataObject>(ObjectsCollection).ToList());
        }

        /// <summary>
        /// Extension Method that converts a Properties to a List of type Property.
        /// </summary>
        /// <param name="PropertiesCollection">The Properties to convert.</param>
        /// <returns>Strongly typed list of Property</returns>
        public static List<Property> ToList(this Properties PropertiesCollection)
        {
            return new List<Property>(System.Linq.Enumerable.Cast<Property>(PropertiesCollection).ToList());
        }

        /// <summary>
        /// Extension Method that converts a CustomProperties to a List of type CustomProperty.
        /// </summary>
        /// <param name="CustomPropertiesCollection">The CustomProperties to convert.</param>
        /// <returns>Strongly typed list of CustomProperty</returns>
        public static List<CustomProperty> ToList(this CustomProperties CustomPropertiesCollection)
        {
            return new List<CustomProperty>(System.Linq.Enumerable.Cast<CustomProperty>(CustomPropertiesCollection).ToList());
        }

        /// <summary>
        /// Extension Method that converts a Catalogs to a List of type Catalog.
        /// </summary>
        /// <param name="CatalogsCollection">The Catalogs to convert.</param>
        /// <returns>Strongly typed list of Catalog</returns>
        public static List<Catalog> ToList(this Catalogs CatalogsCollection)
        {
            return new List<Catalog>(System.Linq.Enumerable.Cast<Catalog>(CatalogsCollection).ToList());  
        }

        /// <summary>
        /// Extension Method that converts a MetadataSources to a List of type MetadataSource.
        /// </summary>
        /// <param name="MetadataSourcesCollection">The MetadataSources to convert.</param>
        /// <returns>Strongly typed list of MetadataSource</returns>
        public static List<MetadataSource> ToList(this MetadataSources MetadataSourcesCollection)
        {
            return new List<MetadataSource>(System.Linq.Enumerable.Cast<MetadataSource>(MetadataSourcesCollection).ToList());
        }

        /// <summary>
        /// Extension Method that converts a Categories to a List of type Category.
        /// </summary>
        /// <param name="CategoriesCollection">The Categories to convert.</param>
        /// <returns>Strongly typed list of Category</returns>
        public static List<Category> ToList(this Categories CategoriesCollection)
        {
            return new List<Category>(System.Linq.Enumerable.Cast<Category>(CategoriesCollection).ToList());
        }

        /// <summary>
        /// Extension Method that converts a ILDomainMaps to a List of type ILDomainMap.
        /// </summary>
        /// <param name="ILDomainMapsCollection">The ILDomainMaps to convert.</param>
        /// <returns>Strongly typed list of ILDomainMap</returns>
        public static List<ILDomainMap> ToList(this ILDomainMaps ILDomainMapsCollection)
        {
            return new List<ILDomainMap>(System.Linq.Enumerable.Cast<ILDomainMap>(ILDomainMapsCollection).ToList());
        }

        /// <summary>
        /// Extension Method that converts a LineageCategories to a List of type LineageCategory.
        /// </summary>
        /// <param name="LineageCategoriesCollection">The LineageCategories to convert.</param>
        /// <returns>Strongly typed list of LineageCategory</returns>
        public static List<LineageCategory> ToList(this LineageCategories LineageCategoriesCollection)
        {
            return new List<LineageCategory>(System.Linq.Enumerable.Cast<LineageCategory>(LineageCategoriesCollection).ToList());
        }
    }
}
