/*
 * Converts one medication entry into a one-element array holding a new SDK medication, created by
 * the shared health record manager and filled field by field through ObjectMapping.
 */
using Dorrezo.Common;
using CyriVik;
using Dorrezo.Communication.Data;
using Dorrezo.Evlerio.Services.Communication.Telematics;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.Sdku
{
    public class DorrezoMedicationMapper : CommMapperBase, IMapper<Dorrezo.Communication.BaseHealthRecordEntry, CyriVik.IEntry[]>
    {
        #region IMapper<EntryBase,IEntry[]> Explicit Interface Members

        public CyriVik.IEntry[] Map(Dorrezo.Communication.BaseHealthRecordEntry from)
        {
            // The cast relies on the Medication entry type giving a CyriVik.Medication, and
            // HealthRecordManager must be set first, as the constructor does.
            CyriVik.Medication[] result = new CyriVik.Medication[] { (CyriVik.Medication)HealthRecordManager.NewEntry(CyriVik.dorrezoEntryType.dorrezoEntryType_Medication) };
            FillMedication(TeleCont,from, result[0]);
            return result;
        }
        #endregion

        public DorrezoMedicationMapper(Dorrezo.Evlerio.Services.Communication.Telematics.TelematicsContainer TeleCont, CyriVik.HealthRecordManager HealthRecordManager)
        {
            this.TeleCont = TeleCont;
            this.HealthRecordManager = HealthRecordManager;
        }
        private void FillMedication(Dorrezo.Evlerio.Services.Communication.Telematics.TelematicsContainer TeleCont, Dorrezo.Communication.BaseHealthRecordEntry entry, CyriVik.Medication medication)
        {
            // Throws InvalidCastException unless the entry is a Data.Medication, so it must arrive
            // under the Medication key.
            ObjectMapping.MapObject((Dorrezo.Communication.Data.Medication)entry, medication);
        }
    }
}
