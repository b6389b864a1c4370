/// <summary>
/// Names the record system a patient's ePA lives in; 0 means none or unknown.
/// </summary>
public enum AktenSystem : int
{
    
    Unknown_Or_No_ePA = 0,
    
    IBM = 1,
    
    RISE = 2,
}
