using System;

namespace Dorrezo.Evlerio.Security {

    [Serializable()]
    public enum AccountingMode {
        /// <summary>
        /// These are single choices, with All as 0, and are not bit values. Use AccountingSet to
        /// combine kinds.
        /// </summary>
        Unknown = -1,
        All = 0,
        Gesetzlich = 1,
        Privat = 2,
        BG = 3,
        IV = 4,
        IGEL = 5,
        /// <summary>
        /// No accounting kind chosen, the name of All in 049's record filters and accounting-mode
        /// choices (their "all" item) and of entries that are not accounted.
        /// </summary>
        None = All,
        /// <summary>The filter default: no accounting kind chosen (the same as None).</summary>
        NONE = None,
        /// <summary>The prescription service's name for entries that are not accounted (the same as None).</summary>
        NotAccounted = None,
        /// <summary>A record entry accounted to the practice's billing professional.</summary>
        BillingProfessional = 7,
        /// <summary>Entries accounted to the selected care provider (GDT entries written for it).</summary>
        EmployeeMedicationAccounting = 8,
        Externalamts_Schein,
        /// <summary>The cost center's partner bank account, printed on the forms.</summary>
        Partner,
        /// <summary>A care provider's account for bank transfers (the mandator's standard account).</summary>
        BankTransfer,
        /// <summary>
        /// The accounting mode currently in effect (as a record entry made by the server takes it).
        /// </summary>
        Actual,
        Amts,
        Entry,
        FormRunner,
        TravelMedicalService,
        Work,
        /// <summary>The daily statistic's filter for the GOÄ scheins of the KV kinds (104).</summary>
        GOAE,
        // Kinds 100's services and statistics filter care providers and scheins by.
        Accounting,
        BTag,
        DMP,
        DentalDigitalProcedure,
        HzV,
        // Accounting kinds of the GOÄ-family schedules (020's cost center settings for a schein).
        Amb,
        DiaPsy,
        Dialyse,
        // The private liquidation's (017) private BG accounting, listed beside BG, and the
        // expenses of its daily statistic filter.
        PrivatBG,
        PrivateBG = PrivatBG,
        Auslagen
    }

    [Serializable()]
    [Flags]
    public enum AccountingSet {
        /// <summary>
        /// Powers of two so kinds can be combined. Example: Gesetzlich | Privat = 3.
        /// </summary>
        None = 0,
        Gesetzlich = 1,
        Privat = 2,
        BG = 4,
        IV = 8,
        IGEL = 16,
    }

    [Serializable()]
    public struct ConstantStruct {
        public long ID;
        public string value;
    }

    public enum ContractorType {
        Undefined = 0,
        OMS = 1,
        DMS = 2,
    }

}   // namespace Dorrezo.Evlerio.Security
