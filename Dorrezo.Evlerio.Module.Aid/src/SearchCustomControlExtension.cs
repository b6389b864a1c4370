/*
 * Finds the aid presenter that belongs to a search control by going through the child window
 * related to it. Both overloads return null when there is no related window. The generic overload
 * also returns null when the presenter is not of the requested type.
 */
using Dorrezo.Evlerio.Module.Aid.Presenter;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Aid
{
    internal static class SearchCustomControlExtension
    {
        internal static AidPresenter GetPresenter(this SearchCustomControl searchControl)
        {
            AidPresenter result = null;
            SearchChildWindow aidSearchChildWindow = searchControl.FindRelatedChildWindow();

            if (aidSearchChildWindow != null)
            {
                // The cast expects the related window to be an AidSearchChildWindow.
                result = ((AidSearchChildWindow)aidSearchChildWindow).Presenter;
            }

            return result;
        }

        internal static T GetPresenter<T>(this Win.SearchCustomControl searchControl)
            where T : AidPresenter
        {
            var controlWindow = searchControl.FindRelatedChildWindow();
            if (controlWindow == null)
            {
                return null;
            }
            var castedControlWindow = (AidSearchChildWindow)controlWindow;
            var specificPresenter = castedControlWindow.Presenter;
            // The as-cast yields null on a type mismatch. For example,
            // AidSearchChildWindowSurgery's presenter is returned for T =
            // AidSearchPresenterSurgery.
            return specificPresenter as T;
        }
    }
}
