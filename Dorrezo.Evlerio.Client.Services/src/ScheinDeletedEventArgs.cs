/*
 * Event arguments for a deleted Schein, carrying its id, the owning patient id and whether the
 * deletion was soft; all three are fixed at construction.
 */
using System;

namespace Dorrezo.Evlerio.Client.Services
{
    public class ScheinDeletedEventArgs : EventArgs
    {
        private long _ScheinID;
        private long _PatientId;
        private bool _SoftDeleted;

        public long ScheinID { get { return _ScheinID; } }

        public long PatientId { get { return _PatientId; } }

        public bool SoftDeleted { get { return _SoftDeleted; } }

        public ScheinDeletedEventArgs(long scheinID, long patientId, bool softDeleted)
        {
            _ScheinID = scheinID;
            _PatientId = patientId;
            _SoftDeleted = softDeleted;
        }
    }
}
