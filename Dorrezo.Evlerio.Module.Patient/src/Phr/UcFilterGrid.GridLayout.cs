/*
 * Loads the patient's record entries into an Infragistics grid and shapes its bands: "Table" holds
 * the entries, "Relation1" their file details (fileDescription, FileUrl), and "Relation2" is
 * hidden. InitializeGridCore drives the whole sequence. It fetches and binds the data set, hides
 * and styles columns, reapplies the current filter, calls ApplyGridLayout, then expands and sorts
 * the rows. It then restores the column chooser from settings stored per user and workstation and
 * ends with ShowSpecialRowInformation, which colours, marks and folds rows. The shared _IsInit
 * flag is raised around binding, filtering and the settings steps and lowered before the final
 * SelectionCountChanged event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Services.Printing.Contract;
using Dorrezo.Evlerio.Services.Printing.Common;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.Patient.Phr
{
    using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
    /// <summary>
    /// Filtergrid im Bereich PHR.
    /// </summary>
    public partial class UcFilterGrid : UserControl
    {
        #region ApplyGridLayout

        /// <summary>
        /// Arranges the file detail band. It only works once data binding has created the bands, so
        /// InitializeGridCore calls it after the detail columns are hidden and styled.
        /// </summary>
        private void ApplyGridLayout()
        {
            //the entry detail, which only has one entry
            UltraGridBand entryDetailBand = ultraGridPatientRecord.DisplayLayout.Bands["Table"];
            
            entryDetailBand = ultraGridPatientRecord.DisplayLayout.Bands["Relation1"];
            // GroupLayout is what makes the RowLayoutColumnInfo origin and span values set below
            // take effect for this band.
            entryDetailBand.RowLayoutStyle = RowLayoutStyle.GroupLayout;
            // Origin 0,0 with a span of one by one puts fileDescription in the top-left layout
            // cell, filling exactly one cell.
            RowLayoutColumnInfo m_DetailColumnInfo = entryDetailBand.Columns["fileDescription"].RowLayoutColumnInfo;
            m_DetailColumnInfo.SpanX = 1;
            m_DetailColumnInfo.SpanY = 1;
            m_DetailColumnInfo.OriginX = 0;
            m_DetailColumnInfo.OriginY = 0;
        }

        #endregion

        #region InitializeGridCore

        /// <summary>
        /// Builds the grid from scratch, and the order of steps matters. Binding must happen before
        /// any band lookup, since the bands only exist afterwards. UpdateEntryTypes runs before
        /// IdEntryType is styled and its editor read. Filter runs before row appearance is set.
        /// ShowSpecialRowInformation runs last, once rows are expanded and sorted, because it walks
        /// the rows as they are then displayed.
        /// </summary>
        private void InitializeGridCore()
        {
            // The using scope disposes the CursorControl on every exit, including the early return
            // after a failed binding.
            using (new CursorControl())
            {
                // The request takes the selected cost center's ID, the patient ID and the current
                // user's ID directly. UmService.GetSelectedCostCenter() and PatientRecord.Patient
                // must therefore be non-null at this point.
                PatientRecordEntryRequest m_Request = new PatientRecordEntryRequest();
                m_Request.ClientType = FeatureProvider.ClientType;
                m_Request.CostCenterId = UmService.GetSelectedCostCenter().ID;
                m_Request.PatientId = this.PatientRecord.Patient.PatientID;
                m_Request.UserId = ((Party)World.Instance.CurrentUser).ID;
                m_Request.LastXMonth = PatientRecord.SelectedPhrTimeRange;

                // _Data replaces any previously loaded data set, so calling this method again
                // reloads the grid for the current PHR time range.
                _Data = PhrService.FilterAllEntries(m_Request);
                // _IsInit is raised only while SetDataBinding runs. It is lowered again on both
                // the normal path and the NullReferenceException path.
                _IsInit = true;
                try
                {
                    // If the service returns no data set, reading _Data.Tables throws
                    // NullReferenceException inside the try. Initialization then stops with the
                    // grid left unconfigured.
                    ultraGridPatientRecord.SetDataBinding(_Data, _Data.Tables[0].TableName);
                }
                catch (NullReferenceException)
                {
                    // On this path no layout, filter or settings step runs, and
                    // SelectionCountChanged is not raised.
                    _IsInit = false;
                    return;
                }
                _IsInit = false;

                //band for entry details
                UltraGridBand m_EntryBand = ultraGridPatientRecord.DisplayLayout.Bands["Table"];
                // Bands are looked up by key. "Relation1" carries the file rows of an entry, and
                // "Relation2" is hidden completely below.
                UltraGridBand m_EntryDetailBand = ultraGridPatientRecord.DisplayLayout.Bands["Relation1"];
                UltraGridBand m_EntryFileBand = ultraGridPatientRecord.DisplayLayout.Bands["Relation2"];

                // Hiding the band hides all of its rows as well, not only its headers.
                m_EntryFileBand.Hidden = true;
                // ExtendLastColumn stretches the last visible column so the columns fill the grid
                // width.
                ultraGridPatientRecord.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
                ultraGridPatientRecord.DisplayLayout.GroupByBox.Hidden = true;

                // Neighbouring rows with equal TimeInserted values never merge into one cell.
                m_EntryBand.Columns["TimeInserted"].MergedCellStyle = MergedCellStyle.Never;
                // No connector lines, solid borders and zero inter-band spacing make detail rows
                // sit flush under their entry.
                ultraGridPatientRecord.DisplayLayout.RowConnectorStyle = RowConnectorStyle.None;
                m_EntryBand.Override.BorderStyleRow = UIElementBorderStyle.Solid;
                m_EntryBand.Override.BorderStyleCell = UIElementBorderStyle.Solid;
                ultraGridPatientRecord.DisplayLayout.InterBandSpacing = 0;
                    
                // Columns cannot be moved, and they can be resized only by dragging in the header
                // area.
                m_EntryBand.Override.AllowColMoving = AllowColMoving.NotAllowed;
                m_EntryBand.Override.ColumnSizingArea = ColumnSizingArea.HeadersOnly;
                // The week column stays hidden, but WeekGroupByComparer still decides the order of
                // group rows whenever the grid is grouped by week.
                m_EntryBand.Columns["week"].Hidden = true;
                m_EntryBand.Columns["week"].GroupByComparer = new WeekGroupByComparer();

                // Hidden columns remain in the bound data. ShowSpecialRowInformation still reads
                // values such as Invoiced and the ARGB colour from their cells.
                m_EntryBand.Columns["IdEntry"].Hidden = true;
                m_EntryBand.Columns["PatientID"].Hidden = true;
                m_EntryBand.Columns["IdEntryDetail"].Hidden = true;
                m_EntryBand.Columns["IsPrgImport"].Hidden = true;
                m_EntryBand.Columns["ColorArgb"].Hidden = true;
                m_EntryBand.Columns["ColorMarker"].Hidden = true;
                m_EntryBand.Columns["TimeInserted"].Hidden = true;
                m_EntryBand.Columns["TimeInserted1"].Hidden = true;
                m_EntryBand.Columns["Display"].Hidden = true;
                m_EntryBand.Columns["SearchField"].Hidden = true;
                m_EntryBand.Columns["ShortText"].Hidden = true;
                m_EntryBand.Columns["IsExpanded"].Hidden = true;
                m_EntryBand.Columns["HasAttachments"].Hidden = true;
                m_EntryBand.Columns["Col"].Hidden = true;
                m_EntryBand.Columns["IsShortened"].Hidden = true;
                m_EntryBand.Columns["ExportStatusToPrg"].Hidden = true;
                m_EntryBand.Columns["AbrechnungsArt"].Hidden = true;
                // Invoiced and EPA may be absent from the result, so they are checked with Exists.
                // All other keys here are looked up without a check.
                if (m_EntryBand.Columns.Exists("Invoiced")) m_EntryBand.Columns["Invoiced"].Hidden = true;
                if (m_EntryBand.Columns.Exists("EPA")) m_EntryBand.Columns["EPA"].Hidden = true;
                m_EntryBand.Columns["SortNumber"].Hidden = true;
                m_EntryBand.Columns["StyleHint"].Hidden = true;
                m_EntryBand.Columns["BSNR"].Hidden = true;
                m_EntryBand.Columns["ReadOnly"].Hidden = true;

                // Marker and action columns show no sort indicator in their headers.
                m_EntryBand.Columns["AttachmentMarker"].SortIndicator = SortIndicator.Disabled;
                m_EntryBand.Columns["EntryTypeMarker"].SortIndicator = SortIndicator.Disabled;
                m_EntryBand.Columns["Click"].SortIndicator = SortIndicator.Disabled;
                m_EntryBand.Columns["IsSelected"].SortIndicator = SortIndicator.Disabled;
                // DetailTextLong sizes itself against every row of the band, not only the visible
                // ones.
                m_EntryBand.Columns["DetailTextLong"].Layout.Override.ColumnAutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;

                m_EntryDetailBand.Columns["IDPatientRecordEntry"].Hidden = true;
                m_EntryDetailBand.Columns["IdEntryFile"].Hidden = true;
                m_EntryDetailBand.Columns["FileUrl"].Hidden = true;
                // Detail rows are shown without column headers.
                m_EntryDetailBand.ColHeadersVisible = false;

                // A click selects the whole row everywhere except DetailTextLong and IsSelected,
                // which enter edit mode instead.
                ultraGridPatientRecord.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
                m_EntryBand.Columns["DetailTextLong"].CellClickAction = CellClickAction.Edit;
                m_EntryBand.Columns["DetailTextLong"].Editor = new AllowEditEditorWithText(false);

                m_EntryBand.Columns["IsSelected"].CellClickAction = CellClickAction.Edit;

                // Headers stay fixed at the top while the rows scroll.
                ultraGridPatientRecord.DisplayLayout.Override.HeaderPlacement = HeaderPlacement.FixedOnTop;
                ultraGridPatientRecord.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;

                // Runs before IdEntryType becomes a drop-down list and before that column's editor
                // is read further down.
                this.UpdateEntryTypes();

                m_EntryBand.Columns["IdEntryType"].Style = ColumnStyle.DropDownList;
                // TimeInserted is shown as a date, and Disabled activation means its cells cannot
                // be activated or edited.
                m_EntryBand.Columns["TimeInserted"].Style = ColumnStyle.Date;
                m_EntryBand.Columns["TimeInserted"].CellActivation = Activation.Disabled;

                m_EntryBand.Columns["IsSelected"].Style = ColumnStyle.CheckBox;
                CheckEditor m_Editor = (CheckEditor)m_EntryBand.Columns["IsSelected"].Editor;

                m_EntryBand.Columns["ColorMarkerShow"].Style = ColumnStyle.Default;

                // By default, grouped-by columns stay visible. TimeInserted, IdEntryType and
                // UserUpdated override this further down and hide themselves when grouped.
                ultraGridPatientRecord.DisplayLayout.Override.GroupByColumnsHidden = DefaultableBoolean.False;
                ultraGridPatientRecord.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
                ultraGridPatientRecord.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.NotAllowed;
                ultraGridPatientRecord.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;

                // Detail cells are drawn like links: blue, underlined, with a hand cursor.
                m_EntryDetailBand.Override.CellAppearance.ForeColor = Color.Blue;
                m_EntryDetailBand.Override.CellAppearance.Cursor = Cursors.Hand;
                m_EntryDetailBand.Override.CellAppearance.FontData.Underline = DefaultableBoolean.True;

                m_EntryBand.Columns["Col"].ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnMouseEnter;
                m_EntryBand.Columns["DetailTextLong"].Layout.Override.TipStyleCell = TipStyle.Hide;

                // The as-casts expect the CheckBox style to give IsSelected a CheckEditor, and the
                // two combo columns to use an EditorWithCombo. Otherwise the result is null and
                // the following line throws.
                CheckEditor m_EditorCheckbox = m_EntryBand.Columns["IsSelected"].Editor as CheckEditor;
                m_EditorCheckbox.CheckAlign = ContentAlignment.TopCenter;

                EditorWithCombo m_IdEntryTypeColumnEditor = m_EntryBand.Columns["IdEntryType"].Editor as EditorWithCombo;
                m_IdEntryTypeColumnEditor.ButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;

                EditorWithCombo m_ColumnEntryTypeMarker = m_EntryBand.Columns["EntryTypeMarker"].Editor as EditorWithCombo;
                m_ColumnEntryTypeMarker.ButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;

                m_EntryBand.Columns["TimeInserted"].HiddenWhenGroupBy = DefaultableBoolean.True;
                m_EntryBand.Columns["IdEntryType"].HiddenWhenGroupBy = DefaultableBoolean.True;
                m_EntryBand.Columns["UserUpdated"].HiddenWhenGroupBy = DefaultableBoolean.True;

                // Reapplies the current _Filter to the newly bound rows while _IsInit is raised.
                _IsInit = true;
                Filter(_Filter);
                _IsInit = false;

                // Rows get their height from their content, which lets the multi-line
                // DetailTextLong cells show several lines.
                this.ultraGridPatientRecord.DisplayLayout.Override.RowSizing = RowSizing.AutoFixed;

                //detail settings
                m_EntryBand.Columns["DetailTextLong"].CellMultiLine = DefaultableBoolean.True;

                // Detail columns neither autosize nor resize, and FileUrl keeps a fixed width of
                // 75 pixels.
                m_EntryDetailBand.Override.ColumnAutoSizeMode = ColumnAutoSizeMode.None;
                m_EntryDetailBand.Override.AllowColSizing = AllowColSizing.None;
                m_EntryDetailBand.Columns["FileUrl"].Width = 75;


                //headertext
                m_EntryBand.Columns["TimeInserted"].Header.Caption = SR.PhrHeaderStartTime;
                m_EntryBand.Columns["IdEntryType"].Header.Caption = SR.PhrHeaderIdEntryType;
                m_EntryBand.Columns["UserUpdated"].Header.Caption = SR.PhrHeaderUserUpdated;
                m_EntryBand.Columns["DetailTextLong"].Header.Caption = SR.PhrHeaderDetailTextLong;
                m_EntryBand.Columns["ColorMarker"].Header.Caption = SR.PhrHeaderColorMarker;
                // Marker and button columns get empty captions, so their headers show only the
                // images assigned below.
                m_EntryBand.Columns["Col"].Header.Caption = string.Empty;
                m_EntryBand.Columns["Click"].Header.Caption = string.Empty;
                m_EntryBand.Columns["EntryTypeMarker"].Header.Caption = string.Empty;
                m_EntryBand.Columns["AttachmentMarker"].Header.Caption = string.Empty;
                m_EntryBand.Columns["HasAttachments"].Header.Caption = string.Empty;
                m_EntryBand.Columns["ColorMarkerShow"].Header.Caption = string.Empty;
                m_EntryBand.Columns["ExportStatusToPrgMarker"].Header.Caption = string.Empty;
                m_EntryBand.Columns["CareProvider"].Header.Caption = SR.PhrHeaderCareProvider;
                m_EntryBand.Columns["Schein"].Header.Caption = SR.PhrHeaderSchein;
                m_EntryBand.Columns["CostCenterName"].Header.Caption = SR.PhrHeaderCostCenterName;

                // Clicking ColorMarkerShow selects just that cell rather than the row.
                m_EntryBand.Columns["ColorMarkerShow"].CellClickAction = CellClickAction.CellSelect;

                //Header images
                m_EntryBand.Columns["AttachmentMarker"].Header.Appearance.Image = imageList1.Images["documents"];
                m_EntryBand.Columns["AttachmentMarker"].Header.Appearance.ImageHAlign = HAlign.Center;
                m_EntryBand.Columns["AttachmentMarker"].Header.Appearance.ImageVAlign = VAlign.Middle;

                // The Click header starts with the navigate_close image. ShowSpecialRowInformation
                // switches it to ArrowClosed and sets its Tag when ShowAllEntries is stored as
                // true.
                m_EntryBand.Columns["Click"].Header.Appearance.Image = imageList1.Images["navigate_close"];
                m_EntryBand.Columns["Click"].Header.Appearance.ImageHAlign = HAlign.Center;
                m_EntryBand.Columns["Click"].Header.Appearance.ImageVAlign = VAlign.Middle;

                // The logo is scaled by _ZoomFactor as a percentage. For example, a 16-by-16 image
                // at a factor of 150 becomes 16 * 150 / 100 = 24 pixels on each side.
                m_EntryBand.Columns["ExportStatusToPrgMarker"].Header.Appearance.Image = PhrHelper.ResizeBitmap((Bitmap)imageList1.Images["Logo_Prg"], imageList1.Images["Logo_Prg"].Width * _ZoomFactor / 100, imageList1.Images["Logo_Prg"].Height * _ZoomFactor / 100);
                m_EntryBand.Columns["ExportStatusToPrgMarker"].Header.Appearance.ImageHAlign = HAlign.Center;
                m_EntryBand.Columns["ExportStatusToPrgMarker"].Header.Appearance.ImageVAlign = VAlign.Middle;
                // The export marker selects the row when clicked and is shown even though
                // ExportStatusToPrg itself is hidden.
                m_EntryBand.Columns["ExportStatusToPrgMarker"].CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
                m_EntryBand.Columns["ExportStatusToPrgMarker"].Hidden = false;

                // The handler is attached here and also invoked directly further down, so the
                // initial size is applied without waiting for a resize.
                this.ultraGridPatientRecord.Resize += new EventHandler(UltraGridPatientRecord_Resize);
                m_EntryDetailBand.Override.BorderStyleRow = UIElementBorderStyle.None;
                m_EntryDetailBand.Override.BorderStyleCell = UIElementBorderStyle.None;
                // CheckOnExpand shows an expansion indicator until a row is expanded and found to
                // have no children.
                ultraGridPatientRecord.DisplayLayout.Override.ExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
                this.ultraGridPatientRecord.DisplayLayout.Override.TipStyleScroll = TipStyle.Show;
                m_EntryBand.Columns["Click"].CellClickAction = CellClickAction.Edit;
                m_EntryBand.Columns["Click"].Style = ColumnStyle.Button;
                m_EntryBand.Columns["Click"].ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
                // Sorting by TimeInserted goes through DateComparer instead of the default
                // comparison.
                m_EntryBand.Columns["TimeInserted"].SortComparer = new DateComparer();
                // Cell buttons in this band, such as those in Col and Click, share grid colours
                // and the ArrowOpened image.
                m_EntryBand.Override.CellButtonAppearance.BackColor = Dorrezo.Evlerio.Client.UI.EvlerioColors.BackColorGrid;
                m_EntryBand.Override.CellButtonAppearance.BorderColor = Dorrezo.Evlerio.Client.UI.EvlerioColors.BackColorHeader;
                m_EntryBand.Override.CellButtonAppearance.BorderColor3DBase = Dorrezo.Evlerio.Client.UI.EvlerioColors.BackColorHeader;
                m_EntryBand.Override.CellButtonAppearance.Image = imageList1.Images["ArrowOpened"];
                m_EntryBand.Override.CellButtonAppearance.ImageBackground = imageList1.Images["ArrowOpened"];
                ultraGridPatientRecord.DisplayLayout.Appearance.BackColor = Color.White;
                ultraGridPatientRecord.DisplayLayout.Appearance.BorderColor = Color.Silver;
                ultraGridPatientRecord.DisplayLayout.Override.RowAppearance.BorderColor = SystemColors.Control;
                ultraGridPatientRecord.DisplayLayout.Override.CellAppearance.BorderColor = SystemColors.Control;
                ultraGridPatientRecord.DisplayLayout.Override.GroupByRowAppearance.ForeColor = Dorrezo.Evlerio.Client.UI.EvlerioColors.ForeColorGrid;
                ultraGridPatientRecord.DisplayLayout.Override.GroupByRowAppearance.BackColor2 = Dorrezo.Evlerio.Client.UI.EvlerioColors.BackColorGroup;
                ultraGridPatientRecord.DisplayLayout.Override.GroupByRowAppearance.BackColor = Dorrezo.Evlerio.Client.UI.EvlerioColors.BackColorGroup;
                m_EntryBand.Columns["AttachmentMarker"].CellAppearance.ImageVAlign = VAlign.Top;
                m_EntryBand.Columns["AttachmentMarker"].CellAppearance.ImageHAlign = HAlign.Center;
                m_EntryBand.Columns["Col"].ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
                ultraGridPatientRecord.DisplayLayout.Override.ActiveRowAppearance = null;

                //detail tables of other entries
                ApplyGridLayout();

                //expand all rows
                ultraGridPatientRecord.Rows.ExpandAll(false);

                // The creation filter gets this control and the close/open images, and it is
                // installed after all rows are expanded.
                ultraGridPatientRecord.CreationFilter = new GroupByRowCreationFilter(this, (Bitmap)imageList1.Images["navigate_close"], (Bitmap)imageList1.Images["navigate_open"]);

                // Sorting runs after filtering and expansion, so it orders the rows that are
                // actually displayed.
                SortUltraGrid();

                // _IsInit stays raised through the menu, column, resize, selection and row-marking
                // steps, and is lowered only before the selection event.
                _IsInit = true;

                //set column chooser menu items
                benutzerToolStripMenuItem.Checked = true;
                // All five column chooser items start checked. Only the names found in the stored
                // hidden list uncheck them below.
                behandlerToolStripMenuItem.Checked = true;
                scheinToolStripMenuItem.Checked = true;
                farbmarkerToolStripMenuItem.Checked = true;
                nBSToolStripMenuItem.Checked = true;

                // Settings are stored per user ID and per workstation name under the PhrView path.
                // ShowSpecialRowInformation reads the same container.
                IPropertyContainer m_Container = AppRuntime.PropertyService.GetPropertyContainer(((Party)World.Instance.CurrentUser).ID, UncPathHelper.BuildDbsUncPath("/PhrView/ComputerName/" + AppRuntime.GetWorkStationName() + "/"), false); 
                // The stored value is a semicolon-separated list of column names. For example,
                // "A;B" yields the entries A and B, while an empty stored string yields one empty
                // entry and hides nothing.
                List<string> m_HiddenColumns = new List<string>(m_Container.GetString(SR.UcFilterGrid_HiddenColumns_Key, "<notset>").Split(';'));

                // "<notset>" is in the list when no value is stored, because it is the default
                // passed to GetString. Only then, and only if the current cost center has exactly
                // one care provider, is the Behandler column added as hidden. With no current cost
                // center, or with zero or several providers, it stays visible.
                if (m_HiddenColumns.Contains("<notset>"))
                {
                    //if more than one career provider is available, the career provider column will be shown by default
                    if (ServiceManager.GetService<IScheinManagementService>().CurrentCostCenter != null  && ServiceManager.GetService<IScheinManagementService>().CurrentCostCenter.CareProviders.Length == 1)
                        m_HiddenColumns.Add(SR.PhrColumnBehandler);
                }

                // Each stored column name unchecks its matching menu item. Names that match none
                // of the five are ignored.
                if (m_HiddenColumns.Contains(SR.PhrColumnBenutzer))
                {
                    benutzerToolStripMenuItem.Checked = false;
                }
                if (m_HiddenColumns.Contains(SR.PhrColumnBehandler))
                {
                    behandlerToolStripMenuItem.Checked = false;
                }
                if (m_HiddenColumns.Contains(SR.PhrColumnSchein))
                {
                    scheinToolStripMenuItem.Checked = false;
                }
                if (m_HiddenColumns.Contains(SR.PhrColumnColorMarker))
                {
                    farbmarkerToolStripMenuItem.Checked = false;
                }
                if (m_HiddenColumns.Contains(SR.PhrColumnCostCenter))
                {
                    nBSToolStripMenuItem.Checked = false;
                }
                // HideColumns runs only after every menu item has its final checked state.
                this.HideColumns();

                // Calls the resize handler once by hand so the column widths fit the grid right
                // away.
                this.UltraGridPatientRecord_Resize(this, EventArgs.Empty);

                // CheckSelection and ShowSpecialRowInformation still run with _IsInit raised.
                this.CheckSelection();

                this.ShowSpecialRowInformation();

                // _IsInit is lowered before the event below is raised.
                _IsInit = false;

                //Simulates a SelectionCountChanged-Event for the first time when contents 
                //are initialized
                bool m_ShouldShowSign;
                // HasSelectedEntries returns the selection count and the sign flag. Passing them
                // in the event gives listeners the initial state as though the selection had just
                // changed.
                int m_Selection = this.HasSelectedEntries(out m_ShouldShowSign);
                this.OnSelectionCountChanged(new SelectionCountChangedEventArgs(m_Selection, m_ShouldShowSign));
            }
        }

        #endregion

        #region ShowSpecialRowInformation
        
        /// <summary>
        /// Reads this workstation's PHR display settings, then optionally expands all entries and
        /// colours entry rows. It also borders the first date group of each new quarter and folds
        /// runs of same-type entries. InitializeGridCore calls it after the rows are expanded,
        /// filtered and sorted, because it walks the rows in their displayed order.
        /// </summary>
        private void ShowSpecialRowInformation()
        {            
            UltraGridBand m_EntryBand = this.ultraGridPatientRecord.DisplayLayout.Bands["Table"];
            // This is the same per-user, per-workstation container that InitializeGridCore reads
            // for hidden columns.
            IPropertyContainer container = AppRuntime.PropertyService.GetPropertyContainer(((Party)World.Instance.CurrentUser).ID, UncPathHelper.BuildDbsUncPath("/PhrView/ComputerName/" + AppRuntime.GetWorkStationName() + "/"), false);
         
            //Read the configuration for PHR
            bool groupDDiaEntries = container.GetBoolean("GroupDDiaEntries", false);
            // Every flag defaults to false when it has not been stored.
            bool groupLeiEntries = container.GetBoolean("GroupLeiEntries", false);
            bool showAllEntries = container.GetBoolean("ShowAllEntries", false);
            // When ShowAllEntries is set, the Click header is switched to ArrowClosed, with a
            // matching Tag, before all entries are expanded.
            if (showAllEntries)
            {
                m_EntryBand.Columns["Click"].Header.Tag = "ArrowClosed";
                m_EntryBand.Columns["Click"].Header.Appearance.Image = imageList1.Images["ArrowClosed"];
                this.ExpandEntries(true);
            }
            bool colorWholeRow = container.GetBoolean("ColorWholeRow", false);
            // Colours are stored as ARGB integers. A missing value falls back to white.
            Color colorForAccountedLeistungen = Color.FromArgb(container.GetInt32("ColorForAccountedLeistungen", Color.White.ToArgb()));
            Color colorForEPA = Color.FromArgb(container.GetInt32("ColorForEPA", Color.White.ToArgb()));
            // Invoiced and EPA are checked once here. A missing column skips its colour rule in
            // every row.
            bool hasInvoiced = m_EntryBand.Columns.Exists("Invoiced");
            bool hasEPA = m_EntryBand.Columns.Exists("EPA");

            //At first color all EntryType depending color
            if (colorWholeRow)
            {
                // Top-level rows with children are group rows that have no colour of their own, so
                // the colour goes to their child rows in the entry band. The priority is Invoiced
                // = 1 first, then EPA = 1, then the row's stored ARGB value. For example, Invoiced
                // 0 with EPA 1 gives the EPA colour.
                foreach (UltraGridRow room in this.ultraGridPatientRecord.Rows)
                {
                    //if row is a parent no ARGB could be found, so color it depending on Invoiced-Value of the child elements
                    if (room.HasChild(false))
                    {
                        foreach (UltraGridRow statement in room.ChildBands[0].Rows)
                        {
                            if (statement.Band.Equals(m_EntryBand))
                            {
                                // int.Parse requires each checked cell to hold integer text. A row
                                // with Invoiced 1 gets the accounted colour even when its EPA is
                                // also 1.
                                if (hasInvoiced && int.Parse(statement.Cells["Invoiced"].Value.ToString()) == 1)
                                    statement.Appearance.BackColor = colorForAccountedLeistungen;
                                else if (hasEPA && int.Parse(statement.Cells["ePA"].Value.ToString()) == 1)
                                    statement.Appearance.BackColor = colorForEPA;
                                else
                                    statement.Appearance.BackColor = Color.FromArgb(int.Parse(statement.Cells["ColorARGB"].Value.ToString()));
                            }
                        }
                    }
                    else
                    {
                        if (hasInvoiced && int.Parse(room.Cells["Invoiced"].Value.ToString()) == 1)
                            room.Appearance.BackColor = colorForAccountedLeistungen;
                        else if (hasEPA && int.Parse(room.Cells["ePA"].Value.ToString()) == 1)
                            room.Appearance.BackColor = colorForEPA;
                        else
                            room.Appearance.BackColor = Color.FromArgb(int.Parse(room.Cells["ColorARGB"].Value.ToString()));
                    }
                }
            }
            else
            {
                // Without ColorWholeRow, only invoiced or EPA rows are recoloured. All other rows
                // keep their current appearance.
                foreach (UltraGridRow room in this.ultraGridPatientRecord.Rows)
                {
                    //if row is a parent no ARGB could be found, so color it depending on Invoiced-Value of the child elements
                    if (room.HasChild(false))
                    {
                        foreach (UltraGridRow statement in room.ChildBands[0].Rows)
                        {
                            // Only child rows that belong to the entry band are coloured. Rows
                            // from other bands are passed over.
                            if (statement.Band == this.ultraGridPatientRecord.DisplayLayout.Bands["Table"])
                            {
                                if (hasInvoiced && int.Parse(statement.Cells["Invoiced"].Value.ToString()) == 1)
                                    statement.Appearance.BackColor = colorForAccountedLeistungen;
                                else if (hasEPA && int.Parse(statement.Cells["ePA"].Value.ToString()) == 1)
                                    statement.Appearance.BackColor = colorForEPA;
                            }
                        }
                    }
                    else
                    {
                        if (hasInvoiced && int.Parse(room.Cells["Invoiced"].Value.ToString()) == 1)
                            room.Appearance.BackColor = colorForAccountedLeistungen;
                        else if (hasEPA && int.Parse(room.Cells["ePA"].Value.ToString()) == 1)
                            room.Appearance.BackColor = colorForEPA;
                    }
                }
            }

            //Mark the first date row of each new quarter
            UltraGridGroupByRow lastDateRow = null;

            // Walks the top-level rows in display order and compares each visible date group row
            // with the reference group row.
            foreach (UltraGridRow thisRow in this.ultraGridPatientRecord.DisplayLayout.Rows)
            {
                // The first visible group row becomes the reference, and it never gets a border
                // itself.
                if (lastDateRow == null && (thisRow is UltraGridGroupByRow) && !thisRow.IsFilteredOut)
                    lastDateRow = thisRow as UltraGridGroupByRow;
                else if (thisRow is UltraGridGroupByRow && !thisRow.IsFilteredOut)
                {
                    // Group rows whose value is not a DateTime, such as rows grouped by another
                    // column, are skipped.
                    if ((thisRow as UltraGridGroupByRow).Value is DateTime)
                    {
                        DateTime earlierDate = (DateTime)lastDateRow.Value;
                        DateTime currentDate = (DateTime)(thisRow as UltraGridGroupByRow).Value;

                        Quarter earlierQuarter = new Quarter(earlierDate);
                        Quarter currentQuarter = new Quarter(currentDate);

                        // Two dates share a quarter when their Quarter objects have the same start
                        // date. For example, a May group followed by an April group of the same
                        // year stays in one quarter, and the reference moves to the earlier April
                        // group.
                        if (currentQuarter.GetStartDate().Equals(earlierQuarter.GetStartDate()))
                        {
                            if (currentDate < earlierDate)
                                lastDateRow = thisRow as UltraGridGroupByRow;
                        }
                        else
                        {
                            lastDateRow = thisRow as UltraGridGroupByRow;
                            // A date in a different quarter becomes the new reference and gets a
                            // gray border. For example, a March group after that April group is
                            // bordered.
                            lastDateRow.Appearance.BorderColor = Color.Gray;
                        }
                    }
                }
            }

            #region Group certain EntryTypeIDs
            // The single | evaluates both flags, and the block runs when either grouping is
            // enabled.
            if (groupDDiaEntries | groupLeiEntries)
            {
                // The counter counts the rows after the head of a run. A value above 1 therefore
                // means at least three consecutive rows.
                int sameEntryTypeIDs = 0;
                int lastEntryTypeID = 0;
                char[] trimchar = new char[] {',', ' '};
                UltraGridRow lastRow = null;

                // Each top-level row is treated as one date group whose first child band holds the
                // entries to group.
                foreach (UltraGridRow daterow in ultraGridPatientRecord.DisplayLayout.Rows)
                {
                    //Lei-Entries
                    if (groupLeiEntries)
                    {
                        // State is reset for every date row, so a run never spans two date groups.
                        sameEntryTypeIDs = 0;
                        lastEntryTypeID = 0;
                        lastRow = null;

                        foreach (UltraGridRow leirow in daterow.ChildBands[0].Rows)
                        {
                            //Group Lei's
                            if (int.Parse(leirow.Cells["IDEntryType"].Value.ToString()) == 20)
                            {
                                //current entry before is a Lei-entry
                                if (lastEntryTypeID == 20)
                                {
                                    // A Lei row with the same Schein as the run head extends the
                                    // run. For example, four such rows in a row bring the counter
                                    // to 3, and the run's head is folded.
                                    if (lastRow != null && lastRow.Cells["Schein"].Value.Equals(leirow.Cells["Schein"].Value))
                                        sameEntryTypeIDs++;
                                    else
                                    {
                                        // A Lei row with a different Schein closes the previous
                                        // run, folding it if it was long enough, and starts a new
                                        // run with itself as head.
                                        if (lastRow != null && sameEntryTypeIDs > 1)
                                        {
                                            //fold a row, which contains the ChildBand
                                            FoldGroup(lastRow.Cells[0]);
                                        }
                                        lastRow = leirow;
                                        sameEntryTypeIDs = 0;
                                    }
                                }
                                else
                                {
                                    // A Lei row that follows a non-Lei row, or that is the first
                                    // row, starts a new run.
                                    lastRow = leirow;
                                    sameEntryTypeIDs = 0;
                                }
                            }
                            //current entry is no Lei-entry --> clear all variables and fold the row before
                            else
                            {
                                // Any other entry type ends the current run, folding it when it
                                // has three or more rows. The counter is reset when the next Lei
                                // row starts a run.
                                if (lastRow != null && sameEntryTypeIDs > 1)
                                {
                                    //fold a row, which contains the ChildBand
                                    FoldGroup(lastRow.Cells[0]);
                                }
                                lastRow = null;
                            }
                            // The type is recorded for every row, so a Lei row right after another
                            // type always starts fresh.
                            lastEntryTypeID = int.Parse(leirow.Cells["IDEntryType"].Value.ToString());
                        }
                        //fold the last row if necessary
                        if (lastRow != null && sameEntryTypeIDs > 1)
                        {
                            //fold a row, which contains the ChildBand
                            FoldGroup(lastRow.Cells[0]);
                            // Folds a run that reaches the end of the date group's rows. A run of
                            // only two rows (counter 1) is never folded.
                            lastRow = null;
                        }
                    }

                    //DDia-Entries
                    if (groupDDiaEntries)
                    {
                        // DDia entries (type 24) follow the same run rules in a separate pass,
                        // with state reset so the Lei pass does not carry over.
                        sameEntryTypeIDs = 0;
                        lastEntryTypeID = 0;
                        lastRow = null;

                        // DDia runs are also split by a change of Schein or by any other entry
                        // type in between.
                        foreach (UltraGridRow leirow in daterow.ChildBands[0].Rows)
                        {
                            //Group DDia's
                            if (int.Parse(leirow.Cells["IDEntryType"].Value.ToString()) == 24)
                            {
                                //current entry before is a DDia-entry
                                if (lastEntryTypeID == 24)
                                {
                                    if (lastRow != null && lastRow.Cells["Schein"].Value.Equals(leirow.Cells["Schein"].Value))
                                        sameEntryTypeIDs++;
                                    else
                                    {
                                        if (lastRow != null && sameEntryTypeIDs > 1)
                                        {
                                            //fold a row, which contains the ChildBand
                                            FoldGroup(lastRow.Cells[0]);
                                        }
                                        lastRow = leirow;
                                        sameEntryTypeIDs = 0;
                                    }
                                }
                                else
                                {
                                    lastRow = leirow;
                                    sameEntryTypeIDs = 0;
                                }
                            }
                            //current entry is no DDia-entry --> clear all variables and fold the row before
                            else
                            {
                                if (lastRow != null && sameEntryTypeIDs > 1)
                                {
                                    //fold a row, which contains the ChildBand
                                    FoldGroup(lastRow.Cells[0]);
                                }
                                lastRow = null;
                            }
                            lastEntryTypeID = int.Parse(leirow.Cells["IDEntryType"].Value.ToString());
                        }
                        //fold the last row if necessary
                        if (lastRow != null && sameEntryTypeIDs > 1)
                        {
                            //fold a row, which contains the ChildBand
                            FoldGroup(lastRow.Cells[0]);
                            lastRow = null;
                        }
                    }

                }
            }
            #endregion
        }

        #endregion

        #region event handler

        /// <summary>
        /// Marks every character key press as handled, so the default processing of that character
        /// does not take place.
        /// </summary>
        private void UcFilterGrid_KeyPress(object sender, KeyPressEventArgs e)
        {
                e.Handled = true;
        }
        #endregion
    }
}
