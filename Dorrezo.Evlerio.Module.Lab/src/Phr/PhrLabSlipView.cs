/*
 * Shows lab results as a grid with one row per test and one column per findings date, for a time
 * range the user picks. The constructor matches the controller's month count against the range
 * combo and sets both date pickers, whose ValueChanged handlers copy each change into the
 * controller's From and Until. The Show button, or Enter in either picker, makes the controller
 * reload, and FillGrid then rebuilds a DataSet from the controller's FindingsDates and
 * SortedFindingdataListByDate and binds it to the grid. GridInitializeLayout then sets captions,
 * sorting and sizing for the grid. OnShowUI and OnHideUI bind, show and disable the ribbon print
 * and cancel commands, and double-clicking a row opens a chart of that test's results.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Module.Lab.Phr.Dialogs;
using Infragistics.Win.UltraWinGrid;
using Dorrezo.Evlerio.Client.Services;


namespace Dorrezo.Evlerio.Module.Lab.Phr
{
	public class PhrLabSlipView : SubView
    {
        /// <summary>
        /// Supplies dates, findings and command handlers. It is set once in the constructor and is
        /// non-null from then on.
        /// </summary>
        private PhrLabSlipController _Controller;
        private IUIService _UIService = ServiceManager.GetService<IUIService>();
        /// <summary>
        /// Created in InitUICommands; OnShowUI assigns its handler again and binds it to the ribbon
        /// cancel button.
        /// </summary>
        private ApplicationCommand _CancelCommand;
        /// <summary>
        /// Equals the number of fixed columns FillGrid adds before the date columns (SortOrder
        /// through UnitOfMeasure), so the result for FindingsDates[i] is stored in column 6 + i.
        /// Adding or removing a fixed column means changing this value.
        /// </summary>
        private const int _DateColumnStarts = 6;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelCriteria;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbPhrTimeRange;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugData;
        private System.Windows.Forms.Label lblShowMonthsCombo;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpStartDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpMaxDate;
        private System.Windows.Forms.Button btnShow;

		internal PhrLabSlipView(PhrLabSlipController controller)
		{
			// Must run first, because the loop below reads cmbPhrTimeRange.Items and the picker
			// events are wired here.
			InitializeComponent();

			if (controller == null)
			{
				throw new ArgumentNullException("controller");
			}

            this._Controller = controller;

            // ---- Select combo box value based upon the PHR time range
            int lngNumberOfMonths = this._Controller.GetNumberOfMonths();
            // Equals compares the boxed int DataValue with the month count, so a match happens
            // only for 6, 12, 24, 36, 48, 60, 72, 84 or 240. For example, 12 selects the second
            // item and sets the start to today minus 12 months. With no match, nothing is selected
            // and the pickers keep their defaults.
            foreach (Infragistics.Win.ValueListItem lvi in this.cmbPhrTimeRange.Items)
            {
                if (lvi.DataValue.Equals(lngNumberOfMonths))
                {
                    this.cmbPhrTimeRange.SelectedItem = lvi;
                    this.dtpStartDate.Value = DateTime.Today.AddMonths(-(int)lvi.DataValue);
                    this.dtpMaxDate.Value = DateTime.Today;
                    break;
                }
            }
            
            
            // Must follow the assignment of _Controller, because the bound handler is a method of
            // the controller.
            this.InitUICommands();
		}

        /// <summary>
        /// Returns the selected number of months
        /// </summary>
        public int SelectedPhrTimeRange
        {
            get
            {
                if (this.cmbPhrTimeRange.SelectedItem == null)
                {
                    // Used when no combo item matched or was chosen; it equals the DataValue of
                    // the first item.
                    return 6;
                }

                return (int)this.cmbPhrTimeRange.SelectedItem.DataValue;
            }
        }
        /// <summary>
        /// Returns the selected From-Till DataRange-from
        /// </summary>
        public DateTime SelectedPhrTimeRangeFrom
        {
            get { return this.dtpStartDate.DateTime; }
        }
        /// <summary>
        /// Returns the selected From-Till DataRange-to
        /// </summary>
        public DateTime SelectedPhrTimeRangeUntil
        {
            get { return this.dtpMaxDate.DateTime; }
        }


        /// <summary>
        /// Fills the grid with the actual lab findings content
        /// </summary>
        public void FillGrid()
        {
            // ---- Animated WaitCursor 
            this.SetWaitCursor(true);

            // Reads the lab management settings. A missing container stops filling before any data
            // is built, and the wait cursor set above is not reset.
            IPropertyContainer labmgmtConfiguration = Dorrezo.Evlerio.Client.AppRuntime.PropertyService.GetPropertyContainer(0,
                UncPathHelper.BuildDbsUncPath(
                UncPathHelper.ExtractPath("System/LabManagement/")), false);

            if (labmgmtConfiguration == null)
            {
                throw new System.ArgumentNullException("property container");
            }

            // When this setting is true, tests with no non-blank result in any date column are
            // left out (see the check before Rows.Add). When it is false, every test gets a row.
            bool showEmptyLines = labmgmtConfiguration.GetBoolean(UncPathHelper.ExtractKey("DontShowEmptyLines"), false);
            
            // initialize Datatable
            var ds = new DataSet("LabSlip");
            var dt = new DataTable("Data");
            // The order of these six columns fixes their indexes 0 to 5, which _DateColumnStarts
            // depends on.
            dt.Columns.Add("SortOrder", typeof(string));
            dt.Columns.Add("TestIdent", typeof(string));
            dt.Columns.Add("BoundaryValueIndicator", typeof(string));
            dt.Columns.Add("Testdescription", typeof(string));
            dt.Columns.Add("ReferenceValue", typeof(string));
            dt.Columns.Add("UnitOfMeasure", typeof(string));
            // column for each Result-date
            foreach (var findingsDate in this._Controller.FindingsDates)
            {
                // Column order follows FindingsDates. Two dates on the same day would give the
                // same column name, which DataTable rejects, so the dates must be distinct by day.
                dt.Columns.Add(findingsDate.ToString("yyyyMMdd"), typeof(string));
            }

            

            // prepare a row for each finding
            if (this._Controller.SortedFindingdataListByDate.Count > 0)
            {
                // Each key is one test. SortOrder stores the full key so the grid can sort by it.
                // TestIdent drops the first HighestNumberFormatted.Length characters, so every key
                // must be at least that long.
                foreach (string hashKey in this._Controller.SortedFindingdataListByDate.Keys)
                {
                    var dr = dt.NewRow();
                    dr["SortOrder"] = hashKey;
                    dr["TestIdent"] = hashKey.Substring(Dorrezo.Evlerio.Beo.Lab.TestIdent.HighestNumberFormatted.Length);

                    // ---- we extract the ReferenceValue- and UnitOfMeasure and BoundaryValueIndicator from the most current finding 
                    DateTime dtmCurrentFinding = DateTime.MinValue;
                    string strUnitOfMeasure = string.Empty;
                    string strReferenceValueConcatenated = string.Empty;
                    bool valueFound = false;

                    // The result-sets are becoming read from left to right ( = from the oldest up to the newest result)
                    foreach (DateTime lngActFindingRow in this._Controller.SortedFindingdataListByDate[hashKey].Keys)
                    {
                        // Identify col for current FindingsDates-entry
                        int dateColumnIndex = this._Controller.FindingsDates.FindIndex(delegate(DateTime p) { return p.Equals(lngActFindingRow); });

                        // get actual Result set (Finding/Result)
                        KeyValuePair<Finding, Result> kvp = this._Controller.SortedFindingdataListByDate[hashKey][lngActFindingRow];

                        // we extract the ReferenceValue- and UnitOfMeasure from the most current finding 
                        if (lngActFindingRow > dtmCurrentFinding)
                        {
                            dtmCurrentFinding = lngActFindingRow;
                            strReferenceValueConcatenated = string.Empty;

                            if (!string.IsNullOrEmpty(kvp.Value.UnitOfMeasure))
                            {
                                strUnitOfMeasure = kvp.Value.UnitOfMeasure;
                            }
                            if (!string.IsNullOrEmpty(kvp.Value.ReferenceRangeLowerBound))
                            {
                                strReferenceValueConcatenated = kvp.Value.ReferenceRangeLowerBound;
                            }
                            if (!string.IsNullOrEmpty(kvp.Value.ReferenceRangeUpperBound))
                            {
                                strReferenceValueConcatenated += (!string.IsNullOrEmpty(strReferenceValueConcatenated) ? " - " : string.Empty) + kvp.Value.ReferenceRangeUpperBound;
                            }
                            if (string.IsNullOrEmpty(strReferenceValueConcatenated) && kvp.Value.HasReferenceValueDescription())
                            {
                                strReferenceValueConcatenated += " " + kvp.Value.ReferenceValueDescriptions[0];
                            }
                            // Removes the leading space added before the description.
                            strReferenceValueConcatenated = strReferenceValueConcatenated.Trim();
                        }

                        
                        // we prepare the ResultValueconcatenated
                        dr["Testdescription"] = kvp.Value.Testdescription;

                        // --------- ResultValueConcatenated ----------
                        // lab values are separated "quantitative value or or the concatenation of n qualifiable descriptions". 
                        // for Testdescriptions with Numeric-Input's we receive only a description ("negative" for instance).
                        string strResultValueConcatenated = kvp.Value.ResultValue;
                        // Joins the numeric value and every descriptive result with single spaces,
                        // skipping the separator while the text is still empty.
                        foreach (string result in kvp.Value.ResultDescriptions)
                        {
                            strResultValueConcatenated += (strResultValueConcatenated.Length > 0 ? " " : string.Empty) + result;
                        }
                        // set measurement
                        strResultValueConcatenated = strResultValueConcatenated + " " + kvp.Value.UnitOfMeasure;

                        if (!string.IsNullOrEmpty(kvp.Value.BoundaryValueIndicator))
                        {
                            strResultValueConcatenated = strResultValueConcatenated + " (" + kvp.Value.BoundaryValueIndicator + ")";
                            // Set whenever any result of the test carries an indicator, with later
                            // results overwriting earlier ones. This hidden value decides whether
                            // the row is checked for red highlighting.
                            dr["BoundaryValueIndicator"] = kvp.Value.BoundaryValueIndicator;
                        }

                        // correct width for extraordinary long values
                        if (strResultValueConcatenated.Length > 20)
                        {
                            if (!string.IsNullOrEmpty(kvp.Value.ResultValue))
                            {
                                strResultValueConcatenated = kvp.Value.ResultValue + (!string.IsNullOrEmpty(kvp.Value.BoundaryValueIndicator) ? " (" + kvp.Value.BoundaryValueIndicator + ")" : string.Empty);
                            }
                            else if (kvp.Value.ResultDescriptions != null && kvp.Value.ResultDescriptions.Count > 0)
                            {
                                strResultValueConcatenated = kvp.Value.ResultDescriptions[0] + (!string.IsNullOrEmpty(kvp.Value.BoundaryValueIndicator) ? " (" + kvp.Value.BoundaryValueIndicator + ")" : string.Empty);
                            }
                            else
                            {
                                strResultValueConcatenated = strResultValueConcatenated.Substring(0, 20) + "...";
                            }
                        }

                        // Determine wether line should be added
                        if (!valueFound && !string.IsNullOrEmpty(strResultValueConcatenated.Trim()))
                        {
                            valueFound = true;
                        }
                        // create result-record => value column
                        dr[_DateColumnStarts + dateColumnIndex] = strResultValueConcatenated;
                    }

                    // descriptions
                    if (!string.IsNullOrEmpty(strReferenceValueConcatenated))
                    {
                        dr["ReferenceValue"] = strReferenceValueConcatenated;
                    }

                    if (!string.IsNullOrEmpty(strUnitOfMeasure))
                    {
                        dr["UnitOfMeasure"] = strUnitOfMeasure;
                    }

                    // ---- Depending on config add the line to the grid or not.
                    if (valueFound || !showEmptyLines)
                    {
                        dt.Rows.Add(dr);
                    }
                }
				
                // add dataTable with Test-data to DataSet
                ds.Tables.Add(dt);
            }

            // set bind the dataset to the grid
            this.ugData.DataSource = ds;

            if (ugData.Rows.Count > 0)
            {
                foreach (UltraGridRow row in ugData.Rows)
                {
                    // Highlight all results of this row that lie outside the reference range
                    if (row.Cells.Count > 0 && row.Band.Index == 0 && row.Cells["BoundaryValueIndicator"].Value.ToString().Length > 0)
                    {
                        foreach (UltraGridCell cell in row.Cells)
                        {
                            string val = cell.Value.ToString();
                            // Any cell in such a row whose text contains one of these six
                            // parenthesised markers turns red, including cells outside the date
                            // columns. Other indicator texts are not coloured.
                            if (val.Contains("(+)") || val.Contains("(-)") || val.Contains("(++)") || val.Contains("(--)") || val.Contains("(+++)") || val.Contains("(---)"))
                            {
                                cell.Appearance.ForeColor = Color.Red;
                            }
                        }
                    }
                }

                // ---- Select first row
                this.ugData.Rows[0].Selected = true;
                this.ugData.ActiveRow = this.ugData.Rows[0];
                this.SetFocusToGrid();
            }

            // ---- Animated WaitCursor
            this.SetWaitCursor(false);
        }

        /// <summary>
        /// Closes the view when it is requested to close.
        /// </summary>
        /// <param name="e">The Event Args.</param>
        protected override void OnClosing(FormClosingEventArgs e)
        {
            // Only passes the call on to the base view.
            base.OnClosing(e);
        }

        /// <summary>
        /// Shows the UI for the View.
        /// </summary>
        /// <param name="e">The Event Args.</param>
        protected override void OnShowUI(EventArgs e)
        {
            // The base view is shown before the ribbon bindings are made.
            base.OnShowUI(e);

            // ---- PHR-LabSlip specific content
            this._CancelCommand.CommandHandler = new CommandEventHandler(this._Controller.ClosePhrLabSlipView);

            // Bind standard print commands (print, print-preview, settings)
            this._UIService.BindCommand("ribbon.cancel", this._CancelCommand.Name);
            // Preview and settings are made visible here and hidden again in OnHideUI.
            this._UIService["CPV.Preview"].Visible = true;
            this._UIService["CPV.Settings"].Visible = true;

            this._UIService.BindCommand("ribbon.print", "CPV.Print", new CommandEventHandler(this._Controller.PrintPhrLabSlip)).Enabled = true;
            this._UIService.BindCommand("ribbon.cpv.printpreview", "CPV.Preview", new CommandEventHandler(this._Controller.PrintPreviewPhrLabSlip)).Enabled = true;
            this._UIService.BindCommand("ribbon.cpv.printsettings", "CPV.Settings", new CommandEventHandler(this._Controller.PrintSettingsPhrLabSlip)).Enabled = true;
            // Central print is bound to its handler but stays disabled.
            this._UIService.BindCommand("ribbon.print.centralprint", "ribbon.print.centralprint", new CommandEventHandler(this._Controller.PrintPhrLabSlip2CentralPrint)).Enabled = false;

            this._CancelCommand.Enabled = true;
        }

        /// <summary>
        /// Undoes what OnShowUI did to the print commands before the base hides the view. The
        /// cancel command is left as it is.
        /// </summary>
        protected override void OnHideUI(EventArgs e)
        {
            // ---- Standard print commands
            this._UIService["CPV.Print"].Enabled = false;
            this._UIService["CPV.Preview"].Enabled = false;
            this._UIService["CPV.Settings"].Enabled = false;
            // ---- Standard print commands display
            this._UIService["CPV.Preview"].Visible = false;
            this._UIService["CPV.Settings"].Visible = false;
            // ---- PHR-LabSlip specific content
            this._UIService["ribbon.print.centralprint"].Enabled = false;

            base.OnHideUI(e);
        }
        /// <summary>
        /// Sets focus to the grid.
        /// </summary>
        internal void SetFocusToGrid()
        {
            // Focus is taken only when there is at least one row.
            if (this.ugData != null && this.ugData.Rows.Count > 0)
            {
                this.ugData.Focus();
            }
        }
        /// <summary>
        /// Initializes any UI commands.
        /// </summary>
        private void InitUICommands()
        {
            // The returned command is kept so that OnShowUI can bind it to the ribbon by name.
            this._CancelCommand = this._UIService.BindCommand("Patient.RootData.Cancel", new CommandEventHandler(this._Controller.ClosePhrLabSlipView));
        }

        /// <summary>
        /// Controls appearance of wait cursor dependingon flag
        /// </summary>
        /// <param name="set">Indicates usage of wait cursor (true)</param>
        internal void SetWaitCursor(bool set)
        {
            // Sets both the control cursor and UseWaitCursor, so child controls show the wait
            // cursor too.
            if (set)
            {
                this.Cursor = Cursors.WaitCursor;
                this.UseWaitCursor = true;
            }
            else
            {
                this.Cursor = Cursors.Default;
                this.UseWaitCursor = false;
            }
        }
        /// <summary>
        /// Triggers loading of data and filling the grid
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            // ---- Reset and load new data
            this._Controller.LoadLabSlipData();
            // Must follow LoadLabSlipData, because FillGrid reads the controller's dates and
            // findings. Each call builds a new DataSet.
            this.FillGrid();
        }

        private void cmbPhrTimeRange_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // ---- Based upon the time range the corresponding datetimefields are filled 
            this.dtpStartDate.DateTime = DateTime.Today.AddMonths(-(int)this.cmbPhrTimeRange.SelectedItem.DataValue);
            this.dtpMaxDate.DateTime = DateTime.Today;
        }

        /// <summary>
        /// Loads the data when ENTER is pressed
        /// </summary>
        private void dtpStartDate_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // btnShow_Click ignores its arguments, so null is passed.
                this.btnShow_Click(null, null);
            }

        }
        /// <summary>
        /// Loads the data when ENTER is pressed
        /// </summary>
        private void dtpMaxDate_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btnShow_Click(null, null);
            }
        }

        private void dtpStartDate_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the controller's From in step with every change, including changes made by
            // code.
            this._Controller.From = this.dtpStartDate.DateTime;
        }

        private void dtpMaxDate_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the controller's Until in step with the end picker.
            this._Controller.Until = this.dtpMaxDate.DateTime;
        }

        private void GridInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                // Makes the grid read-only: a click selects the whole row, columns cannot be
                // moved, and header clicks sort on several columns.
                e.Layout.Override.AllowColMoving = AllowColMoving.NotAllowed;
                e.Layout.Override.ColumnSizingArea = ColumnSizingArea.HeadersOnly;
                e.Layout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
                e.Layout.Override.AllowRowSummaries = AllowRowSummaries.False;
                e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
                e.Layout.Override.ExpansionIndicator = ShowExpansionIndicator.Never;
                e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
                e.Layout.Override.MergedCellStyle = MergedCellStyle.Never;
                e.Layout.Override.MergedCellContentArea = MergedCellContentArea.VisibleRect;
                e.Layout.Override.RowSizingAutoMaxLines = 3;
                e.Layout.Override.RowSizing = RowSizing.AutoFree;
                e.Layout.Override.RowAlternateAppearance.BackColor = System.Drawing.Color.FromArgb(222, 231, 245);
                e.Layout.Override.SelectTypeCell = SelectType.Single;
                e.Layout.Override.SelectTypeRow = SelectType.Single;

                // Setup Layout to size columns on InitializeLayout.
                e.Layout.AutoFitStyle = AutoFitStyle.None;

                e.Layout.Bands[0].Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;

                // SortOrder and BoundaryValueIndicator are only needed for sorting, highlighting
                // and the double-click lookup.
                e.Layout.Bands[0].Columns["SortOrder"].Hidden = true;
                e.Layout.Bands[0].Columns["BoundaryValueIndicator"].Hidden = true;
				
                e.Layout.Bands[0].Columns["TestIdent"].Header.Caption = SR.LabSlipView_Header_TestIdent;
                e.Layout.Bands[0].Columns["Testdescription"].Header.Caption = SR.LabSlipView_Header_Description;
                e.Layout.Bands[0].Columns["ReferenceValue"].Header.Caption = SR.LabSlipView_Header_ReferenceValue;
                e.Layout.Bands[0].Columns["UnitOfMeasure"].Header.Caption = SR.LabSlipView_Header_UnitOfMeasure;

                for (int i = 0; i <= this._Controller.FindingsDates.Count - 1; i++)
                {
                    if (i <= e.Layout.Bands[0].Columns.Count - 1)
                    {
                        // Replaces the yyyyMMdd column name with a dd.MM.yyyy caption taken from
                        // the matching FindingsDates entry.
                        e.Layout.Bands[0].Columns[_DateColumnStarts + i].Header.Caption = this._Controller.FindingsDates[i].ToString("dd.MM.yyyy");
                        e.Layout.Bands[0].Columns[_DateColumnStarts + i].Format = "dd.MM.yyyy";
                    }
                }

                e.Layout.Bands[0].Columns["TestIdent"].MinWidth = 100;
                e.Layout.Bands[0].Columns["TestIdent"].MaxWidth = 100;
                e.Layout.Bands[0].Columns["Testdescription"].MinWidth = 200;
                e.Layout.Bands[0].Columns["Testdescription"].MaxWidth = 200;

				
                

                // Clears any sort and sorts ascending by the full key (false means not
                // descending), so rows follow the key order.
                e.Layout.Bands[0].SortedColumns.Clear();
                e.Layout.Bands[0].SortedColumns.Add("SortOrder", false);

                foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
                {
                    // Sizes each column to its visible rows and blocks editing of every cell.
                    column.PerformAutoResize(PerformAutoSizeType.VisibleRows);
                    column.CellActivation = Activation.NoEdit;
                }

                e.Layout.AutoFitStyle = AutoFitStyle.None;
            }
            catch (Exception ex)
            {
                // Layout errors are only traced. The grid stays bound with whatever settings were
                // applied before the error.
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
        }
		
        private void GridResize(object sender, EventArgs e)
        {
            UltraGridLayout layout = this.ugData.DisplayLayout;
        }

        private void ugData_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Double klick to a non scrollbar-Button
            if (this.ugData.ActiveRow != null )
            {
                // Hit-tests the click point so that double-clicks on scrollbar parts do nothing
                // and only clicks elsewhere open the chart.
                Infragistics.Win.UIElement objUIScroller = ugData.DisplayLayout.UIElement.ElementFromPoint(e.Location);
                if (objUIScroller is Infragistics.Win.UltraWinScrollBar.ScrollThumbUIElement)
                { }
                else if (objUIScroller is Infragistics.Win.UltraWinScrollBar.ScrollArrowUIElement)
                { }
                else if (objUIScroller is Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement)
                { }
                else if (objUIScroller is Infragistics.Win.UltraWinScrollBar.ScrollTrackSubAreaUIElement)
                { }
                else if (objUIScroller is Infragistics.Win.UltraWinScrollBar.ScrollTrackUIElement)
                { }
                else 
                {
                    // Get current sort-order
                    string hashKey = (string)this.ugData.ActiveRow.Cells["SortOrder"].Value;
                    if (!string.IsNullOrEmpty(hashKey) && this._Controller.SortedFindingdataListByDate.ContainsKey(hashKey))
                    {
                        // Passes this test's results in key (date) order. The dialog is shown
                        // modally and disposed when it closes.
                        using (LabTestItemChartDialog lannetorChartView = new LabTestItemChartDialog(new List<KeyValuePair<Finding, Result>>(this._Controller.SortedFindingdataListByDate[hashKey].Values)))
                        {
                            lannetorChartView.ShowDialog(this);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the criteria panel and grid and wires every event handler. The combo item
        /// DataValues are month counts that the code casts to int; the last item uses 240.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            this.panelCriteria = new System.Windows.Forms.Panel();
            this.btnShow = new System.Windows.Forms.Button();
            this.dtpStartDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dtpMaxDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblShowMonthsCombo = new System.Windows.Forms.Label();
            this.cmbPhrTimeRange = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ugData = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panelCriteria.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpMaxDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPhrTimeRange)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).BeginInit();
            this.SuspendLayout();
            // 
            // panelCriteria
            // 
            this.panelCriteria.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCriteria.Controls.Add(this.btnShow);
            this.panelCriteria.Controls.Add(this.dtpStartDate);
            this.panelCriteria.Controls.Add(this.dtpMaxDate);
            this.panelCriteria.Controls.Add(this.lblShowMonthsCombo);
            this.panelCriteria.Controls.Add(this.cmbPhrTimeRange);
            this.panelCriteria.Location = new System.Drawing.Point(0, 0);
            this.panelCriteria.Name = "panelCriteria";
            this.panelCriteria.Size = new System.Drawing.Size(742, 29);
            this.panelCriteria.TabIndex = 0;
            // 
            // btnShow
            // 
            this.btnShow.Location = new System.Drawing.Point(471, 4);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(75, 23);
            this.btnShow.TabIndex = 45;
            this.btnShow.Text = "Anzeigen";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.Location = new System.Drawing.Point(238, 3);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Size = new System.Drawing.Size(110, 21);
            this.dtpStartDate.TabIndex = 43;
            this.dtpStartDate.ValueChanged += new System.EventHandler(this.dtpStartDate_ValueChanged);
            this.dtpStartDate.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dtpStartDate_KeyUp);
            // 
            // dtpMaxDate
            // 
            this.dtpMaxDate.Location = new System.Drawing.Point(354, 3);
            this.dtpMaxDate.Name = "dtpMaxDate";
            this.dtpMaxDate.Size = new System.Drawing.Size(110, 21);
            this.dtpMaxDate.TabIndex = 44;
            this.dtpMaxDate.ValueChanged += new System.EventHandler(this.dtpMaxDate_ValueChanged);
            this.dtpMaxDate.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dtpMaxDate_KeyUp);
            // 
            // lblShowMonthsCombo
            // 
            this.lblShowMonthsCombo.AutoSize = true;
            this.lblShowMonthsCombo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblShowMonthsCombo.Location = new System.Drawing.Point(3, 7);
            this.lblShowMonthsCombo.Name = "lblShowMonthsCombo";
            this.lblShowMonthsCombo.Size = new System.Drawing.Size(34, 13);
            this.lblShowMonthsCombo.TabIndex = 42;
            this.lblShowMonthsCombo.Text = "Zeige";
            // 
            // cmbPhrTimeRange
            // 
            this.cmbPhrTimeRange.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = 6;
            valueListItem1.DisplayText = "die letzten 6 Monate";
            valueListItem2.DataValue = 12;
            valueListItem2.DisplayText = "die letzten 12 Monate";
            valueListItem3.DataValue = 24;
            valueListItem3.DisplayText = "die letzten 24 Monate";
            valueListItem4.DataValue = 36;
            valueListItem4.DisplayText = "die letzten 3 Jahre";
            valueListItem5.DataValue = 48;
            valueListItem5.DisplayText = "die letzten 4 Jahre";
            valueListItem6.DataValue = 60;
            valueListItem6.DisplayText = "die letzten 5 Jahre";
            valueListItem7.DataValue = 72;
            valueListItem7.DisplayText = "die letzten 6 Jahre";
            valueListItem8.DataValue = 84;
            valueListItem8.DisplayText = "die letzten 7 Jahre";
            valueListItem9.DataValue = 240;
            valueListItem9.DisplayText = "Alles";
            this.cmbPhrTimeRange.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9});
            this.cmbPhrTimeRange.Location = new System.Drawing.Point(43, 3);
            this.cmbPhrTimeRange.Name = "cmbPhrTimeRange";
            this.cmbPhrTimeRange.Size = new System.Drawing.Size(189, 21);
            this.cmbPhrTimeRange.TabIndex = 41;
            this.cmbPhrTimeRange.SelectionChangeCommitted += new System.EventHandler(this.cmbPhrTimeRange_SelectionChangeCommitted);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.ugData);
            this.panel2.Location = new System.Drawing.Point(0, 35);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(742, 427);
            this.panel2.TabIndex = 1;
            // 
            // ugData
            // 
            this.ugData.DisplayLayout.MaxColScrollRegions = 1;
            this.ugData.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugData.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.ugData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugData.Location = new System.Drawing.Point(0, 0);
            this.ugData.Name = "ugData";
            this.ugData.Size = new System.Drawing.Size(742, 427);
            this.ugData.TabIndex = 1;
            this.ugData.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridInitializeLayout);
            this.ugData.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ugData_MouseDoubleClick);
            this.ugData.Resize += new System.EventHandler(this.GridResize);
            // 
            // PhrLabSlipView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panelCriteria);
            this.Name = "PhrLabSlipView";
            this.Size = new System.Drawing.Size(745, 465);
            this.panelCriteria.ResumeLayout(false);
            this.panelCriteria.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpMaxDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPhrTimeRange)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
