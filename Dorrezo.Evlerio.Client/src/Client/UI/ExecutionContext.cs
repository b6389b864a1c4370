namespace Dorrezo.Evlerio.Client.UI
{
    /// <summary>
    /// This class represents the context of a command execution,
    /// whether by menu, button, or directly calling IUIBase.ExecuteCommand.
    /// </summary>
    public class ExecutionContext : Dorrezo.Evlerio.Client.UI.IExecutionContext
    {
        /// <summary>
        /// Updates the executedCommand property.
        /// See ExecutedCommand for more information.
        /// </summary>
        /// <param name="_ExecutedCommand">The command being executed.</param>
        /// <param name="_ExecutingControl">The control executing the command.</param>
        public ExecutionContext(Dorrezo.Evlerio.Client.UI.ApplicationCommand _ExecutedCommand, 
                                Dorrezo.Evlerio.Client.UI.IUIBase _ExecutingControl)
        {
            // Both values are stored as given. Null is not rejected here or in the setters.
            this._ExecutedCommand = _ExecutedCommand;
            this._ExecutingControl = _ExecutingControl;
        }


        /// <summary>
        /// Gets and sets the command being executed, i.e. the '<see cref="ApplicationCommand"/> 
        /// instance for which <see cref="IUIBase.ExecuteCommand"/> has been called.
        /// </summary>
        public Dorrezo.Evlerio.Client.UI.ApplicationCommand ExecutedCommand
        {
            // The property is read-write, so code holding the context can change which command it
            // records.
            get
            {
                return this._ExecutedCommand;
            }
            set
            {
                this._ExecutedCommand = value;
            }
        }


        /// <summary>
        /// Gets the control on which <see cref="ExecutedCommand"/> is being executed,
        /// i.e. the <see cref="IUIBase"/> object on which
        /// <see cref="IUIBase.ExecuteCommand"/> was called.
        /// </summary>
        /// <remarks>
        /// You might legitimately use this value to set the <see cref="System.Windows.Forms.Cursor"/>
        /// of the control, or for any other reason you might need a reference to 
        /// a control that's executing a command.
        /// </remarks>
        public Dorrezo.Evlerio.Client.UI.IUIBase ExecutingControl
        {
            // This gives the IUIBase that is running the command, for example so its cursor can be
            // changed while the command runs.
            get
            {
                return this._ExecutingControl;
            }
            set
            {
                this._ExecutingControl = value;
            }
        }

        /// <summary>
        /// The command being executed.
        /// </summary>
        private Dorrezo.Evlerio.Client.UI.ApplicationCommand _ExecutedCommand;

        /// <summary>
        /// The control executing the command.
        /// </summary>
        private Dorrezo.Evlerio.Client.UI.IUIBase _ExecutingControl;
    }
}
