/// <summary>
/// Outcome of a reachability check, with 3 for missing parameters.
/// </summary>
public enum ConnectivityStatus : int
{
    
    StatusUnknown = 0,
    
    ServerUnreachable = 1,
    
    ServerReachable = 2,
    
    MissingParameters = 3,
}
