/*
 * Handles user interaction and display scaling for a patient record grid. Keyboard, cell-button,
 * checkbox and colour-marker events read and write row cells such as IsSelected, IsExpanded and
 * Col. A file-watcher callback imports an ergometry result from an XDT file as a new record entry.
 * DoZooming rescales the font, icons and row heights from _ZoomFactor, and re-fires InitializeRow
 * while _IsInit is set. Expand and collapse clicks keep _ExpandedEntries in step with the grid.
 * The service properties fetch their service once and reuse the cached instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.DataExchange;
using Dorrezo.Evlerio.FormRecognition;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses;
using Dorrezo.Evlerio.Win;
using Dorrezo.Common;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Dorrezo.Evlerio.Module.Patient.Phr.Dialogs;

namespace Dorrezo.Evlerio.Module.Patient.Phr
{
    public partial class UcFilterGrid : UserControl
    {
        #region fields

        /// <summary>
        /// Ctrl+A and Return are tested independently. Space and Delete form one if/else chain, so
        /// Delete runs only when the Space condition is false. Return and Space act only when
        /// exactly one row of the "Table" band is selected.
        /// </summary>
        private void UltraGridPatientRecord_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.A && e.Control)
            {
                SetHeadCheckboxSelected(true);
            }

            if (e.KeyCode == Keys.Return && ultraGridPatientRecord.Selected.Rows.Count == 1 && ultraGridPatientRecord.Selected.Rows[0].Band == ultraGridPatientRecord.DisplayLayout.Bands["Table"])
            {
                EditEntry(ultraGridPatientRecord.Selected.Rows[0]);
            }

            if (e.KeyCode == Keys.Space && ultraGridPatientRecord.Selected.Rows.Count == 1 && 
                ultraGridPatientRecord.Selected.Rows[0].Band == ultraGridPatientRecord.DisplayLayout.Bands["Table"] &&
                ultraGridPatientRecord.Selected.Rows[0].Cells != null)
            {
                // Toggles by integer value: 1 becomes 0, and any other value becomes 1.
                if ((int)ultraGridPatientRecord.Selected.Rows[0].Cells["IsSelected"].Value == 1)
                {
                    ultraGridPatientRecord.Selected.Rows[0].Cells["IsSelected"].Value = 0;
                }
                else
                {
                    ultraGridPatientRecord.Selected.Rows[0].Cells["IsSelected"].Value = 1;
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                DeleteSelectedEntries();
            }
        }

        private void Fw_Changed(object sender, FileWatcherEventArgs args)
        {
            // Only a changed file is processed. Every other change type leaves the watcher running
            // and the file in place.
            if (args.ChangeType == FileWatcher.FileWatcherChangeType.filechanged)
            {
                ObservableImport oIp;
                CardioDemoObserver cdo;
                oIp = ObservableImport.XdtImport(args.Path, InputType.Xdt_3_0);
                cdo = new CardioDemoObserver();
                // The observer must be registered before Start so that it receives the parsed data
                // into ColData.
                oIp.RegisterObserver(cdo);
                oIp.Start();
                if (cdo.ColData.Count > 0)
                {
                    //das aktuelle Ergebnis der Ergometrie suchen
                    foreach (StructuredDataCollection item in cdo.ColData[0].Childs)
                    {
                        // Only direct children of the first collected item are searched. Each
                        // child named "ergebnis", in any letter case, produces its own entry, so
                        // two matches insert two entries attributed to the current user.
                        if ("ergebnis".Equals(item.Name, StringComparison.InvariantCultureIgnoreCase))
                        {
                            string zusammenfassung = item.Value;
                            _PatientRecord.InsertNewEntry(SystemEntryType.CardioDemo, zusammenfassung, new List<EntryFile>(), ((Party)World.Instance.CurrentUser).ID);
                        }
                    }
                }
                //Das Überwachen abschalten
                ((FileWatcher)sender).StopWatcher();
                //Die Datei wieder löschen
                System.IO.File.Delete(args.Path);
            }
        }

        /// <summary>
        /// IsExpanded encodes four states: 1 is an expanded entry, 2 a folded group, 3 an unfolded
        /// group, and any other value a collapsed entry. Nothing toggles unless the button has an
        /// image, but the column-width reset at the end always runs.
        /// </summary>
        private void UltraGridPatientRecord_ClickCellButton(object sender, CellEventArgs e)
        {
            //*******Element erweitern
            if (e.Cell.ButtonAppearance.Image != null)
            {
                if ((int)e.Cell.Row.Cells["IsExpanded"].Value == 1) //schon erweitert
                {
                    e.Cell.Row.Cells["DetailTextLong"].Value = e.Cell.Row.Cells["ShortText"].Value;
                    e.Cell.Row.Cells["IsExpanded"].Value = 0;
                    e.Cell.Row.Expanded = false;
                    // The icon scales with the zoom using integer arithmetic: at 150 the size is
                    // 16*150/100 = 24 px, and at 95 it is 1520/100 = 15 px.
                    e.Cell.ButtonAppearance.Image = PhrHelper.ResizeBitmap((Bitmap) imageList1.Images["navigate_close"], (16*_ZoomFactor)/100, (16*_ZoomFactor)/100);
                    e.Cell.ButtonAppearance.BorderAlpha = Alpha.Transparent;

                    CheckEntryLength(e.Cell.Row);

                    // The flag is updated only if the entry is already tracked. Collapsing never
                    // adds a key.
                    if (_ExpandedEntries.ContainsKey((long)e.Cell.Row.Cells["IDEntry"].Value))
                    {
                        _ExpandedEntries[(long)e.Cell.Row.Cells["IDEntry"].Value] = false;
                    }
                }

                else if ((int)e.Cell.Row.Cells["IsExpanded"].Value == 2) //Gruppe klappen sich auf
                {
                    UnfoldGroup((UltraGridCell) e.Cell);
                }
                else if ((int)e.Cell.Row.Cells["IsExpanded"].Value == 3) //Gruppe wird zugeklappt
                {
                    FoldGroup((UltraGridCell)e.Cell);
                }
                else //Elemente klappen sich auf
                {
                    long idEntryType = long.Parse(e.Cell.Row.Cells["IDEntryType"].Value.ToString());
                    // Entries of type Gop or Geb can only be expanded by users with the
                    // PrivatAbrechnung right. For other users the click does nothing to them.
                    if ((idEntryType != (long)SystemEntryType.Gop && idEntryType != (long)SystemEntryType.Geb) ||
                        World.Instance.CurrentUser.Rights.PrivatAbrechnung)
                    {
                        e.Cell.Row.Cells["DetailTextLong"].Value = e.Cell.Row.Cells["Display"].Value;
                        if (e.Cell.Row.ChildBands["Relation2"].Rows.Count > 0)
                        {
                            // The label is chosen by count: one row in the Relation2 child band
                            // gives the singular text, and more rows give the plural.
                            e.Cell.Row.Cells["DetailTextLong"].Value += Environment.NewLine + Environment.NewLine +
                                                                        ((e.Cell.Row.ChildBands["Relation2"].Rows.Count == 1) ? SR.UcFilterGrid_AttachedDiagnosis : SR.UcFilterGrid_AttachedDiagnoses);
                            using (
                                IDiagnosesService diagnosesService = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
                            {
                                // Each attached diagnosis is fetched by its IdScheinDiagnosis and
                                // appended on its own line. This costs one service call per child
                                // row.
                                foreach (UltraGridRow row in e.Cell.Row.ChildBands["Relation2"].Rows)
                                {
                                    e.Cell.Row.Cells["DetailTextLong"].Value +=
                                        Environment.NewLine +
                                        diagnosesService.GetScheinDiagnosisById(
                                            Convert.ToInt64(row.Cells["IdScheinDiagnosis"].Value,
                                                            CultureInfo.InvariantCulture)).ToPatientRecordString();
                                }
                            }
                        }
                        e.Cell.Row.Cells["IsExpanded"].Value = 1;
                        e.Cell.Row.Cells["IsShortened"].Value = 0;
                        e.Cell.Row.Expanded = true;
                        e.Cell.ButtonAppearance.Image = PhrHelper.ResizeBitmap((Bitmap) imageList1.Images["navigate_open"], (16*_ZoomFactor)/100, (16*_ZoomFactor)/100);
                        if (_ExpandedEntries.ContainsKey((long)e.Cell.Row.Cells["IDEntry"].Value))
                        {
                            _ExpandedEntries[(long)e.Cell.Row.Cells["IDEntry"].Value] = true;
                        }
                        else
                        {
                            _ExpandedEntries.Add((long)e.Cell.Row.Cells["IDEntry"].Value, true);
                        }
                    }
                }
                e.Cell.Row.PerformAutoSize();
                // Expanded rows get 10% extra height after auto-sizing, for example 200 px becomes
                // 220 px. ReSizeExpandedRow applies the same rule after zooming.
                if ((int) e.Cell.Row.Cells["IsExpanded"].Value == 1)
                    e.Cell.Row.Height = (int) (e.Cell.Row.Height*1.1);
            }
            //Fix, sonst vergrößert sich das Grid!
            int widthExpandedContent = ultraGridPatientRecord.DisplayLayout.Bands["Table"].Columns["DetailTextLong"].Width;
            ultraGridPatientRecord.DisplayLayout.Bands["Table"].Columns["DetailTextLong"].PerformAutoResize(PerformAutoSizeType.None);
            ultraGridPatientRecord.DisplayLayout.Bands["Table"].Columns["DetailTextLong"].Width = widthExpandedContent;
        }

        /// <summary>
        /// Reacts only to the IsSelected column of the "Table" band. Other cell edits pass through
        /// unchanged.
        /// </summary>
        private void UltraGridPatientRecord_CellChange(object sender, CellEventArgs e)
        {
            //IsSelected werden auf dem Client nicht persistiert
           
            if (e.Cell.Band == ultraGridPatientRecord.DisplayLayout.Bands["Table"] && e.Cell.Column == ultraGridPatientRecord.DisplayLayout.Bands["Table"].Columns["IsSelected"])
            {
                
                // A value that converts to true is set to 0, and anything else is set to 1. Group
                // unfolding happens only on the path that sets the value to 1.
                if (Convert.ToBoolean(e.Cell.Value))
                {
                    e.Cell.Value = 0;
                }
                else
                {
                    e.Cell.Value = 1;
                    if ((int) e.Cell.Row.Cells["IsExpanded"].Value == 2) //Gruppe und 
                    {
                        // A group row is unfolded only if its click button currently shows an
                        // image, which matches the guard in the click handler.
                        if(e.Cell.Row.Cells["click"].ButtonAppearance.Image!=null)
                            UnfoldGroup((UltraGridCell) e.Cell);
                    }

                }
                // The parent row is re-evaluated first, so the count raised below reflects the
                // updated selection state.
                CheckSelection(e.Cell.Row.ParentRow);
               
                bool isOliScanEntry;
                // The count and the OliScan flag both come from one HasSelectedEntries call and
                // are passed together to listeners.
                int numSelected = HasSelectedEntries(out isOliScanEntry);
                OnSelectionCountChanged(
                    new SelectionCountChangedEventArgs(numSelected,isOliScanEntry));
            }
        }

        /// <summary>
        /// Looks up the service on first use and caches it. If the service manager returns null, an
        /// exception is thrown on every access until a lookup succeeds.
        /// </summary>
        private IPatientRecordService PhrService
        {
            get
            {
                if (_PhrService == null)
                {
                    _PhrService = ServiceManager.GetService<IPatientRecordService>();
                    if (_PhrService == null)
                    {
                        throw new Exception("PatientRecordService not found");
                    }
                }
                return _PhrService;
            }
        }

        private IHausarztPlusService HaService
        {
            get
            {
                if (_HaService == null)
                {
                    _HaService = ServiceManager.GetService<IHausarztPlusService>();
                    if (_HaService == null)
                    {
                        throw new Exception("HausArztPlusService not found");
                    }
                }
                return _HaService;
            }
        }

        private IUserManagementService UmService
        {
            get
            {
                if (_UmService == null)
                {
                    _UmService = ServiceManager.GetService<IUserManagementService>();
                    if (_UmService == null)
                    {
                        throw new Exception("UserManagementService not found");
                    }
                }
                return _UmService;
            }
        }
        #endregion

        #region internal methods

        internal void UpdateEntryTypes()
        {
            // Replaces _EntryTypes and rebuilds both value lists from it. The colours are changed
            // on these entry-type objects, so later readers of _EntryTypes see the opaque colours.
            _EntryTypes = PhrService.GetAllEntryTypes();
            ValueList valList = new ValueList();
            foreach (var entryType in _EntryTypes.Values)
            {
                var vli = valList.ValueListItems.Add(entryType.IdEntryType, entryType.TypeLong);
                vli.Appearance.FontData.Bold = DefaultableBoolean.True;
                // Forces full alpha (255) so that colours stored without an alpha channel do not
                // render transparent.
                entryType.EntryColor = Color.FromArgb(255, entryType.EntryColor);
            }
            valList.DisplayStyle = ValueListDisplayStyle.DisplayText;
            ultraGridPatientRecord.DisplayLayout.Bands["Table"].Columns["IdEntryType"].ValueList = valList;
            ultraGridPatientRecord.DisplayLayout.Bands["Table"].Columns["IdEntryType"].CellAppearance.FontData.Bold = DefaultableBoolean.True;

            ValueList valListColor = new ValueList();
            foreach (var entryType in _EntryTypes.Values)
            {
                // The display text is a single space, so the marker cell shows only a block in the
                // entry type's colour, with foreground and background identical.
                var vli = valListColor.ValueListItems.Add(entryType.IdEntryType, " ");
                vli.Appearance.BackColor = entryType.EntryColor;
                vli.Appearance.ForeColor = entryType.EntryColor;
            }
            valList.DisplayStyle = ValueListDisplayStyle.DisplayText;
            ultraGridPatientRecord.DisplayLayout.Bands["Table"].Columns["EntryTypeMarker"].ValueList = valListColor;
        }

        internal void DoZooming(int zoomFactor)
        {
            // Returns early when the factor is unchanged, so repeated zoom requests do no work.
            if(zoomFactor == _ZoomFactor) return;
            _ZoomFactor = zoomFactor;
            try
            {
                // The new size is computed from _OriginalFontsize, not the current font, so
                // rounding errors do not build up. For example, an original size of 8.25 at 120
                // gives 9.9.
                ultraGridPatientRecord.Font = new Font(ultraGridPatientRecord.Font.Name, _OriginalFontsize*zoomFactor/100.0f, ultraGridPatientRecord.Font.Style, ultraGridPatientRecord.Font.Unit);

                // _IsInit is true only while the refresh re-fires InitializeRow for every row.
                _IsInit = true;
                ultraGridPatientRecord.Rows.Refresh(RefreshRow.FireInitializeRow, true);
                _IsInit = false;

                UltraGridPatientRecord_Resize(this, EventArgs.Empty);

                // Row heights from the font change are recalculated for expanded rows. Rows under
                // group-by rows are handled one level deep.
                foreach (UltraGridRow row in ultraGridPatientRecord.DisplayLayout.Rows)
                {
                    if (row is UltraGridGroupByRow)
                    {
                        foreach (UltraGridRow item in ((UltraGridGroupByRow) row).Rows)
                        {
                            ReSizeExpandedRow(item);
                        }
                    }
                    else
                    {
                        ReSizeExpandedRow(row);
                    }
                }
            }
            catch
            {
                System.Diagnostics.Trace.TraceError(String.Format("Zooming of PHR not successful (factor: {0})", zoomFactor));
            }
        }

        static void ReSizeExpandedRow(UltraGridRow row)
        {
            if (row.Expanded)
            {
                row.PerformAutoSize();
                row.Height = (int) (row.Height*1.1);
            }
        }

        internal void ZoomOut()
        {
            // Steps down by 10 only while the factor is above 10. Starting from 100, the lowest
            // value reached is 10.
            if (_ZoomFactor > 10)
            {
                DoZooming(_ZoomFactor - 10);
            }
        }

        internal void ZoomIn()
        {
            // Steps up by 10 only while the factor is below 990. Starting from 100, the highest
            // value reached is 990.
            if (_ZoomFactor < 990)
            {
                DoZooming(_ZoomFactor + 10);
            }
        }

        internal void Zoom100Percent()
        {
            DoZooming(100);
        }

        #endregion

        private void UltraGridPatientRecord_AfterCellActivate(object sender, EventArgs e)
        {
            UltraGridCell cell = ultraGridPatientRecord.ActiveCell;
            if (cell == null) return;

            // Opens the colour chooser only for the ColorMarkerShow column of the "Table" band. It
            // returns if the cell has no UI element, which happens when the cell is not drawn.
            if (cell.Band == ultraGridPatientRecord.DisplayLayout.Bands["Table"] &&
                cell.Column == ultraGridPatientRecord.DisplayLayout.Bands["Table"].Columns["ColorMarkerShow"])
            {
                UIElement element = cell.GetUIElement();
                if (element == null) return;
                Point pos = PointToScreen(new Point(element.Rect.X, element.Rect.Y + ultraGridPatientRecord.DisplayLayout.Bands["Table"].Header.Height));
                LannetorColorChooser picker = new LannetorColorChooser();

                picker.StartPosition = FormStartPosition.Manual;

                // If the chooser would overflow the working area, it is moved left or up by its
                // own width or height, so it opens on the other side of the point.
                if (pos.X + picker.Width > SystemInformation.WorkingArea.Width) pos.X -= picker.Width;
                if (pos.Y + picker.Height > SystemInformation.WorkingArea.Height) pos.Y -= picker.Height;

                picker.Location = pos;

                // The Col cell holds an ARGB integer. The chooser starts with that colour, and
                // ColorChooser_Deactivate writes the chosen colour back in the same format.
                picker.SelectedColor = Color.FromArgb((int) cell.Row.Cells["Col"].Value);

                picker.Deactivate += ColorChooser_Deactivate;

                picker.ShowInTaskbar = false;
                // The chooser is modeless. Its result is handled only in ColorChooser_Deactivate,
                // which runs when the chooser loses focus.
                picker.Show(this);
            }
        }

        private void ColorChooser_Deactivate(object sender, EventArgs e)
        {
            UltraGridCell cell = ultraGridPatientRecord.ActiveCell;
            if (cell == null)
                return;

            // Any result other than Cancel is applied. The colour is stored in Col and shown as
            // the back colour of the active cell.
            if (((LannetorColorChooser) sender).DialogResult != DialogResult.Cancel)
            {
                Color selectedColor = ((LannetorColorChooser) sender).SelectedColor;
                cell.Row.Cells["Col"].Value = selectedColor.ToArgb();
                cell.Appearance.BackColor = selectedColor;
            }
            // Clearing activation means a later click on the same cell activates it again and
            // raises AfterCellActivate once more.
            ultraGridPatientRecord.ActiveCell.Activated = false;
            ultraGridPatientRecord.ActiveRow.Activated = false;
        }

        internal void SetHeadCheckboxSelected(bool selected)
        {
            CheckState cs = selected ? CheckState.Checked : CheckState.Unchecked;

            HeaderUIElement element = (HeaderUIElement)ultraGridPatientRecord.DisplayLayout.Bands["Table"].Columns["IsSelected"].Header.GetUIElement(false);
            // Returns without any change if the header is not drawn.
            if (element == null) return;

            CheckBoxUIElement checkbox = element.ChildElements[0] as CheckBoxUIElement;
            // The header Tag records the state even if the first child element turns out not to be
            // a check box.
            element.Header.Tag = cs;

            if (checkbox == null) return;
            checkbox.CheckState = cs;
            // Only group-by rows and their child rows are updated. Top-level rows that are not in
            // a group keep their IsSelected value.
            foreach (UltraGridRow row in ultraGridPatientRecord.DisplayLayout.Rows)
            {
                if (row is UltraGridGroupByRow)
                {
                    row.Tag = cs;
                    foreach (UltraGridRow item in ((UltraGridGroupByRow) row).Rows)
                    {
                        // The CheckState enum is stored directly: Checked is 1 and Unchecked is 0,
                        // which matches the 0/1 values used elsewhere.
                        item.Cells["IsSelected"].Value = cs;
                    }
                }
            }
        }

        internal void SelectEntry(PatientRecordEntry pre)
        {
            // Searches from the top-level rows using the entry's IdEntry, the same path the
            // overload below uses.
            SelectCurrentRow(ultraGridPatientRecord.Rows, pre.IdEntry);
        }

        internal void SelectEntry(long entryId)
        {
            SelectCurrentRow(ultraGridPatientRecord.Rows, entryId);
        }
    }
}
