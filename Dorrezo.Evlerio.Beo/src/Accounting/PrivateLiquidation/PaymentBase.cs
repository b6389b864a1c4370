/*
 * Holds the core of a payment: id, date, state, type and amount, with no link to a patient or cost
 * center. StateText and TypeText turn the state and type enums into German display labels. With
 * the parameterless constructor, PaymentID is 0, PaymentDate is null, Amount is 0, and State and
 * Type take their enum's zero value.
 */
using System;

namespace Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation
{
    /// <summary>
    /// Bezahlung ohne Patientenbezug (für Zuordnung von Zahlungen nach Person über mehrere Patienten hinweg)
    /// </summary>
    public class PaymentBase
    {
        #region Fields

        private long _PaymentID;
        /// <summary>
        /// Nullable, so a payment can exist without a payment date.
        /// </summary>
        private DateTime? _PaymentDate;
        private PaymentState _State;
        private PLPaymentType _Type;
        private double _Amount;

        #endregion

        #region Constructor

        public PaymentBase()
        { }

        public PaymentBase(long paymentID, DateTime? paymentDate, PaymentState state, PLPaymentType type, double amount)
        {
            this._PaymentID = paymentID;
            this._PaymentDate = paymentDate;
            this._State = state;
            this._Type = type;
            this._Amount = amount;
        }

        #endregion

        #region Properties

        public long PaymentID
        {
            get { return _PaymentID; }
            set { _PaymentID = value; }
        }

        public DateTime? PaymentDate
        {
            get { return _PaymentDate; }
            set { _PaymentDate = value; }
        }

        public PaymentState State
        {
            get { return _State; }
            set { _State = value; }
        }

        public PLPaymentType Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        public double Amount
        {
            get { return _Amount; }
            set { _Amount = value; }
        }

        /// <summary>
        /// Works out the label on each call from the current state: finished gives "erledigt",
        /// booked gives "gebucht", created gives "erfasst" and cancelled gives "storniert". Any
        /// state without a case here returns an empty string rather than throwing.
        /// </summary>
        public string StateText
        {
            get
            {
                string returnValue = String.Empty;
                switch (_State)
                {
                    case PaymentState.finished:
                        returnValue = "erledigt";
                        break;
                    case PaymentState.booked:
                        returnValue = "gebucht";
                        break;
                    case PaymentState.created:
                        returnValue = "erfasst";
                        break;
                    case PaymentState.cancelled:
                        returnValue = "storniert";
                        break;
                }
                return returnValue;
            }
        }

        /// <summary>
        /// Maps the payment type the same way, with payment, prePayment and cancellation each
        /// getting a label. Any other value returns an empty string, so a new enum member shows
        /// blank until a case is added here.
        /// </summary>
        public string TypeText
        {
            get
            {
                string returnValue = String.Empty;
                switch (_Type)
                {
                    case PLPaymentType.payment:
                        returnValue = "Zahlung";
                        break;
                    case PLPaymentType.prePayment:
                        returnValue = "Vorauszahlung";
                        break;
                    case PLPaymentType.cancellation:
                        returnValue = "Storno/Erlassen";
                        break;
                }
                return returnValue;
            }
        }

        #endregion
    }
}
