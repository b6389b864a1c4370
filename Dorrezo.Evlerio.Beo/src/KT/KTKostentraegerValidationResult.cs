/*
 * Plain result holder for a date-range check on a cost-carrier stammsatz. Alongside the range
 * outcome and the checked date and id, it carries string copies of the Vknr, fee-schedule code and
 * definition, group code and definition, and search name. Each property only stores what a caller
 * assigns; no value is loaded or derived here.
 */
using System;

namespace Dorrezo.Evlerio.Beo.KT
{
    public class KTKostentraegerValidationResult
    {
        #region Fields
        private DateRangeValidationResult _GueltigkeitszeitraumValidationResult;
        /// <summary>
        /// DateTime.MinValue if it is never set. Callers can tell an unset date from a real one
        /// only by comparing against that value.
        /// </summary>
        private DateTime _ValidatedDate;
        /// <summary>
        /// Guid.Empty if it is never set, because Guid is a value type.
        /// </summary>
        private Guid _ValidatedStammsatzId;
        private string _AbrechnungsVknr;
        /// <summary>
        /// The code and definition pairs are stored as separate strings. Nothing links a code to
        /// its definition, so a caller can set one without the other.
        /// </summary>
        private string _GebuehrenordnungCode;
        private string _GebuehrenordnungDefinition;
        private string _KostentraegergruppeCode;
        private string _KostentraegergruppeDefinition;
        private string _Kassensuchname;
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
        /// String, so a value such as "01234" keeps its leading zero.
        /// </summary>
        public string AbrechnungsVknr
        {
            get
            {
                return _AbrechnungsVknr;
            }

            set
            {
                _AbrechnungsVknr = value;
            }
        }
        public string GebuehrenordnungCode
        {
            get
            {
                return _GebuehrenordnungCode;
            }

            set
            {
                _GebuehrenordnungCode = value;
            }
        }
        public string GebuehrenordnungDefinition
        {
            get
            {
                return _GebuehrenordnungDefinition;
            }

            set
            {
                _GebuehrenordnungDefinition = value;
            }
        }
        public string KostentraegergruppeCode
        {
            get
            {
                return _KostentraegergruppeCode;
            }

            set
            {
                _KostentraegergruppeCode = value;
            }
        }
        public string KostentraegergruppeDefinition
        {
            get
            {
                return _KostentraegergruppeDefinition;
            }

            set
            {
                _KostentraegergruppeDefinition = value;
            }
        }
        /// <summary>
        /// Null until assigned. An empty string and null are stored as given and treated as
        /// different values.
        /// </summary>
        public string Kassensuchname
        {
            get
            {
                return _Kassensuchname;
            }

            set
            {
                _Kassensuchname = value;
            }
        }
        #endregion

    }
}
