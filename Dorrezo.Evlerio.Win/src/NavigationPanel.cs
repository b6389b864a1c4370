using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dorrezo.Evlerio.Security;


namespace Dorrezo.Evlerio.Win
{
    /// <summary>
    /// Navigation module for navigating datasets that are too large to fit on one page.
    /// </summary>
    public class NavigationPanel : UserControl
    {
        #region Constructor



        /// <summary>
        /// Creates an instance of the UserControl.
        /// </summary>
        public NavigationPanel()
        {
            InitializeComponent();
            // Fills the label immediately so it shows the zero-record text until Init is called.
            RefreshLabelResultsCurrentlyShown();
        }



        #endregion

        #region Events



        /// <summary>
        /// An event raised whenever the "To the start" button is clicked.
        /// </summary>
        public event EventHandler<NavigationPanelEventArgs>
            StartButtonClicked;


        /// <summary>
        /// An event raised whenever the "Next page" button is clicked.
        /// </summary>
        public event EventHandler<NavigationPanelEventArgs>
            NextPageButtonClicked;


        /// <summary>
        /// An event raised whenever the "Previous page" button is clicked.
        /// </summary>
        public event EventHandler<NavigationPanelEventArgs>
            PreviousPageButtonClicked;


        /// <summary>
        /// An event raised whenever the "To the end" button is clicked.
        /// </summary>
        public event EventHandler<NavigationPanelEventArgs>
            EndButtonClicked;


        /// <summary>
        /// An event raised whenever the Result per Page number is changed,
        /// or when the Navigation panel is initiated
        /// (normally when a search has been performed).
        /// </summary>
        public event EventHandler<NavigationPanelEventArgs>
            NavigationValuesChanged;


        #endregion

        #region Properties



        private int _CurrentPageStartIndex;

        /// <summary>
        /// The container page's current start index.
        /// Use this value to determine which set of data records to show
        /// on the current page.
        /// Please note that you never need to set this value, it is automatically
        /// set internally when the increasing / decreasing buttons are clicked.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int CurrentPageStartIndex
        {
            get
            {
                return _CurrentPageStartIndex;
            }
            set
            {
                // Negative values clamp to 0. Values past the last record index are ignored and
                // the old index is kept, so Next on the last page leaves the start index
                // unchanged.
                if (value < 0)
                    _CurrentPageStartIndex = 0;
                else if (value >
                    this.MaxRowCount - (this.MaxRowCount < 0 ? 0 : 1))
                    _CurrentPageStartIndex = _CurrentPageStartIndex;
                else
                    _CurrentPageStartIndex = value;
            }
        }


        /// <summary>
        /// The container page's current end index.
        /// Use this value to determine which set of data records to show
        /// on the current page.
        /// Please note that you never need to set this value, it is automatically
        /// calculated from MaxRowCount, CurrentPageStartIndex and RowsPerPage.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int CurrentPageEndIndex
        {
            get
            {
                // With no page size the page spans all records. Example: start 20, 10 rows per
                // page, 25 records gives 29, which is then clamped to 24.
                int result = this.CurrentPageStartIndex + (this.RowsPerPage.HasValue
                    ? this.RowsPerPage.Value : this.MaxRowCount) - 1;

                if (result >= this.MaxRowCount)
                {
                    result = this.MaxRowCount - 1;
                }

                // With zero records the clamp above gives -1, so the end index is forced back to
                // 0.
                if (result < 0)
                {
                    result = 0;
                }

                return result;
            }
        }


        private int _MaxRowCount;

        /// <summary>
        /// The total number of records
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int MaxRowCount
        {
            get
            {
                return _MaxRowCount;
            }
        }



