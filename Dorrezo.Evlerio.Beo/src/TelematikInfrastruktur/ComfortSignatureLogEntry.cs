using System;
using Dorrezo.Evlerio.Beo.PatientManagement;

namespace Dorrezo.Evlerio.Beo.TelematikInfrastruktur
{
    /// <summary>
    /// One logged comfort signature: who signed which kind of document with which health professional card, and when.
    /// </summary>
    [Serializable]
    public class ComfortSignatureLogEntry
    {
        public long ComfortSignatureLogID { get; set; }

        public string UserId { get; set; }

        public string HBAICCSN { get; set; }

        public SignedDocumentType SignedDocumentType { get; set; }

        public DateTime TimestampSignature { get; set; }

        public string Details { get; set; }
    }
}
