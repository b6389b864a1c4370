using System.Collections.Generic;

namespace Dorrezo.Evlerio.Module.Accounting.PracticeFee
{
    using Beo.Accounting.PracticeFeeManagement;
    using Beo.Leistungsvergabe;
    using Beo.Leistungsvergabe.Ebm;
    using Beo.PatientManagement;
    using Beo.ScheinManagement;
    using Security;

    /// <summary>
    /// Provides methods that are needed in the service layer for the PracticeFeeGUI.
    /// </summary>
    public interface IPracticeFeeServiceFacade
    {
        /// <summary>
        /// Check if the kv could represent a child of the AVAG
        /// </summary>
        /// <param name="kvk"></param>
        /// <returns></returns>
        bool CheckSonstigeKostentraeger(KVK kvk);

        /// <summary>
        /// Creates a new Leistung in PRAXISGEBUEHREN.
        /// </summary>
        /// <param name="practiceFeeId"></param>
        /// <param name="leistungId"></param>
        void CreatePracticeFeeLeistung(long practiceFeeId, long leistungId);

        /// <summary>
        /// Creates a new Leistung in the patient history (PHR).
        /// </summary>
        /// <param name="leistung"></param>
        /// <param name="schein"></param>
        /// <returns></returns>
        long CreatePhrLeistung(Leistung leistung, Schein schein);

        /// <summary>
        /// Löscht ein Leistungen in der Leistungstabelle bzw. stoniert attachte Transaktionen.
        /// </summary>
        /// <param name="leistungId"></param>
        /// <param name="schein"></param>
        void DeleteLeistungAndPhrEntry(long leistungId, Schein schein);

        /// <summary>
        /// Löscht die Leistung mit
        /// der angegebenen LeistungID aus der Tabelle PRAXISGEBUEHREN.
        /// </summary>
        /// <param name="leistungID"></param>
        void DeletePracticeFeeLeistungByLeistungId(long leistungID);

        /// <summary>
        /// Returns the selection data for the careprovider number for the selected patient.
        /// </summary>
        /// <param name="patientId"></param>
        /// <returns></returns>
        KeyValuePair<long, string[]> GetCareProviderNumberSelectionValue(long patientId);

        /// <summary>
        /// Returns all careproviders with the selected careprovider number from the selected patient.
        /// </summary>
        /// <param name="costCenter"></param>
        /// <returns></returns>
        CareProvider[] GetCareProviders(CostCenter costCenter);

        /// <summary>
        /// Returns direct debit.
        /// </summary>
        /// <param name="patientId"></param>
        /// <returns></returns>
        DirectDebit GetDirectDebit(long patientId);

        /// <summary>
        /// Returns KVK for additional insurance (BG or Pflegekassen) for patient by KvkID.
        /// </summary>
        /// <param name="kvkID"></param>
        /// <returns></returns>
        KVK GetKvkByKvkID(long kvkID);

        /// <summary>
        /// Gets a list of leitung objects of a schein from the database.
        /// </summary>
        /// <param name="scheinId"></param>
        /// <returns></returns>
        IList<Leistung> GetLeistungByScheinId(long scheinId);

        /// <summary>
        /// Returns the patient with the passed patient id.
        /// </summary>
        /// <param name="patientId"></param>
        /// <returns></returns>
        Patient GetPatientById(long patientId);

        /// <summary>
        /// Öffnet einen Pseuso-Ziffern-Dialog und liefert true, wenn es geklappt hat.
        /// </summary>
        /// <param name="pseudoziffer"></param>
        /// <param name="kurztext"></param>
        /// <param name="schein"></param>
        /// <returns></returns>
        bool GetPseudozifferDialog(string pseudoziffer, string kurztext, Schein schein);

        /// <summary>
        /// Ermittelt das Quartal eines Datums.
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        int GetQuarter(System.DateTime date);

        /// <summary>
        /// Liest (von der DB) die mögliche zur Verfügung stehenden PraxisgebührGebührenZiffern
        /// und liefert sie als Funktionswert. Die zurückgegeben PraxisgebührGebührenZiffern
        /// werden durch die ZiffernID gesetzt, da beim SQLServer die AnzahlEbmDatensaetze
        /// den Wert fehlt.
        /// </summary>
        /// <returns></returns>
        List<Gebuehrennummer> GetPraxisgebuehrZiffernByKv();

        /// <summary>
        /// Same lookup narrowed to the practice fee numbers for the given care provider.
        /// </summary>
        List<Gebuehrennummer> GetPraxisgebuehrZiffernByKv(CareProvider careProvider);

        /// <summary>
        /// Ruft den SCHEIN mit der passenden ScheinID auf und liefert den Schein im Erfolgsfall,
        /// im Fehlerfall wird NULL zurückgegeben.
        /// </summary>
        /// <param name="scheinID"></param>
        /// <returns></returns>
        Schein GetScheinById(long scheinID);

        /// <summary>
        /// Returns the information displayed in a schein overview.
        /// If there is an schein with an empty diagnosis and empty id its group fee status is always displayed as accounted.
        /// </summary>
        /// <param name="patientId"></param>
        /// <returns>The schein overview information.</returns>
        List<ScheinUebersicht> GetScheinUebersichtGesamt(long patientId);

        /// <summary>
        /// Returns the selected costcenter.
        /// </summary>
        CostCenterBase GetSelectedCostCenter();
        /// <summary>
        /// Tells whether this Leistung is already accounted on an Iv schein.
        /// </summary>
        bool HasIvScheinAccountedLeistung(Leistung leistung);

        /// <summary>
        /// Ruft die Leistung mit der durch LeistungID spezifizierten Leistung aus PRAXISGEBUEHREN.
        /// ist die Anzahl >0 dann ist eine Leistung mit der entsprechenden ID vorhanden
        /// </summary>
        /// <param name="leistungID"></param>
        /// <returns></returns>
        bool PracticeFeeHasLeistung(long leistungID);

        /// <summary>
        /// Write the value to the model.
        /// </summary>
        /// <param name="careProviderId"></param>
        /// <param name="selectedCareProviderNumber"></param>
        void SetSelectedCareProviderNumber(long careProviderId, string selectedCareProviderNumber);

        /// <summary>
        /// Updates the practice fee.
        /// </summary>
        /// <param name="practiceFee">The practice fee to update.</param>
        void UpdatePracticeFee(PracticeFee practiceFee);
        /// <summary>
        /// Creates a new treatment contact on the schein with this id.
        /// </summary>
        void CreateNewBehandlungsKontaktOnSchein(long scheinId);
        /// <summary>
        /// Returns the id of the patient visit on that schein for the given date.
        /// </summary>
        long GetPatientVisit(long scheinId, System.DateTime date);
    }
}
