using System.Drawing;

namespace Dorrezo.Evlerio.Module.Accounting.PracticeFeeStatus
{
    /// <summary>
    /// Interface of Presenter of the Practice Fee Status Result
    /// </summary>
    internal interface IPracticeFeeStatusResultPresenter
    {
        /// <summary>
        /// Passes a reference to the service facade object.
        /// </summary>
        /// <param name="facade">Reference to the service facade.</param>
        void AssignServiceFacade(PracticeFeeStatusServiceFacade facade);

        /// <summary>
        /// Turns the stored birthdate string into the form shown in the list.
        /// </summary>
        string GetDisplayBirthdateFromString(string birthdate);

        /// <summary>
        /// Calculates correct msg string of found values
        /// </summary>
        /// <param name="count">count of found patients</param>
        void SetResultCount(int count);

        /// <summary>
        /// get the image for the displayed state
        /// </summary>
        /// <param name="state">state</param>
        /// <returns>image to display</returns>
        Image GetIconFromState(string state);

        /// <summary>
        /// get tooltip text for given state
        /// </summary>
        /// <param name="state">state</param>
        /// <returns>tool tip text</returns>
        string GetTooltipFromState(string state);

        /// <summary>
        /// The amount arrives as an int here and is passed to the view as a formatted string.
        /// </summary>
        void AssignFeeAmount(int amount);

        /// <summary>
        /// Opens the patient management with a specific patient and practice fee.
        /// </summary>
        /// <param name="patientId">patient id</param>
        /// <param name="practiceFeeId">practice fee id</param>
        void OpenPatientTab(long patientId, long practiceFeeId);

        /// <summary>
        /// Calculates the borders for the actual data page.
        /// </summary>
        /// <param name="pageStartIndex"></param>
        /// <param name="pageEndIndex"></param>
        /// <param name="rowCountPerPage"></param>
        void SetPagingBorders(int pageStartIndex, int pageEndIndex, int rowCountPerPage);

        /// <summary>
        /// Maximal displayed rows per page.
        /// </summary>
        int PagingMaxRowCount { get; set; }

        /// <summary>
        ///  Rows in the patient list.
        /// </summary>
        int PagingTotalRowCount { get; set; }
    }
}
