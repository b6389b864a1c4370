/*
 * Base for presenters that check their view's input and report failures through an IInfoProvider;
 * when none is given, the default one displays nothing.
 */
using System;

namespace Dorrezo.Fxr.Common.Ui
{
    public abstract class ValidatingPresenter<TView>
    {
        private readonly IInfoProvider _Info;
        private readonly TView _View;

        protected ValidatingPresenter(TView view) : this(view, new NullInfoProvider()) {}

        protected ValidatingPresenter(TView view, IInfoProvider info)
        {
            _View = view;
            _Info = info;
        }

        public TView View
        {
            get { return _View; }
        }

        /// <summary>
        /// Clears earlier messages, runs every validator without skipping any, marks each failing
        /// element with its message and focuses the first failing one; returns true only when none
        /// fail, which includes an empty list.
        /// </summary>
        protected bool Validate(params IElementValidator[] validators)
        {
            _Info.ClearErrors();
            IElementValidator[] invalid = Array.FindAll(validators, validator => !validator.IsValid());
            if (invalid.Length == 0)
            {
                return true;
            }

            Array.ForEach(invalid, validator => _Info.SetError(validator.Element, validator.Message));
            invalid[0].Element.SelectElement();
            return false;
        }
    }
}
