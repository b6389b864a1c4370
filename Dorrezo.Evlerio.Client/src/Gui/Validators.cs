/*
 * IsRequired fails when the element's text is null or empty, so text of only whitespace passes.
 */
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.Gui
{
    public static class Validators
    {
        public static IElementValidator IsRequired(IViewElement element, string message)
        {
            return new PredicateValidator(element, message, el => !string.IsNullOrEmpty(el.Text));
        }
    }
}
