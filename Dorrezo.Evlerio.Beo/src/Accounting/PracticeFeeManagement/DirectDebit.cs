/*
 * Stores one patient's direct-debit record for the practice fee: bank data, the account holder,
 * the mandate's state as separate flags and optional dates for signing, printing, termination and
 * revocation, and the path of the signed document. Every property passes straight through to its
 * backing field with no validation. Keeping a flag consistent with its matching date is left to
 * whoever fills the object. A PracticeFee refers to an instance through its DirectDebit property.
 */
using System;

namespace Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement
{
    /// <summary>
    /// Klasse für die Informationen zu ein Lastschriftverfahren einer Praxisgebuehr
    /// </summary>
    public class DirectDebit
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public DirectDebit()
        {
        }
        
        /// <summary>
        /// konstruktor
        /// </summary>
        /// <param name="patientId"></param>
        public DirectDebit(Int64 patientId)
        {
            // Only the patient key is set here; all other fields keep their initializer values, so
            // a new record starts with empty bank strings, every flag false and every date null.
            _PatientId = patientId;
        }

        #region fields ------------------------------
        /// <summary>
        /// -1 is the value a record keeps when built with the parameterless constructor and never
        /// given a patient.
        /// </summary>
        private Int64 _PatientId = -1;
        /// <summary>
        /// String fields start empty rather than null, but the setters accept null, so readers
        /// cannot assume a non-null value after an assignment.
        /// </summary>
        private String _BankName = String.Empty;
        private String _BankNumber = String.Empty;
        private String _AccountNumber = String.Empty;
        private String _AccountHolder = String.Empty;
        /// <summary>
        /// Nothing ties this flag to the other fields: it can be true while the bank data is empty,
        /// or false while dates are set.
        /// </summary>
        private Boolean _HasDirectDebit = false;
        private Boolean _DirectDebitIsTerminated = false;
        /// <summary>
        /// Null means no termination date is recorded; the setter does not touch
        /// DirectDebitIsTerminated, so both must be set together.
        /// </summary>
        private DateTime? _DirectDebitTerminationDate;
        private Boolean _DirectDebitIsCanceled = false;
        /// <summary>
        /// Like the termination pair, the revocation flag and this date are set independently of
        /// each other.
        /// </summary>
        private DateTime? _DirectDebitCancelationDate;
        /// <summary>
        /// Nullable dates use null for a step not yet taken; no order between the signed, printed,
        /// termination and revocation dates is enforced.
        /// </summary>
        private DateTime? _DirectDebitSignedDate;
        private DateTime? _DirectDebitPrintDate;
        /// <summary>
        /// Holds only a path string; this class never reads or checks the file it names.
        /// </summary>
        private String _DirectDebitDocumentPath = String.Empty;
        #endregion // felder ------------------------------

        #region Properties
        /// <summary>
        /// Schlüsseleigenschaft der Patient ID
        /// </summary>
        public Int64 PatientId
        {
            set
            {
                // The key can be reassigned after construction, so the constructor argument is not
                // a fixed identity.
                _PatientId = value;
            }
            get
            {
                return _PatientId;
            }
        }

        /// <summary>
        /// Banknamen
        /// </summary>
        public String BankName
        {
            get
            {
                return _BankName;
            }
            set
            {
                _BankName = value;
            }
        }

        /// <summary>
        /// Banknummer
        /// </summary>
        public String BankNumber
        {
            get 
            { 
                return _BankNumber;
            }
            set
            {
                _BankNumber = value;
            }
        }

        /// <summary>
        /// Kontonummer
        /// </summary>
        public String AccountNumber
        {
            get
            {
                return _AccountNumber;
            }
            set
            {
                _AccountNumber = value;
            }
        }

        /// <summary>
        /// Kontoinhaber-Name
        /// </summary>
        public String AccountHolder
        {
            get
            {
                return _AccountHolder;
            }
            set
            {
                _AccountHolder = value;
            }
        }

        /// <summary>
        /// Check, ob Lastschriftverfahren vorhanden
        /// </summary>
        public Boolean HasDirectDebit
        {
            get
            {
                return _HasDirectDebit;
            }
            set
            {
                _HasDirectDebit = value;
            }
        }

        /// <summary>
        /// Chek, ob Lastschriftverfahren gekuendigt
        /// </summary>
        public Boolean DirectDebitIsTerminated
        {
            get
            {
                return _DirectDebitIsTerminated;
            }
            set
            {
                _DirectDebitIsTerminated = value;
            }
        }

        /// <summary>
        /// Kuendigungsdatum des Lastschriftverfahrens
        /// </summary>
        public DateTime? DirectDebitTerminationDate
        {
            get
            {
                return _DirectDebitTerminationDate;
            }
            set
            {
                _DirectDebitTerminationDate = value;
            }
        }

        /// <summary>
        /// Check, ob Lastschriftverfahren vom Widerruf 
        /// </summary>
        public Boolean DirectDebitIsCanceled
        {
            get
            {
                return _DirectDebitIsCanceled;
            }
            set
            {
                _DirectDebitIsCanceled = value;
            }
        }

        /// <summary>
        /// Datum zum Widerruf des Lastschriftverfahrens
        /// </summary>
        public DateTime? DirectDebitCancelationDate
        {
            get
            {
                return _DirectDebitCancelationDate;
            }
            set
            {
                _DirectDebitCancelationDate = value;
            }
        }

        /// <summary>
        /// Datum das Lastschriftverfahren unterzeichnet wurde
        /// </summary>
        public DateTime? DirectDebitSignedDate
        {
            get
            {
                return _DirectDebitSignedDate;
            }
            set
            {
                _DirectDebitSignedDate = value;
            }
        }

        /// <summary>
        /// Datum, an dem das Lastschriftverfahren gedruckt wurde
        /// </summary>
        public DateTime? DirectDebitPrintDate
        {
            get
            {
                return _DirectDebitPrintDate;
            }
            set
            {
                _DirectDebitPrintDate = value;
            }
        }

        /// <summary>
        /// Pfad zum Speicher des Unterschriebenen Dokuments
        /// </summary>
        public String DirectDebitDocumentPath
        {
            get
            {
                return _DirectDebitDocumentPath;
            }
            set
            {
                _DirectDebitDocumentPath = value;
            }
        }
        #endregion
    }
}
