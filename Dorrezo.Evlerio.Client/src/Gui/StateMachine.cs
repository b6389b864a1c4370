/*
 * Keeps states in the order given, gives each a back-reference to the machine and activates the
 * first state whose TryActivate accepts. A transition takes the first state matching a predicate
 * and switches only if that state is not already active and agrees to activate.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Gui
{
    public class StateMachine : IStateMachine
    {
        public StateMachine(IEnumerable<IState> states)
        {
            foreach (IState state in states)
            {
                // Set on every state before the first activation attempt, so each state already
                // knows its machine when TryActivate runs.
                state.StateMachine = this;
                _States.Add(state);
            }

            TransitionToFirst();
        }

        #region IStateMachine Members

        public IState ActiveState { get; private set; }

        /// <summary>
        /// Only the first match in list order is considered: if it is already active or refuses,
        /// the result is false even when a later state would also match, and ActiveState stays
        /// unchanged.
        /// </summary>
        public bool TryTransition(Predicate<IState> match)
        {
            IState state = _States.Find(match);

            if (state != null &&
                state != ActiveState &&
                state.TryActivate())
            {
                ActiveState = state;
                return true;
            }

            return false;
        }

        #endregion

        private void TransitionToFirst()
        {
            // States are tried in order until one activates; if none does, ActiveState stays
            // null.
            foreach (IState candidate in _States)
            {
                // Matches by reference so that each candidate is tried in turn.
                if (TryTransition(state => state == candidate))
                    break;
            }
        }

        private readonly List<IState> _States = new List<IState>();
    }
}
