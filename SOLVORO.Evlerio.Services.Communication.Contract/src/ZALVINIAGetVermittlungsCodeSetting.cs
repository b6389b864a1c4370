/// <summary>
/// When to fetch a ZALVINIA Vermittlungscode: never, only when urgent, or always.
/// </summary>
public enum ZALVINIAGetVermittlungsCodeSetting : int
{
    
    Disabled = 0,
    
    OnlyWhenUrgent = 1,
    
    Always = 2,
}
