/*
 * Converts one allergy observation entry into a one-element array of SDK allergy observations. Map
 * asks the shared health record manager for a new SDK entry of the allergy type, then
 * FillAllergyObservation copies the fields across through ObjectMapping.
 */
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Services.Communication.Telematics;
using Dorrezo.Common;
using Dorrezo.Communication.Data;
using Dorrezo.Communication.Data.AllergyObservation;
using CyriVik;

using SdkAllergyObservation = CyriVik.AllergyObservation;
using Dorrezo.Communication;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.Sdku
{
    public class DorrezoAllergyObservationMapper : CommMapperBase, IMapper<Dorrezo.Communication.BaseHealthRecordEntry, CyriVik.IEntry[]>
    {
        #region IMapper<EntryBase,IEntry[]> Explicit Interface Members

        public CyriVik.IEntry[] Map(Dorrezo.Communication.BaseHealthRecordEntry From)
        {
            // The factory returns a general entry, so the cast depends on the requested entry type
            // matching SdkAllergyObservation. The array return fits the mapper interface, whose
            // document mapper can return several entries.
            SdkAllergyObservation[] result = new SdkAllergyObservation[] { (SdkAllergyObservation)HealthRecordManager.NewEntry(CyriVik.dorrezoEntryType.dorrezoEntryType_AllergyObservation) };
            FillAllergyObservation(TeleCont,From, result[0]);
            return result;
        }
        #endregion

        public DorrezoAllergyObservationMapper(Dorrezo.Evlerio.Services.Communication.Telematics.TelematicsContainer TeleCont, CyriVik.HealthRecordManager HealthRecordManager)
        {
            this.TeleCont = TeleCont;
            this.HealthRecordManager = HealthRecordManager;
        }
        private void FillAllergyObservation(Dorrezo.Evlerio.Services.Communication.Telematics.TelematicsContainer TeleCont, Dorrezo.Communication.BaseHealthRecordEntry entry, SdkAllergyObservation allergy)
        {
            // The cast throws InvalidCastException unless the entry is a Data.AllergyObservation,
            // so entries must reach this mapper only under the AllergyObservation key.
            ObjectMapping.MapObject((Dorrezo.Communication.Data.AllergyObservation.AllergyObservation)entry, allergy);
        }
    }
}
