/*
 * Declares COM interop interfaces through which .NET code works with an unmanaged object model of
 * patients, persons, names, organisations, insurance data, medications, observations,
 * registrations and log entries, plus typed collections of them. No member has a body: each is
 * InternalCall, and the runtime's COM interop layer forwards it to the bound COM object, using the
 * Guid for QueryInterface and the DispId for IDispatch calls. Nested objects are exposed through
 * get-only properties, so a caller changes them by reading the property and editing the returned
 * object. Every interface except IMedicalExchangeManager and the collections declares a
 * parameterless Empty. IMedicalExchangeManager operates on Entry objects chosen by a
 * dorrezoEntryType.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	/// <summary>
	/// Collection of InstanceIdentifier objects, and the only collection here with a Count. The
	/// Guid is the IID the runtime hands to QueryInterface when a COM object is cast to this type,
	/// so it must equal the server's. TypeLibType 4160 is FDispatchable (4096) plus FDual (64) from
	/// TypeLibTypeFlags. With no InterfaceType attribute the interface is treated as dual, so
	/// member order sets the vtable slots used by early-bound calls.
	/// </summary>
	[Guid("733DB06F-C88F-478E-8C8A-A5D782174502")]
	[DefaultMember("Item")]
	[ComImport]
	[TypeLibType(4160)]
	public interface IInstanceIdentifiers : IEnumerable
	{
		/// <summary>
		/// Get-only, so the count cannot be assigned from .NET; it is read from the COM object on
		/// every access.
		/// </summary>
		[DispId(1)]
		int Count { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

		/// <summary>
		/// Dispatch id 0 makes Item the default member for IDispatch callers, matching
		/// DefaultMember("Item"). Because Item is a method, C# gets no indexer and must call Item
		/// explicitly. The index goes over as a VARIANT whose type follows the boxed value, for
		/// example an int becomes VT_I4; the COM object decides what it accepts.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(0)]
		InstanceIdentifier Item([In] [MarshalAs(UnmanagedType.Struct)] object vtIndex);

		/// <summary>
		/// Dispatch id -4 is DISPID_NEWENUM. The object returns an IEnumVARIANT, and
		/// EnumeratorToEnumVariantMarshaler wraps it as an IEnumerator so foreach works. Each
		/// element arrives as object and needs a cast to InstanceIdentifier.
		/// </summary>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		IEnumerator GetEnumerator();

		/// <summary>
		/// bool crosses as VARIANT_BOOL. Without PreserveSig, a failing HRESULT is thrown as an
		/// exception instead of being returned, so false is only what the object itself reports.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		bool RemoveAll();

		/// <summary>
		/// The index is marshalled the same way as for Item, as a VARIANT built from the boxed
		/// argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		bool Remove([In] [MarshalAs(UnmanagedType.Struct)] object vtIndex);

		/// <summary>
		/// The InstanceIdentifier comes back as an interface pointer, and the runtime wraps it in a
		/// runtime callable wrapper.
		/// </summary>
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		InstanceIdentifier New();

		/// <summary>
		/// The argument goes over as an interface pointer. Errors throw, as described for
		/// RemoveAll.
		/// </summary>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool Add([MarshalAs(UnmanagedType.Interface)] InstanceIdentifier pIInstanceIdentifier);
	}

	/// <summary>
	/// Extends IEntry with Empty alone. Dispatch id 7 for Empty recurs on IMedication, IObservation
	/// and IObservationView, the other IEntry-derived interfaces.
	/// </summary>
	[Guid("3F6D119A-242E-4C67-BAA2-69CAC47F97CC")]
	[ComImport]
	[TypeLibType(4160)]
	public interface IInsurance : IEntry
	{
		/// <summary>
		/// No arguments and no result. A failing HRESULT from the object surfaces as an exception.
		/// </summary>
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Empty();
	}

	/// <summary>
	/// Same shape as the InstanceIdentifier collection, but over Telecom and with no Count, so
	/// dispatch id 1 goes unused. The size has to be found by enumerating.
	/// </summary>
	[Guid("CEC2C929-8CF2-4C88-8678-7AD0B6C12418")]
	[DefaultMember("Item")]
	[ComImport]
	[TypeLibType(4160)]
	public interface IInsuranceTelecoms : IEnumerable
	{
		/// <summary>
		/// Default member at dispatch id 0. C# callers invoke Item directly with a boxed index.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(0)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		Telecom Item([In] [MarshalAs(UnmanagedType.Struct)] object vtIndex);

		/// <summary>
		/// Yields Telecom objects typed as object through the wrapped IEnumVARIANT.
		/// </summary>
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		bool RemoveAll();

		/// <summary>
		/// The VARIANT index follows the same rules as for Item.
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool Remove([In] [MarshalAs(UnmanagedType.Struct)] object vtIndex);

		/// <summary>
		/// Returns a Telecom of the type Add accepts.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		Telecom New();

		/// <summary>
		/// The Telecom crosses as an interface pointer, and the bool return is the object's own
		/// flag.
		/// </summary>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool Add([MarshalAs(UnmanagedType.Interface)] Telecom pITelecom);
	}

	/// <summary>
	/// Three read-only values describing the insured person's status. Nothing here can be assigned
	/// directly; only the EnumValue objects behind two of the properties can be edited.
	/// </summary>
	[Guid("0808540D-D5B4-4100-905D-D6329EAC66B9")]
	[ComImport]
	[TypeLibType(4160)]
	public interface IInsurantStatus
	{
		/// <summary>
		/// Typed as a raw VARIANT, so the runtime picks the managed type from what the server
		/// sends. A DATE arrives as DateTime, VT_EMPTY as null and VT_NULL as DBNull, so check the
		/// type before casting.
		/// </summary>
		[DispId(1)]
		object BisDatumderGueltigkeit { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; }
		/// <summary>
		/// Get-only, so to change the value, edit the returned EnumValue.
		/// </summary>
		[DispId(2)]
		CyriVik.EnumValue Gebuehrenpflichtig { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(3)]
		CyriVik.EnumValue Versichertenstatus { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		/// <summary>
		/// Dispatch ids need not be contiguous (4 is skipped here). Each must match the server's
		/// type library, or late-bound calls reach the wrong member.
		/// </summary>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Empty();
	}

	/// <summary>
	/// Declares only Empty, at dispatch id 21.
	/// </summary>
	[Guid("7A319F37-8041-4C37-BE3A-AF01F93D643F")]
	[ComImport]
	[TypeLibType(4160)]
	public interface IKVKData
	{
		[DispId(21)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Empty();
	}

	/// <summary>
	/// Declares only Empty, at dispatch id 4.
	/// </summary>
	[Guid("E1D5682E-CA2E-4097-8131-AE4DE5E9E905")]
	[ComImport]
	[TypeLibType(4160)]
	public interface IKostenPosition
	{
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Empty();
	}

	/// <summary>
	/// Read-only collection of LogEntry objects. It has no RemoveAll, Remove, New or Add, so
	/// entries cannot be changed in number through this interface.
	/// </summary>
	[Guid("20D404B8-5F1E-4669-BB77-548703953F1A")]
	[DefaultMember("Item")]
	[ComImport]
	[TypeLibType(4160)]
	public interface ILogEntries : IEnumerable
	{
		/// <summary>
		/// A boxed index goes over as a VARIANT, and a LogEntry comes back as an interface pointer.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(0)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		LogEntry Item([In] [MarshalAs(UnmanagedType.Struct)] object vtIndex);

		/// <summary>
		/// Allows foreach over LogEntry items, each typed as object.
		/// </summary>
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall)]
		IEnumerator GetEnumerator();
	}

	/// <summary>
	/// Declares only Empty, at dispatch id 7.
	/// </summary>
	[Guid("A94A3409-6D55-4BC1-A162-A66CBC81EFCC")]
	[ComImport]
	[TypeLibType(4160)]
	public interface ILogEntry
	{
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Empty();
	}

	/// <summary>
	/// Product record with four settable strings and one nested Code object reached get-only. Where
	/// a member shares its type's name, as with Code, the namespace-qualified type name keeps the
	/// reference unambiguous.
	/// </summary>
	[Guid("463E2134-401C-45D4-8E4E-F9AD5A35AB5E")]
	[ComImport]
	[TypeLibType(4160)]
	public interface IManufactoredProduct
	{
		[DispId(1)]
		CyriVik.Code Code { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// Strings cross as BSTRs in both directions. Assigning null sends a null BSTR, which COM
		/// by convention treats like an empty string.
		/// </summary>
		[DispId(2)]
		string CodeValue { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(3)]
		string LotNumber { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(4)]
		string ManufactoredOrganization { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(5)]
		string Name { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }

		/// <summary>
		/// Empty sits at dispatch id 20, after the five properties at 1 to 5.
		/// </summary>
		[DispId(20)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Empty();
	}

	/// <summary>
	/// Entry operations keyed by dorrezoEntryType: create, query, store, send, fetch by id and
	/// remove. It declares no Empty and no properties.
	/// </summary>
	[Guid("2F4F8779-8A13-47BE-ABC4-A7FD6D80D8F6")]
	[ComImport]
	[TypeLibType(4160)]
	public interface IMedicalExchangeManager
	{
		/// <summary>
		/// The enum crosses as its underlying integer, so a value cast from an arbitrary int
		/// reaches the COM object unchecked.
		/// </summary>
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		Entry NewEntry([In] dorrezoEntryType eEntryType);

		/// <summary>
		/// pdispCriteria is [Optional] with no default. When a C# caller omits it,
		/// default(Criteria) is passed, which is null and arrives as a null interface pointer.
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Entries Find([In] dorrezoEntryType eEntryType, [In] [Optional] [MarshalAs(UnmanagedType.Interface)] Criteria pdispCriteria);

		/// <summary>
		/// Returns an Entry next to the one passed in. Since the runtime keeps one wrapper per COM
		/// identity, ReferenceEquals shows whether the server handed back the same object.
		/// </summary>
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Entry Save([In] [MarshalAs(UnmanagedType.Interface)] Entry pdispEntry);

		/// <summary>
		/// The target user id is required. strTargetUserRoot is optional, and when omitted from C#
		/// it is passed as null, which arrives as a null BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(5)]
		Entry Send([In] [MarshalAs(UnmanagedType.Interface)] Entry pdispEntry, [In] [MarshalAs(UnmanagedType.BStr)] string strTargetUserId, [In] [MarshalAs(UnmanagedType.BStr)] [Optional] string strTargetUserRoot);

		/// <summary>
		/// Both the id string and the entry type are needed to address a stored entry.
		/// </summary>
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Entry Load([In] [MarshalAs(UnmanagedType.BStr)] string strEntryId, [In] dorrezoEntryType eEntryType);

		/// <summary>
		/// Returns nothing, so success shows only as the absence of an exception built from the
		/// object's HRESULT.
		/// </summary>
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Delete([In] [MarshalAs(UnmanagedType.BStr)] string strEntryId, [In] dorrezoEntryType eEntryType);
	}

	/// <summary>
	/// Medication entry. Empty is declared first at dispatch id 7, ahead of ids 4 to 19. On this
	/// dual interface, declaration order sets the vtable slots, so reordering members would change
	/// early-bound calls even though the dispatch ids stay the same.
	/// </summary>
	[Guid("2A4114BE-E1B3-427A-8E0C-10A5FE971649")]
	[ComImport]
	[TypeLibType(4160)]
	public interface IMedication : IEntry
	{
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Empty();

		[DispId(4)]
		string Amount { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(5)]
		string Code { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(6)]
		string Directions { [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		/// <summary>
		/// Settable bool, marshalled as VARIANT_BOOL.
		/// </summary>
		[DispId(8)]
		bool Emergency { [DispId(8)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(8)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
		/// <summary>
		/// Get-only PartialDate. To change the end date, set Day, Month and Year on the returned
		/// object.
		/// </summary>
		[DispId(9)]
		CyriVik.PartialDate IntakeEndDate { [DispId(9)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(10)]
		bool LongTerm { [DispId(10)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(10)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
		[DispId(11)]
		string ManufacturedOrganisation { [DispId(11)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(11)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(12)]
		string MedicationName { [DispId(12)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(12)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(13)]
		string Note { [DispId(13)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(13)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		/// <summary>
		/// A property named like its type. The qualified CyriVik.PartialDate keeps the type
		/// reference unambiguous.
		/// </summary>
		[DispId(14)]
		CyriVik.PartialDate PartialDate { [DispId(14)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// The contact object is reached get-only and edited through its own members.
		/// </summary>
		[DispId(15)]
		CyriVik.ProfessionalContact PrescribedBy { [DispId(15)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(16)]
		string Reason { [DispId(16)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(16)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(17)]
		bool SelfMedication { [DispId(17)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(17)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
		/// <summary>
		/// Source and State are both get-only EnumValue objects, edited in place rather than
		/// replaced.
		/// </summary>
		[DispId(18)]
		CyriVik.EnumValue Source { [DispId(18)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(19)]
		CyriVik.EnumValue State { [DispId(19)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
	}

	/// <summary>
	/// Medication with settable ID and Name and a nested collection of Menge quantities.
	/// </summary>
	[Guid("A91CACAA-FB8C-4159-88BE-E05CE269FA12")]
	[ComImport]
	[TypeLibType(4160)]
	public interface IMedikation
	{
		[DispId(1)]
		string ID { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		/// <summary>
		/// Get-only collection, so quantities change through its RemoveAll, Remove, New and Add.
		/// </summary>
		[DispId(2)]
		CyriVik.MedikationMengen Mengen { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(3)]
		string Name { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		void Empty();
	}

	/// <summary>
	/// Collection of Menge objects in the usual layout: Item at 0, the enumerator at -4 and the
	/// mutators at ids 2 to 5.
	/// </summary>
	[Guid("F8A8584C-745A-428F-A486-C14FBFD5A42F")]
	[DefaultMember("Item")]
	[ComImport]
	[TypeLibType(4160)]
	public interface IMedikationMengen : IEnumerable
	{
		/// <summary>
		/// A boxed index goes over as a VARIANT, and a Menge comes back.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Menge Item([In] [MarshalAs(UnmanagedType.Struct)] object vtIndex);

		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		bool RemoveAll();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		bool Remove([In] [MarshalAs(UnmanagedType.Struct)] object vtIndex);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Menge New();

		/// <summary>
		/// The Menge crosses as an interface pointer, and the bool return is the object's own flag.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		bool Add([MarshalAs(UnmanagedType.Interface)] Menge pIMenge);
	}

	/// <summary>
	/// A quantity: a settable double plus a unit held in a get-only EnumValue.
	/// </summary>
	[Guid("21F67B44-7A16-4DBA-90E6-62A5E3A50569")]
	[ComImport]
	[TypeLibType(4160)]
	public interface IMenge
	{
		[DispId(1)]
		CyriVik.EnumValue Einheit { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// A double crosses unchanged in both directions, with no rounding on this side.
		/// </summary>
		[DispId(2)]
		double Value { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] set; }

		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Empty();
	}

	/// <summary>
	/// Registration record. ContractRecvChannel is its only settable enum-typed member; other coded
	/// values are EnumValue objects reached get-only.
	/// </summary>
	[Guid("91F1510E-230D-45DE-9AA7-18CACC4FA364")]
	[ComImport]
	[TypeLibType(4160)]
	public interface INonProfessionalRegistration
	{
		/// <summary>
		/// The enum crosses as its integer value, so any cast value reaches the object.
		/// </summary>
		[DispId(1)]
		CyriVik.dorrezoDocRecvChannel ContractRecvChannel { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
		[DispId(2)]
		string InsuranceNumber { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(3)]
		CyriVik.EnumValue InsuranceState { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(4)]
		string InsurantNumber { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(5)]
		CyriVik.EnumValue Language { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// LegalGuardian and RegistrationPerson (id 11) are both RegistrationPerson objects, edited
		/// in place.
		/// </summary>
		[DispId(6)]
		CyriVik.RegistrationPerson LegalGuardian { [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(7)]
		string LicenseKey { [DispId(7)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(7)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		/// <summary>
		/// Maintainers are edited through the returned collection's own methods.
		/// </summary>
		[DispId(8)]
		CyriVik.NonProfessionalRegistrationMaintainers Maintainers { [DispId(8)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// A single InstanceIdentifier, not the InstanceIdentifiers collection.
		/// </summary>
		[DispId(9)]
		CyriVik.InstanceIdentifier ProvisionerId { [DispId(9)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(10)]
		string RegistrationCode { [DispId(10)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(10)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(11)]
		CyriVik.RegistrationPerson RegistrationPerson { [DispId(11)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		/// <summary>
		/// Empty at dispatch id 16; ids 12 to 15 are not used here.
		/// </summary>
		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Empty();
	}

	/// <summary>
	/// One maintainer: a settable UserIdentifier string and two get-only EnumValue objects.
	/// </summary>
	[Guid("27840B9C-10AB-46F6-AD34-18068011BBAC")]
	[ComImport]
	[TypeLibType(4160)]
	public interface INonProfessionalRegistrationMaintainer
	{
		[DispId(1)]
		CyriVik.EnumValue Profile { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(2)]
		string UserIdentifier { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(3)]
		CyriVik.EnumValue UserIdentifierType { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		void Empty();
	}

	/// <summary>
	/// Collection of NonProfessionalRegistrationMaintainer objects, with mutators at ids 2 to 5.
	/// </summary>
	[Guid("551CBFC1-442B-4929-9BD4-073C078538C9")]
	[DefaultMember("Item")]
	[ComImport]
	[TypeLibType(4160)]
	public interface INonProfessionalRegistrationMaintainers : IEnumerable
	{
		/// <summary>
		/// A boxed index goes over as a VARIANT, and the matching maintainer comes back.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		NonProfessionalRegistrationMaintainer Item([In] [MarshalAs(UnmanagedType.Struct)] object vtIndex);

		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		bool RemoveAll();

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool Remove([In] [MarshalAs(UnmanagedType.Struct)] object vtIndex);

		/// <summary>
		/// The returned maintainer has the type Add takes.
		/// </summary>
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		NonProfessionalRegistrationMaintainer New();

		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool Add([MarshalAs(UnmanagedType.Interface)] NonProfessionalRegistrationMaintainer pINonProfessionalRegistrationMaintainer);
	}

	/// <summary>
	/// Declares only Empty, at dispatch id 7.
	/// </summary>
	[Guid("96F6963C-805F-419B-B09A-3A47232DD42C")]
	[ComImport]
	[TypeLibType(4160)]
	public interface IObjectPermission
	{
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Empty();
	}

	/// <summary>
	/// Observation entry whose properties all lack setters, so Text, Value and the nested objects
	/// can only be read through this interface.
	/// </summary>
	[Guid("6DF9A251-7A40-46AC-97C4-46D338E7E2A7")]
	[ComImport]
	[TypeLibType(4160)]
	public interface IObservation : IEntry
	{
		[DispId(4)]
		string Text { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(5)]
		CyriVik.EnumValue Type { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// A read-only double, passed unchanged.
		/// </summary>
		[DispId(6)]
		double Value { [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		void Empty();

		/// <summary>
		/// Declared after Empty, with ids 8 to 11 continuing past it. Keep this order, since vtable
		/// slots follow the declaration.
		/// </summary>
		[DispId(8)]
		CyriVik.EnumValue Localization { [DispId(8)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(9)]
		CyriVik.PartialDate ObservationDate { [DispId(9)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(10)]
		CyriVik.ProfessionalContact ObservedBy { [DispId(10)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(11)]
		CyriVik.EnumValue Source { [DispId(11)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
	}

	/// <summary>
	/// Entry holding a collection of Observation objects.
	/// </summary>
	[Guid("AE5C5FC1-BB1E-433A-B07B-E503E581AE85")]
	[ComImport]
	[TypeLibType(4160)]
	public interface IObservationView : IEntry
	{
		/// <summary>
		/// A read-only collection: it offers Item and enumeration only.
		/// </summary>
		[DispId(4)]
		CyriVik.ObservationViewObservations Observations { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		void Empty();
	}

	/// <summary>
	/// Collection of Observation objects with only Item and GetEnumerator.
	/// </summary>
	[Guid("0BE1F556-F490-47EB-BF40-78E68470B6BF")]
	[DefaultMember("Item")]
	[ComImport]
	[TypeLibType(4160)]
	public interface IObservationViewObservations : IEnumerable
	{
		/// <summary>
		/// A boxed index goes over as a VARIANT, and an Observation comes back.
		/// </summary>
		[DispId(0)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Observation Item([In] [MarshalAs(UnmanagedType.Struct)] object vtIndex);

		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		IEnumerator GetEnumerator();
	}

	/// <summary>
	/// Organisation with a settable Name and get-only Address, Telecoms and Type objects.
	/// </summary>
	[ComImport]
	[Guid("E82F8090-BC1D-4D93-A0FE-38D9C31A4FC6")]
	[TypeLibType(4160)]
	public interface IOrganisation
	{
		[DispId(1)]
		CyriVik.Address Address { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(2)]
		string Name { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		/// <summary>
		/// The OrganisationTelecoms collection is edited through its own methods.
		/// </summary>
		[DispId(3)]
		CyriVik.OrganisationTelecoms Telecoms { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(4)]
		CyriVik.EnumValue Type { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Empty();
	}

	/// <summary>
	/// Same members as IInsuranceTelecoms but a different IID. The two are distinct COM interfaces,
	/// so a cast between them goes through QueryInterface and can fail with InvalidCastException.
	/// </summary>
	[Guid("F0FA6B79-3EB6-4A05-822E-D225E20E0283")]
	[DefaultMember("Item")]
	[ComImport]
	[TypeLibType(4160)]
	public interface IOrganisationTelecoms : IEnumerable
	{
		[DispId(0)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Telecom Item([In] [MarshalAs(UnmanagedType.Struct)] object vtIndex);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		IEnumerator GetEnumerator();

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool RemoveAll();

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool Remove([In] [MarshalAs(UnmanagedType.Struct)] object vtIndex);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Telecom New();

		/// <summary>
		/// The Telecom crosses as an interface pointer, and the bool return is the object's own
		/// flag.
		/// </summary>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool Add([MarshalAs(UnmanagedType.Interface)] Telecom pITelecom);
	}

	/// <summary>
	/// Read-only private-insurance values: four BSTR strings and an IsEmpty flag.
	/// </summary>
	[Guid("A16DB6E6-6E4B-4608-9195-5D85A4C3752E")]
	[ComImport]
	[TypeLibType(4160)]
	public interface IPKV
	{
		/// <summary>
		/// IsEmpty is a getter at id 1, separate from the Empty method at id 18.
		/// </summary>
		[DispId(1)]
		bool IsEmpty { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
		[DispId(2)]
		string Katasternummer { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(3)]
		string Kostentraegerbezeichnung { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(4)]
		string Regulierungsstelle { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(5)]
		string VersichertennummerStr { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		[DispId(18)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Empty();
	}

	/// <summary>
	/// Declares only Empty, at dispatch id 8.
	/// </summary>
	[Guid("AF7C4C4A-6936-4453-9EDE-A5DDC6443B4A")]
	[ComImport]
	[TypeLibType(4160)]
	public interface IPKVWahlleistungen
	{
		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Empty();
	}

	/// <summary>
	/// Date with settable Day, Month and Year and read-only Hour and Minutes. The setters pass any
	/// int through with no range check on this side.
	/// </summary>
	[ComImport]
	[Guid("CD346532-4388-421E-A7C4-A9D4F96DAC43")]
	[TypeLibType(4160)]
	public interface IPartialDate
	{
		[DispId(1)]
		int Day { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
		[DispId(2)]
		int Hour { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
		[DispId(3)]
		int Minutes { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
		[DispId(4)]
		int Month { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
		[DispId(5)]
		int Year { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] set; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		void Empty();
	}

	/// <summary>
	/// Patient with a settable BirthDate and get-only nested objects for person data and the GKV,
	/// PKV and UV records.
	/// </summary>
	[Guid("E9F31F0D-9ECE-4F62-8E72-7155EA4B02FD")]
	[ComImport]
	[TypeLibType(4160)]
	public interface IPatient
	{
		[DispId(1)]
		CyriVik.Bar Bar { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// DateTime crosses as an OLE Automation DATE, a double count of days, so DateTime.Kind is
		/// not carried.
		/// </summary>
		[DispId(2)]
		System.DateTime BirthDate { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
		[DispId(3)]
		CyriVik.GKV GKV { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(4)]
		CyriVik.EnumValue Gender { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(5)]
		CyriVik.PKV PKV { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(6)]
		CyriVik.Person Person { [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(7)]
		CyriVik.UV UV { [DispId(7)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		void Empty();
	}

	/// <summary>
	/// Declares only Empty, at dispatch id 4.
	/// </summary>
	[ComImport]
	[Guid("5F910E82-95AB-4E40-B9BA-DDF53A015326")]
	[TypeLibType(4160)]
	public interface IPatientSupplementEntry
	{
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Empty();
	}

	/// <summary>
	/// Person with settable IDExtension and IDRoot strings and get-only Address, name and telecom
	/// objects.
	/// </summary>
	[ComImport]
	[Guid("C5EC742F-6761-425A-8E7C-FF4E76AF4D3A")]
	[TypeLibType(4160)]
	public interface IPerson
	{
		[DispId(1)]
		CyriVik.Address Address { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(2)]
		string IDExtension { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(3)]
		string IDRoot { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(4)]
		CyriVik.PersonName PersonName { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// Typed by the interface IPersonTelecoms rather than a class-style type, but it still
		/// arrives as an interface pointer wrapped by the runtime.
		/// </summary>
		[DispId(5)]
		CyriVik.IPersonTelecoms Telecoms { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		void Empty();
	}

	/// <summary>
	/// Name with settable family and given names, and academic and nobility prefixes held in
	/// get-only collections typed by interface.
	/// </summary>
	[Guid("520CEE4F-1448-46D5-B9E7-2E1321532C8B")]
	[TypeLibType(4160)]
	[ComImport]
	public interface IPersonName
	{
		[DispId(1)]
		CyriVik.IPersonNameAcademicPfxs AcademicPfxs { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(2)]
		string FamName { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(3)]
		string GivName { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(4)]
		CyriVik.IPersonNameNobilityPfxs NobilityPfxs { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		/// <summary>
		/// Empty at dispatch id 8, after the properties at 1 to 4.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		void Empty();
	}
}
