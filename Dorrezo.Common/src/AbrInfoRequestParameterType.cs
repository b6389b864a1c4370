/// <summary>
/// valueDateTime is 0 and valueIdentifier is 1, so a default instance is valueDateTime.
/// </summary>
public enum AbrInfoRequestParameterType
{
        valueDateTime,
        valueIdentifier
}
