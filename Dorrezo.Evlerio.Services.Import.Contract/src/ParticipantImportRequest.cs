/*
 * Input to ImportParticipantData: identifying strings, a user id, cost center ids and the
 * participants to import.
 */
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.Import.Contract
{
    public class ParticipantImportRequest
    {
        public string Bsnr { get; set; }

        public string Lanr { get; set; }

        public string WeldelorId { get; set; }

        public List<Participant> Participants { get; set; }

        public long UserId { get; set; }

        public List<long> CostCenterIds { get; set; }

        /// <summary>
        /// Both lists start empty rather than null, so callers can add items to them directly.
        /// </summary>
        public ParticipantImportRequest()
        {
            Participants = new List<Participant>();

            CostCenterIds = new List<long>();
        }
    }
}
