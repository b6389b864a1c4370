/*
 * Holds selection values for patient clusters. The cost-center constructor chains to the empty one
 * and presets CostCenterId; other ids default to zero and the dates to null.
 */
using System;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    public class PatientClusterRequest
    {
        public PatientClusterRequest()
        {
        }

        public PatientClusterRequest(long costCenterId)
            : this()
        {
            CostCenterId = costCenterId;
        }

        public long PatientClusterId { get; set; }

        public long CostCenterId { get; set; }

        public long PatientId { get; set; }

        public DateTime? From { get; set; }

        public DateTime? Until { get; set; }
    }
}
