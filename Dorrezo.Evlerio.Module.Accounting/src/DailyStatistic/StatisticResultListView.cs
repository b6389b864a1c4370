/*
 * A WinForms user control that lists daily statistic results in a sortable list view, one row per
 * result, filtered by display type and cut down to one page. The host assigns StatisticResults and
 * calls SetDisplayType first, then assigns PagingIndex. Assigning PagingIndex is the only thing
 * that runs FilterStatistic and then DisplayStatistic, so the other two inputs take effect only
 * then. Selection changes raise StatisticResultChanged. A double click or Return raises
 * StatisticResultDoubleClick. ItemCountChanged reports the filtered count before paging, and the
 * last selected result is kept so a redraw can select it again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Accounting.DailyStatistics;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Accounting.DailyStatistic.Events;
using Dorrezo.Evlerio.Security.Wrapper;

namespace Dorrezo.Evlerio.Module.Accounting.DailyStatistic
{
    [System.ComponentModel.ToolboxItem(false)]
    public class StatisticResultListView : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Unfiltered input as assigned by the host; FilterStatistic reads it and never changes it.
        /// </summary>
        DailyStatisticResult[] _StatisticResults;
        /// <summary>
        /// For a display type with no case in FilterStatistic's switch, every result passes the
        /// filter.
        /// </summary>
        DisplayType _DisplayType;
        /// <summary>
        /// Last result selected by the user; it survives redraws so DisplayStatistic can restore
        /// the selection by patient and Schein id.
        /// </summary>
        DailyStatisticResult _SelectStatisticResult;
        /// <summary>
        /// Key is the 1-based first row of the page and Value the 1-based last row, inclusive; for
        /// example, (11, 20) keeps list indexes 10 to 19.
        /// </summary>
        KeyValuePair<int, int> _PagingIndex;
        /// <summary>
        /// Filtered and paged results shown in the list; it is rebuilt on every PagingIndex
        /// assignment.
        /// </summary>
        List<DailyStatisticResult> _Results = new List<DailyStatisticResult>();

        private System.ComponentModel.IContainer components;
        private SortedListView _lvResults;
        private System.Windows.Forms.ColumnHeader _chAttention;
        private System.Windows.Forms.ColumnHeader _chNumber;
        private System.Windows.Forms.ColumnHeader _chFirstName;
        private System.Windows.Forms.ColumnHeader _chBirthDate;
        private System.Windows.Forms.ColumnHeader _chScheinFrom;
        private System.Windows.Forms.ColumnHeader _chScheinType;
        private System.Windows.Forms.ColumnHeader _chError;
        private System.Windows.Forms.ColumnHeader _chStatus;
        private System.Windows.Forms.ColumnHeader _chName;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// Write-only and does not refresh the list; the new data appears after the next
        /// PagingIndex assignment.
        /// </summary>
        public DailyStatisticResult[] StatisticResults
        {
            set
            {
                _StatisticResults = value;
            }
        }

        /// <summary>
        /// Assigning runs filtering and then display, so StatisticResults and the display type must
        /// already be set.
        /// </summary>
        public KeyValuePair<int, int> PagingIndex
        {
            set
            {
                _PagingIndex = value;
                FilterStatistic();
                DisplayStatistic();
            }
        }

        public StatisticResultListView()
        {
            InitializeComponent();
        }

        public event EventHandler<StatisticResultDoubleClickEventArgs> StatisticResultDoubleClick;
        protected virtual void OnStatisticResultDoubleClick(StatisticResultDoubleClickEventArgs e)
        {
            if (StatisticResultDoubleClick != null)
                StatisticResultDoubleClick(this, e);
        }

        public event EventHandler<StatisticResultChangedEventArgs> StatisticResultChanged;

        protected virtual void OnStatisticResultChanged(StatisticResultChangedEventArgs e)
        {
            if (StatisticResultChanged != null)
                StatisticResultChanged(this, e);
        }

        public event EventHandler<ItemCountChangedEventArgs> ItemCountChanged;
        protected virtual void OnItemCountChanged(ItemCountChangedEventArgs e)
        {
            if (ItemCountChanged != null)
                ItemCountChanged(this, e);
        }

        /// <summary>
        /// Only stores the type; it takes effect at the next PagingIndex assignment.
        /// </summary>
        public void SetDisplayType(DisplayType displayType)
        {
            this._DisplayType = displayType;
        }

        /// <summary>
        /// Rebuilds _Results in two passes: filter by display type, then drop rows outside the
        /// page. A flag value of true means the result is excluded. If _StatisticResults is null,
        /// _Results stays empty and ItemCountChanged is not raised.
        /// </summary>
        private void FilterStatistic()
        {
            _Results.Clear();
            if (_StatisticResults != null)
            {
                foreach (DailyStatisticResult stat in _StatisticResults)
                {
                    bool filterStatistic = false;

                    switch (this._DisplayType)
                    {
                        case DisplayType.DiagnosisErrors:

                            // A result is kept only if its Schein is private, IGeL, BG or Iv and
                            // it has MissingDiagnoses errors.
                            filterStatistic = !(stat.Schein is PrivatSchein
                                                  || stat.Schein is IGELSchein
                                                  || stat.Schein is BGSchein
                                                  || stat.Schein is IvSchein)
                                              || !stat.HasErrorsForType(SystemEntryType.MissingDiagnoses);

                            break;

                        case DisplayType.LeistungErrors:

                            // Same Schein check as above but without IvSchein; the result also
                            // needs PrivateBilling errors.
                            filterStatistic = !(stat.Schein is PrivatSchein
                                                  || stat.Schein is IGELSchein
                                                  || stat.Schein is BGSchein)
                                              || !stat.HasErrorsForType(SystemEntryType.PrivateBilling);

                            break;

                        case DisplayType.ScheinErrors:

                            // Kept only for private, IGeL or BG Scheine with at least one error
                            // description.
                            filterStatistic = !(stat.Schein is PrivatSchein
                                                  || stat.Schein is IGELSchein
                                                  || stat.Schein is BGSchein)
                                              || (stat.ErrorDescription.Count == 0);

                            break;
                    }

                    if (!filterStatistic)
                    {
                        _Results.Add(stat);
                    }
                }

                // Raised with the count before paging, so the host sees the total number of
                // matches, not the page size.
                OnItemCountChanged(new ItemCountChangedEventArgs(_Results.Count));

                // Walks backwards so RemoveAt never shifts an index not yet visited; for 25
                // matches and paging (11, 20), indexes 10 to 19 remain, which gives 10 rows.
                for (int i = _Results.Count - 1; i >= 0 ; --i)
                {
                    if (i < _PagingIndex.Key - 1 || i > _PagingIndex.Value - 1)
                    {
                        _Results.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the list rows from _Results, restores or sets the selection, sorts, and then
        /// sizes the columns.
        /// </summary>
        private void DisplayStatistic()
        {
            // With nothing to show, the list is cleared and listeners get a null result, meaning
            // there is no selection.
            if (_Results.Count == 0)
            {
                _lvResults.Items.Clear();
                OnStatisticResultChanged(new StatisticResultChangedEventArgs(null));
            }
            else
            {
                try
                {
                    // BeginUpdate suppresses repainting while rows are added; the finally block
                    // always pairs it with EndUpdate.
                    _lvResults.BeginUpdate();
                    _lvResults.Items.Clear();
                    foreach (DailyStatisticResult result in _Results)
                    {
                        string tooltipText = result.GetPatientDescription();

                        string attentionString = result.GetAttentionString();
                        ListViewItem item = new ListViewItem(attentionString);
                        item.UseItemStyleForSubItems = true;
                        // An empty attention string marks the row with the check-mark image,
                        // otherwise the exclamation image.
                        if (string.IsNullOrEmpty(attentionString))
                        {
                            item.ImageKey = "GreenCheckMark";
                        }
                        else
                        {
                            item.ImageKey = "ExclamationMark";
                        }
                        item.IndentCount = 1;
                        item.SubItems.Add(result.Patient.PatientNumber.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        item.SubItems.Add(result.Patient.Name);
                        item.SubItems.Add(result.Patient.FirstName);
                        // Expects eight characters in day, month, year order; "01021980" becomes
                        // "01.02.1980". A shorter string makes Substring throw, which ends the
                        // loop through the catch below.
                        item.SubItems.Add(new System.Text.StringBuilder(result.Patient.BirthDate.Substring(0, 2))
                                                .Append(".")
                                                .Append(result.Patient.BirthDate.Substring(2, 2))
                                                .Append(".")
                                                .Append(result.Patient.BirthDate.Substring(4, 4))
                                                .ToString());
                        item.SubItems.Add(result.Schein.CreationDate.ToString("d", Thread.CurrentThread.CurrentUICulture));
                        string contractString = result.GetScheinTypeAndSubTypeDisplayString();
                        // For Iv Scheine the contract name is appended after a slash, or a fixed
                        // German text if none is found. This happens only when both services are
                        // registered; otherwise the plain type string stays.
                        if (result.Schein is Dorrezo.Evlerio.Beo.ScheinManagement.IvSchein)
                        {
                            IHausarztPlusService iIHausarztPlusService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IHausarztPlusService>();
                            IUserManagementService userManagementService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUserManagementService>();
                            if (iIHausarztPlusService != null && userManagementService != null)
                            {
                                IntegratedCareContract contract = Dorrezo.Evlerio.Security.World.Instance.IntegratedCareContracts.getIntegratedCareContract(userManagementService.GetSelectedCostCenter(), ((Dorrezo.Evlerio.Beo.ScheinManagement.IvSchein)result.Schein).PatientParticipation.IdentifyingContractName, result.Schein.CreationDate);
                                if (contract != null)
                                    contractString = string.Format("{0}/{1}", contractString, contract.Name);
                                else
                                    contractString = string.Format("{0}/{1}", contractString, "Kein Vertrag ermittelbar");
                            }
                        }
                        item.SubItems.Add(contractString);

                        // With no short error list the cell is empty and the whole row turns
                        // green, because UseItemStyleForSubItems applies the item colour to every
                        // cell.
                        if (string.IsNullOrEmpty(result.BuildErrorListShort()))
                        {
                            item.SubItems.Add(string.Empty);
                            item.ForeColor = Color.Green;
                        }
                        else
                        {
                            item.SubItems.Add(result.BuildErrorListShort());
                        }
                        item.SubItems.Add(result.GetStatusDescription());
                        // The Tag carries the result; selection, double-click, Return and the sort
                        // direction all read it back from here.
                        item.Tag = result;
                        _lvResults.Items.Add(item).ToolTipText = tooltipText;


                    }
                    // Selection is restored by matching patient ID and Schein ID rather than by
                    // reference. If no row matches, or nothing was selected before, the first row
                    // is selected.
                    if (_lvResults.Items.Count > 0)
                    {
                        if (_SelectStatisticResult == null)
                        {
                            _lvResults.Items[0].Selected = true;
                        }
                        else
                        {
                            foreach (ListViewItem item in _lvResults.Items)
                            {
                                if (((DailyStatisticResult)item.Tag).Patient.PatientID == _SelectStatisticResult.Patient.PatientID
                                    && ((DailyStatisticResult)item.Tag).Schein.ScheinId == _SelectStatisticResult.Schein.ScheinId)
                                {
                                    _lvResults.Items[item.Index].Selected = true;
                                    break;
                                }
                            }

                            if (_lvResults.SelectedItems == null || _lvResults.SelectedItems.Count == 0)
                            {
                                _lvResults.Items[0].Selected = true;
                            }
                        }
                    }
                    // Sorts by column 2 (name) and then column 1 (number); the direction comes
                    // from the first row's result.
                    _lvResults.SortColumns(2, 1, (_lvResults.Items.Count != 0 && ((DailyStatisticResult)_lvResults.Items[0].Tag).AscendingSortOrder));
                    if (_lvResults.Items.Count > 0)
                    {
                        // After auto-sizing, the status column gets a fixed 150 width and the
                        // resize handler stretches column 6 to fill the remaining width.
                        _lvResults.AutoSizeAllColumns();
                        this._lvResults.Columns[8].Width = 150;
                        _lvResults_SizeChanged(this, EventArgs.Empty);
                    }

                    // Adds 30 to the number and name columns on every redraw, after the auto-size
                    // above.
                    this._lvResults.Columns[1].Width += 30; // Patientennnummer
                    this._lvResults.Columns[2].Width += 30;

                    if (_Results.Count == 0 || _lvResults.Items.Count == 0)
                    {
                        OnStatisticResultChanged(new StatisticResultChangedEventArgs(null));
                    }
                }
                catch (System.Exception)
                {
                }
                finally
                {
                    // Runs even when the catch swallowed an exception, so the list is never left
                    // with painting suspended.
                    _lvResults.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Left double click with exactly one selected row raises the double-click event;
        /// _lvResults_KeyUp does the same for Return.
        /// </summary>
        private void _lvResults_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (_lvResults.SelectedItems.Count == 1)
                {
                    DailyStatisticResult stat = _lvResults.SelectedItems[0].Tag as DailyStatisticResult;
                    OnStatisticResultDoubleClick(new StatisticResultDoubleClickEventArgs(stat));
                }
            }
        }

        private void _lvResults_MouseMove(object sender, MouseEventArgs e)
        {
            // Hit-tests at x = 5 so the row under the mouse is found from the y position alone,
            // wherever the pointer is horizontally.
            ListViewItem item = _lvResults.GetItemAt(5, e.Y);
            if (item == null)
            {
                this.toolTip1.Active = false;
            }
            else
            {
                this.toolTip1.Active = true;
                this.toolTip1.SetToolTip(_lvResults, item.ToolTipText);
            }
        }

        /// <summary>
        /// Stores the selection, notifies listeners, and paints the selected row's cells by hand.
        /// Every row is reset to white first, so only one row is ever highlighted. With no
        /// selection, listeners get null.
        /// </summary>
        private void _lvResults_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (_lvResults.SelectedItems.Count > 0)
            {
                DailyStatisticResult result = _lvResults.SelectedItems[0].Tag as DailyStatisticResult;
                _SelectStatisticResult = result;
                if (result != null)
                    OnStatisticResultChanged(new StatisticResultChangedEventArgs(result));
                foreach (ListViewItem item in _lvResults.Items)
                {
                    item.BackColor = Color.White;
                    foreach (ListViewItem.ListViewSubItem subitem in item.SubItems)
                    {
                        subitem.BackColor = Color.White;
                    }
                }

                _lvResults.SelectedItems[0].BackColor = System.Drawing.SystemColors.ControlLight;
                foreach (ListViewItem.ListViewSubItem subitem in _lvResults.SelectedItems[0].SubItems)
                {
                    subitem.BackColor = System.Drawing.SystemColors.ControlLight;
                }
            }
            else
                OnStatisticResultChanged(new StatisticResultChangedEventArgs(null));
        }

        private void _lvResults_SizeChanged(object sender, EventArgs e)
        {
            // A width of 1 is skipped and the columns are left unchanged.
            if (this._lvResults.Width == 1)
            {
                return;
            }

            // Column 6 (Schein type) absorbs all width changes, leaving room for a 4-pixel border
            // and the vertical scroll bar.
            int columnWidthsSumOld = 0;
            foreach (ColumnHeader header in _lvResults.Columns)
            {
                columnWidthsSumOld += header.Width;
            }
            _lvResults.BeginUpdate();
            try
            {
                if (this._lvResults.Width < columnWidthsSumOld)
                {
                    // Too narrow: column 6 shrinks by the overflow plus border and scroll bar; for
                    // a width of 800 and columns summing to 900, it loses 104 plus the scroll bar
                    // width.
                    this._lvResults.Columns[6].Width -= columnWidthsSumOld - this._lvResults.Width + 4 + SystemInformation.VerticalScrollBarWidth;
                }
                else
                {
                    // Wide enough: column 6 gets all the width the other columns leave; for a
                    // width of 1000 and 700 for the others, it becomes 296 minus the scroll bar
                    // width.
                    columnWidthsSumOld -= this._lvResults.Columns[6].Width;
                    this._lvResults.Columns[6].Width = this._lvResults.Width - columnWidthsSumOld - 4 /*bordersize*/ - SystemInformation.VerticalScrollBarWidth;
                }
            }
            finally
            {
                _lvResults.EndUpdate();
            }
        }

        private void _lvResults_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (_lvResults.SelectedItems.Count == 1)
                {
                    DailyStatisticResult stat = _lvResults.SelectedItems[0].Tag as DailyStatisticResult;
                    OnStatisticResultDoubleClick(new StatisticResultDoubleClickEventArgs(stat));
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

        /// <summary>
        /// The order of the columns added here fixes the indexes used above: 0 attention, 1 number,
        /// 2 name, 3 first name, 4 birth date, 5 Schein from, 6 Schein type, 7 error, 8 status. The
        /// row sub-items are added in the same order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatisticResultListView));
            this._lvResults = new Dorrezo.Evlerio.Client.UI.SortedListView();
            this._chAttention = new System.Windows.Forms.ColumnHeader();
            this._chNumber = new System.Windows.Forms.ColumnHeader();
            this._chName = new System.Windows.Forms.ColumnHeader();
            this._chFirstName = new System.Windows.Forms.ColumnHeader();
            this._chBirthDate = new System.Windows.Forms.ColumnHeader();
            this._chScheinFrom = new System.Windows.Forms.ColumnHeader();
            this._chScheinType = new System.Windows.Forms.ColumnHeader();
            this._chError = new System.Windows.Forms.ColumnHeader();
            this._chStatus = new System.Windows.Forms.ColumnHeader();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // _lvResults
            // 
            this._lvResults.AutoSizeLastColumn = false;
            this._lvResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._chAttention,
            this._chNumber,
            this._chName,
            this._chFirstName,
            this._chBirthDate,
            this._chScheinFrom,
            this._chScheinType,
            this._chError,
            this._chStatus});
            resources.ApplyResources(this._lvResults, "_lvResults");
            this._lvResults.FullRowSelect = true;
            this._lvResults.GridLines = true;
            this._lvResults.MultiSelect = false;
            this._lvResults.Name = "_lvResults";
            this.toolTip1.SetToolTip(this._lvResults, resources.GetString("_lvResults.ToolTip"));
            this._lvResults.UseCompatibleStateImageBehavior = false;
            this._lvResults.View = System.Windows.Forms.View.Details;
            this._lvResults.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this._lvResults_ItemSelectionChanged);
            this._lvResults.SizeChanged += new System.EventHandler(this._lvResults_SizeChanged);
            this._lvResults.KeyUp += new System.Windows.Forms.KeyEventHandler(this._lvResults_KeyUp);
            this._lvResults.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this._lvResults_MouseDoubleClick);
            this._lvResults.MouseMove += new System.Windows.Forms.MouseEventHandler(this._lvResults_MouseMove);
            // 
            // _chAttention
            // 
            resources.ApplyResources(this._chAttention, "_chAttention");
            // 
            // _chNumber
            // 
            resources.ApplyResources(this._chNumber, "_chNumber");
            // 
            // _chName
            // 
            resources.ApplyResources(this._chName, "_chName");
            // 
            // _chFirstName
            // 
            resources.ApplyResources(this._chFirstName, "_chFirstName");
            // 
            // _chBirthDate
            // 
            resources.ApplyResources(this._chBirthDate, "_chBirthDate");
            // 
            // _chScheinFrom
            // 
            resources.ApplyResources(this._chScheinFrom, "_chScheinFrom");
            // 
            // _chScheinType
            // 
            resources.ApplyResources(this._chScheinType, "_chScheinType");
            // 
            // _chError
            // 
            resources.ApplyResources(this._chError, "_chError");
            // 
            // _chStatus
            // 
            resources.ApplyResources(this._chStatus, "_chStatus");
            // 
            // StatisticResultListView
            // 
            this.Controls.Add(this._lvResults);
            this.Name = "StatisticResultListView";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }
    }
}
