/// <summary>
/// HTTP verbs; PUT has no explicit value and follows DELETE as 3.
/// </summary>
public enum HTTPMethod : int
{
    
    GET = 0,
    
    POST = 1,
    
    DELETE = 2,
    
    PUT,
}
