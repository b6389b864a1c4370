using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.ServiceTasks;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement;
using Dorrezo.Common.DataContainer;

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    /// <summary>
    /// Task for the check rule operations.
    /// </summary>
    class RuleCheckTask : WebServiceTask<ScheinManagementServiceProxy, ScheinRuleCheckCompletedEventArgs>
    {
        /// <summary>
        /// Construor of the <c cref="RuleCheckTask">task</c>.
        /// </summary>
        /// <param name="ctrl">The control which view the progress.</param>
        /// <param name="handler">The operation after complete the operation.</param>
        public RuleCheckTask(Control ctrl, EventHandler<ScheinRuleCheckCompletedEventArgs> handler)
            : base(ctrl, handler)
        {
        }

        /// <summary>
        /// Create the event args of the operation.
        /// </summary>
        /// <param name="results">The results of the operation.</param>
        /// <param name="ex">Any Exception or Error in the operation.</param>
        /// <param name="canceled">Was the operation canceled during execution.</param>
        /// <param name="state">The passed state object.</param>
        /// <returns>The EventArgs of this task to send to the file complete event.</returns>
        protected override ScheinRuleCheckCompletedEventArgs CreateArgs(object[] results, Exception ex, bool canceled, object state)
        {
            // A failed service call is rethrown here instead of being wrapped in the event args,
            // so the completion handler only ever sees successful results.
            if (ex != null) throw ex;

            // The result order follows the delegate signature: results[0] is the returned
            // ErrorMessage array, results[1] the out scheinId.
            return new ScheinRuleCheckCompletedEventArgs(new List<ErrorMessage>((ErrorMessage[])results[0]), (long)results[1]);
        }

        /// <summary>
        /// The delegate of the complete schein rules.
        /// </summary>
        /// <param name="scheinToCheck">The schein to check.</param>
        /// <returns>The schein id in the out value and the error messages.</returns>
        private delegate ErrorMessage[] CheckCompleteDelegate(Schein scheinToCheck, out long scheinId);

        /// <summary>
        /// Check the complete rules.
        /// </summary>
        /// <param name="service">The service to check the rules.</param>
        /// <param name="scheinToCheck">The schein to check.</param>
        public void CheckCompleteRulesOfSchein(ScheinManagementServiceProxy service, Schein scheinToCheck)
        {
            // Binding through the delegate type fixes the signature, including the out parameter
            // that comes back as the second result.
            CheckCompleteDelegate del = service.CheckCompleteScheinRules;

            CallTaskAsync(service, del, new object[] { scheinToCheck });

        }
    }
}
