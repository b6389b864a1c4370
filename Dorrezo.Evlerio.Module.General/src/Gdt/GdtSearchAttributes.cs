using System;
using Dorrezo.Evlerio.Client.Services;

namespace Dorrezo.Evlerio.Module.General.Gdt
{
    /// <summary>
    /// Provides all search attributes the medistar GDT 6311 
    /// package is able to provide.
    /// </summary>
    public struct GdtSearchAttributes : IRecordEntrySearchAttributes
    {
        /// <summary>
        /// Creates the search attributes from the date and time values of a GDT package.
        /// </summary>
        /// <param name="commissioningDate">The commissioning date (ddmmyyyy).</param>
        /// <param name="commissioningTime">The commissioning time (hhmmss).</param>
        /// <param name="consultationDate">The consultation date (ddmmyyyy).</param>
        /// <param name="consultationTime">The consultation time (hhmmss).</param>
        /// <param name="medistarStamp">The medistar stamp; if set, it supplies the commissioning date and time.</param>
        public GdtSearchAttributes(string commissioningDate, string commissioningTime,
            string consultationDate, string consultationTime,
            string medistarStamp)
        {
            // A Medistar stamp replaces the separate commissioning date and time. For example,
            // "X:07062002110542" gives "07062002" and "110542".
            if (!string.IsNullOrEmpty(medistarStamp))
            {
                // Takes the 8 characters after the first ':' as ddmmyyyy, or from the start if
                // there is no ':'. Fewer than 8 characters there throws.
                _CommissioningDate = medistarStamp.Substring(medistarStamp.IndexOf(':') + 1, 8);
                // Skips the colon and the 8 date characters. The rest is taken as hhmmss.
                _CommissioningTime = medistarStamp.Substring(medistarStamp.IndexOf(':') + 9);
            }
            else
            {
                _CommissioningDate = commissioningDate;
                _CommissioningTime = commissioningTime;
            }
            _ConsultationDate = consultationDate;
            _ConsultationTime = consultationTime;

            // DateTime.MinValue marks a date that was not supplied.
            _PatientVisitStarts = DateTime.MinValue;
            _PatientRecordInserted = DateTime.MinValue;

            // Parsing happens in the constructor, so a malformed date or time throws from here via
            // GdtUtils.
            ConvertStringsToDateTime();
        }

        #region Private Functions

        /// <summary>
        /// Converts strings for the time being to DateTimes.
        /// </summary>
        private void ConvertStringsToDateTime()
        {

            // A time is only applied together with its date. A time without a date is ignored.
            if (!string.IsNullOrEmpty(_ConsultationDate))
            {
                _PatientVisitStarts = GdtUtils.ParseDate(_ConsultationDate);
                if (!string.IsNullOrEmpty(_ConsultationTime))
                {
                    _PatientVisitStarts = GdtUtils.AddParsedTime(
                        _PatientVisitStarts, _ConsultationTime);
                }
            }

            if (!string.IsNullOrEmpty(_CommissioningDate))
            {
                _PatientRecordInserted = GdtUtils.ParseDate(_CommissioningDate);
                if (!string.IsNullOrEmpty(_CommissioningTime))
                {
                    _PatientRecordInserted = GdtUtils.AddParsedTime(
                        _PatientRecordInserted, _CommissioningTime);
                }
            }

        } // -- method: ConvertStringsToDateTime(..)

        #endregion // Private Functions

        #region IRecordEntrySearchAttributes Members

        /// <summary>
        /// <see cref="Dorrezo.Evlerio.Client.Services.IRecordEntrySearchAttributes.CommissioningDate"/>
        /// </summary>
        public string CommissioningDate
        {
            get { return _CommissioningDate; }
        }

        /// <summary>
        /// <see cref="Dorrezo.Evlerio.Client.Services.IRecordEntrySearchAttributes.CommissioningTime"/>
        /// </summary>
        public string CommissioningTime
        {
            get { return _CommissioningTime; }
        }

        /// <summary>
        /// <see cref="Dorrezo.Evlerio.Client.Services.IRecordEntrySearchAttributes.ConsultationDate"/>
        /// </summary>
        public string ConsultationDate
        {
            get { return _ConsultationDate; }
        }

        /// <summary>
        /// <see cref="Dorrezo.Evlerio.Client.Services.IRecordEntrySearchAttributes.ConsultationTime"/>
        /// </summary>
        public string ConsultationTime
        {
            get { return _ConsultationTime; }
        }

        /// <summary>
        /// <see cref="Dorrezo.Evlerio.Client.Services.IRecordEntrySearchAttributes.PatientVisitStarts"/>
        /// </summary>
        public DateTime PatientVisitStarts
        {
            get { return _PatientVisitStarts; }
        }

        /// <summary>
        /// <see cref="Dorrezo.Evlerio.Client.Services.IRecordEntrySearchAttributes.PatientRecordInserted"/>
        /// </summary>
        public DateTime PatientRecordInserted
        {
            get { return _PatientRecordInserted; }
        }

        #endregion // Implementation: IRecordEntrySearchAttributes

        #region Member

        private DateTime _PatientVisitStarts;
        private DateTime _PatientRecordInserted;

        private string _CommissioningDate;
        private string _CommissioningTime;
        private string _ConsultationDate;
        private string _ConsultationTime;

        #endregion

    }
}
