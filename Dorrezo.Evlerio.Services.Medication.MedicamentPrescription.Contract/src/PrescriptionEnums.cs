using System;
namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    /// <summary>
    ///     Used for getting the correct medication from the package
    /// </summary>
    public enum AutIdemBehaviour
    {
        /// <summary>
        ///     No specific standard presets
        /// </summary>
        None,

        /// <summary>
        ///     Choose this to set AutIdem to 'set' each time the prescription is build
        /// </summary>
        SetAlways,

        /// <summary>
        ///     Choose this to set AutIdem to 'set' if the patient is rebated
        /// </summary>
        SetRebatedForPatient
    }

    /// <summary>
    /// Values are implied by member order; inserting or reordering members changes the stored
    /// numbers, so new keys go at the end.
    /// </summary>
    public enum MetaDataType
    {
        None,
        AutIdem,
        TakingPlan,
        TakenFrom,
        TakenUntil,
        CommonPatientAge,
        PackageAmount,
        RebatesCategory,
        ReferenceKey,
        PatientGender,
        ContractPatientAge,
        PrescriptionContext,
        TakingplanDisplayText,
        TakingplanEnoughUntil,
        TakingplanEveningAdvice,
        TakingplanMorningAdvice,
        TakingplanMealAdvice,
        TakingplanNightAdvice,
        TakingplanNoonAdvice,
        TakingplanMedicationSource,
        TakingplanMedicationUnit,
        TakingplanComment,
        TakingplanRepititionAdvice,
        Contracts,
        IK,
        ContractCareProvider,
        /// <summary>
        ///     PatientReconciliationID from DORREZO HealthCard in this case
        /// </summary>
        AuxiliaryID,
        TakingplanWhenNecessaryAdvice,
        TakingplanReasonForIntake,
        DiGACacheTimeStamp,
        // Keys the prescription service and its data provider store as well.
        CreateTakingPlan,
        PhysicianCode,
        PhysicianName,
        MedicationStatus,
        PackageID,
        DiGAID,
        // The data provider's names for keys above (aliases; they take no number of their own).
        TakingInstruction = TakingPlan,
        Amount = PackageAmount,
        PatientContext = PrescriptionContext
    }
    /// <summary>
    /// Members after Categorized are not prescriptions; range checks over prescription kinds must
    /// stop before Takingplan.
    /// </summary>
    public enum PrescriptionType
    {
        None,
        Prescription,
        Continuous,
        Emergency,
        Categorized, // == Kat. Prescription
        // things after this point are not prescriptions
        Takingplan,
        // The prescription service's names for medicament prescriptions (aliases of Prescription).
        Medicament = Prescription,
        Medication = Prescription,
        BtM = 6
    }

    /// <summary>
    /// None is the zero default, so an unset result never reads as Succeeded.
    /// </summary>
    public enum ResultCode
    {
        None,
        Succeeded,
        InvalidRequest,
        UnhandledException,
        NoResult,
    }

    public enum PrescriptionContextType
    {
        None,
        Barmer,
        Hzv,
        VALRODEX_BW,
        AfternoonHelp,
        /// <summary>No special contract context (alias of None).</summary>
        Normal = None
    }

    /// <summary>
    /// Each member is a single bit, so values combine with bitwise OR, e.g. Chargeable | Noctu is
    /// 6.
    /// </summary>
    [Flags]
    public enum PrescriptionFormularFlag
    {
        None=0,
        NonChargeable=0b000000000001,
        Chargeable=0b000000000010,
        Noctu=0b000000000100,
        Misc=0b000000001000,
        BVG=0b000000010000,
        Additive=0b000000100000,
        Serum=0b000001000000,
        ClinicConsumable = 0b000010000000,
        ReasonRequested = 0b000100000000,
        PrivateAccident = 0b001000000000,
        WorkAccident = 0b010000000000,
        LargeScalePrinting = 0b100000000000
    }

    public enum PrescriptionFormularType
    {
        None,
        KV,
        Btm,
        Private,
        Green,
        KvE,
        PrivateE,
        SSB,
        TRecipe,
        AMTHO,
        EPrescription,
    }

    /// <summary>
    /// Values are explicit and 6 is unused; keep the numbers stable when adding members.
    /// </summary>
    public enum PrescriptionPackageType
    {
        None=0,//used by medikation.net
        Medicament=1,
        MedicamentFreetext=2,
        Auxiliary =3,
        Recipe=4,
        /// <summary>
        /// Stored numbers are fixed by the explicit values, so a new member needs a new number.
        /// </summary>
        AuxiliaryFreetext=5,//maps to Hilfsmittel aus freitext, if used within rekord its a broken auxilairy mapping with falsy transformation 
        DiGA =7,
        /// <summary>The service's names: a package of no known type, and a DiGA prescription.</summary>
        Undefined = None,
        DiGAPrescription = DiGA,
        Formular = 8,
        Tip = 9,
        /// <summary>The names the medication module gives the kinds above.</summary>
        MedicamentPackage = Medicament,
        CommonPackage = Medicament,
        FreeText = MedicamentFreetext,
        FormulaText = Recipe,
        AuxiliaryParagraph33Point0 = Auxiliary,
        /// <summary>Package kinds the medication module's prescription lists tell apart.</summary>
        MedicamentPartialPackage = 10,
        AuxiliaryParagraph36Point5 = 11,
        ActiveIngredient = 12,
        BtmPackage = 13,
        CombinationPackage = 15,
        GreenPackage = 16,
        TakingPlan = 17,
        Narcotic = 18,
        TRecipe = 19,
        ContextFreePackage = 20,
        MedicamentFromHospitalCatalog = 21,
        TemporarilyMissingMedicament = 22,
        DrugWithPrescriptionPackageCode = 23,
        DrugWithCatalog = 24
    }

    /// <summary>
    ///     Found in the cs service timing controller
    /// </summary>
    public enum TypeOfPrescription
    {
        None,
        Medicament,
        Aid,
        DiGa,
        /// <summary>How the medication module's search windows started the prescription: from the original, a drug or an ATC search.</summary>
        Original,
        Drug,
        ATC,
        Prescription = Medicament
    }

    /// <summary>
    /// Found in the CreatePrescriptionRequest
    /// </summary>
    public enum Gender
    {
        Unknown,
        Male,
        Female,
        Undefined,
        Divers,
        /// <summary>Gender taken from the patient data without a check (GenderDef.Femaleunchecked / Maleunchecked).</summary>
        Femaleunchecked,
        Maleunchecked
    }
}
