/*
 * Shows a grid of checkable items next to two radio buttons that switch between showing all items
 * and only the checked ones. A presenter owns the item list and works out validity. Loading the
 * control and every filter or checkbox change call the presenter's Refresh. Refresh reads
 * ShowSelectedItems, rebinds the grid through BindGrid, and sets IsValid, which turns the active
 * radio button red when no item is checked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dorrezo.Common;

namespace Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.Controls
{
	[ToolboxItem(false)]
    public partial class DatenannahmestelleSelection : UserControl, IDatenannahmestelleSelectionControl
	{
		#region Private Fields
        private DatenannahmestelleSelectionPresenter _Presenter;
		#endregion

		#region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="presenter">The Presenter.</param>
        public DatenannahmestelleSelection(DatenannahmestelleSelectionPresenter presenter)
		{
			InitializeComponent();
			InitializePresenter(presenter);
		}


        /// <summary>
        /// Constructor
        /// </summary>
        public DatenannahmestelleSelection()
            : this(new DatenannahmestelleSelectionPresenter())
		{
		}
        #endregion
         
        #region IDatenannahmestelleSelectionControl Interface

        public DatenannahmestelleSelectionDataList Items
        {
            // Both accessors forward to the presenter, so assigning a list does not update the
            // grid until the next Refresh.
            get { return _Presenter.SelectionData; }
            set { _Presenter.SelectionData = value; }
        }
        #endregion

        #region Overridden Methods

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The grid stays empty until this first Refresh binds it.
            _Presenter.OnViewReady();
        }

        #endregion
        #region Private Methods

        private void InitializePresenter(DatenannahmestelleSelectionPresenter presenter)
		{
            Guard.ArgumentNotNull(presenter, "presenter");
			_Presenter = presenter;
            _Presenter.View = this;
		}

        private void SelectionFilterChanged(object sender, System.EventArgs e)
        {
            // Skips Refresh if no presenter has been assigned yet.
            if (_Presenter != null)
            {
                _Presenter.Refresh();
            }
        }

        private void SelectionGridCellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            if (_Presenter != null)
            {
                // Writes the pending checkbox edit to the bound item first, so Refresh filters on
                // the new ItemSelected value.
                _SelectionGrid.UpdateData();
                _Presenter.Refresh();
            }
        }

        private void SetRadioButtonForeColor(bool isValid)
        {
            // Only the checked radio button can turn red; the other one is reset to the control's
            // ForeColor.
            var foreColor = isValid ? ForeColor : Color.Red;

            if (_ShowAll.Checked)
            {
                _ShowAll.ForeColor = foreColor;
                _ShowSelected.ForeColor = ForeColor;
            }
            else
            {
                _ShowAll.ForeColor = ForeColor;
                _ShowSelected.ForeColor = foreColor;
            }
        }
        #endregion

        #region Properties [ IDatenannahmestelleSelectionControl ]
        public string Caption
        {
            get { return _GroupBox.Text; }
            set { _GroupBox.Text = value; }
        }

        public bool ShowSelectedItems
        {
            get { return _ShowSelected.Checked; }
            set 
            {
                // Setting this to false alone can leave neither button checked, so the else branch
                // checks _ShowAll. Each change can raise SelectionFilterChanged.
                _ShowSelected.Checked = value;

                if (value)
                {
                    _ShowSelected.Checked = true;
                }
                else
                {
                    _ShowAll.Checked = true;
                }
            }
        }
        #endregion

        #region Interface Methods [ IDatenannahmestelleSelectionControl ]

        public bool IsValid
        {
            get { return _Presenter.IsValid; }
            // The setter only recolors the radio buttons and does not change the presenter's
            // validity.
            set { SetRadioButtonForeColor(value); }
        }

        public void BindGrid(DatenannahmestelleSelectionDataList selectionData)
        {
            // In selected-only mode this is a new list, but its rows are the same item objects, so
            // checkbox edits still change the presenter's items.
            _SelectionDataSource.DataSource = selectionData;
            _SelectionGrid.Refresh();
        }
        #endregion
    }
}
