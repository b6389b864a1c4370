using System;

namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// The enum is marked serializable, so the numeric values travel with stored or transmitted
    /// data; renumbering a member changes what existing data means.
    /// </summary>
    [Serializable()]
    public enum ProcedureType
    {
        /// <summary>
        /// Zero is the default for an unset value. Members prefixed with x keep their numbers so
        /// older stored values still map, and the gap between 18 and 36 is intentional numbering,
        /// not free space to fill casually.
        /// </summary>
        None = 0,
        /// <summary>
        /// ADD NEW PATIENT 
        /// </summary>
        AddNewPatient = 1,
        /// <summary>
        /// PATIENTENAUSWAHLKARTE
        /// </summary>
        PatientFileCard = 2,
        /// <summary>
        /// PXS SYNCHRONISATION
        /// </summary>
        PxsSynchronisation = 3,
        /// <summary>
        /// MST-Rezept
        /// </summary>
        KvPrescription = 4,
        /// <summary>
        /// PRIVATE PRESCRIPTION 
        /// </summary>
        PrivatePrescription = 5,
        /// <summary>
        /// eIV ???
        /// </summary>
        EPrescription = 6,
        /// <summary>
        /// DIAGNOSIS MANAGEMENT 
        /// </summary>
        DiagnosisManagement = 7,
        /// <summary>
        /// MEDICAL STAMMDATEN 
        /// </summary>
        Notfalldaten = 8,
        /// <summary>
        /// eMutterpass
        /// </summary>
        EMutterpass = 9,
        /// <summary>
        /// eKinderuntersuchungsheft-Daten direkt abfragen (Eintrag in HMGUI-Menü-Datei hat jedoch nur für eMutterpass Gültigkeit)
        /// </summary>
        xOldEKinderUntersuchungsheft = 10,
        /// <summary>
        /// Wundbehandlung öffnen
        /// </summary>
        WoundTreatment = 11,

		/// <summary>
		/// BTM Rezept
		/// </summary> 
        xOldBtmPrescription = 12,

		/// <summary>
		/// Einweisung
		/// </summary> 
		xOldHospitalization = 13,

		/// <summary>
		/// Überweisung
		/// </summary> 
        xOldReferral = 14,
        /// <summary>
        /// Electronic Prescription
        /// </summary>
        ShowEPrescription = 15,
        /// <summary>
        /// Leistungsvergabe
        /// </summary>
        Leistungsvergabe = 16,
        /// <summary>
        /// GreenPescriptionFormular
        /// </summary> 
        GreenPrescription = 17,
        /// <summary>
        /// AssignTreatmentData
        /// </summary> 
        xAssignTreatmentData = 18,
        /// <summary>
        /// ADD NEW PATIENT 
        /// </summary>
        xHpAddNewPatient = 36,

        /// <summary>
        /// Hp PatientenLeistungsverwaltung
        /// </summary>
        xHpLeistungsverwaltung = 37,

        /// <summary>
        /// Hp Vordruck
        /// </summary>
        xHpPrescription = 38,

        /// <summary>
        /// Hp Patientenakte
        /// </summary>
        xHpPatientFileCard = 39,

        /// <summary>
        /// Hp PatientenLeistungsverwaltung
        /// </summary>
        xHpDiagnosisManagement = 40,

        /// <summary>
        /// Hp Praxissyncronise
        /// </summary>
        xHpPxsSynchronisation = 41,

        /// <summary>
        /// Hp Vertragsteilnahme
        /// </summary>
        xHpVertragsteilnahme = 42,

        /// <summary>
        /// Hp GreenPrescriptionFormular
        /// </summary>
        xHpGreenPrescription = 43,

        /// <summary>
        /// Hp AssignTreatmentData
        /// </summary>
        xHpAssignTreatmentData = 44,

        /// <summary>
        ///  Hp Add new waitingroom
        /// </summary>
        xHpAddWaitingRoom = 45,

        // The record entry types the patient record service opens by name (their IdentName is
        // the member's name): the patient's data, contract participation, services, KV and BTM
        // prescriptions, PACS images, care record, permanent diagnoses and the waiting room.
        ShowNewPatient = 46,
        ShowFullNewPatient = 47,
        ShowPatientMainData = 48,
        ShowFullPatientMainData = 49,
        ShowPatient = 50,
        Vertragsteinahme = 51,
        HaLeistungsverwaltung = 52,
        KVEPrescription = 53,
        BtmPrescription = 54,
        RequestAllPacsImages = 55,
        RequestAllPacsImagesStudy = 56,
        VersorgungRecord = 57,
        LongTermDiagnosis = 58,
        FullLongTermDiagnosis = 59,
        PermanentDiagnosis = 60,
        FullPermanentDiagnosis = 61,
        WaitingRoom = 62
    }
}
