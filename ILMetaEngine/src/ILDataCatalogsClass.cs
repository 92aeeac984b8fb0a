/*
 * Wraps a COM collection of ILDataCatalog objects, which callers fill with Add, trim with Remove
 * and walk with foreach.
 */
namespace ILMetaEngine
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("722743D1-E5E3-45F7-AB61-B66CD830A46D"), ClassInterface((short) 0), TypeLibType((short) 11), ComImport]
    public class ILDataCatalogsClass : _ILDataCatalogs, ILDataCatalogs, IEnumerable
    {
        /// <summary>
        /// Unlike the Add methods of the other collections, this one returns a VARIANT rather than
        /// an interface, so callers get a plain object and must cast it themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)] [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Add([In, Out, MarshalAs(UnmanagedType.Interface)] ref ILDataCatalog ILCatalog);
        [DispId(0x60030002), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);
        /// <summary>
        /// Dispatch id -4 together with the custom marshaler exposes the COM enumerator as an
        /// IEnumerator.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(-4)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }
}
