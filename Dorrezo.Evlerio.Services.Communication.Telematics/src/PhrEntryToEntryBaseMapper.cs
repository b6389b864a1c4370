/*
 * Routes each patient record entry to a mapper chosen by its system entry type, with all mappers
 * built once in the constructor from the shared TelematicsContainer. Documents and letters share
 * the document mapper, both diagnosis kinds use the diagnosis mapper, and all five prescription
 * states use the medication mapper. Lab clinical-picture diagnoses go to a NullMapper.
 */
namespace Dorrezo.Evlerio.Services.Communication.Telematics {
  using Evlerio.Beo.Phr;
  using Dorrezo.Common;

  public class PhrEntryToEntryBaseMapper : CompositeObjectMapper<PatientRecordEntry, Dorrezo.Communication.BaseHealthRecordEntry[], SystemEntryType> {
    /// <summary>
    /// The key selector reads EntryType.SystemEntryType directly, so an entry with a null EntryType
    /// fails when it is dispatched.
    /// </summary>
    public PhrEntryToEntryBaseMapper(TelematicsContainer TeleCont) : base(x => x.EntryType.SystemEntryType) {
      Add(SystemEntryType.Document, new DocumentMapper(TeleCont));
      Add(SystemEntryType.Letter, new DocumentMapper(TeleCont));
      Add(SystemEntryType.ScheinDiagnosis, new DiagnosisMapper(TeleCont));
      Add(SystemEntryType.QuarterlyDiagnosis, new DiagnosisMapper(TeleCont));

      Add(SystemEntryType.Prescription, new MedicationMapper(TeleCont));
      Add(SystemEntryType.PrescriptionReceived, new MedicationMapper(TeleCont));
      Add(SystemEntryType.PrescriptionFulfilled, new MedicationMapper(TeleCont));
      Add(SystemEntryType.PrescriptionNotFulfilled, new MedicationMapper(TeleCont));
      Add(SystemEntryType.PrescriptionPartiallyFulfilled, new MedicationMapper(TeleCont));

      Add(SystemEntryType.ContinuousMedication, new ContinuousMedicationMapper(TeleCont));
      Add(SystemEntryType.LabClinicalPictureDiagnosis, new NullMapper<PatientRecordEntry, Dorrezo.Communication.BaseHealthRecordEntry[]>());
      Add(SystemEntryType.KHEAllergyAndObservation, new AllergyObservationMapper(TeleCont));
      Add(SystemEntryType.KHEVaccination, new VaccinationMapper(TeleCont));
    }
  }
}
