using System;
using Dorrezo.Evlerio.Beo.Communication;


namespace Dorrezo.Evlerio.Services.Communication.Telematics
{
    /// <summary>
    ///     Container to hold the data for p4m access
    /// </summary>
    [Serializable]
    public class TelematicsContainer2
    {
        /// <summary>
        /// Zero means no failure recorded; reset by the constructor.
        /// </summary>
        private int _ErrorStatus;

        /// <summary>
        /// Unlike TelematicsContainer, this type carries no Environment, Workplace or Usermap, so
        /// it cannot stand in for it in the proxy calls, which take TelematicsContainer only.
        /// </summary>
        private EhrAccount _Account;
        private EhrSystem _System;

        // Kartenmode (FALSE - einfacher TelematikBetrieb, TRUE - Kartenmodus)
        private bool _UseCard;
        /// <summary>
        /// Stored as given; the caller is responsible for a meaningful id.
        /// </summary>
        private long _CareProviderId;
		private long _CostCenterId;

        /// <summary>
        ///     Default constructor.
        /// </summary>
        public TelematicsContainer2()
        {
            // Keeps a new instance at no recorded failure.
            ErrorStatus = 0;
        }

        #region Properties

        /// <summary>
        ///     Error status to log failures in the evlerio system
        /// </summary>
        public int ErrorStatus
        {
            get { return _ErrorStatus; }
            set { _ErrorStatus = value; }
        }

        /// <summary>
        /// Airwatch - gibt die Nummer des Arbeitsplatzes zurück
        /// </summary>
        public long CareProviderId
        {
            get { return _CareProviderId; }
            set { _CareProviderId = value; }
        }
        /// <summary>
        /// Airwatch - gibt die ID der Kostenstelle zurück
        /// </summary>
        public long CostCenterId
        {
            get { return _CostCenterId; }
            set { _CostCenterId = value; }
        }

        public EhrAccount Account
        {
            get { return _Account; }
            set { _Account = value; }
        }
        public EhrSystem System
        {
            get { return _System; }
            set { _System = value; }
        }

        public bool UseCard
        {
            get { return _UseCard; }
            set { _UseCard = value; }
        }

        #endregion
    }
}
