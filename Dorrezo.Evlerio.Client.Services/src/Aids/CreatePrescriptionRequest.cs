namespace Dorrezo.Evlerio.Client.Services.Aids
{
    /// <summary>
    /// Class to define a create prescription request.
    /// </summary>
    public class CreatePrescriptionRequest
    {}
}
