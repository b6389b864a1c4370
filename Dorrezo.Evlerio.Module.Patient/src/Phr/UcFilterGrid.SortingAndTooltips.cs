/*
 * Adds grid behaviour to UcFilterGrid: expanding entry rows, italic or bold styling driven by each
 * diagnosis's IsAbrechnungsrelevant flag, recording and reapplying the user's sort columns, cell
 * tooltips, column visibility stored as a property, and watching external processes that edit
 * entry files. Sorting shares _SortedColumnKeys and _IsSorting:
 * ultraGridPatientRecord_AfterSortChange records the user's sort columns and SortUltraGrid
 * reapplies them, with _IsSorting keeping the handler from recording that reapplication.
 * Entry-file watching shares _ProcessContainersByProcessID, keyed by process ID.
 * StartEntryFileProcessWatch adds containers, EntryFileProcess_Exited saves a changed file and
 * removes its container, and EndEntryFileProcessWatch disposes whatever is left.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Patient.Contract;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Linq;

namespace Dorrezo.Evlerio.Module.Patient.Phr
{
    public partial class UcFilterGrid : UserControl
    {
        #region private methods

        /// <summary>
        /// Expands a row by running the same handler a click on its "Click" cell button runs,
        /// passing a null sender. The row's IDEntry and IDEntryType cell values are cast to long,
        /// so both cells must hold long values.
        /// </summary>
        void ExpandEntry(UltraGridRow row)
        {

            // An entry already listed in _ExpandedEntries goes through the handler for any entry
            // type, and the row is not auto-sized afterwards.
            if (_ExpandedEntries.ContainsKey((long)row.Cells["IDEntry"].Value))
            {
                UltraGridPatientRecord_ClickCellButton(null, new CellEventArgs(row.Cells["Click"]));
            }
            else
            {

                // Rows whose entry type ID is not in _EntryTypes are left unchanged.
                if (_EntryTypes.ContainsKey((long)row.Cells["IDEntryType"].Value))
                {
                    SystemEntryType type = _EntryTypes[(long)row.Cells["IDEntryType"].Value].SystemEntryType;
                    // Only the system entry types listed here are expanded, and any other type is
                    // skipped.
                    if (type == SystemEntryType.DiagnosisEMP
                        || type == SystemEntryType.EMPPrescriptions
                        || type == SystemEntryType.PermanentEMPPrescription
                        || type == SystemEntryType.PermanentMedicationPlan
                        || type == SystemEntryType.MedicationPlan
                        || type == SystemEntryType.Anamnese
                        || type == SystemEntryType.SchwangerschaftUVO
                        || type == SystemEntryType.Letter
                        || type == SystemEntryType.FreeText
                        || type == SystemEntryType.MedicationPlanHistory
                        || type == SystemEntryType.PrescriptionHistory
                        || type == SystemEntryType.DockumentationPrescriptionSymptom
                        || type == SystemEntryType.DockumentationPrescriptionDiagnosis
                        || type == SystemEntryType.DockumentationPrescriptionDiagnosisHistory
                        || type == SystemEntryType.DockumentationPrescriptionPascription
                        || type == SystemEntryType.DockumentationPrescriptionTherapy
                        || type == SystemEntryType.DockumentationPrescriptionTherapyHistory
                        || type == SystemEntryType.DockumentationUVODiagnosisHistory
                        || type == SystemEntryType.DockumentationUVOPrescriptionHistoryTherapy
                        || type == SystemEntryType.DockumentationUVOTherapyHistory
                        || type == SystemEntryType.BMP
                        || type == SystemEntryType.BMPHistory
                        || type == SystemEntryType.Diagnosis
                        || type == SystemEntryType.GuidelineDiagnosis
                        || type == SystemEntryType.GuidelineDiagnosisArchive
                        || type == SystemEntryType.PrescriptionU11
                        || type == SystemEntryType.PrescriptionRehaBB
                        || type == SystemEntryType.PrescriptionU1
                        || type == SystemEntryType.PrescriptionU41
                        || type == SystemEntryType.PrescriptionRehaBBHistory
                        || type == SystemEntryType.PrescriptionU11History
                        || type == SystemEntryType.PrescriptionU1History
                        || type == SystemEntryType.PrescriptionU41History
                        || type == SystemEntryType.TreatmentPlanSheetS1
                        || type == SystemEntryType.TreatmentPlanSheetZS
                        || type == SystemEntryType.TreatmentPlanSheetSJZ
                        || type == SystemEntryType.Ovulationserkrankungen
                        || type == SystemEntryType.PermanentPregnancy
                        || type == SystemEntryType.Pregnancy
                        || type == SystemEntryType.HormonsubstitionIndication
                        || type == SystemEntryType.PsychotherapyDocumentationPrescriptionKe
                        || type == SystemEntryType.PsychotherapyDocumentationPrescriptionKzt
                        || type == SystemEntryType.PsychotherapyDocumentationPrescriptionKzv
                        || type == SystemEntryType.PsychotherapyDocumentationPrescriptionKle
                        || type == SystemEntryType.PsychotherapyDocumentationPrescriptionGa
                        || type == SystemEntryType.PsychotherapyDocumentationPrescriptionGatk
                        || type == SystemEntryType.PsychotherapyDocumentationPrescriptionGasw
                        || type == SystemEntryType.PsychotherapyDocumentationPrescriptionGv
                        || type == SystemEntryType.PsychotherapyDocumentationPrescriptionBsp
                        || type == SystemEntryType.PsychotherapyDocumentationPrescriptionAp
                        || type == SystemEntryType.PsychotherapyDocumentationPrescriptionMbrp
                        || type == SystemEntryType.ProcedurePresecription
                        || type == SystemEntryType.DMPDocumentationHistory
                        || type == SystemEntryType.DMPDocumentation
                        || type == SystemEntryType.PrescriptionMedication
                        || type == SystemEntryType.PrescriptionMedicationDirect
                        || type == SystemEntryType.DiagnosisHistory
                        || type == SystemEntryType.ScheinDiagnosisHistory
                        || type == SystemEntryType.DiagnosisBrowser)
                    {
                        UltraGridPatientRecord_ClickCellButton(null, new CellEventArgs(row.Cells["Click"]));
                        // Recomputes the row height after the click handler has run, so the row
                        // fits what the handler put into it.
                        row.PerformAutoSize();
                    }

                }
            }

        }

        /// <summary>
        /// Finds the grid row whose IDEntry equals pre.IdEntry and styles it. If no row matches,
        /// nothing happens.
        /// </summary>
        void StyleRowAccordingToAbrechnungsrelevanz(PatientRecordEntry pre)
        {
            long entryID = pre.IdEntry;

            UltraGridRow gridRow = null;

            foreach (var row in ultraGridPatientRecord.Rows)
            {
                // Only rows of the "Table" band are checked, and the first match ends the search.
                if (row.Band == ultraGridPatientRecord.DisplayLayout.Bands["Table"])
                {
                    // An exact type check, so group-by rows do not take this branch.
                    if (row.GetType() == typeof(UltraGridRow))
                    {//keine GroupRow
                        if (row.Cells != null && row.Cells["IDEntry"] != null && row.Cells["IDEntry"].Value != null)
                        {

                            // CompareTo returns 0 only when the two IDs are equal.
                            if (((long)row.Cells["IDEntry"].Value).CompareTo(entryID) == 0)
                            {
                                gridRow = row;
                                break;
                            }

                        }
                    }
                    else if (row.GetType() == typeof(UltraGridGroupByRow))
                    {
                        // Nested group rows are searched recursively, so entries in more than one
                        // grouping level are found as well.
                        gridRow = FindEntryRowInGroup((UltraGridGroupByRow)row, entryID);
                        if (gridRow != null) break;
                    }
                }

            }

            if (gridRow != null)
            {
                StyleRowAccordingToAbrechnungsrelevanz(gridRow, pre);
            }
        }

        /// <summary>
        /// Searches the rows under a group-by row depth-first and returns the first row whose
        /// IDEntry equals entryID, or null when there is none. Rows whose IDEntry cell is missing
        /// or null are skipped.
        /// </summary>
        private static UltraGridRow FindEntryRowInGroup(UltraGridGroupByRow groupRow, long entryID)
        {
            // A group-by row holds its children in its first child band, and these children may be
            // further group-by rows.
            foreach (UltraGridRow child in groupRow.ChildBands[0].Rows)
            {
                if (child is UltraGridGroupByRow)
                {
                    UltraGridRow found = FindEntryRowInGroup((UltraGridGroupByRow)child, entryID);
                    if (found != null)
                        return found;
                }
                else if (child.Cells != null && child.Cells["IDEntry"] != null && child.Cells["IDEntry"].Value != null
                    && ((long)child.Cells["IDEntry"].Value).CompareTo(entryID) == 0)
                {
                    return child;
                }
            }
            return null;
        }

        /// <summary>
        /// Sets italics on DetailTextLong and bold on IdEntryType from the billing flag. The flag
        /// comes from the entry's detail when pre is given, and from the row's StyleHint cell
        /// otherwise.
        /// </summary>
        void StyleRowAccordingToAbrechnungsrelevanz(UltraGridRow row, PatientRecordEntry pre)
        {
            if (row == null)
                return;
            // With no entry and no StyleHint cell there is nothing to decide from, so the row
            // keeps its current styling.
            if (pre == null && !row.Cells.Exists("StyleHint"))
                return;
            bool nichtAbrechnungsrelevant = false;
            if (pre != null)
            {
                // Only ScheinDiagnosis and PermanentScheinDiagnosis entries can be flagged. Other
                // types, and details that are not of the matching class, are styled as relevant.
                switch (pre.EntryType.SystemEntryType)
                {
                    case SystemEntryType.ScheinDiagnosis:
                        Dorrezo.Evlerio.Beo.Diagnoses.ScheinDiagnosis scheinDiagnose;
                        scheinDiagnose = pre.EntryDetail as Dorrezo.Evlerio.Beo.Diagnoses.ScheinDiagnosis;
                        if (scheinDiagnose != null && !scheinDiagnose.IsAbrechnungsrelevant)
                        {
                            nichtAbrechnungsrelevant = true;
                        }
                        break;
                    case SystemEntryType.PermanentScheinDiagnosis:
                        Dorrezo.Evlerio.Beo.Diagnoses.PermanentScheinDiagnosis ps;
                        ps = pre.EntryDetail as Dorrezo.Evlerio.Beo.Diagnoses.PermanentScheinDiagnosis;
                        if (ps != null && !ps.IsAbrechnungsrelevant)
                        {
                            nichtAbrechnungsrelevant = true;
                        }
                        break;
                }
            }
            else
            {
                // A StyleHint of 0 means not relevant, and any other int value means relevant. The
                // cell value must be an int for this cast.
                nichtAbrechnungsrelevant = ((int)row.Cells["StyleHint"].Value) == 0;
            }
            // For example, a ScheinDiagnosis whose IsAbrechnungsrelevant is false gives italic
            // detail text and a non-bold entry type. The same entry with the flag set to true
            // gives upright text and a bold type.
            if (nichtAbrechnungsrelevant)
            {
                // nicht relevant
                row.Cells["DetailTextLong"].Appearance.FontData.Italic = Infragistics.Win.DefaultableBoolean.True;
                row.Cells["IdEntryType"].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
            }
            else
            {
                row.Cells["DetailTextLong"].Appearance.FontData.Italic = Infragistics.Win.DefaultableBoolean.False;
                row.Cells["IdEntryType"].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            }
        }

        /// <summary>
        /// Records the band's sort columns in _SortedColumnKeys, each as key → true when
        /// descending, for SortUltraGrid to reapply later.
        /// </summary>
        private void ultraGridPatientRecord_AfterSortChange(object sender, BandEventArgs e)
        {
            // Sorts applied by SortUltraGrid are ignored, as is a change that leaves no sorted
            // columns, so the stored order is not cleared.
            if (_IsSorting || e.Band.SortedColumns.Count == 0)
                return;
            // Outside initialisation a user sort replaces the stored keys. During initialisation
            // new keys are added to those already stored.
            if (!_IsInit)
            {
                _SortedColumnKeys.Clear();
            }
            foreach (var sortedColumn in e.Band.SortedColumns)
            {
                UltraGridColumn gridColumn = sortedColumn as UltraGridColumn;
                // TimeInserted is never stored. A key already present keeps its first direction,
                // so a repeated column does not throw on Add.
                if (!gridColumn.Key.Equals("TimeInserted", StringComparison.InvariantCultureIgnoreCase) && !_SortedColumnKeys.ContainsKey(gridColumn.Key))
                    _SortedColumnKeys.Add(gridColumn.Key, gridColumn.SortIndicator == SortIndicator.Descending);
            }
        }
        #region tooltips
        /// <summary>
        /// Shows a row tooltip that depends on the hovered cell's column: the insert time over
        /// IdEntryType, and the (N)BSNR over CostCenterName.
        /// </summary>
        private void ultraGridPatientRecord_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            UltraGridRow row = (UltraGridRow)e.Element.GetContext(typeof(UltraGridRow));
            UltraGridCell cell = (UltraGridCell)e.Element.GetContext(typeof(UltraGridCell));
            if (row == null || cell == null || row is UltraGridEmptyRow)
                return;
            // Clears any earlier tooltip, so hovering a different column does not keep the
            // previous text.
            row.ToolTipText = string.Empty;
            if ((cell.Column != null) && (cell.Column.Key.Equals("IdEntryType", StringComparison.InvariantCultureIgnoreCase)))
            {
                // Requires a non-null TimeInserted value, because ToString is called on it
                // directly.
                row.ToolTipText = row.Cells["TimeInserted"].Value.ToString();
            }
            else if ((cell.Column != null) && (cell.Column.Key.Equals("CostCenterName", StringComparison.InvariantCultureIgnoreCase)))
            {
                // An empty BSNR sets no tooltip, leaving the row tooltip empty. A null cell value
                // would fail here.
                string nbsnr = row.Cells["BSNR"].Value.ToString();
                if (!string.IsNullOrEmpty(nbsnr))
                    row.ToolTipText = "(N)BSNR: " + nbsnr;
            }
        }

        /// <summary>
        /// Resets the row tooltip only when the pointer leaves one of the two columns that set it.
        /// </summary>
        private void ultraGridPatientRecord_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
            UltraGridRow row = (UltraGridRow)e.Element.GetContext(typeof(UltraGridRow));
            UltraGridCell cell = (UltraGridCell)e.Element.GetContext(typeof(UltraGridCell));
            if (row == null || cell == null || row is UltraGridEmptyRow)
                return;
            if ((cell.Column != null) && ((cell.Column.Key.Equals("IdEntryType", StringComparison.InvariantCultureIgnoreCase)) || (cell.Column.Key.Equals("CostCenterName", StringComparison.InvariantCultureIgnoreCase))))
            {
                row.ResetToolTipText();
            }
        }
        #endregion
        #region Sorting
        /// <summary>
        /// sorts the grid according to the keys and order (true == Descending)
        /// </summary>
        void SortUltraGrid()
        {
            // Sets _IsSorting so the AfterSortChange handler does not record the changes made
            // here. The loop runs backwards so that RemoveAt does not shift the indices still to
            // be visited.
            _IsSorting = true;
            //remove all non groupbycolumns
            for (int i = ultraGridPatientRecord.DisplayLayout.Bands[0].SortedColumns.Count - 1; i >= 0; i--)
            {
                // Group-by columns stay in place, so the grouping survives and only the plain sort
                // columns are replaced.
                if (!ultraGridPatientRecord.DisplayLayout.Bands[0].SortedColumns[i].IsGroupByColumn)
                {
                    ultraGridPatientRecord.DisplayLayout.Bands[0].SortedColumns.RemoveAt(i);
                }
            }
            // Re-adds each stored key with its stored direction, where true means descending.
            foreach (string key in _SortedColumnKeys.Keys)
            {
                ultraGridPatientRecord.DisplayLayout.Bands[0].SortedColumns.Add(key, _SortedColumnKeys[key]);
            }
            _IsSorting = false;
        }
        #endregion
        #endregion

        #region ContextMenu Methods/Events
        /// <summary>
        /// Save Column visibility in the evlerio properties
        /// </summary>
        private void SpaltenAnzeigenToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Changes made while _IsInit is set are neither applied nor saved.
            if (_IsInit)
                return;
            //Hide/Show colums
            HideColumns();
            // Collects the resource names of the unchecked columns. If all five items are checked,
            // the list is empty and an empty string is stored.
            List<string> columns = new List<string>();
            if (!benutzerToolStripMenuItem.Checked)
                columns.Add(SR.PhrColumnBenutzer);
            if (!behandlerToolStripMenuItem.Checked)
                columns.Add(SR.PhrColumnBehandler);
            if (!scheinToolStripMenuItem.Checked)
                columns.Add(SR.PhrColumnSchein);
            if (!farbmarkerToolStripMenuItem.Checked)
                columns.Add(SR.PhrColumnColorMarker);
            if (!nBSToolStripMenuItem.Checked)
                columns.Add(SR.PhrColumnCostCenter);
            // The container is per current user and per workstation, so each computer keeps its
            // own set of hidden columns.
            IPropertyContainer container = AppRuntime.PropertyService.GetPropertyContainer(((Party)World.Instance.CurrentUser).ID, UncPathHelper.BuildDbsUncPath("/PhrView/ComputerName/" + AppRuntime.GetWorkStationName() + "/"), false);
            // Stored as a semicolon-separated list. For example, with only the user and Schein
            // items unchecked, the value is those two resource strings joined by a semicolon.
            container.SetProperty(SR.UcFilterGrid_HiddenColumns_Key, string.Join(";", columns.ToArray()));
            AppRuntime.PropertyService.SaveProperties(container);
            //resize for better view
            UltraGridPatientRecord_Resize(this, EventArgs.Empty);
        }

        /// <summary>
        /// Maps each context-menu item's check state to one column of the "Table" band: a checked
        /// item shows its column and an unchecked item hides it.
        /// </summary>
        private void HideColumns()
        {
            ultraGridPatientRecord.DisplayLayout.Bands["Table"].Columns["UserUpdated"].Hidden = !benutzerToolStripMenuItem.Checked;
            ultraGridPatientRecord.DisplayLayout.Bands["Table"].Columns["CareProvider"].Hidden = !behandlerToolStripMenuItem.Checked;
            ultraGridPatientRecord.DisplayLayout.Bands["Table"].Columns["Schein"].Hidden = !scheinToolStripMenuItem.Checked;
            ultraGridPatientRecord.DisplayLayout.Bands["Table"].Columns["ColorMarkerShow"].Hidden = !farbmarkerToolStripMenuItem.Checked;
            ultraGridPatientRecord.DisplayLayout.Bands["Table"].Columns["CostCenterName"].Hidden = !nBSToolStripMenuItem.Checked;

        }
        #endregion

        /// <summary>
        /// Registers an external process that edits an entry file, so its exit can trigger a save.
        /// A null container throws ArgumentNullException.
        /// </summary>
        void StartEntryFileProcessWatch(ProcessContainer pc)
        {
            if (pc == null)
            {
                throw new ArgumentNullException("pc");
            }
            // The dictionary is created on first use, and the lock below needs a non-null object.
            if (_ProcessContainersByProcessID == null)
            {
                _ProcessContainersByProcessID = new Dictionary<int, ProcessContainer>(1);
            }
            lock (_ProcessContainersByProcessID)
            {
                // Process raises Exited only when EnableRaisingEvents is true. The event can
                // arrive on another thread, which is why the dictionary is accessed under a lock.
                pc.Process.EnableRaisingEvents = true;
                pc.Process.Exited += new EventHandler(EntryFileProcess_Exited);
                // Keyed by process ID, so registering a second container with the same ID replaces
                // the first in the dictionary without disposing it.
                _ProcessContainersByProcessID[pc.Process.Id] = pc;
            }
        }

        /// <summary>
        /// Disposes every watched container and empties the dictionary. It does nothing if no watch
        /// was ever started.
        /// </summary>
        internal void EndEntryFileProcessWatch()
        {
            if (_ProcessContainersByProcessID == null)
            {
                return;
            }
            lock (_ProcessContainersByProcessID)
            {
                // The values are copied before Clear, so the containers can be disposed after the
                // dictionary no longer refers to them.
                List<ProcessContainer> entryFileProcesses = new List<ProcessContainer>(_ProcessContainersByProcessID.Values);
                // After this Clear, a late Exited event finds no entry for its process and returns
                // without prompting.
                _ProcessContainersByProcessID.Clear();
                for (int i = entryFileProcesses.Count - 1; i >= 0; i--)
                {
                    ProcessContainer pc = entryFileProcesses[i];
                    entryFileProcesses.RemoveAt(i);
                    pc.Dispose();
                }
            }
        }

        private void EntryFileProcess_Exited(object sender, EventArgs e)
        {
            Process proc;
            // Ignores events whose sender is not a Process, and events that arrive before any
            // watch has been started.
            if ((proc = sender as Process) == null || _ProcessContainersByProcessID == null)
                return;

            lock (_ProcessContainersByProcessID)
            {
                try
                {
                    // Processes that are no longer registered, such as those removed by
                    // EndEntryFileProcessWatch, are skipped. The finally block still runs for
                    // them.
                    if (!_ProcessContainersByProcessID.ContainsKey(proc.Id))
                    {
                        return;
                    }
                    ProcessContainer pc = _ProcessContainersByProcessID[proc.Id];
                    if (pc == null)
                        return;

                    FileInfo f = new FileInfo(pc.FileName);
                    // A file the external program never wrote keeps the last-write time it had
                    // when it was handed over, so the user is asked only after an actual save
                    // (Mono gives the earlier of change and write time as creation time).
                    if (f.LastWriteTime > pc.LastWriteTime)
                    {
                        StringBuilder builder = new StringBuilder();
                        // The message names the entry file's own FileName, while the bytes are
                        // read from the watched path in pc.FileName.
                        builder.AppendFormat("Die Datei {0} wurde verändert.", pc.EntryFile.FileName);
                        builder.AppendLine();
                        builder.AppendLine("Sollen die Änderungen gespeichert werden?");

                        // Answering No leaves the stored entry file unchanged. The container is
                        // still removed in the finally block.
                        DialogResult res = MessageDialog.YesNo(null, builder.ToString());

                        if (res == DialogResult.Yes)
                        {
                            try
                            {
                                // A failed read is traced and the entry file is not saved.
                                pc.EntryFile.File = File.ReadAllBytes(pc.FileName);
                            }
                            catch (Exception ex)
                            {
                                Trace.WriteLine(ex.Message);
                                return;
                            }
                            // Copies the linked entry's ID onto the file before saving, when an
                            // entry is attached.
                            if (pc.EntryFile.PatientRecordEntry != null)
                            {
                                pc.EntryFile.IdPatientRecordEntry = pc.EntryFile.PatientRecordEntry.IdEntry;
                            }
                            // Keeps the ID returned by the service on the entry file.
                            pc.EntryFile.IdEntryFile = PhrService.SaveEntryFile(pc.EntryFile, this);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                }
                finally
                {
                    // Runs on every path, including the early returns and a failed read. The
                    // container is taken out of the dictionary, its handler is detached, and it is
                    // disposed. Removing the handler with a new delegate works because delegates
                    // to the same method and target compare equal.
                    ProcessContainer pc;
                    if (_ProcessContainersByProcessID.ContainsKey(proc.Id) && (pc = _ProcessContainersByProcessID[proc.Id]) != null)
                    {
                        _ProcessContainersByProcessID.Remove(proc.Id);
                        pc.Process.Exited -= new EventHandler(EntryFileProcess_Exited);
                        pc.Dispose();
                    }
                }
            }
        }
    }
}
