namespace MetadataObjectsXML {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalnevio.com/")]
    public enum MetadataObjectTypePropertyType {
        
        /// <remarks/>
        CustomProperty,

        /// <remarks/>
        SourceProperty,
    }
}
