/*
 * Extension overloads named HydrateXML for six metadata types. Each returns a new instance from
 * the type's parameterless constructor. Neither the receiver o nor the xml string is read, so the
 * result never reflects the input.
 */
using System;

namespace SydeVel.MetaModel.Data
{
    public static class XMLHydration
    {
        public static MetadataObject HydrateXML(this MetadataObject o, String xml)
        {
            return new MetadataObject();
        }

        /// <summary>
        /// Callers get a separate object, never the receiver itself.
        /// </summary>
        public static MetadataObjects HydrateXML(this MetadataObjects o, String xml)
        {
            return new MetadataObjects();
        }

        public static Property HydrateXML(this Property o, string xml)
        {
            return new Property();
        }

        public static Properties HydrateXML(this Properties o, string xml)
        {
            return new Properties();
        }

        public static ObjectType HydrateXML(this ObjectType o, string xml)
        {
            return new ObjectType();
        }

        public static ObjectTypes HydrateXML(this ObjectTypes o, string xml)
        {
            return new ObjectTypes();
        }
    }
}
