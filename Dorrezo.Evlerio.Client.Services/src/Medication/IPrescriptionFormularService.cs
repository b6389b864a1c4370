using Dorrezo.Common.Services;
using System;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Client.Services.Medication
{
    /// <summary>Flags to these kind of prescription formulars</summary>
    [Flags]
    public enum PrescriptionFormularFlag
    {
        /// <summary>
        /// This enum is a flags set, so values combine bitwise, for example Chargeable | Noctu = 6.
        /// Zero means no flag, and tests should use HasFlag or a mask rather than equality.
        /// </summary>
        None = 0,
        /// <summary>BMP Bundesmantelvertrag, Rezepte die Patient selber bezahlen muss. Rabattverträge sind hier zu berücksichtigen</summary> 
        NonChargeable = 1,  // private, non bmv
        /// <summary>BMP Bundesmantelvertrag, Rezepte die bei einer Krankenkasse abgerechnet werden können. Rabattverträge sind hier zu berücksichtigen</summary>
        Chargeable = 2,  // kv , bmv
        /// <summary>Notfallrezept</summary> 
        Noctu = 4,  // noctu
        /// <summary>Sonstige, Prozedurs Verordnungung etc</summary>
        Misc = 8,   // Prozedurs Verordnung
        /// <summary>Beimengungsverbot, auch abgekürzt BVG</summary>
        BVG = 16,
        /// <summary>Hilfsstoffe sind an das Arzneimittelgesetz gebunden</summary>
        Additive = 32, // Hilfsstoffe
        /// <summary>Kulturmedium</summary>
        Serum = 64,    // Seren, Kulturmedium
        /// <summary>Verbrauchsmittel für die Klinik</summary>
        ClinicConsumable = 128, // Klinik-Verbrauchsmittel
        /// <summary>BMP steht für Bundesanhänge, in diesem Fall ist der Grund etc hinzuzufügen </summary>
        ReasonRequested = (1 << 8), // Grund im BMP wird benoetigt
        /// <summary>Privatunfall</summary>
        PrivateAccident = (1 << 9), // Rezept ist für Unfall
        /// <summary>Arbeitsunfall</summary>
        WorkAccident = (1 << 10), // Rezept ist für Arbeitsunfall,
        /// <summary>gross gedrucktes Rezeptformular benutzen</summary>
        LargeScalePrinting = (1 << 11),
        /// <summary>Boxes of the paper recipe the older plug-ins read: Hilfsmittel, Gebührenpflicht, Sprechstundenbedarf, gebührenfrei, Begründungspflicht, Impfstoff</summary>
        Aid = (1 << 12),
        Obligatory = (1 << 13),
        OnDemand = (1 << 14),
        FreeText = (1 << 15),
        ObligatoryRestricted = (1 << 16),
        Vaccin = (1 << 17)
    }

    /// <summary>
    /// Identifies the type of prescription
    /// </summary>
    public enum PrescriptionFormularType
    {
        /// <summary>
        /// Stored numeric values; append new types instead of renumbering. KvClassic uses 10 even
        /// though it is related to Kv.
        /// </summary>
        None = 0,
        /// <summary>
        /// KV Bereich Vordruck, die keine BtM sind
        /// </summary>
        Kv = 1,
        /// <summary>
        /// KV Bereich e-Vordruck, die keine BtM sind
        /// </summary>
        KvE = 2,
        /// <summary>
        /// Private Vordruct, die keine BtM sind
        /// </summary>
        Private = 3,
        /// <summary>
        /// Private e-Vordruck, die keine BtM sind
        /// </summary>
        PrivateE = 4,
        /// <summary>
        /// Privat und private e-Vordrucke BtM, nein alle vier sind von einem Typ
        /// </summary>
        Btm = 5,
        /// <summary>
        /// Grüne Rezepte
        /// </summary>
        Green = 6,

        /// <summary>
        /// No description is given here; the value stays at 7 for compatibility with stored data.
        /// </summary>
        TRecipe = 7,
        AMTHO = 8,
        /// <summary>
        /// Sprechstundenbedarf
        /// </summary>
        SSB = 9,
        /// <summary>
        /// Classic KV formular, numbered after SSB so existing values stay where they are.
        /// </summary>
        KvClassic = 10,
        /// <summary>
        /// SUT prescription form
        /// </summary>
        SUTPrescriptionFormular = 11,
        /// <summary>
        /// Aid (Hilfsmittel) prescription form
        /// </summary>
        AuxiliaryPrescriptionFormular = 12,
        /// <summary>
        /// Names the form runtime gives the formular types: BtM, green, KV, private and
        /// Sprechstundenbedarf (institute) prescriptions.
        /// </summary>
        BtmPackage = Btm,
        GreenRecipePackage = Green,
        KVFormular = Kv,
        PrivateFormular = Private,
        InstitutsPackage = SSB,
        /// <summary>
        /// KV prescription of a serum (vaccine); it fits only an enabled, empty selector
        /// </summary>
        SerumPackage = 13,
        /// <summary>E-prescription of no particular kind (the medication module maps it both ways)</summary>
        EPrescription,
        /// <summary>Prescription of a digital health application (DiGA)</summary>
        DiGa,
        /// <summary>Dressings (Verbandmittel) and a GKV request of a T-recipe product, as the medication module's formular check recommends them</summary>
        Mull,
        NormalT,
    }

    /// <summary>
    /// Members after None are numbered implicitly from 1, so inserting a member in the middle
    /// shifts every later value; always append at the end.
    /// </summary>
    public enum PrescriptionPackageType
    {
        None = 0,
        Medicament,
        MedicamentFreetext,
        Auxiliary,
        Recipe,
        AuxiliaryFreetext,
        ContinuousMedication,
        DiGA,
        /// <summary>
        /// A package type the client does not know (taken over from a stored prescription)
        /// </summary>
        AlternativeInformation,
        /// <summary>Picked from the practice's own list (formulary).</summary>
        Formulary,
        /// <summary>Taken on the legal basis of the taking plan (BMP).</summary>
        LegalBasisTakingPlan,
        /// <summary>A package exchanged for an equivalent one (aut idem).</summary>
        AutIdem,
        /// <summary>Packages by the selector they were picked in (older prescription plug-ins).</summary>
        BTM,
        GreenFormularMedication,
        /// <summary>A KV form's medication is the common medicament package the search prescribes.</summary>
        KVFormularMedication = Medicament,
        LaborwerteFormularMedication = GreenFormularMedication + 2,
        FromBlisterWarehouse,
        /// <summary>Package kinds the form runtime marshals to the form's medication type.</summary>
        BtmPackage,
        GefDesPackage,
        GreenPackage,
        SerumPackage,
        /// <summary>Package kinds the medication module's search and prescription lists tell apart.</summary>
        MedicamentPartialPackage,
        AuxiliaryParagraph36Point5,
        ActiveIngredient,
        CombinationPackage,
        TRecipe,
        ContextFreePackage,
        MedicamentFromHospitalCatalog,
        TemporarilyMissingMedicament,
        DrugWithPrescriptionPackageCode,
        DrugWithCatalog,
        /// <summary>Package kinds by the formular of the form in front (private, T-recipe).</summary>
        PrivateFormular,
        TCaseFormular,
        /// <summary>The names the form runtime gives the kinds above.</summary>
        Medication = Medicament,
        StandardPackage = Medicament,
        Freetext = MedicamentFreetext,
        AidItem = Auxiliary,
        DiGANewPrescription = DiGA,
        /// <summary>The names the medication module gives the kinds above.</summary>
        Unknown = None,
        MedicamentPackage = Medicament,
        CommonPackage = Medicament,
        FreeText = MedicamentFreetext,
        FormulaText = Recipe,
        AuxiliaryParagraph33Point0 = Auxiliary,
        MedicalAid = Auxiliary,
        TakingPlan = LegalBasisTakingPlan,
        Narcotic = BTM,
        DiGa = DiGA,
        Digas = DiGA,
        GkvFormular = KVFormularMedication,
        AuxiliaryPrescription = Auxiliary,
        BtmFormular = BtmPackage,
        GreenFormular = GreenFormularMedication
    }

    /// <summary>
    /// Extra action the caller should take after a prescription response; AutIdem is 1 by implicit
    /// numbering.
    /// </summary>
    public enum CreatePrescriptionResponseActionType
    {
        None = 0,
        AutIdem,
        /// <summary>
        /// The formular is to be shown
        /// </summary>
        DefiniteShowFormular,
        /// <summary>
        /// An authorization form may have to be shown
        /// </summary>
        IndefiniteShowAuthorizationForm
    }

    /// <summary>
    /// Implicitly numbered: Succeeded = 1 through NotSupportedRecipe = 6. Zero means no result was
    /// set, so callers should test for Succeeded rather than for a non-zero value.
    /// </summary>
    public enum ResultCode
    {
        None = 0,

        Succeeded,
        CanceledByUser,
        UnhandledException,
        InvalidRequest,
        ProcessingRebatesFailed,
        NotSupportedRecipe//used in CreatePrescriptionRequestProcessor while FK 3001=5; not used on software portal
    }

    /// <summary>
    /// Kind of prescription request; implicit values 1 to 3 follow declaration order.
    /// </summary>
    public enum PrescriptionRequestType
    {
        None = 0,
        PrescriptionFormular,
        MedicationTakingPlan,
        AMTHO,
        /// <summary>Packages taken over from a medication search window</summary>
        SearchWindow,
        /// <summary>The names the form runtime's medication binding gives the KV and AMTHO requests.</summary>
        KVFormular = PrescriptionFormular,
        AMTHOFormular = AMTHO
    }

    /// <summary>
    /// Private API for the opening and resolving of PrescriptionFormulars, called by plugins and the
    /// QuickPrescriptionDialog etc.
    /// </summary>
    public interface IPrescriptionFormularService : IService, ICommonService
    {
        /// <summary>
        /// Saved, edit-cancelled and deleted events are raised through the matching Throw methods
        /// below.
        /// </summary>
        event EventHandler<PrescriptionFormularChangedEventArgs> FormularSaved;

        event EventHandler<PrescriptionFormularChangedEventArgs> FormularEditCanceled;

        event EventHandler<PrescriptionFormularChangedEventArgs> FormularDeleted;

        /// <summary>
        /// Saved passes the whole formular, while cancel and delete pass only its id, because after
        /// a delete there is no formular left to send.
        /// </summary>
        void ThrowFormularSaved(PrescriptionFormular formular);

        void ThrowFormularEditCanceled(string formularID);

        void ThrowFormularDeleted(string formularID);

        /// <summary>
        /// open a new btm prescription. Does the rule check for btm and open a new prescription
        /// </summary>
        /// <returns>Is a prescription created?</returns>
        string OpenNewBtmPrescription();

        /// <summary>
        /// open a new emergency practice fee receipt
        /// </summary>
        /// <returns>the key of the view</returns>
        string OpenNewEmergencyPracticeFeeReceipt();

        /// <summary>
        /// open a new green prescription
        /// </summary>
        /// <returns></returns>
        string OpenNewGreenPrescription();


        /// <summary>
        /// open a new SSB prescription (Sprechstundenbedarf)
        /// </summary>
        /// <returns></returns>
        string OpenNewSSBPrescription();

        /// <summary>
        /// Like the other OpenNew methods, this returns the key of the opened view.
        /// </summary>
        string OpenNewHospitalization();

        /// <summary>
        /// create a eKv prescription
        /// </summary>
        /// <returns></returns>
        string OpenNewKvEPrescription();

        /// <summary>
        /// create a new kv prescription
        /// </summary>
        /// <returns>The key to the new subview.</returns>
        string OpenNewKvPrescription();

        /// <summary>
        /// create a new kv classic prescription
        /// </summary>
        /// <returns>the key to the subview</returns>
        string OpenNewKvClassicPrescription(DataContext dataContext);

        /// <summary>
        /// open a new practice fee receipt
        /// </summary>
        /// <returns>the key of the view</returns>
        string OpenNewPracticeFeeReceipt();

        /// <summary>
        /// create a ePrivate prescription
        /// </summary>
        /// <returns></returns>
        string OpenNewPrivateEPrescription();
        
        /// <summary>
        /// create a new private prescription
        /// </summary>
        /// <returns>The key to the new subview.</returns>
        string OpenNewPrivatePrescription();

        /// <summary>
        /// Opens the formular type numbered TRecipe = 7.
        /// </summary>
        string OpenNewTRecipePrescription();

        string OpenNewReferral();


        /// <summary>
        /// translates the String from the PlugIn into a fixed Shared.PrescriptionFormularType.
        /// </summary>
        /// <param name="formularTemplateIdentifier"> the identifier opens this template on PlugIn</param>
        /// <param name="formularType"> saves the resolved type of a prescription </param>
        /// <returns>True if the formularIdentifier Value and KV- Bereich are valid</returns>
        bool TryResolvePrescriptionFormularTypeFromMetaData(string formularTemplateIdentifier, out PrescriptionFormularType formularType);

        /// <summary>
        /// Translates Type of Prescription a Template and a Form QuickAccess Creation Date.
        /// </summary>
        /// <param name="formularType"> resolved type of a prescription </param>
        /// <param name="formularTemplateIdentifier"> sets the template identifier to this template on PlugIn</param>
        /// <param name="validFromDate"> sets the forms QuickAccess Creation Date</param>
        /// <returns>True if the formularType is valid</returns>
        bool TryResolveFormularType(PrescriptionFormularType formularType, out string formularTemplateIdentifier, out DateTime validFromDate);
 
    }
}
