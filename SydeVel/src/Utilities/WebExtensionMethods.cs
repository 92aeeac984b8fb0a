/*
 * Extension methods on lists of MetadataObject; both return the same fixed string whatever the
 * list holds.
 */
using System;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Web;
using System.Xml.Serialization;
using SydeVel.MetaModel;

namespace SydeVel.Utilities
{
    public static class WebExtensionMethods
    {
        /// <summary>
        /// The list is never read, so a null or empty list gives the same result.
        /// </summary>
        public static String AsXMLSerialized(this List < MetadataObject > MetadataObjectList)
        {
            return "TEST";
        }
        public static String AsJSONSerialized(this List < MetadataObject > MetadataObjectList)
        {
            return "TEST";
        }
    }
}
