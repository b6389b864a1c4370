using System;
using Dorrezo.Common;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Client.Services
{
      /// <summary>
    /// Purpose: Implementation of <c>ICommandBindingExpression</c> interface.
    /// ICommandBindingExpression is used to bind a UIElement with a command. 
    /// </summary>
    public class CommandBindingExpression : ICommandBindingExpression
    {
        /// <summary>
        /// Ctor for CommandBindingExpression
        /// </summary>
        /// <param name="userInterfaceService">user interface service</param>
        public CommandBindingExpression(IUIService userInterfaceService)
        {
            // Each expression binds exactly one command. BindCommand must come first; every other
            // method throws InvalidOperationException until a command is held.
            Guard.ArgumentNotNull(userInterfaceService, "uiService");
            _UiService = userInterfaceService;
        }

        /// <summary>
        /// bind to the command specified by commandkey
        /// </summary>
        /// <param name="commandKey">command key that identifies the command</param>
        /// <returns><see cref="ICommandBindingExpression"/></returns>
        public ICommandBindingExpression BindCommand(string commandKey)
        {
            Guard.ArgumentNotNullOrEmptyString(commandKey, "commandKey");

            // A second BindCommand on the same instance throws, so another command needs a new
            // expression.
            if (_AppCommand != null)
            {
                throw new InvalidOperationException(Dorrezo.Evlerio.Client.SR.CannotBindToMultipleCommands);
            }

            // The value from the service indexer is stored as it is. If it is null the expression
            // stays unbound, later calls throw, and BindCommand may be called again.
            _AppCommand = _UiService[commandKey];

            return this;
        }

        /// <summary>
        /// Binds to UI element
        /// </summary>
        /// <param name="keyOfUIControl">key of uicontrol</param>
        /// <returns><see cref="ICommandBindingExpression"/></returns>
        public ICommandBindingExpression ToUIElement(string keyOfUIControl)
        {
            Guard.ArgumentNotNullOrEmptyString(keyOfUIControl, "uiKey");

            ThrowWhenCommandHasNotBeenAssigned();

            // Can be called repeatedly to attach the same command to several UI controls. The
            // binding uses the command's own Key.
            _UiService.BindCommand(keyOfUIControl, _AppCommand.Key);

            return this;
        }

        /// <summary>
        /// Sets a handler for the current command
        /// </summary>
        /// <param name="handler"><see cref="CommandEventHandler"/></param>
        /// <returns><see cref="ICommandBindingExpression"/></returns>
        public ICommandBindingExpression WithHandler(CommandEventHandler handler)
        {
            Guard.ArgumentNotNull(handler, "handler");

            ThrowWhenCommandHasNotBeenAssigned();
            // Replaces any handler already on the command instead of adding to it.
            _AppCommand.CommandHandler = handler;

            return this;
        }

        /// <summary>
        /// Sets whether the current command is enabled
        /// </summary>
        /// <param name="condition">condition for enabling</param>
        /// <returns><see cref="ICommandBindingExpression"/></returns>
        public ICommandBindingExpression EnabledWhen(bool condition)
        {
            ThrowWhenCommandHasNotBeenAssigned();
            // EnabledWhen(true) matches SetEnabled; passing false disables the command.
            // VisibleWhen behaves the same way for visibility.
            _AppCommand.Enabled = condition;

            return this;
        }

        /// <summary>
        /// Sets the current commands visibility
        /// </summary>
        /// <param name="condition">condition for visibility</param>
        /// <returns><see cref="ICommandBindingExpression"/></returns>
        public ICommandBindingExpression VisibleWhen(bool condition)
        {
            ThrowWhenCommandHasNotBeenAssigned();
            _AppCommand.Visible = condition;

            return this;
        }

        /// <summary>
        /// Enables the current command
        /// </summary>
        /// <returns><see cref="ICommandBindingExpression"/></returns>
        public ICommandBindingExpression SetEnabled()
        {
            ThrowWhenCommandHasNotBeenAssigned();
            _AppCommand.Enabled = true;

            return this;
        }

        /// <summary>
        /// Shows the current command as visible... 
        /// </summary>
        /// <returns><see cref="ICommandBindingExpression"/></returns>
        public ICommandBindingExpression SetVisible()
        {
            ThrowWhenCommandHasNotBeenAssigned();
            _AppCommand.Visible = true;

            return this;
        }

        #region Private methods

        /// <summary>
        /// Throws if command has not been assigned
        /// </summary>
        private void ThrowWhenCommandHasNotBeenAssigned()
        {
            if (_AppCommand == null)
            {
                throw new InvalidOperationException(Dorrezo.Evlerio.Client.SR.BindToCommandFirst);
            }
        }

        #endregion

        #region Private variables

        ///<summary>
        ///AppCommand
        ///</summary>
        ApplicationCommand _AppCommand;

        ///<summary>
        ///User inferface service
        ///</summary>
        IUIService _UiService;

        #endregion
    }

    /// <summary>
    /// Purpose: Implementation of <c>ICommandUpdateExpression</c> interface.
    /// ICommandUpdateExpression is used to bind a UIElement with a command. 
    /// </summary>
    public class CommandUpdateExpression : ICommandUpdateExpression
    {
        /// <summary>
        /// Ctor for ICommandUpdateExpression 
        /// </summary>
        /// <param name="userInterfaceService">user interface service</param>
        public CommandUpdateExpression(IUIService userInterfaceService)
        {
            // Changes an existing command. UpdateCommand must come first and only once per
            // instance; the other methods throw until a command is held.
            Guard.ArgumentNotNull(userInterfaceService, "uiService");
            _UiService = userInterfaceService;
        }

        /// <summary>
        /// bind to the command specified by commandkey
        /// </summary>
        /// <param name="commandKey">command key that identifies the command</param>
        /// <returns><see cref="ICommandUpdateExpression"/></returns>
        public ICommandUpdateExpression UpdateCommand(string commandKey)
        {
            Guard.ArgumentNotNullOrEmptyString(commandKey, "commandKey");

            if (_Command != null)
            {
                throw new InvalidOperationException(Dorrezo.Evlerio.Client.SR.CannotBindToMultipleCommands);
            }

            // A null result leaves the expression unbound, the same as in
            // CommandBindingExpression.
            _Command = _UiService[commandKey];

            return this;
        }
        /// <summary>
        /// Sets the current commands visibility
        /// </summary>
        /// <param name="condition">condition for visibility</param>
        /// <returns><see cref="ICommandUpdateExpression"/></returns>
        public ICommandUpdateExpression SetVisibleWhen(bool condition)
        {
            ThrowWhenCommandHasNotBeenAssigned();
            _Command.Visible = condition;

            return this;
        }

        /// <summary>
        /// Sets whether the current command is enabled
        /// </summary>
        /// <param name="condition">condition for enabling</param>
        /// <returns><see cref="ICommandUpdateExpression"/></returns>
        public ICommandUpdateExpression SetEnabledWhen(bool condition)
        {
            ThrowWhenCommandHasNotBeenAssigned();
            _Command.Enabled = condition;

            return this;
        }

        /// <summary>
        /// Disables the current command
        /// </summary>
        /// <returns><see cref="ICommandUpdateExpression"/></returns>
        public ICommandUpdateExpression SetDisabled()
        {
            ThrowWhenCommandHasNotBeenAssigned();
            _Command.Enabled = false;

            return this;
        }

        /// <summary>
        /// Hides the current command
        /// </summary>
        /// <returns><see cref="ICommandUpdateExpression"/></returns>
        public ICommandUpdateExpression SetInvisible()
        {
            ThrowWhenCommandHasNotBeenAssigned();
            _Command.Visible = false;

            return this;
        }

        /// <summary>
        /// Removes the handler of the current command
        /// </summary>
        /// <returns><see cref="ICommandUpdateExpression"/></returns>
        public ICommandUpdateExpression FreeHandler()
        {
            ThrowWhenCommandHasNotBeenAssigned();
            // Detaches the command's handler; WithHandler on a binding expression sets a new one.
            _Command.CommandHandler = null;

            return this;
        }
        #region Private methods

        /// <summary>
        /// Throws if command has not been assigned
        /// </summary>
        private void ThrowWhenCommandHasNotBeenAssigned()
        {
            if (_Command == null)
            {
                throw new InvalidOperationException(Dorrezo.Evlerio.Client.SR.BindToCommandFirst);
            }
        }

        #endregion

        #region Private variables

        ApplicationCommand _Command;
        ///<summary>
        ///User inferface service
        ///</summary>
        IUIService _UiService;

        #endregion
    }

}
