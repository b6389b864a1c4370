/*
 * Result of ImportParticipantData, which reports outcomes as a list of ImportError entries.
 */
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.Import.Contract
{
    public class ParticipantImportResponse
    {
        public List<ImportError> Results { get; set; }

        /// <summary>
        /// Results starts as an empty list rather than null.
        /// </summary>
        public ParticipantImportResponse()
        {
            Results = new List<ImportError>();
        }
    }
}
