/*
 * Drives the surgery-context aid search. It lists the aids prescribed for the current cost center,
 * resolved into their hierarchy, and sets each result's Amount from the same query. Results are
 * sorted by amount first and then by product. A successful prescription save elsewhere reruns this
 * list.
 */
using Dorrezo.Evlerio.Module.Aid.Model;
using Dorrezo.Evlerio.Client.Services.Aids;

namespace Dorrezo.Evlerio.Module.Aid.Presenter.Surgery
{
    internal class AidSearchPresenterSurgery : AidPresenter
    {
        private readonly IAidSearchViewSurgery _View;

        internal AidSearchPresenterSurgery(IAidSearchViewSurgery view) : base(view)
        {
            _View = view;
        }

        /// <summary>
        /// Same guard as the patient presenter: a null argument or a key the base reports as the
        /// flyout parent sub view skips the refresh.
        /// </summary>
        protected override void OnPrescriptionSaved(object sender, AidPrescriptionSavedEventArgs e)
        {
            base.OnPrescriptionSaved(sender, e);

            if (e == null)
            {
                return;
            }

            if (CheckIsKeyRepresentingFlyoutParentSubView(e.PrescriptionKey))
            {
                return;
            }

            OnMostPrescriptedAidsNodeActivated();
        }

        internal void OnMostPrescriptedAidsNodeActivated()
        {
            AidsQueryByCurrentCostCenter query = new AidsQueryByCurrentCostCenter();
            AidResult[] results = query.Execute().ToAidResults().GettingOnlyExactlyRequestedItemsResolvingHierarchyStructure(query.GetIdsOfAidsToRequest());

            // Amounts are assigned before the results reach the view, so the amount sort sees the
            // filled values.
            AssignPrescriptionAmountsToViewUsableResults(results, query);

            if (_View.ResultsView != null)
            {
                _View.ResultsView.Set(results);

                _View.ResultsView.AmountVisible = true;
                _View.ResultsView.ProducerNameVisible = true;
                _View.ResultsView.ProductNameVisible = true;
                _View.ResultsView.ProductTypeNameVisible = true;

                _View.SortResults(AidSearchType.Amount, AidSearchType.Product);
            }
        }

        /// <summary>
        /// Null arrays and null entries are skipped. Each remaining result gets the amount that the
        /// same query reports for its Id.
        /// </summary>
        private void AssignPrescriptionAmountsToViewUsableResults(AidResult[] aidResults, AidsQueryByCurrentCostCenter query)
        {
            if (aidResults == null)
            {
                return;
            }

            foreach (AidResult aidResult in aidResults)
            {
                if (aidResult == null)
                {
                    continue;
                }

                aidResult.Amount = query.GetAmountOfIdenticalAidIds(aidResult.Id);
            }
        }
    }
}
