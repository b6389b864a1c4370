namespace Dorrezo.Evlerio.Gui
{
    /// <summary>
    /// Defines a state machine of a ViewModel.
    /// </summary>
    public interface IStateMachine
    {
        /// <summary>
        /// Gets the active state that owns the state machine.
        /// </summary>
        IState ActiveState { get; }

        /// <summary>
        /// Transitions the state machine to a new state.
        /// </summary>
        /// <param name="match">Indicates for the which state activate.</param>
        /// <returns>true if the state machine had switched state, false otherwise.</returns>
        bool TryTransition(System.Predicate<IState> match);
    }
}
