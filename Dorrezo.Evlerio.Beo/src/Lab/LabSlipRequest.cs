/*
 * Carries the patient, the cost center and an optional user for reading a lab slip, on top of
 * RequestClass.
 */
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

        /// <summary>The cost center whose lab slip is read.</summary>
        public long CostCenterId { get; set; }

        public Int64? UserId { get; set; }

        /// <summary>
        /// Replaces the base class's month count with a fixed 500.
        /// </summary>
        protected override int getNumberOfMonth()
        {
            return 500;

        }

    }
}
