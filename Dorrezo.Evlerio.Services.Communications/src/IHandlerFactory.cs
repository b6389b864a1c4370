/*
 * Creates IHandler instances that process batches of communications.
 */
namespace Dorrezo.Evlerio.Services.Communications
{
	public interface IHandlerFactory
	{
		IHandler CreateHandler();
	}
}
