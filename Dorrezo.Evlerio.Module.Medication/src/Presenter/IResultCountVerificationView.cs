/*
 * Shows a result count together with the search filter it belongs to.
 */
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;

namespace Dorrezo.Evlerio.Module.Medication.Presenter
{
    internal interface IResultCountVerificationView
    {
        void Show(int count, SearchFilter filter);
    }
}
