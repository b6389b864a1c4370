/// <summary>
/// Two header profiles; Vermittlungscodes_anfordern_Request is 0 and so the default.
/// </summary>
public enum MsgHeaderProfile
{
    Vermittlungscodes_anfordern_Request,
    Daten_Request
}
