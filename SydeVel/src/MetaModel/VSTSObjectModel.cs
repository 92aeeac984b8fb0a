using System;

namespace SydeVel.MetaModel
{
    /// <summary>
    /// Custom Object Type object definition.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("DBFC25EF-40E7-4473-BA04-10DB8AB89F03")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class CatalogTypeObject
    {
        /// <summary>
        /// Written to XML as the ID attribute.
        /// </summary>
        int _TypeID;
        string _TypeName;
        /// <summary>
        /// Created in the constructor so a new instance never starts with a null container. The
        /// setter can still replace it, including with null.
        /// </summary>
        MetadataObjects _CatalogMetadataObjects;

        /// <summary>
        /// The property is marked XmlIgnore, so XML serialization skips whatever object is attached
        /// here.
        /// </summary>
        object _Tag;


        /// <summary>
        /// Constructor
        /// </summary>
        public CatalogTypeObject()
        { _CatalogMetadataObjects = new MetadataObjects(); }

        /// <summary>
        /// Type ID
        /// </summary>
        [System.Xml.Serialization.XmlAttribute()]
        public int ID
        { get { return _TypeID; } set { _TypeID = value; } }

        /// <summary>
        /// Name of object type
        /// </summary>
        [System.Xml.Serialization.XmlAttribute()]
        public string Name
        { get { return _TypeName; } set { _TypeName = value; } }

        /// <summary>
        /// CatalogMetadataObjects container
        /// </summary>
        public MetadataObjects CatalogMetadataObjects
        {
            get { return _CatalogMetadataObjects; }
            set { _CatalogMetadataObjects = value; }
        }

        /// <summary>
        /// Tag used for object mapping
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public object Tag
        {
            // Opaque slot for the caller's own mapping object. Nothing in this class reads it.
            get { return _Tag; }
            set { _Tag = value; }
        }



    }

    /// <summary>
    /// Custom Object Type Collection object
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("58836FC6-FA44-4b34-A686-A3B2B303D147")]
    public class CatalogTypeObjects : ILCollectionBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CatalogTypeObjects()
        {
            //empty
        }

        /// <summary>
        /// Index Lookup
        /// </summary>
        public CatalogTypeObject this[int index]
        {
            get
            {
                // Throws ArgumentOutOfRangeException for an index outside 0..Count-1. The cast
                // assumes every stored item is a CatalogTypeObject.
                return (CatalogTypeObject)InnerList[index];
            }
        }

        /// <summary>
        /// Add Custom Object Type object to the collection
        /// </summary>
        /// <param name="c">CatalogTypeObject</param>
        public int Add(CatalogTypeObject c)
        {
            // Returns the zero-based position of the new item. Null and duplicates are stored as
            // given.
            return InnerList.Add(c);
        }
    }
}
