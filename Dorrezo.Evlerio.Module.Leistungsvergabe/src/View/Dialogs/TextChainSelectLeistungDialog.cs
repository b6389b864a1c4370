/*
 * Shows a list of parsed fee entries (ParsedGnr) in a checkbox grid and turns the checked ones
 * back into one comma-separated text chain. The constructor copies each entry into a DataTable
 * row, keeps the entry object itself in a hidden "container" column, and binds the table to the
 * grid. getMarkedEntries reads back the entries whose "selected" cell is true, and TextChain
 * rebuilds its string from them on each read. Mouse clicks, Space and Ctrl+A change the check
 * cells and then re-evaluate whether OK is enabled. The click and Space paths call through
 * _CheckHandler, which is assigned only in GridInitializeLayout, so that layout event must have
 * run first.
 */
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Common;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Dialogs
{
    [ToolboxItem(false)]
    public partial class TextChainSelectLeistungDialog : DialogBase
    {
        #region Member

        /// <summary>
        /// Delegate attached to the "selected" column's CheckEditor. Keeping it lets a repeated
        /// InitializeLayout detach the old subscription before attaching a new one, and lets the
        /// click and Space handlers invoke it directly.
        /// </summary>
        private CheckEditor.AfterCheckStateChangedHandler _CheckHandler;
        /// <summary>
        /// These separators set the text format of both TextChain and the "zusatzangaben" grid
        /// column, so changing one changes both.
        /// </summary>
        private const char _ZusatzSeparator = ' ';
        private const char _ZusatzTextSeparator = ':';
        private const char _GoaeBegruendungSeparator = '#';
        private const char _QuantitySeparator = '*';

        #endregion

        #region Properties

        /// <summary>
        /// Gets the string with gnr and the optional text
        /// </summary>
        public string TextChain
        {
            // Built from the current check states on every read. Returns an empty string when
            // nothing is checked.
            get
            {
                var result = string.Empty;

                var list = getMarkedEntries();
                if (null != list && list.Count > 0)
                {
                    foreach (var item in list)
                    {
                        var zusatTxt = string.Empty;


                        if (item.ZusatzItems != null)
                        {
                            foreach (var zusatz in item.ZusatzItems)
                            {
                                // Each additional item becomes "<token>:[<text>]", and items are
                                // joined by single spaces.
                                zusatTxt += (zusatTxt.Length > 0 ? _ZusatzSeparator.ToString() : string.Empty)
                                    + LeistungsZusatzManager.GetTokenForGnrZusatzangabe(zusatz.Zusatzangabe, Beo.Leistungsvergabe.Keytabs.GebuehrenOrdnung.GOAE)
                                    + _ZusatzTextSeparator + "[" + zusatz.Zusatztext + "]";
                            }
                        }

                        // Entries are joined by ", ". Each entry is the Gnr, then " factor" if the
                        // factor is above zero, with a decimal comma turned into a dot. Then comes
                        // " *quantity" if the quantity is above zero, then two spaces and the
                        // additions, then " #reason". Example: Gnr 1, factor 2,3, quantity 2,
                        // nothing else gives "1 2.3 *2".
                        result += (result.Length > 0 ? ", " : string.Empty)
                                  + item.Gnr + (item.Steigerungsfaktor == null || item.Steigerungsfaktor.Value <= 0 ? string.Empty : _ZusatzSeparator + item.Steigerungsfaktor.Value.ToString().Replace(",", "."))
                                  + (item.Quantity > 0 ? _ZusatzSeparator.ToString() + _QuantitySeparator + item.Quantity : string.Empty)
                                  + (zusatTxt.Length > 0 ? _ZusatzSeparator.ToString() + _ZusatzSeparator + zusatTxt : string.Empty)
                                  + (!string.IsNullOrEmpty(item.Begruendung) ? " " + _GoaeBegruendungSeparator + item.Begruendung : string.Empty);
                    }
                }
                return result;
            }
        }

        #endregion

        #region c'tor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public TextChainSelectLeistungDialog(IList<ParsedGnr> list)
        {
            InitializeComponent();

            Guard.ArgumentNotNull(list, "Liste der Leistungen muss gesetzt sein");

            // Column names act as string keys in SizeGrid, GridInitializeLayout, getMarkedEntries
            // and the key handlers, so a rename must be made everywhere. "container" holds the
            // original ParsedGnr object so the same objects come back out.
            var m_DataTable = new DataTable("devices");
            m_DataTable.Columns.Add("container", typeof(ParsedGnr));
            m_DataTable.Columns.Add("ziffer", typeof(string));
            m_DataTable.Columns.Add("beschreibung", typeof(string));
            m_DataTable.Columns.Add("menge", typeof(string));
            m_DataTable.Columns.Add("steigerungsfaktor", typeof(string));
            m_DataTable.Columns.Add("wert", typeof(double));
            m_DataTable.Columns.Add("zusatzangaben", typeof(string));
            m_DataTable.Columns.Add("begruendung", typeof(string));
            m_DataTable.Columns.Add("selected", typeof(bool));

            foreach (var item in list)
            {

                var zusaetze = string.Empty;
                // Uses the same "<token>:[<text>]" format as TextChain, for display in the
                // "zusatzangaben" column.
                foreach (var zusatz in item.ZusatzItems)
                {
                    zusaetze += (zusaetze.Length > 0 ? _ZusatzSeparator.ToString() : string.Empty)
                        + LeistungsZusatzManager.GetTokenForGnrZusatzangabe(zusatz.Zusatzangabe, Beo.Leistungsvergabe.Keytabs.GebuehrenOrdnung.GOAE)
                        + _ZusatzTextSeparator + "[" + zusatz.Zusatztext + "]";
                }

                var row = m_DataTable.NewRow();
                row["container"] = item;
                row["ziffer"] = item.Gnr;
                row["beschreibung"] = item.GnrText;
                row["menge"] = item.Quantity.ToString();
                // Shown as "1" when no factor is set. Unlike TextChain, the value is not converted
                // to a decimal dot here.
                row["steigerungsfaktor"] = (item.Steigerungsfaktor != null && item.Steigerungsfaktor.HasValue
                    ? item.Steigerungsfaktor.ToString()
                    : "1");
                // Without a value the "wert" cell stays DBNull and shows empty.
                if (item.Value.HasValue)
                {
                    row["wert"] = item.Value.Value;
                }
                row["zusatzangaben"] = zusaetze;
                row["begruendung"] = item.Begruendung;
                // Every row starts unchecked, which is why OK starts disabled below.
                row["selected"] = false;
                m_DataTable.Rows.Add(row);
            }

            this.ugData.DataSource = m_DataTable;
            // Focus is set again on each Activated event.
            this.ugData.Focus();

            SizeGrid(ugData.DisplayLayout);
            this.OkBtn.Enabled = false;
        }

        #endregion

        #region helper methods

        /// <summary>
        /// Gets the selected items
        /// </summary>
        /// <returns></returns>
        internal List<ParsedGnr> getMarkedEntries()
        {
            // Reads the check state through the cell's display text. Returns an empty list, never
            // null, when nothing is checked.
            var result = new List<ParsedGnr>();
            foreach (UltraGridRow item in ugData.Rows)
            {
                if (Convert.ToBoolean(item.Cells["selected"].Text))
                {
                    result.Add((ParsedGnr)item.Cells["container"].Value);
                }
            }
            return result;
        }

        /// <summary>
        /// Each key must match a DataTable column name. Every number is passed unchanged to
        /// GridHelper.StyleUltraGridLayout, which applies it.
        /// </summary>
        private void SizeGrid(UltraGridLayout layout)
        {
            var columnWidth = new SortedList<string, int>();
            columnWidth.Add("ziffer", 7);
            columnWidth.Add("beschreibung", 29);
            columnWidth.Add("menge", 7);
            columnWidth.Add("steigerungsfaktor", 10);
            columnWidth.Add("wert", 7);
            columnWidth.Add("zusatzangaben", 20);
            columnWidth.Add("begruendung", 18);
            columnWidth.Add("selected", 2);

            GridHelper.StyleUltraGridLayout(layout, columnWidth);
        }

        /// <summary>
        /// Enables OK exactly when at least one row is checked. Sender and args are not used, so
        /// other handlers call it with nulls.
        /// </summary>
        private void Check_AfterCheckStateChanged(object sender, EventArgs e)
        {
            var anyChecked = getMarkedEntries();
            this.OkBtn.Enabled = null != anyChecked && anyChecked.Count > 0;
        }

        #endregion

        #region control events

        private void TextChainSelectLeistungDialog_Activated(object sender, EventArgs e)
        {
            ugData.Focus();
        }

        /// <summary>
        /// Any exception is only written to the trace. A wrong column name therefore leaves the
        /// layout partly applied, with no message to the user.
        /// </summary>
        private void GridInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                e.Layout.Override.AllowRowSummaries = AllowRowSummaries.False;
                e.Layout.Override.ExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
                e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
                e.Layout.Override.MergedCellStyle = MergedCellStyle.Always;
                e.Layout.Override.MergedCellContentArea = MergedCellContentArea.VisibleRect;
                e.Layout.Override.RowAlternateAppearance.BackColor = Color.FromArgb(222, 231, 245);
                e.Layout.Override.SelectTypeCell = SelectType.Single;
                e.Layout.Override.SelectTypeRow = SelectType.Single;

                //Configure collections
                e.Layout.Bands[0].Override.RowSelectors = DefaultableBoolean.False;
                e.Layout.Bands[0].Columns["container"].Hidden = true;
                e.Layout.Bands[0].SortedColumns.Clear();
                e.Layout.Bands[0].ColHeaderLines = 2;

                e.Layout.Bands[0].Columns["ziffer"].Header.Caption = "Ziffer";
                e.Layout.Bands[0].Columns["beschreibung"].Header.Caption = "Leistungstext";
                e.Layout.Bands[0].Columns["menge"].Header.Caption = "Anzahl";
                e.Layout.Bands[0].Columns["menge"].CellAppearance.TextHAlign = HAlign.Right;
                e.Layout.Bands[0].Columns["steigerungsfaktor"].Header.Caption = "Steigerungs-" + Environment.NewLine + "faktor";
                e.Layout.Bands[0].Columns["steigerungsfaktor"].CellAppearance.TextHAlign = HAlign.Right;
                e.Layout.Bands[0].Columns["wert"].Header.Caption = "Wert" + Environment.NewLine + "(Euro)";
                e.Layout.Bands[0].Columns["wert"].CellAppearance.TextHAlign = HAlign.Right;
                e.Layout.Bands[0].Columns["zusatzangaben"].Header.Caption = "Zusatzangaben";
                e.Layout.Bands[0].Columns["begruendung"].Header.Caption = "Begründung";
                e.Layout.Bands[0].Columns["selected"].Header.Caption = string.Empty;


                // Makes every cell non-editable. Only "selected" is re-enabled below, as
                // ActivateOnly, so its value changes only through the code in the click and key
                // handlers.
                foreach (var column in e.Layout.Bands[0].Columns)
                {
                    column.PerformAutoResize(PerformAutoSizeType.VisibleRows, true);
                    column.CellActivation = Activation.Disabled;
                }

                //selected-Spalte
                e.Layout.Bands[0].Columns["selected"].CellClickAction = CellClickAction.RowSelect;
                e.Layout.Bands[0].Columns["selected"].CellActivation = Activation.ActivateOnly;
                // The "selected" column is bool-typed, so its editor is expected to be a
                // CheckEditor.
                var selectionCheckBoxEditor = e.Layout.Bands[0].Columns["selected"].Editor as CheckEditor;

                // On the first run the field is still null. Removing before adding keeps a single
                // subscription if the layout is initialized again.
                selectionCheckBoxEditor.AfterCheckStateChanged -= this._CheckHandler;
                this._CheckHandler = new CheckEditor.AfterCheckStateChangedHandler(this.Check_AfterCheckStateChanged);
                selectionCheckBoxEditor.AfterCheckStateChanged += this._CheckHandler;
                selectionCheckBoxEditor.CheckAlign = ContentAlignment.MiddleCenter;

                e.Layout.AutoFitStyle = AutoFitStyle.None;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }


        /// <summary>
        /// Handles the ClickCell event of the uGridData control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Infragistics.Win.UltraWinGrid.ClickCellEventArgs"/> instance containing the event data.</param>
        private void ugData_ClickCell(object sender, ClickCellEventArgs e)
        {
            // Only the bool "selected" column reacts. The value is flipped in code because the
            // cell is activate-only, then the OK state is refreshed.
            if (e.Cell.Column.DataType.Equals(typeof(bool)))
            {
                e.Cell.Value = !((bool)e.Cell.Value);
                this._CheckHandler.Invoke(null, null);
            }
        }

        private void ugData_KeyUp(object sender, KeyEventArgs e)
        {
            // Ctrl+A checks every row. It never unchecks any.
            if (e.Control && e.KeyCode == Keys.A)
            {
                foreach (UltraGridRow item in this.ugData.Rows)
                {
                    item.Cells["selected"].Value = true;
                }
                Check_AfterCheckStateChanged(null, null);
            }
            else if (e.KeyCode == Keys.Space && ugData.ActiveRow != null)
            {
                // Space toggles the check of the active row.
                ugData.ActiveRow.Cells["selected"].Value = !((bool)ugData.ActiveRow.Cells["selected"].Value);
                this._CheckHandler.Invoke(null, null);
            }
        }

        private void ugData_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click selects and activates the row under the pointer, so a following Space
            // acts on that row.
            if (e.Button == MouseButtons.Right)
            {
                var clickedRow = GridHelper.GetRowAtPoint(ugData, e.Location);
                if (null != clickedRow)
                {
                    clickedRow.Selected = true;
                    ugData.ActiveRow = clickedRow;
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the btnOK control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OkBtn_Click(object sender, EventArgs e)
        {
            // If nothing is checked, shows an error and returns. With at least one check, this
            // handler does nothing further.
            var anyChecked = getMarkedEntries();
            if (null != anyChecked && anyChecked.Count == 0)
            {
                MessageDialog.ShowError("Sie haben noch keine Leistung ausgewählt. Bitte wählen Sie eine oder mehrere Leistungen aus der Liste aus.");
                return;
            }
        }
        #endregion
    }
}