        /// <summary>
        /// The number of rows per each page.
        /// You should set this property when the navigation panel is added to the page.
        /// To set it, use an integer.
        /// You may also return-clear the number in the text field that corresponds
        /// to this porperty. This signifies to the module using the Navigation
        /// Panel that you do not wish to use index navigation, and you will presumably
        /// populate all the search results on one page. Use the integer zero value to
        /// achieve the same effect:
        /// CurrentPageStartIndex(0), CurrentPageEndIndex(MaxRowCount), RowsPerPage(null).
        /// If the integer is zero, this property gets null value.
        /// Otherwise, negative values are converted to zero.
        /// Note that if you return-clear the textbox,
        /// CurrentPageStartIndex gets the value 0,
        /// CurrentPageEndIndex gets the value MaxRowCount - 1
        /// and RowsPerPage gets the null value.
        /// </summary>
        /// <example>
        /// Correct:
        /// RowsPerPage = 10;
        /// RowsPerPage = null;
        /// RowsPerPage = -1;   // same as RowsPerPage = null
        /// Incorrect:
        /// RowsPerPage = 10.5
        /// </example>
        public int? RowsPerPage
        {
            get
            {
                int result;
                // Reading this property has a side effect: text that does not parse or is not
                // positive is cleared from the text box.
                if (Int32.TryParse(
                    this.textBoxRowsPerPage.Text, out result) && result > 0)
                    return result;
                else
                {
                    this.textBoxRowsPerPage.Text = String.Empty;
                    return null;
                }
            }
            set
            {
                // Null and negative values clear or zero the box, and the getter reports "0" as
                // null, so all of these mean no paging.
                this.textBoxRowsPerPage.Text = value == null
                    ? String.Empty : value == null
                    ? String.Empty : value.Value < 0
                    ? "0" : value.Value.ToString();
            }
        }



        #endregion

        #region Methods, events



        private void PictureBoxStart_Click(object sender, EventArgs e)
        {
            // The arguments are captured after the index changes, so handlers receive the values
            // for the new page.
            CurrentPageStartIndex = 0;
            NavigationPanelEventArgs args = CreateEventArgs();
            if (StartButtonClicked != null)
            {
                StartButtonClicked(this, args);
            }
            if (NavigationValuesChanged != null)
            {
                NavigationValuesChanged(this, args);
            }
            RefreshLabelResultsCurrentlyShown();
        }



        private void PictureBoxPrevious_Click(object sender, EventArgs e)
        {
            // Subtracting can go below zero; the setter clamps that to the first page.
            if (RowsPerPage != null)
                CurrentPageStartIndex -= RowsPerPage.Value;
            else
                CurrentPageStartIndex = 0;

            NavigationPanelEventArgs args = CreateEventArgs();
            if (PreviousPageButtonClicked != null)
            {
                PreviousPageButtonClicked(this, args);
            }
            if (NavigationValuesChanged != null)
            {
                NavigationValuesChanged(this, args);
            }
            RefreshLabelResultsCurrentlyShown();
        }



        private void PictureBoxNext_Click(object sender, EventArgs e)
        {
            // Adding can go past the last record; the setter then keeps the current start index.
            if (RowsPerPage != null)
                CurrentPageStartIndex += RowsPerPage.Value;
            else
                CurrentPageStartIndex = 0;

            NavigationPanelEventArgs args = CreateEventArgs();
            if (NextPageButtonClicked != null)
            {
                NextPageButtonClicked(this, args);
            }
            if (NavigationValuesChanged != null)
            {
                NavigationValuesChanged(this, args);
            }
            RefreshLabelResultsCurrentlyShown();
        }



        private void PictureBoxEnd_Click(object sender, EventArgs e)
        {
            if (RowsPerPage != null)
            {
                // When the count divides evenly, the quotient would point one page past the end,
                // so one page is taken off. Example: 30 records at 10 rows per page gives (3-1)*10
                // = 20, and 25 records gives 2*10 = 20.
                int remainder = this.MaxRowCount % this.RowsPerPage.Value == 0
                    ? 1 : 0;
                CurrentPageStartIndex = (this.MaxRowCount / this.RowsPerPage.Value
                    - remainder) * this.RowsPerPage.Value;
            }
            else
                CurrentPageStartIndex = 0;

            NavigationPanelEventArgs args = CreateEventArgs();
            if (EndButtonClicked != null)
            {
                EndButtonClicked(this, args);
            }
            if (NavigationValuesChanged != null)
            {
                NavigationValuesChanged(this, args);
            }
            RefreshLabelResultsCurrentlyShown();
        }



