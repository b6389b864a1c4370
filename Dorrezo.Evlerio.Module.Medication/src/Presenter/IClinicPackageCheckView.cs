using System;

namespace Dorrezo.Evlerio.Module.Medication.Presenter
{
    /// <summary>
    /// Disposable dialog; callers should dispose it once Show has returned.
    /// </summary>
    internal interface IClinicPackageCheckView : IDisposable
    {
        /// <summary>
        /// Call before Show so the dialog displays the patient's name.
        /// </summary>
        void Load(string patientFirstName, string patientLastName);

        /// <summary>
        /// Shows the User interface.
        /// </summary>
        /// <returns>true, if the user checks the decision</returns>
        bool Show();

    }
}
