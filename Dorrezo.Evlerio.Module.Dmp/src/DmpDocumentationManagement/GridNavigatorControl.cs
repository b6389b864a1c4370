using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Dmp.Contract;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentationManagement
{
    /// <summary>
    /// Pages a list of DMP search results for the grids of the documentation management views:
    /// Initialize hands over the whole result list, ShownSearchResults holds the rows of the current
    /// page, and DataRefreshed tells the view to bind them again after each page change.
    /// </summary>
    [ToolboxItem(false)]
    public class GridNavigatorControl : UserControl
    {
        private List<DmpExportSearchResult> _SearchResults = new List<DmpExportSearchResult>();
        private List<DmpExportSearchResult> _ShownSearchResults = new List<DmpExportSearchResult>();
        private int _RowCountPerPage = 10;
        private int _PageIndex;

        private Button _btnFirst;
        private Button _btnPrevious;
        private Label _lblPage;
        private Button _btnNext;
        private Button _btnLast;
        private NumericUpDown _nudRowCountPerPage;
        private Label _lblItemCount;

        /// <summary>
        /// Raised after the shown page changed: on Initialize, on paging and on a new page size.
        /// </summary>
        public event EventHandler DataRefreshed;

        public GridNavigatorControl()
        {
            InitializeComponent();
            UpdatePage();
        }

        /// <summary>
        /// The rows of the current page.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<DmpExportSearchResult> ShownSearchResults
        {
            get { return _ShownSearchResults; }
        }

        /// <summary>
        /// Rows a page holds (at least one). A new size starts again at the first page.
        /// </summary>
        [DefaultValue(10)]
        public int RowCountPerPage
        {
            get { return _RowCountPerPage; }
            set
            {
                int rowCount = Math.Max(1, value);
                if (rowCount == _RowCountPerPage)
                {
                    return;
                }
                _RowCountPerPage = rowCount;
                _nudRowCountPerPage.Value = Math.Min(_nudRowCountPerPage.Maximum, rowCount);
                _PageIndex = 0;
                RefreshData();
            }
        }

        private int PageCount
        {
            get { return Math.Max(1, (_SearchResults.Count + _RowCountPerPage - 1) / _RowCountPerPage); }
        }

        /// <summary>
        /// Takes the whole result list (null counts as empty) and shows its first page.
        /// </summary>
        public void Initialize(List<DmpExportSearchResult> searchResults)
        {
            _SearchResults = searchResults ?? new List<DmpExportSearchResult>();
            _PageIndex = 0;
            RefreshData();
        }

        private void RefreshData()
        {
            UpdatePage();
            if (DataRefreshed != null)
            {
                DataRefreshed(this, EventArgs.Empty);
            }
        }

        private void UpdatePage()
        {
            _PageIndex = Math.Max(0, Math.Min(_PageIndex, PageCount - 1));
            int start = _PageIndex * _RowCountPerPage;
            _ShownSearchResults = _SearchResults.GetRange(start, Math.Min(_RowCountPerPage, _SearchResults.Count - start));

            _lblPage.Text = String.Format("{0} / {1}", _PageIndex + 1, PageCount);
            string itemCountFormat = SR.GridNavigatorControl_ItemCount;
            _lblItemCount.Text = String.IsNullOrEmpty(itemCountFormat)
                ? _SearchResults.Count.ToString()
                : String.Format(itemCountFormat, _SearchResults.Count);
            _btnFirst.Enabled = _btnPrevious.Enabled = _PageIndex > 0;
            _btnNext.Enabled = _btnLast.Enabled = _PageIndex < PageCount - 1;
        }

        private void GoToPage(int pageIndex)
        {
            _PageIndex = pageIndex;
            RefreshData();
        }

        private void InitializeComponent()
        {
            _btnFirst = new Button();
            _btnPrevious = new Button();
            _lblPage = new Label();
            _btnNext = new Button();
            _btnLast = new Button();
            _nudRowCountPerPage = new NumericUpDown();
            _lblItemCount = new Label();
            ((ISupportInitialize)_nudRowCountPerPage).BeginInit();
            SuspendLayout();

            InitButton(_btnFirst, "|<", 0, delegate { GoToPage(0); });
            InitButton(_btnPrevious, "<", 32, delegate { GoToPage(_PageIndex - 1); });
            _lblPage.Location = new System.Drawing.Point(64, 4);
            _lblPage.Size = new System.Drawing.Size(70, 20);
            _lblPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            InitButton(_btnNext, ">", 134, delegate { GoToPage(_PageIndex + 1); });
            InitButton(_btnLast, ">|", 166, delegate { GoToPage(PageCount - 1); });

            _nudRowCountPerPage.Location = new System.Drawing.Point(210, 2);
            _nudRowCountPerPage.Size = new System.Drawing.Size(55, 20);
            _nudRowCountPerPage.Minimum = 1;
            _nudRowCountPerPage.Maximum = 1000;
            _nudRowCountPerPage.Value = _RowCountPerPage;

            _lblItemCount.Location = new System.Drawing.Point(275, 4);
            _lblItemCount.AutoSize = true;

            Controls.Add(_btnFirst);
            Controls.Add(_btnPrevious);
            Controls.Add(_lblPage);
            Controls.Add(_btnNext);
            Controls.Add(_btnLast);
            Controls.Add(_nudRowCountPerPage);
            Controls.Add(_lblItemCount);
            Name = "GridNavigatorControl";
            Size = new System.Drawing.Size(600, 26);
            ((ISupportInitialize)_nudRowCountPerPage).EndInit();
            ResumeLayout(false);
            PerformLayout();
            _nudRowCountPerPage.ValueChanged += delegate { RowCountPerPage = (int)_nudRowCountPerPage.Value; };
        }

        private static void InitButton(Button button, string text, int left, EventHandler click)
        {
            button.Text = text;
            button.Location = new System.Drawing.Point(left, 1);
            button.Size = new System.Drawing.Size(30, 22);
            button.Click += click;
        }
    }
}
