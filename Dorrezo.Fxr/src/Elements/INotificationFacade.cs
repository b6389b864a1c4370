/*
 * Records error messages per component, addressed by id or by FormElement, with an optional alias.
 */
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Fxr.Elements
{
    public interface INotificationFacade
    {
        void AddError(string componentId, string message);
        void AddError(string componentId, string alias, string message);
        void AddError(FormElement relatedElement, string message);
        void AddError(FormElement relatedElement, string alias, string message);

        /// <summary>
        /// ClearErrors and HasErrors come with no argument or with a component id; neither has a
        /// FormElement overload.
        /// </summary>
        void ClearErrors();
        void ClearErrors(string componentId);

        bool HasErrors();
        bool HasErrors(string componentId);

        DisplayNotificationsArt DisplayNotificationsAs { get; set; }
    }
}
