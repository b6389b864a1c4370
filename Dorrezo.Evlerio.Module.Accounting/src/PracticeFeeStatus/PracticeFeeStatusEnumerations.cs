namespace Dorrezo.Evlerio.Module.Accounting.PracticeFeeStatus
{
    /// <summary>
    /// Enumeration of all displayed states within the practice fee status overview
    /// </summary>
    public enum PracticeFeeStatusEnum
    {
        /// <summary>
        /// The values start at 1, not 0, so a zero value matches no state.
        /// </summary>
        All = 1,                            // alle
        Open = 2,                           // offen
        PaidCash = 3,                       // bar bezahlt
        PaidRemittance = 4,                 // bezahlt durch Überweisung/Banklastschrift
        NotApplicable = 5,                  // keine Praxisgebühr anfallend
        Exempt = 6,                         // befreit
        DemandBillExpired = 7,              // Mahnung versandt, Frist verstrichen
        DemandBillNotExperid = 8,           // Mahnung versandt, Frist noch nicht verstrichen
        DemandBillNotDeliverable = 9,       // Mahnung nicht zustellbar
        /// <summary>
        /// Covers submitted direct debits and any other state not listed above.
        /// </summary>
        DebidAdviceOrOthers = 10,            // Lastschrift eingereicht, sonstige
        /// <summary>
        /// Used when the data are not enough to pick one of the other states.
        /// </summary>
        Unknown = 11                         // not enough information to determine status
    }

    /// <summary>
    /// Depending enumeration of the used
    /// accounting type
    /// </summary>
    public enum AccountingTypeEnum
    {
        /// <summary>
        /// Starts at 1, so a zero value matches no accounting type.
        /// </summary>
        GKV = 1,
        WELDELOR = 2
    }
}
