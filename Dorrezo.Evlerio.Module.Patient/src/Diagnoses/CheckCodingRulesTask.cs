using System;
using System.Collections.Generic;

using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses;

using Dorrezo.Evlerio.Client.ServiceTasks;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses
{
    /// <summary>
    /// Implements the service task for the Check Coding Rules.
    /// </summary>
    /// <seealso cref="Dorrezo.Evlerio.Client.ServiceTasks.WebServiceTask&lt;TProxy, TArgs&gt;" />
    internal class CheckCodingRulesTask : WebServiceTask<DiagnosesServiceProxy, CheckCodingRulesCompletedEventArgs>
    {
        #region construction

        /// <summary>
        /// Initializes a new instance of the <see cref="CheckCodingRulesTask" /> class.
        /// </summary>
        /// <param name="ctrl">The control associated with this service task.</param>
        /// <param name="handler">The asynchronous completion event handler.</param>
        public CheckCodingRulesTask(Control ctrl, EventHandler<CheckCodingRulesCompletedEventArgs> handler) : base(ctrl, handler) { }

        protected override CheckCodingRulesCompletedEventArgs CreateArgs(object[] results, System.Exception ex, bool canceled, object state)
        {
            if (results != null && results.Length >= 2)
            {
                // Results come from the delegate's return value and its out parameter, so
                // results[0] is the error array and results[1] the scheinId the service reported.
                // A null array here makes the List constructor throw.
                return new CheckCodingRulesCompletedEventArgs(new List<ErrorMessage>((ErrorMessage[])results[0]), (long)results[1]);
            }
            else
            {
                // On error, cancel or short results the handler still gets an empty error list,
                // with -1 as the scheinId, so check Errors.Count and ScheinId rather than null.
                return new CheckCodingRulesCompletedEventArgs(new List<ErrorMessage>(), -1);
            }
        }

        public void CheckCodingRules(DiagnosesServiceProxy service, long scheinId)
        {
            CheckCodingRulesDelegate d = service.CheckCodingRulesOfSchein;

            // Only scheinId is passed because the out parameter is supplied by the call and not by
            // the caller.
            CallTaskAsync(service, d, new object[] { scheinId });
        }
        #endregion construction

        #region proxy call delegates

        /// <summary>
        /// The out parameter is what fills results[1] in CreateArgs; changing this signature
        /// changes the results layout.
        /// </summary>
        private delegate ErrorMessage[] CheckCodingRulesDelegate(long scheinToCheck, out long scheinId);

        #endregion
    }
}
