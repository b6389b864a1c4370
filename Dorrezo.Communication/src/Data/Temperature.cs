using System;
using System.Xml.Serialization;

namespace Dorrezo.Communication.Data
{
    /// <summary>
    /// Diese Klasse reprtäsentiert die 'Temperatur' Messung eines Patienten.
    /// </summary>
    public class Temperature : BaseHealthRecordEntry
    {
        #region Private Fields
        private System.String _Comment;
        /// <summary>
        /// Defaults to degrees Celsius; changing the unit does not convert the stored value.
        /// </summary>
        private String _TemparatureUnit = "°C";
        private DateTime _MeasureTime;
        /// <summary>
        /// Starts with an empty professional so MeasuredBy is never null unless a caller sets it to
        /// null.
        /// </summary>
        private MedicalProfessional _MeasuredBy = new MedicalProfessional();
        /// <summary>
        /// Uses the same position enum as blood pressure.
        /// </summary>
        private BloodPressureLocalization _Localization;
        private Nullable<Double> _Temparature = null;
        #endregion

        #region Public Properties
        /// <summary>
        /// Kommentar zu dem Gesundheitsereignis
        /// </summary>
        public System.String Comment
        {
            get { return _Comment; }
            set { _Comment = value; }
        }
        /// <summary>
        /// Zeitpunkt der Datenerfassung.
        /// </summary>
        public DateTime MeasureTime
        {
            get { return _MeasureTime; }
            set { _MeasureTime = value; }
        }
        /// <summary>
        /// Die Messposition.
        /// </summary>
        public BloodPressureLocalization Localization
        {
            get { return _Localization; }
            set { _Localization = value; }
        }
        /// <summary>
        /// Messung.
        /// </summary>
        public Nullable<Double> Temparature
        {
            get { return _Temparature; }
            set { _Temparature = value; }
        }
        /// <summary>
        /// Einheit der gemessenen Temperatur
        /// </summary>
        public string TemparatureUnit
        {
            get { return _TemparatureUnit; }
            set { _TemparatureUnit = value; }
        }
        /// <summary>
        /// Zur Darstellung von Informationen über 'Heilberufler'.
        /// </summary>
        public MedicalProfessional MeasuredBy
        {
            get { return _MeasuredBy; }
            set { _MeasuredBy = value; }
        }

        public override HealthRecordEntryType EntryType
        {
            get { return HealthRecordEntryType.Temparature; }
        }
        #endregion
    }
}
