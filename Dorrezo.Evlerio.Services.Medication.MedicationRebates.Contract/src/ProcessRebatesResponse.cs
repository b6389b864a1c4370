using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.Medication.MedicationRebates.Contract
{
    /// <summary>
    /// Ergebniscodes der Verarbeitung
    /// </summary>
    public enum ResultCode
    {
        /// <summary>
        /// Default falls die Response noch nicht initialisiert worden ist.
        /// </summary>
        None = 0,
        /// <summary>
        /// Prozessieren der Packageabsetzbarkeit erfolgreich durchlaufen
        /// </summary>
        Succeeded = 1,
        /// <summary>
        /// Der Prozess wurde durch den Benutzer abgebrochen.
        /// </summary>
        CanceledByUser = 2,
        /// <summary>
        /// Behandlung eines Errors, welcher nicht von uns Caught worden ist.
        /// </summary>
        UnhandledException = 3,
        /// <summary>
        /// Die Anfrage selbst war von der Implementation her nicht möglich.
        /// </summary>
        InvalidRequest = 4,
        /// <summary>
        /// The rebate service could not be initialised, or processing the rebates failed.
        /// </summary>
        RebateServiceInitializationFailed = 5,
        RebatesProcessingFailed = 6,
    }

    /// <summary>
    /// Ergebnis einen Absetzbarkeitscheck
    /// </summary>
    public class ProcessRebatesResponse
    {
        #region constructors

        /// <summary>
        /// Initialisiert die Liste der Nachrichten
        /// </summary>
        public ProcessRebatesResponse()
        {
            // Starts as an empty list so AddMessage works on a fresh response; the setter can
            // still replace it with null.
            Messages = new List<ReportText>();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Message die bei einem Error Auftritt.
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Status der Verarbeitung.
        /// </summary>
        public ResultCode State { get; set; }

        /// <summary>
        /// Das von uns Prozessierte PackageResult.
        /// </summary>
        public PackageDataResult Packages { get; set; }

        /// <summary>
        /// Gesammelt Auftretende Nachrichten des einzelnen Processings von Rebates.
        /// </summary>
        public List<ReportText> Messages { get; set; }
        #endregion


        #region Methods

        /// <summary>
        /// Nachricht welcher in den Messages addiert wird.
        /// </summary>
        /// <param name="rt"></param>
        public void AddMessage(ReportText rt)
        {
            // When Messages has been set to null the message is dropped silently rather than
            // throwing.
            if (Messages != null)
            {
                // Null entries and duplicates are added as given, with no filtering.
                Messages.Add(rt);
            }
        }


        #endregion
    }
}
