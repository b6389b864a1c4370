namespace Dorrezo.Communication.LifeSensor
{
    /// <summary>
    /// Base Library for accessing the LifeSensor services
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGenerated]
    public class NamespaceDoc
    {
        /// <summary>
        /// The private constructor prevents instances. The class exists only to carry the namespace
        /// documentation.
        /// </summary>
        private NamespaceDoc()
        {
        }
    }
}
