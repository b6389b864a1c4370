using System;

namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Delegate für das Ereignis "Das Rezept ist in die DB geschrieben wurden".
    /// </summary>
    public class PrescriptionSavedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Die ID des Benutzers, der das Rezept ausgegeben hat.
        /// </summary>
        public long UserID { get; set; }
        /// <summary>
        /// Die Id der Kostenstelle, in der das Rezept ausgegeben wurde.
        /// </summary>
        public long CostCenterID { get; set; }
        /// <summary>
        /// Die ID des Patienten, auf den das Rezept ausgestellt wurde.
        /// </summary>
        public long PatientID { get; set; }
        /// <summary>
        /// Der Schlüssel des Rezeptes.
        /// </summary>
        public string PrescriptionKey { get; set; }
    }
}
