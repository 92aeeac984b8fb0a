#region Using Directives
using System;
using SydeVel.MetaModel;
using SydeVel.ScanEngine;
using SydeVel.Notifications;
#endregion

namespace SydeVel.ScanEngine
{
    /// <summary>
    /// Helper that scanner plugins use to build one metadata object at a time, add its properties
    /// and mappings, and write it through API.Repository.
    /// </summary>
    public class MetadataMapper
    {
        #region Declarators
        /// <summary>
        /// Create and instance of the current metadata object, the current metadata object can be 
        /// a source, target or parent. Every time a scanner execute a
        /// scan, it must create an new instance of the current working object
        /// and once the scanner determines that the current metadata object
        /// is complete, it must call the Metadata ModelWrapper Method called
        /// UpdateRepository. This saves the current working Metadata object to 
        /// the repository
        /// </summary>
        public MetadataObject CurrentWorkingObject = new MetadataObject(true);
     
        /// <summary>
        /// This represent the catalog that the metadata object is currently
        /// in scope of. This class method receives a DataSource and a
        /// Catalog name and and instant
        /// an instance to access the catalog at runtime
        /// </summary>
        public Catalog MetadataCatalog = new Catalog();
        #endregion

        #region Class Events
        public event cRaiseErrorEventHandler cRaiseError;


        /// <summary>
        /// This property returns a the cRaise events that various scanner plugins
        /// can use to raise events in the plugin manager
        /// </summary>
        public cRaiseErrorEventHandler _cRaiseError
        {
            get
            {
                return this.cRaiseError;
            }
        }
        #endregion 

        #region Crud Local Variables
        internal Property oProperty = new Property();
        API.Repository Repo = new API.Repository();
       
        #endregion
        #region Public Enums

        public enum BaseProperties
        {
            ObjectName = 0,
            ObjectDescription,
            ObjectComments,
            ObjectBody,
            ObjectType,
            ObjectID,
            ObjectParent,
            ObjectParentID,
            ObjectTypeName,
            ElementId,
            ParentElementId,
            GUID,
            ParentGUID,
            SourceChecksum,
            ModifiedBy
        }
        public enum MappingTypes { SourceToTarget, TargetToSource, Dependency, BiDirectional, Use }
        #endregion
        #region Class Constructor
        /// <summary>
        /// Makes sure the data source and catalog named in scanArgs exist. When the lookup finds
        /// nothing, both are written and the catalog is read back, so MetadataCatalog is non-null
        /// only if the repository can return it after the write.
        /// </summary>
        public MetadataMapper(ScannerArguments scanArgs, bool IsStrongTaxonomy)
        {

            MetadataCatalog = GetCatalog(scanArgs);
            if (MetadataCatalog == null)
            {
                Repo.UpdateDataSource(new MetadataSource(scanArgs.DataSource.ToString(), scanArgs.DataSourceDescription.ToString()));
                Repo.UpdateCatalogLite(new Catalog(scanArgs.DataSource.ToString(), scanArgs.Catalog.ToString(), scanArgs.CatalogDescription.ToString(), IsStrongTaxonomy));
                MetadataCatalog = GetCatalog(scanArgs);
            }
        }
        #endregion
  
        /// <summary>
        /// Always rewrites the catalog with the given taxonomy flag and reloads it. The flag is
        /// then set on the loaded copy, so it holds locally even if the stored value differs.
        /// </summary>
        public void SetTaxonomyBehavior(ScannerArguments scanArgs, bool IsStrongTaxonomy)
        {

                MetadataCatalog = GetCatalog(scanArgs);
                Repo.UpdateCatalogLite(new Catalog(scanArgs.DataSource.ToString(), scanArgs.Catalog.ToString(), scanArgs.CatalogDescription.ToString(), IsStrongTaxonomy));
                MetadataCatalog = GetCatalog(scanArgs);
                MetadataCatalog.IsStronglyDefinedTaxonomy = IsStrongTaxonomy;
           
        }
        
