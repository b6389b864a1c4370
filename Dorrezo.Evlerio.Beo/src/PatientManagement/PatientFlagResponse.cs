using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// Answer of a patient flag query.
    /// </summary>
    [Serializable]
    public class PatientFlagResponse
    {
        public PatientFlagResponse()
        {
        }

        public PatientFlagResponse(PatientFlagResponseType responseType)
        {
            ResponseType = responseType;
        }

        public PatientFlagResponseType ResponseType { get; set; }

        public List<PatientFlag> Data { get; set; }
    }
}
