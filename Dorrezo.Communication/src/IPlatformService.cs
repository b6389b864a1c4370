namespace Dorrezo.Communication
{
	/// <summary>
	/// Common base of the services an IPlatform hands out (health records, health cards).
	/// </summary>
	public interface IPlatformService
	{
	}
}