        #region Public Method
        /// <summary>
        /// This method makes it possible for the scanner to map properties, these properties belong
        /// to the parent object that will is been scanned. The use of this method can set custom
        /// properties by setting the PropertyType to UserDefined (ignoring strong properties validation). 
        /// 
        /// Example:
        /// oMetaWrapper.MapProperty("Author", "&lt;author name&gt;", MetaModel.BaseProperties.Custom);
        /// 
        /// All properties within a metadata class (column, table, database, etc) do not require a description
        /// The properties that require the setting of a description are Target, Source and Dependency 
        /// Mapping properties.
        /// 
        /// Also, you can use it to set custom XML attribute types 
        /// </summary>
        /// <param name="propertName">Use this to set the custom property name or a Type from the SydeVel.ApplicationFramewrok.BaseObjectProperties Enumeration</param>
        /// <param name="propertyValue">Use this to set the value to the propertyName provided</param>
        /// <param name="mappingPropertyType">Use the ApplciationFramework.MappingXXXXX enumerations</param>
        /// <returns>true if successful</returns>
        public bool MapProperty(string propertyName, string propertyValue, PropertyTypes mappingPropertyType, string PropertyDescription)
        {
            CurrentWorkingObject.PropertyCollection.Add(new Property(propertyName, propertyValue , mappingPropertyType, PropertyDescription));
            return true;
        }
        public bool MapProperty(string propertyName, string propertyValue, PropertyTypes mappingPropertyType)
        {
            CurrentWorkingObject.PropertyCollection.Add(new Property(propertyName, propertyValue, mappingPropertyType));
            return true;
        }
        public bool MapProperty(string propertyName, string propertyValue, PropertyTypes mappingPropertyType, long LineageCategoryId)
        {
            CurrentWorkingObject.PropertyCollection.Add(new Property(propertyName, propertyValue, mappingPropertyType, LineageCategoryId));
            return true;
        }
        /// <summary>
        /// The safe argument is not used. ModifiedBy is stored with the "|:" prefix and a fixed
        /// true flag, matching MapBaseProperties with ModifiedBy.
        /// </summary>
        public bool MapProperty(string propertyName, string propertyValue, PropertyTypes mappingPropertyType, string ModifiedBy, bool safe)
        {
            CurrentWorkingObject.PropertyCollection.Add(new Property(propertyName, propertyValue, mappingPropertyType, "|:" + ModifiedBy, true));
            return true;
        }
        /// <summary>
        /// This method is use the create a custom user defined propert directly to the
        /// current working object. It does not validate agaist existing properties (mapping proeprties only)
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="propertyValue"></param>
        /// <param name="propertyDescription"></param>
        /// <returns></returns>
        public bool MapCustomProperty(string propertyName, string propertyValue, string propertyDescription)
        {
            CurrentWorkingObject.PropertyCollection.Add(new Property(propertyName, propertyValue, PropertyTypes.UserDefined, propertyDescription));
            return true;

        }
        /// <summary>
        /// This method maps the object's parent onject. The oProperty class inherits from
        /// the MetadataProperty class. It formerly mapped a parent via a Parent object property.
        /// Parent objects with this architecture are now deprecated in version .80. Parent
        /// objects are now bound directly to the current metadata object
        /// </summary>
        /// <param name="oObjectProperty"></param>
        /// <returns></returns>
        public bool MapParentObject(MetadataObject oObject)
        {
            // The new object's Parent, ParentGUID and ParentId all take the parent's own identity.
            CurrentWorkingObject.Parent = oObject.Name;
            CurrentWorkingObject.ParentGUID = oObject.GUID;
            CurrentWorkingObject.ParentId = oObject.ID;
            CurrentWorkingObject.IsPartOfStrongTaxonomy = MetadataCatalog.IsStronglyDefinedTaxonomy;
            return true;
        }
        public bool MapParentAsCatalog(Catalog oCatalog)
        {
            CurrentWorkingObject.Parent = oCatalog.Name;
            CurrentWorkingObject.ParentGUID = oCatalog.GUID;
            // A catalog used as parent is recorded with ParentId 1 rather than a real object ID.
            CurrentWorkingObject.ParentId = 1;
            CurrentWorkingObject.IsPartOfStrongTaxonomy = MetadataCatalog.IsStronglyDefinedTaxonomy;
            return true;
        }
        /// <summary>
        /// This method is use to map the base properties of an metadata object.
        /// </summary>
        /// <param name="propertyName">Use the ApplicationFramework.BaseObjectProperties.* Enumerations</param>
        /// <param name="propertyValue">The value of the property</param>
        /// <returns></returns>
        public bool MapBaseProperties(string propertyValue, BaseProperties baseTypes)
        {

            switch (baseTypes)
            {
                case BaseProperties.ObjectID:
                    CurrentWorkingObject.ID = Convert.ToInt32(propertyValue);
                    break;

                case BaseProperties.ObjectName:
                    // Single quotes are doubled here, so the stored text arrives already escaped
                    // for SQL string literals; escaping again would double them again.
                    CurrentWorkingObject.Name = propertyValue.Replace("'", "''");
                    break;

                case BaseProperties.ObjectDescription:
                    CurrentWorkingObject.Description = propertyValue.Replace("'", "''");
                    break;

                case BaseProperties.ObjectComments:
                    CurrentWorkingObject.Comments = propertyValue.Replace("'", "''");
                    break;
                case BaseProperties.ObjectType:
                    CurrentWorkingObject.ObjectTypeID = Convert.ToInt32(propertyValue);
                    break;
                // Setting a parent by name clears the strong taxonomy flag, and setting it by ID
                // sets it, so whichever is mapped last decides.
                case BaseProperties.ObjectParent:
                    CurrentWorkingObject.Parent = propertyValue.Replace("'", "''");
                    CurrentWorkingObject.IsPartOfStrongTaxonomy = false;
                    break;
                case BaseProperties.ObjectParentID:
                    CurrentWorkingObject.ParentId = Convert.ToInt32(propertyValue);
                    CurrentWorkingObject.IsPartOfStrongTaxonomy = true;
                    break;
                case BaseProperties.ObjectTypeName:
                    CurrentWorkingObject.ObjectTypeName = propertyValue.Replace("'", "''");
                    break;
                case BaseProperties.ElementId:
                    CurrentWorkingObject.ElementID = propertyValue;
                    break;
                case BaseProperties.ParentElementId:
                    CurrentWorkingObject.ParentElementID = propertyValue;
                    break;
                case BaseProperties.GUID:
                    CurrentWorkingObject.GUID = propertyValue;
                    break;
                case BaseProperties.ParentGUID:
                    CurrentWorkingObject.ParentGUID = propertyValue;
                    break;
                case BaseProperties.SourceChecksum:
                    CurrentWorkingObject.SourceChecksum = propertyValue;
                    break;
                case BaseProperties.ObjectBody:
                    CurrentWorkingObject.Body = propertyValue;
                    break;
                case BaseProperties.ModifiedBy:
                    // The "|:" prefix matches the one the MapProperty overload adds to ModifiedBy.
                    CurrentWorkingObject.ChangedBy = "|:" + propertyValue;
                    break;
            }
            return true;
        }
        public long CreateObjectType(string objectTypeName,string objectTypeDescription)
        {
            return (Repo.UpdateObjectType(new ObjectType(objectTypeName, objectTypeDescription)));
        }
        /// <summary>
        /// Stores the mapping as one property owned by one end. TargetToSource is owned by the
        /// target and holds the source ID; every other kind is owned by the source and holds the
        /// target ID. BiDirectional also stores the reverse mapping, owned by the target and
        /// holding the source ID, as SourceToTarget stores it.
        /// </summary>
        public long CreateMapping(  long sourceObjectId, long targetObjectId, MetadataMapper.MappingTypes mappingType, string mappingDescription)
        {
            Property oProperty = null;
            switch (mappingType)
            {
                case MappingTypes.Dependency:
                    oProperty = new Property(mappingDescription, targetObjectId.ToString(), sourceObjectId, PropertyTypes.TargetMapping);
                    break;
                case MappingTypes.SourceToTarget:
                    oProperty = new Property(mappingDescription, targetObjectId.ToString(), sourceObjectId, PropertyTypes.TargetMapping);
                    break;
                case MappingTypes.TargetToSource:
                    oProperty = new Property(mappingDescription, sourceObjectId.ToString(), targetObjectId, PropertyTypes.SourceMapping);
                    break;
                case MappingTypes.BiDirectional:
                    CreateMapping(targetObjectId, sourceObjectId, MappingTypes.SourceToTarget, mappingDescription);
                    oProperty = new Property(mappingDescription, targetObjectId.ToString(), sourceObjectId, PropertyTypes.TargetMapping);
                    break;
                case MappingTypes.Use:
                    oProperty = new Property(mappingDescription, targetObjectId.ToString(), sourceObjectId, PropertyTypes.TargetMapping);
                    break;
            }

            // The owner's GUID is looked up before saving so the property row is linked to the
            // owning object.
            oProperty.ParentGUID = Repo.GetMetadataObjectGUID(oProperty.ParentObject);
            return Repo.UpdateMetadataProperty(oProperty,true,true);

        }

