/*
 * Holds selection values for easy forms. The cost-center constructor chains to the empty one and
 * presets CostCenterId. A null PatientEasyFormType and null dates mean those values were not set.
 */
using System;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    public class PatientEasyFormRequest
    {
        public PatientEasyFormRequest()
        {
        }

        public PatientEasyFormRequest(long costCenterId)
            : this()
        {
            CostCenterId = costCenterId;
        }

        public long EasyFormId { get; set; }

        public long CostCenterId { get; set; }

        public long PatientId { get; set; }

        public PatientEasyFormType? PatientEasyFormType { get; set; }

        public DateTime? From { get; set; }

        public DateTime? Until { get; set; }
    }
}
