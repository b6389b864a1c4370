using System;

namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Gibt den LaborAuftrags Id des FormularDocuments zurück
    /// wenn ein Laborauftrag in Fhs erstellt wurde!
    /// </summary>
    public class LabCallbackArgs : System.EventArgs
    {
        /// <summary>
        /// Only the ID is carried; listeners load the order themselves.
        /// </summary>
        private long _Id;

        /// <summary>
        /// Ctor
        /// </summary> 
        /// <param name="id">LaborAuftrags ID</param>
        public LabCallbackArgs(long id)
        {
            _Id = id;
        }
        /// <summary>
        /// LaborAuftrags Id
        /// </summary>
        public long Id
        {
            get { return _Id; }
        }
    }
}
