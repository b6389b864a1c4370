/*
 * Declares the managed side of a set of dual COM interfaces, so .NET code can call the COM objects
 * behind them either through vtable slots or late-bound through IDispatch. The collection
 * interfaces share one shape. Item at DispId 0 fetches an element by index. GetEnumerator at
 * DispId -4 returns the COM enumerator wrapped as an IEnumerator, so foreach works. Most
 * collections also have RemoveAll, Remove, New and Add returning bool. Element interfaces expose
 * Empty at a DispId fixed per interface, and IEntry adds a change history and two id strings. No
 * member sets PreserveSig, so a failing HRESULT from any call is thrown as an exception and never
 * returned.
 */
namespace CyriVik
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Collections;

    /// <summary>
    /// For a dual interface the CLR calls members by vtable slot in declaration order, so members
    /// must keep the order of the COM interface; the GUID must equal the COM IID, or casting a COM
    /// object to this interface throws InvalidCastException.
    /// </summary>
    [ComImport, Guid("B6BF4B65-69D3-4D04-B817-DEE88B0C9EED"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType((short)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)), DefaultMember("Item")]
    public interface IEmergencyDataSetAllergies : IEnumerable
    {
        /// <summary>
        /// DispId 0 is DISPID_VALUE, and together with DefaultMember("Item") it lets late-bound
        /// callers write coll(i) instead of coll.Item(i). The index is marshaled as a VARIANT, so a
        /// boxed int, string or other value crosses unchanged and the COM object decides how to
        /// interpret it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x0)]
        EmergencyRelevantAllergy Item([In] [MarshalAs(UnmanagedType.Struct)] object vtIndex);

        /// <summary>
        /// DispId -4 is DISPID_NEWENUM: the COM object hands back IEnumVARIANT, and the custom
        /// marshaler wraps it as an IEnumerator; new hides IEnumerable.GetEnumerator, so foreach
        /// over this interface binds to this slot.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// The bool is the COM call's retval, marshaled from VARIANT_BOOL; a failure HRESULT
        /// arrives as an exception, not as false.
        /// </summary>
        [DispId(0x2)]
        bool RemoveAll();

        /// <summary>
        /// Takes the same VARIANT index form as Item, so any key Item accepts can be passed here
        /// unchanged.
        /// </summary>
        [DispId(0x3)]
        bool Remove([In] [MarshalAs(UnmanagedType.Struct)] object vtIndex);

        /// <summary>
        /// New hands back an element created by the COM object, and Add takes an element as an
        /// interface pointer; both cross as COM references rather than managed objects.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x4)]
        EmergencyRelevantAllergy New();

        [DispId(0x5)]
        bool Add([MarshalAs(UnmanagedType.Interface)] EmergencyRelevantAllergy pIEmergencyRelevantAllergy);
    }

    /// <summary>
    /// Same member order and DispIds as IEmergencyDataSetAllergies, with EmergencyRelevantDOP as
    /// the element type.
    /// </summary>
    [ComImport, Guid("8F802530-6735-4E95-8F10-CDD1403AE609"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType((short)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)), DefaultMember("Item")]
    public interface IEmergencyDataSetDOPs : IEnumerable
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x0)]
        EmergencyRelevantDOP Item([In] [MarshalAs(UnmanagedType.Struct)] object vtIndex);

        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        new IEnumerator GetEnumerator();

        [DispId(0x2)]
        bool RemoveAll();

        [DispId(0x3)]
        bool Remove([In] [MarshalAs(UnmanagedType.Struct)] object vtIndex);

        /// <summary>
        /// Attribute order differs from the sibling collections, but that has no effect; only the
        /// member's position decides its vtable slot.
        /// </summary>
        [DispId(0x4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        EmergencyRelevantDOP New();

        [DispId(0x5)]
        bool Add([MarshalAs(UnmanagedType.Interface)] EmergencyRelevantDOP pIEmergencyRelevantDOP);
    }

    /// <summary>
    /// Same collection layout again, with DatedEntry elements; DispIds 0, -4, 2, 3, 4 and 5 match
    /// the sibling collections.
    /// </summary>
    [ComImport, Guid("1465C841-4D25-4812-8B99-377BEC757E94"), TypeLibType((short)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)), InterfaceType(ComInterfaceType.InterfaceIsDual), DefaultMember("Item")]
    public interface IEmergencyDataSetDatedEntries : IEnumerable
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x0)]
        DatedEntry Item([In] [MarshalAs(UnmanagedType.Struct)] object vtIndex);

        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        new IEnumerator GetEnumerator();

        [DispId(0x2)]
        bool RemoveAll();

        [DispId(0x3)]
        bool Remove([In] [MarshalAs(UnmanagedType.Struct)] object vtIndex);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x4)]
        DatedEntry New();

        [DispId(0x5)]
        bool Add([MarshalAs(UnmanagedType.Interface)] DatedEntry pIDatedEntry);
    }

    /// <summary>
    /// Same collection layout with EmergencyRelevantMedication elements, so late-bound code written
    /// against one of these collections binds identically here.
    /// </summary>
    [ComImport, Guid("1F302B32-53DE-4C91-ADB6-C2B7BA690B3B"), TypeLibType((short)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)), InterfaceType(ComInterfaceType.InterfaceIsDual), DefaultMember("Item")]
    public interface IEmergencyDataSetMedications : IEnumerable
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x0)]
        EmergencyRelevantMedication Item([In] [MarshalAs(UnmanagedType.Struct)] object vtIndex);

        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        new IEnumerator GetEnumerator();

        [DispId(0x2)]
        bool RemoveAll();

        [DispId(0x3)]
        bool Remove([In] [MarshalAs(UnmanagedType.Struct)] object vtIndex);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x4)]
        EmergencyRelevantMedication New();

        [DispId(0x5)]
        bool Add([MarshalAs(UnmanagedType.Interface)] EmergencyRelevantMedication pIEmergencyRelevantMedication);
    }

    /// <summary>
    /// Late-bound calls to Empty go by DispId 12, while early-bound calls go by slot position; both
    /// must agree with the COM object's type information.
    /// </summary>
    [ComImport, Guid("A85700F9-6B89-4AD7-80B4-E3619E0BD553"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType((short)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual))]
    public interface IEmergencyPersonInformation
    {
        [DispId(12)]
        void Empty();
    }

    /// <summary>
    /// Empty sits at DispId 8 here, so the DispId cannot be assumed to be equal across the element
    /// interfaces.
    /// </summary>
    [ComImport, Guid("D6548509-17BA-4772-AA8F-AA18352188C6"), TypeLibType((short)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IEmergencyRelevantAllergy
    {
        [DispId(8)]
        void Empty();
    }

    [ComImport, Guid("E726A248-0345-454D-BB59-7F9136D43786"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType((short)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual))]
    public interface IEmergencyRelevantDOP
    {
        [DispId(7)]
        void Empty();
    }

    [ComImport, Guid("DC131632-7120-411F-9534-0421055CE704"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType((short)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual))]
    public interface IEmergencyRelevantMedication
    {
        [DispId(8)]
        void Empty();
    }

    /// <summary>
    /// COM-imported interfaces do not take vtable slots from a managed base interface, so Empty is
    /// redeclared with new and keeps IEntry's DispId 7 for late-bound calls.
    /// </summary>
    [ComImport, Guid("BA1814AC-30F2-41BD-A200-27B7C27D16E5"), TypeLibType((short)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IEncounter : IEntry
    {
        [DispId(7)]
        new void Empty();
    }

    [ComImport, Guid("F75CB23E-B6F5-4D78-B58D-3F3BC98E25B0")]
    [TypeLibType((short)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)), InterfaceType(ComInterfaceType.InterfaceIsDual), DefaultMember("Item")]
    public interface IEntries : IEnumerable
    {
        /// <summary>
        /// Entry elements come back as interface pointers; the VARIANT index lets callers pass
        /// whatever key the COM side accepts.
        /// </summary>
        [DispId(0x0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Entry Item([In] [MarshalAs(UnmanagedType.Struct)] object vtIndex);

        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// Read-only; InternalCall marks that the getter has no managed body and is dispatched by
        /// the runtime's COM call path.
        /// </summary>
        [DispId(1)]
        int Count { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport, Guid("49DD5473-91C9-484E-8E6E-7A00F820CAF5"), TypeLibType((short)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IEntry
    {
        /// <summary>
        /// Read-only; the change history object is returned as an interface pointer.
        /// </summary>
        [DispId(1)]
        CyriVik.ChangeHistory ChangeHistory { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// EntryId is a read-write property whose getter and setter share DispId 2, with the string
        /// marshaled as a BSTR in both directions; VersionId below follows the same pattern at
        /// DispId 3.
        /// </summary>
        [DispId(2)]
        string EntryId { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(3)]
        string VersionId { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// IEncounter and IFamilyHistory redeclare this same DispId 7, so changing it here alone
        /// would split early- and late-bound behavior.
        /// </summary>
        [DispId(7)]
        void Empty();
    }

    [ComImport, Guid("79DF77D7-E5AF-48CC-816E-BADE7B604925"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType((short)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual))]
    public interface IEnumValue
    {
        /// <summary>
        /// Value is a VARIANT, so it can carry any boxed type the COM side supports, and the getter
        /// returns whatever type was stored.
        /// </summary>
        [DispId(1)]
        object Value { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// C# cannot declare a property that takes an argument, so the DisplayName getter is a
        /// plain method; lang goes in as a BSTR and the name comes back as a BSTR.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_DisplayName([In, MarshalAs(UnmanagedType.BStr)] string lang);

        /// <summary>
        /// Takes a Criteria object and returns a fresh EnumValueItems collection, both passed as
        /// interface pointers.
        /// </summary>
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        EnumValueItems GetDependantPossibleValues([In, MarshalAs(UnmanagedType.Interface)] Criteria dispCriteria);
    }

    [ComImport, Guid("73C75DF0-292F-4546-96D0-312A2F5A90C6"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType((short)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual))]
    [DefaultMember("Item")]
    public interface IEnumValueItems : IEnumerable
    {
        /// <summary>
        /// Unlike the other collections, Item takes a plain int, so a string or other non-numeric
        /// key cannot be passed here.
        /// </summary>
        [DispId(0x0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        EnumValueItem Item([In] int nIndex);

        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        new IEnumerator GetEnumerator();
    }

    [ComImport, Guid("A0EEA975-D2CB-4034-B7DA-53E75B45ABBE"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType((short)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual))]
    public interface IEventSubscription
    {
        [DispId(4)]
        void Empty();
    }

    /// <summary>
    /// Mirrors the editable collections except that it has no New member.
    /// </summary>
    [ComImport, Guid("93189711-BCA1-438B-B014-CAA18F1CD08B"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType((short)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual))]
    [DefaultMember("Item")]
    public interface IEventSubscriptions : IEnumerable
    {
        [DispId(0x0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        EventSubscription Item([In] [MarshalAs(UnmanagedType.Struct)] object vtIndex);

        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        new IEnumerator GetEnumerator();

        [DispId(0x2)]
        bool RemoveAll();

        [DispId(0x3)]
        bool Remove([In] [MarshalAs(UnmanagedType.Struct)] object vtIndex);

        /// <summary>
        /// Add keeps DispId 5 as in the sibling collections, so late-bound code written for those
        /// binds to the same DispIds here.
        /// </summary>
        [DispId(0x5)]
        bool Add([MarshalAs(UnmanagedType.Interface)] EventSubscription pIEventSubscription);
    }

    [ComImport, Guid("4EA102C8-EBFA-442B-88EB-6E463D3CB812"), TypeLibType((short)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IExecutionStep
    {
        [DispId(11)]
        void Empty();
    }

    /// <summary>
    /// Only lookup and enumeration are declared here, so steps cannot be added or removed through
    /// this interface.
    /// </summary>
    [ComImport, Guid("2F962C4E-B043-480C-9207-6C7D958838CD"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType((short)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual))]
    [DefaultMember("Item")]
    public interface IExecutionSteps : IEnumerable
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x0)]
        ExecutionStep Item([In] [MarshalAs(UnmanagedType.Struct)] object vtIndex);

        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        new IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Redeclares Empty with new for the same reason as IEncounter, keeping IEntry's DispId 7.
    /// </summary>
    [ComImport, Guid("7B467666-EEEA-4596-B95F-A06D1096DBEC"), TypeLibType((short)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IFamilyHistory : IEntry
    {
        [DispId(7)]
        new void Empty();
    }

    [ComImport, Guid("23909B84-D1A9-4928-B918-CBF1BEAC5EE5"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType((short)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual))]
    public interface IFitnessAttribute
    {
        [DispId(7)]
        void Empty();
    }

    /// <summary>
    /// Full editable collection of FitnessAttribute elements, with the same DispIds as the allergy
    /// collection.
    /// </summary>
    [ComImport, Guid("F0A4B8C6-5F44-4A34-A4BD-0FB750A2982B"), TypeLibType((short)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)), InterfaceType(ComInterfaceType.InterfaceIsDual), DefaultMember("Item")]
    public interface IFitnessAttributes : IEnumerable
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x0)]
        FitnessAttribute Item([In] [MarshalAs(UnmanagedType.Struct)] object vtIndex);

        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        new IEnumerator GetEnumerator();

        [DispId(0x2)]
        bool RemoveAll();

        [DispId(0x3)]
        bool Remove([In] [MarshalAs(UnmanagedType.Struct)] object vtIndex);

        [DispId(0x4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FitnessAttribute New();

        [DispId(0x5)]
        bool Add([MarshalAs(UnmanagedType.Interface)] FitnessAttribute pIFitnessAttribute);
    }

    /// <summary>
    /// Read-only collection: FitnessDiaryEntry elements can be looked up and enumerated here, but
    /// not added or removed.
    /// </summary>
    [ComImport, Guid("711113D5-872C-481B-96DD-7542B901DE7C"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType((short)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)), DefaultMember("Item")]
    public interface IFitnessDiaryEntries : IEnumerable
    {
        [DispId(0x0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FitnessDiaryEntry Item([In] [MarshalAs(UnmanagedType.Struct)] object vtIndex);

        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        new IEnumerator GetEnumerator();
    }

    [ComImport, Guid("1299B5B0-F7B7-4176-A31A-AC3D81BEC2DC"), TypeLibType((short)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IFitnessDiaryEntry
    {
        /// <summary>
        /// Empty is at DispId 6 on this interface.
        /// </summary>
        [DispId(6)]
        void Empty();
    }

    [ComImport, Guid("FE4CA7B4-15D7-4CD3-8694-6D7017155593"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType((short)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual))]
    public interface IFitnessExercise
    {
        /// <summary>
        /// Empty is at DispId 17 here, the highest DispId in this file, so late-bound callers must
        /// use that value.
        /// </summary>
        [DispId(17)]
        void Empty();
    }
}
