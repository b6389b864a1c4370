using System;
using System.Collections.Generic;
using System.Drawing;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement
{
    /// <summary>
    /// Class encapsulating a collection of conflict visualization data.
    /// </summary>
    /// <remarks>
    /// PatCard.  Solution where inheriting a base class was considered non viable usage of class
    /// inheritance cause of hard much tightly coupling between PatientSearchCard and PatientSearchCard_EPR
    /// that would be a costly remodeling process.
    /// </remarks>
    public class ConflictVisualizationDataCollection : List<ConflictVisualizationData>, System.IDisposable
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <remarks>
        /// PatCard.
        /// </remarks>
        internal ConflictVisualizationDataCollection() { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <remarks>
        /// PatCard.
        /// </remarks>
        internal ConflictVisualizationDataCollection(int capacity)
            : base(capacity)
        { }

        /// <summary>
        /// Perform equal checking after added ConflictVisualizationData.
        /// </summary>
        /// <remarks>
        /// PatCard.
        /// </remarks>
        internal bool PerformEqualityCheck()
        {
            // An empty collection reports equal.
            bool result = true;

            //set foreground to default color when equal, otherwise to red
            foreach (ConflictVisualizationData cvd  in this)
            {
                bool checkOK = cvd.CheckIsEqualContent();

                // Both names get the same color; red marks every control of a pair whose content
                // differs.
                Color foregroundColr, clr = foregroundColr = checkOK ? System.Windows.Forms.Control.DefaultForeColor : Color.Red;

                cvd._FoundPatientData.ForeColor = clr;
                cvd._FoundPatientDataDescription.ForeColor = foregroundColr;

                cvd._EnteredPatientData.ForeColor = clr;
                cvd._EnteredPatientDataDescription.ForeColor = foregroundColr;

                // The loop keeps going after a mismatch so every pair is colored, not only up to
                // the first conflict.
                result &= checkOK;
            }
            
            return result;
        }

        #region IDisposable Members

        /// <summary>
        /// Release allocated memory.
        /// </summary>
        public void Dispose()
        {
            try
            {
                //call internal 
                foreach (ConflictVisualizationData cvd  in this)
                {
                    // Disposes the items but leaves them in the list.
                    cvd.Dispose();
                }
            }

            catch (System.Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.Message);
            }
        }
        #endregion
    }
}
