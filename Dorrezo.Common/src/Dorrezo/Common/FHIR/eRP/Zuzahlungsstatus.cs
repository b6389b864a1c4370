namespace Dorrezo.Common.FHIR.eRP
{
    /// <summary>
    /// Co-payment status of a prescription.
    /// </summary>
    public enum Zuzahlungsstatus
    {
        undefined,
        Unbekannt,
        Freigesetzt,
        NichtFreigesetzt,
        X,
        O,
        N
    }
}
