namespace Dorrezo.Fxr.Elements
{
	/// <summary>
	/// A base class for all Fxr Resources.
	/// </summary>
	public class Resource
	{
		/// <summary>
		/// The content of the Resource.
		/// </summary>
		public byte[] Content{get;set;}

        /// <summary>
        /// Instantiates a new instance.
        /// </summary>
		public Resource()
		{
		}
	}
}
