/*
 * Implements IPracticeFeeStatusPropertiesView without any user interface, keeping only simple
 * values in memory. The date range starts as today and can be read back after it is set. The
 * boolean flags, the maximum dates and the selected accounting type are plain stored properties,
 * and the period text is empty. The accounting type list setter, AssignPracticeFeeStatus and
 * AssignServiceFacade accept their input and keep nothing. The quarter list, selected quarter,
 * status members, messages, focus and cost center name throw NotImplementedException when used.
 */
using System;
using System.Collections.Generic;

using Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement;
using Dorrezo.Evlerio.Beo.Common;

namespace Dorrezo.Evlerio.Module.Accounting.PracticeFeeStatus
{

    /// <summary>
    /// Practice fee status properties view dummy. 
    /// </summary>
    class PracticeFeeStatusPropertiesViewDummy : IPracticeFeeStatusPropertiesView
    {
        /// <summary>
        /// Both dates default to the day the instance is created, so reading them before any set
        /// gives the same day for from and until.
        /// </summary>
        private DateTime _UntilDate = DateTime.Today;
        private DateTime _FromDate = DateTime.Today;
        #region IPracticeFeeStatusPropertiesView Members

        public string GetCostCenterNameForListedStatus()
        {
            throw new NotImplementedException();
        }

        public void ShowMessage(string message)
        {
            throw new NotImplementedException();
        }

        #region Zeitraum
        public bool QuarterIsSelected { get; set; }
        #region quartals
        public List<PracticeFeeDisplayQuarter> Quarters
        {
            set { throw new NotImplementedException(); }
        }

        public Quarter SelectedQuarter
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public bool QuarterIsEnabled { get; set; }
        #endregion
        #region date
        public DateTime SelectedFromDate
        {
            get { return _FromDate; }
            set { _FromDate = value; }
        }

        /// <summary>
        /// These auto-properties stay DateTime.MinValue until set.
        /// </summary>
        public DateTime MaxFromDate
        {
            get;
            set;
        }

        public DateTime SelectedUntilDate
        {
            get { return _UntilDate; }
            set { _UntilDate = value; }
        }
        public DateTime MaxUntilDate
        {
            get;
            set;
        }
        public bool DateIsSelected { get; set; }

        public bool DateIsEnabled { get; set; }
        #endregion
        #endregion

        #region Status

        public List<PracticeFeeStatus> PracticeFeeStatus
        {
            set
            {
                throw new NotImplementedException();
            }
        }

        public PracticeFeeStatus SelectedPracticeFeeStatus
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }
        #endregion

        #region Accounting Type
        public PracticeFeeAccountingType SelectedAccountingType {get;set;}
        
        /// <summary>
        /// The value is discarded, and SelectedAccountingType is not updated from it.
        /// </summary>
        public List<PracticeFeeAccountingType> AccountingTypes
        {
            set 
            {
                
            }
        }

        #endregion

        /// <summary>
        /// Accepts the payment type list and keeps nothing.
        /// </summary>
        public void AssignPracticeFeeStatus(List<PaymentType> status)
        {
            
        }

        public void ShowInvalidDateMessage()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Accepts the facade and stores no reference to it.
        /// </summary>
        public void AssignServiceFacade(PracticeFeeStatusServiceFacade facade)
        {
        }

        public bool EnableAccountingType {get;set;}

        /// <summary>
        /// Always empty, so any caller that builds a period label from this view gets no text.
        /// </summary>
        public string GetPeriodDisplayString()
        {
            return string.Empty;
        }

        #region IPracticeFeeStatusPropertiesView Member


        public void SetFocus()
        {
            throw new NotImplementedException();
        }

        #endregion
        #endregion

    }   // Class PracticeFeeStatusPropertiesViewDummy
}
