namespace Dorrezo.Communication.LifeSensor.Mockup
{
	/// <summary>
	/// Contains mockup implementation types of LifeSensorITLib.
	/// </summary>
	/// <remarks>
	/// <para>The <b>Mockup</b> namespace contains types that implement the XML platform service of the LifeSensor middleware.<br />
	/// This service implementation does not provide means to communicate with any remote services.
	/// </para>
	/// </remarks>
	public class NamespaceDoc
	{
		/// <summary>
		/// The private constructor keeps this class from being instantiated.
		/// </summary>
		private NamespaceDoc() { }
	}
}
