/*
 * Hosts the aid search inside the generic search window and implements the view interface the
 * presenter drives. The input and result controls are created lazily by the overridden control
 * getters, and the presenter is created on first access with this window as its view. Search type,
 * selected aid, request date and filter are forwarded to the input control, while results and
 * messages go to the result control.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Services.Medication;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.Catalogs.Contract.Aid;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Module.Aid.Model;
using Dorrezo.Evlerio.Module.Aid.Presenter;

namespace Dorrezo.Evlerio.Module.Aid
{
    [ToolboxItem(false)]
    class AidSearchChildWindow : SearchChildWindow, IAidSearchView
    {
        /// <summary>
        /// Assigned only in the SearchResultsControl getter; ResultsView returns null until that
        /// getter has run.
        /// </summary>
        AidSearchResultsControl _ResultsControl;
        /// <summary>
        /// Assigned only in the SearchInputControl getter, so SearchType, SelectedAid, RequestDate,
        /// GetSearchFilter and OnCatalogLoaded need that getter to have run first.
        /// </summary>
        AidSearchInputControl _InputControl;
        AidPresenter _Presenter;
        private IContainer components;

        public AidSearchChildWindow()
        {
            InitializeComponent();
            SearchInputControlType = typeof(AidSearchInputControl);
        }

        public void SortResults(params AidSearchType[] searchTypes)
        {
            _ResultsControl.SortResults(searchTypes);
        }

        public override SearchResultsControl SearchResultsControl
        {
            get
            {
                if (_ResultsControl == null)
                {
                    _ResultsControl = new AidSearchResultsControl();
                }
                return _ResultsControl;
            }
        }

        public override SearchInputControl SearchInputControl
        {
            get
            {
                if (_InputControl == null)
                {
                    _InputControl = new AidSearchInputControl();
                }

                return _InputControl;
            }
        }

        /// <summary>
        /// Virtual so a derived window can supply its own presenter; the default one is built once
        /// and reused.
        /// </summary>
        public virtual AidPresenter Presenter 
        {
            get
            {
                if (_Presenter == null)
                {
                    _Presenter = new AidPresenter(this);
                }

                return _Presenter;
            }
        }

        public AidSearchType SearchType 
        {
            get
            {
                return _InputControl.SearchType;
            }
        }

        public IAidResultsView ResultsView
        {
            get
            {
                return _ResultsControl;
            }
        }

        public ISelectedAidLookup SelectedAid
        {
            get 
            {
                return _InputControl.SelectedAid;
            }
        }

        public DateTime RequestDate
        {
            get 
            {
                return _InputControl.RequestDate;
            }
            set
            {
                _InputControl.RequestDate = value;
            }
        }

        /// <summary>
        /// Clears the result grid by setting null before showing the dialog, so old rows do not
        /// stay under the message. The search term is inserted into the resource format string.
        /// </summary>
        public void ShowNoSearchResultsMessage(string searchTerm)
        {
            ((IAidResultsView)_ResultsControl).Set(null);
            string resultCountText = string.Format(SR.NoSearchResultsMessage, searchTerm);
            MessageDialog.Show(this, resultCountText);
        }

        public void OnSearchCompleted(AidResult[] results)
        {
            ((IAidResultsView)_ResultsControl).Set(results);
        }

        public void OnCatalogNodeExpanding()
        {
            Presenter.OnCatalogNodeExpanding();
        }

        public void OnCatalogLoaded(GetAidsByFilterResponse result)
        {
            _InputControl.PopulateCatalog(result);
        }

        public AidFilter GetSearchFilter()
        {
            return _InputControl.GetSearchFilter();
        }

        /// <summary>
        /// Returns null when the window is disposed, has no search window or parent subview, or
        /// when reading the key throws.
        /// </summary>
        public string ParentSubViewKey
        {
            get
            {
                try
                {
                    if (IsDisposed || (SearchWindow == null) || (SearchWindow.ParentSubView == null))
                    {
                        return null;
                    }

                    return SearchWindow.ParentSubView.Key;
                }
                catch
                {
                    return null;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
