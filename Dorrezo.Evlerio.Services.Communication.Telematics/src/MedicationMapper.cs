/*
 * Turns a prescription record entry into Medication entries, one per package of its formular
 * prescription, which is fetched from the medicament prescription service. FillPrescriptions first
 * loads that prescription through GetPrescriptionDataOfRecordEntries. That method sends the
 * entries' detail ids as reference keys and matches the returned prescriptions back by
 * ReferenceKey. It then asks the service, through CheckRecordEntriesContainPrescriptionData,
 * whether the entry holds prescription data at all. Packages are mapped only when both answers are
 * positive, and freetext, recipe and other package types are filled differently. An entry counts
 * as a prescription only for the five entry types checked in IsAPrescription.
 */
namespace Dorrezo.Evlerio.Services.Communication.Telematics {

  using System;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using System.Globalization;
  using Evlerio.Services.Medication.MedicamentPrescription.Contract;
  using Evlerio.Beo.Phr;
  using Evlerio.Services.Communication.Telematics.Mapping;
  using Dorrezo.Communication.Data;
  using Dorrezo.Common;
  using Dorrezo.Common.Services;

  internal class MedicationMapper : PhrMapperBase, IMapper<PatientRecordEntry, Dorrezo.Communication.BaseHealthRecordEntry[]> {

    /// <summary>
    /// Code given to freetext and recipe packages, and to other packages whose PCN is null.
    /// </summary>
    private const string UNIPZN = "";

    public Dorrezo.Communication.BaseHealthRecordEntry[] Map(PatientRecordEntry from) {
      return this.FillPrescriptions(TeleCont, from);
    }

    public MedicationMapper(TelematicsContainer TeleCont) {
      this.TeleCont = TeleCont;
    }

    private Dorrezo.Communication.BaseHealthRecordEntry[] FillPrescriptions(TelematicsContainer TeleCont, PatientRecordEntry pre) {
      Guard.ArgumentNotNull(pre, "pre");
      GetFormularPrescriptionResponse prescriptionData = null;
      // A single-element array goes in, so index 0 is this entry's prescription, or null when
      // nothing matched.
      prescriptionData = GetPrescriptionDataOfRecordEntries(new PatientRecordEntry[] { pre })[0];

      var preEntries = new Collection<PatientRecordEntry>();
      preEntries.Add(pre);
      bool[] containsPrescriptionsData = CheckRecordEntriesContainPrescriptionData(preEntries);

      // A missing prescription, a missing package list, or a false or failed service check all end
      // in IncompleteContentException rather than an empty result.
      if (prescriptionData == null || prescriptionData.Packages == null || !containsPrescriptionsData[0]) {
        throw new IncompleteContentException();
      }

      var caring = MappingUtils.ConvertCareProvider(TeleCont.System, pre.CareProviderId, pre.CostCenterId);
      int length = prescriptionData.Packages.Length;
      // There is one slot per package; a null package leaves its slot null, so the returned array
      // can contain null elements.
      var medication = new Medication[length];

      for (int i = 0; i < length; i++) {
        PrescriptionPackage package = prescriptionData.Packages[i];

        if (package == null) {
          continue;
        }

        switch (package.Type) {
        // In all three cases a missing creation date falls back to DateTime.MinValue for the
        // intake date.
        case PrescriptionPackageType.MedicamentFreetext: {
            medication[i] = new Medication {
              Amount = package.AgentVolume,
              Code = UNIPZN,
              Emergency = false,
              IntakeDate = new PartialDate(prescriptionData.CreationDate ?? DateTime.MinValue),
              MedicationName = package.PackageName,
              Directions = package.TakingPlan,
              PrescribedBy = caring,
              SelfMedication = false
            };
            break;
          }
        // For a recipe the name comes from SR.PrescriptionRezeptur, and the package name moves
        // into Directions.
        case PrescriptionPackageType.Recipe: {
            medication[i] = new Medication {
              Amount = package.AgentVolume,
              Code = UNIPZN,
              Emergency = false,
              IntakeDate = new PartialDate(prescriptionData.CreationDate ?? DateTime.MinValue),
              MedicationName = SR.PrescriptionRezeptur,
              Directions = package.PackageName,
              PrescribedBy = caring,
              SelfMedication = false
            };
            break;
          }
        // Only this case uses the package's own code when it has one, and only this case fills
        // Manufacturer and the prescription's Comment as Note.
        default: {
            medication[i] = new Medication {
              Amount = package.AgentVolume,
              Code = package.PCN ?? UNIPZN,
              Emergency = false,
              IntakeDate = new PartialDate(prescriptionData.CreationDate ?? DateTime.MinValue),
              Manufacturer = package.ProducerName,
              MedicationName = package.PackageName,
              Note = prescriptionData.Comment,
              Directions = package.TakingPlan,
              PrescribedBy = caring,
              SelfMedication = false
            };
            break;
          }
        }
      }

      return medication;
    }

