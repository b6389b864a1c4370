/// <summary>
/// Validity of a certificate; both 2 and 3 mean it expires within 150 days, with 3 suppressing the
/// message.
/// </summary>
public enum CertificateValidityStatus : int
{
    
    UnknownNoCert = 0,
    
    OKStillValid = 1,
    
    InvalidIn150DaysOrLess = 2,
    
    InvalidIn150DaysOrLessDoNotShowMessage = 3,
    
    NoMoreValid = 4,
    
    NotYetValid = 5,
}
