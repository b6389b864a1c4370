/*
 * Shows a list of Leistung objects in a grid where every row starts out checked, lets the user
 * uncheck the entries they do not want, and hands back the objects of the rows still checked. The
 * constructor binds a one-table DataSet whose hidden "container" column holds each object.
 * GridInitializeLayout then sets up the columns, and BeforeCellActivate keeps every column except
 * the checkbox column from being activated. OK is refused while the grid has rows but none is
 * checked, and a left double-click on a row runs that same check before closing. Cancel sets a
 * flag that makes Result empty.
 */
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Client.UI;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs
{
    using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
    public partial class LeistungSelectionDialog : DialogBase
    {
        /// <summary>
        /// The list passed to the constructor, read only by FillData; when it is null or empty the
        /// grid gets no data source and has no rows.
        /// </summary>
        private List<Leistung> _ListLeistungen;
        /// <summary>
        /// Set only in OnCancelButtonClick and never reset.
        /// </summary>
        private bool _Cancelled = false;

        public bool Cancelled
        {
            get
            {
                return _Cancelled;
            }
        }

        /// <summary>
        /// Builds a new list on every read from the current checkbox states. It returns an empty
        /// list after Cancel even if rows are checked, and otherwise returns the "container"
        /// objects of the checked rows in the order of the grid's Rows collection.
        /// </summary>
        public List<Leistung> Result
        {
            get
            {
                List<Leistung> list = new List<Leistung>();

                if (_Cancelled)
                {
                    return list;
                }

                if (HasSelectedLeistungen())
                {
                    List<UltraGridRow> gridRows = GetSelectedRows();
                    if (gridRows.Count > 0)
                    {
                        foreach (UltraGridRow row in gridRows)
                        {
                            // The "as" cast yields null when the cell does not hold a Leistung,
                            // and that null is still added to the list.
                            Leistung leistung = row.Cells["container"].Value as Leistung;
                            list.Add(leistung);
                        }
                    }
                }

                return list;
            }
        }

        /// <summary>
        /// InitializeComponent must run first because it creates ugData, which FillData binds;
        /// binding is what raises the InitializeLayout event that configures the columns.
        /// </summary>
        public LeistungSelectionDialog(List<Leistung> leistungen)
        {
            InitializeComponent();

            _ListLeistungen = leistungen;
            FillData();
        }

        private bool HasSelectedLeistungen()
        {
            bool isSelected = false;
            // Stops at the first checked row; an unbound grid has no rows, so the result is false.
            // The bool cast relies on FillData filling "selected" in every row.
            foreach (UltraGridRow row in this.ugData.Rows)
            {
                if ((bool)row.Cells["selected"].Value)
                {
                    isSelected = true;
                    break;
                }
            }

            return isSelected;
        }

        private List<UltraGridRow> GetSelectedRows()
        {
            List<UltraGridRow> list = new List<UltraGridRow>();

            foreach (UltraGridRow row in this.ugData.Rows)
            {
                if ((bool)row.Cells["selected"].Value)
                    list.Add(row);
            }

            return list;
        }

        /// <summary>
        /// For example, a list of three Leistungen gives three rows, each with its object, number,
        /// text, date and a true checkbox.
        /// </summary>
        private void FillData()
        {
            if (_ListLeistungen != null && _ListLeistungen.Count > 0)
            {
                DataSet dataSet = new DataSet("List");
                DataTable dataTable = new DataTable("TableList");

                // Keeping the object itself in a column lets Result recover it directly from the
                // row without looking it up by number or text.
                dataTable.Columns.Add("container", typeof(Leistung));
                dataTable.Columns.Add("fk5001", typeof(string));
                dataTable.Columns.Add("description", typeof(string));
                dataTable.Columns.Add("date", typeof(DateTime));
                dataTable.Columns.Add("selected", typeof(bool));

                DataRow row = null;
                foreach (Leistung leistung in _ListLeistungen)
                {
                    row = dataTable.NewRow();
                    row["container"] = leistung;
                    row["fk5001"] = leistung.FK5001;
                    row["description"] = leistung.Leistungstext;
                    row["date"] = leistung.Date;
                    // Rows start checked, so the user removes unwanted entries instead of picking
                    // the wanted ones.
                    row["selected"] = true;
                    dataTable.Rows.Add(row);
                }

                dataSet.Tables.Add(dataTable);
                this.ugData.DataSource = dataSet;
                this.ugData.ActiveRow = null;
            }
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
        }

        protected override void OnCancelButtonClick(EventArgs e)
        {
            // This makes Result return an empty list no matter which rows are checked.
            _Cancelled = true;
            base.OnCancelButtonClick(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
        }

        /// <summary>
        /// With an empty grid the check is skipped and OK proceeds. With rows but none checked, an
        /// error is shown and e.Cancel is set before the base call, so the base method receives the
        /// cancelled arguments.
        /// </summary>
        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            if (this.ugData.Rows.Count > 0)
            {
                List<UltraGridRow> selectedRows = GetSelectedRows();
                if (selectedRows != null && selectedRows.Count == 0)
                {
                    MessageDialog.ShowError(AppRuntime.MainWindow, "Bitte wählen Sie eine oder mehrere Leistungen für die Übernahme aus.");
                    e.Cancel = true;
                }
            }

            base.OnOkButtonClick(e);
        }

        private void CodingAssistanceDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.WindowsShutDown ||
                e.CloseReason == CloseReason.UserClosing)
            {
                
            }
        }

        #region GridEvents

        /// <summary>
        /// Any exception in this block, such as a missing column key or a null editor, is only
        /// written to Trace, and every setting after the failing line is skipped.
        /// </summary>
        private void GridInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                //UltraWinGrid-Properties
                e.Layout.Override.AllowRowSummaries = AllowRowSummaries.False;
                e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
                e.Layout.Override.ExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
                e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
                e.Layout.Override.MergedCellStyle = MergedCellStyle.Always;
                e.Layout.Override.MergedCellContentArea = MergedCellContentArea.VisibleRect;
                e.Layout.Override.RowAlternateAppearance.BackColor = Color.FromArgb(222, 231, 245);
                e.Layout.Override.SelectTypeCell = SelectType.Single;
                e.Layout.Override.SelectTypeRow = SelectType.Single;
                e.Layout.AutoFitStyle = AutoFitStyle.None;
                e.Layout.Bands[0].Override.RowSelectors = DefaultableBoolean.False;
                e.Layout.Bands[0].Summaries.Clear();

                // Hidden from the user, but the column stays in the bound data so that Result can
                // read it.
                e.Layout.Bands[0].Columns["container"].Hidden = true;
                e.Layout.Bands[0].Columns["container"].Header.Caption = "Leistung";
                e.Layout.Bands[0].Columns["fk5001"].Header.Caption = "Ziffer";
                e.Layout.Bands[0].Columns["description"].Header.Caption = "Beschreibung";
                e.Layout.Bands[0].Columns["date"].Header.Caption = "Datum";
                e.Layout.Bands[0].Columns["selected"].Header.Caption = "";

                e.Layout.Bands[0].Columns["fk5001"].MinWidth = 50;
                e.Layout.Bands[0].Columns["fk5001"].MaxWidth = 50;
                e.Layout.Bands[0].Columns["fk5001"].CellAppearance.TextHAlign = HAlign.Left;
                e.Layout.Bands[0].Columns["description"].MinWidth = 200;
                e.Layout.Bands[0].Columns["description"].MaxWidth = 600;
                
                e.Layout.Bands[0].Columns["description"].CellMultiLine = DefaultableBoolean.True;
                e.Layout.Bands[0].Columns["date"].CellAppearance.TextHAlign = HAlign.Right;
                e.Layout.Bands[0].Columns["selected"].Style = ColumnStyle.CheckBox;

                e.Layout.Bands[0].SortedColumns.Clear();
                // The second argument false means ascending, so rows are sorted by date and,
                // within the same date, by number.
                e.Layout.Bands[0].SortedColumns.Add("date", false);
                e.Layout.Bands[0].SortedColumns.Add("fk5001", false);
               

                // Every column is auto-sized to the visible rows and made read-only; the checkbox
                // column is made editable again after this loop, so that override must stay after
                // it.
                foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
                {
                    col.PerformAutoResize(PerformAutoSizeType.VisibleRows);
                    col.CellActivation = Activation.NoEdit;
                }

                //Auswahlspalte soll aktivierbar sein
                e.Layout.Bands[0].Columns["selected"].CellClickAction = CellClickAction.Edit;
                e.Layout.Bands[0].Columns["selected"].CellActivation = Activation.AllowEdit;
                // If the editor is not a CheckEditor, the cast gives null and the next line throws
                // into the catch below.
                Infragistics.Win.CheckEditor checkEditor = e.Layout.Bands[0].Columns["selected"].Editor as Infragistics.Win.CheckEditor;
                checkEditor.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;

                e.Layout.AutoFitStyle = AutoFitStyle.None;

                
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        

        private void ugDiagnosis_MouseDown(object sender, MouseEventArgs e)
        {
            UltraGridRow row = GridHelper.GetRowAtPoint(ugData, e.Location);

            if (row == null)
            {
                return;
            }

            
        }     

        /// <summary>
        /// Only a left double-click on an actual row counts; it runs the same validation as OK and
        /// closes the dialog only when that validation did not cancel.
        /// </summary>
        private void ugDiagnosis_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                UltraGridRow row = GridHelper.GetRowAtPoint(ugData, e.Location);

                if (row == null)
                {
                    return;
                }

                CancelEventArgs args = new CancelEventArgs();
                OnOkButtonClick(args);
                if (!args.Cancel)
                    this.Close();
            }
        }

        /// <summary>
        /// Only cells in the "selected" column may become active, so the checkbox can be toggled
        /// while clicks on the text columns only select the row.
        /// </summary>
        private void ugDiagnosis_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            if (e.Cell.Column.Key == "selected")
                return;

            e.Cancel = true;
        }

        #endregion
    }
}
