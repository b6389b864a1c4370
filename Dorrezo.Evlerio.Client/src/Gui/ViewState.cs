using System;

namespace Dorrezo.Evlerio.Gui
{
    /// <summary>
    /// Base for a view state; holds its view, machine and info provider and validates the same way
    /// as Presenter.
    /// </summary>
    public abstract class ViewState<TView> : IViewState
        where TView : class, IView
    {
        #region Protected API

        protected ViewState()
        {
            // The default keeps Validate usable before StatePresenter assigns the view's real
            // provider.
            InfoProvider = new NullInfoProvider();
        }

        /// <summary>
        /// Fires once when the State gets active.
        /// </summary>
        /// <returns>
        /// Returns true if current state is a good state to enter,
        /// or the application logic allows the state to be active.
        /// Returns false if current state does not apply or should stay hidden.
        /// </returns>
        protected abstract bool TryActivate();

        protected TView View
        {
            get; set;
        }

        protected IStateMachine StateMachine
        {
            get; set;
        }

        protected IInfoProvider InfoProvider
        {
            get; set;
        }

        /// <summary>
        /// Common argument validation.
        /// </summary>
        /// <param name="validators">Validators that enforce values logic.</param>
        protected bool Validate(params IElementValidator[] validators)
        {
            // Errors are cleared first so fields fixed since the last run lose their marks.
            InfoProvider.ClearErrors();

            IElementValidator[] failedValidators = Array.FindAll(
                                                      validators,
                                                      validator => !validator.IsValid()
                                                      );

            // in case of NO failures, quit right away
            if (failedValidators.Length == 0) return true;

            // All failures are reported together, and focus then moves to the first one in
            // argument order.
            Array.ForEach(
                         failedValidators,
                         validator => InfoProvider.SetError(validator.Element, validator.Message)
                         );

            // focus on the first control with error
            failedValidators[0].Element.SelectElement();
            return false;
        }

        /// <summary>
        /// Does nothing if no state is of that type, if it is already active or if it refuses; the
        /// result is discarded. Throws if StateMachine has not been set yet.
        /// </summary>
        protected void TransitionTo<TNewState>() { StateMachine.TryTransition(state => state is TNewState); }

        #endregion

        #region Friend API

        IStateMachine IState.StateMachine
        {
            get { return StateMachine; }
            set { StateMachine = value; }
        }

        IView IViewState.View
        {
            get { return View; }
            // The cast throws when the assigned view is not a TView.
            set { View = (TView)value; }
        }

        IInfoProvider IViewState.InfoProvider
        {
            get { return InfoProvider; }
            set { InfoProvider = value; }
        }

        /// <summary>
        /// Explicit implementations keep these members out of the public surface of derived states
        /// while the machine can still drive them.
        /// </summary>
        bool IState.TryActivate()
        {
            return TryActivate();
        }

        #endregion
    }
}
