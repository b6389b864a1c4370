using System;

namespace Dorrezo.Evlerio.Beo.ScheinManagement
{
    /// <summary>
    /// Which parts of a Schein a query loads besides its header. The flags combine; None is read as
    /// All by the data access, and the data access adds SciPhoxDetails when DORREZO is asked for.
    /// </summary>
    [Flags]
    [Serializable]
    public enum ScheinDataToLoad
    {
        None = 0,
        OnlyHeader = 1 << 0,
        Base = 1 << 1,
        Basics = 1 << 2,
        ScheinBase = 1 << 3,
        Core = 1 << 4,
        ScheinStammdaten = 1 << 5,
        CoveragePeriod = 1 << 6,
        InsuranceHolder = 1 << 7,
        PatientInsurance = 1 << 8,
        PatientInsuranceKvk = 1 << 9,
        PatientParticipation = 1 << 10,
        SciPhoxDetails = 1 << 11,
        DORREZO = 1 << 12,
        SelektiverVertrag = 1 << 13,
        Diagnoses = 1 << 14,
        PermanentsDiagnoses = 1 << 15,
        Leistung = 1 << 16,
        Leistungen = 1 << 17,
        Account = 1 << 18,
        BlockDate = 1 << 19,
        Current = 1 << 20,
        History = 1 << 21,
        Gesamtdaten = 1 << 22,
        ScheinTypesValidDates = 1 << 23,
        NeedsFurtherScheinDetailsDeterminationData = 1 << 24,
        BasicDataWithOnlyParticipationAndSchGroups = 1 << 25,
        All = (1 << 26) - 1,
        ALL = All
    }
}
