namespace Dorrezo.Evlerio.DataExchange.Xdt.Ldt
{
    /// <summary>
    /// LDT record types (Satzart) a finding is created for.
    /// </summary>
    public enum LdtFindingTyp
    {
        /// <summary>Labor-Facharztbericht (8201)</summary>
        LaboratorySpecialistFinding = 8201,
        /// <summary>Laborgemeinschaftsbericht (8202)</summary>
        LaboratoryCommunity = 8202,
        /// <summary>Mikrobiologiebericht (8203)</summary>
        MicrobiologyReport = 8203,
        /// <summary>Sonstiger Bericht (8204)</summary>
        OtherReport = 8204
    }

    /// <summary>
    /// LDT gender value: 1 = male, 2 = female, 3 = unknown.
    /// </summary>
    public enum PatientGenderState
    {
        Male = 1,
        Female = 2,
        Unknwon = 3
    }
}
