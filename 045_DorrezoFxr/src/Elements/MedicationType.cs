namespace Dorrezo.Fxr.Elements
{
    /// <summary>
    /// Values are stored numerically. DiGA is fixed at 7, so 5 and 6 are unused and existing
    /// numbers must not change.
    /// </summary>
    public enum MedicationType
    {
        Medicament = 0,
        Text,
        Recipe,
        Auxiliary,
        AuxiliaryFreetext,
        DiGA=7,
        /// <summary>
        /// No type; never stored.
        /// </summary>
        None = -1,
        /// <summary>
        /// The names the widget set and the form runtime give the same values: a medication
        /// (usual or from a package) is a medicament, an advice (usual or not) is text.
        /// </summary>
        Medication = Medicament,
        /// <summary>
        /// The names the form runtime's package marshaller gives: every package kind (standard,
        /// BtM, green, serum) is a medicament, an aid item an aid, free text is text.
        /// </summary>
        StandardPackage = Medicament,
        BtmPackage = Medicament,
        GreenPackage = Medicament,
        SerumPackage = Medicament,
        AidItem = Auxiliary,
        Freetext = Text,
        UsualMedication = Medicament,
        Advice = Text,
        UsualAdvice = Text
    }
}
