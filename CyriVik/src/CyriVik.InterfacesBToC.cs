#pragma warning disable 1591

namespace CyriVik {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// TypeLibType 4160 is FDispatchable (4096) plus FDual (64), so this interface can be called
    /// both through its vtable and late-bound through IDispatch using the DispId values. Slot order
    /// follows declaration order, after the seven IUnknown and IDispatch slots.
    /// </summary>
    [ComImport()]
    [Guid("1290AAAA-6924-401D-A653-1723407E0AB6")]
    [TypeLibType(4160)]
    public interface IBeschreibung {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void Empty();
    }
    
    [ComImport()]
    [Guid("4C71787B-4364-407F-8AEF-3BAFCADCA65F")]
    [TypeLibType(4160)]
    public interface IBinaryData {
        /// <summary>
        /// The path crosses as a BSTR, and the bool comes back as VARIANT_BOOL, the COM interop
        /// default for Boolean. A native failure throws an exception rather than returning false,
        /// so callers must handle both outcomes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        bool SaveToFile([In()] [MarshalAs(UnmanagedType.BStr)] string strFile);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        bool LoadFromFile([In()] [MarshalAs(UnmanagedType.BStr)] string strFile);
    }
    
    /// <summary>
    /// TypeLibType 4176 is 4096 + 64 + 16: the same dual and dispatchable flags as the other
    /// interfaces, plus FNonExtensible.
    /// </summary>
    [ComImport()]
    [Guid("72B6865F-B9A7-43D4-BC07-2C293A22E1F6")]
    [TypeLibType(4176)]
    [DefaultMember("Item")]
    public interface IBinaryDataCollection : System.Collections.IEnumerable {
        /// <summary>
        /// DispId 0 is DISPID_VALUE, and together with DefaultMember this makes Item the default
        /// member for late-bound callers. The index is marshalled as a VARIANT, so any boxed value
        /// can be passed, and how it is read is up to the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BinaryData Item([In()] [MarshalAs(UnmanagedType.Struct)] object vtIndex);
        
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM. The custom marshaler wraps the native IEnumVARIANT in an
        /// IEnumerator, which is what lets foreach work through the IEnumerable base.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d" +
            "50a3a")]
        System.Collections.IEnumerator GetEnumerator();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        bool RemoveAll();
        
        /// <summary>
        /// Takes the same VARIANT index form as Item.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        bool Remove([In()] [MarshalAs(UnmanagedType.Struct)] object vtIndex);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BinaryData New();
        
        /// <summary>
        /// The argument is marshalled as an interface pointer, so the object handed over crosses
        /// the boundary as a COM reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        bool Add([MarshalAs(UnmanagedType.Interface)] BinaryData pIBinaryData);
    }
    
    /// <summary>
    /// In COM interop the runtime builds this interface's vtable only from members declared here,
    /// not from the C# base interface. Any member called through this type must be declared in this
    /// body in native slot order.
    /// </summary>
    [ComImport()]
    [Guid("1980B22F-7590-4010-9630-2696FD5D7086")]
    [TypeLibType(4160)]
    public interface IBloodPressure : IEntry {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void Empty();
    }
    
    /// <summary>
    /// Follows the same derived-interface layout rule as the other interfaces that extend IEntry.
    /// </summary>
    [ComImport()]
    [Guid("BE1BA4B6-837C-4CB7-B94A-A8984FCC654A")]
    [TypeLibType(4160)]
    public interface ICalendarEntry : IEntry {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void Empty();
    }
    
    [ComImport()]
    [Guid("CB17C2B8-A624-47BF-B6BE-665E57E0FE1C")]
    [TypeLibType(4160)]
    public interface ICard {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        void Empty();
    }
    
    /// <summary>
    /// Vtable slots follow the order of the members below, not their DispId values. Inserting or
    /// reordering a declaration shifts every later slot for early-bound calls.
    /// </summary>
    [ComImport()]
    [Guid("94CB1F33-1267-4FF9-8680-BF0A778B2367")]
    [TypeLibType(4160)]
    public interface ICardManager {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        bool IsCardPresent([In()] dorrezoCardType eCardType);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        bool EjectCard([In()] dorrezoCardType eCardType);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        bool VerifyPIN([In()] dorrezoHPCMode eHPCMode, [In()] [MarshalAs(UnmanagedType.BStr)] string strPIN);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        bool UpdateCard([In()] dorrezoCardType eCardType, [In()] [MarshalAs(UnmanagedType.BStr)] string strPIN);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        LogEntries GetLogEntries();
        
        /// <summary>
        /// The string defaults are compile-time constants copied into each calling site. Changing
        /// them here only affects callers once those callers are recompiled.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        int UnblockPIN([In()] dorrezoCardType eCardType, [In()] dorrezoPINType ePINType, [In()] [MarshalAs(UnmanagedType.BStr)] string strPUK = "", [In()] [MarshalAs(UnmanagedType.BStr)] string strNewPIN = "");
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        int VerifySpecificPIN([In()] dorrezoCardType eCardType, [In()] dorrezoPINType ePINType, [In()] [MarshalAs(UnmanagedType.BStr)] string strPIN = "");
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        int ChangePIN([In()] dorrezoCardType eCardType, [In()] dorrezoPINType ePINType, [In()] [MarshalAs(UnmanagedType.BStr)] string strOldPIN = "", [In()] [MarshalAs(UnmanagedType.BStr)] string strNewPIN = "");
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CardTerminals GetCardTerminals();
        
        /// <summary>
        /// slotID and timeout cross as plain 32-bit integers; any meaning given to them is decided
        /// on the native side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        bool WaitForCard([In()] dorrezoCardType eCardType, [In()] int slotID, [In()] int timeout);
        
        /// <summary>
        /// EmergencyDataSet objects come from this method and from NewEmergencyDataSet, and
        /// WriteEmergencyDataSet takes one back as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        EmergencyDataSet ReadEmergencyDataSet([In()] dorrezoHPCMode hpcMode);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        void WriteEmergencyDataSet([In()] [MarshalAs(UnmanagedType.Interface)] EmergencyDataSet pdispEDS);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        bool EjectAnyCard([In()] int cardSlot);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        EmergencyDataSet NewEmergencyDataSet();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Cards FindCards([In()] [MarshalAs(UnmanagedType.BStr)] string TerminalID = "");
        
        /// <summary>
        /// OpenCardChannel and CloseCardChannel each take a Card object passed as an interface
        /// pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        void OpenCardChannel([In()] [MarshalAs(UnmanagedType.Interface)] Card Card);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        void CloseCardChannel([In()] [MarshalAs(UnmanagedType.Interface)] Card Card);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        void ApplyConsentNFD([In()] bool consentFlag);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        bool ReadConsentNFD();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        void AuthorizeSMC();
        
        /// <summary>
        /// The returned enum crosses as its underlying integer value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        dorrezoPINStatus GetPINStatus([In()] dorrezoCardType eCardType, [In()] dorrezoPINType ePINType);
    }
    
    [ComImport()]
    [Guid("ACD8FB60-4E17-4932-9F6D-9543B2ADCD16")]
    [TypeLibType(4160)]
    public interface ICardTerminal {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void Empty();
    }
    
    /// <summary>
    /// Uses the same Item and enumerator pattern as IBinaryDataCollection, but declares no Add or
    /// Remove members and lacks the FNonExtensible flag.
    /// </summary>
    [ComImport()]
    [Guid("F2819CCB-B836-4B12-A28D-628A4DF05457")]
    [TypeLibType(4160)]
    [DefaultMember("Item")]
    public interface ICardTerminals : System.Collections.IEnumerable {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CardTerminal Item([In()] [MarshalAs(UnmanagedType.Struct)] object vtIndex);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d" +
            "50a3a")]
        System.Collections.IEnumerator GetEnumerator();
    }
    
    [ComImport()]
    [Guid("D4EEE177-E96A-4DBD-9720-FDBF1F6C983C")]
    [TypeLibType(4160)]
    [DefaultMember("Item")]
    public interface ICards : System.Collections.IEnumerable {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Card Item([In()] [MarshalAs(UnmanagedType.Struct)] object vtIndex);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d" +
            "50a3a")]
        System.Collections.IEnumerator GetEnumerator();
    }
    
    [ComImport()]
    [Guid("5F3E73C0-9CD7-4A8C-BFFB-859B072A1058")]
    [TypeLibType(4160)]
    public interface IChangeHistory {
        /// <summary>
        /// The property and its getter carry the same DispId. With no setter declared, managed code
        /// cannot assign the value through this interface.
        /// </summary>
        [DispId(1)]
        string ChangerId { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void Empty();
    }
    
    [ComImport()]
    [Guid("2F2D6EF5-E806-4C64-A5A6-74F90B86D41F")]
    [TypeLibType(4160)]
    public interface IClause : ICriteria {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void Empty();
    }
    
    [ComImport()]
    [Guid("1F4842D0-FA79-4F92-B178-8277CFE9D16F")]
    [TypeLibType(4160)]
    public interface ICode {
        /// <summary>
        /// Each of the three properties has a getter and setter that share one DispId. The setter
        /// marshals its incoming value as a BSTR through the param target, matching the getter's
        /// return.
        /// </summary>
        [DispId(1)]
        string Code { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(2)]
        string System { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(3)]
        string SystemName { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void Empty();
    }
    
    [ComImport()]
    [Guid("2FB04A30-AC35-4ED8-8BB3-F443E9C60DAE")]
    [TypeLibType(4160)]
    public interface IConfiguration {
        /// <summary>
        /// The value is marshalled as a VARIANT. A boxed int, for example, crosses as VT_I4, and
        /// getProperty returns whatever VARIANT type the native side holds, unboxed to the matching
        /// managed type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void setProperty([In()] [MarshalAs(UnmanagedType.BStr)] string bstrPropName, [In()] [MarshalAs(UnmanagedType.Struct)] object vtVal);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object getProperty([In()] [MarshalAs(UnmanagedType.BStr)] string bstrPropName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void Apply();
        
        /// <summary>
        /// The returned BSTR is converted to a managed string, and the native buffer is freed by
        /// the marshaler.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetCurrentINIPath();
    }
    
    /// <summary>
    /// Forms a chain with IConnectorPINEvent, which extends this interface, and IConnectorEvent,
    /// which this extends. Each level redeclares only Empty at DispId 6.
    /// </summary>
    [ComImport()]
    [Guid("C6CE507E-5AC6-4D5D-B755-31F4D1EE923D")]
    [TypeLibType(4160)]
    public interface IConnectorCardEvent : IConnectorEvent {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void Empty();
    }
    
    [ComImport()]
    [Guid("4A7845D3-9FAE-4EE6-A58D-DB27B37C12A8")]
    [TypeLibType(4160)]
    public interface IConnectorCardEventSubscription : IEventSubscription {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void Empty();
    }
    
    [ComImport()]
    [Guid("77358E45-BE26-4718-898C-635D95C562CE")]
    [TypeLibType(4160)]
    public interface IConnectorEvent {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void Empty();
    }
    
    [ComImport()]
    [Guid("1748B79D-32AC-4C48-A8B8-D662F1CF38E5")]
    [TypeLibType(4160)]
    public interface IConnectorEventManager {
        /// <summary>
        /// Subscribe and SubscribeOne each return a BSTR. Unsubscribe and RetriveSubscriptionInfos
        /// each take a BSTR argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Subscribe([In()] [MarshalAs(UnmanagedType.Interface)] EventSubscriptions Subscriptions);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SubscribeOne([In()] [MarshalAs(UnmanagedType.Interface)] EventSubscription Subscription);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void Unsubscribe([In()] [MarshalAs(UnmanagedType.BStr)] string SubscriptionID);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        EventSubscriptions RetriveSubscriptionInfos([In()] [MarshalAs(UnmanagedType.BStr)] string SubscriptionID);
        
        /// <summary>
        /// Takes an enum value that crosses as its underlying integer and returns a new
        /// subscription object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        EventSubscription NewSubscription([In()] dorrezoConnectorEventType EventType);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        EventSubscriptions NewSubscriptions();
    }
    
    [ComImport()]
    [Guid("88158978-FA79-42DA-9287-3038A47204EE")]
    [TypeLibType(4160)]
    public interface IConnectorPINEvent : IConnectorCardEvent {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void Empty();
    }
    
    [ComImport()]
    [Guid("D01763A9-FC00-4D14-9BE6-3F37A1C74E52")]
    [TypeLibType(4160)]
    public interface IConnectorSystemEvent : IConnectorEvent {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void Empty();
    }
    
    [ComImport()]
    [Guid("73A43B8C-AC9D-4CBF-BCD4-ADA2777ABCF6")]
    [TypeLibType(4160)]
    public interface IConnectorSystemEventSubscription : IEventSubscription {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void Empty();
    }
    
    [ComImport()]
    [Guid("5EE8161B-9EB8-41BA-97F2-D476994F462A")]
    [TypeLibType(4160)]
    public interface IContainer : IContainerInfo {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void Empty();
    }
    
    [ComImport()]
    [Guid("14BA3A63-9CC5-4ACD-8A12-B9D206FCD6F4")]
    [TypeLibType(4160)]
    public interface IContainerInfo : IEntry {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void Empty();
    }
    
    [ComImport()]
    [Guid("9CC5EC06-3C1E-481E-86D5-59AA913E0C9F")]
    [TypeLibType(4160)]
    public interface IContractData {
        /// <summary>
        /// All three properties are getter-only. The two object-typed ones come back as interface
        /// pointers wrapped by the runtime.
        /// </summary>
        [DispId(1)]
        CyriVik.EnumValue CardSpecification { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(2)]
        string CardTerminalId { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(3)]
        CyriVik.Patient Patient { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        void Empty();
    }
    
    [ComImport()]
    [Guid("B8B05BF4-8411-4029-B517-15DA80AD64A3")]
    [TypeLibType(4160)]
    public interface IContractManager {
        /// <summary>
        /// The parameters are marked Optional without a default value, so C# callers may omit them
        /// and the default for string is passed in their place.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        bool GetUpToDate([In()] [Optional()] [MarshalAs(UnmanagedType.BStr)] string strInsurant, [In()] [Optional()] [MarshalAs(UnmanagedType.BStr)] string strInsurer, [In()] [Optional()] [MarshalAs(UnmanagedType.BStr)] string strUpToDateCriteria);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        InsurantStatus GetInsurantStatus([In()] [Optional()] [MarshalAs(UnmanagedType.BStr)] string strInsurant, [In()] [Optional()] [MarshalAs(UnmanagedType.BStr)] string strInsurer);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        bool UpdateOnEHC();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void FillInsurance([In()] [MarshalAs(UnmanagedType.Interface)] Insurance pdispInsurance, [In()] [MarshalAs(UnmanagedType.Interface)] ContractData pdispContractData);

        /// <summary>
        /// This property carries DispId 2 but is declared after FillInsurance, so its getter takes
        /// the vtable slot after FillInsurance. Moving it would change that slot.
        /// </summary>
        [DispId(2)]
        CyriVik.ContractData ContractData { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
    
    [ComImport()]
    [Guid("224611EA-80EC-4677-B08A-1164D1846361")]
    [TypeLibType(4160)]
    public interface ICriteria {
        /// <summary>
        /// Base of IClause, which also redeclares Empty at DispId 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void Empty();
    }
}
