/*
 * A named operation of a communicator that reports whether it is enabled.
 */
namespace Dorrezo.Evlerio.Services.Communications
{
	public interface IOperation
	{
		string Name { get; }
		bool IsEnabled { get; }
	}
}
