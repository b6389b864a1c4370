using System;
using System.Collections.Generic;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.Controls
{
    /// <summary>
    /// Presenter class for the Datenannahmestelle selection control.
    /// </summary>
    public class DatenannahmestelleSelectionPresenter : Presenter<IDatenannahmestelleSelectionControl>
    {

        #region Fields
        
        private DatenannahmestelleSelectionDataList _SelectionData;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public DatenannahmestelleSelectionPresenter()
        {
            _SelectionData = new DatenannahmestelleSelectionDataList();
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// List configuration items to be displayed and can be selected
        /// </summary>
        public DatenannahmestelleSelectionDataList SelectionData
        {
            get { return _SelectionData; }
            // The value should not be null, because IsValid and Refresh read from it without a
            // check.
            set { _SelectionData = value; }
        }

        /// <summary>
        /// Gets a value indicating if this Control is considered valid or should be disabled.
        /// </summary>
        public Boolean IsValid { get { return SelectionData.GetSelectedItems().Count > 0; } }


        #endregion

        #region View Events
        /// <summary>
        /// Implement this method to perform action after the view has been initialized.
        /// </summary>
        public override void OnViewReady()
        {
            Refresh();
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Refreshes display of dataitems with limits
        /// </summary>
        public void Refresh()
        {
            // View must be assigned before the first call, because Refresh reads the filter state
            // and writes back through it.
            if (View.ShowSelectedItems)
            {
                View.BindGrid(_SelectionData.GetSelectedItems());
            }
            else
            {
                View.BindGrid(_SelectionData);
            }

            // Validity is pushed after binding, so the colouring matches the grid. It is false
            // whenever no item is selected, including when the list is empty.
            View.IsValid = this.IsValid;
        }
        #endregion
    }

}
