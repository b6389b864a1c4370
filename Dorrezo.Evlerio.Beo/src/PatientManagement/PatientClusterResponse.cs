using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// Result wrapper for a patient cluster query. Data starts as an empty list.
    /// </summary>
    public class PatientClusterResponse
    {
        private List<PatientClusterContainer> _Data;

        public PatientClusterResponse()
        {
            _Data = new List<PatientClusterContainer>();
        }

        /// <summary>
        /// Get or set the data source.
        /// </summary>
        public List<PatientClusterContainer> Data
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
