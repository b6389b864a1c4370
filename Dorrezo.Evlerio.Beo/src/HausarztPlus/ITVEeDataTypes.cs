namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
  /// <summary>
  /// Beschreibt die Datenfelder von T-Ve
  /// </summary>
  public enum ITVEeDataTypes
  {
    /// <summary>
    /// Anrede
    /// </summary>
    [Dorrezo.Evlerio.Beo.Forms.DisplayText("Anrede")] Anrede,
    /// <summary>
    /// Grund der Überweisung
    /// </summary>
    [Dorrezo.Evlerio.Beo.Forms.DisplayText("Grund der Überweisung")] GrundUeberweisung,
    /// <summary>
    /// Diagnosen
    /// </summary>
    [Dorrezo.Evlerio.Beo.Forms.DisplayText("Diagnosen")] Diagnosen,
    /// <summary>
    /// Jetzige Anamnese
    /// </summary>
    [Dorrezo.Evlerio.Beo.Forms.DisplayText("Jetzige Anamnese")] Anamnese,
    /// <summary>
    /// Medikation
    /// </summary>
    [Dorrezo.Evlerio.Beo.Forms.DisplayText("Medikation")] Medikation,
    /// <summary>
    /// Bekannte Allergien
    /// </summary>
    [Dorrezo.Evlerio.Beo.Forms.DisplayText("Bekannte Allergien")] Allergien,
    /// <summary>
    /// Frühere Erkrankungen
    /// </summary>
    [Dorrezo.Evlerio.Beo.Forms.DisplayText("Frühere Erkrankungen")] Erkrankungen,
    /// <summary>
    /// Familienanamnese
    /// </summary>
    [Dorrezo.Evlerio.Beo.Forms.DisplayText("Familienanamnese")] Familienanamnese,
    /// <summary>
    /// Erhobene Befunde
    /// </summary>
    [Dorrezo.Evlerio.Beo.Forms.DisplayText("Erhobene Befunde")] Befunde,
    /// <summary>
    /// Laborwerte
    /// </summary>
    [Dorrezo.Evlerio.Beo.Forms.DisplayText("Laborwerte")] Laborwerte,
    /// <summary>
    /// Therapie
    /// </summary>
    [Dorrezo.Evlerio.Beo.Forms.DisplayText("Therapie")] Therapie,
    /// <summary>
    /// Heil- und Hilfsmittel
    /// </summary>
    [Dorrezo.Evlerio.Beo.Forms.DisplayText("Heil- und Hilfsmittel")] HeilHilfsmittel,
    /// <summary>
    /// Verabreichte Impfungen
    /// </summary>
    [Dorrezo.Evlerio.Beo.Forms.DisplayText("Angaben zu Verabreichte Impfungen")] Impfungen,
    /// <summary>
    /// Gesundheitsprobleme
    /// </summary>
    [Dorrezo.Evlerio.Beo.Forms.DisplayText("Gesundheitsprobleme")] Gesundheitsprobleme,
    /// <summary>
    /// Epikrise
    /// </summary>
    [Dorrezo.Evlerio.Beo.Forms.DisplayText("Epikrise")] Epikrise,
    /// <summary>
    /// Weitere empfohlene Maßnahmen
    /// </summary>
    [Dorrezo.Evlerio.Beo.Forms.DisplayText("Weitere empfohlene Maßnahmen")] Maßnahmen,
    /// <summary>
    /// Abschließende Bemerkungen
    /// </summary>
    [Dorrezo.Evlerio.Beo.Forms.DisplayText("Abschließende Bemerkungen")] Bemerkungen,
    /// <summary>
    /// Beilagen/Anhang
    /// </summary>
    [Dorrezo.Evlerio.Beo.Forms.DisplayText("Beilagen/Anhang")] BeilagenAnhang,
    /// <summary>
    /// Recipient
    /// </summary>
    [Dorrezo.Evlerio.Beo.Forms.DisplayText("Recipient")] Recipient,
    /// <summary>
    /// RecipientDoctor
    /// </summary>
    [Dorrezo.Evlerio.Beo.Forms.DisplayText("RecipientDoctor")] RecipientDoctor,
    /// <summary>
    /// SecRecipient
    /// </summary>
    [Dorrezo.Evlerio.Beo.Forms.DisplayText("SecRecipient")] SecRecipient,
    /// <summary>
    /// SecRecipientDoctor
    /// </summary>
    [Dorrezo.Evlerio.Beo.Forms.DisplayText("SecRecipientDoctor")] SecRecipientDoctor,
    /// <summary>
    /// BSNRSender
    /// </summary>
    [Dorrezo.Evlerio.Beo.Forms.DisplayText("Absender-BSNR")] BSNRSender,
    /// <summary>
    /// DocumentXAccessToken
    /// </summary>
    [Dorrezo.Evlerio.Beo.Forms.DisplayText("Dokument-Zugriffstoken")] DocumentAccessToken,
    /// <summary>
    /// RecipientGroup
    /// </summary>
    [Dorrezo.Evlerio.Beo.Forms.DisplayText("RecipientGroup")] RecipientGroup,
    AdditionalData,
    Allergy,
    Assessment,
    CurrentMedications,
    [Dorrezo.Evlerio.Beo.Forms.DisplayText("Diagnosen")] Diagnosis = Diagnosen, // 100's eAB view and its automatic take-over name the Diagnosen section by this name
    Doctor = CurrentMedications + 2, // keeps the value it is stored under (OBVINORDocumentData DataType)
    ExamAttachment,
    FurtherDocumentation,
    IIK,
    Immobility,
    Latency,
    MICDetection,
    MedIndication,
    MedicalMeasures,
    NursingLevel,
    OrderInfo,
    OrganizationalMeasures,
    OwnMedication,
    Patient,
    PatientCare,
    Perscriptions,
    ProcedureReportingDischarge,
    RDoctor,
    RInstitution,
    RPerson,
    ReferralIndication,
    SignificantParameters
  }
}
