/*
 * Root of an XML adapter manifest: XmlSerializer writes each Scanner in Adapters as an "Adapter"
 * element and writes BasePath as an attribute.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization ;
using System.Windows.Forms ;

using SydeVel.MetaModel;
using SydeVel.MetadataRepository;
using SydeVel.Security;

namespace SydeVel.ScanEngine
{
    [Serializable]
    public class AdapterManifest
    {
        [XmlArrayItem(ElementName = "Adapter")]
        public List<Scanner> Adapters { get; set; }
        [XmlAttribute]
        public string BasePath { get; set; }
    }

}
