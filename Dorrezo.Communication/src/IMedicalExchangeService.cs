namespace Dorrezo.Communication
{
	/// <summary>
	/// The medical exchange service of a platform. No platform offers it yet: each
	/// IPlatform.MedicalExchangeService reports it as unsupported.
	/// </summary>
	public interface IMedicalExchangeService : IPlatformService
	{
	}
}
