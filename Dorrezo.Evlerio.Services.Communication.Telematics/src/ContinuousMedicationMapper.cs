/*
 * Turns a patient record entry whose detail is a continuous medication into a one-element array
 * holding a long-term Medication. The Medication is filled from the entry's pharmaceutical data,
 * and its prescriber is built from the entry's care provider and cost center ids. Map hands off to
 * FillContinuousMedication, which returns null for any entry whose detail is another type. The
 * TelematicsContainer given to the constructor supplies the system used to build the prescriber.
 */
namespace Dorrezo.Evlerio.Services.Communication.Telematics {
  using Evlerio.Beo.Medication;
  using Evlerio.Beo.Phr;
  using Evlerio.Services.Communication.Telematics.Mapping;
  using Dorrezo.Communication.Data;
  using Dorrezo.Common;

  public class ContinuousMedicationMapper : PhrMapperBase, IMapper<PatientRecordEntry, Dorrezo.Communication.BaseHealthRecordEntry[]> {

    public Dorrezo.Communication.BaseHealthRecordEntry[] Map(PatientRecordEntry from) {
      return this.FillContinuousMedication(from);
    }

    public ContinuousMedicationMapper(TelematicsContainer TeleCont) {
      this.TeleCont = TeleCont;
    }

    private Dorrezo.Communication.BaseHealthRecordEntry[] FillContinuousMedication(PatientRecordEntry pre) {
      var continuousMedication = pre.EntryDetail as Evlerio.Beo.Medication.ContinuousMedication;
      if (continuousMedication != null) {
        var prescription = new Medication[1];
        prescription[0] = new Medication() { LongTerm = true };
        // ConvertCareProvider returns null when either the care provider or the cost center is not
        // found, so PrescribedBy can end up null.
        var caring = MappingUtils.ConvertCareProvider(TeleCont.System, pre.CareProviderId, pre.CostCenterId);
        prescription[0].PrescribedBy = caring;
        prescription[0].Code = continuousMedication.PharmaceuticalCentralNumber;
        prescription[0].MedicationName = continuousMedication.PharmaceuticalOccurence.LongName;
        // Manufacturer is set only when both the parent and its producer exist; otherwise it keeps
        // the Medication default.
        if (continuousMedication.PharmaceuticalOccurence.Parent != null && continuousMedication.PharmaceuticalOccurence.Parent.Producer != null) {
          prescription[0].Manufacturer = continuousMedication.PharmaceuticalOccurence.Parent.Producer.LongName;
        }
        prescription[0].IntakeDate = new PartialDate(continuousMedication.IntakeStart);
        // An intake with no end leaves IntakeEndDate null instead of building a date.
        prescription[0].IntakeEndDate = continuousMedication.IntakeEnd.HasValue ? new PartialDate(continuousMedication.IntakeEnd.Value) : null;
        prescription[0].Note = continuousMedication.Notice;
        prescription[0].SelfMedication = continuousMedication.IsSelfMedication;
        prescription[0].Emergency = continuousMedication.IsEmergencyInfo;
        prescription[0].Directions = continuousMedication.Directions;
        prescription[0].Reason = continuousMedication.Reason;
        prescription[0].Amount = continuousMedication.Amount;
        // The stored amount is the quantity and its unit joined by one space, e.g. quantity 100
        // and unit "ml" give "100 ml".
        prescription[0].Amount = continuousMedication.PharmaceuticalOccurence.Quantity + " " + continuousMedication.PharmaceuticalOccurence.QuantityUnit;
        return prescription;
      }
      // Callers get null rather than an empty array for any other detail type.
      return null;
    }
  }
}
