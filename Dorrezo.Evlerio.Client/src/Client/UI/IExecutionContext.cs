/*
 * Carries the command being executed and the control that is executing it.
 */
namespace Dorrezo.Evlerio.Client.UI
{
	public interface IExecutionContext
	{
		ApplicationCommand ExecutedCommand {get;set;}
		IUIBase ExecutingControl {get;set;}
	}
}
