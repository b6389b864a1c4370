/*
 * Defines the query and result types for searching patient receipts. ReceiptManagementSearchFilter
 * narrows by cost center, name fragment, patient, Schein, date and receipt type, plus inclusion
 * switches. ReceiptManagementSearchResult bundles the matched Schein, Patient, PatientReceipt and
 * cost-center name. For XML, the filter maps its enum and nullable date onto a Byte and a yyyyMMdd
 * string, while the typed properties themselves are XmlIgnore.
 */
using System;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Globalization;

namespace Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement
{
    #region filter klasse

    [Serializable()]
    public class ReceiptManagementSearchFilter
    {
        #region fields

        /// <summary>
        /// NonSerialized drops this field from binary serialization, so a binary round trip resets
        /// DateFilterType to the enum's default; XML keeps it through SerializableDataFilterType.
        /// </summary>
        [NonSerialized()]
        private ReceiptType _DateFilterType;
        /// <summary>
        /// Backing value for both Date and SerializableDate; it stays null when no date filter
        /// applies.
        /// </summary>
        private DateTime? _Date;

        private Int64 _CostCenterID;
        private String _NameFragment;
        private Boolean _ShowAlsoPrintedReceipts;
        private Int64? _PatientID;
        private Int64? _ScheinID;

        private Boolean _IncludeTypeUndefinedReceipts;
        private Boolean _IncludeLeistungValudation;

        /// <summary>
        /// Nullable, so null means no value given, distinct from 0.
        /// </summary>
        private Int32? _Checksum;
        private Boolean _ShowAlsoDeletedScheine;

        #endregion // fields

        #region properties --------------------------

        [XmlIgnore()]
        public ReceiptType DateFilterType
        {
            get { return _DateFilterType; }
            set { _DateFilterType = value; }
        }

        [XmlElement("DateFilterType")]
        [Browsable(false)]
        public Byte SerializableDataFilterType
        {
            // The enum travels as a Byte under the element name DateFilterType, and the setter
            // casts the byte straight back to ReceiptType.
            get { return (Byte)DateFilterType; }
            set { DateFilterType = (ReceiptType)value; }
        }

        [XmlIgnore()]
        public DateTime? Date
        {
            get { return _Date; }
            set { _Date = value; }
        }

        [XmlElement("Date")]
        [Browsable(false)]
        public String SerializableDate
        {
            get
            {
                // A missing date serializes as null, so XmlSerializer leaves out the Date element.
                if (!_Date.HasValue)
                {
                    return null;
                }
                return _Date.Value.ToString("yyyyMMdd");
            }
            set
            {
                DateTime dummy;

                // Parses exactly eight digits in year-month-day order; a null, empty or malformed
                // string clears the date instead of throwing.
                if (DateTime.TryParseExact(value, "yyyyMMdd", CultureInfo.CurrentCulture,
                        DateTimeStyles.None, out dummy))
                {
                    _Date = dummy;
                }
                else
                {
                    _Date = null;
                }
            }
        }

        public Int64 CostCenterID
        {
            get { return _CostCenterID; }
            set { _CostCenterID = value; }
        }

        public String NameFragment
        {
            // An empty fragment reads back as null, so callers only need to test for null to know
            // that no name filter is set.
            get { return String.IsNullOrEmpty(_NameFragment) ? null : _NameFragment; }
            set { _NameFragment = value; }
        }

        public Boolean ShowAlsoPrintedReceipts
        {
            get { return _ShowAlsoPrintedReceipts; }
            set { _ShowAlsoPrintedReceipts = value; }
        }

        public Int64? PatientID
        {
            get { return _PatientID; }
            set { _PatientID = value; }
        }

        public Int64? ScheinID
        {
            get { return _ScheinID; }
            set { _ScheinID = value; }
        }


        public Boolean IncludeTypeUndefinedReceipts
        {
            get { return _IncludeTypeUndefinedReceipts; }
            set { _IncludeTypeUndefinedReceipts = value; }
        }

        public Boolean IncludeLeistungValidation
        {
            get { return _IncludeLeistungValudation; }
            set { _IncludeLeistungValudation = value; }
        }

        /// <summary>
        /// Ordnungsnummer fuer die Bestimmung der DownloadPaths
        /// </summary>
        public Int32? Checksum
        {
            get { return _Checksum; }
            set { _Checksum = value; }
        }

        // - lade "gelöschte" SCheine mit
        public Boolean ShowAlsoDeletedScheine
        {
            get { return _ShowAlsoDeletedScheine; }
            set { _ShowAlsoDeletedScheine = value; }
        }

        #endregion // properties -------------------------

        public ReceiptManagementSearchFilter()
        {
            // Both switches start false, matching their defaults, so Leistung validation and
            // untyped receipts stay off unless a caller turns them on.
            this._IncludeLeistungValudation = false;
            this._IncludeTypeUndefinedReceipts = false;
        }
    }

    #endregion // filter klasse

    #region result klasse

    /// <summary>
    /// Plain container; all four values start null until the search fills them.
    /// </summary>
    [Serializable()]
    public class ReceiptManagementSearchResult
    {
        private Schein _Schein;
        private Patient _Patient;
        private PatientReceipt _PatientReceipt;
        private String _CostCenterName;

        public Schein Schein
        {
            get { return _Schein; }
            set { _Schein = value; }
        }

        public Patient Patient
        {
            get { return _Patient; }
            set { _Patient = value; }
        }

        public PatientReceipt PatientReceipt
        {
            get { return _PatientReceipt; }
            set { _PatientReceipt = value; }
        }

        public String CostCenterName
        {
            get { return _CostCenterName; }
            set { _CostCenterName = value; }
        }
    }
    #endregion // result klasse
}
