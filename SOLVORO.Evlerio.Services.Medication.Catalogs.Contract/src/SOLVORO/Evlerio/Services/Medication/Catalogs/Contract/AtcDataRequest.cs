using System;
using System.Collections.Generic;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
    /// <summary>
    /// Asks for the drug classification of the given ATC codes.
    /// </summary>
    [Serializable]
    public class AtcDataRequest
    {
        public AtcDataRequest()
        {
            RequestedCodes = new List<string>();
        }

        public List<string> RequestedCodes { get; set; }
    }
}
