namespace Dorrezo.Communication
{
	/// <summary>
	/// Settings handed to a platform and its services. Each platform reads its own configuration
	/// class (SdkConfiguration, MexConfiguration, MockupConfiguration) by casting, so the contract
	/// itself carries no members.
	/// </summary>
	public interface IConfiguration
	{
	}
}
