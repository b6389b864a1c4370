using System.Collections.Generic;
using Dorrezo.Common.DataContainer;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses
{
    /// <summary>
    /// Provides the event data for the CheckCodingRulesOfScheinCompleted event.
    /// </summary>
    public class CheckCodingRulesCompletedEventArgs : System.EventArgs
    {
        #region fields

        /// <summary>
        /// List of errors with CodingRulesNet
        /// </summary>
        private List<ErrorMessage> _Errors = null;

        /// <summary>
        /// ScheinId of the checked schein
        /// </summary>
        private long _ScheinId;

        #endregion fields

        #region properties

        /// <summary>
        /// The list of errors.
        /// </summary>
        public List<ErrorMessage> Errors 
        { 
            get
            {
                // Null only if the constructor was given null; CheckCodingRulesTask always passes
                // a list.
                return _Errors;
            }
        }

        /// <summary>
        /// The scheinId of the current schein.
        /// </summary>
        public long ScheinId
        {
            get
            {
                // -1 means the check failed or was cancelled when built by CheckCodingRulesTask.
                return _ScheinId;
            }
        }

        #endregion properties

        #region construction

        /// <summary>
        /// Initializes a new instance of the <see cref="CheckCodingRulesCompletedEventArgs" /> class.
        /// </summary>
        /// <param name="errors">The list of errors.</param>
        /// <param name="scheinId">The scheinId of the checked schein.</param>
        public CheckCodingRulesCompletedEventArgs(List<ErrorMessage> errors, long scheinId)
        {
            _Errors = errors;
            _ScheinId = scheinId;
        }
        #endregion construction

    }
}
