/*
 * Extension helpers used across the model. They clear a StringBuilder, read an enum's Description
 * text, and hash properties and metadata objects into hex MD5 checksums. They also derive, encrypt
 * and decrypt the connection strings held on a ConnectionObject, and copy the non-generic
 * collections into typed List<T> values. The checksum helpers join field values with no separator
 * before hashing. For example, source "ab" with catalog "c" hashes the same as source "a" with
 * catalog "bc". The connection helpers change the ConnectionObject they are given instead of
 * returning a copy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text;
using SydeVel.ApplicationFramework;
using SydeVel.MetaModel;
using SydeVel.Security;

namespace SydeVel.Utilities
{
    public static class ExtensionMethods
    {
        public static void Clear(this StringBuilder value)
        {
            // Setting Length to 0 empties the builder, and setting Capacity to 0 afterwards asks
            // it to shrink its buffer. The instance stays usable.
            value.Length = 0;
            value.Capacity = 0;
        }

        public static string GetDescriptionAttribute(this Enum currentEnum)
        {
            var result = string.Empty;
            DescriptionAttribute attribute;
            // Looks up the field named by the value. A value that matches no single member, such
            // as a combined flags value or an undefined number, has no field, so ToString's text
            // is returned.
            var field = currentEnum.GetType().GetField(currentEnum.ToString());
            attribute =
                field == null ? null : (DescriptionAttribute) Attribute.GetCustomAttribute(field, typeof (DescriptionAttribute));

            if (attribute != null) result = attribute.Description;
            else result = currentEnum.ToString();

            return result;

        }

        /// <summary>
        /// Adds Value to the fields used by ToChecksum below. A value-only edit therefore changes
        /// this checksum but leaves ToChecksum unchanged.
        /// </summary>
        public static string ToValueChecksum(this Property property)
        {
            return HexEncoding.BytesToHexString(Encryption.MD5(property.ID + property.Name + property.PropertyType + property.ParentObject +
                                  property.GUID + property.ParentGUID + property.Value));
        }

        public static string ToChecksum(this Property property)
        {
            return HexEncoding.BytesToHexString(Encryption.MD5(property.ID + property.Name + property.PropertyType + property.ParentObject +
                                  property.GUID + property.ParentGUID));
        }

        /// <summary>
        /// Identity checksum built from location, name, type, parent name and source checksum. It
        /// does not include ParentId or GUID, so two objects with equal parent names but different
        /// parent ids hash the same here.
        /// </summary>
        public static string ToChecksum(this MetadataObject oObject)
        {
            return HexEncoding.BytesToHexString(Encryption.MD5(oObject.MetadataSource + oObject.MetadataCatalog + oObject.Name +
                                  oObject.ObjectTypeID + oObject.Parent + oObject.SourceChecksum));
        }

        /// <summary>
        /// Adds ParentId to the ToChecksum inputs, which separates objects whose parents share a
        /// name but have different ids.
        /// </summary>
        public static string ToChecksumStrongTaxonomy(this MetadataObject oObject)
        {
            return HexEncoding.BytesToHexString(Encryption.MD5(oObject.MetadataSource + oObject.MetadataCatalog + oObject.Name +
                                  oObject.ObjectTypeID + oObject.ParentId + oObject.Parent + oObject.SourceChecksum));
        }

        public static string ToValueChecksum(this MetadataObject oObject)
        {
            // Covers ID, name, parent links, GUIDs, description and comments. Unlike ToChecksum,
            // it changes when only the description or comments are edited.
            return HexEncoding.BytesToHexString(Encryption.MD5(oObject.ID + oObject.Name + oObject.ParentId + oObject.ParentId + oObject.GUID +
                                  oObject.ParentGUID + oObject.Description + oObject.Comments));
        }

        /// <summary>
        /// Turns an ADO.NET SQL Server connection string into an OLE DB one and stores it on
        /// OLEDBConnectString as well as returning it. For example, "Data Source=x;Integrated
        /// Security=True" becomes "Provider=SQLOLEDB;Data Source=x;Integrated Security=SSPI".
        /// Replace is case-sensitive, so any other spelling of True is left as it is. Strings from
        /// other providers pass through unchanged.
        /// </summary>
        public static string GetOLEDStringFromConnectString(this ConnectionObject ConnectionObject)
        {
            string OLEDString = string.Empty;

            //User didn't give us an OLE Connect string.
            //derive it from the the networkk library string
            if (ConnectionObject.ProviderName == ".NET Framework Data Provider for SQL Server")
            {
                OLEDString = "Provider=SQLOLEDB;";
                OLEDString += ConnectionObject.ConnectString;
                OLEDString = OLEDString.Replace("Integrated Security=True", "Integrated Security=SSPI");
            }
            else
            {
                OLEDString = ConnectionObject.ConnectString;
            }
            ConnectionObject.OLEDBConnectString = OLEDString;
            return OLEDString;
        }

        /// <summary>
        /// Encrypts both strings with TripleDES and stores them as hex, replacing the plain text.
        /// OLEDBConnectString should already be set, so GetOLEDStringFromConnectString runs first.
        /// Calling this twice encrypts the hex text a second time.
        /// </summary>
        public static void EncryptConnectStrings(this ConnectionObject ConnectionObject)
        {
            var szerg = HexEncoding.BytesToHexString(Encryption.TripleDESEncrypt(ConnectionObject.ConnectString));
            var szoleg =
                HexEncoding.BytesToHexString(Encryption.TripleDESEncrypt(ConnectionObject.OLEDBConnectString));
            ConnectionObject.ConnectString = szerg;
            ConnectionObject.OLEDBConnectString = szoleg;
        }

        public static void DecryptConnectStrings(this ConnectionObject ConnectionObject)
        {
            // Reverses EncryptConnectStrings by converting hex to bytes, decrypting, and then
            // decoding as ASCII. Any decrypted byte above 127 comes back as '?'.
            var szDerg =
                Encoding.ASCII.GetString(
                    Encryption.TripleDESDecrypt(HexEncoding.GetBytes(ConnectionObject.ConnectString)));
            var szDrg =
                Encoding.ASCII.GetString(
                    Encryption.TripleDESDecrypt(HexEncoding.GetBytes(ConnectionObject.OLEDBConnectString)));
            ConnectionObject.ConnectString = szDerg;
            ConnectionObject.OLEDBConnectString = szDrg;
        }

        /// <summary>
        /// Use this extension method to Convert an ArrayList to a System.Collections.Generic.List
        /// </summary>
        public static List<T> ToList<T>(this ArrayList list)
        {
            var allResult = new List<T>();
            // foreach casts each element to T, so an element of another type throws
            // InvalidCastException partway through the copy.
            foreach (T t in list)
            {
                allResult.Add(t);
            }
            return allResult;
        }

        public static List<T> ToList<T>(this CollectionBase list)
        {
            var allResult = new List<T>();
            foreach (T t in list)
            {
                allResult.Add(t);
            }
            return allResult;
        }

        public static List<MetadataObject> ToList(this MetadataObjects ObjectsCollection)
        {
            // Cast<T> throws on any element of another type. The outer List constructor copies the
            // list that ToList has already built, and the wrappers below follow the same pattern.
            return new List<MetadataObject>(ObjectsCollection.Cast<MetadataObject>().ToList());
       }

        public static List<Property> ToList(this Properties PropertiesCollection)
        {
            return new List<Property>(PropertiesCollection.Cast<Property>().ToList());
        }

        public static List<CustomProperty> ToList(this CustomProperties CustomPropertiesCollection)
        {
            return new List<CustomProperty>(CustomPropertiesCollection.Cast<CustomProperty>().ToList());
        }

        public static List<Catalog> ToList(this Catalogs CatalogsCollection)
        {
            return new List<Catalog>(CatalogsCollection.Cast<Catalog>().ToList());
        }

        public static List<MetadataSource> ToList(this MetadataSources MetadataSourcesCollection)
        {
            return new List<MetadataSource>(MetadataSourcesCollection.Cast<MetadataSource>().ToList());
        }

        public static List<Category> ToList(this Categories CategoriesCollection)
        {
            return new List<Category>(CategoriesCollection.Cast<Category>().ToList());
        }

        public static List<ILDomainMap> ToList(this ILDomainMaps ILDomainMapsCollection)
        {
            return new List<ILDomainMap>(ILDomainMapsCollection.Cast<ILDomainMap>().ToList());
        }

        public static List<LineageCategory> ToList(this LineageCategories LineageCategoriesCollection)
        {
            return new List<LineageCategory>(LineageCategoriesCollection.Cast<LineageCategory>().ToList());
        }


    }
}
