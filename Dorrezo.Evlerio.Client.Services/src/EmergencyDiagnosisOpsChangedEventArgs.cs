using System;
using Dorrezo.Evlerio.Beo.EmergencyManagement;

namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Delegate für das Ereignis "EmergencyDiagnisOps wurde hinzugefügt".
    /// </summary>
    public class EmergencyDiagnosisOpsChangedEventArgs : System.EventArgs
    {
        private EmergencyDiagnosisOps _EmergencyDiagnosisOps;
        private long _EmergencyDiagnosisOpsId;
        /// <summary>
        /// Geändertes <see cref="EmergencyDiagnosisOps"/>.
        /// </summary>
        public EmergencyDiagnosisOps EmergencyDiagnosisOps
        {
            get
            {
                return _EmergencyDiagnosisOps;
            }
        }

        /// <summary>
        /// ID des geänderten <see cref="EmergencyDiagnosisOps"/>.
        /// </summary>
        public long EmergencyDiagnosisOpsId
        {
            get
            {
                return _EmergencyDiagnosisOpsId;
            }
        }

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="emergencyDiagnosisOps">Geändertes <see cref="EmergencyDiagnosisOps"/></param>
        public EmergencyDiagnosisOpsChangedEventArgs(EmergencyDiagnosisOps emergencyDiagnosisOps)
        {
            _EmergencyDiagnosisOps = emergencyDiagnosisOps;
            // Reads the ID from the object, so a null argument throws NullReferenceException here
            // rather than ArgumentNullException.
            _EmergencyDiagnosisOpsId = emergencyDiagnosisOps.EmergencyDiagnosisOpsId;
        }

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="emergencyDiagnosisOpsId">ID des Geändertes <see cref="EmergencyDiagnosisOps"/></param>
        public EmergencyDiagnosisOpsChangedEventArgs(long emergencyDiagnosisOpsId)
        {
            _EmergencyDiagnosisOpsId = emergencyDiagnosisOpsId;
        }
    }
}
