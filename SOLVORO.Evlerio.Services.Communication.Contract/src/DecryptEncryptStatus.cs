/// <summary>
/// Zero is the default; 3 and 4 separate the direction of the failure.
/// </summary>
public enum DecryptEncryptStatus : int
{
    
    Unknown = 0,
    
    Encrypted = 1,
    
    Decrypted = 2,
    
    ErrorsOnDecryption = 3,
    
    ErrorsOnEncryption = 4,
    
    MailsIsNotEncrypted = 5,
    
    /// <summary>
    /// An invalid PIN is reported apart from other decryption errors.
    /// </summary>
    InvalidPin = 6,
    
    MailNotFound,

    // The mailbox (099) reports a certificate fault apart from the others.
    CertificateIssue,
}
