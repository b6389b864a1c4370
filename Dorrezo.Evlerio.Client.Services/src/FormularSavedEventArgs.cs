/*
 * Event arguments for a saved form container, exposing the container plus its patient id, instance
 * id and entry type, all copied at construction.
 */
using System;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Delegate für das Ereignis "Formular wurde hinzugefügt".
    /// </summary>
    public class FormularSavedEventArgs : System.EventArgs
    {
        private FormularContainer _FormularInstanceData;
        private long _PatientId;
        private long _RecordDetailId;
        private SystemEntryType _RecordDetailType;
        /// <summary>
        /// Das geänderte <see cref="FormularContainer"/> 
        /// </summary>
        public FormularContainer FormularInstanceData
        {
            get { return _FormularInstanceData; }
        }

        public long PatientId
        {
            get { return _PatientId; }
        }

        public long RecordDetailId
        {
            get { return _RecordDetailId; }
        }

        public SystemEntryType RecordDetailType
        {
            get { return _RecordDetailType; }
        }

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="formularContainer">Das geänderte <see cref="FormularContainer"/></param>
        /// <exception cref="ArgumentNullException"><paramref name="formularContainer"/> is <see langword="null"/>.</exception>
        public FormularSavedEventArgs(FormularContainer formularContainer)
        {
            // Null is rejected before any property is read, so the copies below never read from a
            // null container.
            if (formularContainer == null)
                throw new ArgumentNullException("formularContainer");

            // These values are snapshots: later changes to the container's PatientID,
            // FormularInstanceID or SystemEntryType do not show in PatientId, RecordDetailId or
            // RecordDetailType.
            _PatientId = formularContainer.PatientID;
            // FormularInstanceID must already hold a value; reading Value on an empty nullable
            // throws InvalidOperationException, so construction fails for such a container.
            _RecordDetailId = formularContainer.FormularInstanceID.Value;
            _RecordDetailType = formularContainer.SystemEntryType;

            _FormularInstanceData = formularContainer;
        }
    }
}
