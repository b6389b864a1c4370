/*
 * Converts one vaccination entry into a one-element array holding a new SDK vaccination entry,
 * created by the shared health record manager and filled through ObjectMapping.
 */
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Services.Communication.Telematics;
using Dorrezo.Common;
using Dorrezo.Communication.Data;
using Dorrezo.Communication.Data.Vaccination;
using CyriVik;

using DorrezoVaccination = Dorrezo.Communication.Data.Vaccination.Vaccination;
using SdkVaccination = CyriVik.VaccinationEntry;
using Dorrezo.Communication;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.Sdku
{
    public class DorrezoVaccinationMapper : CommMapperBase, IMapper<BaseHealthRecordEntry, CyriVik.IEntry[]>
    {
        #region IMapper<EntryBase,IEntry[]> Explicit Interface Members

        public CyriVik.IEntry[] Map(BaseHealthRecordEntry from)
        {
            // The SDK names this type VaccinationEntry, which the alias SdkVaccination hides; the
            // cast relies on the VaccinationEntry entry type giving that class.
            SdkVaccination[] result = new SdkVaccination[] { (SdkVaccination)HealthRecordManager.NewEntry(CyriVik.dorrezoEntryType.dorrezoEntryType_VaccinationEntry) };
            FillVaccination(from, result[0]);
            return result;
        }

        #endregion

        public DorrezoVaccinationMapper(Dorrezo.Evlerio.Services.Communication.Telematics.TelematicsContainer teleCont, CyriVik.HealthRecordManager healthRecordManager)
        {
            this.TeleCont = teleCont;
            this.HealthRecordManager = healthRecordManager;
        }
        private void FillVaccination(BaseHealthRecordEntry entry, SdkVaccination vaccination)
        {
            // Throws InvalidCastException unless the entry is a Data.Vaccination.Vaccination,
            // aliased here as DorrezoVaccination, so it must arrive under the Vaccination key.
            ObjectMapping.MapObject((DorrezoVaccination)entry, vaccination);
        }
    }
}
