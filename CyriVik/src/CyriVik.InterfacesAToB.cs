/*
 * Declares managed views of COM types for a health record system so that .NET code can call them:
 * two creatable classes and a set of dual interfaces for addresses, allergy data, authorizations
 * and payment-related records. No member has a managed body. Class members are extern with
 * MethodImplOptions.InternalCall, interface members are implemented by the COM object, and the
 * runtime forwards every call and converts the values: strings to BSTR, object indexes to VARIANT,
 * bool to VARIANT_BOOL, DateTime to an OLE Automation date and interface types to COM pointers.
 * The manager class hands out objects such as Entry, SingleEntry, Authorization and Entries and
 * takes them back in later calls. Every collection interface puts Item at DispId 0 and its
 * enumerator at -4, and all except IAllAddressesList add RemoveAll, Remove, New and Add at DispIds
 * 2 to 5. GUIDs, DispIds and member order must match the server's type information exactly.
 */
namespace CyriVik {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// Creating this class with new makes the runtime call CoCreateInstance with the CLSID in the
    /// Guid attribute, so it works only where that COM class is registered; otherwise construction
    /// throws a COMException. ClassInterfaceType.None means no extra class interface is exposed.
    /// The object is reached only through the interfaces it lists, and each extern member below is
    /// routed to the underlying COM object. PreserveSig is not set anywhere, so a failing HRESULT
    /// from any call arrives as an exception rather than as a return value.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("3F313D22-D4E5-4567-BA3D-1D1D9A2ADDED")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class HealthRecordManagerClass : IHealthRecordManager, HealthRecordManager {
        
        /// <summary>
        /// Asks the server for a fresh Entry of the given dorrezoEntryType. The enum crosses the
        /// boundary as its integer value, so the numbers behind dorrezoEntryType must stay in step
        /// with the server's definitions, or the server receives a different type than the caller
        /// meant. The returned COM pointer comes back wrapped in a runtime callable wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern Entry NewEntry([System.Runtime.InteropServices.In()] dorrezoEntryType eEntryType);
        
        /// <summary>
        /// Returns an Entries collection for a type and an optional Criteria. pdispCriteria is an
        /// interface type marked Optional with no default value, so a C# caller that omits it
        /// passes null, which is marshalled as a null interface pointer. How the server treats a
        /// missing criteria is decided by the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern Entries Find([System.Runtime.InteropServices.In()] dorrezoEntryType eEntryType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Criteria pdispCriteria);
        
        /// <summary>
        /// Takes an existing Entry and returns an Entry. The signature does not say whether the
        /// returned object is the same instance as pdispEntry, so code that keeps working with the
        /// stored entry cannot assume the two references point to one object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern Entry SaveAs([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Entry pdispEntry);
        
        /// <summary>
        /// Looks an entry up by the pair strEntryId and eEntryType, and both are required. The
        /// string is marshalled as a BSTR. Entry lookups need both an id and a type, unlike the
        /// single-entry calls further down, which take only a type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern Entry LoadLatest([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strEntryId, [System.Runtime.InteropServices.In()] dorrezoEntryType eEntryType);
        
        /// <summary>
        /// Grants pdispProfessional the rights described by pdispAuthorization. It returns nothing,
        /// so a refusal or an invalid argument can only surface as an exception raised from a
        /// failing HRESULT. Both arguments travel as COM interface pointers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Authorize([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] User pdispProfessional, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Authorization pdispAuthorization);
        
        /// <summary>
        /// Creates an Authorization for the chosen dorrezoAuthorizationType and returns it as a COM
        /// interface pointer. This is the same type that Authorize and IsAuthorized take as their
        /// Authorization argument. The enum travels as its integer value, as with dorrezoEntryType.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern Authorization NewAuthorization([System.Runtime.InteropServices.In()] dorrezoAuthorizationType eAuthType);
        
