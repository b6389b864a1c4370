/*
 * Opens the DA search flyout in the active sub view, or reactivates it if it already exists, and
 * remembers which control asked for it. The window is found by a fixed key. A newly created window
 * gets the accepted-result handler and causes NewSearchWindowAdded to be raised. Each call sets
 * the window's Tag and _FromControl to the same requesting object. When the window accepts a
 * result, the handler passes it on through SearchFlyWindowResultValidated, with that requesting
 * object as sender.
 */
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Win;
using System;

namespace Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.Search
{
    public class SearchDatenstelle
    {
        /// <summary>
        /// The control from the most recent ShowDasSearchFlyWindow call; it is compared with the
        /// window's Tag when a result comes in.
        /// </summary>
        private object _FromControl;

        public event EventHandler<DaSearchFlyWindowResultValidatedEventArgs> SearchFlyWindowResultValidated;

        public event DaServiceEventHandler.SearchWindowAddingHandler NewSearchWindowAdded;

        public SearchDatenstelle()
        {
        }

        /// <summary>
        /// Stays true until this instance creates a window itself. While it is true, a window found
        /// by key gets this instance's handler. Removing the handler before adding it keeps it from
        /// being registered twice.
        /// </summary>
        private bool _EventNotInitialize = true;
        public void ShowDasSearchFlyWindow(object fromControl)
        {
            string searchKey = "Dorrezo.Evlerio.Module.DMP.DA.ShowSearchFlyWindow";

            // With no active child window or sub view the call does nothing, and _FromControl
            // keeps its old value.
            if (AppRuntime.LayoutManager.ActiveChildWindow == null || AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView == null)
            {
                return;
            }

            Client.DocumentView.SubView subView = AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView;

            // Assumes that whatever is registered under the key is a DaSearchWindow; any other
            // type makes the cast throw.
            DaSearchWindow searchWindow =
                  (DaSearchWindow)SearchWindow.GetSearchWindowByKey(searchKey, subView);

            if (searchWindow == null)
            {
                searchWindow = new DaSearchWindow();
                searchWindow.Tag = fromControl;
                searchWindow.SearchResultAccepted += new EventHandler<SearchResultAcceptedEventArgs>(DaSearchWindow_SearchResultAccepted);

                _EventNotInitialize = false;

                SearchWindow.AddNewSearchWindowToSubView(searchWindow, subView, searchKey,
                                                SR.DaSearchWindow_Title,
                                                SR.DaSearchWindow_Title,
                                                 SR.DaSearchWindow_Title,
                                                  SR.DaSearchWindow_Title,
                                                   true);
                if (this.NewSearchWindowAdded != null)
                {

                    this.NewSearchWindowAdded(subView);
                }
            }
            else
            {
                if (_EventNotInitialize)
                {
                    searchWindow.SearchResultAccepted -= new EventHandler<SearchResultAcceptedEventArgs>(DaSearchWindow_SearchResultAccepted);
                    searchWindow.SearchResultAccepted += new EventHandler<SearchResultAcceptedEventArgs>(DaSearchWindow_SearchResultAccepted);
                }
                subView.ActivateFlyoutWindow(searchKey);
            }
            
            // Set again after both branches, so a reused window now belongs to the current
            // requester.
            searchWindow.Tag = fromControl;

            this._FromControl = fromControl;
        }

        protected void DaSearchWindow_SearchResultAccepted(object sender, SearchResultAcceptedEventArgs e)
        {
            // Reference comparison: results from a window whose Tag is some other object are
            // ignored.
            if (sender is DaSearchWindow && ((DaSearchWindow)sender).Tag == _FromControl)
            {
                DmpDatenannahmestelle result = null;
                // If ResultTag is any other type, the event is still raised, with a null result.
                if (e.ResultTag is DmpDatenannahmestelle)
                {
                    result = (DmpDatenannahmestelle)e.ResultTag;
                }

                // Raise Event                    
                if (this.SearchFlyWindowResultValidated != null)
                {
                    DaSearchFlyWindowResultValidatedEventArgs args = new DaSearchFlyWindowResultValidatedEventArgs();
                    args.DaSearchFlyWindowResult = result;

                    // The requesting control is passed as sender, not this object.
                    this.SearchFlyWindowResultValidated(this._FromControl, args);
                }
            }
        }
    }
}
