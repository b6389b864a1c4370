/*
 * A payment tied to one cost center and one patient. It adds the time of the last state change,
 * notes, a deleted flag, the cost center's name, a loaded patient, and how far the payment has
 * been used. The full constructor hands id, date, state, type and amount to PaymentBase and keeps
 * the rest here.
 */
using System;

namespace Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation
{
    /// <summary>
    /// Bezahlung
    /// </summary>
    public class Payment : PaymentBase
    {
        #region Fields

        private long _CostCenterID;
        private long _PatientID;
        private DateTime? _StateChanged;
        private string _Notes;
        private bool _Deleted;
        private AccountingPatient _Patient;
        private string _CostCenterName;
        /// <summary>
        /// Used counts positions and is an int, while UsedAmount holds a sum of money as a double;
        /// both start at 0 when the parameterless constructor is used.
        /// </summary>
        private int _Used = 0;
        private double _UsedAmount = 0;

        #endregion

        #region Constructor

        public Payment()
            : base()
        { }

        /// <summary>
        /// The base data comes first, and the two usage values come last: countPos is stored in
        /// Used, and used is stored in UsedAmount.
        /// </summary>
        public Payment(long paymentID, long costCenterID, long patientID, DateTime? paymentDate, PaymentState state, DateTime? stateChanged, PLPaymentType type,
            double amount, string notes, bool deleted, string costCenterName, int countPos, double used)
            : base(paymentID, paymentDate, state, type, amount)
        {
            this._CostCenterID = costCenterID;
            this._PatientID = patientID;
            this._StateChanged = stateChanged;
            this._Notes = notes;
            this._Deleted = deleted;
            this._CostCenterName = costCenterName;
            this._Used = countPos;
            this._UsedAmount = used;
        }
        #endregion

        #region Properties

        public long CostCenterID
        {
            get { return _CostCenterID; }
            set { _CostCenterID = value; }
        }

        public long PatientID
        {
            get { return _PatientID; }
            set { _PatientID = value; }
        }

        public DateTime? StateChanged
        {
            get { return _StateChanged; }
            set { _StateChanged = value; }
        }

        public string Notes
        {
            get { return _Notes; }
            set { _Notes = value; }
        }

        public bool Deleted
        {
            get { return _Deleted; }
            set { _Deleted = value; }
        }

        /// <summary>
        /// No constructor sets this, so it stays null until a caller assigns a loaded patient.
        /// </summary>
        public AccountingPatient Patient
        {
            get { return _Patient; }
            set { _Patient = value; }
        }

        public string CostCenterName
        {
            get { return _CostCenterName; }
            set { _CostCenterName = value; }
        }

        public int Used
        {
            get { return _Used; }
            set { _Used = value; }
        }

        public double UsedAmount
        {
            get { return _UsedAmount; }
            set { _UsedAmount = value; }
        }

        #endregion
    }
}
