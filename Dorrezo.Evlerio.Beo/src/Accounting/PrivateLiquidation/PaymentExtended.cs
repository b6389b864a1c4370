/*
 * Groups a Payment with its payment details, other open payments and invoices in lists that start
 * empty. The Add methods only take an entry that belongs to this payment: a detail must carry this
 * PaymentID and an open payment this PatientID. PaymentID and PatientID should therefore be set
 * before adding. The Has flags report whether each list has any entries.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation
{
    public class PaymentExtended : Payment
    {
        #region Fields
        private List<PaymentDetail> _Details = new List<PaymentDetail>();
        private List<Payment> _OpenPayments = new List<Payment>();
        private List<Invoice> _Invoices = new List<Invoice>();
        #endregion

        #region Constructor
        public PaymentExtended()
            : base()
        { }
        #endregion

        #region Properties
        public List<PaymentDetail> Details
        {
            get { return _Details; }
            set { _Details = value; }
        }

        public List<Payment> OpenPayments
        {
            get { return _OpenPayments; }
            set { _OpenPayments = value; }
        }

        public List<Invoice> Invoices
        {
            get { return _Invoices; }
            set { _Invoices = value; }
        }

        public bool HasDetails
        { get { return _Details.Count > 0 ? true : false; } }

        public bool HasOpenPayments
        { get { return _OpenPayments.Count > 0 ? true : false; } }

        public bool HasInvoices
        { get { return _Invoices.Count > 0 ? true : false; } }
        #endregion

        #region Methods
        public void AddDetail(PaymentDetail detail)
        {
            Guard.ArgumentNotNull(detail, "Detail");
            // A detail whose PaymentID differs is skipped without error: with PaymentID 7, a
            // detail with PaymentID 8 is not added.
            if (detail != null && detail.PaymentID.Equals(PaymentID))
            {
                _Details.Add(detail);
            }
        }

        public void AddInvoice(Invoice invoice)
        {
            Guard.ArgumentNotNull(invoice, "Invoice");
            // Invoices are not filtered; each non-null invoice is added, including duplicates.
            _Invoices.Add(invoice);
        }

        public void AddOpenPayment(Payment openPayment)
        {
            Guard.ArgumentNotNull(openPayment, "OpenPayment");
            // Keeps only open payments for this patient; one with a different PatientID is skipped
            // without error.
            if (openPayment != null && openPayment.PatientID.Equals(PatientID))
            {
                _OpenPayments.Add(openPayment);
            }
        }
        #endregion

    }
}
