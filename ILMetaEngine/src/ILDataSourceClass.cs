/*
 * Wraps a COM data source whose only member is its ILDataCatalogs collection, the way in to
 * catalogs, their objects and object types.
 */
namespace ILMetaEngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("156AE2E6-D62D-4944-98CA-6E8F225C3B46"), ClassInterface((short) 0), TypeLibType((short) 11), ComImport]
    public class ILDataSourceClass : _ILDataSource, ILDataSource
    {
        /// <summary>
        /// The get and set methods share one dispatch id as the two halves of a single COM
        /// property.
        /// </summary>
        [DispId(0x68030007), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ILDataCatalogs get_ILDataCatalogs();
        [DispId(0x68030007), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ILDataCatalogs([In, Out, MarshalAs(UnmanagedType.Interface)] ref ILDataCatalogs p0);
    }
}
