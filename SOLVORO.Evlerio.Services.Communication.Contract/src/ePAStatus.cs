/// <summary>
/// ePA states; the members after Error = 99 take 100, 101 and 102.
/// </summary>
public enum ePAStatus : int
{
    
    Unknown_Or_Initialized = 0,
    
    Suspended = 1,
    
    Activated = 2,
    
    Error = 99,
    
    Found,
    
    NotFound,
    
    AlreadyExists,
}
