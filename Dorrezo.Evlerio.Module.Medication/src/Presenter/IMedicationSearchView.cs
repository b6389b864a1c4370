/*
 * Bundles the sub-views of the medication search screen, so a presenter can reach each one through
 * a single object: the request, results, selected package, statistics, errors, progress, result
 * count, aut idem flags and prescriptions. It can also be cleared, and it exposes the medication
 * context and a search options lookup.
 */
using Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;

namespace Dorrezo.Evlerio.Module.Medication.Presenter
{
    internal interface IMedicationSearchView : IClearableView
    {
        IPackageDataResultView PackageDataResultView { get; }
        /// <summary>
        /// The statistics part is typed as the prescribed packages control.
        /// </summary>
        IPrescriptedPackagesControl StatisticsView { get; }
        IPackageDataRequestView PackageDataRequestView { get; }
        IPackageDataView SelectedPackageView { get; }
        ISearchErrorView SearchErrorView { get; }
        IInProgressView InProgressView { get; }
        IResultCountVerificationView ResultCountView { get; }
        IAutIdemController AutIdemController { get; }
        IPrescriptionsView PrescriptionsView { get; }
        IMedicationContext Context { get; }
        ISearchOptionsLookup SearchOptionsConsumer { get; }
    }
}
