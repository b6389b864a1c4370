/*
 * Records which trainings apply (smoker, FitLine, diabetes, hypertonia and other) as five
 * independent boolean flags, set through the constructor or the properties; the class is marked
 * serializable.
 */
using System;

namespace Dorrezo.Evlerio.Beo.HypertoniaDocumentation
{
    [Serializable]
    public class Trainings
    {
        #region Constructors

        /// <summary>
        /// Leaves all five flags false.
        /// </summary>
        public Trainings()
        {
        }

        /// <summary>
        /// Each argument maps one to one onto the flag of the same name; no flag depends on
        /// another, so any combination is accepted.
        /// </summary>
        public Trainings(bool smoker, bool fitLine, bool diabetes, bool hypertonia, bool other)
        {
            _Smoker = smoker;
            _FitLine = fitLine;
            _Diabetes = diabetes;
            _Hypertonia = hypertonia;
            _Other = other;
        }
        
        #endregion Constructors

        #region Properties

        public bool Smoker
        {
            get { return _Smoker; }
            set { _Smoker = value; }
        }

        public bool FitLine
        {
            get { return _FitLine; }
            set { _FitLine = value; }
        }

        public bool Diabetes
        {
            get { return _Diabetes; }
            set { _Diabetes = value; }
        }

        public bool Hypertonia
        {
            get { return _Hypertonia; }
            set { _Hypertonia = value; }
        }

        private bool _Other;
        public bool Other
        {
            get { return _Other; }
            set { _Other = value; }
        }
        /// <summary>
        /// These backing fields are written only by the five-argument constructor and the matching
        /// property setters.
        /// </summary>
        private bool _Hypertonia;
        private bool _Smoker;
        private bool _Diabetes;
        private bool _FitLine;
        
        #endregion Properties
    }
}
