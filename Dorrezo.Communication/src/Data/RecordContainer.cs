/*
 * Gathers the results of a record read: document infos, medications and diagnoses, with an error
 * container alongside them.
 */
using System.Collections.Generic;

namespace Dorrezo.Communication.Data
{
    public class RecordContainer
    {
        #region Public Properties
        public ErrorContainer ErrorContainer
        {
            get { return _ErrorContainer; }
            set { _ErrorContainer = value; }
        }

        public List<DocumentInfo> Documents
        {
            get { return _Documents; }
            set { _Documents = value; }
        }

        public List<Medication> Medications
        {
            get { return _Medications; }
            set { _Medications = value; }
        }

        public List<Diagnosis> Diagnosis
        {
            get { return _Diagnosis; }
            set { _Diagnosis = value; }
        }

        #endregion

        #region Private Fields
        /// <summary>
        /// Starts as null. The three lists start empty, so callers can add to them without a null
        /// check, although any setter can still replace a list with null.
        /// </summary>
        private ErrorContainer _ErrorContainer;
        private List<DocumentInfo> _Documents = new List<DocumentInfo>();
        private List<Medication> _Medications = new List<Medication>();
        private List<Diagnosis> _Diagnosis = new List<Diagnosis>();
        #endregion
    }
}
