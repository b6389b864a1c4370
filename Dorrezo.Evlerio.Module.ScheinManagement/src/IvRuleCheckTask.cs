using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.ScheinManagement; //IvSchein
using Dorrezo.Evlerio.Client.Services; //ScheinRuleCheckCompletedEventArgs
using Dorrezo.Evlerio.Client.ServiceTasks; //WebServiceTask
using Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement; // ScheinManagementServiceProxy
using Dorrezo.Common.DataContainer; // ErrorMessage

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    /// <summary>
    /// Task zur Überprüfung eines IV-Scheins auf vollständige Erfassung aller Pflichtfelder
    /// </summary>
    internal class IvRuleCheckTask : WebServiceTask<ScheinManagementServiceProxy, ScheinRuleCheckCompletedEventArgs>
    {
        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="IvRuleCheckTask"/>-Klasse.
        /// </summary>
        /// <param name="ctrl">Das von der Aufgabe verwendete Control zum <see cref="System.ComponentModel.ISynchronizeInvoke">Synchronisieren von
        /// Methodenaufrufen</see>.</param>
        /// <param name="handler">Ereignishandler für abgeschlossene Synchronisationsvorgänge</param>
        public IvRuleCheckTask(Control ctrl, EventHandler<ScheinRuleCheckCompletedEventArgs> handler)
            : base(ctrl, handler)
        {
        }

        /// <summary>
        /// Erstellt ein die Aufgabenbeendigungsergebnisse enthaltendes <see cref="ScheinRuleCheckCompletedEventArgs"/>-Objekt.
        /// </summary>
        /// <param name="results">Optionale Ergebnisse des ausgeführten Dienstaufrufs.</param>
        /// <param name="ex">Eine Ausnahme, die bei der Ausführung des Dienstaufrufs auftrat.</param>
        /// <param name="canceled"><b>True</b>, wenn der Benutzer die Dienstanforderung abgebrochen hat; andernfalls <b>false</b>.</param>
        /// <param name="state">Jedes anwendungsspezifische Objekt.</param>
        /// <returns>Ein <see cref="ScheinRuleCheckCompletedEventArgs"/>-Objekt.</returns>
        protected override ScheinRuleCheckCompletedEventArgs CreateArgs(object[] results, Exception ex, bool canceled, object state)
        {
            // A failed service call is rethrown here instead of being handed to the handler. The
            // canceled flag and state are not used.
            if (ex != null)
                throw ex;

            // results[0] is the returned ErrorMessage array and results[1] the out scheinId, in
            // the order of CheckCompleteDelegate's signature. A null array makes the List
            // constructor throw.
            return new ScheinRuleCheckCompletedEventArgs(new List<ErrorMessage>((ErrorMessage[])results[0]),(long)results[1]); 
        }

        //Methoden, die im Service aufgerufen werden
        #region ServiceSyncMethods

        /// <summary>
        /// Methode zur Überprüfung eines IV-Scheins auf vollständige Erfassung aller Pflichtfelder
        /// </summary>
        /// <param name="service">Zu verwendender <see cref="ScheinManagementServiceProxy"/>.</param>
        /// <param name="schein">Der zu prüfende <see cref="IvSchein"/>.</param>
        public void CheckCompleteRulesOfIvSchein(ScheinManagementServiceProxy service, IvSchein schein)
        {
            // The service method must match CheckCompleteDelegate exactly, including the out long.
            CheckCompleteDelegate del = service.CheckCompleteRulesOfIvSchein;
            // Returns at once. The outcome reaches the constructor's handler through CreateArgs.
            CallTaskAsync(service, del, new object[] { schein });
        }

        private delegate ErrorMessage[] CheckCompleteDelegate(IvSchein schein, out long scheinId);

        #endregion
    }
}
