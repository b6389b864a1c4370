/// <summary>
/// DiGa status: none specified, VorlaeufigAufgenommen (1) or DauerhaftAufgenommen (2).
/// </summary>
public enum DiGaStatus : int
{
    
    NoStatusSpecified = 0,
    
    VorlaeufigAufgenommen = 1,
    
    DauerhaftAufgenommen = 2,
}
