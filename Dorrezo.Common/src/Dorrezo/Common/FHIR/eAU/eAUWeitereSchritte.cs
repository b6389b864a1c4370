namespace Dorrezo.Common.FHIR.eAU
{
    /// <summary>
    /// Further step the doctor sets on a sick note (ServiceRequest of the eAU); the name is the
    /// code written.
    /// </summary>
    public enum eAUWeitereSchritte
    {
        Undefined = 0,
        Durchgangsarzt = 1,
        Rehabilitationsmassnahmen = 2,
        Wiedereingliederung = 3,
        SonstigeMaßnahme = 4
    }
}
