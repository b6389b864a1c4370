/// <summary>
/// Outcome of sending a receipt (MDN) for a mail: reasons it is held back or awaits approval, a
/// warning, a send error, ready, sent, or 99 for not applicable.
/// </summary>
public enum MDNStatus : int
{
    
    Unknown = 0,
    
    NotSent_OriginalMailIsAlreadyMDN = 1,
    
    WaitForApproval_NoReturnPath = 2,
    
    Warning_MultipleReturnPaths = 3,
    
    NotSent_NoDispositionTo = 4,
    
    NotSent_DispositionToDiffersFromReturnPath = 5,
    
    Exception_ErrorsUponSending = 6,
    
    ClearToSend = 7,
    
    MDNSent = 8,
    
    NotApplicable = 99,
}
