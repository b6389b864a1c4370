namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
    /// <summary>
    /// Kind of a package document (DocumentInfo.Type); PackageData.getDocumentInfo picks the first document of a kind.
    /// </summary>
    public enum DocumentInfoType
    {
        None,
        Unknown,
        Category,
        IndicationMechanism,
        Contraindication,
        Dose,
        Sideeffect,
        Notices,
        Keeping,
        Sales,
        PublicInformation,
        Other,
        RdbIndikationGebiete,
        RdbKontraindikationen,
        RdbNebenwirkungen,
        RdbWechselwirkungen,
        RdbWarnhinweise,
        RdbDosierung,
        RdbSchwangerschaft,
        RdbStillzeit
    }
}
