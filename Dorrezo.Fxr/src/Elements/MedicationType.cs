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
        UsualAdvice = Text,
        /// <summary>
        /// Names older recipe and prescription plug-ins use: no type, the medicament search, the
        /// aid and free-text selectors, each under the value above it stands for.
        /// </summary>
        Undefined = None,
        Invalid = None,
        ProductSearch = Medicament,
        DrugSearch = Medicament,
        Prescription = Medicament,
        Hilfsmittel = Auxiliary,
        Freitext = Text,
        /// <summary>Selector kinds of the older recipe and prescription plug-ins, numbered after DiGA.</summary>
        AidType = 8,
        AidAmendment = 9,
        NotFree = 10,
        Zusatzprodukt = 11,
        IndividualOrder = 12,
        IndividualOrderFreeText = 13,
        BTM = 14,
        GreenFormularMedication = 15,
        KVFormularMedication = Medicament,
        LaborwerteFormularMedication = 17,
        FromBlisterWarehouse = 18,
        /// <summary>Element kinds the medication module writes: T-recipe, Sprechstundenbedarf and a taking plan's combination agent, numbered after the above.</summary>
        TRecipe = 19,
        SSB = 20,
        CombinationAgent = 21,
        /// <summary>The medication module's names for the kinds above: a prescription's line (a drug, or
        /// free text, as an empty selector is), its Rezeptur (free-form recipe).</summary>
        MedicationTypeMedication = Medicament,
        MedicationTypeRecip = Text,
        MedicationTypeFreeform = Recipe,
        MedicationTypeBtm = BTM,
        MedicationTypeSSB = SSB,
        MedicationTypeTRecipe = TRecipe,
        BtmCompliant = BTM,
        Narcotic = BTM,
        Common = Medicament,
        GreenRecipe = GreenFormularMedication
    }
}
