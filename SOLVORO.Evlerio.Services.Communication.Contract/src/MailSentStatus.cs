/// <summary>
/// Result of sending a mail: 0 is success, 1 to 4 name specific failures, and 5 is unknown.
/// </summary>
public enum MailSentStatus : int {
    
    MailSent = 0,
    
    UnknownReceiver = 1,
    
    BadRequest = 2,
    
    ErrorOnSend = 3,
    
    MissingCertsForReceivers = 4,
    
    UnknownStatus = 5,
}
