using System;

namespace Dorrezo.Evlerio.Client.Services.Aids
{
    /// <summary>
    /// Class to define the Event to fire for any aid item prescription to save.
    /// </summary>
    public class AidPrescriptionRequestedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the aid items. 
        /// </summary>
        /// <value>Array of items to prescribe.</value>
        public AidItem[] AidItems { get; set; }

        /// <summary>
        /// Gets or sets the patient ID. 
        /// </summary>
        /// <value>
        /// Patient ID, that is using by and the related Controls, to be assigned to prescriptions.
        /// </value>
        public long PatientID { get; set; }
    }
}
