using System;
using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Delegate für das Ereignis "Formular gelöscht".
    /// </summary>
    public class FormularDeletedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Only the ID remains, since the form itself is deleted.
        /// </summary>
        private long _DeletedFormularID;

        /// <summary>
        /// ID des <see cref="FormularContainer"/> 
        /// </summary>
        public long DeletedFormularID
        {
            get { return _DeletedFormularID; }
        }

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="deletedFormularID">ID des <see cref="FormularContainer"/> </param>
        public FormularDeletedEventArgs(long deletedFormularID)
        {
            _DeletedFormularID = deletedFormularID;
        }
    }
}
