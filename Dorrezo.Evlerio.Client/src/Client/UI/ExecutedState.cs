/*
 * Result code returned by IUICommand.Execute; NotSet (0) is the enum's default value.
 */
namespace Dorrezo.Evlerio.Client.UI
{
    public enum ExecutedState : int
    {
        NotSet = 0,
        Success = 1,
        CommandHandlerException = 2,
        CmdNotEnabled = 3,
        HandlerIsNull = 4,
        ContextUnavailable = 5,
        DoubleClick = 6
    }
}
