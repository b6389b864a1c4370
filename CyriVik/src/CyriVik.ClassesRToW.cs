/*
 * Declares managed proxies for COM classes of an external component. Each class carries a CLSID in
 * its Guid attribute, is marked creatable, and has only extern members. Creating one with new
 * therefore asks COM to instantiate the component object, and each member call is forwarded to
 * that object. Every member has a dispatch ID and marshaling attributes that decide how values
 * cross the boundary: strings go as BSTR, index arguments as VARIANT, and object results as
 * interface pointers. The classes connect only by passing one another's interface types, such as
 * UserManagerClass returning Users and Patient or SignatureManagerClass taking Prescription and
 * EmergencyDataSet.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Reflection;
namespace CyriVik
{
	/// <summary>
	/// Klasse RezepturInhaltsstoffeClass.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport, Guid("55BE21EF-BFD4-4574-98C4-20CB1173EE8A"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[DefaultMember("Item")]
	public class RezepturInhaltsstoffeClass : IRezepturInhaltsstoffe, RezepturInhaltsstoffe, IEnumerable
	{
		/// <summary>
		/// Dispatch ID 0 is the COM automation default-member ID, which matches
		/// DefaultMember("Item"), so late-bound callers can write coll(x) for coll.Item(x). The
		/// index is marshaled as a VARIANT: an int 2 arrives as VT_I4 holding 2 and a string as
		/// VT_BSTR. How each kind is interpreted is up to the component.
		/// </summary>
		[DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern public virtual Inhaltsstoff Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
		/// <summary>
		/// Dispatch ID -4 is DISPID_NEWENUM. The custom marshaler wraps the IEnumVARIANT returned
		/// by the component in an IEnumerator, which is what makes foreach over this class work.
		/// The marshaler is named by a fixed assembly identity, so that assembly must load in the
		/// running runtime or enumeration fails when first called.
		/// </summary>
		[DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		extern public virtual IEnumerator GetEnumerator();
		/// <summary>
		/// With no MarshalAs, a bool result in COM interop is a VARIANT_BOOL, so -1 maps to true
		/// and 0 to false. A failing HRESULT is not returned as false; the runtime throws it as an
		/// exception.
		/// </summary>
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		extern public virtual bool RemoveAll();
		/// <summary>
		/// vtIndex is marshaled as a VARIANT in the same way as the index given to Item.
		/// </summary>
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		extern public virtual bool Remove([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
		/// <summary>
		/// New takes no arguments, while Add takes an existing element. An element obtained
		/// elsewhere is therefore inserted through Add.
		/// </summary>
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern public virtual Inhaltsstoff New();
		/// <summary>
		/// The element is marshaled as an interface pointer. A managed object that does not wrap a
		/// COM object is exposed to the component through a COM callable wrapper made by the
		/// runtime.
		/// </summary>
		[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
		extern public virtual bool Add([MarshalAs(UnmanagedType.Interface)] Inhaltsstoff pIInhaltsstoff);
	}

	/// <summary>
	/// Klasse RiskFactorClass.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport, Guid("E0478A2A-F80C-4D6E-BF2C-860CB792CACD"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class RiskFactorClass : IRiskFactor, RiskFactor
	{
		/// <summary>
		/// Empty takes no arguments and returns nothing, so any failure reaches the caller only as
		/// an exception raised from the HRESULT.
		/// </summary>
		[DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
		extern public virtual void Empty();

		/// <summary>
		/// This and the other object-valued properties below have only a getter, so the referenced
		/// object can be read through this class but not replaced.
		/// </summary>
		[DispId(4)]
		public virtual extern CyriVik.PartialDate BeginDate { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(5)]
		public virtual extern CyriVik.PartialDate EndDate { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(6)]
		public virtual extern CyriVik.EnumValue Quantity { [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(8)]
		public virtual extern CyriVik.Person Relationship { [DispId(8)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(9)]
		public virtual extern CyriVik.EnumValue RelationshipKind { [DispId(9)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(10)]
		public virtual extern CyriVik.EnumValue RiskSubType { [DispId(10)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// The text form has a BSTR getter and setter, unlike RiskSubType, which has only a getter.
		/// A .NET string becomes a BSTR on set and comes back as a string on get, and null travels
		/// as a null BSTR.
		/// </summary>
		[DispId(11)]
		public virtual extern string RiskSubTypeText { [DispId(11)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(11)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(12)]
		public virtual extern CyriVik.EnumValue RiskType { [DispId(12)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// RiskTypeText is settable in the same way as RiskSubTypeText, while RiskType itself can
		/// only be read.
		/// </summary>
		[DispId(13)]
		public virtual extern string RiskTypeText { [DispId(13)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(13)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }

		/// <summary>
		/// ChangeHistory, EntryId and VersionId have dispatch IDs 1, 2 and 3 here, and the same
		/// three numbers appear in VaccinationEntryClass and WeightHeightClass. Code that reaches
		/// these members by dispatch ID can treat all three classes alike.
		/// </summary>
		[DispId(1)]
		public virtual extern CyriVik.ChangeHistory ChangeHistory { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// Each accessor repeats the property's DispId. A renumbering must change the property and
		/// both accessors together so the three stay in step.
		/// </summary>
		[DispId(2)]
		public virtual extern string EntryId { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(3)]
		public virtual extern string VersionId { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
	}

	/// <summary>
	/// Klasse RoleClass.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport, Guid("029CCBD1-E06E-4528-AD79-A2E4CBD67289"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class RoleClass : IRole, Role
	{
		/// <summary>
		/// Empty is the only member this class declares, and late-bound callers reach it through
		/// dispatch ID 4.
		/// </summary>
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
		extern public virtual void Empty();
	}

	/// <summary>
	/// Klasse RolesClass.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport, Guid("E252BF4E-97C5-42D7-8739-8624C21C34EB"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[DefaultMember("Item")]
	public class RolesClass : IRoles, Roles, IEnumerable
	{
		/// <summary>
		/// Item, the enumerator, RemoveAll, Remove, New and Add use dispatch IDs 0, -4, 2, 3, 4 and
		/// 5, the same set as in RezepturInhaltsstoffeClass and VaccinationTypesClass. Only the
		/// element type differs.
		/// </summary>
		[DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern public virtual Role Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
		/// <summary>
		/// The enumerator yields elements typed as object. A foreach with a Role loop variable
		/// casts each one, so an element that is not a Role would throw InvalidCastException.
		/// </summary>
		[DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		extern public virtual IEnumerator GetEnumerator();
		/// <summary>
		/// The bool result follows the VARIANT_BOOL rule, where -1 is true and 0 is false. Its
		/// meaning is set by the component.
		/// </summary>
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		extern public virtual bool RemoveAll();
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		extern public virtual bool Remove([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern public virtual Role New();
		/// <summary>
		/// Add takes the element itself, while Remove takes a VARIANT index, so removal goes
		/// through the index form, not through the Role object.
		/// </summary>
		[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
		extern public virtual bool Add([MarshalAs(UnmanagedType.Interface)] Role pIRole);
	}

	/// <summary>
	/// Klasse SDKErrorObjectClass.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport, Guid("E09DE30A-EEBA-4299-86EE-E6839796A67E"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class SDKErrorObjectClass : ISDKErrorObject, SDKErrorObject
	{
		/// <summary>
		/// Reset has dispatch ID 14, and the properties use 1 to 12. It is the only member of this
		/// class that is not a getter.
		/// </summary>
		[DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
		extern public virtual void Reset();

		/// <summary>
		/// These string properties are read-only BSTRs. A null BSTR from the component arrives as a
		/// null string, so callers should check before using the text.
		/// </summary>
		[DispId(1)]
		public virtual extern string Component { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(2)]
		public virtual extern string ComponentVersion { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(3)]
		public virtual extern string CustomErrorString { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(4)]
		public virtual extern string Details { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		/// <summary>
		/// Error has no MarshalAs and so crosses as a VARIANT_BOOL.
		/// </summary>
		[DispId(5)]
		public virtual extern bool Error { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
		/// <summary>
		/// ErrorCode is a signed 32-bit int. A code whose unsigned form is above Int32.MaxValue
		/// arrives negative, for example 0x80004005 is read as -2147467259.
		/// </summary>
		[DispId(6)]
		public virtual extern int ErrorCode { [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
		[DispId(7)]
		public virtual extern string ErrorCodeDescription { [DispId(7)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(8)]
		public virtual extern string ErrorString { [DispId(8)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(9)]
		public virtual extern string Originator { [DispId(9)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		/// <summary>
		/// Severity crosses as the enum's underlying integer. A value the component returns that no
		/// member of dorrezoErrorSeverity names still arrives, and it compares unequal to every
		/// named member.
		/// </summary>
		[DispId(10)]
		public virtual extern CyriVik.dorrezoErrorSeverity Severity { [DispId(10)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
		/// <summary>
		/// A property named System hides the System namespace inside this class. Any code added to
		/// SDKErrorObjectClass that needs a System type must write global::System. The other
		/// properties use keyword types such as string and int and are not affected.
		/// </summary>
		[DispId(11)]
		public virtual extern string System { [DispId(11)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(12)]
		public virtual extern int UniqueCode { [DispId(12)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
	}

	/// <summary>
	/// Klasse SignatureManagerClass.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport, Guid("8D56835C-3DE2-4F9D-8D85-A00E3B8D6B28"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class SignatureManagerClass : ISignatureManager, SignatureManager
	{
		/// <summary>
		/// All the signing calls go straight to the component. The dorrezoHPCMode value is passed
		/// through unchanged, and the signature work happens outside this binding.
		/// </summary>
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
		extern public virtual bool SignPrescription([In] dorrezoHPCMode eMode, [In, MarshalAs(UnmanagedType.Interface)] Prescription pPrescription);
		/// <summary>
		/// This has the same parameter list as SignPrescription and returns a VARIANT_BOOL. A false
		/// result and an exception from a failing HRESULT are separate outcomes, and the caller has
		/// to handle both.
		/// </summary>
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		extern public virtual bool IsValidSignedPrescription([In] dorrezoHPCMode eMode, [In, MarshalAs(UnmanagedType.Interface)] Prescription pPrescription);
		/// <summary>
		/// Both input strings go across as BSTRs, so a null xmlStylesheet reaches the component as
		/// a null BSTR rather than being rejected here. The returned BSTR becomes a .NET string,
		/// and it is null if the component returns a null BSTR.
		/// </summary>
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		extern public virtual string SignXmlDocument([In] dorrezoHPCMode eMode, [In, MarshalAs(UnmanagedType.BStr)] string xmlDocument, [In, MarshalAs(UnmanagedType.BStr)] string xmlStylesheet);
		/// <summary>
		/// Unlike SignPrescription, this takes no dorrezoHPCMode and returns an int instead of a
		/// bool. The meaning of that number is set by the component.
		/// </summary>
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
		extern public virtual int SignPrescriptions([In, MarshalAs(UnmanagedType.Interface)] Prescriptions Prescriptions);
		/// <summary>
		/// The parameters mirror SignXmlDocument, but the result is a bool rather than signed text.
		/// </summary>
		[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
		extern public virtual bool IsValidSignedXmlDocument([In] dorrezoHPCMode eMode, [In, MarshalAs(UnmanagedType.BStr)] string xmlDocument, [In, MarshalAs(UnmanagedType.BStr)] string xmlStylesheet);
		/// <summary>
		/// Nothing is returned, so only a thrown exception from the HRESULT signals failure to the
		/// caller.
		/// </summary>
		[DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
		extern public virtual void SignEmergencyDataSet([In, MarshalAs(UnmanagedType.Interface)] EmergencyDataSet eds);
		/// <summary>
		/// The argument is the same EmergencyDataSet interface type that SignEmergencyDataSet
		/// takes, and the result is a VARIANT_BOOL.
		/// </summary>
		[DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
		extern public virtual bool IsValidSignedEmergencyDataSet([In, MarshalAs(UnmanagedType.Interface)] EmergencyDataSet eds);
	}

	/// <summary>
	/// Klasse SingleEntryClass.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport, Guid("8B5AADDC-E502-45B5-A0FF-4E0F1650740A"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class SingleEntryClass : ISingleEntry, SingleEntry
	{
		/// <summary>
		/// Empty is declared with dispatch ID 5 and takes no arguments.
		/// </summary>
		[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
		extern public virtual void Empty();
	}

	/// <summary>
	/// Klasse StationaereLeistungClass.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport, Guid("9DD2AC6E-4BE6-496A-9684-1212DDD4BD38"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class StationaereLeistungClass : IStationaereLeistung, StationaereLeistung
	{
		/// <summary>
		/// Empty is the only member declared, with dispatch ID 4.
		/// </summary>
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
		extern public virtual void Empty();
	}

	/// <summary>
	/// Klasse StationaereLeistungenClass.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport, Guid("7DAB26AD-4719-40D0-A321-1DAB12248888"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[DefaultMember("Item")]
	public class StationaereLeistungenClass : IStationaereLeistungen, StationaereLeistungen, IEnumerable
	{
		/// <summary>
		/// Only Item and the enumerator are declared here, with no Add, Remove or New. The contents
		/// of this collection cannot be changed through this class.
		/// </summary>
		[DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern public virtual StationaereLeistung Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
		/// <summary>
		/// foreach works through the same NEWENUM marshaling as the other collections, and each
		/// element is cast to the loop variable's type.
		/// </summary>
		[DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		extern public virtual IEnumerator GetEnumerator();
	}

	/// <summary>
	/// Klasse SupplementContactPersonClass.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport, Guid("48C57244-71D1-4D81-9443-CF7086379923"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class SupplementContactPersonClass : ISupplementContactPerson, SupplementContactPerson
	{
		/// <summary>
		/// Empty is declared with dispatch ID 9 and is the only member of this class.
		/// </summary>
		[DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
		extern public virtual void Empty();
	}

	/// <summary>
	/// Klasse TelecomClass.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport, Guid("AB1F310D-7E69-43D1-9FFC-F28FF61D3A65"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class TelecomClass : ITelecom, Telecom
	{
		/// <summary>
		/// Empty has dispatch ID 5, above the property IDs 1 to 3.
		/// </summary>
		[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
		extern public virtual void Empty();

		/// <summary>
		/// Primary has both accessors with default bool marshaling, so assigning true sends a
		/// VARIANT_BOOL of -1 and false sends 0.
		/// </summary>
		[DispId(1)]
		public virtual extern bool Primary { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
		/// <summary>
		/// USE has only a getter, unlike Primary and Value, so the EnumValue reference cannot be
		/// replaced through this class.
		/// </summary>
		[DispId(2)]
		public virtual extern CyriVik.EnumValue USE { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// Value converts a .NET string to a BSTR on set and back on get, and null crosses as a
		/// null BSTR.
		/// </summary>
		[DispId(3)]
		public virtual extern string Value { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
	}

	/// <summary>
	/// Klasse UVClass.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport, Guid("C6355EF0-9B31-4D5C-8ABB-9E79E2A82590"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class UVClass : IUV, UV
	{
		/// <summary>
		/// Empty is dispatch ID 5, and all four properties of this class are read-only.
		/// </summary>
		[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
		extern public virtual void Empty();

		[DispId(1)]
		public virtual extern string Aktenzeichen { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(2)]
		public virtual extern string Institutionskennzeichen { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		/// <summary>
		/// IsEmpty is a read-only VARIANT_BOOL and sits beside the Empty method, which has dispatch
		/// ID 5.
		/// </summary>
		[DispId(3)]
		public virtual extern bool IsEmpty { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
		/// <summary>
		/// Like Aktenzeichen and Institutionskennzeichen, this string can only be read, and a null
		/// BSTR arrives as null.
		/// </summary>
		[DispId(4)]
		public virtual extern string Kostentraegerbezeichnung { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
	}

	/// <summary>
	/// Klasse UserClass.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport, Guid("9BEFD748-DA81-4A40-B612-617A1DC0FE90"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class UserClass : IUser, User
	{
		/// <summary>
		/// Empty has dispatch ID 12, and the properties below use 1 to 8. Every property here has
		/// only a getter.
		/// </summary>
		[DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
		extern public virtual void Empty();

		[DispId(1)]
		public virtual extern CyriVik.Address Address { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// A DateTime with no MarshalAs travels as an OLE Automation DATE, which is a double
		/// counting days with the time of day in the fraction. Adding 0.5 to that double means
		/// twelve hours later.
		/// </summary>
		[DispId(2)]
		public virtual extern System.DateTime DateOfBirth { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
		[DispId(3)]
		public virtual extern CyriVik.EnumValue Gender { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(4)]
		public virtual extern string ID { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(5)]
		public virtual extern string Occupation { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(6)]
		public virtual extern CyriVik.PersonName Person { [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(7)]
		public virtual extern string PlaceOfBirth { [DispId(7)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		/// <summary>
		/// Telecoms returns a UserTelecoms. Its class, UserTelecomsClass, declares only Item and
		/// the enumerator.
		/// </summary>
		[DispId(8)]
		public virtual extern CyriVik.UserTelecoms Telecoms { [DispId(8)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
	}

	/// <summary>
	/// Klasse UserManagerClass.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport, Guid("22D88231-EABD-4C2E-AD76-6BE9F5DEE71E"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class UserManagerClass : IUserManager, UserManager
	{
		/// <summary>
		/// pdispCriteria is marked Optional, so a C# caller may leave it out and a null interface
		/// pointer is then passed. The result is a Users collection, which offers Item lookup and
		/// enumeration.
		/// </summary>
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern public virtual Users FindAccessibleUsers([In, Optional, MarshalAs(UnmanagedType.Interface)] Criteria pdispCriteria);
		/// <summary>
		/// This has the same optional Criteria parameter and Users result as FindAccessibleUsers.
		/// </summary>
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern public virtual Users FindProfessionals([In, Optional, MarshalAs(UnmanagedType.Interface)] Criteria pdispCriteria);
		/// <summary>
		/// The Patient returned here has the interface type that CreateHealthRecord expects as
		/// pdispPatient.
		/// </summary>
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern public virtual Patient NewPatient();
		/// <summary>
		/// The defaults here (null professional, null authorization, dorrezoCountry_Unknown) are
		/// compiled into the caller. Changing them only takes effect for callers once they are
		/// rebuilt.
		/// </summary>
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern public virtual HealthRecordContract CreateHealthRecord([In, MarshalAs(UnmanagedType.BStr)] string strSponsorId, [In] dorrezoDocRecvChannel eChannel, [In] dorrezoResponseDocType eDocType, [In, MarshalAs(UnmanagedType.Interface)] Patient pdispPatient, [In, MarshalAs(UnmanagedType.Interface)] User pdispProfessional = null, [In, MarshalAs(UnmanagedType.Interface)] Authorization pdispAuthorization = null, [In] dorrezoCountry eCountry = dorrezoCountry.dorrezoCountry_Unknown);
		/// <summary>
		/// No result is returned, so only an exception from the HRESULT reports a failure.
		/// </summary>
		[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
		extern public virtual void CreateExternalUserMapping([In, MarshalAs(UnmanagedType.Interface)] User pdispUser, [In, MarshalAs(UnmanagedType.BStr)] string strNewRoot, [In, MarshalAs(UnmanagedType.BStr)] string strNewId);
		/// <summary>
		/// Both identifier parts are passed as BSTRs. A null interface pointer returned by the
		/// component reaches the caller as null.
		/// </summary>
		[DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern public virtual User FindUserByUserIdentifier([In, MarshalAs(UnmanagedType.BStr)] string UserRoot, [In, MarshalAs(UnmanagedType.BStr)] string UserId);
		/// <summary>
		/// The parameter list mirrors CreateExternalUserMapping: a User followed by two BSTR
		/// strings.
		/// </summary>
		[DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
		extern public virtual void DeleteExternalUserMapping([In, MarshalAs(UnmanagedType.Interface)] User pdispUser, [In, MarshalAs(UnmanagedType.BStr)] string strNewRoot, [In, MarshalAs(UnmanagedType.BStr)] string strNewId);
		/// <summary>
		/// The result is an InstanceIdentifiers object for the given User, returned as an interface
		/// pointer.
		/// </summary>
		[DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern public virtual InstanceIdentifiers GetExternalUserMappings([In, MarshalAs(UnmanagedType.Interface)] User pdispUser);

		/// <summary>
		/// CurrentUser has dispatch ID 6, between the method IDs, and only a getter. It yields the
		/// same User interface type that the Find methods return.
		/// </summary>
		[DispId(6)]
		public virtual extern CyriVik.User CurrentUser { [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
	}

	/// <summary>
	/// Klasse UserTelecomsClass.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport, Guid("90EA6C7D-D8C4-4340-8A26-DE6BAE6983C5"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[DefaultMember("Item")]
	public class UserTelecomsClass : IUserTelecoms, UserTelecoms, IEnumerable
	{
		/// <summary>
		/// Item returns a Telecom, the same interface type implemented by TelecomClass, and follows
		/// the default-member convention of dispatch ID 0.
		/// </summary>
		[DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern public virtual Telecom Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
		[DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		extern public virtual IEnumerator GetEnumerator();
	}

	/// <summary>
	/// Klasse UsersClass.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport, Guid("1A23C61E-F2CB-47C4-88FB-92D8E8C80F49"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[DefaultMember("Item")]
	public class UsersClass : IUsers, Users, IEnumerable
	{
		/// <summary>
		/// Elements come back as User, so the Users results of FindAccessibleUsers and
		/// FindProfessionals are read through this lookup or through foreach.
		/// </summary>
		[DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern public virtual User Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
		[DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		extern public virtual IEnumerator GetEnumerator();
	}

	/// <summary>
	/// Klasse VaccinationEntryClass.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport, Guid("519CA623-0BC7-403D-9535-7BE88E9EA081"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class VaccinationEntryClass : IVaccinationEntry, VaccinationEntry
	{
		/// <summary>
		/// Empty has dispatch ID 7. The properties use 4 to 6 and 8 to 12, together with the shared
		/// 1 to 3.
		/// </summary>
		[DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
		extern public virtual void Empty();

		/// <summary>
		/// AdverseReaction and Note are settable BSTR strings, while the object-valued properties
		/// here can only be read.
		/// </summary>
		[DispId(4)]
		public virtual extern string AdverseReaction { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(5)]
		public virtual extern CyriVik.EnumValue Confidentiality { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(6)]
		public virtual extern CyriVik.PartialDate Date { [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(8)]
		public virtual extern string Note { [DispId(8)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(8)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(9)]
		public virtual extern CyriVik.ProfessionalContact PerformedBy { [DispId(9)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// Product is typed with the ManufactoredProduct interface exactly as that name is
		/// declared.
		/// </summary>
		[DispId(10)]
		public virtual extern CyriVik.ManufactoredProduct Product { [DispId(10)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(11)]
		public virtual extern CyriVik.EnumValue Source { [DispId(11)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// Types returns a VaccinationTypes, and its class VaccinationTypesClass supports New, Add,
		/// Remove and RemoveAll.
		/// </summary>
		[DispId(12)]
		public virtual extern CyriVik.VaccinationTypes Types { [DispId(12)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(1)]
		public virtual extern CyriVik.ChangeHistory ChangeHistory { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(2)]
		public virtual extern string EntryId { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(3)]
		public virtual extern string VersionId { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
	}

	/// <summary>
	/// Klasse VaccinationTypeClass.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport, Guid("726CC741-F41A-45A1-8BC6-4C03215A5503"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class VaccinationTypeClass : IVaccinationType, VaccinationType
	{
		/// <summary>
		/// Empty has dispatch ID 6, above the property IDs 1 and 2.
		/// </summary>
		[DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
		extern public virtual void Empty();

		[DispId(1)]
		public virtual extern CyriVik.EnumValue Code { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// Description can be set, while Code has only a getter.
		/// </summary>
		[DispId(2)]
		public virtual extern string Description { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
	}

	/// <summary>
	/// Klasse VaccinationTypesClass.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport, Guid("8CEEE514-04AC-45C6-95F0-02D7DD2A8B74"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[DefaultMember("Item")]
	public class VaccinationTypesClass : IVaccinationTypes, VaccinationTypes, IEnumerable
	{
		/// <summary>
		/// Item returns a VaccinationType and, like the other collections, is the default member at
		/// dispatch ID 0.
		/// </summary>
		[DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern public virtual VaccinationType Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
		[DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		extern public virtual IEnumerator GetEnumerator();
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		extern public virtual bool RemoveAll();
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		extern public virtual bool Remove([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern public virtual VaccinationType New();
		/// <summary>
		/// Add takes a VaccinationType as an interface pointer, such as one returned by New.
		/// </summary>
		[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
		extern public virtual bool Add([MarshalAs(UnmanagedType.Interface)] VaccinationType pIVaccinationType);
	}

	/// <summary>
	/// Klasse VerlinkungClass.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport, Guid("AB7DAC99-BA12-4D3A-8A0A-5F4D4FD598E4"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class VerlinkungClass : IVerlinkung, Verlinkung
	{
		/// <summary>
		/// Empty is the only member declared here, with dispatch ID 3.
		/// </summary>
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		extern public virtual void Empty();
	}

	/// <summary>
	/// Klasse WebServiceInfoClass.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport, Guid("5BB9EA7B-FF42-4995-BD4A-06C8B737ECBB"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class WebServiceInfoClass : IWebServiceInfo, WebServiceInfo
	{
		/// <summary>
		/// Empty has dispatch ID 8, and the five string properties below, numbered 1 to 5, can only
		/// be read.
		/// </summary>
		[DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
		extern public virtual void Empty();

		[DispId(1)]
		public virtual extern string Description { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(2)]
		public virtual extern string IDExtension { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(3)]
		public virtual extern string IDRoot { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(4)]
		public virtual extern string Version { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		/// <summary>
		/// WSDLLocation is a read-only BSTR, and a null BSTR from the component arrives as null.
		/// </summary>
		[DispId(5)]
		public virtual extern string WSDLLocation { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
	}

	/// <summary>
	/// Klasse WeightHeightClass.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport, Guid("A7520898-27D6-4F1C-B3DF-99F8A1FC6C42"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class WeightHeightClass : IWeightHeight, WeightHeight
	{
		/// <summary>
		/// Empty has dispatch ID 7. Besides it, the class declares only the shared ChangeHistory,
		/// EntryId and VersionId members.
		/// </summary>
		[DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
		extern public virtual void Empty();

		[DispId(1)]
		public virtual extern CyriVik.ChangeHistory ChangeHistory { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(2)]
		public virtual extern string EntryId { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(3)]
		public virtual extern string VersionId { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
	}
}
