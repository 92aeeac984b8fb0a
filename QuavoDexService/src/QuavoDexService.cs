/*
 * Exposes a WCF service that moves metadata objects between wire-level data contracts and the
 * repository's own MetadataObject type. Each operation converts inbound data with
 * ContractToOrgObject, passes it to the one Repository instance created in the constructor, and
 * converts the repository's result back with OrgObjectToContract. UpdateObject first searches for
 * a stored object matching a ProgramId property. When one is found, it appends the incoming
 * properties to that object before saving; otherwise it saves the converted object as given.
 * Because IncludeExceptionDetailInFaults is false, exception details are not sent to clients in
 * faults.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;


namespace QuavoDexService
{
    /* It is really useful to expose data contracts for any custom data
     * types that you wish your service to work with.  WCF only knows how to
     * handle a limited list of primitive types (int, string, long, etc..)
     * You must expose other custom datatypes via data contracts */
    [DataContract]
    public class PropertyContract
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Value { get; set; }
        [DataMember]
        public string Source { get; set; }

    }

    /// <summary>
    /// Mirrors the repository object field by field. Properties comes back null rather than empty
    /// when an object has no properties, because OrgObjectToContract creates the list only when it
    /// adds the first item.
    /// </summary>
    [DataContract]
    public class MetaDataObjectContract
    {
        [DataMember]
        public string Checksum { get; set; }
        [DataMember]
        public bool IsDirty { get; set; }
        [DataMember]
        public long ChildCount { get; set; }
        [DataMember]
        public string szProperties { get; set; }
        [DataMember]
        public bool CheckedOut { get; set; }
        [DataMember]
        public string ChangedBy { get; set; }
        [DataMember]
        public string LastUpdated { get; set; }
        [DataMember]
        public long ParentId { get; set; }
        [DataMember]
        public string GUID { get; set; }
        [DataMember]
        public string ParentGUID { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public bool Deleted { get; set; }
        [DataMember]
        public string MetadataSource { get; set; }
        [DataMember]
        public string MetadataCatalog { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public string Comments { get; set; }
        [DataMember]
        public string Body { get; set; }
        [DataMember]
        public string Parent { get; set; }
        [DataMember]
        public long ID { get; set; }
        [DataMember]
        public long ObjectTypeID { get; set; }
        [DataMember]
        public string ObjectTypeName { get; set; }
        [DataMember]
        public string ElementID { get; set; }
        [DataMember]
        public string SourceChecksum { get; set; }
        [DataMember]
        public string ParentElementID { get; set; }
        [DataMember]
        public bool IsPartOfStrongTaxonomy { get; set; }
        /// <summary>
        /// Declared as Object, so both converters pass whatever is stored here through by
        /// assignment, without conversion.
        /// </summary>
        [DataMember]
        public Object Tag { get; set; }
        [DataMember]
        public List<PropertyContract> Properties { get; set; }

    }


    [ServiceBehavior(IncludeExceptionDetailInFaults = false)]
    public class QuavoDexService : IQuavoDexContract
    {
        /// <summary>
        /// Created once in the constructor and shared by every operation of this service instance.
        /// </summary>
        private SydeVel.API.Repository mRepository;

        /// <summary>
        /// Builds a repository object from a wire contract. A null contract yields a new, unfilled
        /// object rather than null, so UpdateObject always has an instance to work with.
        /// </summary>
        SydeVel.MetaModel.MetadataObject ContractToOrgObject(MetaDataObjectContract contract)
        {
            SydeVel.MetaModel.MetadataObject metaDataObject = new SydeVel.MetaModel.MetadataObject();

            if (null == contract)
            {
                return metaDataObject;
            }

            metaDataObject.Body = contract.Body;
            metaDataObject.ChangedBy = contract.ChangedBy;
            metaDataObject.CheckedOut = contract.CheckedOut;
            metaDataObject.Checksum = contract.Checksum;
            metaDataObject.ChildCount = contract.ChildCount;
            metaDataObject.Comments = contract.Comments;
            metaDataObject.Deleted = contract.Deleted;
            metaDataObject.Description = contract.Description;
            metaDataObject.ElementID = contract.ElementID;
            metaDataObject.GUID = contract.GUID;
            metaDataObject.ID = contract.ID;
            metaDataObject.IsDirty = contract.IsDirty;
            metaDataObject.IsPartOfStrongTaxonomy = contract.IsPartOfStrongTaxonomy;
            metaDataObject.LastUpdated = contract.LastUpdated;
            metaDataObject.MetadataCatalog = contract.MetadataCatalog;
            metaDataObject.MetadataSource = contract.MetadataSource;
            metaDataObject.Name = contract.Name;
            metaDataObject.ObjectTypeID = contract.ObjectTypeID;
            metaDataObject.ObjectTypeName = contract.ObjectTypeName;
            metaDataObject.Parent = contract.Parent;
            metaDataObject.ParentElementID = contract.ParentElementID;
            metaDataObject.ParentGUID = contract.ParentGUID;
            metaDataObject.ParentId = contract.ParentId;
            metaDataObject.SourceChecksum = contract.SourceChecksum;
            metaDataObject.szProperties = contract.szProperties;
            metaDataObject.Tag = contract.Tag;
            // With no property list, this method never touches PropertyCollection and the object
            // keeps whatever its constructor gave it.
            if (null == contract.Properties)
            {
                return metaDataObject;
            }
            foreach (PropertyContract propertyContract in contract.Properties)
            {
                // The collection is created lazily on the first item, so an empty Properties list
                // also leaves it untouched.
                if (null == metaDataObject.PropertyCollection)
                {
                    metaDataObject.PropertyCollection = new SydeVel.MetaModel.Properties();
                }
                SydeVel.MetaModel.Properties propertyCollection = metaDataObject.PropertyCollection;
                SydeVel.MetaModel.Property aProperty = new SydeVel.MetaModel.Property();
                aProperty.Name = propertyContract.Name;
                aProperty.Value = propertyContract.Value;
                aProperty.ChangedBy = propertyContract.Source;
                // Every incoming property is tagged SourceProperty. This is the property type
                // UpdateObject searches with, so a ProgramId sent by a client can match one stored
                // the same way.
                aProperty.PropertyType = SydeVel.MetaModel.PropertyTypes.SourceProperty;
                propertyCollection.Add(aProperty);
            }           
            return metaDataObject;
        }

        /// <summary>
        /// Reverse of ContractToOrgObject. PropertyType is not carried over, so properties of every
        /// type flatten to name, value and source.
        /// </summary>
        MetaDataObjectContract OrgObjectToContract(SydeVel.MetaModel.MetadataObject orgObject)
        {
            MetaDataObjectContract contract = new MetaDataObjectContract() ;

            if (null == orgObject)
            {
                return contract;
            }
            contract.Body = orgObject.Body;
            contract.ChangedBy = orgObject.ChangedBy;
            contract.CheckedOut = orgObject.CheckedOut;
            contract.Checksum = orgObject.Checksum;
            contract.ChildCount = orgObject.ChildCount;
            contract.Comments = orgObject.Comments;
            contract.Deleted = orgObject.Deleted;
            contract.Description = orgObject.Description;
            contract.ElementID = orgObject.ElementID;
            contract.GUID = orgObject.GUID;
            contract.ID = orgObject.ID;
            contract.IsDirty = orgObject.IsDirty;
            contract.IsPartOfStrongTaxonomy = orgObject.IsPartOfStrongTaxonomy;
            contract.LastUpdated = orgObject.LastUpdated;
            contract.MetadataCatalog = orgObject.MetadataCatalog;
            contract.MetadataSource = orgObject.MetadataSource;
            contract.Name = orgObject.Name;
            contract.ObjectTypeID = orgObject.ObjectTypeID;
            contract.ObjectTypeName = orgObject.ObjectTypeName;
            contract.Parent = orgObject.Parent;
            contract.ParentElementID = orgObject.ParentElementID;
            contract.ParentGUID = orgObject.ParentGUID;
            contract.ParentId = orgObject.ParentId;
            contract.SourceChecksum = orgObject.SourceChecksum;
            contract.szProperties = orgObject.szProperties;
            contract.Tag = orgObject.Tag;
            // Walks the collection by index. For example, three stored properties create the list
            // at iCtr 0 and add three entries; zero properties leave contract.Properties null.
            for (int iCtr = 0;
                iCtr < orgObject.PropertyCollection.Count;
                iCtr++)
            {
                if (null == contract.Properties)
                {
                    contract.Properties = new List<PropertyContract>();
                }
                SydeVel.MetaModel.Property prop = orgObject.PropertyCollection[iCtr];
                List<PropertyContract> lstProperties = contract.Properties;
                PropertyContract aContract = new PropertyContract();
                aContract.Name = prop.Name;
                aContract.Value = prop.Value;
                aContract.Source = prop.ChangedBy;
                lstProperties.Add(aContract);
            }
            return contract;
        }

        /// <summary>
        /// Each service instance gets its own repository.
        /// </summary>
        public QuavoDexService()
        {
            mRepository = new SydeVel.API.Repository();
        }

        /// <summary>
        /// Saves the incoming object, or merges it into an existing stored object, and returns what
        /// the repository hands back after the save, converted to contract form.
        /// </summary>
        public MetaDataObjectContract UpdateObject(MetaDataObjectContract metaDataObject)
        {
            // Convert Contract back to Object
            SydeVel.MetaModel.MetadataObject orgObject = ContractToOrgObject(metaDataObject);
            SydeVel.MetaModel.MetadataObject exists = null;
            // Each property named ProgramId triggers a lookup. The lookup uses the object's type
            // ID, source, catalog, name, parent and parent ID together with that property's value.
            // If several ProgramId properties are present, each lookup overwrites exists, so the
            // last one alone decides the outcome, even when it returns null.
            foreach (SydeVel.MetaModel.Property aProperty in orgObject.PropertyCollection)
            {
                if (aProperty.Name == "ProgramId")
                {
                    // Program Id passed, so see if already exists
                    exists = mRepository.GetMetadataObjectFromProperty(
                        orgObject.ObjectTypeID,
                        orgObject.MetadataSource,
                        orgObject.MetadataCatalog,
                        orgObject.Name,
                        orgObject.Parent,
                        orgObject.ParentId,
                        "ProgramId",
                        aProperty.Value,
                        SydeVel.MetaModel.PropertyTypes.SourceProperty);
                }
            }
            // On a match, all incoming properties, ProgramId included, are appended to the stored
            // object's collection, and the stored object is saved. Scalar fields from the incoming
            // contract, such as Name, Body or Description, are not applied to it.
            if (null != exists)
            {
                foreach (SydeVel.MetaModel.Property aProperty in orgObject.PropertyCollection)
                {
                    exists.PropertyCollection.Add(aProperty);
                }
                orgObject = mRepository.UpdateObjectWithReturn(exists);
            }
            else
            {
                // With no match or no ProgramId, the converted object is saved as sent.
                orgObject = mRepository.UpdateObjectWithReturn(orgObject);
            }
            // Convert Object back to Contract
            return OrgObjectToContract(orgObject);
        }

        /// <summary>
        /// If the repository returns null for the GUID, OrgObjectToContract turns that into a
        /// contract holding default values, not null.
        /// </summary>
        public MetaDataObjectContract GetOrganicObject(string guid)
        {
            SydeVel.MetaModel.MetadataObject retVal;
            retVal = mRepository.GetMetadataObject(guid);
            MetaDataObjectContract contract = OrgObjectToContract(retVal);
            return contract;
        }

        /// <summary>
        /// GUID generation is left entirely to the repository; the string is returned unchanged.
        /// </summary>
        public string GetNewGuid()
        {
            return mRepository.GetNewGUID();
        }



    }


}
