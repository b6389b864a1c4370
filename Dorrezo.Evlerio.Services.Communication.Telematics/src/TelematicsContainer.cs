using System;
using Dorrezo.Evlerio.Beo.Communication;
using Dorrezo.Communication.LifeSensor;


namespace Dorrezo.Evlerio.Services.Communication.Telematics
{
    /// <summary>
    ///     Container to hold the data for p4m access
    /// </summary>
    [Serializable]
    public class TelematicsContainer
    {
        /// <summary>
        /// Default of 0 set explicitly in the constructor; interpreted only by the receiving
        /// service, so any other meaning must be agreed there.
        /// </summary>
        private int _Environment;

        /// <summary>
        /// Zero means no failure recorded; the constructor resets it to 0 before any call.
        /// </summary>
        private int _ErrorStatus;

        /// <summary>
        /// Not set by TelematicsContainerFactory, so containers it builds carry a null workplace.
        /// </summary>
        private WorkplaceSetting _Workplace;

        /// <summary>
        /// Account and System are filled together by the factory; a container from Create never has
        /// one without the other.
        /// </summary>
        private EhrAccount _Account;
        private EhrSystem _System;

        /// <summary>
        /// The factory sets only Id on this mapping, taken from the caller's lifeSensorID, which
        /// may be null.
        /// </summary>
        private UserMapping _Usermap;

        // Kartenmode (FALSE - einfacher TelematikBetrieb, TRUE - Kartenmodus)
        private bool _UseCard;
        /// <summary>
        /// Stored as given by the caller; no range check is made here.
        /// </summary>
        private long _CareProviderId;
        private long _CostCenterId;

        /// <summary>
        ///     Default constructor.
        /// </summary>
        public TelematicsContainer()
        {
            // Explicit resets keep a new container and one deserialized without these elements at
            // the same starting values.
            ErrorStatus = 0;

            Environment = 0;
        }

        #region Properties

        /// <summary>
        ///     Defines in which environment the call will be made.
        /// </summary>
        public int Environment
        {
            set { _Environment = value; }
            get { return _Environment; }
        }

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

        /// <summary>
        /// The class is passed as a SOAP parameter and via XmlSerializer, so every public
        /// read-write property here becomes part of the wire and XML format; renaming one changes
        /// that format.
        /// </summary>
        public WorkplaceSetting Workplace
        {
            get { return _Workplace; }
            set { _Workplace = value; }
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
        public UserMapping Usermap
        {
            get { return _Usermap; }
            set { _Usermap = value; }
        }

        /// <summary>
        /// False unless set; the factory never sets it.
        /// </summary>
        public bool UseCard
        {
            get { return _UseCard; }
            set { _UseCard = value; }
        }

        #endregion
    }

    /// <summary>
    ///     Container for invoking the client-side proxy SDK configuration. For normal operation this is always null.
    /// </summary>
    public class TelematicsClientContainer
    {
        /// <summary>
        /// Null in normal operation as the class summary states; nothing else is shown reading it.
        /// </summary>
        private Dorrezo.Communication.Sdk.SdkConfiguration _SdkConfig;

        public Dorrezo.Communication.Sdk.SdkConfiguration SdkConfig
        {
            get { return _SdkConfig; }
            set { _SdkConfig = value; }
        }
    }
}
