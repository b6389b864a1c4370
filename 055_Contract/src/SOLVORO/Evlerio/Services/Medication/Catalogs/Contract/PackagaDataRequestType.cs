namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
    /// <summary>
    /// What a package data request asks for; the catalogue service chooses its search from it.
    /// </summary>
    public enum PackagaDataRequestType
    {
        None,
        Unknown,
        Default,
        Pcn,
        PCN,
        Pcns,
        PcnList,
        Name,
        PackageName,
        Agent,
        AgentPartial,
        MonoAgentComplete,
        Atc,
        AtcCode,
        AtcName,
        Classification,
        ClassificationName,
        CompanyName,
        CompanyInformation,
        EquivalentList,
        Indication,
        IcdCode,
        IcdFreitext,
        SearchText,
        SimpleSearch,
        AlphabeticSearch,
        FieldValidation,
        ThroughGivenData,
        LastNeeded,
        LastPrescriptions,
        BundleItems,
        Advertised,
        Accident,
        Drugstore,
        ErpSPrefered,
        DiGa,
        DiGa_Filter,
        DiGaExtendedSearch,
        DigaPackages
    }
}
