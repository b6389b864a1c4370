/*
 * Represents one display row of the practice-fee payment status overview: patient identity, birth
 * date as text, a status detail, Pseudoziffer, paid flag, payment reason and the fee's key. Unlike
 * PracticeFee, it holds the payment reason as a plain Int32 and the birth date as a string.
 * Several values appear twice in different shapes with no syncing between them, such as
 * PatientName beside FirstName and LastName, and PatientId beside PatientNumber.
 */
using System;

namespace Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement
{
    /// <summary>
    /// Klasse für die Übersicht zum Bezahlstatus
    /// </summary>
    public class PracticeFeeStateOverView
    {
        private Int64 _PatientId;
        private String _PatientName;
        private String _Birthdate;
        private String _StateDetail;
		private String _PseudoZiffer;
		private Boolean _IsPaid;
        /// <summary>
        /// This is an Int32 rather than the PaymentType enum that PracticeFee.PaidType uses, so
        /// moving a value between the two needs an explicit cast by the caller.
        /// </summary>
        private Int32 _PaymentType;
        private Int64 _PracticeFeeId;

        /// <summary>
        /// Default-Konstruktor
        /// </summary>
        public PracticeFeeStateOverView()
        {
        }
        
        /// <summary>
        /// Konstruktor
        /// </summary>
        public PracticeFeeStateOverView(Int64 patientId, String patientName, String birthdate, String stateDetail, Int32 practiceFeeId)
        {
            // The constructor fills only five values; Pseudoziffer, IsPaid, PaymentType, State and
            // the auto-properties stay at their defaults (null, false or 0) until set.
            _PatientId = patientId;
            _PatientName = patientName;
            _Birthdate = birthdate;
            _StateDetail = stateDetail;
            // The Int32 argument widens to the Int64 field, so ids beyond the Int32 range cannot
            // come through this constructor and must be set via PracticeFeeId.
            _PracticeFeeId = practiceFeeId;
        }

        /// <summary>
        /// Patientennummer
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
        /// Paientennr
        /// </summary>
        public Int64 PatientNumber { get; set; }

        /// <summary>
        /// Vorname
        /// </summary>
        public String FirstName { get; set; }

        /// <summary>
        /// Nachname
        /// </summary>
        public String LastName { get; set; }

        /// <summary>
        /// _scheinTyp
        /// </summary>
        public Int32 ScheinTyp { get; set; }

        /// <summary>
        /// Name des Patienten
        /// </summary>
        public String PatientName
        {
            get
            {
                return _PatientName;
            }
            set
            {
                _PatientName = value;
            }
        }

        /// <summary>
        /// Geburtsdatum des Patienten
        /// </summary>
        public String Birthdate
        {
            get
            {
                return _Birthdate;
            }
            set
            {
                _Birthdate = value;
            }
        }

        /// <summary>
        /// Detailinformationen
        /// </summary>
        public String StateDetail
        {
            // StateDetail is not derived from IsPaid or PaymentType; each is set on its own.
            get
            {
                return _StateDetail;
            }
            set
            {
                _StateDetail = value;
            }
        }

		/// <summary>
		/// Pseudoziffer
		/// </summary>
		public String Pseudoziffer
		{
			get
			{
				return _PseudoZiffer;
			}
			set
			{
				_PseudoZiffer = value;
			}
		}

		/// <summary>
		/// Check, ob bezahlt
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
		/// Zahlungsgrund
		/// </summary>
		public Int32 PaymentType
		{
			get
			{
				return _PaymentType;
			}
			set
			{
				_PaymentType = value;
			}
		}

        /// <summary>
        /// Status
        /// </summary>
        public String State { get; set; }

        /// <summary>
        /// PracticeFee Id
        /// </summary>
        public Int64 PracticeFeeId
        {
            get { return _PracticeFeeId; }
            set { _PracticeFeeId = value; }
        }
    }
}
