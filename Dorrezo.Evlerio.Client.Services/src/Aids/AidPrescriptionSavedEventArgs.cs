using System;

namespace Dorrezo.Evlerio.Client.Services.Aids
{
    /// <summary>
    /// Class to define the event to fire, when an aid prescription was saved successfully.
    /// </summary>
    public class AidPrescriptionSavedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the prescription key. 
        /// </summary>
        /// <value>Prescription key from backend, thats has been saved.</value>
        public string PrescriptionKey { get; set; }
    }
}
