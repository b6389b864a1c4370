/*
 * Shows a modal details dialog for the package selected in a medication search view's result list.
 * The presenter keeps the view given at construction and drops it on Dispose, after which
 * ShowDetails throws.
 */
using System;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Module.Medication.Search;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using System.Windows.Forms;
namespace Dorrezo.Evlerio.Module.Medication.Presenter
{
    internal class PackageDetailsPresenter : IDisposable
    {
        private IMedicationSearchView _View;

        internal PackageDetailsPresenter( IMedicationSearchView view )
        {
            if (view == null)
                throw new ArgumentNullException("view");

            _View = view;
        }

        internal void ShowDetails()
        {
            // Throws once disposed, or when the view has no result view.
            if (_View == null || _View.PackageDataResultView == null)
                throw new InvalidOperationException("invalid view state");

            PackageData selectedPackage;
            string specificationKeyword;
            string hierarchyPositionKeyword;
            this._View.PackageDataResultView.GetSelectedPackage(out selectedPackage, out specificationKeyword, out hierarchyPositionKeyword);
            // With no selection, or a selected package without PCN, it returns quietly and shows
            // no dialog.
            if (selectedPackage == null || string.IsNullOrEmpty(selectedPackage.PCN))
                return;

            // The dialog is modal to the main window and is disposed once it closes.
            using (var detailsDialog = new PackageDetailsDialog())
            {
                detailsDialog.Load(selectedPackage);
                detailsDialog.ShowDialog(AppRuntime.MainWindow);
            }
        }

        public void Dispose()
        {
            _View = null;
        }
    }
}
