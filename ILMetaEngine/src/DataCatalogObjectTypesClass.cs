/*
 * Wraps a COM collection of OrganicObjectType items that callers grow with Add, shrink with Remove
 * and walk with foreach, with every call forwarded to the COM object.
 */
namespace ILMetaEngine
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("4DB7D901-59B8-4909-B6CC-A219749C02D1"), ClassInterface((short) 0), TypeLibType((short) 2), ComImport]
    public class DataCatalogObjectTypesClass : _DataCatalogObjectTypes, DataCatalogObjectTypes, IEnumerable
    {
        [DispId(0x60030001), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern OrganicObjectType Add([In, Out, MarshalAs(UnmanagedType.Interface)] ref OrganicObjectType oOrganicObjectType);
        /// <summary>
        /// The key is marshaled as a VARIANT, so whatever value the COM side accepts as an index or
        /// key can be passed.
        /// </summary>
        [DispId(0x60030002), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);
        /// <summary>
        /// Dispatch id -4 is the standard COM enumerator member. The custom marshaler turns the
        /// returned enumerator into an IEnumerator so foreach works, and the member is hidden from
        /// type-library browsers.
        /// </summary>
        [TypeLibFunc((short) 0x40), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }
}
