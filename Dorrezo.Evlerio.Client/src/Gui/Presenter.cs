/*
 * Base for presenters that hold a view and an info provider. Validate runs a set of element
 * validators, reports every failure to the provider and moves focus to the first failing element.
 * Without an explicit provider a NullInfoProvider is used, so error messages go nowhere but focus
 * still moves.
 */
using System;

namespace Dorrezo.Evlerio.Gui
{
    public abstract class Presenter<TView>
    {
        public TView View
        {
            get { return _View; }
        }

        #region Protected API

        /// <summary>
        /// Chains to the two-argument constructor so _Info is never left unset when the caller
        /// supplies no provider.
        /// </summary>
        protected Presenter(TView view) : this(view, new NullInfoProvider()) { }

        protected Presenter(TView view, IInfoProvider info)
        {
            _View = view;
            _Info = info;
        }

        /// <summary>
        /// Common argument validation.
        /// </summary>
        /// <param name="validators">Validators that enforce values logic.</param>
        protected bool Validate(params IElementValidator[] validators)
        {
            // Marks from an earlier call are cleared first, so only the current failures stay
            // shown.
            _Info.ClearErrors();

            // Every validator is evaluated, not just those up to the first failure; e.g. with
            // three validators where the second and third fail, SetError is called twice.
            IElementValidator[] failedValidators = Array.FindAll(
                                                      validators,
                                                      validator => !validator.IsValid()
                                                      );

            // in case of NO failures, quit right away
            if (failedValidators.Length == 0) return true;

            // Failures are reported in argument order, and the first failing one in that order
            // then receives focus, so callers set the focus order by the order of their arguments.
            Array.ForEach(
                         failedValidators,
                         validator => _Info.SetError(validator.Element, validator.Message)
                         );

            // focus on the first control with error
            failedValidators[0].Element.SelectElement();
            return false;
        }

        #endregion

        #region private definition

        private readonly IInfoProvider _Info;
        private readonly TView _View;

        #endregion
    }
}
