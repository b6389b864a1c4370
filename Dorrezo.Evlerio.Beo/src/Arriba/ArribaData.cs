/*
 * Property bag with no logic. It ties a Data string to patient, cost center and care provider IDs,
 * a Lanr, transfer fields and a State.
 */
namespace Dorrezo.Evlerio.Beo.Arriba
{
    using System;

    public class ArribaData
    {
        public long PatientId { get; set; }

        public long CostCenterId { get; set; }

        public long CareProviderId { get; set; }

        public string Lanr { get; set; }

        public string Data { get; set; }

        public string TransferId { get; set; }

        public DateTime TransferDate { get; set; }

        public bool Send { get; set; }

        public string State { get; set; }
    }
}
