/*
 * Plain result holder for a date-range check on KTAbrechnungsbereich records: it carries the range
 * outcome, the date and record id that were checked, and the list of entries that passed. Every
 * property just reads or writes its backing field, with no checks or defaults beyond what C#
 * gives.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.KT
{
    public class KTAbrechnungsbereichValidationResult
    {
        #region Fields
        private DateRangeValidationResult _GueltigkeitszeitraumValidationResult;
        private DateTime _ValidatedDate;
        private Guid _ValidatedStammsatzId;
        /// <summary>
        /// Null until a caller assigns a list; the getter hands out this same list, so adding to it
        /// from outside changes the stored result.
        /// </summary>
        private List<KTAbrechnungsbereich> _ktAbrechnungsbereichValidList;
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
        /// <summary>
        /// Returns the stored reference and does not copy it, so callers that change the list
        /// change this result too.
        /// </summary>
        public List<KTAbrechnungsbereich> KtAbrechnungsbereichValidList
        {
            get
            {
                return _ktAbrechnungsbereichValidList;
            }

            set
            {
                _ktAbrechnungsbereichValidList = value;
            }
        }
        #endregion
    }
}
