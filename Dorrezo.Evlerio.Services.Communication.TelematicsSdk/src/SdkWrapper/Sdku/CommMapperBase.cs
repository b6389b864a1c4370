/*
 * Holds the two collaborators the entry mappers work with, a telematics container and the SDK
 * health record manager that creates new SDK entries; each mapper's constructor sets both before
 * Map is called.
 */
using Dorrezo.Evlerio.Services.Communication.Telematics;
using CyriVik;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.Sdku
{
    public abstract class CommMapperBase
    {
        private TelematicsContainer _TeleCont;
        private CyriVik.HealthRecordManager _HealthRecordManager;

        public TelematicsContainer TeleCont
        {
            get { return _TeleCont; }
            set { _TeleCont = value; }
        }
        public CyriVik.HealthRecordManager HealthRecordManager
        {
            get { return _HealthRecordManager; }
            set { _HealthRecordManager = value; }
        }
    }
}
