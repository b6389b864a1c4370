using System;
using Dorrezo.Evlerio.Beo.Medication;

namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Argumente für das Ereignis "Dauermedikation wurde verändert".
    /// </summary>
    public class ContinuousMedicationChangedEventArgs : EventArgs
    {
        private long _ContinuousMedicationID;
        private ContinuousMedication _ContinuousMedication;
        /// <summary>
        /// ID der geänderten <see cref="ContinuousMedication"/>.
        /// </summary>
        public long ContinuousMedicationID
        {
            get { return _ContinuousMedicationID; }
        }

        /// <summary>
        /// Geänderte <see cref="ContinuousMedication"/>.
        /// </summary>
        public ContinuousMedication ContinuousMedication
        {
            get { return _ContinuousMedication; }
        }

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="continuousMedicationID">ID der geänderten <see cref="ContinuousMedication"/></param>
        public ContinuousMedicationChangedEventArgs(long continuousMedicationID)
        {
            _ContinuousMedicationID = continuousMedicationID;
        }

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="continuousMedication">Geänderte <see cref="ContinuousMedication"/></param>
        /// <exception cref="ArgumentNullException"><paramref name="continuousMedication"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="continuousMedication"/>.<see cref="ContinuousMedicationID"/> is <see langword="null"/></exception>
        public ContinuousMedicationChangedEventArgs(ContinuousMedication continuousMedication)
        {
            // Both checks run before any field is set, so a rejected argument leaves no half-built
            // instance.
            if (continuousMedication == null)
                throw new ArgumentNullException("continuousMedication");
            // The ID is nullable on the entity; a missing ID is rejected here because the event
            // must always carry a usable ID, which Value below relies on.
            if (continuousMedication.ContinuousMedicationID == null)
                throw new ArgumentOutOfRangeException("continuousMedication.ContinuousMedicationID");

            _ContinuousMedication = continuousMedication;
            _ContinuousMedicationID = continuousMedication.ContinuousMedicationID.Value;
        }

    }
}
