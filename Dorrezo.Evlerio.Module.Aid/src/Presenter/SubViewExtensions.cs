/*
 * Matches a document sub view to a form instance by comparing the sub view's Key with the form's
 * InstanceId.
 */
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;

namespace Dorrezo.Evlerio.Module.Aid.Presenter
{
    internal static class SubViewExtensions
    {
        internal static bool EqualsFormular(this SubView subView, FormInfo formular)
        {
            if (subView == null ||
                formular == null)
            {
                return false;
            }

            // string.Compare here is case-sensitive, and a null on either side gives false.
            return string.Compare(subView.Key, formular.InstanceId) == 0;
        }
    }
}
