/*
 * Declares COM coclass wrappers for the CyriVik native component. Every method and property
 * accessor is extern with InternalCall, so the runtime forwards each call to the COM object
 * created from the class's Guid. The collection classes share one shape: Item at DispId 0 as the
 * default member, GetEnumerator at DispId -4 adapted for foreach by a custom marshaler, and
 * Remove, RemoveAll, Add and, in most of them, New. The single-object classes expose nested
 * objects through get-only properties and scalar values through get/set pairs.
 * RegistrationManagerClass links several of these types into one registration sequence.
 */
namespace CyriVik {
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// A ComImport class has no managed body: constructing it with new asks COM to create the
    /// object whose CLSID is the Guid above. ClassInterfaceType.None means no class interface is
    /// generated, so callers reach the object through the interfaces it implements. DefaultMember
    /// names Item, which matches Item's DispId 0, so late-bound callers can index the collection
    /// directly.
    /// </summary>
    [ComImport]
    [DefaultMember("Item")]
    [Guid("ED9CF239-F348-40E3-B05A-B1DDC5081682")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class PrescriptionVerlinkungenClass : IPrescriptionVerlinkungen, PrescriptionVerlinkungen, System.Collections.IEnumerable {

        /// <summary>
        /// vtIndex is marshaled as a VARIANT, so the argument's runtime type travels with it.
        /// Item(0) sends a VT_I4 value and Item("x") sends a VT_BSTR, and the native collection
        /// decides how to interpret each kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0)]
        public virtual extern Verlinkung Item([In][MarshalAs(UnmanagedType.Struct)] object vtIndex);

        /// <summary>
        /// DispId -4 is the standard new-enum identifier. The custom marshaler wraps the
        /// IEnumVARIANT that the server returns in a managed IEnumerator, and together with the
        /// IEnumerable declaration on the class this lets foreach walk the items.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Bool results cross the boundary as COM Booleans under default interop marshaling. The
        /// bool carries the outcome the server reports, while a failing HRESULT surfaces as an
        /// exception instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern bool RemoveAll();

        /// <summary>
        /// Remove takes its index as a VARIANT in the same way as Item, so to address the same
        /// element, pass the same kind of value to both.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern bool Remove([In][MarshalAs(UnmanagedType.Struct)] object vtIndex);

        /// <summary>
        /// New hands back an object of the same interface type that Add accepts, created on the
        /// native side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(4)]
        public virtual extern Verlinkung New();

        /// <summary>
        /// The element crosses as a COM interface pointer, and the outcome comes back as a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern bool Add([MarshalAs(UnmanagedType.Interface)] Verlinkung pIVerlinkung);
    }

    /// <summary>
    /// This class has the same collection shape as PrescriptionVerlinkungenClass but declares no
    /// New member, so any element passed to Add has to be obtained from somewhere other than this
    /// class.
    /// </summary>
    [ComImport]
    [DefaultMember("Item")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("0DDAF32D-683D-4B64-AEA0-9CC79CE64431")]
    public class PrescriptionsClass : IPrescriptions, Prescriptions, System.Collections.IEnumerable {

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0)]
        public virtual extern Prescription Item([In][MarshalAs(UnmanagedType.Struct)] object vtIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern bool RemoveAll();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern bool Remove([In][MarshalAs(UnmanagedType.Struct)] object vtIndex);

        /// <summary>
        /// Add keeps DispId 5 even though DispId 4 is unused here. The numbers identify members to
        /// the server, so they must not be compacted or renumbered.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern bool Add([MarshalAs(UnmanagedType.Interface)] Prescription pIPrescription);
    }

