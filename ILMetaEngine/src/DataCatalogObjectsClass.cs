/*
 * Wraps a COM collection of OrganicObject items that also carries a DataCatalogObjectTypes
 * collection as a property, so objects and their types are reached through one object. Add, Remove
 * and enumeration go straight to the COM object.
 */
namespace ILMetaEngine
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("4B926BB5-533C-46B2-8DB7-E86244621A96"), ClassInterface((short) 0), TypeLibType((short) 11), ComImport]
    public class DataCatalogObjectsClass : _DataCatalogObjects, DataCatalogObjects, IEnumerable
    {
        /// <summary>
        /// The getter and setter share one dispatch id because they are the get and put halves of a
        /// single COM property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030001)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DataCatalogObjectTypes get_DataCatalogObjectTypes();
        /// <summary>
        /// The new collection is passed by reference in and out, so the COM call may change the
        /// caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030001)]
        public virtual extern void set_DataCatalogObjectTypes([In, Out, MarshalAs(UnmanagedType.Interface)] ref DataCatalogObjectTypes p0);
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x60030002), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern OrganicObject Add([In, Out, MarshalAs(UnmanagedType.Interface)] ref OrganicObject oOrganicObject);
        /// <summary>
        /// Removal goes by a VARIANT key, as it does in the other collections of this library.
        /// </summary>
        [DispId(0x60030003), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);
        /// <summary>
        /// This is the hidden enumerator member, marshaled to IEnumerator so the collection can be
        /// used in foreach.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] [TypeLibFunc((short) 0x40), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IEnumerator GetEnumerator();
    }
}
