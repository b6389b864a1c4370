/*
 * Extends Result with a sample date, a sample time and a requirement text. MicrobiologyFinding's
 * rule 401 accepts a result whose Requirement is set even when its TestIdent is empty.
 */
using System;

namespace Dorrezo.Evlerio.Beo.Lab
{
    /// <summary>
    /// Summary description for SpecialistResult.
    /// </summary>
    [Serializable]
    public class SpecialistResult : Result
    {
        #region Serializable Properties
        /// <summary>
        /// The date is held as a nullable DateTime and the time as a separate string, so the two
        /// are never combined here.
        /// </summary>
        private DateTime? _SampleDate;
        private string _SampleTime;
        private string _Requirement;

        #region Privatabrechnung Veränderungszählung-RF - BEGIN

        /// <summary>
        /// Each constant equals the name of a property declared in this class.
        /// </summary>
        public const string C_SAMPLE_DATE = "SampleDate";
        public const string C_SAMPLE_TIME = "SampleTime";
        public const string C_REQUIREMENT = "Requirement";

        #endregion Privatabrechnung Veränderungszählung-RF - END

        #endregion

        #region Volatile properties
        #endregion

        #region Constructors

        public SpecialistResult()
        {
        }

        #endregion

        #region Public Properties
        public DateTime? SampleDate
        {
            get
            {
                return _SampleDate;
            }
            set
            {
                _SampleDate = value;
            }
        }
        public string SampleTime
        {
            get
            {
                return _SampleTime;
            }
            set
            {
                _SampleTime = value;
            }
        }
        /// <summary>
        /// Alternative to TestIdent for rule 401: a result passes that rule when either one is
        /// non-empty.
        /// </summary>
        public string Requirement
        {
            get
            {
                return _Requirement;
            }
            set
            {
                _Requirement = value;
            }
        }

        #endregion
    }
}
