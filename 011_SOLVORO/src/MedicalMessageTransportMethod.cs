/// <summary>
/// Auto, value 2, leaves the choice of transport open.
/// </summary>
public enum MedicalMessageTransportMethod : int
{
    
    KVConnect = 0,
    
    KIM = 1,
    
    Auto = 2,
}
