namespace Dorrezo.Common.FHIR.eTerminservice
{
    /// <summary>
    /// The parameters of a ZALVINIA request for billing information (Abrechnungsinformation), sent
    /// from the client to the KV-Connect service and rendered there into the request's companion
    /// file. The callers pass it on whole and read no member of it yet.
    /// </summary>
    public class AbrechnungsinfoParameters
    {
    }
}
