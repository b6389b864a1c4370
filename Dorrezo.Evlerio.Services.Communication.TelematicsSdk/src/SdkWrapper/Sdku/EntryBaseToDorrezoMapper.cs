/*
 * Picks a mapper for each health record entry by its EntryType. The base class gets a selector
 * returning x.EntryType, and the constructor registers one mapper per type, every one built with
 * the same container and health record manager.
 */
using Dorrezo.Evlerio.Services.Communication.Telematics;
using Dorrezo.Common;
using Dorrezo.Communication;
using Dorrezo.Communication.Data;
using CyriVik;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.Sdku
{
    public class EntryBaseToDorrezoMapper : CompositeObjectMapper<Dorrezo.Communication.BaseHealthRecordEntry, CyriVik.IEntry[], Dorrezo.Communication.Data.HealthRecordEntryType>
    {
        public EntryBaseToDorrezoMapper(TelematicsContainer TeleCont,CyriVik.HealthRecordManager HealthRecordManager)
            : base(delegate(Dorrezo.Communication.BaseHealthRecordEntry x) { return x.EntryType; })
        {
            // Each key must match the concrete entry class its mapper casts to, because every
            // mapper's Map casts without checking.
            Add(HealthRecordEntryType.Diagnosis, new DorrezoDiagnosisMapper(TeleCont,HealthRecordManager));
            Add(HealthRecordEntryType.Document, new DorrezoDocumentMapper(TeleCont,HealthRecordManager));
            Add(HealthRecordEntryType.Medication, new DorrezoMedicationMapper(TeleCont, HealthRecordManager));
            Add(HealthRecordEntryType.AllergyObservation, new DorrezoAllergyObservationMapper(TeleCont, HealthRecordManager));
            Add(HealthRecordEntryType.Vaccination, new DorrezoVaccinationMapper(TeleCont, HealthRecordManager));
            // Vital entries get a NullMapper of the same signature, so they have a registered
            // mapper but none of the SDK entry conversions above.
            Add(HealthRecordEntryType.Vital, new NullMapper<Dorrezo.Communication.BaseHealthRecordEntry, CyriVik.IEntry[]>());
        }
    }
}
