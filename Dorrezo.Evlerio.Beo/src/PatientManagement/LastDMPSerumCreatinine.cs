/*
 * Holds a last DMP serum creatinine value: the level, its date, its unit as an int code and a test
 * identifier. Each property wraps a private field with no checks or conversion.
 */
using System;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    public class LastDMPSerumCreatinine
    {
        private double _LastDMPSerumCreatinineLevel;
        private DateTime _LastDMPSerumCreatinineLevelDate;
        /// <summary>
        /// The unit is only an int code, and nothing here converts the level, so level and unit
        /// must be read and written together.
        /// </summary>
        private int _LastDMPSerumCreatinineLevelUnit;
        private string _TestIdent;

        public double LastDMPSerumCreatinineLevel
        {
            get
            {
                return _LastDMPSerumCreatinineLevel;
            }
            set
            {
                _LastDMPSerumCreatinineLevel = value;
            }
        }

        public DateTime LastDMPSerumCreatinineLevelDate
        {
            get
            {
                return _LastDMPSerumCreatinineLevelDate;
            }
            set
            {
                _LastDMPSerumCreatinineLevelDate = value;
            }
        }

        public int LastDMPSerumCreatinineLevelUnit
        {
            get
            {
                return _LastDMPSerumCreatinineLevelUnit;
            }
            set
            {
                _LastDMPSerumCreatinineLevelUnit = value;
            }
        }

        public string TestIdent
        {
            get
            {
                return _TestIdent;
            }
            set
            {
                _TestIdent = value;
            }
        }
    }
}
