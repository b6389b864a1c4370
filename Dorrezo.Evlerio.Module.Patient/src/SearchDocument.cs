/*
 * Shows patient searches as tabbed sub-views in one child window, with one CommonSearchView per
 * PatientSearch in PatientSearchList. When the window builds its views, InitSubViews adds a tab
 * for each search and picks the layout id from the search modes. RefreshViews later brings the
 * tabs back in line with the list by adding missing views, dropping stale ones and focusing the
 * last search. The titles are read from the first search in the list. A static close command
 * removes the active tab together with its search, or closes the whole window when only one tab is
 * left.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;

using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Library;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Exceptions;
using SR = Dorrezo.Evlerio.Module.Patient.StringResources.SR;

namespace Dorrezo.Evlerio.Module.Patient
{
    /// <summary>
    /// Represents the search records from a search document.
    /// </summary>
    public class SearchDocument : Document
    {
        #region Members 
        // Document id
        private string _DocumentId = "#SEARCHVIEW#";
        /// <summary>
        /// Set from the ServiceManager in the constructor and cleared in OnClosed.
        /// </summary>
        public IUIService UIservice;        

        /// <summary>
        /// Initializes a new instance of the search document.
        /// </summary>
        public SearchDocument()
        {
            UIservice = ServiceManager.GetService<IUIService>();
        }
        #endregion Members

        #region Properties

        // Makes the search document undockable
        public override bool AllowUndocking
        {
            get
            {
                // Returns true whatever the search mode, so every search document allows
                // undocking.
                return true;
            }
        }


        // PatientSearchList
        public List<PatientSearch> PatientSearchList 
        {
            get { return _PatientSearchList; }
            // Replaces the whole list; RefreshViews, InitSubViews and the titles all read
            // whichever list is assigned here.
            set { _PatientSearchList = value; }
        }

        /// <summary>
        /// Starts empty; InitSubViews throws PatientSearchException if it is still empty when the
        /// child window builds its views.
        /// </summary>
        private List<PatientSearch> _PatientSearchList = new List<PatientSearch>();

 
        #endregion

        #region Methods

        /// <summary>
        /// Call this method to refresh the views.
        /// </summary>
        public void RefreshViews()
        {
            try
            {
                // Any failure, including one from ActivateSubView on an empty list, is rethrown as
                // an ApplicationException carrying the method path, with the original as the inner
                // exception.
                RefreshViews2();
            }
            catch (Exception error)
            {
                throw new ApplicationException("Module.Patient.SearchDocument.RefreshViews", error);
            }
        }

        /// <summary>
        /// Adds a sub-view for each search without one, then removes every child window view whose
        /// key is no longer in the list. For example, with list keys A and B and window views A, B
        /// and C, view C is removed and B is activated.
        /// </summary>
        void RefreshViews2()
        {
            List<string> viewKeys = new List<string>();
            List<string> removableViewKeys = new List<string>();

            foreach (PatientSearch search in _PatientSearchList)
            {
                // Looks up the key in the document's Views collection; a search whose key is
                // already there keeps its existing tab.
                if (!ViewExists(search.SearchViewKey))
                {
                    CommonSearchView newPatientSearch = new CommonSearchView(search);
                    string tabName = StringResources.SR.PatientView_SearchSearchCaption;

                    ChildWindow.AddSubView(search.SearchViewKey
                        , newPatientSearch
                        , tabName);
                    // Both branches record the key, so viewKeys ends up holding every key in the
                    // list, in list order.
                    viewKeys.Add(search.SearchViewKey);
                }
                else
                    viewKeys.Add(search.SearchViewKey);
            }

            // Stale keys are collected first and removed in a separate loop, because removing
            // sub-views while enumerating ChildWindow.Views.Keys would change the collection being
            // iterated.
            foreach (String key in ChildWindow.Views.Keys)
            {
                if (!viewKeys.Contains(key))
                    removableViewKeys.Add(key);
            }

            foreach (string key in removableViewKeys)
            {
                ChildWindow.RemoveSubView(key);
            }

            // Focuses the last search in the list. With an empty list the index becomes -1 and the
            // access throws.
            ChildWindow.ActivateSubView(_PatientSearchList[_PatientSearchList.Count -1].SearchViewKey);
        }

        private bool ViewExists(string key)
        {
            // Compares by view key against the document's own Views collection.
            return Views.ContainsKey(key);
        }

        /// <summary>
        /// Initializes the subviews.
        /// </summary>
        /// <param name="childWindow">The child window.</param>
        protected override void InitSubViews(IChildWindow childWindow)
        {
            // The base setup runs before any search tabs are added.
            base.InitSubViews(childWindow);

            if (_PatientSearchList.Count > 0)
            {
                foreach(PatientSearch patientSearch in _PatientSearchList )
                {
                    string tabName = StringResources.SR.PatientView_SearchSearchCaption;
                    CommonSearchView newPatientSearch = new CommonSearchView(patientSearch);

                    // The id is reassigned inside the loop, so the last search with a listed mode
                    // decides it. For example, searches [HpAll, DoctorList] leave
                    // "#DOCTORLISTVIEW#". Modes not listed here keep the current id, which starts
                    // as "#SEARCHVIEW#".
                    if (patientSearch.SearchMode == PatientSearchMode.WaitingRoom || patientSearch.SearchMode == PatientSearchMode.WaitingRoomAll || patientSearch.SearchMode == PatientSearchMode.WaitingRoomCategory)
                        _DocumentId = "#WAITINGROOMVIEW#";
                    else if (patientSearch.SearchMode == PatientSearchMode.HpAll)
                        _DocumentId = "#HPPATIENTSEARCHVIEW#";
                    else if (patientSearch.SearchMode == PatientSearchMode.DoctorList)
                        _DocumentId = "#DOCTORLISTVIEW#";
                    else if (patientSearch.SearchMode == PatientSearchMode.AddressList)
                        _DocumentId = "#ADDRESSLISTVIEW#";
                    childWindow.AddSubView(patientSearch.SearchViewKey, newPatientSearch, tabName);
                }
            }
            else
            {
                // A document with no searches gets no tabs at all and fails during initialisation.
                throw new PatientSearchException();
            }
        }

        #region Short-/LongTitle creation

        public override String Title
        {
            get
            {
                // Only the first search's mode is checked here, so the title can differ from the
                // id chosen in InitSubViews, which follows the last matching search. For example,
                // AddressList first gives EmployerListView_Title.
                if (_PatientSearchList.Count > 0)
                {
                    if (_PatientSearchList[0].SearchMode == PatientSearchMode.WaitingRoom || _PatientSearchList[0].SearchMode == PatientSearchMode.WaitingRoomCategory || _PatientSearchList[0].SearchMode == PatientSearchMode.WaitingRoomAll)
                        return (SR.WaitingRoomDocument_Title);
                    else if (_PatientSearchList[0].SearchMode == PatientSearchMode.HpAll)
                        return (SR.HpPatientView_Title);
                    else if (_PatientSearchList[0].SearchMode == PatientSearchMode.DoctorList)
                        return (SR.DoctorListView_Title);
                    else if (_PatientSearchList[0].SearchMode == PatientSearchMode.AddressList)
                        return (SR.EmployerListView_Title);
                    else
                        return (SR.PatientView_SearchSearchCaption);
                }
                else
                {
                    return (SR.PatientView_SearchSearchCaption);
                }
            }
        }

        public override String LongTitle
        {
            get
            {
                // Extends Title with a page range and filter, or with a no-results note.
                StringBuilder stringBuilder = new StringBuilder(Title);

                // The null check covers a null first entry, but on an empty list the [0] access
                // throws before the check is reached.
                if (_PatientSearchList[0] != null && _PatientSearchList[0].PageMaxNumber > 0)
                {
                    // The format receives the page start, page end and page maximum as arguments
                    // 0, 1 and 2.
                    stringBuilder.Append(string.Format(SR.SearchDocument_SearchTitle, _PatientSearchList[0].PageStartNumber, _PatientSearchList[0].PageEndNumber, _PatientSearchList[0].PageMaxNumber));
                    // The filter text is appended only when the original search expression is not
                    // empty.
                    if (_PatientSearchList[0].OriginalSearchExpression != string.Empty)
                    {
                        stringBuilder.Append(" " + SR.SearchDocument_ResultFilter + " " + _PatientSearchList[0].OriginalSearchExpression);
                    }
                }
                else
                {
                    // Reached when PageMaxNumber is zero or less, so the title shows the
                    // no-results message in parentheses.
                    stringBuilder.Append(" (" + SR.SearchDocument_NoResultsMsg + ")");
                }

                return (stringBuilder.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Defines the document ID.
        /// Used to create the Layout for this document.
        /// </summary>
        public override string DocumentId
        {
            get
            {
                return _DocumentId;
            }
    }

        /// <summary>
        /// Sets the document ID.
        /// </summary>
        public string NewDocumentId
        {
            // Overwrites the id directly; a later InitSubViews run replaces it again if any search
            // has a listed mode.
            set
            {   _DocumentId = value;   }
}

        #endregion

        #region Commands

        /// <summary>
        /// Initialize the Commands
        /// </summary>
        protected override void InitCommands()
        {
            base.InitCommands();
        }

        /// <summary>
        /// Called when document is closed
        /// </summary>
        /// <param name="e">The event args</param>
        protected override void OnClosed(FormClosedEventArgs e)
        {
            // Reset objects to null
            _DocumentId = null;
            // After closing, PatientSearchList is null, so members that read the list should not
            // be called on a closed document.
            _PatientSearchList = null;
            UIservice = null;
            base.OnClosed(e);
        }

        #endregion 
        #region Preparing Document Layout

        /// <summary>
        /// Closes the patient sub search view.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs"/> instance containing the event data.</param>
        [Dorrezo.Evlerio.Client.DocumentView.ExecuteHandlerAttribute("Patient.Search.CloseSubSearch")]
        static void OnCloseSearchSubView(object sender, Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs e)
        {
            // Static handler: it looks through every child window for the active one, which issued
            // the command.
            foreach (IChildWindow childWindow in AppRuntime.LayoutManager.ChildWindows)
            {
                // Only windows whose id is still "#SEARCHVIEW#" are handled. Waiting room, doctor
                // and address list documents change their id in InitSubViews, so this command
                // never reaches them. Only the active window, which issued the command, is handled.
                if (childWindow == AppRuntime.LayoutManager.ActiveChildWindow && childWindow.Document.DocumentId == "#SEARCHVIEW#")
                {
                    // With several tabs, only the active tab and its search are removed; the last
                    // remaining tab closes the window instead.
                    if (childWindow.Views.Count > 1)
                    {
                        SearchDocument sd = (SearchDocument)childWindow.Document;
                        int idx = -1;
                        foreach (Dorrezo.Evlerio.Module.Patient.PatientManagement.Library.PatientSearch ps in sd.PatientSearchList)
                        {
                            // The active sub-view is cast to CommonSearchView and matched to a
                            // search by SearchViewKey.
                            if (ps.SearchViewKey == ((CommonSearchView)childWindow.ActiveSubView).Search.SearchViewKey)
                            {
                                idx = sd.PatientSearchList.IndexOf(ps);
                                break;
                            }
                        }
                        // Removing the search from the list keeps the list and the tabs in step
                        // for later RefreshViews calls; if no search matches, only the view is
                        // removed.
                        if (idx != -1) sd.PatientSearchList.RemoveAt(idx);
                        childWindow.RemoveSubView(childWindow.ActiveSubView.Key);
                    }
                    else
                    {
                        childWindow.Close();
                    }
                    // Stops after the first matching window, since only one window is active.
                    break;
                }
            }
        }


        /// <summary>
        /// Handler for the the search view 'delete filter' command.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnDeleteFilterSearchSubView(object sender, CommandEventArgs e)
        {
            // Passes the same sender and arguments straight on to the module-level delete-filter
            // handler.
            ModuleInitialization.OnDeleteFilterButton(sender, e);
        }

        /// <summary>
        /// Refresh handler for the search view commands.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnRefreshSearchSubView(object sender, CommandEventArgs e)
        {
            throw new ClientException("Wo ist der Eventhandler???");
        }

        #endregion

        #region Document
        /// <summary>
        /// Sets the document search expression 
        /// </summary>
        internal void SearchChanged()
        {
            // Raises the title-changed event so the host re-reads Title and LongTitle after the
            // first search's paging or filter changes.
            OnTitleChanged(EventArgs.Empty);
        }
        #endregion
    }
}
