using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement;
using Dorrezo.Evlerio.Beo.Accounting;
using Dorrezo.Evlerio.Beo.Common;

namespace Dorrezo.Evlerio.Module.Accounting.PracticeFeeStatus
{
    /// <summary>
    /// Interface of the Practice Fee Status View
    /// </summary>
    interface IPracticeFeeStatusPropertiesView
    {
        /// <summary>
        /// Text of an dialog    
        /// </summary>
        void ShowMessage(string message);
         
        /// <summary>
        /// Gets or sets whether the radio button 'quarter' is selected
        /// </summary>
        bool QuarterIsSelected
        {
            // Tells whether the quarter filter is chosen.
            get;
            // Chooses or clears the quarter filter.
            set;
        }

        /// <summary>
        /// Sets the available quarters
        /// </summary>
        List<PracticeFeeDisplayQuarter> Quarters
        {
            // Write-only; the view only shows these quarters, and the chosen one comes back
            // through SelectedQuarter.
            set;
        }

        /// <summary>
        /// Gets or sets the value of the selected quarter
        /// </summary>
        Quarter SelectedQuarter
        {
            // Gives the quarter chosen in the combo box.
            get;
            // Chooses a quarter in the combo box.
            set;
        }

        /// <summary>
        /// Gets or sets whether the quarter combo box is enabled
        /// </summary>
        bool QuarterIsEnabled
        {
            // Tells whether the quarter combo box can be used.
            get;
            // Enables the combo box, normally together with QuarterIsSelected.
            set;
        }

        /// <summary>
        /// Gets or sets the value of the selected "from" date
        /// </summary>
        DateTime SelectedFromDate
        {
            // Gives the start date of the period.
            get;
            // Sets the start date, which should stay at or before MaxFromDate.
            set;
        }
        
        /// <summary>
        /// Latest start date allowed, so the period cannot start in the future.
        /// </summary>
        DateTime MaxFromDate
        {
            // Gives the upper bound for the start date.
            get;
            // Raises or lowers the bound for the start date.
            set;
        }

        /// <summary>
        /// Gets or sets the value of the selected "until" date
        /// </summary>
        DateTime SelectedUntilDate
        {
            // Gives the end date of the period.
            get;
            // Sets the end date, which should stay at or before MaxUntilDate.
            set;
        }

        /// <summary>
        /// Latest end date allowed, so the period cannot end in the future.
        /// </summary>
        DateTime MaxUntilDate
        {
            // Gives the upper bound for the end date.
            get;
            // Raises or lowers the bound for the end date.
            set;
        }


        /// <summary>
        /// Gets or sets whether the radio button 'date from/until' is selected
        /// </summary>
        bool DateIsSelected
        {
            // Tells whether the date range filter is chosen instead of the quarter.
            get;
            // Chooses or clears the date range filter.
            set;
        }

        /// <summary>
        /// Gets or sets whether the date from/until edit controls are enabled
        /// </summary>
        bool DateIsEnabled
        {
            // Tells whether the two date controls can be used.
            get;
            // Enables the date controls, normally together with DateIsSelected.
            set;
        }

        /// <summary>
        /// Gets the values of the practice fee states
        /// </summary>
        List<PracticeFeeStatus> PracticeFeeStatus
        {
            // Write-only list of states to choose from; the choice comes back through
            // SelectedPracticeFeeStatus.
            set;
        }

        /// <summary>
        /// Gets or sets the value of the selected practice fee state
        /// </summary>
        PracticeFeeStatus SelectedPracticeFeeStatus
        {
            // Gives the practice fee state chosen as filter.
            get;
            // Chooses a practice fee state as filter.
            set;
        }

        /// <summary>
        /// Gets the PracticeFeeAccounting types
        /// </summary>
        List<PracticeFeeAccountingType> AccountingTypes
        {
            // Write-only list of accounting types; the choice comes back through
            // SelectedAccountingType.
            set;
        }

        /// <summary>
        /// Gets the values of the selected PracticeFeeAccounting types
        /// </summary>
        PracticeFeeAccountingType SelectedAccountingType
        {
            // Gives the accounting type chosen as filter.
            get;
            // Chooses an accounting type as filter.
            set;
        }

        /// <summary>
        /// Fills the status choice from a list of payment types.
        /// </summary>
        void AssignPracticeFeeStatus(List<PaymentType> status);

        /// <summary>
        /// Shows a Message dialog to inform the user that he entered a date that is
        /// out of the bounds (future)
        /// </summary>
        void ShowInvalidDateMessage();

        /// <summary>
        /// Passes a reference to the service facade to the view
        /// </summary>
        void AssignServiceFacade(PracticeFeeStatusServiceFacade facade);

        /// <summary>
        /// Tells whether the accounting type can be chosen.
        /// </summary>
        bool EnableAccountingType
        {
            // Gives whether the accounting type choice is open.
            get;
            // Opens or locks the accounting type choice.
            set;
        }

        /// <summary>
        /// Text of the chosen period for display, quarter or date range.
        /// </summary>
        string GetPeriodDisplayString();

        /// <summary>
        /// Name of the cost center the listed status belongs to.
        /// </summary>
        string GetCostCenterNameForListedStatus();
    }
}
