using Dorrezo.Evlerio.Beo.Analyses;
using System;

namespace Dorrezo.Evlerio.Beo.Lab
{
    public class LabSlipRequest : RequestClass
    {
        public LabSlipRequest()
        {
        }


        public long PatientId { get; set; }

        public Int64? UserId { get; set; }

        protected override int getNumberOfMonth()
        {
            return 500;

        }

    }
}
