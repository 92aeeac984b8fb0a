using System;
using System.Data;
using System.Collections.Generic;

/*****************************************************************************************
 * MetaModel Rules Class Artifacts
 *****************************************************************************************/
namespace SydeVel.MetaModel.Generics
{
    /**********************************************************************************************
     * Generic Collection Objects
     * 
     * CustomPropertiesArtifact
     * PropertiesArtifact
     * ObjectAttributesArtifact
     *
     **********************************************************************************************/
    public class CustomPropertiesArtifact : System.Collections.Generic.Dictionary<string, SydeVel.MetaModel.CustomProperty> { }
    /// <summary>
    /// Keyed by property name, so a name can appear only once in an artifact.
    /// </summary>
    public class PropertiesArtifact : System.Collections.Generic.Dictionary<string, SydeVel.MetaModel.Property> { }
    public class ObjectAttributesArtifact : System.Collections.Generic.Dictionary<string, string> { }



    /// <summary>
    /// Generic MetaModel Rule class generates an artifact which is returned by 
    /// callbacks to the Internal Rules Processor and is passed as a reference object
    /// through the system.  The Artifact contains the actual MetaModel ram objects
    /// and as such is the internal standard representation of the MetaObject which
    /// is being processed across the metadata integration and event handling framework.
    /// </summary>
    public class RuleArtifact
    {
        /// <summary>
        /// Starts empty and is never filled here, so rule callbacks can append to it without a null
        /// check.
        /// </summary>
        public String ProcessingMessage;

        public String Name;
        public String Description;
        public String Comments;

        /// <summary>
        /// Collection of MetaModel properties,
        /// to be processed by the Rules Engine.
        /// </summary>
        public PropertiesArtifact SourceProperties;


        /// <summary>
        /// Create the Rule Artifact from the source MetaObject.
        /// </summary>
        /// <param name="metaObject">An instantiated Metadata object to process.</param>
        public RuleArtifact(SydeVel.MetaModel.MetadataObject metaObject, SydeVel.API.Repository repository)
        {
            this.ProcessingMessage = String.Empty;

            SourceProperties = new PropertiesArtifact();

            // Null or whitespace-only text becomes empty. ApplyChanges writes it back, so an
            // object whose name or description was all blanks comes back with an empty string,
            // never null.
            this.Name                   = String.IsNullOrWhiteSpace(metaObject.Name)        ? String.Empty : metaObject.Name;
            this.Description            = String.IsNullOrWhiteSpace(metaObject.Description) ? String.Empty : metaObject.Description; 
            this.Comments               = String.IsNullOrWhiteSpace(metaObject.Comments)    ? String.Empty : metaObject.Comments; 

            // Dictionary.Add throws ArgumentException when two properties share a name, and
            // ArgumentNullException when a name is null. A PropertyCollection that is null makes
            // the loop throw.
            foreach (SydeVel.MetaModel.Property property in metaObject.PropertyCollection)
            {
                // The artifact holds the same Property instances as the object, not copies. Rules
                // that change a property's fields change the object's property immediately, before
                // ApplyChanges runs.
                this.SourceProperties.Add(property.Name, property);
            }

        }


        /// <summary>
        /// Apply changes in the artifact to the source metaObject.
        /// </summary>
        /// <param name="metaObject">An instantiated Metadata object to have changes applied to.</param>
        public void ApplyChanges(SydeVel.MetaModel.MetadataObject metaObject)
        {
            // Name, description and comments are always overwritten, even when no rule touched
            // them, which applies the blank-to-empty conversion from the constructor.
            metaObject.Name         = this.Name;
            metaObject.Description  = this.Description; 
            metaObject.Comments     = this.Comments;

            // A fresh collection replaces the old one, so properties removed from the dictionary
            // disappear from the object. Entries come out in dictionary enumeration order, which
            // is not guaranteed to match the original order.
            SydeVel.MetaModel.Properties properties = new MetaModel.Properties();
            foreach (var prop in this.SourceProperties)
            {
                properties.Add(prop.Value);
            }

            metaObject.PropertyCollection = properties;
        }

    }
}
