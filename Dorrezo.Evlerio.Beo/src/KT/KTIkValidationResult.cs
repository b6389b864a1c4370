/*
 * Plain holder for the outcome of a date-range check on an identifier entry. It pairs the range
 * result with the identifier string and with the date and stammsatz id that were checked, and
 * every property only stores what callers set.
 */
using System;

namespace Dorrezo.Evlerio.Beo.KT
{
    public class KTIkValidationResult
    {
        #region Fields
        private DateRangeValidationResult _GueltigkeitszeitraumValidationResult;
        /// <summary>
        /// Kept as a string, so leading zeros or other formatting in the identifier are stored
        /// unchanged.
        /// </summary>
        private string _AbrechnungsIk;
        /// <summary>
        /// DateTime.MinValue unless a caller assigns it, because DateTime is a value type.
        /// </summary>
        private DateTime _ValidatedDate;
        private Guid _ValidatedStammsatzId;
        #endregion
        
        #region Properties
        public DateRangeValidationResult GueltigkeitszeitraumValidationResult
        {
            get
            {
                return _GueltigkeitszeitraumValidationResult;
            }

            set
            {
                _GueltigkeitszeitraumValidationResult = value;
            }
        }
        public string AbrechnungsIk
        {
            get
            {
                return _AbrechnungsIk;
            }

            set
            {
                _AbrechnungsIk = value;
            }
        }
        public DateTime ValidatedDate
        {
            get
            {
                return _ValidatedDate;
            }

            set
            {
                _ValidatedDate = value;
            }
        }
        public Guid ValidatedStammsatzId
        {
            get
            {
                return _ValidatedStammsatzId;
            }

            set
            {
                _ValidatedStammsatzId = value;
            }
        }
        #endregion

    }
}
