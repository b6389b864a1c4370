/*
 * Extends the daily-statistic view to show results with diagnosis errors, adding a result-count
 * and paging bar, a second toggle bar, and a details group box that holds an entry input control
 * and an error list. InitializeControls builds these controls into rows of ContentPanel and wires
 * their events, so it must run before any handler or OnClosed touches the fields it sets.
 * Selecting a result fills the details, a change in item count enables or disables them, and the
 * two toggle bars add or remove the search criteria or details rows and then recompute the result
 * list height. A paging change moves the list's page window and stores the rows-per-page value in
 * the current user's property container, which InitializeControls reads back on the next opening.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using System.Resources;
using Dorrezo.Evlerio.Module.Accounting.DailyStatistic.Events;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Win;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Accounting.DailyStatistics;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.Accounting.DailyStatistic
{
    /// <summary>
    /// Summary description for MissingDiagnosesView
    /// </summary>
    [ToolboxItem(false)]
    public partial class MissingDiagnosesView : DailyStatisticView
    {   
        #region Fields
        /// <summary>
        /// Created in InitializeControls and disposed in OnClosed; null until InitializeControls
        /// runs.
        /// </summary>
        private EntryInputControl _EntryInputControl;
        private StatisticResultCountControl _CountControl;
        private StatisticResultCountControl _DetailButtonControl;
        private ErrorDetailListView _ErrorDetailListView;
        private GroupBox _GbDetails; 
        /// <summary>
        /// Passed through ExtractPath and BuildDbsUncPath to locate the per-user property
        /// container; loading and saving use the same path.
        /// </summary>
        private string _MissingDiagnosisViewKey = "/System/DailyStatistic/MissingDiagnosisView/";
        private string _PagingKey = "PagingRowCount";
        /// <summary>
        /// Rows per page: read from the property container during InitializeControls, then
        /// overwritten whenever the paging control reports a different value.
        /// </summary>
        private int _PagingMaxRowCount;

        #region event handlers
        /// <summary>
        /// The delegates are kept in fields so OnClosed can detach the same handlers that
        /// InitializeControls attached.
        /// </summary>
        private EventHandler<StatisticResultChangedEventArgs> _StatisticResultChangedHandler;
        private EventHandler<ButtonStateChangedClickEventArgs> _DetailButtonStateChangedHandler;
        private EventHandler<ItemCountChangedEventArgs> _ItemCountChangedHandler;
        private EventHandler<PagingChangedEventArgs> _PagingChangedHandler;
        #endregion 
        #endregion    

        #region c'tors
        public MissingDiagnosesView()
            : base()
        {      
            InitializeComponent();
            // Set after InitializeComponent so InitializeControls passes DiagnosisErrors to the
            // entry input control and the error list, which then shows the Diagnoses column and
            // the diagnosis branch of FillErrorDetailList.
            DisplayType = DisplayType.DiagnosisErrors;
        }
        #endregion

        #region overridden functions
        public override void SetPagingTotalRowCount(int totalRowCount)
        {
            base.SetPagingTotalRowCount(totalRowCount);
            // Also forwards the total to the count control so its paging display matches the base
            // view.
            _CountControl.TotalRowCount = totalRowCount;
        }

        public override void InitializeControls()
        {
            base.InitializeControls();

            // Placed in column 0, row 1 of ContentPanel; its button carries the HideSearchCriteria
            // text and so drives the search criteria row.
            _CountControl = new StatisticResultCountControl(true, true, SR.HideSearchCriteria, DisplayType.DiagnosisErrors);
            _CountControl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            // Top and bottom margins are zeroed so the bars sit flush between the rows;
            // MissingDiagnosesView_SizeChanged subtracts only Margin.Vertical per gap.
            _CountControl.Margin = new Padding(_CountControl.Margin.Left, 0, _CountControl.Margin.Right, 0);        
            _CountControl.BringToFront();
            this.ContentPanel.Controls.Add(_CountControl, 0, 1);

            // One handler serves both bars; it tells them apart by e.DetailButtonText, not by
            // sender.
            _DetailButtonStateChangedHandler = this.DetailButtonControl_ButtonStateChanged;  
            _CountControl.ButtonStateChanged += _DetailButtonStateChangedHandler;

            _PagingChangedHandler = this.CountControl_PagingChanged;
            _CountControl.PagingChanged += _PagingChangedHandler;

            // Must run before MaxRowCount is assigned; it throws when no property container is
            // returned, which aborts InitializeControls.
            LoadPagingMaxRowCount();
            _CountControl.MaxRowCount = _PagingMaxRowCount;

            // Second bar in row 3 with the HideDetails text; it toggles the details group box in
            // row 4.
            _DetailButtonControl = new StatisticResultCountControl(false, true, SR.HideDetails, DisplayType.All);
            _DetailButtonControl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            _DetailButtonControl.BringToFront();
            _DetailButtonControl.Margin = new Padding(_DetailButtonControl.Margin.Left, 0, _DetailButtonControl.Margin.Right, 0);
            this.ContentPanel.Controls.Add(_DetailButtonControl, 0, 3); 
            _DetailButtonControl.ButtonStateChanged += _DetailButtonStateChangedHandler;

            _GbDetails = new GroupBox();
            _GbDetails.Text = SR.DetailsOfResults;
            _GbDetails.Dock = DockStyle.Fill;
            _GbDetails.Size = new System.Drawing.Size(SearchCriteriaControl.Width, 150);
            // A maximum width of 0 leaves the width unconstrained in WinForms, so only the height
            // is capped at 150.
            _GbDetails.MaximumSize = new System.Drawing.Size(0, 150);
            _GbDetails.Margin = new Padding(_GbDetails.Margin.Left, 0, _GbDetails.Margin.Right, 0);
            
            _EntryInputControl = new EntryInputControl(false);
            _EntryInputControl.DisplayType = DisplayType;
            _EntryInputControl.Dock = DockStyle.Top;
            // Stays disabled until a non-null result is selected.
            _EntryInputControl.Enabled = false;
            _GbDetails.Controls.Add(this._EntryInputControl);

            _ErrorDetailListView = new ErrorDetailListView(DisplayType);    
            _ErrorDetailListView.Dock = DockStyle.Bottom;
            _GbDetails.Controls.Add(_ErrorDetailListView);
            this.ContentPanel.Controls.Add(_GbDetails, 0, 4);

            //add StatisticResult Event Handler
            _StatisticResultChangedHandler = this.StatisticResult_StatisticResultChanged;
            // Subscribes to the base view's result list so selection and count changes reach the
            // details area.
            this.StatisticResultListView.StatisticResultChanged += _StatisticResultChangedHandler;

            _ItemCountChangedHandler = this.StatisticResult_ItemCountChanged;
            this.StatisticResultListView.ItemCountChanged += _ItemCountChangedHandler;
        }
        #endregion

        #region methods
        /// <summary>
        /// Handlers are detached before the controls are disposed so that no late event reaches a
        /// disposed control; this assumes InitializeControls has run, since the handler fields and
        /// the two bars are dereferenced without null checks.
        /// </summary>
        protected override void OnClosed(FormClosedEventArgs e)
        {
            this.StatisticResultListView.StatisticResultChanged -= _StatisticResultChangedHandler;
            this.StatisticResultListView.ItemCountChanged -= _ItemCountChangedHandler;
            this._CountControl.ButtonStateChanged -= _DetailButtonStateChangedHandler;
            this._CountControl.PagingChanged -= _PagingChangedHandler;
            this._DetailButtonControl.ButtonStateChanged -= _DetailButtonStateChangedHandler;

            if (_EntryInputControl != null)
            {
                _EntryInputControl.Dispose();
            }
            if (_CountControl != null)
            {
                _CountControl.Dispose();
            }
            if (_DetailButtonControl != null)
            {
                _DetailButtonControl.Dispose();
            }
            if (_ErrorDetailListView != null)
            {
                _ErrorDetailListView.Dispose();
            }
            if (_GbDetails != null)
            {
                _GbDetails.Dispose();
            }
            base.OnClosed(e);
        }

        private void StatisticResult_StatisticResultChanged(object sender, StatisticResultChangedEventArgs e)
        {
            // A null result leaves the details untouched, so they keep showing the previously
            // selected result.
            if (e.DailyStatisticResult != null)
            {
                this._EntryInputControl.Patient = e.DailyStatisticResult.Patient;
                this._EntryInputControl.Schein = e.DailyStatisticResult.Schein;
                this._ErrorDetailListView.FillErrorDetailList(e.DailyStatisticResult);
                this._EntryInputControl.Enabled = e.DailyStatisticResult != null;
            }
        }

        private void StatisticResult_ItemCountChanged(object sender, ItemCountChangedEventArgs e)
        {
            // Zero or negative counts disable the group box: for example, 0 disables it and 3
            // enables it.
            this._CountControl.StatisticResultCount = e.ItemCount;

            if (e.ItemCount < 1)
            {
                this._GbDetails.Enabled = false;
            }
            else
                this._GbDetails.Enabled = true;
        }

        /// <summary>
        /// Handles Show or Hide combined with Details or SearchCriteria; for any other state or
        /// text nothing changes, but the size is still recomputed.
        /// </summary>
        private void DetailButtonControl_ButtonStateChanged(object sender, ButtonStateChangedClickEventArgs e)
        {
            switch (e.DetailButtonState)
            {
                case ButtonStateChangedClickEventArgs.ButtonState.Show:
                    switch (e.DetailButtonText)
                    { 
                        case ButtonStateChangedClickEventArgs.ButtonText.Details:
                            // Re-adds the group box to row 4, the same cell InitializeControls
                            // used.
                            this.ContentPanel.Controls.Add(_GbDetails, 0, 4);
                            break;
                        case ButtonStateChangedClickEventArgs.ButtonText.SearchCriteria:
                            this.ContentPanel.Controls.Add(this.SearchCriteriaControl, 0, 0);
                            // An absolute row size gives the search criteria row its height back;
                            // on hide, the row is switched to AutoSize so the empty row collapses.
                            this.ContentPanel.RowStyles[0].SizeType = SizeType.Absolute;
                            this.SearchCriteriaControlVisible = true;
                            break;
                    }
                    break;
                case ButtonStateChangedClickEventArgs.ButtonState.Hide:
                    switch (e.DetailButtonText)
                    {
                        case ButtonStateChangedClickEventArgs.ButtonText.Details:
                            this.ContentPanel.Controls.Remove(_GbDetails);
                            break;
                        case ButtonStateChangedClickEventArgs.ButtonText.SearchCriteria:
                            this.ContentPanel.Controls.Remove(this.SearchCriteriaControl);
                            this.ContentPanel.RowStyles[0].SizeType = SizeType.AutoSize;
                            this.SearchCriteriaControlVisible = false;
                            break;
                    }
                    break;

            }
            // Called directly with a null sender, because adding or removing rows does not change
            // the view's own size and so would not raise SizeChanged.
            MissingDiagnosesView_SizeChanged(null, EventArgs.Empty);
        }

        /// <summary>
        /// Sets the result list height to the view height minus the heights of the other visible
        /// rows and one Margin.Vertical per gap; for example, a height of 600, bars of 30 each and
        /// a vertical margin of 6 with both optional rows hidden give 600 - 30 - 30 - 12 = 558.
        /// </summary>
        private void MissingDiagnosesView_SizeChanged(object sender, EventArgs e)
        {
            // Also reached through the designer-wired SizeChanged event, which can fire before the
            // base view has built its panel and controls.
            if (this.ContentPanel == null || this.ContentPanel.Controls.Count == 0 ||
                this.StatisticResultListView == null || this.SearchCriteriaControl == null)
                return;

            // Three controls means neither the search criteria nor the group box is in the panel,
            // so only the two bars are subtracted.
            if (this.ContentPanel.Controls.Count == 3)
            {
                StatisticResultListView.Size = new System.Drawing.Size(this.SearchCriteriaControl.Width, this.Size.Height - _CountControl.Height - _DetailButtonControl.Height - 2*Margin.Vertical);
            }
            else if (this.ContentPanel.Controls.Count == 4)
            {
                // With four controls, exactly one optional row is present; Contains decides
                // whether to subtract the search criteria height or the group box height.
                if (this.ContentPanel.Controls.Contains(this.SearchCriteriaControl))
                {
                    StatisticResultListView.Size = new System.Drawing.Size(this.SearchCriteriaControl.Width, this.Size.Height - this.SearchCriteriaControl.Height - _CountControl.Height - _DetailButtonControl.Height - 3*Margin.Vertical);
                }
                else
                {
                    StatisticResultListView.Size = new System.Drawing.Size(this.SearchCriteriaControl.Width, this.Size.Height - _CountControl.Height - _DetailButtonControl.Height - _GbDetails.Height - 3*Margin.Vertical);
                }
            }
            else
            {
                // Any other count subtracts both optional rows and four margins.
                StatisticResultListView.Size = new System.Drawing.Size(this.SearchCriteriaControl.Width, this.Size.Height - this.SearchCriteriaControl.Height - _CountControl.Height - _DetailButtonControl.Height - _GbDetails.Height - 4*Margin.Vertical);
            }
        }
        private void CountControl_PagingChanged(object sender, PagingChangedEventArgs e)
        {
            // The start and end indices from the paging control are packed into a pair and passed
            // to the list as its page window.
            KeyValuePair<int, int> index = new KeyValuePair<int, int>(e.PageStartIndex, e.PageEndIndex);
            this.StatisticResultListView.PagingIndex = index;

            // Only a change in rows per page is saved, so plain page moves do not write to the
            // property service.
            if(_PagingMaxRowCount != e.RowCountPerPage)
            {
                _PagingMaxRowCount = e.RowCountPerPage;
                SavePagingMaxRowCount();
            }
        }
        private void SavePagingMaxRowCount()
        {
            // Uses the same container path as LoadPagingMaxRowCount, so a saved value is read back
            // on the next InitializeControls.
            IPropertyContainer propertyContainer = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID,
                                                                                                   UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(_MissingDiagnosisViewKey)), false);
            if (propertyContainer == null)
                throw new ArgumentNullException("pc");

            // The value is written under _PagingKey as given, while LoadPagingMaxRowCount reads it
            // through UncPathHelper.ExtractKey.
            propertyContainer.SetInt32(_PagingKey, _PagingMaxRowCount);
            AppRuntime.PropertyService.SaveProperties(propertyContainer);
        }
        private void LoadPagingMaxRowCount()
        {

            IPropertyContainer propertyContainer = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID,
                                                                                                   UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(_MissingDiagnosisViewKey)), false);
            if (propertyContainer == null)
                throw new ArgumentNullException("pc");

            // 10 is passed as the default value to GetInt32 and becomes the rows per page when the
            // container has no stored value.
            _PagingMaxRowCount = propertyContainer.GetInt32(UncPathHelper.ExtractKey(_PagingKey), 10);
                

        }
        #endregion

        #region ErrorDetailListView
        /// <summary>
        /// Provides a ListView which displays the errors of the diagnosis
        /// </summary>
        internal class ErrorDetailListView : SortedListView
        {
            #region Fields
            /// <summary>
            /// Chooses both the first column's header text and which detail type
            /// FillErrorDetailList shows.
            /// </summary>
            private DisplayType _DisplayType;
            #endregion

            #region c'tors
            public ErrorDetailListView(DisplayType type)
            {
                this._DisplayType = type;
                InitializeListViewColumns();
            }
            #endregion

            #region methods
            private void InitializeListViewColumns()
            {
                this.Items.Clear();
                this.Columns.Clear();
                ColumnHeader columnHeaderSchein = new ColumnHeader();
                // The first column shows Diagnoses for DiagnosisErrors and Leistung for any other
                // display type.
                columnHeaderSchein.Text = (_DisplayType == DisplayType.DiagnosisErrors ? SR.Diagnoses : SR.Leistung);
                columnHeaderSchein.Width = 150;

                ColumnHeader columnHeaderError = new ColumnHeader();
                columnHeaderError.Text = SR.Errors;
                // Sized from the list width at construction time; AutoSizeAllColumns resizes both
                // columns after each fill.
                columnHeaderError.Width = this.Width - columnHeaderSchein.Width;

                this.Columns.AddRange(new ColumnHeader[] { columnHeaderSchein, columnHeaderError });
            }
            /// <summary>
            /// Shows all IPatientRecordEntryDetail with the error message,
            /// if the DailyStatisticResult contains a DetailErrorMap with all errors of current view
            /// otherwise the IPatientRecordEntryDetails
            /// </summary>
            /// <param name="result"></param>
            public void FillErrorDetailList(DailyStatisticResult result)
            {
                // Cleared before the null check, so a null result leaves an empty list.
                this.Items.Clear();

                if (result != null)
                {
                    if (_DisplayType == DisplayType.DiagnosisErrors)
                    {
                        // Two passes: the first adds one row per message of Error severity for
                        // each diagnosis key in the map, and the second adds a row without error
                        // text for each diagnosis in Details that is not a map key. For example, a
                        // map {A: [Error e1, Warning w], B: [Error e2, Error e3]} with Details [A,
                        // B, C] yields the rows A/e1, B/e2, B/e3 and C.
                        Dictionary<AbstractPatientRecordEntryDetail, List<ErrorMessage>> details = result.DetailErrorMap;
                        foreach (AbstractPatientRecordEntryDetail abstractDetail in details.Keys)
                        {
                            ScheinDiagnosis detail = abstractDetail as ScheinDiagnosis;
                            if (detail != null)
                            {
                                string shortDetail = detail.ToPatientRecordStringShort();
                                // A key whose messages include no message of Error severity
                                // produces no row in either pass, because it is still a map key.
                                foreach (ErrorMessage msg in details[detail])
                                {
                                    if (msg.Serverity == ErrorSeverity.Error)
                                    {
                                        ListViewItem item = new ListViewItem(shortDetail);
                                        item.SubItems.Add(msg.Message);
                                        this.Items.Add(item);
                                    }
                                }
                            }
                        }
                        foreach (AbstractPatientRecordEntryDetail detail in result.Details)
                        {
                            ScheinDiagnosis diagnosis = detail as ScheinDiagnosis;
                            if (diagnosis != null)
                                if (!details.ContainsKey(diagnosis))
                                    this.Items.Add(new ListViewItem(diagnosis.ToPatientRecordStringShort()));
                        }
                    }
                    else
                    {
                        // Same two-pass scheme for service entries, labelled with FK5001 and the
                        // quantity formatted in the current UI culture.
                        Dictionary<AbstractPatientRecordEntryDetail, List<ErrorMessage>> details = result.DetailErrorMap;
                        foreach (AbstractPatientRecordEntryDetail abstractDetail in details.Keys)
                        {
                            LeistungRecordEntryDetail detail = abstractDetail as LeistungRecordEntryDetail;
                            if (detail != null)
                            {
                                string shortDetail = detail.AssignedLeistung.FK5001 + ", " + detail.AssignedLeistung.Quantity.ToString(Thread.CurrentThread.CurrentUICulture);
                                foreach (ErrorMessage msg in details[detail])
                                {
                                    if (msg.Serverity == ErrorSeverity.Error)
                                    {
                                        ListViewItem item = new ListViewItem(shortDetail);
                                        item.SubItems.Add(msg.Message);
                                        this.Items.Add(item);
                                    }
                                }
                            }
                        }
                        foreach (AbstractPatientRecordEntryDetail detail in result.Details)
                        {
                            LeistungRecordEntryDetail leistung = detail as LeistungRecordEntryDetail;
                            if (leistung != null)
                                if (!details.ContainsKey(leistung))
                                    this.Items.Add(new ListViewItem(leistung.AssignedLeistung.FK5001 + ", " + leistung.AssignedLeistung.Quantity.ToString(CultureInfo.CurrentUICulture)));
                        }
                    }
                    // Runs only for a non-null result, after both passes have added their rows.
                    AutoSizeAllColumns();
                }
            }
            #endregion
        }
        #endregion
    }
}