        /// <summary>
        /// Returns the server's yes or no for the given Authorization. The bool crosses as a
        /// VARIANT_BOOL, where true is -1 and false is 0, and the runtime maps it back to a .NET
        /// bool. A false answer and a thrown exception are separate outcomes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsAuthorized([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Authorization pdispAuthorization);
        
        /// <summary>
        /// Returns a User for the BSTR identifier UserId. This is the same User type that Authorize
        /// and RevokeAuthorization take and that HealthRecordOwner returns. If the server answers
        /// an unknown id with a null pointer, the caller gets null; if it answers with a failing
        /// HRESULT, the caller gets an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern User FindUserById([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string UserId);
        
        /// <summary>
        /// Has the same shape as SaveAs: an Entry goes in and an Entry comes back, but at DispId 10
        /// instead of 4. Late-bound callers tell the two methods apart only by these DispIds, so
        /// the numbers must not be swapped or reused.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern Entry Save([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Entry pdispEntry);
        
        /// <summary>
        /// Removes an entry addressed the same way as in LoadLatest, by strEntryId together with
        /// eEntryType. It returns nothing, so the only failure signal is an exception from a
        /// failing HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Delete([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strEntryId, [System.Runtime.InteropServices.In()] dorrezoEntryType eEntryType);
        
        /// <summary>
        /// Starts the SingleEntry calls at DispIds 21, 22, 23 and 26, which use their own enum,
        /// dorrezoSingleEntryType. No identifier is passed anywhere among them: NewSingleEntry,
        /// LoadLatestSingle and DeleteSingle take only the type. A single entry is therefore
        /// addressed by its type alone.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern SingleEntry NewSingleEntry([System.Runtime.InteropServices.In()] dorrezoSingleEntryType eEntryType);
        
        /// <summary>
        /// Returns the SingleEntry for the given type. It takes no id argument, in contrast to
        /// LoadLatest, which needs both an id and a type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern SingleEntry LoadLatestSingle([System.Runtime.InteropServices.In()] dorrezoSingleEntryType eEntryType);
        
        /// <summary>
        /// Mirrors Save for the single-entry calls: a SingleEntry goes in and one comes back. The
        /// signature does not say that the returned reference is the argument.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern SingleEntry SaveSingle([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] SingleEntry pdispEntry);
        
        /// <summary>
        /// Takes only a User and no Authorization, so it names whose rights are revoked but not
        /// which authorization. The outcome comes back as a bool marshalled as VARIANT_BOOL. A
        /// false result and an exception from a failing HRESULT are two distinct paths.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool RevokeAuthorization([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] User pdispUser);
        
        /// <summary>
        /// Takes no arguments. Whatever set of authorizations it returns is therefore determined on
        /// the server side, because the caller passes nothing to narrow it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern GrantedAuthorizations GetGrantedAuthorizations();
        
        /// <summary>
        /// Removes the single entry of the given type. As with the other single-entry calls no id
        /// is involved, and nothing is returned.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DeleteSingle([System.Runtime.InteropServices.In()] dorrezoSingleEntryType eEntryType);
        
        /// <summary>
        /// The default value dorrezoEntryAll is applied at the call site by the C# compiler.
        /// Callers that omit the type are compiled with dorrezoEntryAll baked in, and only
        /// recompiling them picks up a change to this default.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern Entries FindLinkedEntries([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Entry sourceEntry, [System.Runtime.InteropServices.In()] dorrezoEntryType eEntryType=dorrezoEntryType.dorrezoEntryAll);
        
        /// <summary>
        /// Both parameters are of type Entry, so the compiler cannot catch swapped arguments. They
        /// are passed by position in both the vtable call and the IDispatch call, so Source must
        /// come first and target second.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void LinkEntries([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Entry Source, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Entry target);
        
        /// <summary>
        /// Takes the same Source, target pair as LinkEntries, in the same positions, at DispId 29
        /// next to LinkEntries' 28. It returns nothing, so failure shows only as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void UnlinkEntries([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Entry Source, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Entry target);

