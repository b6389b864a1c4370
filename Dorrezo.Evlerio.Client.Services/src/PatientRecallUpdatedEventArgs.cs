using System;
using Dorrezo.Evlerio.Beo.PatientManagement;

namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Diese Methoden werden aufgerufen, wenn ein Patientenrecall aktualisiert wird
    /// </summary>
    public class PatientRecallUpdatedEventArgs : EventArgs
    {
        private long _PatientId;
        private long _PatientRecallId;
        private Recall _PatientRecall;

        /// <summary>
        /// PatientId des geänderte <see cref="Recall"/>.
        /// </summary>
        public long PatientId
        {
            get { return _PatientId; }
        }

        /// <summary>
        /// RecallId des geänderte <see cref="Recall"/>.
        /// </summary>
        public long PatientRecallId
        {
            get { return _PatientRecallId; }
        }

        /// <summary>
        /// Das Recall
        /// </summary>
        public Recall PatientRecall
        {
            get
            {
                return _PatientRecall;
            }
        }

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="patientId">PatientId des geänderte <see cref="Recall"/>.</param>
        /// <param name="PatientRecallId">RecallId des geänderte <see cref="Recall"/>.</param>
        public PatientRecallUpdatedEventArgs(long patientId, long PatientRecallId)
        {
            // Recall IDs below 1 are refused; the patient ID is not checked.
            if (PatientRecallId < 1)
                throw new ArgumentOutOfRangeException("PatientRecallId");
            _PatientRecallId = PatientRecallId;
            _PatientId = patientId;
        }

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="recall">Das Recall.</param>
        public PatientRecallUpdatedEventArgs(Recall recall)
        {
            if (recall == null)
                throw new ArgumentNullException("patient recall");
            _PatientId = recall.PatientId;
            _PatientRecall = recall;
        }
    }
}
