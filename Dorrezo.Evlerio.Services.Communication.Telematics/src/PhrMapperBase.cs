using Dorrezo.Evlerio.Services.Communications;
using Dorrezo.Common;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Communication;
using Dorrezo.Communication.Data;
using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.Services.Communication.Telematics
{
    /// <summary>
    /// Abstrakte Basisklasse des PhrDataMappers: Enthält alle Klassenglobalen Variablen und Funktionen die für das Mappen von DORREZO.Evlerio PhrRecordEntries auf 
    /// TDAO-Schnittstellen Strukturen nötig sind.
    /// </summary>
    public abstract class PhrMapperBase
    {
        #region members
        private TelematicsContainer _TeleCont;
        #endregion

        /// <summary>
        /// Set by each derived mapper's constructor; the mappers read System and CareProviderId
        /// from it.
        /// </summary>
        public TelematicsContainer TeleCont
        {
            get { return _TeleCont; }
            set { _TeleCont = value; }
        }
    }
}
