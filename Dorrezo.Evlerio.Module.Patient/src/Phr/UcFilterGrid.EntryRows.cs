using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Patient.Phr.Dialogs;
using Dorrezo.Evlerio.Win.Tools;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Dorrezo.Evlerio.Module.Patient.Phr
{
    /// <summary>
    /// The states of an entry row's "IsExpanded" cell that the record grid names (the folded and
    /// unfolded groups, 2 and 3, it writes as numbers).
    /// </summary>
    internal enum EntryExpandState
    {
        Collapsed = 0,
        Expanded = 1,
        Expanded95 = 4,
        ExpandedAll = 5
    }

    /// <summary>
    /// The record's data set (the "Table" of entries and its relations, as FilterAllEntries returns
    /// it); the grid's group checkboxes read the row states of its "IsExpanded" column.
    /// </summary>
    internal static class PhrDataSet
    {
        internal enum eEXPANDED
        {
            /// <summary>The first row of a folded group; it stands for the hidden rows after it.</summary>
            DUMMY = 2,
            /// <summary>The first row of a group unfolded again, showing its own detail text.</summary>
            SHOW_DETAIL_INIT = 3
        }
    }

    /// <summary>Sorts the record grid's cells by the dates they hold; cells without a date come first.</summary>
    internal class DateComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            return Nullable.Compare(ToDate(x), ToDate(y));
        }

        private static DateTime? ToDate(object value)
        {
            UltraGridCell cell = value as UltraGridCell;
            if (cell != null) value = cell.Value;
            if (value is DateTime) return (DateTime)value;
            DateTime date;
            return value != null && DateTime.TryParse(Convert.ToString(value, CultureInfo.CurrentCulture), out date) ? date : (DateTime?)null;
        }
    }

    /// <summary>
    /// The text editor of the detail column: the cell enters edit mode so its text can be selected
    /// and copied; the value itself is changed only where changes are allowed.
    /// </summary>
    internal class AllowEditEditorWithText : EditorWithText
    {
        internal AllowEditEditorWithText(bool allowChanges)
        {
            AllowChanges = allowChanges;
        }

        internal bool AllowChanges { get; private set; }
    }

    public partial class UcFilterGrid
    {
        #region Grid events

        /// <summary>
        /// A new colour marker ("Col") or entry type chosen in a row is stored with its entry. Values
        /// the grid sets itself while it loads (_IsInit) are not stored.
        /// </summary>
        private void UltraGridPatientRecord_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (_IsInit || e.Cell.Band != ultraGridPatientRecord.DisplayLayout.Bands["Table"])
                return;

            string key = e.Cell.Column.Key;
            bool color = key.Equals("Col", StringComparison.OrdinalIgnoreCase);
            bool type = key.Equals("IdEntryType", StringComparison.OrdinalIgnoreCase);
            if (!color && !type)
                return;

            try
            {
                PatientRecordEntry entry = PhrService.GetPatientRecordEntryById(Convert.ToInt64(e.Cell.Row.Cells["IdEntry"].Value, CultureInfo.InvariantCulture), this);
                if (entry == null)
                    return;
                if (color)
                    entry.ColorMarker = Color.FromArgb(Convert.ToInt32(e.Cell.Value, CultureInfo.InvariantCulture));
                else if (_EntryTypes != null && _EntryTypes.ContainsKey(Convert.ToInt64(e.Cell.Value, CultureInfo.InvariantCulture)))
                    entry.EntryType = _EntryTypes[Convert.ToInt64(e.Cell.Value, CultureInfo.InvariantCulture)];
                SaveEntry(entry);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Shows an entry row's state: the colour marker, the attachment and shared-record export
        /// marks, the expand button and whether the entry counts for accounting.
        /// </summary>
        private void UltraGridPatientRecord_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            UltraGridRow row = e.Row;
            if (row is UltraGridGroupByRow || !row.Cells.Exists("IdEntry"))
                return;

            if (row.Cells.Exists("Col") && row.Cells.Exists("ColorMarkerShow") && row.Cells["Col"].Value is int)
                row.Cells["ColorMarkerShow"].Appearance.BackColor = Color.FromArgb((int)row.Cells["Col"].Value);

            if (row.Cells.Exists("HasAttachments") && row.Cells.Exists("AttachmentMarker"))
                row.Cells["AttachmentMarker"].Appearance.Image = Convert.ToInt32(row.Cells["HasAttachments"].Value, CultureInfo.InvariantCulture) > 0 ? imageList1.Images["documents"] : null;

            if (row.Cells.Exists("ExportStatusToPrgMarker") && row.Cells.Exists("IsPrgImport"))
            {
                Image mark = null;
                if (Convert.ToBoolean(row.Cells["IsPrgImport"].Value, CultureInfo.InvariantCulture))
                    mark = imageList1.Images["Prg_Imported"];
                else if (row.Cells.Exists("ExportStatusToPrg") && row.Cells["ExportStatusToPrg"].Value != null && row.Cells["ExportStatusToPrg"].Value != DBNull.Value
                    && Convert.ToInt32(row.Cells["ExportStatusToPrg"].Value, CultureInfo.InvariantCulture) != 0)
                    mark = imageList1.Images["Prg_Exported"];
                row.Cells["ExportStatusToPrgMarker"].Appearance.Image = mark;
            }

            CheckEntryLength(row);
            StyleRowAccordingToAbrechnungsrelevanz(row, null);
        }

        /// <summary>
        /// A selection the user makes tells the listeners (the record's ribbon) the number of ticked
        /// entries again; a selection the grid restores itself (_IsInit) does not.
        /// </summary>
        private void UltraGridPatientRecord_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            if (_IsInit)
                return;
            bool isEditable;
            int count = HasSelectedEntries(out isEditable);
            OnSelectionCountChanged(new SelectionCountChangedEventArgs(count, isEditable));
        }

        #endregion

        #region Entry rows

        /// <summary>The entry rows of the grid, those inside group-by rows included.</summary>
        private IEnumerable<UltraGridRow> EntryRows(RowsCollection rows)
        {
            UltraGridBand entryBand = ultraGridPatientRecord.DisplayLayout.Bands["Table"];
            foreach (UltraGridRow row in rows)
            {
                if (row is UltraGridGroupByRow)
                {
                    foreach (UltraGridRow child in EntryRows(((UltraGridGroupByRow)row).Rows))
                        yield return child;
                }
                else if (row.IsDataRow && row.Band == entryBand)
                {
                    yield return row;
                }
            }
        }

        private static bool IsTicked(UltraGridRow row)
        {
            object value = row.Cells["IsSelected"].Value;
            return value != null && value != DBNull.Value && Convert.ToBoolean(value, CultureInfo.InvariantCulture);
        }

        /// <summary>Checks every entry row's length (after the widths changed).</summary>
        private void CheckEntryLength()
        {
            foreach (UltraGridRow row in EntryRows(ultraGridPatientRecord.Rows))
                CheckEntryLength(row);
        }

        /// <summary>
        /// A collapsed entry shows its short text; it is marked shortened, and its expand button
        /// gets the open arrow, when its full text is longer or diagnoses or files hang on it. An
        /// expanded entry keeps the close arrow; folded groups keep theirs.
        /// </summary>
        private void CheckEntryLength(UltraGridRow row)
        {
            if (row == null || !row.Cells.Exists("IsExpanded") || !row.Cells.Exists("Display"))
                return;

            object value = row.Cells["IsExpanded"].Value;
            int state = value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value, CultureInfo.InvariantCulture);
            if (state == 2 || state == 3)
                return;

            int size = 16 * _ZoomFactor / 100;
            UltraGridCell click = row.Cells["Click"];
            if (state != (int)EntryExpandState.Collapsed)
            {
                click.ButtonAppearance.Image = PhrHelper.ResizeBitmap((Bitmap)imageList1.Images["navigate_open"], size, size);
                return;
            }

            string full = Convert.ToString(row.Cells["Display"].Value, CultureInfo.CurrentCulture).Trim();
            string shortText = Convert.ToString(row.Cells["ShortText"].Value, CultureInfo.CurrentCulture).Trim();
            bool shortened = !full.Equals(shortText);
            bool attached = row.ChildBands["Relation1"].Rows.Count > 0 || row.ChildBands["Relation2"].Rows.Count > 0;

            row.Cells["IsShortened"].Value = shortened ? 1 : 0;
            click.ButtonAppearance.Image = shortened || attached ? PhrHelper.ResizeBitmap((Bitmap)imageList1.Images["navigate_close"], size, size) : null;
            click.ButtonAppearance.BorderAlpha = Alpha.Transparent;
        }

        /// <summary>
        /// Selects the row of the entry (searching group-by rows too), makes it the active row and
        /// scrolls it into view; its group's header is counted again (as SelectEntryText does), so
        /// a saved new entry is counted in its group. Returns whether the entry is shown.
        /// </summary>
        private bool SelectCurrentRow(RowsCollection rows, long entryId)
        {
            foreach (UltraGridRow row in EntryRows(rows))
            {
                if (Convert.ToInt64(row.Cells["IdEntry"].Value, CultureInfo.InvariantCulture) != entryId)
                    continue;

                if (row.ParentRow != null)
                    SetGroupHeader(row.ParentRow);
                row.ExpandAncestors();
                ultraGridPatientRecord.Selected.Rows.Clear();
                ultraGridPatientRecord.ActiveRow = row;
                row.Selected = true;
                ultraGridPatientRecord.ActiveRowScrollRegion.ScrollRowIntoView(row);
                return true;
            }
            return false;
        }

        /// <summary>The ids of the ticked entries (selectedOnly) or of all entries the grid shows.</summary>
        internal long[] GetEntriesIDs(bool selectedOnly)
        {
            List<long> ids = new List<long>();
            foreach (UltraGridRow row in EntryRows(ultraGridPatientRecord.Rows))
            {
                if (selectedOnly ? IsTicked(row) : !row.HiddenResolved)
                    ids.Add(Convert.ToInt64(row.Cells["IdEntry"].Value, CultureInfo.InvariantCulture));
            }
            return ids.ToArray();
        }

        /// <summary>The ids of the ticked (or all shown) entries with their entry types.</summary>
        internal Dictionary<long, EntryType> GetEntryIdsWithType(bool selectedOnly)
        {
            if (_EntryTypes == null)
                _EntryTypes = PhrService.GetAllEntryTypes();

            Dictionary<long, EntryType> result = new Dictionary<long, EntryType>();
            foreach (UltraGridRow row in EntryRows(ultraGridPatientRecord.Rows))
            {
                if (selectedOnly ? !IsTicked(row) : row.HiddenResolved)
                    continue;
                long typeId = Convert.ToInt64(row.Cells["IdEntryType"].Value, CultureInfo.InvariantCulture);
                EntryType type;
                _EntryTypes.TryGetValue(typeId, out type);
                result[Convert.ToInt64(row.Cells["IdEntry"].Value, CultureInfo.InvariantCulture)] = type;
            }
            return result;
        }

        /// <summary>
        /// Loads the ticked entries. An entry that can no longer be loaded (a form deleted
        /// meanwhile) is left out and reported through missingEntry.
        /// </summary>
        private ICollection<PatientRecordEntry> GetSelectedEntries(out bool missingEntry)
        {
            missingEntry = false;
            List<PatientRecordEntry> entries = new List<PatientRecordEntry>();
            foreach (long id in GetEntriesIDs(true))
            {
                PatientRecordEntry entry = null;
                try
                {
                    entry = PhrService.GetPatientRecordEntryById(id, this);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                }

                if (entry != null)
                    entries.Add(entry);
                else
                    missingEntry = true;
            }
            return entries;
        }

        /// <summary>The record's patient holding the ticked entries.</summary>
        internal Dorrezo.Evlerio.Beo.PatientManagement.Patient GetPatientsSelectedEntries()
        {
            bool missingEntry;
            Dorrezo.Evlerio.Beo.PatientManagement.Patient patient = PatientRecord.Patient;
            patient.PatientRecordEntries = new List<PatientRecordEntry>(GetSelectedEntries(out missingEntry));
            return patient;
        }

        /// <summary>The record's patient holding all entries the grid shows.</summary>
        internal List<Dorrezo.Evlerio.Beo.PatientManagement.Patient> GetAllEntries()
        {
            Dorrezo.Evlerio.Beo.PatientManagement.Patient patient = PatientRecord.Patient;
            long[] ids = GetEntriesIDs(false);
            patient.PatientRecordEntries = new List<PatientRecordEntry>(ids.Length > 0 ? PhrService.GetPatientRecordEntriesByIDs(ids) : new PatientRecordEntry[0]);
            return new List<Dorrezo.Evlerio.Beo.PatientManagement.Patient> { patient };
        }

        #endregion

        #region Edit and delete

        /// <summary>Opens the entry: through its row (the editor of its type) when the grid shows it, else in the entry editor.</summary>
        internal void EditEntry(PatientRecordEntry entry)
        {
            foreach (UltraGridRow row in EntryRows(ultraGridPatientRecord.Rows))
            {
                if (Convert.ToInt64(row.Cells["IdEntry"].Value, CultureInfo.InvariantCulture) == entry.IdEntry)
                {
                    EditEntry(row);
                    return;
                }
            }
            EditEntry(entry, false);
        }

        /// <summary>
        /// Edits the entry in the entry editor; on OK it is saved (isNew: it was not stored yet,
        /// so it enters the grid) and its row is shown again.
        /// </summary>
        internal void EditEntry(PatientRecordEntry entry, bool isNew)
        {
            // A stored entry is read without its files; the editor's Anhänge list shows them.
            if (!isNew)
                entry.EntryFiles = PhrService.GetEntryFilesByEntry(entry.IdEntry, this).Dictionary;
            using (LannetorEntryEditor editor = new LannetorEntryEditor(entry, PatientRecord.Patient))
            {
                // The editor changes the entry itself; its Entry is released when it closes.
                if (editor.ShowDialog(this) != DialogResult.OK)
                    return;
            }

            SaveEntry(entry);
            UpdateGrid(entry);
            if (isNew)
                SelectEntry(entry);
        }

        /// <summary>
        /// Opens an entry file (a double click on its row) in the program the system has for it: it
        /// is written to the temp folder and the program watched, so a change is saved back.
        /// </summary>
        private void OpenEntryFile(EntryFile entryFile)
        {
            // The folder PatientRecordService's static constructor clears.
            string path = Path.GetTempPath() + "TempP4MFiles\\";
            Directory.CreateDirectory(path);
            string fileName = new Dorrezo.Common.Util.PathCreator().CreateLengthLimitedPath(path,
                Path.GetFileName(String.IsNullOrEmpty(entryFile.FileName) ? entryFile.FileUrl : entryFile.FileName));
            File.WriteAllBytes(fileName, entryFile.File);
            Process process;
            try
            {
                process = Process.Start(fileName);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                MessageDialog.ShowError(this, String.Format(SR.Message_ProgramNotFound, Path.GetExtension(fileName)));
                return;
            }
            // No process when the file went to a program already running.
            if (process != null)
                StartEntryFileProcessWatch(new ProcessContainer(process, fileName, entryFile));
        }

        /// <summary>
        /// Deletes the entry from the record; with updateGrid its row is removed at once (several
        /// entries are removed by one reload instead). Returns whether it was deleted.
        /// </summary>
        internal bool DeleteEntry(PatientRecordEntry entry, bool updateGrid)
        {
            try
            {
                using (Dorrezo.Evlerio.Services.Legacy.Contract.Phr.IPhrService service = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Phr.IPhrService>())
                {
                    service.DeleteEntry(entry.IdEntry);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                MessageDialog.ShowError(this, SR.UcFilterGrid_DeleteEntryFailed);
                return false;
            }

            if (updateGrid)
                UpdateGridAfterDelete(entry);
            return true;
        }

        #endregion

        #region Export

        /// <summary>
        /// Exports the ticked entries (date, type, user and text of each) as a PDF file the user
        /// chooses, or into a new e-mail of the mail program.
        /// </summary>
        internal void ExportSelection(PhrExportDestinationType dest)
        {
            bool missingEntry;
            ICollection<PatientRecordEntry> entries = GetSelectedEntries(out missingEntry);
            if (entries.Count == 0)
            {
                MessageDialog.ShowInformation(this, SR.UcFilterGrid_NoSelectedEntriesToExport);
                return;
            }

            if (dest == PhrExportDestinationType.PDF)
            {
                saveFileDialog1.FileName = string.Format(CultureInfo.InvariantCulture, "{0}_{1:yyyyMMdd}.pdf", PatientRecord.Patient.PatientID, DateTime.Today);
                if (saveFileDialog1.ShowDialog(this) != DialogResult.OK)
                    return;
                if (string.IsNullOrEmpty(saveFileDialog1.FileName))
                {
                    MessageDialog.ShowError(this, SR.Message_ExportFileName_Error);
                    return;
                }

                try
                {
                    StringBuilder html = new StringBuilder("<html><body>");
                    foreach (PatientRecordEntry entry in entries)
                    {
                        html.AppendFormat("<p><b>{0}</b> {1}<br/>{2} {3}<br/>{4} {5}<br/>{6}</p>",
                            WebUtility.HtmlEncode(SR.Label_EMail_Date), WebUtility.HtmlEncode(entry.TimeInserted.ToString("g", CultureInfo.CurrentCulture)),
                            WebUtility.HtmlEncode(SR.Label_EMail_Type), WebUtility.HtmlEncode(entry.EntryType != null ? entry.EntryType.TypeLong : string.Empty),
                            WebUtility.HtmlEncode(SR.Label_EMail_User), WebUtility.HtmlEncode(entry.User != null ? entry.User.Name : string.Empty),
                            WebUtility.HtmlEncode(EntryText(entry)).Replace(Environment.NewLine, "<br/>"));
                    }
                    html.Append("</body></html>");
                    File.WriteAllBytes(saveFileDialog1.FileName, XHTMLToPDFConverter.ConvertHTMLToPDFSinglePage(html.ToString(), PdfPageSizeShortened.A4));
                    MessageDialog.ShowInformation(this, SR.Message_PDF_Export_Finished);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                    MessageDialog.ShowError(this, SR.Message_PDF_Export_Error);
                }
            }
            else
            {
                StringBuilder body = new StringBuilder();
                foreach (PatientRecordEntry entry in entries)
                {
                    body.Append(SR.Label_EMail_Date).Append(SR.Email_Blank).Append(entry.TimeInserted.ToString("g", CultureInfo.CurrentCulture)).Append(SR.Email_Comma_Blank)
                        .Append(SR.Label_EMail_Type).Append(SR.Email_Blank).Append(entry.EntryType != null ? entry.EntryType.TypeLong : string.Empty).Append(SR.Email_Comma_Blank)
                        .Append(SR.Label_EMail_User).Append(SR.Email_Blank).Append(entry.User != null ? entry.User.Name : string.Empty).Append(SR.Email_New_Line)
                        .Append(SR.Label_EMail_Description).Append(SR.Email_Blank).Append(EntryText(entry)).Append(SR.Email_New_Line).Append(SR.Email_New_Line);
                }

                try
                {
                    Process.Start("mailto:?body=" + Uri.EscapeDataString(body.ToString()));
                    MessageDialog.ShowInformation(this, SR.Message_Email_Export_Finished);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                    MessageDialog.ShowError(this, SR.Message_Email_Export_Error);
                }
            }
        }

        private static string EntryText(PatientRecordEntry entry)
        {
            string text = entry.EntryDetail != null ? entry.EntryDetail.ToPatientRecordString() : null;
            return text ?? entry.DetailText ?? string.Empty;
        }

        #endregion
    }
}
