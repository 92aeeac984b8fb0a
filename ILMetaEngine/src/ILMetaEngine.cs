/*
 * Declares the COM interop types that .NET code uses to reach a COM metadata library. It contains
 * creatable coclasses whose extern methods the runtime forwards to the COM object registered under
 * each Guid, dispatch interfaces for the catalog and collection objects, and two enums. The object
 * graph is reached through getters: a data source yields its catalogs, a catalog yields its
 * objects and object types, and an object or object type yields its property collection. Each
 * collection has Add, a Remove that takes a VARIANT key, and a DISPID -4 enumerator, so it can be
 * walked with foreach.
 */
namespace ILMetaEngine
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with ClassInterface None means that constructing this class creates the COM object
    /// registered under this Guid and exposes no generated class interface. TypeLibType 2 is the
    /// FCanCreate flag.
    /// </summary>
    [ComImport, Guid("89E7A75B-9B90-4DAF-9092-26AA3D675CB9"), TypeLibType((short) 2), ClassInterface((short) 0)]
    public class ObjectPropertiesClass : _ObjectProperties, ObjectProperties, System.Collections.IEnumerable
    {
        /// <summary>
        /// The property is passed [In, Out] by ref, so anything the COM side writes back replaces
        /// the caller's variable. The result returns as a VARIANT boxed in object.
        /// </summary>
        [DispId(0x60030001)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Add([In, Out, MarshalAs(UnmanagedType.Interface)] ref OrganicMetadataProperty oProperty);
        /// <summary>
        /// The key travels as a VARIANT, so any boxed value can be passed, and the ref lets the COM
        /// side change it on return.
        /// </summary>
        [DispId(0x60030002)]
        public virtual extern void Remove([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);
        /// <summary>
        /// DISPID -4 is DISPID_NEWENUM. The custom marshaler wraps the returned IEnumVARIANT as an
        /// IEnumerator, which is what lets foreach iterate the collection. TypeLibFunc 0x40 marks
        /// the member hidden.
        /// </summary>
        [TypeLibFunc(0x40), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Has the same shape and flags as ObjectPropertiesClass, but its items are ObjectTypeProperty
    /// references.
    /// </summary>
    [ComImport, Guid("2AD6EDDB-C3C2-4EF5-9C51-9B9ED1E0541B"), TypeLibType((short) 2), ClassInterface((short) 0)]
    public class ObjectTypePropertiesClass : _ObjectTypeProperties, ObjectTypeProperties, System.Collections.IEnumerable
    {
        [DispId(0x60030001)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Add([In, Out, MarshalAs(UnmanagedType.Interface)] ref ObjectTypeProperty oTypeProperty);
        [DispId(0x60030002)]
        public virtual extern void Remove([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);
        [TypeLibFunc(0x40), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }

    [ComImport, Guid("1739DF17-BC88-4245-8FE6-92C2D2E7850F"), TypeLibType((short) 2), ClassInterface((short) 0)]
    public class OrganicMetadataPropertyClass : _OrganicMetadataProperty, OrganicMetadataProperty
    {
        /// <summary>
        /// Only a Let accessor is declared for LastChanged here. The value is passed as a VARIANT
        /// marked [In] only, so nothing is copied back to the caller.
        /// </summary>
        [DispId(0x68030005)]
        public virtual extern void let_LastChanged([In, MarshalAs(UnmanagedType.Struct)] object p0);
    }

    [ComImport, Guid("3B234EBE-12BE-4E35-8ADE-08A21A2E1597"), TypeLibType(0x10d0)]
    public interface _CGenericRegistration_Placeholder_Unused
    {
    }

    /// <summary>
    /// TypeLibType 0x10d0 combines FDispatchable, FNonExtensible, FDual and FHidden. The other
    /// underscore interfaces below carry the same flags.
    /// </summary>
    [ComImport, Guid("49873EB0-DD25-44B5-839C-7A1AFC00B952"), TypeLibType(0x10d0)]
    public interface _CGenericRegistration
    {
        /// <summary>
        /// Both strings are marshaled by reference as BSTRs, so the callee may replace either one.
        /// Callers that use them afterwards should read them again, not only the bool.
        /// </summary>
        [DispId(0x60030001)]
        bool IsKeyOK([In, Out, MarshalAs(UnmanagedType.BStr)] ref string sKey, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string sAppChars);
    }

    [ComImport, TypeLibType(0x10d0), Guid("3A1805FE-A8A5-4883-8ECD-9235EC479D02")]
    public interface _DataCatalogObjectTypes : System.Collections.IEnumerable
    {
        /// <summary>
        /// Unlike the Add methods on the coclasses above, this returns the added item as an
        /// interface reference rather than a VARIANT.
        /// </summary>
        [DispId(0x60030001)]
        [return: MarshalAs(UnmanagedType.Interface)]
        OrganicObjectType Add([In, Out, MarshalAs(UnmanagedType.Interface)] ref OrganicObjectType oOrganicObjectType);
        [DispId(0x60030002)]
        void Remove([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);
        /// <summary>
        /// The new modifier below hides IEnumerable.GetEnumerator, so the COM member with DISPID -4
        /// is the one callers bind to.
        /// </summary>
        [TypeLibFunc(0x40), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }

    [ComImport, Guid("8C543AFC-9C1A-477C-9C73-4A08FF918292"), TypeLibType(0x10d0)]
    public interface _DataCatalogObjects : System.Collections.IEnumerable
    {
        /// <summary>
        /// The getter and setter share DISPID 0x68030001, which makes them the get and put halves
        /// of one dispatch property.
        /// </summary>
        [DispId(0x68030001)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DataCatalogObjectTypes get_DataCatalogObjectTypes();
        /// <summary>
        /// The replacement collection is passed by ref, so the COM side can also hand back a
        /// different reference.
        /// </summary>
        [DispId(0x68030001)]
        void set_DataCatalogObjectTypes([In, Out, MarshalAs(UnmanagedType.Interface)] ref DataCatalogObjectTypes p0);
        [DispId(0x60030002)]
        [return: MarshalAs(UnmanagedType.Interface)]
        OrganicObject Add([In, Out, MarshalAs(UnmanagedType.Interface)] ref OrganicObject oOrganicObject);
        [DispId(0x60030003)]
        void Remove([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);
        [TypeLibFunc(0x40), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }

    [ComImport, Guid("EFE65F11-ECDE-47D1-A141-12D207B1D8D4"), TypeLibType(0x10d0)]
    public interface _ILDataCatalog
    {
        /// <summary>
        /// Each getter shares its DISPID with the setter that follows it: 0x6803000c for object
        /// types and 0x6803000a for objects.
        /// </summary>
        [DispId(0x6803000c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DataCatalogObjectTypes get_DataCatalogObjectTypes();
        [DispId(0x6803000c)]
        void set_DataCatalogObjectTypes([In, Out, MarshalAs(UnmanagedType.Interface)] ref DataCatalogObjectTypes p0);
        [DispId(0x6803000a)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DataCatalogObjects get_DataCatalogObjects();
        [DispId(0x6803000a)]
        void set_DataCatalogObjects([In, Out, MarshalAs(UnmanagedType.Interface)] ref DataCatalogObjects p0);
    }

    [ComImport, Guid("0421788A-4CBC-4608-B561-D2B8A5467564"), TypeLibType(0x10d0)]
    public interface _ILDataCatalogs : System.Collections.IEnumerable
    {
        /// <summary>
        /// Add returns a VARIANT here, like the coclass collections, not the typed interface
        /// returned by the catalog-level collections.
        /// </summary>
        [DispId(0x60030001)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Add([In, Out, MarshalAs(UnmanagedType.Interface)] ref ILDataCatalog ILCatalog);
        [DispId(0x60030002)]
        void Remove([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);
        [TypeLibFunc(0x40), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }

    [ComImport, TypeLibType(0x10d0), Guid("E57B095D-CEF0-4729-812D-4EE7940726BE")]
    public interface _ILDataSource
    {
        /// <summary>
        /// Entry point of the graph: a data source exposes its catalog collection through this
        /// get/put pair.
        /// </summary>
        [DispId(0x68030007)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILDataCatalogs get_ILDataCatalogs();
        [DispId(0x68030007)]
        void set_ILDataCatalogs([In, Out, MarshalAs(UnmanagedType.Interface)] ref ILDataCatalogs p0);
    }

    /// <summary>
    /// TypeLibType 11 combines FAppObject, FCanCreate and FPreDeclId.
    /// </summary>
    [ComImport, Guid("429F3BF3-5FF6-456C-B8C6-04E7EAAC1EF0"), TypeLibType(11), ClassInterface((short) 0)]
    public class OrganicObjectClass : _OrganicObject, OrganicObject
    {
        [DispId(0x68030009)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ObjectProperties get_ObjectProperties();
        [DispId(0x68030009)]
        public virtual extern void set_ObjectProperties([In, Out, MarshalAs(UnmanagedType.Interface)] ref ObjectProperties p0);
    }

    [ComImport, ClassInterface((short) 0), Guid("6BAEFF4C-5C8B-4971-A576-D0833E02F410"), TypeLibType((short) 2)]
    public class OrganicObjectTypeClass : _OrganicObjectType, OrganicObjectType
    {
        /// <summary>
        /// ObjectTypeName is set through a Let accessor that takes a VARIANT by value, while
        /// ObjectTypeProperties below uses a get/set pair with a shared DISPID.
        /// </summary>
        [DispId(0x68030001)]
        public virtual extern void let_ObjectTypeName([In, MarshalAs(UnmanagedType.Struct)] object p0);
        [DispId(0x6803000a)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ObjectTypeProperties get_ObjectTypeProperties();
        [DispId(0x6803000a)]
        public virtual extern void set_ObjectTypeProperties([In, Out, MarshalAs(UnmanagedType.Interface)] ref ObjectTypeProperties p0);
    }

    /// <summary>
    /// Members are numbered from 1, so default(PROPERTY_TYPES), which is 0, matches no named
    /// member. Values cross the COM boundary as integers, so renumbering them would change what the
    /// COM side receives.
    /// </summary>
    [Guid("19114D9A-DA3F-4CDE-B4C9-0B81216E01E2")]
    public enum PROPERTY_TYPES
    {
        USER_DEFINED = 1,
        OBJECT_PREVIOUS = 2,
        OBJECT_NEXT = 3,
        SOURCE_PROPERTY = 4,
        METADATA_LONG_TEXT = 5,
        LINKED_DOCUMENT = 6,
        REPORT_LINK = 7,
        SCAN_URL = 8,
        FILE_TYPE = 9,
        FILE_TYPE_PROFILE = 10,
        METADATA_BODY = 11,
        SCANNER_PARAMETER = 12,
        USER_DEFINED_VALUE_PAIR = 13
    }

    /// <summary>
    /// As with PROPERTY_TYPES, numbering starts at 1, and an uninitialized value of 0 names neither
    /// mode.
    /// </summary>
    [Guid("E794AF39-62C2-458E-B69D-8AF50E722484")]
    public enum SEARCH_ENGINE_MODE
    {
        KEY_WORD = 1,
        IMPACT_ANALYSIS = 2
    }
}
