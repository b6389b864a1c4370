/*
 * Carries the values needed to create an invoice: the cost center, patient and Schein ids, the
 * date and number, the letter texts, the receiver address, the bank account, print flags, and the
 * ids of the Leistungen and Scheine to bill. Both constructors leave the two id lists empty rather
 * than null. CareProviderId hides zero and negative ids by returning null.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation
{
    /// <summary>
    /// Klasse mit allen wichtigen Werten, die für die Rechnungserstellung gebraucht werden
    /// </summary>
    public class InvoiceRequest
    {
        #region fields

        #endregion

        #region constructor

        public InvoiceRequest()
        {
            Leistungen = new List<long>();
            Scheine = new List<long>();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the two lists already exist when the
        /// cost center is set.
        /// </summary>
        public InvoiceRequest(long costCenterId)
            : this()
        {
            this.CostCenterId = costCenterId;
        }

        #endregion

        #region properties

        public long CostCenterId { get; set; }
        public long PatientId { get; set; }
        public long ScheinId { get; set; }
        public DateTime InvoiceDate { get; set; }
        public string InvoiceTitle { get; set; }
        public string InvoiceNr { get; set; }
        public string Salutation { get; set; }
        public string StartText { get; set; }
        public string DueText { get; set; }
        public string EndText { get; set; }
        public string Greetings { get; set; }
        public string ReceiverAddress { get; set; }
        public long BankAccountId { get; set; }
        private long? _CareProviderId;
        public long? CareProviderId
        {
            // Zero and negative ids read back as null, so a caller can test only for null: set 0
            // or -3 and get null, set 12 and get 12, set null and get null.
            get { return (_CareProviderId.HasValue && _CareProviderId.Value <= 0 ? null : _CareProviderId); }
            set { _CareProviderId = value; }
        }
        public bool IsPVS { get; set; }
        public bool PrintToManager { get; set; }

        /// <summary>
        /// Starts as an empty list, but the public setter can replace it with another list or with
        /// null.
        /// </summary>
        public List<long> Leistungen { get; set; }
        public List<long> Scheine { get; set; }
        #endregion
    }
}
