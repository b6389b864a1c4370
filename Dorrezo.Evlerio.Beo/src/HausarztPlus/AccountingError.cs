using System;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    /// <summary>
    /// One error message the data centre returned for an accounting transfer; PatientID is set
    /// where the message refers to a patient.
    /// </summary>
    [Serializable]
    public class AccountingError
    {
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
        public AccountingErrorType ErrorType { get; set; }
        public AccountingTransferStatus TransferStatus { get; set; }
        public long? PatientID { get; set; }
    }
}
