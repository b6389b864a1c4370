namespace Dorrezo.Communication
{
	/// <summary>
	/// Who acts on a platform: a PlatformUser with name and password, or a card user (HpcUser,
	/// EhcUser). Services test the concrete type, so the contract carries no members.
	/// </summary>
	public interface ICredential
	{
	}
}
