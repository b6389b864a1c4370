/*
 * Condition evaluated against an execution context, returning true or false.
 */
namespace Dorrezo.Evlerio.Client.UI
{
	public interface IExecutionCondition
	{
		bool Evaluate(IExecutionContext context);
	}
}