        /// <summary>
        /// Same as the overload above, but it also passes a lineage category to the property.
        /// </summary>
        public long CreateMapping(long sourceObjectId, long targetObjectId, MetadataMapper.MappingTypes mappingType, string mappingDescription, long LineageCategoryId)
        {
            Property oProperty=null;

            switch (mappingType)
            {
                case MappingTypes.Dependency:
                    oProperty = new Property(mappingDescription, targetObjectId.ToString(), sourceObjectId, PropertyTypes.TargetMapping,LineageCategoryId);
                    break;
                case MappingTypes.SourceToTarget:
                    oProperty = new Property(mappingDescription, targetObjectId.ToString(), sourceObjectId, PropertyTypes.TargetMapping, LineageCategoryId);
                    break;
                case MappingTypes.TargetToSource:
                    oProperty = new Property(mappingDescription, sourceObjectId.ToString(), targetObjectId, PropertyTypes.SourceMapping, LineageCategoryId);
                    break;
                case MappingTypes.BiDirectional:
                    CreateMapping(targetObjectId, sourceObjectId, MappingTypes.SourceToTarget, mappingDescription, LineageCategoryId);
                    oProperty = new Property(mappingDescription, targetObjectId.ToString(), sourceObjectId, PropertyTypes.TargetMapping, LineageCategoryId);
                    break;
                case MappingTypes.Use:
                    oProperty = new Property(mappingDescription, targetObjectId.ToString(), sourceObjectId, PropertyTypes.TargetMapping, LineageCategoryId);
                    break;
            }

            oProperty.ParentGUID = Repo.GetMetadataObjectGUID(oProperty.ParentObject);
            return Repo.UpdateMetadataProperty(oProperty, true, true);

        }
        /// <summary>
        /// This method saves the current working object based on the prop types that have been set.
        /// The prop types can include various props for the metadata classes like for table it will
        /// include a tablename, column count, etc. The prop types also include subordinate classes (child)
        /// like column classes which will include column name, column data type, etc.
        /// </summary>
        /// <returns></returns>
        public long UpdateObjectInRepository()
        {

            try
            {
                return Repo.UpdateObject(this.CurrentWorkingObject);
            }
            catch (Exception ex)
            {

                if (cRaiseError != null)
                    cRaiseError.BeginInvoke(ex.Message, 1, ex.TargetSite.ToString(), null, null);
                return (long)0;
            }
        }

