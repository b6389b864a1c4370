/// <summary>
/// Auto, value 2, leaves the choice of transport open.
/// </summary>
public enum MedicalMessageTransportMethod : int
{
    
    KVConnect = 0,
    
    KIM = 1,
    
    Auto = 2,

    // The practice system's own accounts (049 sends a doctor's letter through them).
    PVS = 3,
}
