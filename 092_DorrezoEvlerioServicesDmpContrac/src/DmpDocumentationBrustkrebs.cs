namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    /// <summary>
    /// Documentation record for the breast cancer programme.
    /// </summary>
    public class DmpDocumentationBrustkrebs : DmpDocumentation
    {
        public override string DocumentationType
        {
            get { return "DMP_BRK"; }
        }
    }
}
