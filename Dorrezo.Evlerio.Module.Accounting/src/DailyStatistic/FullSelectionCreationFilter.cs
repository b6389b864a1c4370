/*
 * A grid UI element creation filter that draws a select-all checkbox in the header of the
 * "Selected" column. The checkbox state lives in the header's Tag, so it survives when the grid
 * rebuilds its UI elements. A click copies the checkbox state into every row's Selected value and
 * into the IsTagtrennungsLeistung flag of each row's Leistung, then raises CheckStateChanged.
 */
using System;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Module.Accounting.DailyStatistic
    {
    public class FullSelectionCreationFilter : IUIElementCreationFilter
        {
        #region Public interface

        #region Eventlisteners
        public event EventHandler CheckStateChanged;
        #endregion

        /// <summary>
        /// Called after the grid has built a header's children; headers of other columns are left
        /// alone.
        /// </summary>
        public void AfterCreateChildElements(UIElement parent)
            {
            HeaderUIElement headerUIElement = parent as HeaderUIElement;
            if (headerUIElement == null)
                {
                return;
                }
            if (String.Compare(headerUIElement.Header.Column.Key, "Selected") != 0)
                {
                return;
                }
            // The grid rebuilds its elements on each layout pass, so the state is read from
            // Header.Tag; on the first pass it is stored there as Unchecked.
            CheckState cbSelectAllState = CheckState.Unchecked;
            // check if we already got the state in the tag
            if (headerUIElement.Header.Tag != null && headerUIElement.Header.Tag is CheckState)
                {
                cbSelectAllState = (CheckState)headerUIElement.Header.Tag;
                }
            else
                {
                headerUIElement.Header.Tag = cbSelectAllState;
                }

            CheckBoxUIElement check = new CheckBoxUIElement(parent);
            check.CheckState = cbSelectAllState;
            check.ElementClick += new UIElementEventHandler(CheckBox_ElementClick);
            // Placed 80 pixels from the left edge of the header and centred vertically, e.g. a
            // header 20 high with a 13 high box gives a top offset of (20 - 13) / 2 = 3.
            check.Rect = new Rectangle(parent.Rect.X + 80, parent.Rect.Y + (parent.Rect.Height - check.CheckSize.Height) / 2, check.CheckSize.Width, check.CheckSize.Height);
            parent.ChildElements.Add(check);

            headerUIElement.Header.Caption = SR.CaptionSelected;
            headerUIElement.Header.Appearance.TextHAlign = HAlign.Center;
            headerUIElement.Header.Column.CellDisplayStyle = CellDisplayStyle.FullEditor;
            // Makes sure the column is at least 6 pixels wider than the checkbox, e.g. a 13 wide
            // box forces a width of at least 19.
            if (headerUIElement.Header.Column.Width < (check.CheckSize.Width + 6))
                {
                headerUIElement.Header.Column.Width = check.CheckSize.Width + 6;
                }
            }
        #endregion

        #region private methods

        /// <summary>
        /// Selects all rows in the grid or deselect all.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_ElementClick(object sender, UIElementEventArgs e)
            {
            CheckBoxUIElement checkBoxElement = e.Element as CheckBoxUIElement;
            if (checkBoxElement == null)
                return;
            UltraGrid grid = e.Element.Control as UltraGrid;
            if (grid == null)
                {
                return;
                }
            HeaderUIElement header = checkBoxElement.Parent as HeaderUIElement;
            if (header != null)
                {
                // Saves the checkbox's current state in the header Tag so the next rebuild in
                // AfterCreateChildElements draws it the same way.
                header.Header.Tag = checkBoxElement.CheckState;
                }

            // Commits any pending cell edit before the rows are overwritten.
            grid.UpdateData();
            grid.SuspendLayout();
            try
                {
                // Only DataTable sources are handled; for any other source the method returns
                // here, the finally block still resumes layout, and no event is raised.
                System.Data.DataTable dt = grid.DataSource as System.Data.DataTable;
                if (dt == null)
                    {
                    return;
                    }
                foreach (System.Data.DataRow rw in dt.Rows)
                    {
                    rw["Selected"] = checkBoxElement.CheckState == CheckState.Checked;
                    // Rows whose Leistung column holds a Leistung get the same value in their
                    // IsTagtrennungsLeistung flag.
                    var leistung = rw["Leistung"] as Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung;
                    if (leistung != null)
                        {
                        leistung.IsTagtrennungsLeistung = checkBoxElement.CheckState == CheckState.Checked;
                        }
                    }
                }
            catch (Exception ex)
                {
                // Errors are only traced, and CheckStateChanged is still raised afterwards.
                Trace.WriteLine(ex.Message);
                }
            finally
                {
                grid.ResumeLayout(true);
                }
            if (CheckStateChanged != null)
                {
                CheckStateChanged(this, EventArgs.Empty);
                }
            }


        #endregion
        #region no implementation


        /// <summary>
        /// Returning false lets the grid create the header's child elements as usual, and
        /// AfterCreateChildElements then adds the checkbox.
        /// </summary>
        public bool BeforeCreateChildElements(UIElement parent)
            {
            return false;
            }
        #endregion
        }
    }
