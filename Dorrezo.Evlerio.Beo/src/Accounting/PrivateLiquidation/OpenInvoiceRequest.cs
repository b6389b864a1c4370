/*
 * Holds the filter values for a search for open invoices: cost center, patient id, name and
 * number, a date range, a minimum amount, an invoice number, a care provider and a state. Fields
 * that are never set keep their type defaults: 0, null, or DateTime.MinValue.
 */
using System;

namespace Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation
{ 
    /// <summary>
    /// Klasse die die Filterkriterien für die Suche nach offenen Rechnungen enthält
    /// </summary>
    public class OpenInvoiceRequest
    {
        public OpenInvoiceRequest()
        { }

        public OpenInvoiceRequest(long costCenterId)
            : this()
        {
            this.CostCenterId = costCenterId;
        }

        public long CostCenterId { get; set; }
        public long PatientId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime MaxDate { get; set; }
        public double MinAmount { get; set; }
        public string InvoiceNr { get; set; }
        public string PatientName { get; set; }
        public int PatientNr { get; set; }

        private long? _CareProviderId;
        public long? CareProviderId
        {
            // Same rule as on InvoiceRequest: a stored value of zero or less reads back as null,
            // so 0 and null both mean no care provider.
            get { return (_CareProviderId.HasValue && _CareProviderId.Value <= 0 ? null : _CareProviderId); }
            set { _CareProviderId = value; }
        }

        public OpenInvoiceState State { get; set; }

    }
}
