// HL7 FHIR v5.0.0

public enum ListMode
{
    /// <summary>
    /// Members after Undefined take implicit values 1 to 3.
    /// </summary>
    Undefined = 0,
    working, // This list is the master list, maintained in an ongoing fashion with regular updates as the real - world list it is tracking changes
    snapshot, // This list was prepared as a snapshot.It should not be assumed to be current
    changes // The list is prepared as a statement of changes that have been made or recommended
}
