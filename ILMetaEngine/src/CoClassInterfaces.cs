// Declares the interop types that this folder names and lacks: the coclass interfaces (each one the
// engine's default interface _X under the coclass name, as tlbimp makes them) and the event interface
// __IMetaDataQuery_Event that __IMetaDataQuery_EventProvider implements.
namespace ILMetaEngine
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("E02AE12C-9336-489A-8DCD-7B8B4F4704F2"), CoClass(typeof(ObjectPropertiesClass))]
    public interface ObjectProperties : _ObjectProperties
    {
    }

    [ComImport, Guid("5FC3A152-7D7F-4A22-A1B4-C4C77908B549"), CoClass(typeof(ObjectTypePropertiesClass))]
    public interface ObjectTypeProperties : _ObjectTypeProperties
    {
    }

    [ComImport, Guid("5EE936BD-9A92-45C6-BD53-17F051E4E058"), CoClass(typeof(OrganicMetadataPropertyClass))]
    public interface OrganicMetadataProperty : _OrganicMetadataProperty
    {
    }

    /// <summary>
    /// Only named as the argument of ObjectTypeProperties.Add; neither its default interface nor its
    /// coclass is in the project, so it carries no IID here.
    /// </summary>
    public interface ObjectTypeProperty
    {
    }

    [ComImport, Guid("E4F0D4A1-E682-4B20-BB9F-673330BCA3EB"), CoClass(typeof(OrganicObjectClass))]
    public interface OrganicObject : _OrganicObject
    {
    }

    [ComImport, Guid("815D0FA8-B460-4284-B634-44129FD17188"), CoClass(typeof(OrganicObjectTypeClass))]
    public interface OrganicObjectType : _OrganicObjectType
    {
    }

    [ComImport, Guid("3A1805FE-A8A5-4883-8ECD-9235EC479D02"), CoClass(typeof(DataCatalogObjectTypesClass))]
    public interface DataCatalogObjectTypes : _DataCatalogObjectTypes
    {
    }

    [ComImport, Guid("8C543AFC-9C1A-477C-9C73-4A08FF918292"), CoClass(typeof(DataCatalogObjectsClass))]
    public interface DataCatalogObjects : _DataCatalogObjects
    {
    }

    [ComImport, Guid("EFE65F11-ECDE-47D1-A141-12D207B1D8D4"), CoClass(typeof(ILDataCatalogClass))]
    public interface ILDataCatalog : _ILDataCatalog
    {
    }

    [ComImport, Guid("0421788A-4CBC-4608-B561-D2B8A5467564"), CoClass(typeof(ILDataCatalogsClass))]
    public interface ILDataCatalogs : _ILDataCatalogs
    {
    }

    [ComImport, Guid("E57B095D-CEF0-4729-812D-4EE7940726BE"), CoClass(typeof(ILDataSourceClass))]
    public interface ILDataSource : _ILDataSource
    {
    }

    [ComImport, Guid("49873EB0-DD25-44B5-839C-7A1AFC00B952"), CoClass(typeof(CGenericRegistrationClass))]
    public interface CGenericRegistration : _CGenericRegistration
    {
    }

    /// <summary>
    /// The .NET side of the __IMetaDataQuery source interface; the delegates are declared beside
    /// __IMetaDataQuery.
    /// </summary>
    [ComEventInterface(typeof(__IMetaDataQuery), typeof(__IMetaDataQuery_EventProvider)), TypeLibType((short) 16), ComVisible(false)]
    public interface __IMetaDataQuery_Event
    {
        event __IMetaDataQuery_SQLProgressPercentEventHandler SQLProgressPercent;
        event __IMetaDataQuery_EngineRaiseErrorEventHandler EngineRaiseError;
    }
}
