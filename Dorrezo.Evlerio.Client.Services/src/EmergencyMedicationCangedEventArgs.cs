using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.EmergencyManagement;
using Dorrezo.Evlerio.Client;

namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Delegate für das Ereignis "Liste der EmergencyMedication des Patienten wurde geändert".
    /// </summary>
    public class EmergencyMedicationCangedEventArgs : EventArgs
    {
        private EmergencyMedication _Medication;
        private long _MedicationID;
        /// <summary>
        /// Geänderte <see cref="EmergencyMedication"/>.
        /// </summary>
        public EmergencyMedication Medication
        {
            get
            {
                // Loaded once on first access when built from an ID; later reads return the cached
                // object. A failed load leaves null, so the next read tries again.
                if (_Medication == null)
                {
                    IEmergencyManagementService ems = ServiceManager.GetService<IEmergencyManagementService>();
                    // No service registered means no lookup, and the property yields null instead
                    // of throwing.
                    if (ems == null)
                        return null;
                    // The service needs an owner window; a fresh Form is made when no main window
                    // exists.
                    using (Form tempOwner = AppRuntime.MainWindow == null ? new Form() : null)
                        _Medication = ems.GetEmergencyMedicationByID(_MedicationID, AppRuntime.MainWindow ?? tempOwner);
                }
                return _Medication;
            }
        }

        /// <summary>
        /// ID der geänderten <see cref="EmergencyMedication"/>.
        /// </summary>
        public long MedicationID
        {
            get
            {
                return _MedicationID;
            }
        }

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="medication">Geänderte Medikation</param>
        public EmergencyMedicationCangedEventArgs(EmergencyMedication medication)
        {
            // The ID is taken from the object, so null must be refused before it is read.
            if (medication == null)
                throw new ArgumentNullException("medication");
            
            _Medication = medication;
            _MedicationID = medication.EmergencyMedicationID;
        }

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="medicationID">ID der geänderten Medikation</param>
        public EmergencyMedicationCangedEventArgs(long medicationID)
        {
            _MedicationID = medicationID;
        }
    }
}
