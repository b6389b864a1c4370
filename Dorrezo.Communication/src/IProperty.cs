namespace Dorrezo.Communication
{
	/// <summary>
	/// One configurable access property of a platform; the test configuration of the telematics SDK
	/// (047) lists its online read and write properties as collections of it.
	/// </summary>
	public interface IProperty
	{
	}
}
