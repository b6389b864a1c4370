namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Update Command at runtime.
    /// </summary>
    public interface ICommandUpdateExpression
    {
        /// <summary>
        /// Sets command visible.
        /// </summary>
        /// <param name="condition">true if command is visible, false otherwise</param>
        /// <returns></returns>
        ICommandUpdateExpression SetVisibleWhen(bool condition);

        /// <summary>
        /// Sets command enabled.
        /// </summary>
        /// <param name="condition">true if command is enabled, false otherwise</param>
        /// <returns></returns>
        ICommandUpdateExpression SetEnabledWhen(bool condition);

        /// <summary>
        /// Sets command disabled.
        /// </summary>
        /// <returns></returns>
        ICommandUpdateExpression SetDisabled();

        /// <summary>
        /// Sets command invisible.
        /// </summary>
        /// <returns></returns>
        ICommandUpdateExpression SetInvisible();

        /// <summary>
        /// Reset the handler to it's default value.
        /// See Application Developer's Guide / ContextExpressions / Bind CommandHandler to UIControl.
        /// </summary>
        /// <returns></returns>
        ICommandUpdateExpression FreeHandler();
    }
}
