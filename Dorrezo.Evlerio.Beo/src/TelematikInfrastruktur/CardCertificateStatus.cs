using System;

namespace Dorrezo.Evlerio.Beo.TelematikInfrastruktur
{
    /// <summary>
    /// The result of reading and verifying one certificate of a card through the connector.
    /// </summary>
    [Serializable]
    public class CardCertificateStatus
    {
        public CardCertificateType ZertifikatsTyp { get; set; }
        public CardCertificateResultType ResultType { get; set; }
        public CardCertificateVerifyResultType VerifyType { get; set; }
        public CardCertificateVerificationStatus VerificationStatus { get; set; }
        public string Details { get; set; }
    }

    /// <summary>Which certificate of the card.</summary>
    [Serializable]
    public enum CardCertificateType
    {
        Unknown = 0,
        AUT,
        ENC,
        SIG,
        QES
    }

    /// <summary>Outcome of reading the certificate.</summary>
    [Serializable]
    public enum CardCertificateResultType
    {
        No_Data = 0,
        Found,
        WARNING,
        ERROR,
        Other_Error
    }

    /// <summary>Outcome of the connector's verification.</summary>
    [Serializable]
    public enum CardCertificateVerifyResultType
    {
        No_Check = 0,
        Valid,
        Invalid,
        WARNING,
        ERROR,
        Other_error
    }

    /// <summary>Validity state of the certificate.</summary>
    [Serializable]
    public enum CardCertificateVerificationStatus
    {
        Unknown = 0,
        Correct,
        VERIFICATION_STATUS_OK = Correct,
        CertificateExpired,
        CertificateNotYetValid,
        OtherError
    }

    /// <summary>
    /// The comfort signature a health professional card (HBA) was activated for: the card, the
    /// connector session and the user identity the connector knows it by.
    /// </summary>
    [Serializable]
    public class ComfortSignatureConfiguration
    {
        public long ComfortSignatureConfigurationId { get; set; }
        public string HBAICCSN { get; set; }
        public string SessionCardHandle { get; set; }
        public string UserGuid { get; set; }
        public DateTime TimeStampAtActivation { get; set; }
        public string UserPasswordHash { get; set; }
    }

    /// <summary>
    /// Filter of the workstation/card assignments; an empty filter selects all of them.
    /// </summary>
    [Serializable]
    public class TIAssignmentFilters
    {
    }
}
