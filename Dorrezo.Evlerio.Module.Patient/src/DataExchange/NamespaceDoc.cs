namespace Dorrezo.Evlerio.Module.Patient.DataExchange
{
    /// <summary>
	/// A class with the only purpose of providing the Namespace documentation comments
	/// </summary>
	public class NamespaceDoc
	{
		#region Construction and Destruction

        /// <summary>
        /// The private constructor prevents instances. The class exists only for the namespace
        /// documentation.
        /// </summary>
        private NamespaceDoc()
		{
		}
		#endregion
	}
}
