namespace Dorrezo.Evlerio.Module.Links
{
    /// <summary>
    /// TABULA Provides implementation and interfaces of ASD Links View
    /// default behavior. 
    /// </summary>
    public class NamespaceDoc
    {
        /// <summary>
        /// Private constructor, so this class cannot be instantiated; it only carries namespace
        /// documentation.
        /// </summary>
        private NamespaceDoc()
        {}
    }
}
