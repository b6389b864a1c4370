using System;

namespace Dorrezo.Evlerio.Module.Accounting.PracticeFeeStatus
{
    /// <summary>
    /// Presenter of the filter panel; it keeps the period within bounds and passes the chosen
    /// filters on to the service facade.
    /// </summary>
    interface IPracticeFeeStatusPropertiesPresenter
    {
        /// <summary>
        /// Assures, that the selected from date is in Val.Period and not in the future
        /// </summary>        
        void AssureFromTimeStampIsNotInFuture(DateTime fromTimeStamp, DateTime untilTimeStamp);

        /// <summary>
        /// Assures, that the selected from date is in Val.Period and not in the future
        /// </summary>        
        void AssureUntilTimeStampIsNotInFuture(DateTime fromTimeStamp, DateTime untilTimeStamp);

        /// <summary>
        /// Initialize the User control
        /// </summary>
        void Initialize();

        /// <summary>
        /// Interpret all controls on the screen and assign
        /// the chosen filters to the service facade
        /// thereby sending over the events to the receiving classes
        /// </summary>      
        void AssignFilterCriteria();

        /// <summary>
        /// called, if radio button quarter is clicked
        /// </summary>
        /// <param name="selected">true, if selected, false if not</param>
        void QuarterSelected(bool selected);

        /// <summary>
        /// called, if radio button date is clicked
        /// </summary>
        /// <param name="selected">true, if selected, false if not</param>
        void DateSelected(bool selected);

        /// <summary>
        /// sets the from date in the 
        /// date edit control
        /// </summary>
        /// <param name="fromDate">date field for periods start</param>
        void SetFromDate(DateTime fromDate);

        /// <summary>
        /// sets the until date in the 
        /// date edit control
        /// </summary>
        /// <param name="untilDate">date field for periods until</param>
        void SetUntilDate(DateTime untilDate);

        /// <summary>
        /// passes a reference to the PracticeFeeStatusServiceFacade
        /// </summary>
        void AssignServiceFacade(PracticeFeeStatusServiceFacade facade);

        /// <summary>
        /// Assigns a filter quarter and filter practice fee status to the service facade
        /// </summary>
        void AssignFilterCriteria(Dorrezo.Evlerio.Beo.Common.Quarter quarter, PracticeFeeAccountingType accountingType, PracticeFeeStatus feeStatus);

        /// <summary>
        /// Assigns a filter quarter and filter practice fee status to the service facade
        /// </summary>
        void AssignFilterCriteria(DateTime fromDate, DateTime untilDate, PracticeFeeAccountingType accountingType, PracticeFeeStatus feeStatus);

        /// <summary>
        /// Cost center name shown together with the listed status, for example in a heading or a
        /// printout.
        /// </summary>
        string CostCenterNameForListedStatus
        {
            // Gives the name shown now.
            get;
            // Replaces the name; a new value reaches the display only through the view.
            set;
        }

    }
}
