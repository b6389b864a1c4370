/*
 * A search input bar with a text box and a date editor. On load, the editor is seeded from the
 * service's temporary validation info, using ScheinDate, or today if there is none. When the
 * editor closes up or loses focus, the chosen date is checked against the Schein's quarter and
 * validity range and against today. The result is written to
 * TemporaryLeistungSearchValidationInfo.SelectedDate, which the results control requires before it
 * accepts a row. Starting a search runs the base handler, then moves focus to the results control
 * if it found rows.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.HausarztPlus.LeistungSearch
{
    [ToolboxItem(false)]
    public partial class LeistungSearchSimpleInputControl : SearchSimpleInputControl
    {
        #region Fields

        /// <summary>
        /// This is a snapshot taken in OnLoad, and the date checks compare against it. The writes,
        /// however, go to whatever instance the service currently holds.
        /// </summary>
        private LeistungSearchValidationInfo _ValidationInfo;
        private IHausarztPlusService _HausarztPlusService = ServiceManager.GetService<IHausarztPlusService>();
        /// <summary>
        /// Assigned as SearchTag on every load.
        /// </summary>
        private LeistungSearchAttributes _LeistungSearchAttributes = new LeistungSearchAttributes();
        private IScheinManagementService _ScheinManagementService = ServiceManager.GetService<IScheinManagementService>();
        #endregion Fields

        #region Constructor and Dispose

        public LeistungSearchSimpleInputControl()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                InitializeControl();
            }
        }

        #endregion Constructor and Dispose

        #region Overrides

        protected override void ButtonStartSimpleSearch_Click(object sender, EventArgs e)
        {
            base.ButtonStartSimpleSearch_Click(sender, e);

            // Focus goes to the results only when rows exist. Its OnEnter then reselects the
            // active node, so Enter can accept a row at once.
            LeistungSearchResultsControl searchResultsControl = SearchInputControl.SearchChildWindow.SearchResultsControl as LeistungSearchResultsControl;
            if (searchResultsControl != null)
            {
                if (searchResultsControl.SearchResultsAvailable)
                {
                    searchResultsControl.Focus();
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SetTextboxFocus();

            DateTime date = DateTime.Now;

            _ValidationInfo = _HausarztPlusService.TemporaryLeistungSearchValidationInfo;
            if (_ValidationInfo != null)
            {
                date = _ValidationInfo.ScheinDate;
            }

            // A missing Schein date such as DateTime.MinValue fails this check and leaves the
            // editor empty. A valid one is shown without its time part. OnLoad itself never writes
            // SelectedDate.
            if (date > new DateTime(2000, 1, 1))
            {
                _Date.DateTime = date.Date;
            }
            else
            {
                _Date.Value = null;
            }

            SearchTag = _LeistungSearchAttributes;

            this.TabStop = true;
        }

        #endregion Overrides

        #region Private methods

        void _sortingChanged(object sender, EventArgs e)
        {
            int newMaxLen = 200;
            if (newMaxLen < this.textBoxSimpleSearchInput.Text.Length)
            {
                this.textBoxSimpleSearchInput.MaxLength = newMaxLen;
            }
            SetTextboxFocus();
        }

        /// <summary>
        /// Handles both AfterCloseUp and Leave, so a date is validated however the editor is
        /// exited.
        /// </summary>
        private void DateAfterCloseUp(object sender, EventArgs e)
        {
            if (_HausarztPlusService == null || _HausarztPlusService.TemporaryLeistungSearchValidationInfo == null)
            {
                return;
            }

            // The date is rejected and cleared if its quarter differs from the Schein's quarter,
            // or if it falls outside ScheinValidFrom to ScheinValidUntil. Only the date parts are
            // compared. This check is skipped when OnLoad found no validation info.
            if (_Date.Value != null && _ValidationInfo != null
                && (_ValidationInfo.Quarter != _ScheinManagementService.GetQuarter(_Date.DateTime)
                || (_Date.DateTime.Date > _ValidationInfo.ScheinValidUntil.Date || _Date.DateTime.Date < _ValidationInfo.ScheinValidFrom.Date)))
            {
                MessageDialog.ShowError(SR.LeistungSearch_LeistungsDateError);
                _Date.Value = null;
                _HausarztPlusService.TemporaryLeistungSearchValidationInfo.SelectedDate = null;
            }
            else if (_Date.DateTime.Date > DateTime.Now.Date)
            {
                MessageDialog.ShowError(SR.LeistungSearch_LeistungsDateForward);
                _Date.DateTime = DateTime.Now.Date;
                _HausarztPlusService.TemporaryLeistungSearchValidationInfo.SelectedDate = _Date.DateTime;
            }

            // This final sync overrides the branches above. Any set date after 1 Jan 2000 is
            // stored without its time; an empty or earlier date stores null.
            if (_Date.Value != null && _HausarztPlusService.TemporaryLeistungSearchValidationInfo != null)
            {
                if (_Date.DateTime > new DateTime(2000, 1, 1))
                {
                    _HausarztPlusService.TemporaryLeistungSearchValidationInfo.SelectedDate = _Date.DateTime.Date;
                }
                else
                {
                    _HausarztPlusService.TemporaryLeistungSearchValidationInfo.SelectedDate = null;
                }
            }
            else if (_Date.Value == null && _HausarztPlusService.TemporaryLeistungSearchValidationInfo != null)
            {
                _HausarztPlusService.TemporaryLeistungSearchValidationInfo.SelectedDate = null;
            }
        }
        
        private void InitializeControl()
        {
        }

        private void SetTextboxFocus()
        {
            // Calling Focus and then Select makes the text box the active control, ready for
            // typing.
            this.textBoxSimpleSearchInput.Focus();
            this.textBoxSimpleSearchInput.Select();
        }
        #endregion Private methods

    }
}
