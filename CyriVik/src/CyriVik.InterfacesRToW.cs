/*
 * Declares managed views of a COM component's dual, dispatchable interfaces and of several
 * creatable classes, so .NET code can call the component's users, error, contact, vaccination,
 * identifier and insurance objects. No member has a managed body: each is marked InternalCall, so
 * every call crosses into the native object through the runtime callable wrapper, and a failing
 * HRESULT surfaces as an exception. Collection interfaces pair a default Item member taking a
 * VARIANT index with a GetEnumerator that is adapted for foreach, and some add New, Add, Remove
 * and RemoveAll for editing. Strings travel as BSTR and object references as COM interfaces.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik;

/// <summary>
/// Editable collection of Role objects. Because the interface is dual, the declared order of its
/// members fixes the vtable slots used for early-bound calls, so members must not be reordered,
/// removed or inserted in between.
/// </summary>
[ComImport]
[DefaultMember("Item")]
[Guid("77FBE270-57F4-44DD-9D60-61AA0598FA9D")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IRoles : IEnumerable {
    /// <summary>
    /// DispId 0 makes this the default value member, matching DefaultMember("Item"), so late-bound
    /// callers can index the collection directly. The index is marshaled as a VARIANT, so the
    /// native side decides which index kinds it accepts and what happens when one is out of range.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Role Item([In][MarshalAs(UnmanagedType.Struct)] object vtIndex);

    /// <summary>
    /// DispId -4 is the standard new-enumerator id. The custom marshaler wraps the IEnumVARIANT the
    /// component returns in a managed IEnumerator, which is what lets foreach work through the
    /// IEnumerable base.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    IEnumerator GetEnumerator();

    /// <summary>
    /// Returns the component's own success flag. The bool crosses as a VARIANT_BOOL, the default
    /// for COM interop.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    bool RemoveAll();
    /// <summary>
    /// Uses the same VARIANT index convention as Item, so an index that works for lookup is the
    /// form to pass here.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(3)]
    bool Remove([In][MarshalAs(UnmanagedType.Struct)] object vtIndex);
    /// <summary>
    /// Returns a new Role from the component. Whether it is already in the collection or must still
    /// be passed to Add is decided natively, so check that before relying on either.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Role New();
    /// <summary>
    /// Inserts a Role the caller holds, for example one obtained from New, and reports the
    /// component's success flag.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(5)]
    bool Add([MarshalAs(UnmanagedType.Interface)] Role pIRole);
}





/// <summary>
/// Read-only description of an error raised inside the component, plus Reset. Every property is a
/// getter backed by the native object, so values reflect its state at the moment of each read, not
/// a snapshot.
/// </summary>
[ComImport]
[Guid("0A2D32FD-4E0F-4DC8-8415-1A1303DE18EF")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface ISDKErrorObject {
    /// <summary>
    /// Each BSTR getter is converted to a managed string by the marshaler, which also frees the
    /// native string, so callers own only the managed copy.
    /// </summary>
    [DispId(1)]
    string Component { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    [DispId(2)]
    string ComponentVersion { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    [DispId(3)]
    string CustomErrorString { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    [DispId(4)]
    string Details { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    /// <summary>
    /// Flag exposed by the component for whether an error is recorded. Read it together with
    /// ErrorCode and Severity rather than assuming what a zero code means.
    /// </summary>
    [DispId(5)]
    bool Error { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
    /// <summary>
    /// Numeric code as a plain 32-bit integer. ErrorCodeDescription is its text form, supplied by
    /// the component.
    /// </summary>
    [DispId(6)]
    int ErrorCode { [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
    [DispId(7)]
    string ErrorCodeDescription { [DispId(7)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    [DispId(8)]
    string ErrorString { [DispId(8)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    [DispId(9)]
    string Originator { [DispId(9)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    /// <summary>
    /// Severity is returned as the component's enum type, so new native values arrive as numbers
    /// that have no named member.
    /// </summary>
    [DispId(10)]
    CyriVik.dorrezoErrorSeverity Severity { [DispId(10)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
    [DispId(11)]
    string System { [DispId(11)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    /// <summary>
    /// Second integer identifier, separate from ErrorCode. Its relation to ErrorCode is defined by
    /// the component.
    /// </summary>
    [DispId(12)]
    int UniqueCode { [DispId(12)] [MethodImpl(MethodImplOptions.InternalCall)] get; }



    /// Resets the error object

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(14)]
    void Reset();
}





/// <summary>
/// Each call except the batch signer takes a dorrezoHPCMode, which selects the HPC mode used for
/// both signing and verifying; mismatched modes between the two steps can make verification fail.
/// </summary>
[ComImport]
[Guid("4D485129-70C7-4E12-80FD-E549D84F100C")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface ISignatureManager {


    /// Signs a single prescription.

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1)]
    bool SignPrescription([In] dorrezoHPCMode eMode, [In][MarshalAs(UnmanagedType.Interface)] Prescription pPrescription);


    /// Verifies a signed prescription.

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    bool IsValidSignedPrescription([In] dorrezoHPCMode eMode, [In][MarshalAs(UnmanagedType.Interface)] Prescription pPrescription);


    /// Signs an arbitrary XML document

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(3)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string SignXmlDocument([In] dorrezoHPCMode eMode, [In][MarshalAs(UnmanagedType.BStr)] string xmlDocument, [In][MarshalAs(UnmanagedType.BStr)] string xmlStylesheet);


    /// Signs multiple prescriptions as a batch.

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    int SignPrescriptions([In][MarshalAs(UnmanagedType.Interface)] Prescriptions Prescriptions);


    /// Verifies a signed XML document.

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(5)]
    bool IsValidSignedXmlDocument([In] dorrezoHPCMode eMode, [In][MarshalAs(UnmanagedType.BStr)] string xmlDocument, [In][MarshalAs(UnmanagedType.BStr)] string xmlStylesheet);


    /// Signs the given EmergencyDataSet with the current bPatkey and the given signatureplate id. Upon validate, will set the IsSigned flag in the emergency data set if validation was successful.

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(6)]
    void SignEmergencyDataSet([In][MarshalAs(UnmanagedType.Interface)] EmergencyDataSet eds);


    /// Validate the given EmergencyDataSet and return true if validation was successful

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(7)]
    bool IsValidSignedEmergencyDataSet([In][MarshalAs(UnmanagedType.Interface)] EmergencyDataSet eds);
}




/// <summary>
/// Exposes only the Empty operation of a single entry, at DispId 5. Late-bound callers dispatch by
/// that id, so it has to match the component's type library.
/// </summary>
[ComImport]
[Guid("5C8B1D0E-2B76-4BBD-BF42-903A0F330200")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface ISingleEntry {


    /// Removes any entry

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(5)]
    void Empty();
}






/// <summary>
/// Single inpatient service item whose only declared operation is Empty, at DispId 4.
/// </summary>
[ComImport]
[Guid("5819B331-2AC0-46B3-9A11-F5809240251A")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IStationaereLeistung {


    /// Removes any entry

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    void Empty();
}


/// <summary>
/// Read-only collection of StationaereLeistung items. Unlike the editable collections in this file,
/// it declares only lookup and enumeration.
/// </summary>
[ComImport]
[DefaultMember("Item")]
[Guid("2BDE678C-832E-4FDE-96D7-48F8D0E50C16")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IStationaereLeistungen : IEnumerable {
    /// <summary>
    /// Default indexed lookup with a VARIANT index, reached through DispId 0 by late-bound callers.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    StationaereLeistung Item([In][MarshalAs(UnmanagedType.Struct)] object vtIndex);

    /// <summary>
    /// Enumeration through the standard new-enumerator id, adapted to IEnumerator by the custom
    /// marshaler.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    IEnumerator GetEnumerator();
}






/// <summary>
/// Supplementary contact person whose only declared operation is Empty, at DispId 9.
/// </summary>
[ComImport]
[Guid("663534C4-804C-4806-8970-CB29C19451D4")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface ISupplementContactPerson {


    /// Removes any entry

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(9)]
    void Empty();
}







/// <summary>
/// One telecom entry: a primary flag, a use code and a settable value string, plus Empty.
/// </summary>
[ComImport]
[Guid("9AADF43B-3789-4317-8C9B-E4AC4252DA1B")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface ITelecom {
    /// <summary>
    /// Primary has both getter and setter, so callers can mark or unmark an entry directly through
    /// this interface.
    /// </summary>
    [DispId(1)]
    bool Primary { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
    /// <summary>
    /// USE is get-only and returns an EnumValue interface; any change to the use code has to go
    /// through the returned object.
    /// </summary>
    [DispId(2)]
    CyriVik.EnumValue USE { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    /// <summary>
    /// Value is a BSTR in both directions. Assigning a managed string allocates a BSTR for the
    /// call, and reading returns a fresh managed copy.
    /// </summary>
    [DispId(3)]
    string Value { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }



    /// Removes any information

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(5)]
    void Empty();
}


/// <summary>
/// Read-only view of accident insurance data with Empty. IsEmpty and the three string properties
/// are all getters, so this interface cannot fill the data itself.
/// </summary>
[ComImport]
[Guid("18EA5713-EA6E-48AA-9979-A7CDEC83576C")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IUV {
    [DispId(1)]
    string Aktenzeichen { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    [DispId(2)]
    string Institutionskennzeichen { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    /// <summary>
    /// IsEmpty is the component's own answer about whether any data is present. Its relation to the
    /// strings is not defined here.
    /// </summary>
    [DispId(3)]
    bool IsEmpty { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
    [DispId(4)]
    string Kostentraegerbezeichnung { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }



    /// Removes any information

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(5)]
    void Empty();
}






/// <summary>
/// Read-only user record: personal data, nested address and name objects, and a telecom collection,
/// plus Empty.
/// </summary>
[ComImport]
[Guid("C518C01A-59D7-44D8-91CB-E3AEAB783819")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IUser {
    [DispId(1)]
    CyriVik.Address Address { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    /// <summary>
    /// The component's date arrives as a COM DATE converted to System.DateTime. An unset date
    /// therefore shows up as whatever date value the component stores.
    /// </summary>
    [DispId(2)]
    System.DateTime DateOfBirth { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
    /// <summary>
    /// Gender is an EnumValue interface rather than a .NET enum, so the code and its meaning come
    /// from that object.
    /// </summary>
    [DispId(3)]
    CyriVik.EnumValue Gender { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    [DispId(4)]
    string ID { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    [DispId(5)]
    string Occupation { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    /// <summary>
    /// Person returns a PersonName object, and Address returns a nested Address object. Both are
    /// live COM references, not copies.
    /// </summary>
    [DispId(6)]
    CyriVik.PersonName Person { [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    [DispId(7)]
    string PlaceOfBirth { [DispId(7)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    /// <summary>
    /// Returns the collection described by IUserTelecoms, so the entries can be indexed by VARIANT
    /// or enumerated with foreach.
    /// </summary>
    [DispId(8)]
    CyriVik.UserTelecoms Telecoms { [DispId(8)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }



    /// Removes any information

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(12)]
    void Empty();
}







/// <summary>
/// Entry point for finding users, creating patients and health records, and maintaining mappings
/// from external identifiers to users. Mapping creation, reverse lookup, deletion and listing all
/// take a user together with a root and id string pair, so the same pair has to be used
/// consistently across those calls.
/// </summary>
[ComImport]
[Guid("46642D35-9F5A-456D-B9A4-7145BF24C484")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IUserManager {


    /// Requests a complete list of all doctors accessible with the currently inserted SmartCard. Optionally filtered with the search criteria specified in the pdispCriteria object. Throws an DORREZO.Client.SmartCard.AuthenticationException if the SmartCard was blocked or removed, or any other SmartCard related Exception if the communication with the underlying SmartCard failed.

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Users FindAccessibleUsers([In][Optional][MarshalAs(UnmanagedType.Interface)] Criteria pdispCriteria);


    /// Requests a complete list of all doctors accessible with the currently inserted SmartCard, using the CommonBusinessClient user repository. Optionally filtered with the search criteria specified in the pdispCriteria object. Throws a CommonBusinesClient specific SmartCardException if the SmartCard was blocked or removed, or any other SmartCard related Exception if the communication with the underlying SmartCard failed.

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Users FindProfessionals([In][Optional][MarshalAs(UnmanagedType.Interface)] Criteria pdispCriteria);


    /// Creates a new Patient that can be passed in on HealthRecordRequests.

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(3)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Patient NewPatient();


    /// Used to create a new HealthRecord instead of using the obsolete HealthRecordRequest object.This method combines the the functionality from of the HealthRecordRequest class with that of the HealthRecord class. This means that a new HealthRecordRequest has become obsolete, this method directly returns a HealthRecord object instead.

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    [return: MarshalAs(UnmanagedType.Interface)]
    HealthRecordContract CreateHealthRecord([In][MarshalAs(UnmanagedType.BStr)] string strSponsorId, [In] dorrezoDocRecvChannel eChannel, [In] dorrezoResponseDocType eDocType, [In][MarshalAs(UnmanagedType.Interface)] Patient pdispPatient, [In][MarshalAs(UnmanagedType.Interface)] User pdispProfessional = null, [In][MarshalAs(UnmanagedType.Interface)] Authorization pdispAuthorization = null, [In] dorrezoCountry eCountry = dorrezoCountry.dorrezoCountry_Unknown);


    /// Creates a new User mapping for determining the user via SmartCard.

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(5)]
    void CreateExternalUserMapping([In][MarshalAs(UnmanagedType.Interface)] User pdispUser, [In][MarshalAs(UnmanagedType.BStr)] string strNewRoot, [In][MarshalAs(UnmanagedType.BStr)] string strNewId);


    /// Tries to find a specific User by an external identifier. Enables reverse lookup for User identifiers.

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(8)]
    [return: MarshalAs(UnmanagedType.Interface)]
    User FindUserByUserIdentifier([In][MarshalAs(UnmanagedType.BStr)] string UserRoot, [In][MarshalAs(UnmanagedType.BStr)] string UserId);


    /// Deletes an external User mapping.

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(9)]
    void DeleteExternalUserMapping([In][MarshalAs(UnmanagedType.Interface)] User pdispUser, [In][MarshalAs(UnmanagedType.BStr)] string strNewRoot, [In][MarshalAs(UnmanagedType.BStr)] string strNewId);


    /// Returns a list of all InstanceIdentifiers for the given user.

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(10)]
    [return: MarshalAs(UnmanagedType.Interface)]
    InstanceIdentifiers GetExternalUserMappings([In][MarshalAs(UnmanagedType.Interface)] User pdispUser);

    /// <summary>
    /// CurrentUser is a read-only User reference. It is declared after the methods but uses DispId
    /// 6, so late-bound callers reach it by that id whatever its declared position.
    /// </summary>
    [DispId(6)]
    CyriVik.User CurrentUser { [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
}


/// <summary>
/// Read-only collection of Telecom entries that IUser.Telecoms returns, with indexed lookup and
/// enumeration only.
/// </summary>
[ComImport]
[DefaultMember("Item")]
[Guid("CAF6A7B0-A3F5-40DD-BC3C-D93E05B6EE7E")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IUserTelecoms : IEnumerable {
    /// <summary>
    /// Default member at DispId 0. The index crosses as a VARIANT and yields a Telecom interface.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Telecom Item([In][MarshalAs(UnmanagedType.Struct)] object vtIndex);

    /// <summary>
    /// Enumerates Telecom entries through the standard new-enumerator id and the enumerator custom
    /// marshaler.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    IEnumerator GetEnumerator();
}






/// <summary>
/// Read-only collection of User objects, the type returned by FindAccessibleUsers and
/// FindProfessionals.
/// </summary>
[ComImport]
[Guid("BD458A8A-6AE0-40D8-82D2-F46CE16CFCF3")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
[DefaultMember("Item")]
public interface IUsers : IEnumerable {
    /// <summary>
    /// Indexed lookup of a User by VARIANT, reached as the default member by late-bound callers.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    User Item([In][MarshalAs(UnmanagedType.Struct)] object vtIndex);

    /// <summary>
    /// foreach over the search results goes through this member, with the marshaler turning
    /// IEnumVARIANT into IEnumerator.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    IEnumerator GetEnumerator();
}




/// <summary>
/// Vaccination entry built on the IEntry interface. Its own members sit at DispIds 4 through 12,
/// with Empty at 7 placed between the property ids.
/// </summary>
[ComImport]
[Guid("3F2B26FA-2223-432D-8C6E-8AD1F73463B6")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IVaccinationEntry : IEntry {


    /// Removes any entry

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(7)]
    void Empty();

    /// <summary>
    /// AdverseReaction and Note are the only settable strings on this entry. The other members
    /// return nested objects that are changed through those objects.
    /// </summary>
    [DispId(4)]
    string AdverseReaction { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
    /// <summary>
    /// Confidentiality is an EnumValue object, so the confidentiality code is read or changed
    /// through that interface rather than assigned here.
    /// </summary>
    [DispId(5)]
    CyriVik.EnumValue Confidentiality { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    /// <summary>
    /// Date returns a PartialDate object, so incomplete dates are represented by that object's own
    /// fields rather than by a DateTime.
    /// </summary>
    [DispId(6)]
    CyriVik.PartialDate Date { [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    [DispId(8)]
    string Note { [DispId(8)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(8)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
    /// <summary>
    /// PerformedBy returns a ProfessionalContact reference that is live on the native side.
    /// </summary>
    [DispId(9)]
    CyriVik.ProfessionalContact PerformedBy { [DispId(9)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    /// <summary>
    /// Product returns the ManufactoredProduct object for the administered product, named here
    /// exactly as the component declares it.
    /// </summary>
    [DispId(10)]
    CyriVik.ManufactoredProduct Product { [DispId(10)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    [DispId(11)]
    CyriVik.EnumValue Source { [DispId(11)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    /// <summary>
    /// Types returns the editable VaccinationTypes collection, so vaccination types are added and
    /// removed through that collection's New, Add, Remove and RemoveAll.
    /// </summary>
    [DispId(12)]
    CyriVik.VaccinationTypes Types { [DispId(12)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
}






/// <summary>
/// Single vaccination type: a read-only code object, a settable description and Empty.
/// </summary>
[ComImport]
[Guid("9403BAB8-F7F4-41D3-B140-358B3109B3AD")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IVaccinationType {
    [DispId(1)]
    CyriVik.EnumValue Code { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    /// <summary>
    /// Description is the only directly settable member here. The code is changed through the
    /// EnumValue that Code returns.
    /// </summary>
    [DispId(2)]
    string Description { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }



    /// Removes any entry

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(6)]
    void Empty();
}


/// <summary>
/// Editable collection of VaccinationType objects, with the same lookup, enumeration, New, Add,
/// Remove and RemoveAll layout as the Role collection.
/// </summary>
[ComImport]
[DefaultMember("Item")]
[Guid("568607D3-FDEE-4E3D-9A1D-97DD6FAB817B")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IVaccinationTypes : IEnumerable {
    /// <summary>
    /// Default indexed lookup at DispId 0 with a VARIANT index.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    VaccinationType Item([In][MarshalAs(UnmanagedType.Struct)] object vtIndex);

    /// <summary>
    /// Enumeration through the standard new-enumerator id, adapted by the custom marshaler.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    IEnumerator GetEnumerator();

    /// <summary>
    /// Clears the collection natively and returns the component's success flag.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    bool RemoveAll();
    /// <summary>
    /// Removes by the same VARIANT index convention that Item uses.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(3)]
    bool Remove([In][MarshalAs(UnmanagedType.Struct)] object vtIndex);
    /// <summary>
    /// Obtains a new VaccinationType from the component. Whether it also joins the collection is
    /// defined natively.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    [return: MarshalAs(UnmanagedType.Interface)]
    VaccinationType New();
    /// <summary>
    /// Adds a VaccinationType the caller holds and reports success as a VARIANT_BOOL-marshaled
    /// bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(5)]
    bool Add([MarshalAs(UnmanagedType.Interface)] VaccinationType pIVaccinationType);
}






/// <summary>
/// Link entry whose only declared operation is Empty, at DispId 3.
/// </summary>
[ComImport]
[Guid("D83986D2-E28D-495B-9D9B-4084A2A6E9A8")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IVerlinkung {


    /// Removes any entry

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(3)]
    void Empty();
}




/// <summary>
/// Read-only description of a web service: a description, an identifier split into root and
/// extension, a version string and a WSDL location, plus Empty.
/// </summary>
[ComImport]
[Guid("BA02FA51-89BE-4DB2-B6C9-63FCCDBBF59D")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IWebServiceInfo {
    [DispId(1)]
    string Description { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    /// <summary>
    /// IDExtension and IDRoot together form the service identifier, the same root and extension
    /// split that InstanceIdentifierClass uses.
    /// </summary>
    [DispId(2)]
    string IDExtension { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    [DispId(3)]
    string IDRoot { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    [DispId(4)]
    string Version { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    /// <summary>
    /// WSDLLocation is passed through as text. Nothing in this code parses or checks it.
    /// </summary>
    [DispId(5)]
    string WSDLLocation { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }



    /// Removes any information

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(8)]
    void Empty();
}




/// <summary>
/// Weight and height entry built on IEntry, declaring only Empty at DispId 7.
/// </summary>
[ComImport]
[Guid("6D277935-16B6-4C76-9A31-5AF1A058ADE7")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IWeightHeight : IEntry {


    /// Removes any entry

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(7)]
    void Empty();
}








/// <summary>
/// Creatable class for Inhaltsstoff. For a ComImport class, new uses its Guid as the CLSID to
/// activate the native object, which fails with a COM exception if the component is not registered.
/// ClassInterfaceType.None means no automatic class interface is generated, so callers work through
/// the implemented interfaces.
/// </summary>
[ComImport]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
[Guid("345BC2EE-8236-495F-97E9-4E9445C25AC4")]
[ClassInterface(ClassInterfaceType.None)]
public class InhaltsstoffClass : IInhaltsstoff, Inhaltsstoff {
    /// <summary>
    /// The extern virtual declaration has no managed body. The runtime forwards the call to the
    /// native object, and DispId 6 must agree with the interface's dispatch id for late-bound
    /// calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(6)]
    public virtual extern void Empty();
}




/// <summary>
/// Creatable identifier object that pairs an IDRoot with an IDExtension, both readable and
/// writable, plus Empty.
/// </summary>
[ComImport]
[ClassInterface(ClassInterfaceType.None)]
[Guid("60AB3D03-FEFF-449A-8C75-8FDD78DDFC62")]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
public class InstanceIdentifierClass : IInstanceIdentifier, InstanceIdentifier {
    /// <summary>
    /// Empty at DispId 4 clears the identifier natively. How the two strings read afterwards is
    /// defined by the component.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    public virtual extern void Empty();

    /// <summary>
    /// IDExtension is settable. Each assignment crosses to the native object as a newly allocated
    /// BSTR.
    /// </summary>
    [DispId(1)]
    public virtual extern string IDExtension { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
    /// <summary>
    /// IDRoot at DispId 2 is the namespace part of the pair, and callers set it alongside
    /// IDExtension.
    /// </summary>
    [DispId(2)]
    public virtual extern string IDRoot { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
}


/// <summary>
/// Creatable collection of InstanceIdentifier objects, the type GetExternalUserMappings returns.
/// Unlike the interfaces above, it also exposes Count at DispId 1.
/// </summary>
[ComImport]
[ClassInterface(ClassInterfaceType.None)]
[Guid("6AE4ACBD-C52A-4681-8779-DDADDA95A538")]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
[DefaultMember("Item")]
public class InstanceIdentifiersClass : IInstanceIdentifiers, InstanceIdentifiers, IEnumerable {
    /// <summary>
    /// Default member used for indexing. The VARIANT index is interpreted by the component, and the
    /// result is an InstanceIdentifier interface.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern InstanceIdentifier Item([In][MarshalAs(UnmanagedType.Struct)] object vtIndex);
    /// <summary>
    /// The enumerator marshaler lets foreach walk the native collection directly from this class.
    /// </summary>
    [DispId(-4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public virtual extern IEnumerator GetEnumerator();
    /// <summary>
    /// Clears all identifiers and returns the component's flag. Count afterwards reflects whatever
    /// the native side now holds.
    /// </summary>
    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern bool RemoveAll();
    /// <summary>
    /// Removes one identifier by VARIANT index, the same convention as Item.
    /// </summary>
    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern bool Remove([In][MarshalAs(UnmanagedType.Struct)] object vtIndex);
    /// <summary>
    /// Creates an InstanceIdentifier through the collection, so its root and extension can then be
    /// set before or after Add.
    /// </summary>
    [DispId(4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern InstanceIdentifier New();
    /// <summary>
    /// Adds an identifier and returns the component's success flag, which callers should check
    /// rather than assuming the insert happened.
    /// </summary>
    [DispId(5)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern bool Add([MarshalAs(UnmanagedType.Interface)] InstanceIdentifier pIInstanceIdentifier);

    /// <summary>
    /// Count is read live from the native collection on each access, so it changes after Add,
    /// Remove or RemoveAll without any managed caching.
    /// </summary>
    [DispId(1)]
    public virtual extern int Count { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
}


/// <summary>
/// Creatable insurance entry that carries change history and entry and version ids, plus Empty at
/// DispId 7.
/// </summary>
[ComImport]
[ClassInterface(ClassInterfaceType.None)]
[Guid("7CE00E45-CBC9-4064-950C-A9183DEA26D8")]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
public class InsuranceClass : IInsurance, Insurance {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(7)]
    public virtual extern void Empty();

    /// <summary>
    /// ChangeHistory is get-only and returns the component's history object for this entry.
    /// </summary>
    [DispId(1)]
    public virtual extern CyriVik.ChangeHistory ChangeHistory { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    /// <summary>
    /// EntryId and VersionId are settable BSTR strings. Together they identify this entry and its
    /// version in the component's terms.
    /// </summary>
    [DispId(2)]
    public virtual extern string EntryId { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
    [DispId(3)]
    public virtual extern string VersionId { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
}
