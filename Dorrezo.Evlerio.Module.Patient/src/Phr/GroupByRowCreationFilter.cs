using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Dorrezo.Evlerio.Module.Patient.Phr
{
    using ColumnHeader = Infragistics.Win.UltraWinGrid.ColumnHeader;
    // This adjusts the positioning of the checkbox, so that we
    // can have two separate toggle events. The select-all checkbox of the
    // header is handled in the CheckElem_ElementClick method, the checkbox
    // of each group by row in the CheckBox_ElementClick method.
    internal class GroupByRowCreationFilter : IUIElementCreationFilter
    {
        #region private members

        private System.Drawing.Bitmap _Open;
        private System.Drawing.Bitmap _Close;
        private System.Drawing.Bitmap _OpenScaled;
        private System.Drawing.Bitmap _CloseScaled;
        private int _ScaledSize = -1;
        private UcFilterGrid _FilterGrid = null;
        #endregion

        /// <summary>
        /// The open and close bitmaps are resized once per zoom level and reused, using the grid's
        /// ZoomFactor as a percentage.
        /// </summary>
        public GroupByRowCreationFilter(UcFilterGrid f, System.Drawing.Bitmap open, System.Drawing.Bitmap close)
        {
            _Open = open;
            _Close = close;
            _FilterGrid = f;
        }

        private System.Drawing.Bitmap GetIndicatorBitmap(bool expanded)
        {
            int size = 16 * _FilterGrid.ZoomFactor / 100;
            if (_OpenScaled == null || _CloseScaled == null || size != _ScaledSize)
            {
                _OpenScaled = PhrHelper.ResizeBitmap(_Open, size, size);
                _CloseScaled = PhrHelper.ResizeBitmap(_Close, size, size);
                _ScaledSize = size;
            }
            return expanded ? _CloseScaled : _OpenScaled;
        }

        #region IUIElementCreationFilter Members

        public void AfterCreateChildElements(UIElement uiElement)
        {
            // If this is the header element for the Checkbox,
            // then remove pre-added checkbox element and replace it
            // with a new one with its initial state based on the
            // last refreshed results.
            if (uiElement is HeaderUIElement)
            {
                HeaderUIElement headerElem = uiElement as HeaderUIElement;
                if (headerElem == null)
                    return;

                UltraGridBand band = (UltraGridBand)headerElem.GetContext(typeof(UltraGridBand), true);

                // Only the "IsSelected" column header gets the select-all checkbox; the first
                // child is taken to be the autocheck checkbox that is being replaced.
                if (band.Columns.Exists("IsSelected")
                    && headerElem.Header.Column == band.Columns["IsSelected"])
                {
                    // remove autocheck checkbox element and add one with correct state
                    uiElement.ChildElements.RemoveAt(0);
                    CheckBoxUIElement cBoxElem = new CheckBoxUIElement(uiElement);
                    CheckState checkState = CheckState.Unchecked;
                    // The header Tag stores the select-all state between redraws; it starts as
                    // Unchecked the first time.
                    if (!(headerElem.Header.Tag is CheckState))
                        headerElem.Header.Tag = checkState;
                    else
                        checkState = (CheckState)headerElem.Header.Tag;
                    cBoxElem.CheckState = checkState;
                    cBoxElem.ElementClick += new UIElementEventHandler(CheckElem_ElementClick);
                    uiElement.ChildElements.Add(cBoxElem);
                    // Places the box 3 pixels from the left and centres it vertically in the
                    // header.
                    cBoxElem.Rect = new System.Drawing.Rectangle(uiElement.Rect.X + 3,
                        uiElement.Rect.Y + (uiElement.Rect.Height - cBoxElem.CheckSize.Height) / 2,
                        cBoxElem.CheckSize.Width,
                        cBoxElem.CheckSize.Height);
                }
            }
            // if this is a GroupByRowDescription element ie the text element
            // in the group description, then we need to add a checkbox
            else if (uiElement is GroupByRowDescriptionUIElement)
            {
                UltraGridRow grow = uiElement.GetContext(typeof(UltraGridRow)) as UltraGridRow;
                if (grow == null)
                    return;

                // The row description is a child element of
                // GroupByRowUIElement element
                DependentTextUIElement textArea = (DependentTextUIElement)uiElement.GetDescendant(typeof(DependentTextUIElement));
                if (textArea == null)
                    return;

                CheckBoxUIElement cBox = new CheckBoxUIElement(uiElement);

                // Set the current state of a group box
                UltraGridGroupByRow parentRow = (UltraGridGroupByRow)cBox.GetAncestor(typeof(GroupByRowUIElement)).GetContext(
                    typeof(UltraGridGroupByRow));

                // The group row Tag holds its checkbox state, because the element is rebuilt on
                // each redraw and would otherwise lose it.
                if (parentRow.Tag == null)
                    parentRow.Tag = CheckState.Unchecked;
                else
                    cBox.CheckState = (CheckState)parentRow.Tag;

                UltraGridBand band = grow.Band;
                
                const int borderThickness = 0;

                // The width adds up the visible data columns so the description text spans them
                // all. Every one of these column names must exist in the band, or the indexer
                // fails.
                int totalWidth = band.Columns["Click"].Hidden ? 0 : band.Columns["Click"].Width;
                totalWidth += borderThickness;
                totalWidth += band.Columns["AttachmentMarker"].Hidden ? 0 : band.Columns["AttachmentMarker"].Width;
                totalWidth += borderThickness;
                totalWidth += band.Columns["TimeInserted"].Hidden ? 0 : band.Columns["TimeInserted"].Width;
                totalWidth += borderThickness;
                totalWidth += band.Columns["EntryTypeMarker"].Hidden ? 0 : band.Columns["EntryTypeMarker"].Width;
                totalWidth += borderThickness;
                totalWidth += band.Columns["IdEntryType"].Hidden ? 0 : band.Columns["IdEntryType"].Width;
                totalWidth += borderThickness;
                totalWidth += band.Columns["DetailTextLong"].Hidden ? 0 : band.Columns["DetailTextLong"].Width;
                totalWidth += borderThickness;
                totalWidth += band.Columns["UserUpdated"].Hidden ? 0 : band.Columns["UserUpdated"].Width;
                totalWidth += borderThickness;


                cBox.ElementClick += new UIElementEventHandler(CheckBox_ElementClick);
                uiElement.ChildElements.Add(cBox);
                // indent the content of the GroupBy projections by the scaled
                // image width + 1 pixel, otherwise the text is flushed with the expansion image
                textArea.Rect = new System.Drawing.Rectangle(uiElement.Rect.X + 16*_FilterGrid.ZoomFactor/100+1, uiElement.Rect.Y, totalWidth - 16*_FilterGrid.ZoomFactor/100 + 15, uiElement.Rect.Height);
                // The checkbox fills the space to the right of the text area.
                cBox.Rect = new System.Drawing.Rectangle(textArea.Rect.Right, textArea.Rect.Y, uiElement.Rect.Right - textArea.Rect.Right, textArea.Rect.Height);
            }

            // replace the expansion indicator text with images
            else if (uiElement is GroupByRowExpansionIndicatorUIElement)
            {
                // Remove the existing text and replace it with an image
                uiElement.Parent.ChildElements.Remove(uiElement);
                // The element is still used below for its Rect and Parent, so those must stay
                // readable after Dispose.
                uiElement.Dispose();

                // assign the expansion indicator to the parent
                // group by row description 
                UltraGridRow grow = uiElement.GetContext(typeof(UltraGridRow)) as UltraGridRow;
                if (grow == null)
                    return;

                // wrong parent rect. Setting to 0 to let the expansion
                // appear in the middle of the group by desc row
                System.Drawing.Rectangle eRect = uiElement.Rect;
                // A zero size keeps the removed indicator from taking space; Y is then centred in
                // the parent row.
                eRect.Width = 0;
                eRect.Height = 0;
                eRect.Y = uiElement.Parent.Rect.Y + (uiElement.Parent.Rect.Height - eRect.Height) / 2;
                uiElement.Rect = eRect;

                // place the correct expansion indicator 
                System.Drawing.Bitmap i2 = GetIndicatorBitmap(grow.IsExpanded);
                ClickImageUIElement clickElem = new ClickImageUIElement(uiElement.Parent, i2);
                clickElem.Rect = new System.Drawing.Rectangle(uiElement.Parent.Rect.X, uiElement.Parent.Rect.Y,  16 * _FilterGrid.ZoomFactor / 100, 16 * _FilterGrid.ZoomFactor / 100);
                // Maps white pixels to transparent so the icon blends with the row background.
                System.Drawing.Imaging.ColorMap colorMap = new System.Drawing.Imaging.ColorMap();
                colorMap.OldColor = System.Drawing.Color.White;
                colorMap.NewColor = System.Drawing.Color.Transparent;
                clickElem.ColorMaps = new System.Drawing.Imaging.ColorMap[] { colorMap };
                uiElement.Parent.ChildElements.Add(clickElem);
            }
        }


        // This is the group by checkbox elem click which will show/hide
        // all the filters in the group, and update each row indicating 
        // than it not hidden.
        private void CheckElem_ElementClick(object sender, UIElementEventArgs e)
        {
            // get the calling checkbox
            CheckBoxUIElement clickElem = e.Element as CheckBoxUIElement;
            if (clickElem == null)
                return;

            // get the header that hosts the checkbox
            HeaderUIElement headerElem = clickElem.GetAncestor(typeof(HeaderUIElement)) as HeaderUIElement;
            ColumnHeader ch = headerElem.GetContext(typeof(ColumnHeader)) as ColumnHeader;

            // set the header's state to that of the clicked events state
            ch.Tag = clickElem.CheckState;

            // get the UltraGrid Control, for sanity
            UltraGrid grid = (UltraGrid)clickElem.GetAncestor(typeof(UltraGridUIElement)).GetContext(typeof(UltraGrid));

            // For every row we need to update its hidden state with the
            // the checkbox state.
            foreach (UltraGridRow row in grid.DisplayLayout.Rows)
            {
                // Group rows take the state in their Tag and pass it to their children. Top-level
                // data rows are set directly.
                if (row is UltraGridGroupByRow)
                {
                    row.Tag = clickElem.CheckState;
                    foreach (UltraGridRow r in ((UltraGridGroupByRow)row).Rows)
                    {
                        // we need to update the underlying selection (IsSelected)
                        UltraGridCell cell = r.Cells["IsSelected"];
                        cell.Value = (clickElem.CheckState == CheckState.Checked && !r.HiddenResolved);
                    }
                }                    
                else
                {
                    // we need to update the underlying selection (IsSelected)
                    UltraGridCell cell = row.Cells["IsSelected"];
                    cell.Value = (clickElem.CheckState == CheckState.Checked && !row.HiddenResolved);
                }
            }

            // notify any listeners about the changed selection count
            bool doRaise;
            // The count is recomputed after all the cells are updated, so listeners see the final
            // total.
            int SelectedRows = _FilterGrid.HasSelectedEntries(out doRaise);
            _FilterGrid.OnSelectionCountChanged(new SelectionCountChangedEventArgs(SelectedRows, doRaise));
        }

        /// <summary>
        /// Toggles a single group. It updates its entries, then works out the select-all header
        /// state from all group row Tags.
        /// </summary>
        private void CheckBox_ElementClick(object sender, UIElementEventArgs e)
        {
            // This will initiate a cascade in which the grid content is 
            // filtered accordingly
            CheckBoxUIElement cBoxElem = (CheckBoxUIElement)e.Element;
            UltraGridGroupByRow row = (UltraGridGroupByRow)cBoxElem.
                GetAncestor(typeof(GroupByRowUIElement)).GetContext(
                typeof(UltraGridGroupByRow));

            // Set the current state of a group box
            row.Tag = cBoxElem.CheckState;

            // alter the underlying filters, that the grid is bound to.
            if (cBoxElem.CheckState != CheckState.Indeterminate)
            {
                foreach (UltraGridRow r in row.Rows)
                {
                    // This needs vale added. If the checkbox state is set to true, then
                    // either:
                    // 1. The row  is already visible (e.g. grid is not filtered), in which
                    //    case we need to set the rows value to hidden, to false.
                    // 2. If the row has a u parent row, ie its a dummy entry which again
                    //    contains a number of hidden patient entries. If this is the case then
                    //    the value needs to be set to the description of the note itself. If no
                    //    no this is not done, then even if the underlying "IsSelected" column is
                    //    set to false, it will appear that some filtering has taken place identified
                    //    by its red background.
                    //    In the second case, after setting the row to hidden = false, we need to
                    //    set its description (== display) to the Detailtext.
                    if (cBoxElem.CheckState == CheckState.Checked)
                    {    
                        // A hidden row is made visible. A visible DUMMY row that has a click image
                        // gets its Display text copied into DetailTextLong and switches to
                        // SHOW_DETAIL_INIT.
                        if (r.Hidden)
                            r.Hidden = false;
                        else if ((int)r.Cells["IsExpanded"].Value == (int)PhrDataSet.eEXPANDED.DUMMY)
                            if (r.Cells["click"].ButtonAppearance.Image != null)
                            {
                                r.Cells["DetailTextLong"].Value = r.Cells["Display"].Value.ToString();
                                r.Cells["IsExpanded"].Value = (int)PhrDataSet.eEXPANDED.SHOW_DETAIL_INIT;
                            }

                        // The IsSelected cell Tag holds the original back colour. A non-null Tag
                        // marks the row as highlighted, so the highlight is applied and restored
                        // only once.
                        if (r.Cells["IsSelected"].Tag == null)
                        {
                            r.Cells["IsSelected"].Tag = r.Appearance.BackColor;
                            r.Appearance.BackColor = System.Drawing.Color.FromArgb(170, 255, 213);
                        }
                    }
                    else
                        if (r.Cells["IsSelected"].Tag != null)
                        {
                            r.Appearance.BackColor = (System.Drawing.Color)r.Cells["IsSelected"].Tag;
                            r.Cells["IsSelected"].Tag = null;
                        }

                    
                    // we need to update the underlying selection (IsSelected)
                    UltraGridCell cell = r.Cells["IsSelected"];
                    // Runs after the Hidden change above, so newly shown rows can become selected.
                    cell.Value = ((cBoxElem.CheckState == CheckState.Checked) && !r.HiddenResolved);
                }
            }

            // get the Ultragrid instance, for sanity
            UltraGrid grid = (UltraGrid)cBoxElem.GetAncestor(typeof(UltraGridUIElement)).GetContext(typeof(UltraGrid));

            // loop through all the rows and resolve its checkstate
            bool hasChecked = false;
            bool hasUnchecked = false;
            bool hasindeterminate = false;

            // resolve the states of the grid
            foreach (UltraGridRow r in grid.DisplayLayout.Rows)
            {
                // if no state has been set yet
                if (r.Tag == null)
                {
                    // set the default GroupBy row state to UnChecked
                    r.Tag = CheckState.Unchecked;
                }

                // determine anche set the group by state of the
                // inidvidual group by rows
                if ((CheckState)r.Tag == CheckState.Checked)
                    hasChecked = true;
                else if ((CheckState)r.Tag == CheckState.Unchecked)
                    hasUnchecked = true;
                else if ((CheckState)r.Tag == CheckState.Indeterminate)
                    hasindeterminate = true;
            }


            // determine and set the top header's (select all) checkbox state
            HeaderUIElement cBoxhead =  grid.DisplayLayout.Bands["Table"].Columns["IsSelected"].Header.GetUIElement() as HeaderUIElement;
            // Finds the checkbox added in AfterCreateChildElements.
            CheckBoxUIElement cBoxElemHead = cBoxhead.GetDescendant(typeof(CheckBoxUIElement)) as CheckBoxUIElement;
            // A mix of checked and unchecked groups, or any indeterminate group, makes the header
            // Indeterminate.
            if (hasChecked && hasUnchecked || hasindeterminate)
            {
                cBoxElemHead.CheckState = CheckState.Indeterminate;
            }
            else
                if (hasChecked)
                {
                    cBoxElemHead.CheckState = CheckState.Checked;
                }
                else
                {
                    cBoxElemHead.CheckState = CheckState.Unchecked;
                }

            // now set the event variable, used for notifying any other GUI event, which
            // requires input on the changing of the selections
            bool doRaise;
            int SelectedRows = _FilterGrid.HasSelectedEntries(out doRaise);
            _FilterGrid.OnSelectionCountChanged(new SelectionCountChangedEventArgs(SelectedRows, doRaise));
        }
        #endregion


        #region unused stuff
        /// <summary>
        /// Returning false lets the grid create its default child elements, which
        /// AfterCreateChildElements then adjusts.
        /// </summary>
        public bool BeforeCreateChildElements(UIElement uiElement)
        {
            // do nothing
            return false;
        } 
        #endregion
    }
}