        /// <summary>
        /// This property is read-only, with DispId 1 on both the property and its getter so that
        /// dispatch callers see one consistent id. It returns the User as a COM interface pointer.
        /// Because there is no setter, the owner cannot be replaced through this class.
        /// </summary>
        [DispId(1)]
        public virtual extern CyriVik.User HealthRecordOwner { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// A second creatable COM class. It is built with new in the same way as
    /// HealthRecordManagerClass, but it has its own CLSID and implements IHealthRisk and
    /// HealthRisk. Like the manager class, it is usable only where that CLSID is registered.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("8E902132-5EE7-463A-BBD0-D52D25343F0F")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class HealthRiskClass : IHealthRisk, HealthRisk {
        
        /// <summary>
        /// Takes and returns nothing. Any effect happens inside the COM object, and failure shows
        /// only as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Empty();

        /// <summary>
        /// A get-only interface property: callers receive the server's ChangeHistory object and
        /// cannot assign a different one through this class.
        /// </summary>
        [DispId(1)]
        public virtual extern CyriVik.ChangeHistory ChangeHistory { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// A read-write BSTR property. The getter and setter each carry DispId 2 because IDispatch
        /// tells get from put by the invoke flag, not by a separate id.
        /// </summary>
        [DispId(2)]
        public virtual extern string EntryId { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// A second writable string beside EntryId. Both use BSTR marshalling, so a .NET null
        /// passes as a null BSTR, and a null BSTR read back arrives as null.
        /// </summary>
        [DispId(3)]
        public virtual extern string VersionId { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
    }

    /// <summary>
    /// A dual interface, so it can be called early-bound through its vtable or late-bound through
    /// IDispatch. Early-bound calls use the slot order of the declarations here, with property
    /// getters and setters in the order written. Reordering or inserting members therefore changes
    /// which server method a call reaches, even when all DispIds stay the same.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("D4E19744-7B0C-4CD8-81FB-D37C7F1C74EA")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IAddress {
        /// <summary>
        /// The five address strings use DispIds 1 to 5 in alphabetical order of their names, and
        /// Empty sits apart at 9. Each one is a read-write BSTR.
        /// </summary>
        [DispId(1)]
        string City { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Typed as a plain string, not as a get-only EnumValue like the coded fields on the
        /// allergy interfaces. The caller therefore assigns the text directly.
        /// </summary>
        [DispId(2)]
        string Country { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Typed as a string rather than an int, so values with letters or separators can be
        /// carried. The managed layer enforces no format.
        /// </summary>
        [DispId(3)]
        string HouseNumber { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Also a string, so leading zeros survive. For example, a code entered as 01234 keeps all
        /// five characters instead of becoming the integer 1234.
        /// </summary>
        [DispId(4)]
        string PostalCode { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(5)]
        string StreetName { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }

        
        /// <summary>
        /// Uses DispId 9 here and also in IAddressExtension. Each interface has its own DispId
        /// space, so the shared number does not make the two clash.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Empty();
    }

    /// <summary>
    /// A separate dual interface with its own IID, and Empty is its only member. Code that holds an
    /// IAddress has to obtain this interface from the object to call it; casting the wrapper to
    /// this interface issues QueryInterface, which throws InvalidCastException if the object does
    /// not support it.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("FB323EE8-E113-46D6-B9FA-191C871BBCCB")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IAddressExtension {
        
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Empty();
    }

    /// <summary>
    /// A collection of Address objects with only Item and GetEnumerator, and no Count, Add or
    /// Remove. The DefaultMember attribute names Item as the default member for late-bound
    /// languages. Item is a method rather than an indexed property, so C# code still has to call
    /// Item(index) explicitly.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("4BE21A56-0763-4F4D-A10B-46297ABD6763")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Reflection.DefaultMemberAttribute("Item")]
    public interface IAllAddressesList : System.Collections.IEnumerable {
        
        /// <summary>
        /// vtIndex is marshalled as a VARIANT, so an int, a string or another boxed value reaches
        /// the server with its type intact. Which kinds of index the COM object accepts, and
        /// whether numbering starts at 0 or 1, is decided by the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        Address Item([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
        
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM. The custom marshaler wraps the server's IEnumVARIANT in a
        /// .NET IEnumerator, which is what lets foreach walk the list. This interface has no Count,
        /// so enumeration is how callers visit every address.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Extends IEntry and declares its own members at DispIds 4 to 8. Empty takes 7, between
    /// Substance at 6 and Type at 8, so the DispIds are not grouped by member kind.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("1FBAA9AD-3B59-4552-BCD5-574431D8ED25")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IAllergy : IEntry {
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Empty();

        /// <summary>
        /// A get-only property, so the collection object itself cannot be replaced. Its contents
        /// are changed through the members of the returned AllergyDiagnostics object.
        /// </summary>
        [DispId(4)]
        CyriVik.AllergyDiagnostics Diagnostics { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The only writable member of IAllergy. The coded fields below are get-only objects, and
        /// they are changed through those objects rather than by assignment.
        /// </summary>
        [DispId(5)]
        string Note { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// An EnumValue returned by interface pointer. It has no setter, so a different substance
        /// is chosen by working on the returned EnumValue object, not by assigning a new one.
        /// </summary>
        [DispId(6)]
        CyriVik.EnumValue Substance { [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Follows the same get-only EnumValue pattern as Substance, at DispId 8.
        /// </summary>
        [DispId(8)]
        CyriVik.EnumValue Type { [DispId(8)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// Holds a diagnosing contact and a first diagnosis date, both get-only interface properties,
    /// plus Empty at DispId 6. DispIds 3 to 5 are not used in this interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("EEF1B302-0566-4F33-85E0-07EC65BF1ADC")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IAllergyDiagnostic {
        [DispId(1)]
        CyriVik.ProfessionalContact DiagnosedBy { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// A PartialDate object rather than System.DateTime, unlike the DateTime properties on
        /// IArbeitsUnfall and IAuthorization, which marshal as OLE Automation dates.
        /// </summary>
        [DispId(2)]
        CyriVik.PartialDate FirstDiagnoseDate { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Empty();
    }

    /// <summary>
    /// The only collection interface in this group with a Count property, at DispId 1. Item sits at
    /// DispId 0 and the editing methods at 2 to 5, the same as in the other collections.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("A8CAA672-8D58-48CD-A95B-79985F190CEB")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Reflection.DefaultMemberAttribute("Item")]
    public interface IAllergyDiagnostics : System.Collections.IEnumerable {
        /// <summary>
        /// Returned as a 32-bit int. When it is combined with Item for an index loop, the bounds
        /// depend on the index base chosen by the server.
        /// </summary>
        [DispId(1)]
        int Count { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        
        /// <summary>
        /// The index is a VARIANT, the same as in every Item method in this group.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        AllergyDiagnostic Item([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
        
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Returns a bool marshalled as VARIANT_BOOL. A false result is a reported outcome,
        /// distinct from an exception raised by a failing HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool RemoveAll();
        
        /// <summary>
        /// Takes its index as a VARIANT, the same parameter shape as Item, and reports success as a
        /// bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Remove([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
        
        /// <summary>
        /// Returns an AllergyDiagnostic from the collection. New and Add are separate calls, so
        /// whether the new object is already a member or still needs Add is decided by the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        AllergyDiagnostic New();
        
        /// <summary>
        /// Takes the AllergyDiagnostic as an interface pointer. The parameter has no In attribute,
        /// but interface parameters default to the in direction in COM interop.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Add([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] AllergyDiagnostic pIAllergyDiagnostic);
    }

    /// <summary>
    /// Extends IEntry with a larger set of fields at DispIds 4 to 15. Only AllergyIdentifier and
    /// Text are writable strings; every other property is a get-only object that is edited through
    /// its own members.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("FB433494-A1A8-4919-9332-5AB79DF5636E")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IAllergyObservation : IEntry {
        
        /// <summary>
        /// Empty takes DispId 7, which is the gap between Code at 6 and CodeSystemResolver at 8.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Empty();

        [DispId(4)]
        CyriVik.EnumValue Addendum { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(5)]
        string AllergyIdentifier { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Returns a Code object, not a string, so the value cannot be set by assigning text here.
        /// </summary>
        [DispId(6)]
        CyriVik.Code Code { [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(8)]
        CyriVik.EnumValue CodeSystemResolver { [DispId(8)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(9)]
        CyriVik.EnumValue Confidentiality { [DispId(9)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Returns the same ProfessionalContact type as IAllergyDiagnostic.DiagnosedBy, but at
        /// DispId 10 here, because DispIds are numbered per interface.
        /// </summary>
        [DispId(10)]
        CyriVik.ProfessionalContact DiagnosedBy { [DispId(10)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(11)]
        CyriVik.PartialDate FirstObservedDate { [DispId(11)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(12)]
        CyriVik.EnumValue Source { [DispId(12)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(13)]
        CyriVik.EnumValue State { [DispId(13)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// A writable BSTR, like Note on IAllergy, with a null string passed as a null BSTR.
        /// </summary>
        [DispId(14)]
        string Text { [DispId(14)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(14)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Returns a PartialDate, like FirstObservedDate. Both are get-only objects rather than
        /// DateTime values.
        /// </summary>
        [DispId(15)]
        CyriVik.PartialDate ValidUntil { [DispId(15)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// Has only Empty, at DispId 5.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("FD063D12-5B3C-4385-BC18-25C444709AB9")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IAllergySymptom {
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Empty();
    }

    /// <summary>
    /// Has only Empty, at DispId 3. The collection interface that follows returns this item type.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("0E9BACBC-14A2-44AE-8DFB-EF833A4A14FB")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IAllergySymptomAmplifier {
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Empty();
    }

    /// <summary>
    /// Follows the same collection pattern as IAllergyDiagnostics but has no Count, so the size can
    /// only be found by enumerating.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("295C6D2D-8AD3-49D5-A926-1E90CB347EE3")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Reflection.DefaultMemberAttribute("Item")]
    public interface IAllergySymptomAmplifiers : System.Collections.IEnumerable {
        
        /// <summary>
        /// The index is a VARIANT, as in the other collections, and its accepted kinds and base are
        /// decided by the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        AllergySymptomAmplifier Item([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
        
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Collections.IEnumerator GetEnumerator();
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool RemoveAll();
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Remove([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        AllergySymptomAmplifier New();
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Add([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] AllergySymptomAmplifier pIAllergySymptomAmplifier);
    }

    /// <summary>
    /// Has only Empty, at DispId 3, and serves as the item type of the next collection.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("DF3AD2A3-66F4-49BD-A84E-56A76309AD35")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IAllergySymptomLocalization {
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Empty();
    }

    /// <summary>
    /// Another collection without Count: Item at 0, the enumerator at -4 and editing methods at 2
    /// to 5.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("FF0799C2-B696-4F5F-9C44-DD8FC6D25303")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Reflection.DefaultMemberAttribute("Item")]
    public interface IAllergySymptomLocalizations : System.Collections.IEnumerable {
        
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        AllergySymptomLocalization Item([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
        
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Collections.IEnumerator GetEnumerator();
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool RemoveAll();
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Remove([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        AllergySymptomLocalization New();
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Add([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] AllergySymptomLocalization pIAllergySymptomLocalization);
    }

    /// <summary>
    /// The same collection layout again, this time for AllergySymptom. Callers walk it with foreach
    /// through GetEnumerator.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("04EE5601-780D-454C-BA76-696F0412006E")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Reflection.DefaultMemberAttribute("Item")]
    public interface IAllergySymptoms : System.Collections.IEnumerable {
        
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        AllergySymptom Item([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
        
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Collections.IEnumerator GetEnumerator();
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool RemoveAll();
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Remove([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        AllergySymptom New();
        
        /// <summary>
        /// Takes the AllergySymptom as an interface pointer and reports the outcome as
        /// VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Add([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] AllergySymptom pIAllergySymptom);
    }

    /// <summary>
    /// Mixes scalar types: an int, a string, a DateTime and a get-only EnumValue, plus Empty at
    /// DispId 6.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("852F5A38-10FC-4DC4-BEC3-0F3D8A2C953A")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IArbeitsUnfall {
        /// <summary>
        /// A 32-bit int, so it holds values from -2,147,483,648 to 2,147,483,647. A number with
        /// leading zeros or more than ten digits cannot be kept exactly in this property.
        /// </summary>
        [DispId(1)]
        int Arbeitgebernummer { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(2)]
        string UnfallBetrieb { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// A DateTime marshalled as an OLE Automation DATE, which is a double that counts days and
        /// stores the time of day as the fraction; noon, for example, is a fraction of .5.
        /// DateTime.Kind does not survive the trip, so a value read back carries no UTC or local
        /// marker.
        /// </summary>
        [DispId(3)]
        System.DateTime Unfalltag { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(4)]
        CyriVik.EnumValue YesNo { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Empty();
    }

    /// <summary>
    /// Holds a get-only Medikation object and two writable strings, with Empty at DispId 7.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("91CE5394-9C59-4D4F-976A-B796D51CCDF2")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IArzneimittel {
        [DispId(1)]
        CyriVik.Medikation Medikation { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// A string, so leading zeros are kept that an int would drop. The managed layer applies no
        /// length or format check.
        /// </summary>
        [DispId(2)]
        string PZN { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(3)]
        string PZNNM { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }

        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Empty();
    }

    /// <summary>
    /// StartDate and EndDate are writable DateTime values at DispIds 3 and 1, and Profile is a
    /// get-only EnumValue. Nothing in the managed layer checks that StartDate comes before EndDate,
    /// because there is no managed code here.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("4DA4A639-1BDC-4316-ABB4-FA801E708EE5")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IAuthorization {
        /// <summary>
        /// Marshalled as an OLE Automation date, the same as StartDate, so the DateTime.Kind of a
        /// value read back is Unspecified.
        /// </summary>
        [DispId(1)]
        System.DateTime EndDate { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(2)]
        CyriVik.EnumValue Profile { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(3)]
        System.DateTime StartDate { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] set; }

        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Empty();
    }

    /// <summary>
    /// A collection of ObjectPermission items with the shared layout and no Count. It is walked
    /// through GetEnumerator.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("BEA03D17-392D-467C-8824-5BF4F44C5AFB")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Reflection.DefaultMemberAttribute("Item")]
    public interface IAuthorizationObjectPermissions : System.Collections.IEnumerable {
        
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ObjectPermission Item([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
        
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Collections.IEnumerator GetEnumerator();
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool RemoveAll();
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Remove([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ObjectPermission New();
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Add([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ObjectPermission pIObjectPermission);
    }

    /// <summary>
    /// Has only Empty, at DispId 6, and no properties.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("DC90FB87-943E-420F-9371-CC1B0C8F5214")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IBankAccount {
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Empty();
    }

    /// <summary>
    /// Barzahlung is a get-only EnumValue, IsEmpty a get-only bool, and Empty a method at DispId 3.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("B34E4E9A-A609-4D52-ABFC-0D68F181B308")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IBar {
        [DispId(1)]
        CyriVik.EnumValue Barzahlung { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// A read-only bool carried as VARIANT_BOOL. The query and the Empty method beside it have
        /// separate DispIds, 2 and 3.
        /// </summary>
        [DispId(2)]
        bool IsEmpty { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Empty();
    }
}
