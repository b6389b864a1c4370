using System;

namespace Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement
{
    /// <summary>
    /// Klasse für die Informationen zu eine Praxisgebuehr
    /// </summary>
    public class PracticeFee
    {
        /// <summary>
        /// Default-Konstruktor
        /// </summary>
        public PracticeFee()
        {
        }
        
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="patientId">ID des Patienten</param>
        /// <param name="createDate">Rechnungsdatum</param>
        public PracticeFee(Int64 patientId, DateTime createDate)
        {
            // This constructor leaves ScheinId null, so the fee is not attached to any Schein.
            this._PatientId = patientId;
            this._CreateDate = createDate;
            // The flags are set explicitly to false here, even though they already default to
            // false.
            this._IsPrecautionImmunization = false;
            this._IsPaid = false;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="patientId">ID des Patienten</param>
        /// <param name="createDate">Rechnungsdatum</param>
        /// <param name="scheinId">ID des Scheins</param>
        public PracticeFee(Int64 patientId, DateTime createDate, Int64? scheinId)
        {
            // Same as the two-argument constructor, but it also records the Schein; scheinId
            // itself may be null.
            this._PatientId = patientId;
            this._CreateDate = createDate;
            this._IsPrecautionImmunization = false;
            this._IsPaid = false;
            this._ScheinId = scheinId;
        }

        #region fields ------------------------------
        /// <summary>
        /// -1 marks a fee that has no stored id yet.
        /// </summary>
        private Int64 _PracticeFeeId = -1;
        private Int64 _PatientId;
        private DateTime _CreateDate;
        private DateTime? _ChangedDate;
        private Boolean _IsPrecautionImmunization;
        private Boolean _IsPaid;
        /// <summary>
        /// Decimal keeps the amount exact, so no binary rounding error can arise as it would with
        /// Double.
        /// </summary>
        private Decimal _PaidSum;
        private DateTime? _PaidDate;
        /// <summary>
        /// A new fee starts with an open payment type, no paid date and a paid sum of zero.
        /// </summary>
        private PaymentType _PaidType = PaymentType.Offen;
        /// <summary>
        /// Stays null until it is assigned; neither constructor creates a DirectDebit.
        /// </summary>
        private DirectDebit _DirectDebit;
        private Boolean _IsReceiptPrinted;
        /// <summary>
        /// The backing field for ReceiptPrintDate, whose name differs from the field's name.
        /// </summary>
        private DateTime? _ReceiptPrintedDate;
        private DateTime? _PaymentDemandPrintDate;
        private Boolean _IsPostagePayable;
        private String _Pseudoziffer;
        private Int64? _ScheinId;
        #endregion // felder ------------------------------

        #region Properties
        /// <summary>
        /// Schlüsseleigenschaft den Praxisgebhür ID
        /// </summary>
        public Int64 PracticeFeeId
        {
            set
            {
                _PracticeFeeId = value;
            }
            get
            {
                return _PracticeFeeId;
            }
        }

        /// <summary>
        /// ID des Patienten
        /// </summary>
        public Int64 PatientId
        {
            get
            {
                return _PatientId;
            }
            set
            {
                _PatientId = value;
            }
        }

        /// <summary>
        /// Rechnungsdatum
        /// </summary>
        public DateTime CreateDate
        {
            get
            {
                return _CreateDate;
            }
            set
            {
                _CreateDate = value;
            }
        }

        /// <summary>
        /// Änderungsdatum
        /// </summary>
        public DateTime? ChangedDate
        {
            get
            {
                return _ChangedDate;
            }
            set
            {
                _ChangedDate = value;
            }
        }

        /// <summary>
        /// Handelt es sich eine Pathogenresistenzimpfung?
        /// </summary>
        public Boolean IsPrecautionImmunization
        {
            get
            {
                return _IsPrecautionImmunization;
            }
            set
            {
                _IsPrecautionImmunization = value;
            }
        }

        /// <summary>
        /// Wurde die Praxisgebühr bezalht?
        /// </summary>
        public Boolean IsPaid
        {
            get
            {
                return _IsPaid;
            }
            set
            {
                _IsPaid = value;
            }
        }

        /// <summary>
        /// Gezalter Betrag der Praxisgebühr
        /// </summary>
        public Decimal PaidSum
        {
            get
            {
                return _PaidSum;
            }
            set
            {
                _PaidSum = value;
            }
        }

        /// <summary>
        /// Datum der Bezahlung
        /// </summary>
        public DateTime? PaidDate
        {
            get
            {
                return _PaidDate;
            }
            set
            {
                _PaidDate = value;
            }
        }

        /// <summary>
        /// Grund der Bezahlung
        /// </summary>
        public PaymentType PaidType
        {
            get
            {
                return _PaidType;
            }
            set
            {
                _PaidType = value;
            }
        }

        /// <summary>
        /// Informationen zu Einzugsermächtigung
        /// </summary>
        public DirectDebit DirectDebit
        {
            get
            {
                return _DirectDebit;
            }
            set
            {
                _DirectDebit = value;
            }
        }

        /// <summary>
        /// Steht für eine neue Meldung aus.
        /// </summary>
        public Boolean IsReceiptPrinted
        {
            get
            {
                return _IsReceiptPrinted;
            }
            set
            {
                _IsReceiptPrinted = value;
            }
        }

        /// <summary>
        /// Datum, an dem der Zahlungsbeleg gedruckt wurde.
        /// </summary>
        public DateTime? ReceiptPrintDate
        {
            get
            {
                return _ReceiptPrintedDate;
            }
            set
            {
                _ReceiptPrintedDate = value;
            }
        }

        /// <summary>
        /// Datum, an dem die Zahlungsaufforderung gedruckt wurde.
        /// </summary>
        public DateTime? PaymentDemandPrintDate
        {
            get
            {
                return _PaymentDemandPrintDate;
            }
            set
            {
                _PaymentDemandPrintDate = value;
            }
        }

        /// <summary>
        /// Check, ob PraxisGebuehr von Patient mit Porto zahlbar
        /// </summary>
        /// <remarks>Set/Get</remarks>
        public Boolean IsPostagePayable
        {
            get
            {
                return _IsPostagePayable;
            }
            set
            {
                _IsPostagePayable = value;
            }
        }

        /// <summary>
        /// Die zu übermittelnde Pseudoziffer
        /// </summary>
        public String Pseudoziffer
        {
            get
            {
                return _Pseudoziffer;
            }
            set
            {
                _Pseudoziffer = value;
            }
        }

        /// <summary>
        /// Scheinnummer
        /// </summary>
        public Int64? ScheinId
        {
            get
            {
                return _ScheinId;
            }
            set
            {
                _ScheinId = value;
            }
        }
        #endregion


    }
}
