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
    }
}
