/*
 * Connects each view state to the shared view and to that view's info provider, then builds a
 * state machine over them, which activates the first willing state at once.
 */
namespace Dorrezo.Evlerio.Gui
{
    public class StatePresenter<TState> where TState : class, IViewState
    {
        private readonly IStateMachine _States;

        public StatePresenter(IView view, params IViewState[] states)
        {
            foreach (IViewState state in states)
            {
                state.View = view;
                state.InfoProvider = view.InfoProvider;
            }

            _States = new StateMachine(states);
        }

        public TState ActiveState
        {
            // Direct cast: a non-null active state that is not a TState throws
            // InvalidCastException; null comes back when no state activated.
            get { return (TState)_States.ActiveState; }
        }
    }
}
