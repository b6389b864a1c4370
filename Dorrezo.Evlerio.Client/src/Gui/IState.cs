namespace Dorrezo.Evlerio.Gui
{
    /// <summary>
    /// State of the ViewModel. Used for state machine implementation.
    /// </summary>
    public interface IState
    {
        /// <summary>
        /// Gets the state machine of the state object.
        /// </summary>
        IStateMachine StateMachine { get; set; }

        /// <summary>
        /// Activates the state.
        /// </summary>
        /// <returns>true if the state is able to be activated, false otherwise.</returns>
        bool TryActivate();
    }
}
