namespace Dorrezo.Evlerio.Module.HausarztPlus.Accounting
{
    using Dorrezo.Evlerio.Beo.Common;

    /// <summary>
    /// Delegat zum Starten eines Abrechnungsvorgangs.
    /// </summary>
    /// <param name="careProviderID">Kostenträger-ID.</param>
    /// <param name="identifyingContractName">Name des Vertrags.</param>
    /// <param name="simulate">True = Abrechnung nur simulieren.</param>
    /// <param name="checkClinicalPictures">True = Krankheitsbilder prüfen.</param>
    internal delegate void StartAccountingProcess(long careProviderID, string identifyingContractName, bool simulate, bool checkClinicalPictures);

    /// <summary>
    /// Delegat zum Starten eines Abrechnungsvorgangs für ein vorgegebenes Quartal.
    /// </summary>
    /// <param name="careProviderID">Kostenträger-ID.</param>
    /// <param name="identifyingContractName">Name des Vertrags.</param>
    /// <param name="simulate">True = Abrechnung nur simulieren.</param>
    /// <param name="checkClinicalPictures">True = Krankheitsbilder prüfen.</param>
    /// <param name="quarterToUse">Zu verwendendes Quartal.</param>
    internal delegate void StartAccountingProcessWithQuarter(long careProviderID, string identifyingContractName, bool simulate, bool checkClinicalPictures, Quarter quarterToUse);
}
