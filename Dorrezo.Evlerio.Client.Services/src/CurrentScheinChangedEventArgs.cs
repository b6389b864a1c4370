/*
 * Event arguments for a change of a patient's current Schein. They carry the patient id, the new
 * and former Schein ids, and a Schein object that is either supplied or loaded through
 * IScheinManagementService on first access.
 */
using System;
using Dorrezo.Evlerio.Beo.ScheinManagement;

namespace Dorrezo.Evlerio.Client.Services
{
    public class CurrentScheinChangedEventArgs : EventArgs
    {
        #region Attributes

        private long _PatientID;

        /// <summary>
        /// ID des aktuellen scheins
        /// </summary>
        private long? _ScheinID;

        private Schein _Schein;

        private readonly long? _FormerScheinID;

        #endregion Attributes

        #region Properties

        public long PatientID { get { return _PatientID; } }

        public long? ScheinID { get { return _ScheinID; } }

        public Schein Schein
        {
            get
            {
                // No Schein id means no current Schein, so no lookup is attempted.
                if (_ScheinID == null)
                    return null;

                if (_Schein != null)
                    return _Schein;

                // The loaded Schein is cached in _Schein. If the service is not registered, null
                // is returned and the next access tries again.
                IScheinManagementService smService = ServiceManager.GetService<IScheinManagementService>();
                if (smService == null)
                    return null;

                _Schein = smService.GetScheinByID((long)_ScheinID);
                return _Schein;
            }
        }

        /// <summary>
        /// Schain-ID des vorherige Scheins, von diesem wird den Patienten abgelöst
        /// </summary>
        public long? FormerScheinID { get { return _FormerScheinID; } }
        #endregion Properties

        #region Constructor

        public CurrentScheinChangedEventArgs(long patientID, long? scheinID, long? formerScheinID)
        {
            this._PatientID = patientID;
            this._ScheinID = scheinID;
            this._FormerScheinID = formerScheinID;
        }

        public CurrentScheinChangedEventArgs(long patientID, Schein schein, long? formerScheinID)
        {
            this._PatientID = patientID;
            // A null Schein gives a null ScheinID, so the Schein getter later returns null without
            // a lookup.
            this._ScheinID = schein == null ? (long?)null : schein.ScheinId;
            this._Schein = schein;

            this._FormerScheinID = formerScheinID;
        }
        #endregion Constructor
    }
}
