/*
 * Builds one metadata object at a time in the shared CurrentWorkingObject, then optionally runs
 * type-specific rules over it and writes it to the repository. Callers fill that object through
 * MapBaseProperties, the MapProperty overloads and MapParentObject or MapParentAsCatalog, can
 * check it with ValidateObjectMappings, and then persist it with one of the Insert or Update
 * methods; ResetWorkingObject starts the next object. The constructor resolves the catalog named
 * in the scan arguments, creating data source and catalog records first when the lookup returns
 * null. Rules run only when RunRules is true and InitializeAllRules has loaded rule sets keyed by
 * object type. CreateMapping writes links between stored objects directly as properties, and
 * persistence failures are reported through the error handler, with 0 or an empty object returned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Security.Cryptography;

using SydeVel.MetaModel;
using SydeVel.Notifications;
using SydeVel.API;
using SydeVel.RulesEngine;

using System.Workflow.ComponentModel.Compiler;
using System.Workflow.Activities.Rules;

using SydeVel.MetaModel.Generics;


namespace SydeVel.ScanEngine
{
    /// <summary>
    /// Holds one repository and one rules manager per instance; Dispose only clears the cached rule
    /// sets.
    /// </summary>
    public class MetadataMapper : System.IDisposable
    {
        /// <summary>
        /// Rule sets keyed by object type ID, filled by InitializeAllRules; ExecuteProcessingRules
        /// finds no entry while it is empty, so no rules run.
        /// </summary>
        Dictionary<long, RuleSet> mRuleSets;
        /// <summary>
        /// Rule set chosen for the object being processed; replaced on every ExecuteProcessingRules
        /// call and by InitializeRules.
        /// </summary>
        RuleSet mRuleSet;
        /// <summary>
        /// Wraps the object being processed together with the repository so rules can act on it;
        /// rebuilt only when a rule set exists for the object's type.
        /// </summary>
        RuleArtifact art;

        /// <summary>
        /// Emun to specify the direction of the parent child relationship
        /// </summary>
        public enum MappingTypes
        {
            /// <summary>
            /// Child object is the lower lineage object mapping to a higher lineage object
            /// </summary>
            SourceToTarget,
            /// <summary>
            /// Child Object is the higher lineage object mapping to a lower lineage object
            /// </summary>
            TargetToSource,
            /// <summary>
            /// Child object is the higher lineage object and Parent object is the lower lineage object
            /// </summary>
            ParentChild
        }

        /// <summary>
        /// Enum to specify the properties held by the parent node type
        /// </summary>
        public enum BaseProperties
        {
            /// <summary>
            /// The name of the child object
            /// </summary>
            ObjectName,
            /// <summary>
            /// The description of the child object
            /// </summary>
            ObjectDescription,
            /// <summary>
            /// Comments on the child object
            /// </summary>
            ObjectComments,
            /// <summary>
            /// The body or source code of the child object
            /// </summary>
            ObjectBody,
            /// <summary>
            /// The ObjectType ID of the child object
            /// </summary>
            ObjectType,
            /// <summary>
            /// The ObjectID of the child object
            /// </summary>
            ObjectID,
            /// <summary>
            /// The parent object name of the child object
            /// </summary>
            ObjectParent,
            /// <summary>
            /// The Parent object ID of the child object
            /// </summary>
            ObjectParentID,
            /// <summary>
            /// The object's type name
            /// </summary>
            ObjectTypeName,
            /// <summary>
            /// The object's element ID
            /// </summary>
            ElementId,
            /// <summary>
            /// The parent object's element ID
            /// </summary>
            ParentElementId,
            /// <summary>
            /// The object's GUID
            /// </summary>
            GUID,
            /// <summary>
            /// The parent object's GUID
            /// </summary>
            ParentGUID,
            /// <summary>
            /// The source checksum of the chile object
            /// </summary>
            SourceChecksum,
            /// <summary>
            /// The User or system that is posting the object
            /// </summary>
            ModifiedBy,
        };

        /// <summary>
        /// Matches the ParentId of 1 that MapParentAsCatalog assigns to objects that sit directly
        /// under the catalog.
        /// </summary>
        public readonly string RootObjectParentId = "1";
        /// <summary>
        /// The overall metadata catalog of the data source
        /// </summary>
        public Catalog MetadataCatalog = new Catalog();
        /// <summary>
        /// the object currently being mapped accross the various nodes
        /// </summary>
        public MetadataObject CurrentWorkingObject = new MetadataObject(true);
        internal Property oProperty = new Property();

        /// <summary>
        /// Supplies rule sets by object type and executes them against the artifact.
        /// </summary>
        private RulesManager rulesEngine = new RulesManager();
        /// <summary>
        /// All reads and writes made by this mapper go through this one repository instance.
        /// </summary>
        private Repository Repo = new Repository();

        /// <summary>
        /// Defaults to false, so ExecuteProcessingRules returns at once until a caller turns it on.
        /// </summary>
        public bool RunRules { get; set; }

        ProgressMessageEventHandler ProcessingMessageEvent;
        /// <summary>
        /// Called with a message, a level number and a source text; ExecuteProcessingRules checks
        /// it for null before calling it.
        /// </summary>
        cRaiseErrorEventHandler cRaiseErrorMessageEvent;

        /// <summary>
        /// Instantiate the metadata mapper component
        /// </summary>
        /// <param name="scanArgs">Arguments for the parsing application</param>
        /// <param name="IsStrongTaxonomy">Boolean indicator for taxonompy enforcement (should be true always for best practices)</param>
        public MetadataMapper(ScannerArguments scanArgs, bool IsStrongTaxonomy, ProgressMessageEventHandler ProcessingMessage, cRaiseErrorEventHandler cRaiseError)
        {
            // Created empty so type lookups in ExecuteProcessingRules work before
            // InitializeAllRules has run.
            this.mRuleSets = new Dictionary<long, RuleSet>();

            this.ProcessingMessageEvent = ProcessingMessage;
            this.cRaiseErrorMessageEvent = cRaiseError;

            // Null when the repository has no catalog with this data source and catalog name.
            MetadataCatalog = GetCatalog(scanArgs);

            // Records are created only when both names are non-empty; the catalog is then read
            // back so MetadataCatalog holds the repository's copy.
            if (MetadataCatalog == null && !string.IsNullOrEmpty(scanArgs.DataSource) && !string.IsNullOrEmpty(scanArgs.Catalog))
            {
                Repo.UpdateDataSource(new MetadataSource(scanArgs.DataSource.ToString(), scanArgs.DataSourceDescription.ToString()));
                Repo.UpdateCatalogLite(new Catalog(scanArgs.DataSource.ToString(), scanArgs.Catalog.ToString(), scanArgs.CatalogDescription.ToString(), IsStrongTaxonomy));
                MetadataCatalog = GetCatalog(scanArgs);
            }
        }

        /// <summary>
        /// Writes the catalog with the requested taxonomy flag and reloads it, then sets the flag
        /// on the reloaded instance as well, so MapParentObject and MapParentAsCatalog copy the
        /// requested value.
        /// </summary>
        public void SetTaxonomyBehavior(ScannerArguments scanArgs, bool IsStrongTaxonomy)
        {
            MetadataCatalog = GetCatalog(scanArgs);
            Repo.UpdateCatalogLite(new Catalog(scanArgs.DataSource.ToString(), scanArgs.Catalog.ToString(), scanArgs.CatalogDescription.ToString(), IsStrongTaxonomy));
            MetadataCatalog = GetCatalog(scanArgs);
            MetadataCatalog.IsStronglyDefinedTaxonomy = IsStrongTaxonomy;
        }

        /// <summary>
        /// Each overload appends a new property to the working object without checking for an
        /// existing one with the same name, and always returns true; nothing reaches the repository
        /// until the object is inserted or updated.
        /// </summary>
        public bool MapProperty(string propertyName, string propertyValue, PropertyTypes mappingPropertyType, string PropertyDescription)
        {
            CurrentWorkingObject.PropertyCollection.Add(new Property(propertyName, propertyValue, mappingPropertyType, PropertyDescription));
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
        /// ModifiedBy gets the same "|:" prefix that MapBaseProperties puts on ChangedBy.
        /// </summary>
        public bool MapProperty(string propertyName, string propertyValue, PropertyTypes mappingPropertyType, string ModifiedBy, bool safe)
        {
            CurrentWorkingObject.PropertyCollection.Add(new Property(propertyName, propertyValue, mappingPropertyType, "|:" + ModifiedBy, true));
            return true;
        }
        
        /// <summary>
        /// Stores the value as a UserDefined property.
        /// </summary>
        public bool MapCustomProperty(string propertyName, string propertyValue, string propertyDescription)
        {
            CurrentWorkingObject.PropertyCollection.Add(new Property(propertyName, propertyValue, PropertyTypes.UserDefined, propertyDescription));
            return true;
        }

        /// <summary>
        /// Links the working object to an already stored parent by copying the parent's name, GUID
        /// and ID, and takes the taxonomy flag from the catalog rather than from the parent.
        /// </summary>
        public bool MapParentObject(MetadataObject oObject)
        {
            CurrentWorkingObject.Parent = oObject.Name;
            CurrentWorkingObject.ParentGUID = oObject.GUID;
            CurrentWorkingObject.ParentId = oObject.ID;
            CurrentWorkingObject.IsPartOfStrongTaxonomy = MetadataCatalog.IsStronglyDefinedTaxonomy;
            return true;
        }

        /// <summary>
        /// Makes the catalog itself the parent; ParentId 1 matches RootObjectParentId.
        /// </summary>
        public bool MapParentAsCatalog(Catalog oCatalog)
        {
            CurrentWorkingObject.Parent = oCatalog.Name;
            CurrentWorkingObject.ParentGUID = oCatalog.GUID;
            CurrentWorkingObject.ParentId = 1;
            CurrentWorkingObject.IsPartOfStrongTaxonomy = MetadataCatalog.IsStronglyDefinedTaxonomy;
            return true;
        }

        /// <summary>
        /// Sets one base field per call. Name, description, comments, parent and type name have
        /// single quotes doubled, so "it's" is stored as "it''s"; element IDs, GUIDs, checksum and
        /// body are stored as given. ID, type and parent ID go through Convert.ToInt32, which
        /// throws on non-numeric text and gives 0 for null. Setting the parent by name clears the
        /// strong-taxonomy flag and setting it by ID sets it, so the last of the two calls decides.
        /// </summary>
        public bool MapBaseProperties(string propertyValue, BaseProperties baseTypes)
        {
            switch (baseTypes)
            {
                case BaseProperties.ObjectID:
                    CurrentWorkingObject.ID = Convert.ToInt32(propertyValue);
                    break;
                case BaseProperties.ObjectName:
                    CurrentWorkingObject.Name = propertyValue.Replace("'", "''");
                    break;
                case BaseProperties.ObjectDescription:
                    CurrentWorkingObject.Description = propertyValue.Replace("'", "''");
                    break;
                case BaseProperties.ObjectComments:
                    CurrentWorkingObject.Comments = propertyValue.Replace("'","''");
                    break;
                case BaseProperties.ObjectType:
                    CurrentWorkingObject.ObjectTypeID = Convert.ToInt32(propertyValue);
                    break;
                case BaseProperties.ObjectParent:
                    CurrentWorkingObject.Parent = propertyValue.Replace("'","''");
                    CurrentWorkingObject.IsPartOfStrongTaxonomy = false;
                    break;
                case BaseProperties.ObjectParentID:
                    CurrentWorkingObject.ParentId = Convert.ToInt32(propertyValue);
                    CurrentWorkingObject.IsPartOfStrongTaxonomy = true;
                    break;
                case BaseProperties.ObjectTypeName:
                    CurrentWorkingObject.ObjectTypeName = propertyValue.Replace("'","''");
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
                    CurrentWorkingObject.ChangedBy = "|:" + propertyValue;
                    break;
            }
            return true;
        }

        /// <summary>
        /// Returns the ID the repository gives the new or updated object type.
        /// </summary>
        public long CreateObjectType(string objectTypeName, string objectTypeDescription)
        {
            return Repo.UpdateObjectType(new ObjectType(objectTypeName, objectTypeDescription));
        }

        /// <summary>
        /// Stores a link between two stored objects as a property owned by one of them, whose value
        /// is the other's ID as text. For source 10 and target 20, SourceToTarget and ParentChild
        /// give a property owned by 10 with value "20", while TargetToSource gives one owned by 20
        /// with value "10". The owner's GUID is looked up before saving, and the repository's
        /// result is returned.
        /// </summary>
        public long CreateMapping(long sourceObjectId, long targetObjectId, MappingTypes mappingType, string mappingDescription)
        {
            Property oProp = null;
            switch (mappingType)
            {
                case MappingTypes.SourceToTarget:
                    oProp = new Property(mappingDescription, targetObjectId.ToString(), sourceObjectId, PropertyTypes.TargetMapping);
                    break;
                case MappingTypes.TargetToSource:
                    oProp = new  Property(mappingDescription, sourceObjectId.ToString(), targetObjectId, PropertyTypes.SourceMapping);
                    break;
                case MappingTypes.ParentChild:
                    oProp = new Property(mappingDescription, targetObjectId.ToString(), sourceObjectId, PropertyTypes.ParentChild);
                    break;
            }
           
                oProp.ParentGUID = Repo.GetMetadataObjectGUID(oProp.ParentObject);
            return Repo.UpdateMetadataProperty(oProp, true, true);
        }

        /// <summary>
        /// Same as the overload above, but also records the lineage category on source and target
        /// mappings; a ParentChild mapping is created without it.
        /// </summary>
        public long CreateMapping(long sourceObjectId, long targetObjectId, MappingTypes mappingType, string mappingDescription, long LineageCategoryId)
        {
            Property oProp = null;
            switch (mappingType)
            {
                case MappingTypes.SourceToTarget:
                    oProp = new Property(mappingDescription, targetObjectId.ToString(), sourceObjectId, PropertyTypes.TargetMapping, LineageCategoryId);
                    break;
                case MappingTypes.TargetToSource:
                    oProp = new Property(mappingDescription, sourceObjectId.ToString(), targetObjectId, PropertyTypes.SourceMapping, LineageCategoryId);
                    break;
                case MappingTypes.ParentChild:
                    oProp = new Property(mappingDescription, targetObjectId.ToString(), sourceObjectId, PropertyTypes.ParentChild);
                    break;
            }

            oProp.ParentGUID = Repo.GetMetadataObjectGUID(oProp.ParentObject);
            return Repo.UpdateMetadataProperty(oProp, true, true);
        }

        /// <summary>
        /// Rules run first, so any changes they apply are included in the inserted record. Any
        /// exception is reported at level 1 and the method returns 0, so callers can read 0 as
        /// failure.
        /// </summary>
        public long InsertObject()
        {
            long result = 0;
            try
            {
                this.ExecuteProcessingRules(this.CurrentWorkingObject);
                result = Repo.InsertMetadataObject(this.CurrentWorkingObject).ID;
            }
            catch (Exception ex)
            {
                this.cRaiseErrorMessageEvent(ex.Message, 1, ex.TargetSite.ToString());
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Same flow as InsertObject, but writes through UpdateMetadataObject and returns the
        /// updated object's ID.
        /// </summary>
        public long UpdateObject()
        {
            long result = 0;
            try
            {
                this.ExecuteProcessingRules(this.CurrentWorkingObject);
                result = Repo.UpdateMetadataObject(this.CurrentWorkingObject).ID;
            }
            catch (Exception ex)
            {
                this.cRaiseErrorMessageEvent(ex.Message, 1, ex.TargetSite.ToString());
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Returns the repository's value directly, or 0 after reporting an exception.
        /// </summary>
        public long UpdateObjectInRepository()
        {
            try
            {
                this.ExecuteProcessingRules(this.CurrentWorkingObject);
                return Repo.UpdateObject(this.CurrentWorkingObject);
            }
            catch (Exception ex)
            {
                this.cRaiseErrorMessageEvent(ex.Message, 1, ex.TargetSite.ToString());
                return 0;
            }
        }

        /// <summary>
        /// On failure, returns a new empty MetadataObject instead of null after reporting the
        /// error.
        /// </summary>
        public MetadataObject UpdateObjectInRepositoryWithReturn()
        {
            try
            {
                this.ExecuteProcessingRules(this.CurrentWorkingObject);
                return Repo.UpdateObjectWithReturn(this.CurrentWorkingObject);
            }
            catch (Exception ex)
            {
                this.cRaiseErrorMessageEvent(ex.Message, 1, ex.TargetSite.ToString());
                return new MetadataObject();
            }
        }

        public Catalog GetCatalog(ScannerArguments args)
        {
            return Repo.GetMetadataCatalog(args.DataSource.ToString(), args.Catalog.ToString());
        }

        /// <summary>
        /// Replaces the working object, so properties and parent links from the previous object are
        /// dropped, and stamps it with the data source and catalog names from the arguments.
        /// </summary>
        public void ResetWorkingObject(ScannerArguments args)
        {
            CurrentWorkingObject = new MetadataObject();
            CurrentWorkingObject.MetadataSource = args.DataSource.ToString();
            CurrentWorkingObject.MetadataCatalog = args.Catalog.ToString();
        }

        /// <summary>
        /// Requires source, catalog, name, a type ID above 0 and a parent name; MapParentObject or
        /// MapParentAsCatalog satisfies the parent check. None of the insert or update methods call
        /// this check.
        /// </summary>
        public bool ValidateObjectMappings()
        {
            bool result = false;
            if (CurrentWorkingObject.MetadataSource != null
                && CurrentWorkingObject.MetadataCatalog != null
                && CurrentWorkingObject.Name != null
                && CurrentWorkingObject.ObjectTypeID > 0
                && CurrentWorkingObject.Parent != null)
            {
                result = true;                
            }
            return result;
        }

        /// <summary>
        /// Executes processing rules for a specific object type
        /// </summary>
        /// <param name="oo">The metadata object the rules of its object type are applied to</param>
        public bool ExecuteProcessingRules(MetadataObject oo)
        {
            // Returns true when rules are off, the same as after a successful run.
            if (!this.RunRules) return true; // halt processing if the rules behavior is false
            // The artifact is rebuilt for each object so rules act on this object and not a
            // previous one.
            if (this.mRuleSets.ContainsKey(oo.ObjectTypeID))
            {
                this.mRuleSet = this.mRuleSets[oo.ObjectTypeID];
                this.art = new RuleArtifact(oo, Repo);
            }
            else
            {
                // An empty set has no rules, so the block below is skipped for types without
                // rules.
                this.mRuleSet = new RuleSet();
            }

            if (this.mRuleSet.Rules.Count > 0)
            {
                RuleExecution execution = this.rulesEngine.ExecuteRules(mRuleSet, ref art);

                // On validation errors, each error is reported at level 0 and no rule changes are
                // applied to the object.
                if (execution.Validation.Errors.Count > 0)
                {
                    // Report Error for syntax or bad rule.
                    if (this.cRaiseErrorMessageEvent != null)
                    {
                        foreach (ValidationError ve in execution.Validation.Errors)
                        {
                            this.cRaiseErrorMessageEvent(ve.ToString(), 0, execution.Validation.ToString());
                        }
                    }
                    return true;
                }
                else
                {
                    // Copies the rule results back onto the object, then reports the rule engine's
                    // message with the object's type name and name at level 1.
                    art.ApplyChanges(oo);
                    if (this.cRaiseErrorMessageEvent != null)
                        this.cRaiseErrorMessageEvent(art.ProcessingMessage + @" - " + oo.ObjectTypeName + @" - " + oo.Name, 1, @"Processing Rules Engine");
                }
            }
            // Every path returns true, so the result does not show whether rules ran or failed
            // validation.
            return true;
        }        

        /// <summary>
        /// Loads the rule set for the working object's current type and builds its artifact;
        /// ExecuteProcessingRules reselects mRuleSet from mRuleSets on every call.
        /// </summary>
        public void InitializeRules()
        {
            this.mRuleSet = this.rulesEngine.GetRuleSet(this.CurrentWorkingObject.ObjectTypeID);
            this.art = new RuleArtifact(this.CurrentWorkingObject, Repo);
        }

        /// <summary>
        /// Replaces the cache with rule sets for all types; rules run only if this has been called
        /// and RunRules is true.
        /// </summary>
        public void InitializeAllRules()
        {
            this.mRuleSets = this.rulesEngine.GetAllTypeRules();            
        }

        /// <summary>
        /// Looks up a stored object by its numeric ID.
        /// </summary>
        public MetadataObject LookupMetadataObject(long ObjectId)
        {
            return Repo.GetMetadataObject(ObjectId);
        }

        /// <summary>
        /// Looks up a stored object by its GUID text.
        /// </summary>
        public MetadataObject LookupMetadataObject(string Guid)
        {
            return Repo.GetMetadataObject(Guid);
        }

        /// <summary>
        /// Returns the ID the repository finds for an object matching these type, location, name
        /// and parent values.
        /// </summary>
        public long LookupMetadataObject(long ObjectTypeID, string szDataSourceName, string szCatalogName, string ObjectName, string parent, long ParentId)
        {
            return Repo.GetMetadataObject(ObjectTypeID, szDataSourceName, szCatalogName, ObjectName, parent, ParentId);
        }

        /// <summary>
        /// Same search as above, further narrowed by a property name, value and type; returns the
        /// whole object.
        /// </summary>
        public MetadataObject LookupMetadataObjectByPropertyValue(long ObjectTypeID, string szDataSourceName, string szCatalogName, string ObjectName, string parent, long ParentId, string PropertyName, string PropertyValue, PropertyTypes PropertyType)
        {
            return Repo.GetMetadataObjectFromProperty(ObjectTypeID, szDataSourceName, szCatalogName, ObjectName, parent, ParentId, PropertyName, PropertyValue, PropertyType);
        }

        /// <summary>
        /// Clears the cached rule sets; the rule set and artifact fields keep their last values.
        /// </summary>
        public void Dispose()
        {
            this.mRuleSets.Clear();
        }
    }
}
