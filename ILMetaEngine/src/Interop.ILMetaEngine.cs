/*
 * Declares the managed side of a COM type library so .NET code can call COM objects through these
 * interfaces. Two collection interfaces hold property objects. Two object interfaces get and set
 * those collections or pass in plain values. A dispatch-only interface declares two outgoing
 * calls, one for progress and one for errors. None of the members has a body: ComImport with
 * InternalCall makes the runtime forward each call to the COM object behind the interface, matched
 * by GUID and member DispId, with object values crossing as VARIANTs and strings as BSTRs.
 */
namespace ILMetaEngine
{
    #region ObjectProperties Definition

    /// <summary>
    /// The runtime matches this GUID against the COM interface identifier when a COM object is cast
    /// to this type, so it must stay exactly as the type library defines it. Deriving from
    /// IEnumerable lets callers use foreach on the collection.
    /// </summary>
    [global::System.Runtime.InteropServices.GuidAttribute("E02AE12C-9336-489A-8DCD-7B8B4F4704F2")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)4304)]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface _ObjectProperties : global::System.Collections.IEnumerable
    {
        /// <summary>
        /// Adds the given property object and returns the COM method's result as a VARIANT boxed
        /// into object. Because the parameter is both In and Out by ref, the callee may replace the
        /// reference, and the caller's variable then holds whatever COM wrote back.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809345)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object Add
        (
            [global::System.Runtime.InteropServices.InAttribute()]
            [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.InteropServices.OutAttribute()] ref ILMetaEngine.OrganicMetadataProperty oProperty
        );
        
        /// <summary>
        /// Takes the value that selects the item to remove as a VARIANT by reference, so numbers,
        /// strings or other values all pass through the same parameter, and any value the callee
        /// writes back is copied into the caller's variable.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Remove
        (
            [global::System.Runtime.InteropServices.InAttribute()]
            [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            [global::System.Runtime.InteropServices.OutAttribute()] ref object vntIndexKey
        );
        
        /// <summary>
        /// DispId -4 is the standard COM identifier for the new-enumerator member. The custom
        /// marshaler wraps the IEnumVARIANT that COM returns into an IEnumerator, which is how the
        /// foreach inherited from IEnumerable reaches the COM collection.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute((System.Int16)64)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(global::System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        global::System.Collections.IEnumerator GetEnumerator();
    }

    #endregion ObjectProperties Definition

    #region ObjectTypeProperties Definition

    /// <summary>
    /// Same shape as the _ObjectProperties collection, but typed for ObjectTypeProperty items, with
    /// its own interface GUID.
    /// </summary>
    [global::System.Runtime.InteropServices.GuidAttribute("5FC3A152-7D7F-4A22-A1B4-C4C77908B549")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)4304)]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface _ObjectTypeProperties : global::System.Collections.IEnumerable
    {
        /// <summary>
        /// Same contract as the other collection's Add: the item goes in by reference as a COM
        /// interface pointer, may be replaced on return, and the result comes back as a VARIANT.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809345)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object Add
        (
            [global::System.Runtime.InteropServices.InAttribute()]
            [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.InteropServices.OutAttribute()] ref ILMetaEngine.ObjectTypeProperty oTypeProperty
        );
        
        /// <summary>
        /// Behaves like the other collection's Remove: the selector is a VARIANT passed both ways
        /// by reference.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Remove
        (
            [global::System.Runtime.InteropServices.InAttribute()]
            [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            [global::System.Runtime.InteropServices.OutAttribute()] ref object vntIndexKey
        );
        
        /// <summary>
        /// Enumerates the collection through the standard new-enumerator DispId, with the marshaler
        /// adapting IEnumVARIANT to IEnumerator.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute((System.Int16)64)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(global::System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        global::System.Collections.IEnumerator GetEnumerator();
    }

    #endregion ObjectTypeProperties Definition

    #region OrganicMetadataProperty Definition

    /// <summary>
    /// Exposes only a value-style setter for the LastChanged property. No getter is declared, so
    /// managed code can write LastChanged through this interface but cannot read it.
    /// </summary>
    [global::System.Runtime.InteropServices.GuidAttribute("5EE936BD-9A92-45C6-BD53-17F051E4E058")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)4304)]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface _OrganicMetadataProperty
    {
        /// <summary>
        /// The let_ prefix with SpecialName marks a by-value property assignment. The value is
        /// marshalled as a VARIANT, so any boxable type can be passed, and how it is converted is
        /// up to the COM side.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027077)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute]
        void let_LastChanged
        (
            [global::System.Runtime.InteropServices.InAttribute()]
            [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object p0
        );
    }

    #endregion OrganicMetadataProperty Definition

    #region OrganicObject Definition

    /// <summary>
    /// Gives access to the object's ObjectProperties collection through a get/set accessor pair.
    /// </summary>
    [global::System.Runtime.InteropServices.GuidAttribute("E4F0D4A1-E682-4B20-BB9F-673330BCA3EB")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)4304)]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface _OrganicObject
    {
        /// <summary>
        /// The getter and the setter below share one DispId because they are the two accessors of a
        /// single COM property and are told apart by invoke kind. Changing one DispId without the
        /// other would split them.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027081)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        ILMetaEngine.ObjectProperties get_ObjectProperties();

        /// <summary>
        /// The set_ form assigns an object reference, not a value. It takes the collection by
        /// reference both ways, so the caller's variable may come back pointing at a different
        /// collection.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027081)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute]
        void set_ObjectProperties
        (
            [global::System.Runtime.InteropServices.InAttribute()]
            [global::System.Runtime.InteropServices.OutAttribute()]
            [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ref ILMetaEngine.ObjectProperties p0
        );
    }

    #endregion OrganicObject Definition

    #region OrganicObjectType Definition

    /// <summary>
    /// Pairs an ObjectTypeProperties collection accessor with a by-value setter for the type name.
    /// </summary>
    [global::System.Runtime.InteropServices.GuidAttribute("815D0FA8-B460-4284-B634-44129FD17188")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)4304)]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface _OrganicObjectType
    {
        /// <summary>
        /// Shares its DispId with set_ObjectTypeProperties below, which together form one COM
        /// property.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027082)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        ILMetaEngine.ObjectTypeProperties get_ObjectTypeProperties();

        /// <summary>
        /// Assigns the collection by reference, marshalled as an interface pointer in both
        /// directions, so the callee may swap the caller's reference.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027082)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute]
        void set_ObjectTypeProperties
        (
            [global::System.Runtime.InteropServices.InAttribute()]
            [global::System.Runtime.InteropServices.OutAttribute()]
            [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ref ILMetaEngine.ObjectTypeProperties p0
        );
        
        /// <summary>
        /// Uses a by-value setter whose VARIANT argument is left for the COM side to convert, and
        /// has a DispId of its own.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute]
        void let_ObjectTypeName
        (
            [global::System.Runtime.InteropServices.InAttribute()]
            [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object p0
        );
    }

    #endregion OrganicObjectType Definition

    #region __IMetaDataQuery Declarations

    /// <summary>
    /// InterfaceType 2 makes this a dispatch-only interface, so calls go through IDispatch by
    /// DispId rather than through a vtable. Its methods are calls that the COM object makes outward
    /// to a listener, not calls that managed code makes into the object.
    /// </summary>
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute((System.Int16)2)]
    [global::System.Runtime.InteropServices.GuidAttribute("B865E366-A400-420B-94E1-D346BD5C7C04")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)4240)]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface __IMetaDataQuery
    {
        /// <summary>
        /// PreserveSig keeps the raw COM signature, so no failure HRESULT is turned into a managed
        /// exception here. Percent is a 16-bit value passed in only.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SQLProgressPercent
        (
            [global::System.Runtime.InteropServices.InAttribute()] short Percent
        );
        
        /// <summary>
        /// Carries an error description, a numeric code and a source name. The two strings are
        /// marshalled as BSTRs.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void EngineRaiseError
        (
            [global::System.Runtime.InteropServices.InAttribute()]
            [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Message,
            
            [global::System.Runtime.InteropServices.InAttribute()] int Number,
            
            [global::System.Runtime.InteropServices.InAttribute()]
            [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Source
        );
    }

    /// <summary>
    /// Has the same parameter as SQLProgressPercent so a managed method can act as a handler for
    /// that callback. ComVisible(false) keeps the delegate type out of what COM sees.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void __IMetaDataQuery_SQLProgressPercentEventHandler
    (
        [global::System.Runtime.InteropServices.InAttribute()] short Percent
    );

    /// <summary>
    /// Mirrors EngineRaiseError's parameters and marshalling, so a handler receives the message,
    /// number and source exactly as the COM side sends them.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void __IMetaDataQuery_EngineRaiseErrorEventHandler
    (
        [global::System.Runtime.InteropServices.InAttribute()]
        [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Message,
        
        [global::System.Runtime.InteropServices.InAttribute()] int Number,
        
        [global::System.Runtime.InteropServices.InAttribute()]
        [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Source
    );
    #endregion __IMetaDataQuery Declarations
}
