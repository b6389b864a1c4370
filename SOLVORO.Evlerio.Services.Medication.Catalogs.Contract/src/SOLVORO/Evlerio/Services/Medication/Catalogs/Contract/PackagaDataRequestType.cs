namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
    /// <summary>
    /// What a package data request asks for; the catalogue service chooses its search from it.
    /// A request the callers name twice (the client's and the catalogue service's name) is one value.
    /// </summary>
    public enum PackagaDataRequestType
    {
        None,
        Unknown = None,
        Default = None,
        Pcn,
        PCN = Pcn,
        Pcns,
        BundleItems = Pcns,
        PcnList = Pcns,
        Name,
        SearchText = Name,
        PackageName = Name,
        Agent,
        AgentPartial = Agent,
        MonoAgentComplete,
        SimpleSearch = MonoAgentComplete,
        Classification,
        Indication = Classification,
        AtcCode = Classification,
        Atc = Classification,
        ClassificationName,
        AtcName = ClassificationName,
        CompanyName,
        CompanyInformation = CompanyName,
        EquivalentList,
        IcdCode,
        IcdFreitext,
        AlphabeticSearch,
        FieldValidation,
        ThroughGivenData,
        LastNeeded,
        LastPrescriptions,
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
