using System.Drawing;
using Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement;

namespace Dorrezo.Evlerio.Module.Accounting.PracticeFeeStatus
{
    /// <summary>
    /// interface of Practice Fee Status Result View with all methods
    /// </summary>
    internal interface IPracticeFeeStatusResultView
    {
        /// <summary>
        /// passes a reference to the service facade
        /// </summary>
        /// <param name="facade">reference to service gacade</param>
        void AssignServiceFacade(PracticeFeeStatusServiceFacade facade);

        /// <summary>
        /// Shows a meaningful message to inform the user
        /// </summary>
        /// <param name="Message">message that should be displayed</param>
        void ShowMessage(string Message);

        /// <summary>
        /// fill the result view with extracted practice fee status items
        /// </summary>
        /// <param name="practiceFeeStateOverview">found state overviews</param>        
        void FillData(PracticeFeeStateOverView[] practiceFeeStateOverview);

        /// <summary>
        /// Updates the displayed data acording to the given borders.
        /// </summary>
        /// <param name="pageStartIndex">Paging used start index.</param>
        /// <param name="pageEndIndex">Paging used end index.</param>
        /// <param name="rowCountPerPage">Displayed rows per page.</param>
        void UpdateDisplayedData(int pageStartIndex, int pageEndIndex, int rowCountPerPage);

        /// <summary>
        /// Sets the found status entries of the search
        /// </summary>
        /// <param name="count">entries count</param>
        void SetSearchCountValue(int count);

        /// <summary>
        /// sets color of the search count display
        /// </summary>
        /// <param name="color">new color</param>
        void SetSearchCountColor(Color color);

        /// <summary>
        /// Rows shown on one page of the result list.
        /// </summary>
        int PagingRowCountPerPage
        {
            // Gives the number of rows per page.
            get;
            // Changes the number of rows per page.
            set;
        }

        /// <summary>
        /// Number of rows in the whole result, across all pages.
        /// </summary>
        int PagingTotalRowCount
        {
            // Gives the total row count.
            get;
            // Sets the total row count, for example after a new search.
            set;
        }

        /// <summary>
        /// Read-only; the total is set through AssignFeeAmount.
        /// </summary>
        string TotalFeeAmount
        {
            get;
        }

        /// <summary>
        ///  Maximal displayed rows per page.
        /// </summary>
        int PagingMaxRowCount
        {
            // Write-only upper bound for PagingRowCountPerPage.
            set;
        }


        /// <summary>
        /// Takes the total already formatted for display.
        /// </summary>
        void AssignFeeAmount(string amountString);

        /// <summary>
        /// Sets the focus on the result view.
        /// </summary>
        void SetFocus();
    }
}
