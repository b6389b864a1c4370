using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// Result wrapper for an easy form query. Data starts as an empty list.
    /// </summary>
    public class PatientEasyFormResponse
    {
        private List<PatientEasyForm> _Data;

        public PatientEasyFormResponse()
        {
            _Data = new List<PatientEasyForm>();
        }

        /// <summary>
        /// Get or set the data source.
        /// </summary>
        public List<PatientEasyForm> Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        /// <summary>
        /// Get the number of objects in the resultset
        /// </summary>
        public int Count
        {
            // Throws if Data was set to null.
            get { return _Data.Count; }
        }
    }
}
