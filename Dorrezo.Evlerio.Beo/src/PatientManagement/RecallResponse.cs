using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// Answer of a recall query.
    /// </summary>
    [Serializable]
    public class RecallResponse
    {
        public RecallResponse()
        {
        }

        public RecallResponse(RecallResponseType responseType)
        {
            ResponseType = responseType;
        }

        public RecallResponseType ResponseType { get; set; }

        public List<Recall> Data { get; set; }
        /// <summary>The patient's recall state, as the recall-state query answers it.</summary>
        public RecallPatientState PatientState { get; set; }
    }
}
