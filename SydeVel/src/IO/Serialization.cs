/*
 * Converts objects to XML strings with XmlSerializer, and reads objects back from XML strings and
 * files. Each Serialize writes into a MemoryStream with an empty namespace map, rewinds it, copies
 * the bytes out and decodes them. The wrapper and object overloads decode as UTF-8; the
 * ConnectionObjects and MetadataObjects ones decode as ASCII. The three typed Serialize overloads
 * return null on any exception, while the remaining methods have no try/catch. Each Deserialize
 * builds its XmlReader from SafeReaderSettings, so DTDs and external resources are refused on
 * every read path.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using SydeVel.MetaModel;
using SydeVel.ApplicationFramework;

namespace SydeVel.IO
{
    public static class Serialization
    {
        public static string Serialize(ConnectionObjectsSerializationWrapper cObjects)
        {
            try
            {
                MemoryStream m = new MemoryStream();
                // The extra types let the serializer handle ConnectionObjects and ConnectionObject
                // instances reached through the wrapper; the other typed overloads pass their own
                // nested types the same way.
                XmlSerializer x = new XmlSerializer(typeof(ConnectionObjectsSerializationWrapper), new Type[] { typeof(ConnectionObjects), typeof(ConnectionObject) });
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                // An empty prefix mapped to an empty namespace stops the serializer from adding
                // xmlns:xsi and xmlns:xsd declarations to the root element.
                ns.Add("", "");
                
                x.Serialize(m, cObjects, ns);
                // Writing leaves the position at the end of the stream; without rewinding, Read
                // would copy nothing and the array would decode as NUL characters.
                m.Position = 0;
                byte[] xmlb = new byte[m.Length];
                m.Read(xmlb, 0, xmlb.Length);
                // The serializer writes UTF-8, so the bytes are decoded as UTF-8 to keep
                // non-ASCII characters intact.
                return Encoding.UTF8.GetString(xmlb);
            }
            catch(Exception)
            { return null; }
        }

        public static string Serialize(ConnectionObjects cObjects)
        {
            try
            {
                MemoryStream m = new MemoryStream();
                XmlSerializer x = new XmlSerializer(typeof(ConnectionObjects), new Type[] { typeof(ConnectionObject) });
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                ns.Add("", "");
                x.Serialize(m, cObjects, ns);
                m.Position = 0;
                byte[] xmlb = new byte[m.Length];
                m.Read(xmlb, 0, xmlb.Length);
                // ASCII decoding turns each byte above 127 in the serializer's UTF-8 output into
                // '?'.
                return Encoding.ASCII.GetString(xmlb);
            }
            catch (Exception)
            { return null; }
        }
        
        public static string Serialize(MetadataObjects oObjects)
        {
            try
            {
                MemoryStream m = new MemoryStream();
                XmlSerializer x = new XmlSerializer(typeof(MetadataObjects), new Type[] { typeof(MetadataObject), typeof(Property) });
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                ns.Add("", "");
                x.Serialize(m, oObjects, ns);
                m.Position = 0;
                byte[] xmlb = new byte[m.Length];
                m.Read(xmlb, 0, xmlb.Length);
                return Encoding.ASCII.GetString(xmlb);
            }
            catch (Exception)
            { return null; }
        }

        /// <summary>
        /// No try/catch here: serializer errors reach the caller, and a null argument throws at
        /// o.GetType().
        /// </summary>
        public static string Serialize(object o)
        {
            MemoryStream m = new MemoryStream();
            XmlSerializer x = new XmlSerializer(o.GetType());
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("", "");
            x.Serialize(m, o, ns);
            m.Position = 0;
            byte[] xmlb = new byte[m.Length];
            m.Read(xmlb, 0, xmlb.Length);
            return Encoding.UTF8.GetString(xmlb);
        }

        public static object Deserialize(TextReader xml, Type t)
        {
                XmlSerializer SerializationType = new XmlSerializer(t);
                return SerializationType.Deserialize(XmlReader.Create(new StreamReader(Configuration.ScannerConfigPath), SafeReaderSettings()));
        }

        public static object Deserialize(string xml, Type t)
        {
            MemoryStream m = new MemoryStream();
            // Encodes as UTF-8 to match Serialize.
            byte[] xmlb = Encoding.UTF8.GetBytes(xml);
            m.Write(xmlb, 0, xmlb.Length);
            XmlSerializer x = new XmlSerializer(t);
            // Rewinds after writing so the reader starts at the first byte of the XML.
            m.Position = 0;
            return x.Deserialize(XmlReader.Create(m, SafeReaderSettings()));
        }

        public static object Deserialize(string xml, string typeName)
        {
            MemoryStream m = new MemoryStream();
            byte[] xmlb = Encoding.ASCII.GetBytes(xml);
            m.Write(xmlb, 0, xmlb.Length);
            // Type.GetType returns null for a name it cannot resolve, such as one without assembly
            // qualification for a type outside mscorlib and the calling assembly; the ?? then
            // supplies the fallback.
            Type t = Type.GetType(typeName) ?? typeName.GetType();
            XmlSerializer x = new XmlSerializer(t);
            m.Position = 0;
            return x.Deserialize(XmlReader.Create(m, SafeReaderSettings()));
        }

        public static object DeserializeFile(string path, ConnectionObjectsSerializationWrapper Connections)
        {
                 FileStream objFileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
                 XmlSerializer ser = new XmlSerializer(typeof(ConnectionObjectsSerializationWrapper), new Type[] { typeof(ConnectionObjects), typeof(ConnectionObject) });
                object l_tempObj;
                // Deserialize returns object, so the caller must cast the result to
                // ConnectionObjectsSerializationWrapper.
                l_tempObj = ser.Deserialize(XmlReader.Create(objFileStream, SafeReaderSettings()));
                objFileStream.Close();
                return l_tempObj;
        }

        public static object DeserializeFile(string path, Type t)
        {
            FileStream objFileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
            XmlSerializer ser = new XmlSerializer(t);
            object l_tempObj;
            l_tempObj = ser.Deserialize(XmlReader.Create(objFileStream, SafeReaderSettings()));
            objFileStream.Close();
            return l_tempObj;
        }

        //reader settings that refuse DTDs and external resources
        private static XmlReaderSettings SafeReaderSettings()
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            // With Prohibit, a document containing a DTD makes the reader throw XmlException; the
            // null resolver keeps external references from being fetched.
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            return settings;
        }
    }
}
