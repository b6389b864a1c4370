namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    /// <summary>
    /// One skin cancer screening documentation the service offers for a patient
    /// (HksGetPossibleDocumentations); it carries what a programme selection carries.
    /// </summary>
    public class HksDocumentationSelection : DmpDocumentationSelection
    {
    }
}
