/*
 * Converts one diagnosis entry into a one-element array holding a new SDK diagnosis, created by
 * the shared health record manager and then filled through ObjectMapping.
 */
using Dorrezo.Common;
using Dorrezo.Communication;
using CyriVik;
using Dorrezo.Evlerio.Services.Communication.Telematics;
using Dorrezo.Communication.Data;
using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.Sdku
{
    public class DorrezoDiagnosisMapper : CommMapperBase, IMapper<Dorrezo.Communication.BaseHealthRecordEntry, CyriVik.IEntry[]>
    {
        #region IMapper<EntryBase,IEntry[]> Explicit Interface Members

        public CyriVik.IEntry[] Map(Dorrezo.Communication.BaseHealthRecordEntry From)
        {
            // HealthRecordManager must already be set, which the constructor does; the cast relies
            // on the Diagnosis entry type giving a CyriVik.Diagnosis.
            CyriVik.Diagnosis[] result = new CyriVik.Diagnosis[] { (CyriVik.Diagnosis)HealthRecordManager.NewEntry(CyriVik.dorrezoEntryType.dorrezoEntryType_Diagnosis) };
            FillDiagnosis(TeleCont,From, result[0]);
            return result;
        }
        #endregion

        public DorrezoDiagnosisMapper (Dorrezo.Evlerio.Services.Communication.Telematics.TelematicsContainer TeleCont, CyriVik.HealthRecordManager HealthRecordManager)
        {
            this.TeleCont = TeleCont;
            this.HealthRecordManager = HealthRecordManager;
        }
        private void FillDiagnosis(Dorrezo.Evlerio.Services.Communication.Telematics.TelematicsContainer TeleCont,Dorrezo.Communication.BaseHealthRecordEntry entry, CyriVik.Diagnosis diag)
        {
            // Throws InvalidCastException unless the entry is a Data.Diagnosis; this is the only
            // mapper here that passes an extra argument to MapObject.
            ObjectMapping.MapObject((Dorrezo.Communication.Data.Diagnosis)entry, diag, 7);
        }
    }
}