        /// <summary>
        /// On failure it returns a new empty MetadataObject instead of null, so callers must check
        /// its contents to see that the save failed.
        /// </summary>
        public MetadataObject UpdateObjectInRepositoryWithReturn()
        {

            try
            {
                return Repo.UpdateObjectWithReturn(this.CurrentWorkingObject);
            }
            catch (Exception ex)
            {

                if (cRaiseError != null)
                    cRaiseError.BeginInvoke(ex.Message, 1, ex.TargetSite.ToString(), null, null);
                return (MetadataObject)new MetadataObject();
            }
        }
        /// <summary>
        /// This method clears the current working metadata object and
        /// resets the metadata source and metadata catalog to the initial
        /// state. It is used internally after a UpdateMetadataRepository has happend
        /// and a new scan started externally
        /// </summary>
        public void ResetWorkingObject(ScannerArguments args)
        {
            // Uses the parameterless constructor, whereas the field initializer uses
            // MetadataObject(true). Properties mapped before this call are discarded.
            CurrentWorkingObject = new MetadataObject();
            CurrentWorkingObject.MetadataSource = args.DataSource.ToString();
            CurrentWorkingObject.MetadataCatalog = args.Catalog.ToString();

        }

        public Catalog GetCatalog(ScannerArguments args)
        {
            return Repo.GetMetadataCatalog(args.DataSource.ToString(), args.Catalog.ToString());
            
        }
        /// <summary>
        /// Thie method validates if an object contains enough information to be saved to a repository.
        /// Thie method can only be used on Metadata Classes or Types, and only used on primary or secondary
        /// objects as the behavior of a secondary lineage object is different from other objects
        /// </summary>
        /// <returns></returns>
        public bool ValidateObjectMappings()
        {
            bool isValidMapping = false;

            if (CurrentWorkingObject.MetadataSource != null)
                if (CurrentWorkingObject.MetadataCatalog != null)
                    if (CurrentWorkingObject.Name != null)
                        if (CurrentWorkingObject.ObjectTypeID > 0)
                            if (CurrentWorkingObject.Parent != null)
                                isValidMapping = true;

            return isValidMapping;
        }

        #endregion
    }

}