    private bool IsAPrescription(PatientRecordEntry entry) {
      // An entry with a null EntryType never counts as a prescription.
      if (entry.EntryType != null && (
        entry.EntryType.SystemEntryType == SystemEntryType.Prescription ||
        entry.EntryType.SystemEntryType == SystemEntryType.PrescriptionFulfilled ||
        entry.EntryType.SystemEntryType == SystemEntryType.PrescriptionNotFulfilled ||
        entry.EntryType.SystemEntryType == SystemEntryType.PrescriptionPartiallyFulfilled ||
        entry.EntryType.SystemEntryType == SystemEntryType.PrescriptionReceived)) {
        return true;
      }

      return false;
    }

    /// <summary>
    /// Returns one flag per entry, in entry order, so index i answers for entries[i].
    /// </summary>
    private bool[] CheckRecordEntriesContainPrescriptionData(Collection<PatientRecordEntry> entries) {
      int count = entries == null ? 0 : entries.Count;
      var referenceKeys = new List<string>(count);

      for (int i = 0; i < count; i++) {
        PatientRecordEntry entry = entries[i];
        PatientRecordEntry pre = entry;

        // Entries that are null, not prescriptions or without detail still send a null key, which
        // keeps the service's flags aligned with the entries.
        if (entry == null || pre.EntryType == null || !this.IsAPrescription(pre) || pre.EntryDetail == null) {
          referenceKeys.Add(null);
        } else {
          referenceKeys.Add(pre.EntryDetail.IdDetail.ToString(CultureInfo.InvariantCulture));
        }
      }

      var service = ServiceManager.GetService<IMedicamentPrescriptionService>();

      if (service != null) {
        var request = new CheckReferenceKeysContainsPrescriptionDataRequest {
          ReferenceKeys = referenceKeys.ToArray(),
          Type = PrescriptionType.Prescription
        };

        CheckReferenceKeysContainsPrescriptionDataResponse descriptionStatus = service.CheckReferenceKeysContainsPrescriptionData(request);

        // The service answer is used only if it is Succeeded and has exactly one flag per entry;
        // otherwise all flags are false.
        if (descriptionStatus != null && descriptionStatus.State == ResultCode.Succeeded && descriptionStatus.ContainsData != null && descriptionStatus.ContainsData.Length == count) {
          return descriptionStatus.ContainsData;
        }
      }

      // Reached also when no service is registered; e.g. two entries give two false flags.
      return new bool[count];
    }

    /// <summary>
    /// Returns an array the same length as the input, where slot j holds the prescription whose
    /// ReferenceKey equals entry j's detail id, or null.
    /// </summary>
    private GetFormularPrescriptionResponse[] GetPrescriptionDataOfRecordEntries(PatientRecordEntry[] entries) {
      int count = entries == null ? 0 : entries.Length;
      var referenceKeys = new List<string>(count);

      for (int i = 0; i < count; i++) {
        PatientRecordEntry entry = entries[i];
        PatientRecordEntry pre = entry;

        // Unlike the check method, this loop skips non-prescription entries, so the key list can
        // be shorter than the entries.
        if (entry != null && pre.EntryType != null && this.IsAPrescription(pre) && pre.EntryDetail != null) {
          referenceKeys.Add(pre.EntryDetail.IdDetail.ToString(CultureInfo.InvariantCulture));
        }
      }

      GetFormularPrescriptionResponse[] formularPrescriptions = this.GetFormularPrescriptions(referenceKeys.ToArray());

      int length = formularPrescriptions == null ? 0 : formularPrescriptions.Length;
      var result = new GetFormularPrescriptionResponse[count];

      for (int i = 0; i < length; i++) {
        GetFormularPrescriptionResponse prescription = formularPrescriptions[i];

        if (prescription == null) {
          continue;
        }

        // Each returned prescription is compared with every entry, so two entries with the same
        // detail id both receive it; if several prescriptions share a key, the last one wins.
        for (int j = 0; j < count; j++) {
          PatientRecordEntry entry = entries[j];
          PatientRecordEntry pre = entry;

          if (entry != null && pre.EntryType != null && this.IsAPrescription(pre) && pre.EntryDetail != null) {
            string entryDetailIdDetalString = pre.EntryDetail.IdDetail.ToString(CultureInfo.InvariantCulture);

            if (entryDetailIdDetalString != null && string.Compare(prescription.ReferenceKey, entryDetailIdDetalString, StringComparison.InvariantCulture) == 0) {
              result[j] = prescription;
            }
          }
        }
      }

      return result;
    }

    /// <summary>
    /// The service's Prescriptions are passed on without checks; only a missing service or a null
    /// response gives an empty array.
    /// </summary>
    protected GetFormularPrescriptionResponse[] GetFormularPrescriptions(string[] referenceKeys) {
      var filter = new Filter {
        ReferenceKeys = referenceKeys,
        Type = PrescriptionType.Prescription
      };

      var service = ServiceManager.GetService<IMedicamentPrescriptionService>();

      if (service != null) {
        var response = service.GetFormularPrescriptions(new GetFormularPrescriptionsRequest {
          Filter = filter
        });

        if (response != null) {
          return response.Prescriptions;
        }
      }

      return new GetFormularPrescriptionResponse[0];
    }
  }
}