    /// <summary>
    /// Five properties are numbered 1 to 5, with Empty at DispId 7. Only Occupation has a setter;
    /// Address, Organisation, PersonName and Telecoms are get-only, so changes to them go through
    /// the returned objects' own members.
    /// </summary>
    [ComImport]
    [Guid("37B76204-B16C-4776-BCFF-D502A87CAFFA")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ProfessionalContactClass : IProfessionalContact, ProfessionalContact {

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void Empty();

        [DispId(1)]
        public virtual extern CyriVik.Address Address { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// BStr marshaling converts between .NET strings and COM BSTRs in both directions, and the
        /// marshaler allocates and frees the BSTR, so callers deal only with ordinary strings.
        /// </summary>
        [DispId(2)]
        public virtual extern string Occupation { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(3)]
        public virtual extern CyriVik.Organisation Organisation { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(4)]
        public virtual extern CyriVik.PersonName PersonName { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Telecoms is typed as IPersonTelecoms, whereas RegistrationPerson.Telecoms uses
        /// RegistrationPersonTelecoms, so the two telecom collections are distinct types and cannot
        /// be swapped.
        /// </summary>
        [DispId(5)]
        public virtual extern CyriVik.IPersonTelecoms Telecoms { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// Empty sits at DispId 4, after the three properties at 1 to 3. DispIds are assigned per
    /// class, so the same method name carries different numbers across these classes, for example 4
    /// here and 7 on ProfessionalContactClass.
    /// </summary>
    [ComImport]
    [Guid("4F1CF3BC-A461-4A01-A637-C50385443EC9")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ProfessionalQualificationClass : IProfessionalQualification, ProfessionalQualification {

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void Empty();

        /// <summary>
        /// A bool property without MarshalAs uses the default COM Boolean marshaling for both get
        /// and set.
        /// </summary>
        [DispId(3)]
        public virtual extern bool IsPrimary { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// IDExtension and IDRoot are separate string properties, each set on its own; nothing in
        /// this class requires both to be filled.
        /// </summary>
        [DispId(1)]
        public virtual extern string IDExtension { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(2)]
        public virtual extern string IDRoot { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
    }

    /// <summary>
    /// This is the largest single-object class here, with ten properties at DispIds 1 to 10 and
    /// Empty at 17. ContractRecvChannel, LicenseKey, OrganisationName and RegistrationCode have
    /// setters. The nested objects are get-only and are filled in through their own members.
    /// </summary>
    [ComImport]
    [Guid("AF64AFCF-B08A-4D65-B97E-9BE195FD5B43")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ProfessionalRegistrationClass : IProfessionalRegistration, ProfessionalRegistration {

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        public virtual extern void Empty();

        /// <summary>
        /// AuthInfo has no setter, so Username and Password are assigned on the
        /// RegistrationAuthInfo object this returns.
        /// </summary>
        [DispId(1)]
        public virtual extern CyriVik.RegistrationAuthInfo AuthInfo { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(2)]
        public virtual extern CyriVik.dorrezoDocRecvChannel ContractRecvChannel { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(3)]
        public virtual extern CyriVik.EnumValue Language { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// LicenseKey is a string, as is the first parameter of
        /// RegistrationManagerClass.CheckTransactionStatus, which takes a license key alongside a
        /// transaction id.
        /// </summary>
        [DispId(4)]
        public virtual extern string LicenseKey { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(5)]
        public virtual extern CyriVik.InstanceIdentifiers OrgExtIdentifiers { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(6)]
        public virtual extern CyriVik.Organisation Organisation { [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(7)]
        public virtual extern string OrganisationName { [DispId(7)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(7)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// There is no setter to replace the list, so entries are managed through the returned
        /// ProfessionalRegistrationQualifications collection's New, Add and Remove.
        /// </summary>
        [DispId(8)]
        public virtual extern CyriVik.ProfessionalRegistrationQualifications Qualifications { [DispId(8)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(9)]
        public virtual extern string RegistrationCode { [DispId(9)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(9)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(10)]
        public virtual extern CyriVik.RegistrationPerson RegistrationPerson { [DispId(10)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// This is a collection of ProfessionalQualification items with the full shape, New included.
    /// Item and Remove take VARIANT indexes, as in the other collections.
    /// </summary>
    [ComImport]
    [Guid("D59F227C-9534-4FD7-831E-141B16362FC7")]
    [DefaultMember("Item")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ProfessionalRegistrationQualificationsClass : IProfessionalRegistrationQualifications, ProfessionalRegistrationQualifications, System.Collections.IEnumerable {

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0)]
        public virtual extern ProfessionalQualification Item([In][MarshalAs(UnmanagedType.Struct)] object vtIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern bool RemoveAll();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern bool Remove([In][MarshalAs(UnmanagedType.Struct)] object vtIndex);

        /// <summary>
        /// The ProfessionalQualification returned here is the type Add takes, and its IDRoot,
        /// IDExtension and IsPrimary are set through its own properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(4)]
        public virtual extern ProfessionalQualification New();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern bool Add([MarshalAs(UnmanagedType.Interface)] ProfessionalQualification pIProfessionalQualification);
    }

    /// <summary>
    /// Person and Type are both get-only. Type is an EnumValue object, so the value is changed
    /// through that object's members rather than by assignment.
    /// </summary>
    [ComImport]
    [Guid("26C18354-A74E-4E74-8D57-713F003B1389")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ProviderClass : IProvider, Provider {

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void Empty();

        [DispId(1)]
        public virtual extern CyriVik.Person Person { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(2)]
        public virtual extern CyriVik.EnumValue Type { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [ComImport]
    [Guid("20BDBEFB-1DD8-4D64-AA07-6D1C6A32E3A7")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class QueryManagerClass : IQueryManager, QueryManager {

        /// <summary>
        /// NewClause takes the clause text as a BSTR and returns a Clause object produced by the
        /// server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1)]
        public virtual extern Clause NewClause([In][MarshalAs(UnmanagedType.BStr)] string strClause);
    }

    [ComImport]
    [Guid("95F54754-00B8-4FE6-9207-9267401490E5")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class RawConnectorEventSubscriptionClass : IRawConnectorEventSubscription, RawConnectorEventSubscription {

        /// <summary>
        /// Empty is the only member this class declares.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void Empty();
    }

    /// <summary>
    /// Username and Password are plain BSTR string properties, and the marshaler only converts the
    /// string representation on the way across.
    /// </summary>
    [ComImport]
    [Guid("66F223F2-8338-4DDB-8A9C-F2272246DBAD")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class RegistrationAuthInfoClass : IRegistrationAuthInfo, RegistrationAuthInfo {

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void Empty();

        [DispId(1)]
        public virtual extern string Password { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(2)]
        public virtual extern string Username { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
    }

    /// <summary>
    /// The registration types chain together. NewProfessionalRegistration or
    /// NewNonProfessionalRegistration returns an object to pass to RegisterProfessional or
    /// RegisterNonProfessional. Each of these returns a RegistrationResponse carrying a
    /// TransactionId string. CheckTransactionStatus takes a license key and that id and returns a
    /// RegistrationTransactionResponse, which GetRegisteredUserId then consumes.
    /// </summary>
    [ComImport]
    [Guid("B5A6E507-A02A-40DB-A54E-7DF23AE3F5EB")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class RegistrationManagerClass : IRegistrationManager, RegistrationManager {

        /// <summary>
        /// eLoginType defaults to the zero value of dorrezoLoginType when omitted; the registration
        /// object should come from NewProfessionalRegistration so it is a native instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1)]
        public virtual extern RegistrationResponse RegisterProfessional([In][MarshalAs(UnmanagedType.Interface)] ProfessionalRegistration pReg, [In] dorrezoLoginType eLoginType = default(dorrezoLoginType));

        /// <summary>
        /// Returns a ProfessionalRegistration whose properties and nested objects are filled in
        /// before it is passed to RegisterProfessional.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2)]
        public virtual extern ProfessionalRegistration NewProfessionalRegistration();

        /// <summary>
        /// Unlike RegisterProfessional, eLoginType has no default here and must always be passed.
        /// strUser and strPwd default to empty strings, so a call with only the first two arguments
        /// still sends two BSTR values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(3)]
        public virtual extern RegistrationResponse RegisterNonProfessional([In][MarshalAs(UnmanagedType.Interface)] NonProfessionalRegistration npReg, [In] dorrezoLoginType eLoginType, [In][MarshalAs(UnmanagedType.BStr)] string strUser = "", [In][MarshalAs(UnmanagedType.BStr)] string strPwd = "");

        /// <summary>
        /// This is the counterpart of NewProfessionalRegistration, returning the
        /// NonProfessionalRegistration type that RegisterNonProfessional expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(4)]
        public virtual extern NonProfessionalRegistration NewNonProfessionalRegistration();

        /// <summary>
        /// LicenseKey has the same type as ProfessionalRegistration.LicenseKey and TransactionId
        /// the same type as RegistrationResponse.TransactionId, which is how a status check is tied
        /// to an earlier registration call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(5)]
        public virtual extern RegistrationTransactionResponse CheckTransactionStatus([In][MarshalAs(UnmanagedType.BStr)] string LicenseKey, [In][MarshalAs(UnmanagedType.BStr)] string TransactionId);

        /// <summary>
        /// The first argument is the RegistrationTransactionResponse returned by
        /// CheckTransactionStatus. strUser and strPwd are marked Optional with no default value, so
        /// C# callers may omit them and the compiler supplies the parameter type's default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(6)]
        public virtual extern string GetRegisteredUserId([In][MarshalAs(UnmanagedType.Interface)] RegistrationTransactionResponse regTxResponse, [In] dorrezoLoginType eLoginType, [In][MarshalAs(UnmanagedType.BStr)][Optional] string strUser, [In][MarshalAs(UnmanagedType.BStr)][Optional] string strPwd);
    }

    /// <summary>
    /// Seven properties sit at DispIds 1 to 7, with Empty at 14. DateOfBirth and Salutation are the
    /// only ones with setters; the rest return nested objects.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7A49D649-7856-4926-BF45-7EE1C23BF6C0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class RegistrationPersonClass : IRegistrationPerson, RegistrationPerson {

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern void Empty();

        [DispId(1)]
        public virtual extern CyriVik.Address Address { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// A DateTime without MarshalAs crosses COM as an OLE Automation DATE, a floating-point day
        /// count, so sub-millisecond ticks may not survive a round trip.
        /// </summary>
        [DispId(2)]
        public virtual extern System.DateTime DateOfBirth { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(3)]
        public virtual extern CyriVik.EnumValue Gender { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(4)]
        public virtual extern CyriVik.PersonName PersonName { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(5)]
        public virtual extern string Salutation { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Returns the RegistrationPersonTelecoms collection declared below, not the
        /// IPersonTelecoms used by ProfessionalContactClass.
        /// </summary>
        [DispId(6)]
        public virtual extern CyriVik.RegistrationPersonTelecoms Telecoms { [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// ExternalIdentifiers uses the same InstanceIdentifiers type as
        /// ProfessionalRegistration.OrgExtIdentifiers.
        /// </summary>
        [DispId(7)]
        public virtual extern CyriVik.InstanceIdentifiers ExternalIdentifiers { [DispId(7)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// This is a Telecom collection with the standard numbering: Item 0, enumerator -4, RemoveAll
    /// 2, Remove 3, New 4, Add 5.
    /// </summary>
    [ComImport]
    [DefaultMember("Item")]
    [Guid("2D3F1204-7686-4AFE-B96A-2AAD06364F07")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class RegistrationPersonTelecomsClass : IRegistrationPersonTelecoms, RegistrationPersonTelecoms, System.Collections.IEnumerable {

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0)]
        public virtual extern Telecom Item([In][MarshalAs(UnmanagedType.Struct)] object vtIndex);

        /// <summary>
        /// Here DispId comes before the return MarshalAs, unlike some classes above; attribute
        /// order has no effect on the runtime.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern bool RemoveAll();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern bool Remove([In][MarshalAs(UnmanagedType.Struct)] object vtIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(4)]
        public virtual extern Telecom New();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern bool Add([MarshalAs(UnmanagedType.Interface)] Telecom pITelecom);
    }

    /// <summary>
    /// Carries the result of a registration call: two get-only collections and a get-only
    /// TransactionId string.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("D7D55789-EBB3-4687-B82A-0D0C10B1B537")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class RegistrationResponseClass : IRegistrationResponse, RegistrationResponse {

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void Empty();

        [DispId(1)]
        public virtual extern CyriVik.RegistrationResponseConfirmationDocuments ConfirmationDocuments { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(2)]
        public virtual extern CyriVik.RegistrationResponseServices Services { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// TransactionId has no setter; the value is read from the response and is what
        /// CheckTransactionStatus takes as its second argument.
        /// </summary>
        [DispId(3)]
        public virtual extern string TransactionId { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }

    /// <summary>
    /// This collection holds the Document items returned through ConfirmationDocuments. It declares
    /// Add, New and Remove alongside Item, so the interop surface does not make it read-only.
    /// </summary>
    [ComImport]
    [DefaultMember("Item")]
    [Guid("7E16DAC8-04A0-4834-BEC9-1B27A0348561")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class RegistrationResponseConfirmationDocumentsClass : IRegistrationResponseConfirmationDocuments, RegistrationResponseConfirmationDocuments, System.Collections.IEnumerable {

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0)]
        public virtual extern Document Item([In][MarshalAs(UnmanagedType.Struct)] object vtIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern bool RemoveAll();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern bool Remove([In][MarshalAs(UnmanagedType.Struct)] object vtIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(4)]
        public virtual extern Document New();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern bool Add([MarshalAs(UnmanagedType.Interface)] Document pIDocument);
    }

    /// <summary>
    /// This collection holds the WebServiceInfo items reached through
    /// RegistrationResponse.Services, with the same VARIANT-indexed members as the other
    /// collections.
    /// </summary>
    [ComImport]
    [Guid("8A00EDC7-2E84-4BBA-A340-0886C19F7172")]
    [DefaultMember("Item")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class RegistrationResponseServicesClass : IRegistrationResponseServices, RegistrationResponseServices, System.Collections.IEnumerable {

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0)]
        public virtual extern WebServiceInfo Item([In][MarshalAs(UnmanagedType.Struct)] object vtIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern bool RemoveAll();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern bool Remove([In][MarshalAs(UnmanagedType.Struct)] object vtIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(4)]
        public virtual extern WebServiceInfo New();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern bool Add([MarshalAs(UnmanagedType.Interface)] WebServiceInfo pIWebServiceInfo);
    }

    /// <summary>
    /// An instance of this type is what CheckTransactionStatus returns and what GetRegisteredUserId
    /// takes as its first argument.
    /// </summary>
    [ComImport]
    [Guid("B816025D-67E3-4E35-8DFE-67102FBCFD2A")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class RegistrationTransactionResponseClass : IRegistrationTransactionResponse, RegistrationTransactionResponse {

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void Empty();

        /// <summary>
        /// IsRegistered is get-only and its value comes from the server's response.
        /// </summary>
        [DispId(1)]
        public virtual extern bool IsRegistered { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// This is a Beschreibung collection with the standard shape. ClassInterface is listed before
    /// DefaultMember here, and attribute order does not change behaviour.
    /// </summary>
    [ComImport]
    [Guid("0486971A-F4C2-4D68-8E45-046B917C4446")]
    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("Item")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class RezepturBeschreibungenClass : IRezepturBeschreibungen, RezepturBeschreibungen, System.Collections.IEnumerable {

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0)]
        public virtual extern Beschreibung Item([In][MarshalAs(UnmanagedType.Struct)] object vtIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern bool RemoveAll();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern bool Remove([In][MarshalAs(UnmanagedType.Struct)] object vtIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(4)]
        public virtual extern Beschreibung New();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern bool Add([MarshalAs(UnmanagedType.Interface)] Beschreibung pIBeschreibung);
    }

    /// <summary>
    /// Like RawConnectorEventSubscriptionClass, this class declares only Empty, here at DispId 6,
    /// which shows again that DispIds are assigned per class.
    /// </summary>
    [ComImport]
    [Guid("00630FD5-7D8A-413A-B4D2-C1308220A14D")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class RezepturClass : IRezeptur, Rezeptur {

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void Empty();
    }
}
