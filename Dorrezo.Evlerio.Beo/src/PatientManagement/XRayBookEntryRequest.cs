/*
 * Holds selection values for X-ray book entries: entry, patient and cost center ids, an X-ray
 * number, optional From, Until and Date values, and a patient name.
 */
using System;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    public class XRayBookEntryRequest
    {
        public long XRayBookEntryId { get; set; }

        public long PatientId { get; set; }

        public long CostCenterId { get; set; }

        public DateTime? From { get; set; }

        public DateTime? Until { get; set; }

        public DateTime? Date { get; set; }

        public string PatientName { get; set; }

        public long XrayNr { get; set; }
    }
}
