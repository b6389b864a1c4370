// HL7 FHIR v5.0.0

public enum ListStatus
{
    /// <summary>
    /// Members after Undefined take implicit values 1 to 3.
    /// </summary>
    Undefined = 0,
    current,
    retired,
    entered_in_error,
}
