using System;
using Dorrezo.Evlerio.Beo.Medication;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.DocumentView;

namespace Dorrezo.Evlerio.Client.Services
{

    /// <summary>
    /// Ereignisargumente für IMedicationKatalogService.MedicationSelected
    /// </summary>
    public class MedicationSelectedEventArgs : EventArgs
    {
        private readonly PharmaceuticalOccurence _SelectedOccurence;
        private readonly SubView _SubView;
        private readonly Patient _Patient;

        /// <summary>
        /// Gibt die ausgewählte Medikation zurück
        /// </summary>
        public PharmaceuticalOccurence SelectedOccurence { get { return _SelectedOccurence; } }

        /// <summary>
        /// Gibt die SubView zurück, aus der die Medikation ausgewählt wurde
        /// </summary>
        public SubView SubView { get { return _SubView; } }

        /// <summary>
        /// Gibt den Patienten zurück
        /// </summary>
        public Patient Patient { get { return _Patient; } }

        /// <summary>
        /// Erstellt eine neue Instanz, der MedicationSelectedEventArgs-Klasse.
        /// </summary>
        public MedicationSelectedEventArgs(PharmaceuticalOccurence selectedOccurence, SubView subView, Patient patient)
        {
            // The occurrence and the view are required; the patient may be null.
            if (selectedOccurence == null)
                throw new ArgumentNullException("selectedOccurence");

            if (subView == null)
                throw new ArgumentNullException("subView");

            _SelectedOccurence = selectedOccurence;
            _SubView = subView;
            _Patient = patient;
        }
    }
}
