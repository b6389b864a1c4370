/// <summary>
/// Mail signature check: 1 to 4 combine signature validity with certificate chain validity, and 5
/// means unsigned.
/// </summary>
public enum SignatureVerificationStatus : int
{
    
    Unknown = 0,
    
    SignatureAndCertificateChainValid = 1,
    
    SignatureValidCertificateChainInvalid = 2,
    
    SignatureInvalidCertificateChainValid = 3,
    
    SignatureAndCertificateChainInvalid = 4,
    
    MailIsNotSigned = 5,
}
