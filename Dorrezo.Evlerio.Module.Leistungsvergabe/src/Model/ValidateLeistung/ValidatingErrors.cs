namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model.ValidateLeistung
{
    /// <summary>
    /// Reasons a Leistung fails validation; Undefined is the zero default.
    /// </summary>
    public enum ValidatingErrors
    {
        /// <summary>
        /// Default value when no specific error was set.
        /// </summary>
        Undefined,
        /// <summary>
        /// Abrechnungssummenname: Menge muss > 0 sein
        /// </summary>
        Quantity,
        /// <summary>
        /// Abrechnungssummenname: Erstelldatum
        /// </summary>
        CreationDate,
        /// <summary>
        /// Abrechnungssummenname: Sammelfall/Schein ist null.
        /// </summary>
        ScheinIsNull,
        /// <summary>
        /// Abrechnungssummenname: Sammelfall/Schein-Quartal-Regel verletzt (Quartal des Scheins darf nicht vor dem Quartal des Eintrefftages liegen)
        /// </summary>
        ScheinQuartalViolated,
        /// <summary>
        /// Abrechnungssummenname: Sammelfall/Schein-Blockdatum-Regel verletzt (zu erbringendes Quartal des Scheins muss in der Blockgrenze liegen)
        /// </summary>
        ScheinBlockDateViolated,
        /// <summary>
        /// Abrechnungssummenname: Sammelfall/FK4125 des Scheins verletzt (akteller FK4125 des Scheins muss in der FK4125 der Leistung liegen)
        /// </summary>
        ScheinFK4125Violated,
        /// <summary>
        /// Abrechnungssummenname: Sammelfall/Schein-Leistungs-GebuehrenOrdnung-Mismatch
        /// </summary>
        ScheinLeistungMismatch,
        /// <summary>
        /// Abrechnungssummenname: Sammelfall/Schein-LANR nicht Leistung-LANR
        /// </summary>
        ScheinLANRNotLeistungsLANR,
        /// <summary>
        /// Abrechnungssummenname: Sammelfall/Schein-Leistung Pflichtangabe es fehlt LANR
        /// </summary>
        ScheinLeistungMissingRequiredInformations,
        /// <summary>
        /// Abrechnungssummenname: Sammelfall/Schein-Leistung-IkNotInSVD
        /// </summary>
        ScheinLeistungIkNotInSVD,
        /// <summary>
        /// Valid until date of insurance card must not be violated.
        /// </summary>
        InsuranceCardValidUntilVoilated,
        /// <summary>
        /// DG sheet needs qualification with ICD10 code (EBM 2019-10-01)
        /// </summary>
        OmimNeedsICD10Code,
    }
}
