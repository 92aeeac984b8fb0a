/*
 * Adds two extension methods on a list of MetadataObject. Each one returns the same fixed string
 * and never reads the list, so an empty or null list gives the same result.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Security.Cryptography;
using System.Data.OleDb;
using System.Web;

using SydeVel.Security;

namespace SydeVel.Utilities
{
    public static class WebExtensionMethods
    {
        public static string AsXMLSerialized(this List<SydeVel.MetaModel.MetadataObject> MetadataObjectList)
        {
            return "TEST";
        }

        public static string AsJSONSerialized(this List<SydeVel.MetaModel.MetadataObject> MetadataObjectList)
        {
            return "TEST";
        }
    }
}
