using System;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Client.Services.Aids
{
    /// <summary>
    /// Interface of the Service that manages the Aid Plugin.
    /// </summary>
    public interface IAidService : IService, ICommonService
    {
        /// <summary>
        /// Add a new Window to a Subview where you can search Service
        /// in the List.
        /// </summary>
        /// <param name="subView">Subview to add the search window to.</param>
        /// <param name="windowKey">Key of the newly created window to activate it later on.</param>
        /// <param name="windowCaption">Caption of the window in the documentview.</param>
        /// <param name="windowCaptionToolTip">Tool tip of the caption of the window in the documentview.</param>
        /// <param name="windowTab">Text of the tab in the tab of the window.</param>
        /// <param name="windowTabToolTip">Tool tip of the Text of the tab in the tab of the window.</param>
        /// <param name="requestDate">Date to query the list for.</param>
        /// <returns>The key of the new window.</returns>
        string AddNewSearchWindowToSubView(SubView subView, string windowKey, string windowCaption,
                                           string windowCaptionToolTip, string windowTab, string windowTabToolTip,
                                           bool flySearchWindowOut, DateTime requestDate);

        /// <summary>
        /// Add a new Window to a Subview where you can search Service
        /// in the List.
        /// </summary>
        /// <param name="view">Subview to search AID in.</param>
        /// <param name="windowKey">Key of the window to reuse.</param>
        /// <param name="requestDate">Date to query the list for.</param>
        /// <returns>The key of the reused window.</returns>
        string AddNewSearchWindowToSubView(SubView view, string windowKey, bool flySearchWindowOut, DateTime requestDate);

        /// <summary>
        /// forceFlyout shows the search flyout even when it would not otherwise be shown; the
        /// result tells whether it was shown.
        /// </summary>
        bool FlyoutAidSearch(string subViewKey, bool forceFlyout);

        /// <summary>
        /// event which is thrown when the aid list prescription windows requests to be closed
        /// </summary>
        event EventHandler<AidPrescriptionRequestedEventArgs> AidPrescriptionRequested;

        /// <summary>
        /// Request/response style call; check the response result rather than expecting an
        /// exception on failure.
        /// </summary>
        CreatePrescriptionResponse CreatePrescription(CreatePrescriptionRequest request);
        /// <summary>
        /// Process the given searchString and show the results of the search
        /// depending on the parameters in the given subView.
        /// </summary>
        /// <param name="searchString">String of the search criteria.</param>
        /// <param name="subView">Subview in which the results shall be shown.</param>
        /// <param name="disableResultsContextMenu">Disable context menu for search result grid hit</param>
        /// <param name="requestDate">Date to query the list for.</param>
        void ProcessAidSearch(string searchString, SubView subView, bool disableResultsContextMenu, DateTime requestDate);

        /// <summary>
        /// event which is thrown when the aid list prescription has been sucessfully saved
        /// </summary>
        event EventHandler<AidPrescriptionSavedEventArgs> PrescriptionSaved;
    }
}
