/// <summary>
/// States of the KV-Connect background mail service: idle with or without replies, setup faults,
/// fetching, a failed or timed-out last request, and 99 for not active.
/// </summary>
public enum BackgroundServiceStatus : int
{
    
    Idle = 0,
    
    Idle_LastRequestWithoutResponses = 1,
    
    Idle_LastRequestWithResponses = 2,
    
    KVconnectNotInitialised = 3,
    
    InvalidOrEmptyCredentialsCache = 4,
    
    PinRequiredForAtLeastOneAccount = 5,
    
    FetchingMails = 6,
    
    ErrorDuringLastRequest = 7,
    
    TimeoutDuringLastRequest = 8,
    
    BackgroundServiceNotActive = 99,
}
