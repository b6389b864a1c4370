using System;

using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement;

namespace Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement
{
    // ####################################################################
    // Section: Public classes
    // ####################################################################

    /// <summary>
    /// Serializable class that contains information about one "Schein"
    /// and is used to create a list of all select-able "Scheine" by a
    /// user to create "Praxisgebuehren" for.
    /// </summary>
    public class ScheinUebersicht
    {
        #region properties

        /// <summary>
        /// Id of the "Schein" which will be described by this class
        /// </summary>
        public Int64 ScheinId
        {
            get
            {
                return _ScheinId;
            }
            set
            {
                _ScheinId = value;
            }
        }

        /// <summary>
        /// Id of the "Patient" the "Schein" belongs to
        /// </summary>
        public Int64 PatientId
        {
            get
            {
                return _PatientId;
            }
            set
            {
                // PatientId is a plain Int64, so an entry that was never assigned reads as 0
                // rather than null.
                _PatientId =value;
            }
        }

        /// <summary>
        /// Id of the "Praxisgebuehr" which belongs to this "Schein"
        /// </summary>
        public Int64? PracticeFeeId
        {
            // Null means no "Praxisgebuehr" is linked to this "Schein". IsPaid, PaidSum, PaidDate,
            // PaidType and PracticeFeeCreateDate start as null as well.
            get
            {
                return _PracticeFeeId;
            }
            set
            {
                _PracticeFeeId = value;
            }
        }

        /// <summary>
        /// The type of the "Schein"
        /// </summary>
        public ScheinType ScheinType
        {
            get
            {
                return _ScheinType;
            }
            set
            {
                _ScheinType = value;
            }
        }

        /// <summary>
        /// The name of the company who produced this "Schein"
        /// </summary>
        public String PraxisName
        {
            get
            {
                return _PraxisName;
            }
            set
            {
                _PraxisName = value;
            }
        }

        /// <summary>
        /// The quarter the "Schein" is valid for
        /// </summary>
        public Int32 ScheinQuarter
        {
            get
            {
                return _ScheinQuarter;
            }
            set
            {
                _ScheinQuarter = value;
            }
        }

        /// <summary>
        /// Yes if this "Schein" belongs to a "Praxisgebuehr" and the
        /// money for this "Praxisgebuehr" has been paid by the "Patient"
        /// </summary>
        public Boolean? IsPaid
        {
            // This is three-valued: null is distinct from false, so callers must not read a
            // missing value as "not paid".
            get
            {
                return _IsPaid;
            }
            set
            {
                _IsPaid = value;
            }
        }

        /// <summary>
        /// The sum paid by the "Patient".
        /// </summary>
        public Decimal? PaidSum
        {
            get
            {
                return _PaidSum;
            }
            set
            {
                _PaidSum = value;
            }
        }

        /// <summary>
        /// The date of the payment
        /// </summary>
        public DateTime? PaidDate
        {
            get
            {
                return _PaidDate;
            }
            set
            {
                _PaidDate = value;
            }
        }

        /// <summary>
        /// The type of the payment
        /// </summary>
        public PaymentType? PaidType
        {
            get
            {
                return _PaidType;
            }
            set
            {
                _PaidType = value;
            }
        }

        /// <summary>
        /// The date of the "Praxisgebuehr" creation
        /// </summary>
        public DateTime? PracticeFeeCreateDate
        {
            get
            {
                return _PracticeFeeCreateDate;
            }
            set
            {
                _PracticeFeeCreateDate = value;
            }
        }

        /// <summary>
        /// Yes if this "Schein" has already been accounted
        /// </summary>
        public System.Boolean? ScheinAccounted
        {
            // No initializer, so this is null until it is set.
            get
            {
                return _ScheinAccounted;
            }
            set
            {
                _ScheinAccounted = value;
            }
        }

        /// <summary>
        /// A reason for why this "Schein" can not be used for "Praxisgebuehr" creation 
        /// or why a "Patient" can not pay for it
        /// </summary>
        public string Reason
        {
            get
            {
                return _Reason;
            }
            set
            {
                _Reason = value;
            }
        }

        /// <summary>
        /// Null when this flag has not been set for the entry. Like the other nullable members, it
        /// carries no value until it is assigned.
        /// </summary>
        public Boolean? IsPrecautionImmunization
        {
            get
            {
                return _IsPrecautionImmunization;
            }
            set
            {
                _IsPrecautionImmunization = value;
            }
        }

        /// <summary>
        /// Stored and returned exactly as given. No check or conversion happens here.
        /// </summary>
        public String Pseudoziffer
        {
            get
            {
                return _Pseudoziffer;
            }
            set
            {
                _Pseudoziffer = value;
            }
        }

        #endregion

        #region Fields
        /// <summary>
        /// Id of the "Schein" which will be described by this class
        /// </summary>
        private Int64 _ScheinId;

        /// <summary>
        /// Id of the "Patient" the "Schein" belongs to
        /// </summary>
        private Int64 _PatientId;

        /// <summary>
        /// Id of the "Praxisgebuehr" which belongs to this "Schein"
        /// </summary>
        private Int64? _PracticeFeeId = null;

        /// <summary>
        /// The type of the "Schein"
        /// </summary>
        private ScheinType _ScheinType;

        /// <summary>
        /// The name of the company who produced this "Schein"
        /// </summary>
        private String _PraxisName;

        /// <summary>
        /// The quarter the "Schein" is valid for
        /// </summary>
        private Int32 _ScheinQuarter;

        /// <summary>
        /// Yes if this "Schein" belongs to a "Praxisgebuehr" and the
        /// money for this "Praxisgebuehr" has been paid by the "Patient"
        /// </summary>
        private Boolean? _IsPaid = null;

        /// <summary>
        /// The sum paid by the "Patient".
        /// </summary>
        private Decimal? _PaidSum = null;

        /// <summary>
        /// The date of the payment
        /// </summary>
        private DateTime? _PaidDate = null;

        /// <summary>
        /// The type of the payment
        /// </summary>
        private PaymentType? _PaidType = null;

        /// <summary>
        /// The date of the "Praxisgebuehr" creation
        /// </summary>
        private DateTime? _PracticeFeeCreateDate = null;

        /// <summary>
        /// Yes if this "Schein" has already been accounted
        /// </summary>
        private System.Boolean? _ScheinAccounted;

        /// <summary>
        /// A reason for why this "Schein" can not be used for "Praxisgebuehr" creation 
        /// or why a "Patient" can not pay for it
        /// </summary>
        private string _Reason;

        /// <summary>
        /// Nullable so that "not set" can be told apart from false.
        /// </summary>
        private Boolean? _IsPrecautionImmunization;

        private String _Pseudoziffer;

        #endregion

    }
}
