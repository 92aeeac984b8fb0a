using System;
using System.Collections.Generic;
using System.IO.IsolatedStorage;
using System.Collections;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Remoting;
using System.Xml.Serialization;           // allows serialization into xml sub format
using System.Xml;
using SydeVel.Utilities;
using SydeVel.Logging;
using SydeVel.Security;          // enables encryption of connection strings

namespace SydeVel.ApplicationFramework
{
    /// <summary>
    /// This is a special data structure wrapper that is used strictly to expose data structure of ConnectionObjects
    /// container class, because the .NET XML Serialization cant accomodate a complex data structure type from an Array Serialization
    /// Which is a required Capability as this ConnectionObject is an array of all .. complex type of ConnectionObject
    /// </summary>
    public class ConnectionObjectsSerializationWrapper
    {
        /// <summary>
        /// Acts as the XML root for Connections.xml. The collection sits under it and the default
        /// GUID is stored as an attribute.
        /// </summary>
        private ConnectionObjects _ConnectionObjects;

        [XmlArrayItem("ConnectionObject", typeof(ConnectionObject))]
        [XmlArrayItem("ConnectionObjects", typeof(ConnectionObjects))]
        public ConnectionObjects ConnectionObjects
        {
            get { return _ConnectionObjects; }
            set { _ConnectionObjects = value; }
        }

        /// <summary>
        /// Holds the GUID on the default Connection for the application
        /// </summary>
        [XmlAttributeAttribute]
        public string DefaultConnection;

    }


    /// <summary>
    /// Untyped CollectionBase. Add accepts only ConnectionObject, but items placed in InnerList by
    /// other means are cast when read and can fail.
    /// </summary>
    public class ConnectionObjects : System.Collections.CollectionBase
    {
        public void Add(ConnectionObject connection)
        {
            this.InnerList.Add(connection);
        }

        /// <summary>
        /// An integer based index accessor to retrieve ConnectionObject from the collection (GUID and string index are other indexed types supported
        /// </summary>
        public ConnectionObject this[int index] //default accessor
        {
            get { return (ConnectionObject)this.InnerList[index]; }
        }

        /// <summary>
        /// a string based indexed accessor to retrieve the first index value containing the name this is not guaranteed by the nature of the storage structure
        /// use GUID instead 
        /// </summary>
        public ConnectionObject this[string index] //default accessor
        {
            get
            {
                // When nothing matches, a new empty ConnectionObject is returned, never null.
                // Callers must detect a miss by checking its fields.
                ConnectionObject ret = new ConnectionObject();

                IEnumerator enu = this.InnerList.GetEnumerator();

                while (enu.MoveNext())
                {
                    // Despite the summary, this compares ID, not Name. Duplicate IDs resolve to
                    // the first one found.
                    if (((ConnectionObject)enu.Current).ID == index)
                    {
                        ret = ((ConnectionObject)enu.Current);
                        break;
                    }
                }

                return ret;
            }
        }

        /// <summary>
        /// a GUID based indexed accessor to retrieve the first ConnectionObject with the given GUID
        /// </summary>
        public ConnectionObject this[Guid index] //default accessor
        {
            get
            {
                ConnectionObject ret = new ConnectionObject();

                IEnumerator enu = this.InnerList.GetEnumerator();

                while (enu.MoveNext())
                {
                    // Guid.ToString gives lowercase "D" format, so stored GUIDs in uppercase or
                    // braces never match.
                    if (((ConnectionObject)enu.Current).GUID == index.ToString())
                    {
                        ret = ((ConnectionObject)enu.Current);
                        break;
                    }
                }

                return ret;
            }
        }
    }
}
