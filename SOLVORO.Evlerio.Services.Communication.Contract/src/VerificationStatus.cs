/// <summary>
/// Outcome of a verification: unknown, verified with errors, or fully verified.
/// </summary>
public enum VerificationStatus : int
{
    
    Unknown = 0,
    
    VerifiedWithErrors = 1,
    
    SuccessFullyVerified = 2,
}
