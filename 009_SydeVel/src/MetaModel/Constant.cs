namespace SydeVel.MetaModel
{
    /// <summary>
    /// Values run contiguously from 0 to 18, and each number names exactly one kind, so a new
    /// member needs the next unused value.
    /// </summary>
    public enum DomainTypes
    {
        DomainAllObjectTypes = 0,
        DomainAllMetadataSources = 1,
        Domain = 2,
        DomainSubCategory = 3,
		DomainCategory = 4,			
		DomainRepositoryMetadataSources = 5,
        MetadataSource = 6,
        MetadataCatalog = 7,
        ObjectType = 8,
        ObjectTypeRoot = 9,
        MetadataObject = 10,
        BusinessRule = 11,
        BusinessTerm = 12,
        SubjectArea = 13,
        SubjectAreaCategory = 14,
        PropertyCategory = 15,
        Repository = 16,
        DomainRootObjectType = 17,
        DomainBusinessSemantics = 18,
    }

    /// <summary>
    /// Values start at 1, so default(PropertyTypes) is 0 and matches no member.
    /// </summary>
    public enum PropertyTypes
    {
        UserDefined = 1,
        SourceMapping = 2,
        TargetMapping = 3,
        SourceProperty = 4,
        MetadataLongText = 5,
        LinkedDocument = 6,
        ReportLink = 7,
        ScanURL = 8,
        FileType = 9,
        FileTypeProfile = 10,
        MetadataBody = 11,
        InstanceType = 12,
        HTMLCustomProperty = 13,
        BultInProperty = 14,
        KeywordDescription = 15,
        KeywordComments = 16
    }
 
    /// <summary>
    /// ReadOnly is 0, so an unset UserMode field reads as ReadOnly.
    /// </summary>
    public enum UserMode
    {
        ReadOnly = 0,
        EditMode = 1,
        AddNew = 2		
    }

    /// <summary>
    /// Shares several names with DomainTypes but not their numbers: ObjectType is 1 here and 8
    /// there.
    /// </summary>
    public enum DomainMappingTypes
    {
        Custom = 0,
        ObjectType = 1,
        MetadataSource = 2,
        MetadataCatalog = 3,
        MetadataProperty = 4,
        Taxonomy = 5,
        MetadataObject = 6,
        Category = 7,
        Repository = 8,
        LineageGroup = 9,
        Semantics = 10
    }

    public enum CatalogTypes
    {
        // The standard "separate for production catalogs" catalog
        // This catalog can be upgraded. SydeVel will not
        // allow SubjectAreaTaxonomy catalogs to be upgraded.
        // if you upgrade an SubjectAreaTaxonomy catalog, you will
        // lose the integrity of the user defined object-object 
        // relationships.
        ReadOnly = 0,                   

        // This is a catalog that has data entered directly into
        // it, as opposed to being merged with other catalogs.
        // This can be an empty catalog that has been created, 
        // or the result of merging one or more readonly catalogs
        UserDefined = 1,                

        // A subject area catalog supports user defined 
        // object to object relationships
        SubjectAreaTaxonomy = 2
    }


    // The state of the object in the Audit / Workflow approval processing mechanism
    // This type is only used if the catalog's publication status is set to design or test
    // Objects in production catalogs are not marked with and do not use this workflow status
    public enum ChangeStatus
    {
        StatusPending = 0,
        StatusDenied = 1,
        StatusApproved = 2,
        StatusAudit = 3,
    }

    /// <summary>
    /// Values start at 1, so a zero or unset value names no property type.
    /// </summary>
    public enum CustomPropertyTypes
    {
        TextProperty = 1,
        TextPropertyWithMask = 2,
        ValidValueListDropDown = 3,
        CategoryList = 4,
        DateTimePicker = 5,
        BooleanCheckBox = 6,
        Numeric = 7,
        CategoriesMultiSelect = 8,
        CategoriesCrumbBar = 9
    }

    /// <summary>
    /// Values are implicit (Design 0, Test 1, Published 2), so reordering members changes their
    /// numbers, and an unset field reads as Design.
    /// </summary>
    public enum PublicationMode
    {
        Design,
        Test,
        Published
    }

    public enum PropertySortMode
    {
        Ascending = 0,
        Descending = 1,
        Ordinality = 2
    }


}
