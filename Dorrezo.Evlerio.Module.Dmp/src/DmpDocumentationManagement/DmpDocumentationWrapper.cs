/*
 * Holds one DMP documentation entry as flat display values: status, patient name, first name and
 * birth date, DMP type, case number, creation and update dates, health insurance,
 * Datenannahmestelle, care provider name and an export flag. All members are get/set properties
 * over private fields with no checks or conversion, so the object can be filled field by field and
 * bound to a grid. The dates and the case number are nullable so that a missing value stays
 * distinct from a real one.
 */
using System;
using Dorrezo.Evlerio.Services.Dmp.Contract.Dto;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentationManagement
{
    public class DmpDocumentationWrapper
    {
        string _Status;
        string _PatientName;
        string _PatientFirstName;
        /// <summary>
        /// Null means no birth date is known; a value of default(DateTime) would look like a real
        /// date instead.
        /// </summary>
        DateTime? _PatientDateOfBirth;
        string _DmpTyp;
        /// <summary>
        /// Nullable, so an entry without an assigned case number keeps null rather than zero.
        /// </summary>
        long? _FallNummer;
        DateTime? _CreateDate;
        DateTime? _UpdateDate;
        string _HealthInsurance;
        string _Datenannahmestelle;
        string _CareProviderName;
        /// <summary>
        /// Starts false on a new instance until a caller sets it.
        /// </summary>
        bool _Export;

        public string Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        public string PatientName
        {
            get { return _PatientName; }
            set { _PatientName = value; }
        }

        public string PatientFirstName
        {
            get { return _PatientFirstName; }
            set { _PatientFirstName = value; }
        }

        public DateTime? PatientDateOfBirth
        {
            get { return _PatientDateOfBirth; }
            set { _PatientDateOfBirth = value; }
        }

        public string DmpTyp
        {
            get { return _DmpTyp; }
            set { _DmpTyp = value; }
        }

        public long? FallNummer
        {
            get { return _FallNummer; }
            set { _FallNummer = value; }
        }

        public DateTime? CreateDate
        {
            get { return _CreateDate; }
            set { _CreateDate = value; }
        }

        public DateTime? UpdateDate
        {
            get { return _UpdateDate; }
            set { _UpdateDate = value; }
        }

        public string HealthInsurance
        {
            get { return _HealthInsurance; }
            set { _HealthInsurance = value; }
        }

        public string Datenannahmestelle
        {
            get { return _Datenannahmestelle; }
            set { _Datenannahmestelle = value; }
        }

        public string CareProviderName
        {
            get { return _CareProviderName; }
            set { _CareProviderName = value; }
        }

        public bool Export
        {
            get { return _Export; }
            set { _Export = value; }
        }
    }
}
