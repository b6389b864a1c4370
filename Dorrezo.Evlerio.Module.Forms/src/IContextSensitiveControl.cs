namespace Dorrezo.Evlerio.Module.Forms
{
    /// <summary>
    /// Used to inform the user controls when the User Control are initialized.
    /// </summary>
    public interface IContextSensitiveControl
    {
        /// <summary>
        /// Sets the default values of a formular.
        /// </summary>
        void Initiate(
            Dorrezo.Evlerio.Beo.PatientManagement.Patient patient,
            Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk,
            Dorrezo.Evlerio.Beo.ScheinManagement.Schein schein,
            bool isNewFormular);
    }
}
