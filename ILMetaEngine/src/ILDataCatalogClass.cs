/*
 * Wraps a COM catalog object that holds two collections, DataCatalogObjects and
 * DataCatalogObjectTypes, and each one is read and replaced through a get/set property pair.
 */
namespace ILMetaEngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("90F6FDFC-9D40-42D7-A926-FF424D65D49D"), ClassInterface((short) 0), TypeLibType((short) 11), ComImport]
    public class ILDataCatalogClass : _ILDataCatalog, ILDataCatalog
    {
        /// <summary>
        /// Each pair shares a dispatch id because its two methods are the get and put halves of one
        /// COM property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000C)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DataCatalogObjectTypes get_DataCatalogObjectTypes();
        [DispId(0x6803000C), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_DataCatalogObjectTypes([In, Out, MarshalAs(UnmanagedType.Interface)] ref DataCatalogObjectTypes p0);
        [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000A)]
        public virtual extern DataCatalogObjects get_DataCatalogObjects();
        /// <summary>
        /// The setter takes the collection by reference in and out, so the COM side can change the
        /// caller's variable.
        /// </summary>
        [DispId(0x6803000A), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_DataCatalogObjects([In, Out, MarshalAs(UnmanagedType.Interface)] ref DataCatalogObjects p0);
    }
}