        /// <summary>
        /// RowsPerPage is read three times here and in CurrentPageEndIndex, and each read may clear
        /// invalid text in the box.
        /// </summary>
        private NavigationPanelEventArgs CreateEventArgs()
        {
            return new NavigationPanelEventArgs
                (this.RowsPerPage == null ? (long?)null : (long)this.RowsPerPage,
                this.MaxRowCount, this.CurrentPageStartIndex, this.CurrentPageEndIndex);
        }



        /// <summary>
        /// Initializes the Navigation Panel.
        /// Call this method each time the search parameters have been changed,
        /// for example when a new export definition is chosen.
        /// The result batch is assumed to include only
        /// nondestructive modifications to the current data source.
        /// </summary>
        /// <param name="maxRowCount"></param>
        public void Init(int maxRowCount)
        {
            // Negative counts become 0. The start index is reset through the field, bypassing the
            // setter's range check, and no event is raised.
            _MaxRowCount = maxRowCount < 0 ? 0 : maxRowCount;
            _CurrentPageStartIndex = 0;
            RefreshLabelResultsCurrentlyShown();
        }



        private void RefreshLabelResultsCurrentlyShown()
        {
            this.labelRowsPerPage.Text = String.Format("{0}   {1}",
                String.Format(SR.NavigationPanel_ResultsCurrentlyShown,
                    MaxRowCount < 1 ? 0 : CurrentPageStartIndex + 1,
                    MaxRowCount < 1 ? 0 : CurrentPageEndIndex + 1, MaxRowCount),
                String.Format(SR.NavigationPanel_RowsPerPageText));

            // Moves the label so its right edge ends 3 pixels before the text box after the text
            // length changes.
            int offset = this.textBoxRowsPerPage.Location.X
                - this.labelRowsPerPage.Location.X - this.labelRowsPerPage.Width;

            this.labelRowsPerPage.Location = new Point
                (this.labelRowsPerPage.Location.X + offset - 3,
                this.labelRowsPerPage.Location.Y);
        }



        private void TextBoxRowsPerPage_KeyDown(
            object sender, KeyEventArgs e)
        {
            // Nothing happens without a NavigationValuesChanged subscriber, so Return then also
            // skips the reset to the first page.
            if (e.KeyCode != Keys.Return || NavigationValuesChanged == null)
                return;

            // An empty or invalid page size is handled like a click on the start button, which
            // raises StartButtonClicked as well.
            if (RowsPerPage != null)
            {
                CurrentPageStartIndex = 0;
                NavigationValuesChanged(this, CreateEventArgs());
                RefreshLabelResultsCurrentlyShown();
            }
            else
                PictureBoxStart_Click(sender, EventArgs.Empty);
        }



        #endregion

        #region Cleanup



