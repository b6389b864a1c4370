/*
 * Result list for package searches: it combines the package lookup with focus, clearing and
 * message suppression, brackets changes with BeginUpdate and EndUpdate, and hands back the current
 * selection.
 */
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using PackageData = SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackageData;

namespace Dorrezo.Evlerio.Module.Medication.Presenter
{
    internal interface IPackageDataResultView : IPackageDataResultLookup, IFocusableView, IClearableView, IMessageBoxShowingView
    {
        void BeginUpdate();
		/// <summary>
		/// Both EndUpdate overloads return an int; the second one also receives the request that
		/// produced the data.
		/// </summary>
		int EndUpdate();
        int EndUpdate(PackageDataRequest request);

        void SelectPackage();

        PackageData GetSelectedPackage();
        PackageData[] GetSelectedPackages();

        /// <summary>
        /// These overloads return the rebate category and contract identifier together with the
        /// package; the array form returns one array for each of these values.
        /// </summary>
        void GetSelectedPackage(out PackageData package, out string rebatesCategory, out string rebatesContractIdentifier);
        void GetSelectedPackages(out PackageData[] packages, out string[] rebatesCategories, out string[] rebatesContractIdentifiers);
    }
}
