namespace Dorrezo.Evlerio.Client.Services.Aids
{
    /// <summary>
    /// Class to define a create prescription response.
    /// </summary>
    public class CreatePrescriptionResponse
    {}
}
