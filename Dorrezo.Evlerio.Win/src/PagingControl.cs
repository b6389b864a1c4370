/*
 * Splits a total row count into fixed-size pages and reports the chosen page's row range through
 * PagingChanged. Setting TotalRowCount or RowCountPerPage, or pressing Enter in the per-page box,
 * runs CalculatePages, which refills the combo box with one item per page and selects the first
 * one. Every way of navigating (the buttons, a typed page number or SelectPage) only changes the
 * combo box selection. ComboBoxPage_SelectedIndexChanged alone computes the 1-based inclusive
 * start and end rows, raises the event and sets the button states. _CurrentSelectedIndex is shared
 * by these methods so that a selection already handled is not reported again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client;

namespace Dorrezo.Evlerio.Win
{
    /// <summary>
    /// Carries one page's 1-based inclusive row range and the page size, built from the control's
    /// fields at the moment an event is raised.
    /// </summary>
    public class PagingChangedEventArgs : EventArgs
    {
        private int _PageStartIndex;

        public int PageStartIndex
        {
            get { return _PageStartIndex; }
        }

        private int _PageEndIndex;

        public int PageEndIndex
        {
            get { return _PageEndIndex; }
        }

        private int _RowCountPerPage;

        public int RowCountPerPage
        {
            get { return _RowCountPerPage; }
        }

        public PagingChangedEventArgs(int pageStartIndex, int pageEndIndex, int rowCountPerPage)
        {
            _PageStartIndex = pageStartIndex;
            _PageEndIndex = pageEndIndex;
            _RowCountPerPage = rowCountPerPage;
        }
    }

    public class PagingControl : UserControl
    {

        public event EventHandler<PagingChangedEventArgs> PagingChanged;
        public event EventHandler<PagingChangedEventArgs> RowCountPerPageChanged;

        private int _TotalRowCount;
        private int _RowCountPerPage;

        private int _PageStartIndex;
        private int _PageEndIndex;

        /// <summary>
        /// Cached by CalculatePages and read only by BtnNext_Click as its upper bound.
        /// </summary>
        private int _TotalPageCount;

        private IButtonControl _FormerAcceptButton;
        /// <summary>
        /// Combo index last handled by the selection handler; -1 means none, so the next real
        /// selection counts as a change.
        /// </summary>
        private int _CurrentSelectedIndex = -1;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int RowCountPerPage
        {
            get { return _RowCountPerPage; }
            // Assigning a size rebuilds the page list and, through the first-page selection,
            // raises PagingChanged; zero leaves the old page list because CalculatePages returns
            // early.
            set
            {
                _RowCountPerPage = value;
                tbMaxRowCount.Text = _RowCountPerPage.ToString();
                CalculatePages();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int TotalRowCount
        {
            get { return _TotalRowCount; }
            set
            {
                _TotalRowCount = value;
                _CurrentSelectedIndex = -1;
                CalculatePages();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int PageStartIndex
        {
            get { return _PageStartIndex; }
            // Plain storage that recomputes nothing and raises no event; the next page selection
            // overwrites it.
            set { _PageStartIndex = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int PageEndIndex
        {
            get { return _PageEndIndex; }
            set { _PageEndIndex = value; }
        }

        public PagingControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Takes a 0-based combo index, not a page number; out-of-range values are ignored, and
        /// selecting the current index again raises nothing.
        /// </summary>
        public void SelectPage(int pageIndex)
        {
            if (pageIndex > -1 && pageIndex < comboBoxPage.Items.Count)
            {
                comboBoxPage.SelectedIndex = pageIndex;
            }
        }

        private void CalculatePages()
        {
            // Resetting first makes the final selection of index 0 count as new, and any -1
            // selection while the list is emptied matches this value and is skipped by the
            // handler's guard.
            _CurrentSelectedIndex = -1;

            if (_RowCountPerPage == 0)
                return;

            // Ceiling division with a minimum of one page: 25 rows at 10 per page gives 2, raised
            // to 3 by the remainder of 5; 0 rows gives 0, raised to 1.
            int pageCount = _TotalRowCount / _RowCountPerPage;

            if (pageCount == 0 || _TotalRowCount % _RowCountPerPage > 0)
                pageCount++;

            _TotalPageCount = pageCount;

            comboBoxPage.Items.Clear();

            for (int counter = 1; counter <= pageCount; counter++)
            {
                KeyValuePair<int, string> value =
                    new KeyValuePair<int, string>(
                        counter,
                        String.Format("{0} / {1}", counter, pageCount));
                comboBoxPage.DisplayMember = "Value";
                comboBoxPage.ValueMember = "Key";
                comboBoxPage.Items.Add(value);
            }

            // With a single page every navigation control is disabled; otherwise the selection
            // handler sets First/Previous and Next/Last for each page.
            btnMoveFirst.Enabled = comboBoxPage.Enabled = btnMoveLast.Enabled = btnNext.Enabled = btnPrevious.Enabled = !(pageCount == 1);

            if (comboBoxPage.Items.Count > 0)
            {
                // Reached whenever at least one page exists, so a recalculation ends by reporting
                // page 1.
                comboBoxPage.SelectedIndex = 0;
            }
        }

        private void ThrowPagingChangeEvent()
        {
            if (PagingChanged != null)
                PagingChanged(this,
                    new PagingChangedEventArgs(
                        _PageStartIndex, _PageEndIndex, _RowCountPerPage));
        }

        private void ThrowRowCountPerPageChangedEvent()
        {
            if (RowCountPerPageChanged != null)
                RowCountPerPageChanged(this,
                    new PagingChangedEventArgs(
                        _PageStartIndex, _PageEndIndex, _RowCountPerPage));
        }

        #region Control Events

        private void ComboBoxPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A -1 selection matching the reset value returns here instead of reaching the cast
            // below.
            if (comboBoxPage.SelectedIndex == _CurrentSelectedIndex)
                return;
            else
                _CurrentSelectedIndex = comboBoxPage.SelectedIndex;

            KeyValuePair<int, string> item = (KeyValuePair<int, string>)comboBoxPage.SelectedItem;

            int pageIndex = item.Key;

            // Keys are 1-based page numbers and rows count from 1: with 10 per page and 25 rows,
            // page 3 gives end min(30, 25) = 25 and start 21; with 0 rows, page 1 gives start 1
            // and end 0.
            _PageEndIndex = _RowCountPerPage * pageIndex > _TotalRowCount
                ? _TotalRowCount
                : _RowCountPerPage * pageIndex;
            _PageStartIndex = _RowCountPerPage * (pageIndex - 1) + 1;

            ThrowPagingChangeEvent();

            // Next and Last turn off when the page ends at the last row, First and Previous on
            // page 1.
            btnNext.Enabled = btnMoveLast.Enabled = !(_PageEndIndex == _TotalRowCount);
            btnMoveFirst.Enabled = btnPrevious.Enabled = !(pageIndex == 1);
        }

        private void BtnMoveFirst_Click(object sender, EventArgs e)
        {
            // Each button only sets the selected item; the selection handler computes the range
            // and raises the event.
            comboBoxPage.SelectedItem = comboBoxPage.Items[0];
        }

        private void BtnPrevious_Click(object sender, EventArgs e)
        {
            // Keys are 1-based and item positions 0-based: on page 3 this computes 2 and selects
            // Items[1], which is page 2; a result of 0 means page 1 was current.
            int newItemIndex = ((KeyValuePair<int, string>)comboBoxPage.SelectedItem).Key - 1;

            if (newItemIndex == 0)
                return;

            comboBoxPage.SelectedItem = comboBoxPage.Items[newItemIndex - 1];
        }

        private void BtnNext_Click(object sender, EventArgs e)
        {
            // On page 2 of 3 this computes 3 and selects Items[2]; anything past _TotalPageCount
            // is ignored.
            int newItemIndex = ((KeyValuePair<int, string>)comboBoxPage.SelectedItem).Key + 1;

            if (newItemIndex > _TotalPageCount)
                return;

            comboBoxPage.SelectedItem = comboBoxPage.Items[newItemIndex - 1];
        }

        private void BtnMoveLast_Click(object sender, EventArgs e)
        {
            comboBoxPage.SelectedItem = comboBoxPage.Items[comboBoxPage.Items.Count - 1];
        }

        private void TbRowCountPerPage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;

            int rows;

            // An unparsable entry restores the last accepted size in the box and keeps it.
            if (int.TryParse(tbMaxRowCount.Text, out rows))
                _RowCountPerPage = rows;

            else
                tbMaxRowCount.Text = _RowCountPerPage.ToString();

            // Zero becomes 1 so that CalculatePages, which returns early on zero, still rebuilds
            // the pages.
            if (_RowCountPerPage == 0)
            {
                tbMaxRowCount.Text = "1";
                _RowCountPerPage = 1;
            }

            // Raised before CalculatePages, so listeners get the new size with the old start and
            // end; the recalculation then reports page 1 through PagingChanged.
            ThrowRowCountPerPageChangedEvent();

            CalculatePages();
        }

        #endregion

        #region Events

        // Enable the select page box so the user can manually select which page to jump to.
        private void ComboBoxPage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int page = 0;

                // A typed number is a 1-based page: valid values select index page - 1, and
                // anything else restores the last handled selection.
                if (int.TryParse(comboBoxPage.Text, out page) &&
                    page > 0 &&
                    page <= comboBoxPage.Items.Count)
                {
                    comboBoxPage.SelectedIndex = page - 1;
                }
                else
                {
                    comboBoxPage.SelectedIndex = _CurrentSelectedIndex;
                }
            }
        }

        // This is for the StartButton and other buttons to be clickable.
        private void tb_pageCount_Leave(object sender, EventArgs e)
        {
            SetStartButtonAsAcceptButton(true);
        }

        /// <summary>
        /// Entering the box saves and clears the main window's accept button so that Enter reaches
        /// TbRowCountPerPage_KeyDown; leaving restores it.
        /// </summary>
        private void tb_pageCount_Enter(object sender, EventArgs e)
        {
            SetStartButtonAsAcceptButton(false);
        }

        /// <summary>
        /// Calls must pair: false stores the current accept button before clearing it, and true
        /// puts back whatever was last stored, which is null if false was never called.
        /// </summary>
        public void SetStartButtonAsAcceptButton(bool enable)
        {
            if (enable)
            {
                AppRuntime.MainWindow.AcceptButton = _FormerAcceptButton;
            }
            else
            {
                _FormerAcceptButton = AppRuntime.MainWindow.AcceptButton;
                AppRuntime.MainWindow.AcceptButton = null;
            }
        }

        public event EventHandler ExpandAll;
        public event EventHandler CollapseAll;

        private Button _BtnExpandAll;
        private Button _BtnCollapseAll;

        /// <summary>Shows two buttons beside the pages that raise ExpandAll and CollapseAll (for grids with child rows).</summary>
        [DefaultValue(false)]
        public bool ShowExpandCollapse
        {
            get { return _BtnExpandAll != null && _BtnExpandAll.Visible; }
            set
            {
                // The buttons are created once, on the first true, placed just right of
                // btnMoveLast; later assignments only toggle visibility, and false before then
                // creates nothing.
                if (value && _BtnExpandAll == null)
                {
                    _BtnExpandAll = new Button { Text = "+", Size = new System.Drawing.Size(22, 23), Anchor = AnchorStyles.Top };
                    _BtnCollapseAll = new Button { Text = "-", Size = new System.Drawing.Size(22, 23), Anchor = AnchorStyles.Top };
                    _BtnExpandAll.Location = new System.Drawing.Point(btnMoveLast.Right + 6, btnMoveLast.Top);
                    _BtnCollapseAll.Location = new System.Drawing.Point(_BtnExpandAll.Right + 1, btnMoveLast.Top);
                    // The handlers pass this control, not the button, as sender.
                    _BtnExpandAll.Click += (s, e) => { if (ExpandAll != null) ExpandAll(this, EventArgs.Empty); };
                    _BtnCollapseAll.Click += (s, e) => { if (CollapseAll != null) CollapseAll(this, EventArgs.Empty); };
                    Controls.Add(_BtnExpandAll);
                    Controls.Add(_BtnCollapseAll);
                }
                if (_BtnExpandAll != null) _BtnExpandAll.Visible = _BtnCollapseAll.Visible = value;
            }
        }

        #endregion

        #region Cleanup

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelMaxRowCount;
        /// <summary>
        /// Mask 000 limits the per-page entry to at most three digits, so a typed size lies between
        /// 0 and 999.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox tbMaxRowCount;
        private System.Windows.Forms.Button btnMoveFirst;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.ComboBox comboBoxPage;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnMoveLast;

        /// <summary>
        /// Lays out the label, per-page box, First, Previous, page combo box, Next and Last, and
        /// wires their Click, KeyDown, Enter, Leave and SelectedIndexChanged handlers to the
        /// methods above.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelMaxRowCount = new System.Windows.Forms.Label();
            this.tbMaxRowCount = new System.Windows.Forms.MaskedTextBox();
            this.btnMoveFirst = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.comboBoxPage = new System.Windows.Forms.ComboBox();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnMoveLast = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelMaxRowCount
            // 
            this.labelMaxRowCount.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelMaxRowCount.AutoSize = true;
            this.labelMaxRowCount.BackColor = System.Drawing.Color.Transparent;
            this.labelMaxRowCount.Location = new System.Drawing.Point(3, 5);
            this.labelMaxRowCount.Name = "labelMaxRowCount";
            this.labelMaxRowCount.Size = new System.Drawing.Size(162, 13);
            this.labelMaxRowCount.TabIndex = 0;
            this.labelMaxRowCount.Text = "Anzahl der Datensätze pro Seite:";
            // 
            // tbMaxRowCount
            // 
            this.tbMaxRowCount.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tbMaxRowCount.Location = new System.Drawing.Point(167, 3);
            this.tbMaxRowCount.Mask = "000";
            this.tbMaxRowCount.Name = "tbMaxRowCount";
            this.tbMaxRowCount.PromptChar = ' ';
            this.tbMaxRowCount.Size = new System.Drawing.Size(40, 20);
            this.tbMaxRowCount.TabIndex = 1;
            this.tbMaxRowCount.Enter += new System.EventHandler(this.tb_pageCount_Enter);
            this.tbMaxRowCount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbRowCountPerPage_KeyDown);
            this.tbMaxRowCount.Leave += new System.EventHandler(this.tb_pageCount_Leave);
            // 
            // btnMoveFirst
            // 
            this.btnMoveFirst.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnMoveFirst.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveFirst.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMoveFirst.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnMoveFirst.FlatAppearance.BorderSize = 0;
            this.btnMoveFirst.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMoveFirst.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMoveFirst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMoveFirst.ForeColor = System.Drawing.Color.White;
            this.btnMoveFirst.Image = IR.Start_16;
            this.btnMoveFirst.Location = new System.Drawing.Point(209, 1);
            this.btnMoveFirst.Name = "btnMoveFirst";
            this.btnMoveFirst.Size = new System.Drawing.Size(22, 23);
            this.btnMoveFirst.TabIndex = 2;
            this.btnMoveFirst.UseVisualStyleBackColor = false;
            this.btnMoveFirst.Click += new System.EventHandler(this.BtnMoveFirst_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnPrevious.BackColor = System.Drawing.Color.Transparent;
            this.btnPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrevious.FlatAppearance.BorderSize = 0;
            this.btnPrevious.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPrevious.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrevious.Image = IR.Back_16;
            this.btnPrevious.Location = new System.Drawing.Point(230, 1);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(22, 23);
            this.btnPrevious.TabIndex = 3;
            this.btnPrevious.UseVisualStyleBackColor = false;
            this.btnPrevious.Click += new System.EventHandler(this.BtnPrevious_Click);
            // 
            // comboBoxPage
            // 
            this.comboBoxPage.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.comboBoxPage.FormattingEnabled = true;
            this.comboBoxPage.Location = new System.Drawing.Point(255, 2);
            this.comboBoxPage.Name = "comboBoxPage";
            this.comboBoxPage.Size = new System.Drawing.Size(71, 21);
            this.comboBoxPage.TabIndex = 4;
            this.comboBoxPage.SelectedIndexChanged += new System.EventHandler(this.ComboBoxPage_SelectedIndexChanged);
            this.comboBoxPage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBoxPage_KeyDown);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Image = IR.Forward_16;
            this.btnNext.Location = new System.Drawing.Point(328, 1);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(22, 23);
            this.btnNext.TabIndex = 5;
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // btnMoveLast
            // 
            this.btnMoveLast.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnMoveLast.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveLast.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMoveLast.FlatAppearance.BorderSize = 0;
            this.btnMoveLast.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMoveLast.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMoveLast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMoveLast.Image = IR.End_16;
            this.btnMoveLast.Location = new System.Drawing.Point(349, 1);
            this.btnMoveLast.Name = "btnMoveLast";
            this.btnMoveLast.Size = new System.Drawing.Size(22, 23);
            this.btnMoveLast.TabIndex = 6;
            this.btnMoveLast.UseVisualStyleBackColor = false;
            this.btnMoveLast.Click += new System.EventHandler(this.BtnMoveLast_Click);
            // 
            // PagingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnMoveLast);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.comboBoxPage);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.btnMoveFirst);
            this.Controls.Add(this.tbMaxRowCount);
            this.Controls.Add(this.labelMaxRowCount);
            this.Name = "PagingControl";
            this.Size = new System.Drawing.Size(375, 24);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
