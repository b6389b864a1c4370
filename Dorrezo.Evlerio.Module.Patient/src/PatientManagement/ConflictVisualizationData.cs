using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement
{
    /// <summary>
    /// Class encapsulating conflict visualization data.
    /// </summary>
    /// <remarks>
    /// PatCard.  Solution where inheriting a base class was considered non viable usage of class
    /// inheritance cause of hard much tightly coupling between PatientSearchCard and PatientSearchCard_EPR
    /// that would be a costly remodeling process.
    /// </remarks>
    public class ConflictVisualizationData : System.IDisposable
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <remarks>
        /// PatCard.
        /// </remarks>
        internal ConflictVisualizationData(
            Control enteredPatientData,
            Control enteredPatientDataDescription,
            Control foundPatientData,
            Control foundPatientDataDescription,
            CheckIsEqualContentDelegate checkIsEqualContent)
        {
            // All five arguments are required, so CheckIsEqualContent and the coloring pass can
            // use the fields without null checks.
            if (enteredPatientData == null) { throw new System.ArgumentNullException("enteredPatientData"); }

            if (enteredPatientDataDescription == null) { throw new System.ArgumentNullException("enteredPatientDataDescription"); }

            if (foundPatientData == null) { throw new System.ArgumentNullException("foundPatientData"); }

            if (foundPatientDataDescription == null) { throw new System.ArgumentNullException("foundPatientDataDescription"); }

            if (checkIsEqualContent == null) { throw new System.ArgumentNullException("checkIsEqualContent"); }

            _EnteredPatientData = enteredPatientData;
            _EnteredPatientDataDescription = enteredPatientDataDescription;
            _FoundPatientData = foundPatientData;
            _FoundPatientDataDescription = foundPatientDataDescription;
            _CheckIsEqualContent = checkIsEqualContent;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <remarks>
        /// PatCard.
        /// </remarks>
        internal ConflictVisualizationData(
            Control enteredPatientData, 
            Control enteredPatientDataDescription, 
            Control foundPatientData,
            Control foundPatientDataDescription)
            : this(enteredPatientData, enteredPatientDataDescription, foundPatientData, foundPatientDataDescription, DefaultCheckIsEqualContent)
        { }

        /// <summary>
        /// Help method to DefaultCheckIsEqualContent method.
        /// </summary>
        /// <remarks>
        /// PatCard.
        /// </remarks>
        private static bool DefaultCheckIsEqualContent(Control foundPatientData, Control enteredPatientData)
        {
            // Two missing controls count as equal, exactly one missing counts as a conflict.
            if (foundPatientData == null && enteredPatientData == null) { return true; }
            else if (foundPatientData == null || enteredPatientData == null) { return false; }

            // Ordinal-insensitive culture compare of the displayed text, case-sensitive; "Smith"
            // and "smith" are a conflict.
            return string.Compare(foundPatientData.Text, enteredPatientData.Text) == 0;
        }

        /// <summary>
        /// Help method to CheckIsEqualContent method.
        /// </summary>
        /// <remarks>
        /// PatCard.
        /// </remarks>
        internal delegate bool CheckIsEqualContentDelegate(Control foundPatientData, Control enteredPatientData);

        #region IDisposable Members

        /// <summary>
        /// Release allocated memory.
        /// </summary>
        public void Dispose()
        {
            try
            {
                // Dropping the references releases the controls and delegate for collection; after
                // this CheckIsEqualContent throws because the delegate is null.
                _CheckIsEqualContent = null;
                _EnteredPatientData = null;
                _EnteredPatientDataDescription = null;
                _FoundPatientData = null;
                _FoundPatientDataDescription = null;
            }
            catch(System.Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.Message);
            }
        }
        #endregion

        #region Private translations
        internal Control _FoundPatientData;
        internal Control _FoundPatientDataDescription;
        internal Control _EnteredPatientData;
        internal Control _EnteredPatientDataDescription;
        internal CheckIsEqualContentDelegate _CheckIsEqualContent;

        /// <summary>
        /// The delegate receives the found control first and the entered control second, matching
        /// the delegate's parameter order.
        /// </summary>
        internal bool CheckIsEqualContent() { return _CheckIsEqualContent(_FoundPatientData, _EnteredPatientData); }

        #endregion
    }
}