        /// <summary>
        /// Method for performing all cleanup needed before garbage collecion.
        /// </summary>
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
        private System.Windows.Forms.PictureBox pictureBoxStart;
        private System.Windows.Forms.PictureBox pictureBoxPrevious;
        private System.Windows.Forms.TextBox textBoxRowsPerPage;
        private System.Windows.Forms.PictureBox pictureBoxNext;
        private System.Windows.Forms.PictureBox pictureBoxEnd;
        private System.Windows.Forms.Label labelRowsPerPage;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(NavigationPanel));
            this.labelRowsPerPage = new System.Windows.Forms.Label();
            this.pictureBoxStart = new System.Windows.Forms.PictureBox();
            this.pictureBoxPrevious = new System.Windows.Forms.PictureBox();
            this.textBoxRowsPerPage = new System.Windows.Forms.TextBox();
            this.pictureBoxNext = new System.Windows.Forms.PictureBox();
            this.pictureBoxEnd = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPrevious)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEnd)).BeginInit();
            this.SuspendLayout();
            // 
            // labelRowsPerPage
            // 
            resources.ApplyResources(this.labelRowsPerPage, "labelRowsPerPage");
            this.labelRowsPerPage.Name = "labelRowsPerPage";
            // 
            // pictureBoxStart
            // 
            resources.ApplyResources(this.pictureBoxStart, "pictureBoxStart");
            this.pictureBoxStart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxStart.Image = IR.Start_16;
            this.pictureBoxStart.Name = "pictureBoxStart";
            this.pictureBoxStart.TabStop = false;
            this.pictureBoxStart.Click += new System.EventHandler(this.PictureBoxStart_Click);
            // 
            // pictureBoxPrevious
            // 
            resources.ApplyResources(this.pictureBoxPrevious, "pictureBoxPrevious");
            this.pictureBoxPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxPrevious.Image = IR.Back_16;
            this.pictureBoxPrevious.Name = "pictureBoxPrevious";
            this.pictureBoxPrevious.TabStop = false;
            this.pictureBoxPrevious.Click += new System.EventHandler(this.PictureBoxPrevious_Click);
            // 
            // textBoxRowsPerPage
            // 
            resources.ApplyResources(this.textBoxRowsPerPage, "textBoxRowsPerPage");
            this.textBoxRowsPerPage.Name = "textBoxRowsPerPage";
            this.textBoxRowsPerPage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxRowsPerPage_KeyDown);
            // 
            // pictureBoxNext
            // 
            resources.ApplyResources(this.pictureBoxNext, "pictureBoxNext");
            this.pictureBoxNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxNext.Image = IR.Forward_16;
            this.pictureBoxNext.Name = "pictureBoxNext";
            this.pictureBoxNext.TabStop = false;
            this.pictureBoxNext.Click += new System.EventHandler(this.PictureBoxNext_Click);
            // 
            // pictureBoxEnd
            // 
            resources.ApplyResources(this.pictureBoxEnd, "pictureBoxEnd");
            this.pictureBoxEnd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxEnd.Image = IR.End_16;
            this.pictureBoxEnd.Name = "pictureBoxEnd";
            this.pictureBoxEnd.TabStop = false;
            this.pictureBoxEnd.Click += new System.EventHandler(this.PictureBoxEnd_Click);
            // 
            // NavigationPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelRowsPerPage);
            this.Controls.Add(this.pictureBoxStart);
            this.Controls.Add(this.textBoxRowsPerPage);
            this.Controls.Add(this.pictureBoxNext);
            this.Controls.Add(this.pictureBoxPrevious);
            this.Controls.Add(this.pictureBoxEnd);
            this.Name = "NavigationPanel";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPrevious)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEnd)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }



        #endregion
    }



    /// <summary>
    /// Custom EventArgs class for use with the pagination arrows.
    /// </summary>
    public class NavigationPanelEventArgs : EventArgs
    {
        private long? _RowsPerPage;

        /// <summary>
        /// The number of result rows per page in the current pagination context.
        /// </summary>
        public long? RowsPerPage
        {
            get { return _RowsPerPage; }
        }


        private long _MaxRowCount;

        /// <summary>
        /// The total count of result rows in the current pagination context.
        /// </summary>
        public long MaxRowCount
        {
            get { return _MaxRowCount; }
        }


        private long _CurrentPageStartIndex;

        /// <summary>
        /// The start Index of the current page
        /// </summary>
        public long CurrentPageStartIndex
        {
            get { return _CurrentPageStartIndex; }
        }


        private long _CurrentPageEndIndex;

        /// <summary>
        /// The end Index of the current page.
        /// </summary>
        public long CurrentPageEndIndex
        {
            get { return _CurrentPageEndIndex; }
        }


        /// <summary>
        /// Custom event arguments class for child UC's to notify parent pages.
        /// only to be called by this control.
        /// </summary>
        public NavigationPanelEventArgs(
            long? rowsPerPage, long maxRowCount,
            long currentPageStartIndex, long currentPageEndIndex)
        {
            // Values are fixed at construction; the class has no setters.
            _RowsPerPage = rowsPerPage;
            _MaxRowCount = maxRowCount;
            _CurrentPageStartIndex = currentPageStartIndex;
            _CurrentPageEndIndex = currentPageEndIndex;
        }
    }
}
