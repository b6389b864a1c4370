/*
 * Records how much of one payment goes to one invoice: PaymentID and InvoiceID link the two,
 * Amount is the share, and a state and deleted flag track the record. PaymentDetailExtended adds
 * the linked PaymentBase. StateText gives German labels for booked and created only. Building a
 * PaymentDetailExtended with the full constructor sets Payment to an empty PaymentBase, but the
 * parameterless constructor leaves it null.
 */
using System;

namespace Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation
{
    /// <summary>
    /// Zahlungsdetails, die festlegen für welche Invoice ein Betrag bezahlt wird
    /// </summary>
    public class PaymentDetail
    {
        #region Fields

        private long _PaymentDetailID;
        private long _PaymentID;
        private long _InvoiceID;
        private PaymentDetailState _State;
        private DateTime? _StateChanged;
        /// <summary>
        /// The amount assigned to this invoice; it is kept apart from the full Amount of the
        /// payment named by PaymentID.
        /// </summary>
        private double _Amount;
        private bool _Deleted;

        #endregion

        #region Constructor
        public PaymentDetail()
        { }

        public PaymentDetail(long paymentDetailID, long paymentID, long invoiceID, PaymentDetailState state, DateTime? stateChanged, double amount, bool deleted)
        {
            this._PaymentDetailID = paymentDetailID;
            this._PaymentID = paymentID;
            this._InvoiceID = invoiceID;
            this._State = state;
            this._StateChanged = stateChanged;
            this._Amount = amount;
            this._Deleted = deleted;
        }
        #endregion

        #region Properties
        public long PaymentDetailID
        {
            get { return _PaymentDetailID; }
            set { _PaymentDetailID = value; }
        }

        public long PaymentID
        {
            get { return _PaymentID; }
            set { _PaymentID = value; }
        }

        public long InvoiceID
        {
            get { return _InvoiceID; }
            set { _InvoiceID = value; }
        }

        public PaymentDetailState State
        {
            get { return _State; }
            set { _State = value; }
        }

        public DateTime? StateChanged
        {
            get { return _StateChanged; }
            set { _StateChanged = value; }
        }

        public double Amount
        {
            get { return _Amount; }
            set { _Amount = value; }
        }

        public bool Deleted
        {
            get { return _Deleted; }
            set { _Deleted = value; }
        }

        /// <summary>
        /// Only booked ("gebucht") and created ("erfasst") have labels here; any other
        /// PaymentDetailState gives an empty string.
        /// </summary>
        public string StateText
        {
            get
            {
                string returnValue = String.Empty;
                switch (_State)
                {
                    case PaymentDetailState.booked:
                        returnValue = "gebucht";
                        break;
                    case PaymentDetailState.created:
                        returnValue = "erfasst";
                        break;
                }
                return returnValue;
            }
        }
        #endregion
    }

    public class PaymentDetailExtended : PaymentDetail
    {
        #region Fields
        /// <summary>
        /// Not set by the parameterless constructor, so it stays null there until assigned.
        /// </summary>
        PaymentBase _Payment;
        #endregion

        #region Constructor
        public PaymentDetailExtended()
            : base()
        { }

        public PaymentDetailExtended(long paymentDetailID, long paymentID, long invoiceID, PaymentDetailState state, DateTime? stateChanged, double amount, bool deleted)
            : base(paymentDetailID, paymentID, invoiceID, state, stateChanged, amount, deleted)
        {
            // Creates an empty PaymentBase, with id 0 and a null date, so Payment can be read
            // without a null check; the caller still has to fill in or replace it.
            _Payment = new PaymentBase();
        }

        #endregion

        #region Properties
        public PaymentBase Payment
        {
            get { return _Payment; }
            set { _Payment = value; }
        }
        #endregion
    }
}
