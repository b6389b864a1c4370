/// <summary>
/// The kind of prescription an eRezept ID is made for; the value is the ID's three-digit prefix
/// (flow type), e.g. 160 for the statutory prescription of Muster 16.
/// </summary>
public enum RezeptArtForPrescriptionId : int
{
    Normal160 = 160,

    Individuell,
}
