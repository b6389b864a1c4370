/*
 * Bundles a view element, an error message and a predicate into one element validator. IsValid
 * runs the predicate against the stored element on each call, so the result reflects the element's
 * state at validation time rather than at construction.
 */
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.Gui
{
    /// <summary>
    /// Universal element validator.
    /// </summary>
    public class PredicateValidator : IElementValidator
    {
        #region IElementValidator Members

        public PredicateValidator(IViewElement element, string message, Func<IViewElement, bool> predicate)
        {
            _Element = element;
            _Message = message;
            _Predicate = predicate;
        }

        public IViewElement Element
        {
            get { return _Element; }
        }

        public string Message
        {
            get { return _Message; }
        }

        /// <summary>
        /// Nothing is cached; an exception thrown by the predicate leaves here and passes up
        /// through the callers' Validate.
        /// </summary>
        public bool IsValid()
        {
            return _Predicate(_Element);
        }

        #endregion

        private readonly IViewElement _Element;
        private readonly string _Message;
        private readonly Func<IViewElement, bool> _Predicate;
    }
}
