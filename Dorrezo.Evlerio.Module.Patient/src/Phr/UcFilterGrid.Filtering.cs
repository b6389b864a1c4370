/*
 * Sizes the columns of the grid's "Table" band whenever the grid resizes, applies an EntryFilter
 * by sorting, filtering and grouping rows while keeping the user's row selection, and keeps each
 * row's IsSelected checkbox in step with the group-by row checkboxes and the column header
 * checkbox. Filter(EntryFilter) is the entry point: it stores the filter in _Filter, deselects
 * rows, calls OrderBy, the column-filter overload and GroupBy, and, outside initialization, reruns
 * the resize logic, which reads _Filter.GroupBy. Check state is held in Tag values: CheckSelection
 * writes a CheckState into each group-by row's Tag and a saved background colour into cell Tags,
 * and SetHeaderCheckBox then reads those row Tags, so it must run after CheckSelection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Phr;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Dorrezo.Evlerio.Module.Patient.Phr
{
    public partial class UcFilterGrid : UserControl
    {
        #region initialization
        /// <summary>
        /// On resize coloum grid width will be computed with respect to form size.
        /// </summary>
        private void UltraGridPatientRecord_Resize(object sender, EventArgs e)
        {
            // The icon columns scale a 16 pixel image by _ZoomFactor as a percentage and add 8
            // pixels of padding, using integer division: at 100 this gives 24, at 125 it gives
            // 16*125/100 + 8 = 28, and at 150 it gives 32.
            int CLICK_WIDTH = 16 * _ZoomFactor / 100 + 8;
            const int TIME_INSERTED_WIDTH = 75;
            const int ENTRY_TYPE_MARKER_WIDTH = 15;
            const int ENTRY_TYPE_ID_WIDTH = 75;
            int DETAIL_TEXT_LONG_WIDTH;
            // Uses the same formula as CLICK_WIDTH, so the click, attachment and export marker
            // columns always end up the same width.
            int ATTACHMENTMARKER_WIDTH = 16 * _ZoomFactor / 100 + 8;
            int EXPORTSTATUSTOPRG_WIDTH = 16 * _ZoomFactor / 100 + 8;
            const int USERNAME_WIDTH = 80;
            const int IS_SELECTED_WIDTH = 20;
            const int COLOR_MARKER_SHOW_WIDTH = 20;
            const int SCHEIN_WIDTH = 90;
            const int CARE_PROVIDER_WIDTH = 60;
            const int COST_CENTER_NAME_WIDTH = 80;
            // SPACE is 0, so each SPACE addition below leaves indentLevelWidth unchanged.
            const int SPACE = 0;

            // indentLevelWidth adds up the widths of the visible leading columns. These widths are
            // read before they are reassigned further down, so the sum uses the widths left by the
            // previous layout pass.
            int indentLevelWidth = 0;

            UltraGridBand band = ultraGridPatientRecord.DisplayLayout.Bands["Table"];

            indentLevelWidth += band.Columns["Click"].Hidden ? 0 : band.Columns["Click"].Width;
            indentLevelWidth += SPACE;
            indentLevelWidth += band.Columns["AttachmentMarker"].Hidden ? 0 : band.Columns["AttachmentMarker"].Width;
            indentLevelWidth += SPACE;
            indentLevelWidth += band.Columns["TimeInserted"].Hidden ? 0 : band.Columns["TimeInserted"].Width;
            indentLevelWidth += SPACE;
            indentLevelWidth += band.Columns["EntryTypeMarker"].Hidden ? 0 : band.Columns["EntryTypeMarker"].Width;
            indentLevelWidth += SPACE;
            indentLevelWidth += band.Columns["IdEntryType"].Hidden ? 0 : band.Columns["IdEntryType"].Width;
            indentLevelWidth += SPACE;

            // Shifts the rows of the child band "Relation1" to the right by the summed width, so
            // child rows begin after those leading columns.
            ultraGridPatientRecord.DisplayLayout.Bands["Relation1"].Indentation = indentLevelWidth;

            // The order of the two assignments depends on the current MinWidth, so that MinWidth
            // never exceeds MaxWidth between them. For example, with MinWidth 40 and a target of
            // 24, MinWidth is lowered to 24 first while MaxWidth is still at least 40; in the
            // other case MaxWidth is set first and the old MinWidth is already at or below the
            // target.
            if (band.Columns["Click"].MinWidth > CLICK_WIDTH)
            {
                band.Columns["Click"].MinWidth = CLICK_WIDTH;
                band.Columns["Click"].MaxWidth = CLICK_WIDTH;
            }
            else
            {
                band.Columns["Click"].MaxWidth = CLICK_WIDTH;
                band.Columns["Click"].MinWidth = CLICK_WIDTH;
            }

            // Same ordering rule as above. The else branch uses CLICK_WIDTH, which is computed by
            // the same formula as ATTACHMENTMARKER_WIDTH and so has the same value.
            if (band.Columns["AttachmentMarker"].MinWidth > ATTACHMENTMARKER_WIDTH)
            {
                band.Columns["AttachmentMarker"].MinWidth = ATTACHMENTMARKER_WIDTH;
                band.Columns["AttachmentMarker"].MaxWidth = ATTACHMENTMARKER_WIDTH;
            }
            else
            {
                band.Columns["AttachmentMarker"].MaxWidth = CLICK_WIDTH;
                band.Columns["AttachmentMarker"].MinWidth = CLICK_WIDTH;
            }

            // Same ordering rule, this time for the export marker column.
            if (band.Columns["ExportStatusToPrgMarker"].MinWidth > EXPORTSTATUSTOPRG_WIDTH)
            {
                band.Columns["ExportStatusToPrgMarker"].MinWidth = EXPORTSTATUSTOPRG_WIDTH;
                band.Columns["ExportStatusToPrgMarker"].MaxWidth = EXPORTSTATUSTOPRG_WIDTH;
            }
            else
            {
                band.Columns["ExportStatusToPrgMarker"].MaxWidth = CLICK_WIDTH;
                band.Columns["ExportStatusToPrgMarker"].MinWidth = CLICK_WIDTH;
            }

            // Setting MinWidth and MaxWidth to the same constant pins each fixed-size column to
            // exactly that width.
            band.Columns["TimeInserted"].MinWidth = TIME_INSERTED_WIDTH;
            band.Columns["EntryTypeMarker"].MinWidth = ENTRY_TYPE_MARKER_WIDTH;
            band.Columns["IdEntryType"].MinWidth = ENTRY_TYPE_ID_WIDTH;
            band.Columns["UserUpdated"].MinWidth = USERNAME_WIDTH;
            band.Columns["IsSelected"].MinWidth = IS_SELECTED_WIDTH;
            band.Columns["ColorMarkerShow"].MinWidth = COLOR_MARKER_SHOW_WIDTH;
            band.Columns["Schein"].MinWidth = SCHEIN_WIDTH;
            band.Columns["CareProvider"].MinWidth = CARE_PROVIDER_WIDTH;
            band.Columns["CostCenterName"].MinWidth = COST_CENTER_NAME_WIDTH;

            band.Columns["TimeInserted"].MaxWidth = TIME_INSERTED_WIDTH;
            band.Columns["EntryTypeMarker"].MaxWidth = ENTRY_TYPE_MARKER_WIDTH;
            band.Columns["IdEntryType"].MaxWidth = ENTRY_TYPE_ID_WIDTH;
            band.Columns["UserUpdated"].MaxWidth = USERNAME_WIDTH;
            band.Columns["IsSelected"].MaxWidth = IS_SELECTED_WIDTH;
            band.Columns["ColorMarkerShow"].MaxWidth = COLOR_MARKER_SHOW_WIDTH;
            band.Columns["Schein"].MaxWidth = SCHEIN_WIDTH;
            band.Columns["CareProvider"].MaxWidth = CARE_PROVIDER_WIDTH;
            band.Columns["CostCenterName"].MaxWidth = COST_CENTER_NAME_WIDTH;

            // Widths are assigned only after the bounds above are in place, so every value falls
            // inside its column's min and max.
            band.Columns["Click"].Width = CLICK_WIDTH;
            band.Columns["AttachmentMarker"].Width = ATTACHMENTMARKER_WIDTH;
            band.Columns["ExportStatusToPrgMarker"].Width = EXPORTSTATUSTOPRG_WIDTH;
            band.Columns["TimeInserted"].Width = TIME_INSERTED_WIDTH;
            band.Columns["EntryTypeMarker"].Width = ENTRY_TYPE_MARKER_WIDTH;
            band.Columns["IdEntryType"].Width = ENTRY_TYPE_ID_WIDTH;

            // Adds up all twelve fixed columns, whether or not they are hidden; the widths of
            // hidden columns are handed back to DetailTextLong further down. At zoom 100 the total
            // is 24+24+75+15+75+24+20+20+80+90+60+80 = 587.
            int fixed_width = CLICK_WIDTH + ATTACHMENTMARKER_WIDTH + TIME_INSERTED_WIDTH + ENTRY_TYPE_MARKER_WIDTH +
                ENTRY_TYPE_ID_WIDTH + EXPORTSTATUSTOPRG_WIDTH + IS_SELECTED_WIDTH + COLOR_MARKER_SHOW_WIDTH +
                USERNAME_WIDTH + SCHEIN_WIDTH + CARE_PROVIDER_WIDTH + COST_CENTER_NAME_WIDTH;

            // Detail text width
            DETAIL_TEXT_LONG_WIDTH = ultraGridPatientRecord.Width - fixed_width - 60;
            // Loosens DetailTextLong's bounds to between 1 and the grid width, so the width
            // assignment below is not clamped by earlier pinned values.
            band.Columns["DetailTextLong"].MinWidth = 1;
            band.Columns["DetailTextLong"].MaxWidth = ultraGridPatientRecord.Width;
            // DetailTextLong is resized only if at least 50 pixels would remain after the 60 pixel
            // margin. At zoom 100 a 900 pixel grid is wider than 697, so it gets 900 - 587 - 60 =
            // 253; a 650 pixel grid keeps its previous width.
            if (ultraGridPatientRecord.Width > (fixed_width + 60 + 50))
            {
                band.Columns["DetailTextLong"].Width = DETAIL_TEXT_LONG_WIDTH;
            }

            // The remaining right-hand columns get their widths after DetailTextLong has been
            // sized.
            band.Columns["ExportStatusToPrgMarker"].Width = EXPORTSTATUSTOPRG_WIDTH;
            band.Columns["UserUpdated"].Width = USERNAME_WIDTH;
            band.Columns["IsSelected"].Width = IS_SELECTED_WIDTH;
            band.Columns["ColorMarkerShow"].Width = COLOR_MARKER_SHOW_WIDTH;
            band.Columns["Schein"].Width = SCHEIN_WIDTH;
            band.Columns["CareProvider"].Width = CARE_PROVIDER_WIDTH;
            band.Columns["CostCenterName"].Width = COST_CENTER_NAME_WIDTH;

            // Uses the control's own Width rather than the grid's. The child band's
            // fileDescription column gets everything beyond 300 pixels, and its width is left
            // unchanged at 300 or below.
            if (Width > 300)
                ultraGridPatientRecord.DisplayLayout.Bands["Relation1"].Columns["fileDescription"].Width = Width - 300;

            // Each hidden column passes its width, which is the constant just assigned, on to
            // DetailTextLong, so the visible columns still fill the same total row width.
            if (band.Columns["TimeInserted"].Hidden)
            {
                band.Columns["DetailTextLong"].Width += band.Columns["TimeInserted"].Width;
            }
            if (band.Columns["IDEntryType"].Hidden)
            {
                band.Columns["DetailTextLong"].Width += band.Columns["IDEntryType"].Width;
            }
            if (band.Columns["ExportStatusToPrgMarker"].Hidden)
            {
                band.Columns["DetailTextLong"].Width += band.Columns["ExportStatusToPrgMarker"].Width;
            }
            if (band.Columns["UserUpdated"].Hidden)
            {
                band.Columns["DetailTextLong"].Width += band.Columns["UserUpdated"].Width;
            }
            if (band.Columns["CareProvider"].Hidden)
            {
                band.Columns["DetailTextLong"].Width += band.Columns["CareProvider"].Width;
            }
            if (band.Columns["Schein"].Hidden)
            {
                band.Columns["DetailTextLong"].Width += band.Columns["Schein"].Width;
            }
            if (band.Columns["CostCenterName"].Hidden)
            {
                band.Columns["DetailTextLong"].Width += band.Columns["CostCenterName"].Width;
            }
            if (band.Columns["ColorMarkerShow"].Hidden)
            {
                band.Columns["DetailTextLong"].Width += band.Columns["ColorMarkerShow"].Width;
            }

            // Pins DetailTextLong at its final width, using the same min/max ordering as the icon
            // columns.
            if (band.Columns["DetailTextLong"].MinWidth > band.Columns["DetailTextLong"].Width)
            {
                band.Columns["DetailTextLong"].MinWidth = band.Columns["DetailTextLong"].Width;
                band.Columns["DetailTextLong"].MaxWidth = band.Columns["DetailTextLong"].Width;
            }
            else
            {
                band.Columns["DetailTextLong"].MaxWidth = band.Columns["DetailTextLong"].Width;
                band.Columns["DetailTextLong"].MinWidth = band.Columns["DetailTextLong"].Width;
            }

            //grid is not grouped
            if (_Filter.GroupBy == FilterGroupBy.None)
            {
                // MaxWidth is raised before Width, so the 15 pixel increase stays inside the bound
                // that was just pinned to the old width.
                band.Columns["DetailTextLong"].MaxWidth += 15;
                band.Columns["DetailTextLong"].Width += 15;  //in den 15 Pixeln ist die Scrollbar enthalten
            }

            // Runs after every column width is final.
            CheckEntryLength(); // Infragistics macht all dem Mist mit AutoPreviewEnhanced irgendwie zunichte...
        }
        #endregion

        #region public methods
        /// <summary>
        /// Applies filter.
        /// </summary>
        public void Filter(EntryFilter filter)
        {
            // Must be stored before the resize call below, because UltraGridPatientRecord_Resize
            // reads _Filter.GroupBy.
            _Filter = filter;

            // Selected.Rows is first copied into its own list, because UncheckRow changes
            // row.Selected, which would change the collection while it is being enumerated.
            List<UltraGridRow> lastSelected = new List<UltraGridRow>();
            List<UltraGridRow> selectedRows = new List<UltraGridRow>();
            foreach (UltraGridRow row in ultraGridPatientRecord.Selected.Rows)
            {
                selectedRows.Add(row);
            }
            foreach (UltraGridRow row in selectedRows)
            {
                // Records every selected row, including rows inside group-by rows, into
                // lastSelected and deselects it, so sorting, filtering and grouping run with
                // nothing selected.
                UncheckRow(row, lastSelected);
            }

            // Clears the previous sort, and with it any group-by columns, so OrderBy and GroupBy
            // rebuild them from scratch instead of adding to the old ones.
            ultraGridPatientRecord.DisplayLayout.Bands["Table"].SortedColumns.Clear();

            // Sorting runs first, then the column filters, then grouping, which regroups the rows
            // that are already sorted and filtered.
            OrderBy(filter.OrderBy);
            Filter(filter.LastXMonth, filter.AccountingMode, filter.EntryTypes);
            GroupBy(filter.GroupBy);

            // Outside initialization, the newly built groups are expanded and the column widths
            // are recomputed for the new layout.
            if (!_IsInit)
            {
                ultraGridPatientRecord.Rows.ExpandAll(false);
                UltraGridPatientRecord_Resize(this, EventArgs.Empty);
            }

            // reselect rows if exist
            bool lastIsInit = _IsInit;
            // _IsInit stays true while the saved rows are reselected and is then restored to its
            // earlier value, so any code that checks _IsInit sees initialization during
            // reselection.
            _IsInit = true;
            foreach (UltraGridRow row in lastSelected)
            {
                row.Selected = true;
            }
            _IsInit = lastIsInit;

            // ShowSpecialRowInformation runs only when the control is not initializing.
            if (!_IsInit)
                ShowSpecialRowInformation();
        }

        /// <summary>
        /// Works recursively: a group-by row is recorded if it is selected, its child rows are
        /// handled next, and the group row itself is deselected last. Non-group rows are recorded
        /// and deselected directly.
        /// </summary>
        private void UncheckRow(UltraGridRow row, List<UltraGridRow> lastSelected)
        {
            if (row.Selected)
                lastSelected.Add(row);

            if (row is UltraGridGroupByRow)
            {
                foreach (UltraGridRow rowInGroup in (row as UltraGridGroupByRow).Rows)
                {
                    UncheckRow(rowInGroup, lastSelected);
                }
            }

            row.Selected = false;
            
        }
        /// <summary> Checkt alle(n) gewünschten Checkboxen/Rows an.
        /// </summary>
        internal void CheckSelection()
        {
            // Walks only the top-level rows; group-by rows handle their own children.
            // SetHeaderCheckBox runs afterwards because it reads the CheckState Tags written here.
            foreach (UltraGridRow ultraGridRow in ultraGridPatientRecord.DisplayLayout.Rows)
            {
                CheckSelection(ultraGridRow);
            }
            SetHeaderCheckBox();
        }

        /// <summary>
        /// Can only be called once the IsSelected header has been rendered with the checkbox as its
        /// first child element, because the element lookups here are used without checks. The
        /// checkbox is set to unchecked and PerformClick then runs its click handling.
        /// </summary>
        private void UncheckHeaderSelection()
        {

            object headerCheckState = ultraGridPatientRecord.DisplayLayout.Bands["Table"].Header.Tag;

            HeaderUIElement headerCheckBox =
                    ultraGridPatientRecord.DisplayLayout.Bands["Table"].Columns["IsSelected"].Header.GetUIElement(false) as HeaderUIElement;
            CheckBoxUIElement cbheader = headerCheckBox.ChildElements[0] as CheckBoxUIElement;

            headerCheckState = CheckState.Unchecked;
            cbheader.CheckState = CheckState.Unchecked;
            cbheader.PerformClick();
        }

        /// <summary> Checkt alle(n) gewünschten Checkboxen/Rows an.
        /// </summary>
        private void CheckSelection(UltraGridRow ultraGridRow)
        {
            bool isChecked = false;
            bool isUnchecked = false;
            // For a group-by row, each child's IsSelected value must unbox to int, with 1 meaning
            // checked and 0 unchecked. Any other value leaves the row untouched and affects
            // neither flag.
            if (ultraGridRow is UltraGridGroupByRow)
            {
                if (ultraGridRow == null)
                    return;
                foreach (UltraGridRow row in (ultraGridRow as UltraGridGroupByRow).Rows)
                {
                    int checkState = (int)row.Cells["IsSelected"].Value;
                    if (checkState == 1)
                    {
                        // A null cell Tag means the row is not highlighted yet. The original
                        // BackColor is saved in the Tag exactly once and the row is painted light
                        // green, so repeated calls neither stack the highlight nor overwrite the
                        // saved colour.
                        if (row.Cells["IsSelected"].Tag == null)
                        {
                            row.Cells["IsSelected"].Tag = row.Appearance.BackColor;
                            row.Appearance.BackColor = Color.FromArgb(170, 255, 213);
                        }
                        isChecked = true;
                    }
                    else if (checkState == 0)
                    {
                        // Restores the saved colour and clears the Tag, so the row can be
                        // highlighted again later.
                        if (row.Cells["IsSelected"].Tag != null)
                        {
                            row.Appearance.BackColor = (Color)row.Cells["IsSelected"].Tag;
                            row.Cells["IsSelected"].Tag = null;
                        }
                        isUnchecked = true;
                    }
                }
                // Summarizes the group: Indeterminate if children are mixed, Checked if every
                // counted child is checked, and otherwise Unchecked, which also covers an empty
                // group.
                if (isChecked && isUnchecked)
                {
                    ultraGridRow.Tag = CheckState.Indeterminate;
                }
                else if (isChecked)
                {
                    ultraGridRow.Tag = CheckState.Checked;
                }
                else
                {
                    ultraGridRow.Tag = CheckState.Unchecked;
                }
                // The group's checkbox is the second child of the description element. It is
                // updated only if the group row is currently rendered and has that element
                // structure; otherwise only the Tag holds the state.
                GroupByRowUIElement uiElement = (ultraGridRow as UltraGridGroupByRow).GetUIElement(false) as GroupByRowUIElement;
                if (uiElement != null && uiElement.ChildElements.Count > 0)
                {
                    GroupByRowDescriptionUIElement descriptionEelement = uiElement.ChildElements[0] as GroupByRowDescriptionUIElement;
                    if (descriptionEelement != null && descriptionEelement.ChildElements.Count > 1)
                    {
                        CheckBoxUIElement groupCheckBox = descriptionEelement.ChildElements[1] as CheckBoxUIElement;

                        if (groupCheckBox != null)
                        {
                            groupCheckBox.CheckState = (CheckState)ultraGridRow.Tag;
                        }
                    }
                }
            }
            else
            {
                // if unchecked for all
                if (ultraGridRow == null)
                {
                    // Reached only when a null row is passed in. The header state is then worked
                    // out from every top-level row's IsSelected value, which Convert.ToInt16
                    // accepts as either a bool or a number.
                    foreach (UltraGridRow row in ultraGridPatientRecord.DisplayLayout.Rows)
                    {
                        if (Convert.ToInt16(row.Cells["IsSelected"].Value, CultureInfo.InvariantCulture) == 1)
                            isChecked = true;
                        else
                            isUnchecked = true;
                    }

                    object headerCheckState = ultraGridPatientRecord.DisplayLayout.Bands["Table"].Header.Tag;

                    HeaderUIElement headerCheckBox =
                        ultraGridPatientRecord.DisplayLayout.Bands["Table"].Columns["IsSelected"].Header.GetUIElement(false) as HeaderUIElement;
                    if (headerCheckBox != null && headerCheckBox.ChildElements.Count > 0)
                    {
                        CheckBoxUIElement cbheader = headerCheckBox.ChildElements[0] as CheckBoxUIElement;
                        if (cbheader != null)
                        {
                            // Mixed rows give Indeterminate, all checked gives Checked, and no
                            // rows or none checked gives Unchecked.
                            if (isChecked && isUnchecked)
                            {
                                headerCheckState = CheckState.Indeterminate;
                                cbheader.CheckState = CheckState.Indeterminate;
                            }
                            else if (isChecked)
                            {
                                headerCheckState = CheckState.Checked;
                                cbheader.CheckState = CheckState.Checked;
                            }
                            else
                            {
                                headerCheckState = CheckState.Unchecked;
                                cbheader.CheckState = CheckState.Unchecked;
                            }
                        }
                    }
                }
                else
                {
                    // group checkbox is updated in checkbox event
                }
            }
        }

        /// <summary>
        /// Reads only the top-level rows' CheckState Tags, which CheckSelection sets on group-by
        /// rows. Rows without a CheckState Tag count as neither checked nor unchecked, so if no row
        /// carries one the header ends up Unchecked.
        /// </summary>
        internal void SetHeaderCheckBox()
        {
            bool isChecked = false;
            bool isUnchecked = false;
            foreach (UltraGridRow ultraGridRow in ultraGridPatientRecord.DisplayLayout.Rows)
            {
                if (ultraGridRow.Tag is CheckState && (CheckState)ultraGridRow.Tag == CheckState.Checked)
                {
                    isChecked = true;
                }
                else if (ultraGridRow.Tag is CheckState && (CheckState)ultraGridRow.Tag == CheckState.Unchecked)
                {
                    isUnchecked = true;
                }
                else if (ultraGridRow.Tag is CheckState && (CheckState)ultraGridRow.Tag == CheckState.Indeterminate)
                {
                    isChecked = true;
                    isUnchecked = true;
                }
            }

            object headerCheckState = ultraGridPatientRecord.DisplayLayout.Bands["Table"].Header.Tag;

            HeaderUIElement headerCheckBox =
                ultraGridPatientRecord.DisplayLayout.Bands["Table"].Columns["IsSelected"].Header.GetUIElement(false) as HeaderUIElement;
            // The header checkbox is updated only if the header is rendered and its first child is
            // a CheckBoxUIElement.
            if (headerCheckBox != null && headerCheckBox.ChildElements.Count > 0)
            {
                CheckBoxUIElement cbheader = headerCheckBox.ChildElements[0] as CheckBoxUIElement;
                if (cbheader != null)
                {
                    if (isChecked && isUnchecked)
                    {
                        headerCheckState = CheckState.Indeterminate;
                        cbheader.CheckState = CheckState.Indeterminate;
                    }
                    else if (isChecked)
                    {
                        headerCheckState = CheckState.Checked;
                        cbheader.CheckState = CheckState.Checked;
                    }
                    else
                    {
                        headerCheckState = CheckState.Unchecked;
                        cbheader.CheckState = CheckState.Unchecked;
                    }
                }
            }
        }

        /// <summary>
        /// Grid controls must be changed on the UI thread. Callers on other threads are marshalled
        /// there with Invoke, which waits until DeselectAllEntriesCore has finished.
        /// </summary>
        internal void DeselectAllEntries()
        {
            if (ultraGridPatientRecord.InvokeRequired)
            {
                ultraGridPatientRecord.Invoke(new InvokeDelegate(DeselectAllEntriesCore));
            }
            else
            {
                DeselectAllEntriesCore();
            }
        }

        internal void DeselectAllEntriesCore()
        {
            foreach (UltraGridRow ultraGridRow in ultraGridPatientRecord.DisplayLayout.Rows)
            {
                // In grouped mode, each group's children are cleared, its Tag and checkbox are set
                // to Unchecked, and the header checkbox is reset.
                if (ultraGridRow is UltraGridGroupByRow)
                {
                    if (ultraGridRow == null)
                        return;
                    foreach (UltraGridRow row in (ultraGridRow as UltraGridGroupByRow).Rows)
                    {
                        row.Cells["IsSelected"].Value = false;
                    }

                    ultraGridRow.Tag = CheckState.Unchecked;

                    GroupByRowUIElement uiElement = (ultraGridRow as UltraGridGroupByRow).GetUIElement(false) as GroupByRowUIElement;
                    if (uiElement != null)
                    {
                        // Unlike CheckSelection, these element lookups do not check
                        // ChildElements.Count, so the group row's UI element must have the
                        // description element and the checkbox child whenever it is rendered.
                        GroupByRowDescriptionUIElement descriptionEelement = uiElement.ChildElements[0] as GroupByRowDescriptionUIElement;
                        if (descriptionEelement != null)
                        {
                            CheckBoxUIElement groupCheckBox = descriptionEelement.ChildElements[1] as CheckBoxUIElement;

                            if (groupCheckBox != null)
                            {
                                groupCheckBox.CheckState = (CheckState)ultraGridRow.Tag;
                            }
                        }
                    }


                    object headerCheckState = ultraGridPatientRecord.DisplayLayout.Bands["Table"].Header.Tag;

                    HeaderUIElement headerCheckBox =
                        ultraGridPatientRecord.DisplayLayout.Bands["Table"].Columns["IsSelected"].Header.GetUIElement(false) as HeaderUIElement;
                    CheckBoxUIElement cbheader = headerCheckBox != null && headerCheckBox.ChildElements.Count > 0
                        ? headerCheckBox.ChildElements[0] as CheckBoxUIElement : null;

                    headerCheckState = CheckState.Unchecked;
                    if (cbheader != null)
                        cbheader.CheckState = CheckState.Unchecked;
                }
                else
                {
                    // When a top-level row is not a group, this inner loop clears IsSelected on
                    // every top-level row and resets the header checkbox. Row background colours
                    // saved in cell Tags are not restored here.
                    foreach (UltraGridRow row in ultraGridPatientRecord.DisplayLayout.Rows)
                    {
                        row.Cells["IsSelected"].Value = false;
                    }

                    object headerCheckState = ultraGridPatientRecord.DisplayLayout.Bands["Table"].Header.Tag;

                    HeaderUIElement headerCheckBox =
                        ultraGridPatientRecord.DisplayLayout.Bands["Table"].Columns["IsSelected"].Header.GetUIElement(false) as HeaderUIElement;
                    CheckBoxUIElement cbheader = headerCheckBox != null && headerCheckBox.ChildElements.Count > 0
                        ? headerCheckBox.ChildElements[0] as CheckBoxUIElement : null;

                    headerCheckState = CheckState.Unchecked;
                    if (cbheader != null)
                        cbheader.CheckState = CheckState.Unchecked;
                }
            }
        }

        private void DeselectEntry(PatientRecordEntry entry)
        {
            UltraGridRow ultraGridRow = null;
            // Searches top-level rows and one level of group children for the first row whose
            // IDEntry cell unboxes to a long equal to entry.IdEntry. The search stops at the first
            // match.
            foreach (UltraGridRow row in ultraGridPatientRecord.DisplayLayout.Rows)
            {
                if (row is UltraGridGroupByRow)
                {
                    foreach (UltraGridRow row2 in (row as UltraGridGroupByRow).Rows)
                    {
                        if ((long)row2.Cells["IDEntry"].Value == entry.IdEntry)
                        {
                            ultraGridRow = row2;
                            break;
                        }
                    }
                    if (ultraGridRow != null)
                    {
                        break;
                    }
                }
                else
                {
                    if ((long)row.Cells["IDEntry"].Value == entry.IdEntry)
                    {
                        ultraGridRow = row;
                        break;
                    }
                }
            }

            // If no row matches, nothing changes and no event is raised.
            if (ultraGridRow != null)
            {
                ultraGridRow.Cells["IsSelected"].Value = false;
                // Refreshes highlighting and the group and header checkboxes, then raises
                // SelectionCountChanged with the count and locked flag returned by
                // HasSelectedEntries.
                CheckSelection();
                bool locked;
                int selectedCount = HasSelectedEntries(out locked);
                OnSelectionCountChanged(new SelectionCountChangedEventArgs(selectedCount, locked));
            }
        }

        public void Filter(int lastXMonth, Dorrezo.Evlerio.Security.AccountingMode accountingMode, Dictionary<long, EntryType> entryTypes)
        {
            //filter last months
            ultraGridPatientRecord.DisplayLayout.Bands["Table"].ColumnFilters["TimeInserted"].FilterConditions.Clear();
            // With And, an entry must meet both date bounds. The conditions are cleared on every
            // call, so repeated filtering does not pile them up.
            ultraGridPatientRecord.DisplayLayout.Bands["Table"].ColumnFilters["TimeInserted"].LogicalOperator = FilterLogicalOperator.And;

            // A value of 0 or less adds no condition and shows every date. For example, lastXMonth
            // = 3 keeps entries from midnight three calendar months before today up to 23:59:59
            // today; AddMonths moves the day back to the month's last day when needed.
            if (lastXMonth > 0)
            {
                ultraGridPatientRecord.DisplayLayout.Bands["Table"].ColumnFilters["TimeInserted"].FilterConditions.Add(
                    FilterComparisionOperator.GreaterThanOrEqualTo,
                    DateTime.Today.AddMonths(-lastXMonth));
                ultraGridPatientRecord.DisplayLayout.Bands["Table"].ColumnFilters["TimeInserted"].FilterConditions.Add(
                    FilterComparisionOperator.LessThanOrEqualTo,
                    DateTime.Today.AddHours(23).AddMinutes(59).AddSeconds(59));
            }
            //filter by AccountingMode


            ultraGridPatientRecord.DisplayLayout.Bands["Table"].ColumnFilters["AbrechnungsArt"].FilterConditions.Clear();
            // For AccountingMode.All no condition is added, so entries of every billing type are
            // shown.
            if (accountingMode != Dorrezo.Evlerio.Security.AccountingMode.All)
                ultraGridPatientRecord.DisplayLayout.Bands["Table"].ColumnFilters["AbrechnungsArt"].FilterConditions.Add(
                    FilterComparisionOperator.Equals,
                    accountingMode);

            //filter entry types
            ultraGridPatientRecord.DisplayLayout.Bands["Table"].ColumnFilters["IdEntryType"].FilterConditions.Clear();
            // With Or, an entry passes if its IdEntryType equals any one of the listed types.
            ultraGridPatientRecord.DisplayLayout.Bands["Table"].ColumnFilters["IdEntryType"].LogicalOperator = FilterLogicalOperator.Or;
            // An empty dictionary adds no condition, so entries of every type are shown.
            if (entryTypes.Values.Count > 0)
            {
                foreach (EntryType type in entryTypes.Values)
                {
                    ultraGridPatientRecord.DisplayLayout.Bands["Table"].ColumnFilters["IdEntryType"].FilterConditions.Add(
                        FilterComparisionOperator.Equals,
                        type.TypeLong);
                }
            }
        }
        #endregion
    }
}
