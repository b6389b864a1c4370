namespace Dorrezo.Evlerio.Dal.Diagnoses
{
    /// <summary>
    /// Namespace Doc
    /// </summary>
    public class NamespaceDoc
    {
        /// <summary>
        /// Private Constructor
        /// </summary>
        private NamespaceDoc()
        {
        }
    }
}
