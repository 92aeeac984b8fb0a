/*
 * Holds the settings for one scan: a timestamp, a provider string or a set of custom properties,
 * the data source and catalog with their descriptions and comments, the paths, the file types and
 * a recursion flag. It flattens them into an eleven-slot argument array that callers read by
 * position. The constructor sets up the collections, so the flattening code can read them without
 * null checks unless a caller later assigns null.
 */
using System;
using System.Collections.Specialized;
using SydeVel;

namespace SydeVel.ScanEngine
{
    public class ScannerArguments : InfiniteMarshalByRefObjectBase

    {

        private string _TimeStamp;
        private NameValueCollection _CustomProperties;
        private string _DataSource;
        private string _Catalog;
        private string _DataSourceDescription;
        private string _DataSourceComments;
        private string _CatalogDescription;
        private string _CatalogComments;
        private string[] _PathArray;
        private string[] _FileTypesArray;
        private bool _Recursive;
        private string _ProviderString;

        public string ProviderString
        {
            get
            {
                return _ProviderString;
            }
            set
            {
                _ProviderString = value;
            }
        }


        public string TimeStamp
        {
            get
            {
                return _TimeStamp;
            }
            set
            {
                _TimeStamp = value;
            }
        }

        public NameValueCollection CustomProperties
        {
            get
            {
                return _CustomProperties;
            }
            set
            {
                _CustomProperties = value;
            }
        }

        public string DataSource
        {
            get
            {
                return _DataSource;
            }
            set
            {
                _DataSource = value;
            }
        }

        public string Catalog
        {
            get
            {
                return _Catalog;
            }
            set
            {
                _Catalog = value;
            }
        }

        public string DataSourceDescription
        {
            get
            {
                return _DataSourceDescription;
            }
            set
            {
                _DataSourceDescription = value;
            }
        }

        public string DataSourceComments
        {
            get
            {
                return _DataSourceComments;
            }
            set
            {
                _DataSourceComments = value;
            }
        }

        public string CatalogDescription
        {
            get
            {
                return _CatalogDescription;
            }
            set
            {
                _CatalogDescription = value;
            }
        }

        public string CatalogComments
        {
            get
            {
                return _CatalogComments;
            }
            set
            {
                _CatalogComments = value;
            }
        }

        public string[] PathArray
        {
            get
            {
                return _PathArray;
            }
            set
            {
                _PathArray = value;
            }
        }

        public string[] FileTypesArray
        {
            get
            {
                return _FileTypesArray;
            }
            set
            {
                _FileTypesArray = value;
            }
        }

        public bool Recursive
        {
            get
            {
                return _Recursive;
            }
            set
            {
                _Recursive = value;
            }
        }

        /// <summary>
        /// The custom properties and both arrays start empty rather than null, while every string
        /// property starts null and Recursive starts false.
        /// </summary>
        public ScannerArguments()
        {
            this.CustomProperties = new NameValueCollection();
            this.PathArray = new String[0];
            this.FileTypesArray = new String[0];
        }

        public object[] ToObjectArgs()
        {
            // The slots are 0 the timestamp, 1 the custom properties or the provider string, 2 to
            // 7 the data source and catalog strings, 8 the paths, 9 the file types and 10 the
            // boxed recursion flag.
            object[] args = new object[11];
            args[0] = this.TimeStamp;
            string customProperties = "";
            // Each key becomes "key|value;", so keys Mode=fast and Depth=2 give
            // "Mode|fast;Depth|2;". A null value leaves "key|;", and a key with several values
            // gets them comma-joined by NameValueCollection.
            foreach (string key in this.CustomProperties)
            {
                customProperties += key + "|" + this.CustomProperties[key] + ";";
            }

            // Custom properties win: the provider string is sent only when the collection has no
            // keys, so the two are never sent together.
            if (customProperties.Length > 0)
            {
                args[1] = customProperties;
            }
            else
            {
                args[1] = this.ProviderString;
            }
            args[2] = this.DataSource;
            args[3] = this.Catalog;
            args[4] = this.DataSourceDescription;
            args[5] = this.DataSourceComments;
            args[6] = this.CatalogDescription;
            args[7] = this.CatalogComments;
            // The arrays are stored by reference, so changes to them after this call show through
            // in the returned array.
            args[8] = this.PathArray;
            args[9] = this.FileTypesArray;
            args[10] = this.Recursive;
            return args;
        }
        
        /// <summary>
        /// Builds the same eleven slots in the same order as ToObjectArgs and returns the object
        /// array typed as System.Array.
        /// </summary>
        public Array ToArrayArgs()
        {
            object[] args = new object[11];
            args[0] = this.TimeStamp;

            string customProperties = "";
            // The same "key|value;" encoding as ToObjectArgs, which keeps slot 1 identical between
            // the two methods.
            foreach (string key in this.CustomProperties)
            {
                customProperties += key + "|" + this.CustomProperties[key] + ";";
            }

            // As above, an empty collection sends the provider string in slot 1 instead.
            if (customProperties.Length > 0)
            {
                args[1] = customProperties;
            }
            else
            {
                args[1] = this.ProviderString;
            }
            args[2] = this.DataSource;
            args[3] = this.Catalog;
            args[4] = this.DataSourceDescription;
            args[5] = this.DataSourceComments;
            args[6] = this.CatalogDescription;
            args[7] = this.CatalogComments;
            args[8] = this.PathArray;
            args[9] = this.FileTypesArray;
            args[10] = this.Recursive;
            return args;
        }
 



    }
}
