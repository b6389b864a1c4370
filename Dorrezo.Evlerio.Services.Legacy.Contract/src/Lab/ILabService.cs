using System;
using System.Collections.Generic;
using System.Web.Services;
using Dorrezo.Evlerio.Beo.Lab;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Lab
{
    /// <summary>
    /// Schnittstelle Labordatenabrufe.
    /// Definiert alle Methoden, um Labordatenabrufe zu lesen und zu pflegen.
    /// </summary>
    public interface ILabService : IDisposable
    {
        #region Laboratory
        /// <summary>
        /// Lädt das Labor-Objekt.
        /// </summary>
        /// <param name="pLabID">Id des Labors.</param>
        /// <returns>Objekt Labor.</returns>
        Laboratory LoadLab(long pLabID);

        /// <summary>
        /// Lädt alle Labore der Datenbank.
        /// </summary>
        /// <returns>Arrayliste von Objekt Labor.</returns>
        List<Laboratory> LoadLabList();

        /// <summary>
        /// Loads the laboratories for one cost center, unlike LoadLabList, which loads every
        /// laboratory in the database. The parameter has the same name as in LoadCooperationList
        /// and CheckForCooperation, where it is documented as the doctor's id.
        /// </summary>
        List<Laboratory> LoadLabListForCostCenter(long pCostCenterID);


        /// <summary>
        /// Speichert/ändert ein Labor.
        /// </summary>
        /// <param name="pLab">Objekt Labor.</param>
        /// <returns>Id des gespeicherten Labors.</returns>
        long SaveLab(Laboratory pLab);

        /// <summary>
        /// Löscht ein Labor.
        /// </summary>
        /// <param name="pLabID">Id des Labors.</param>
        void DeleteLab(long pLabID);

        /// <summary>
        /// Luden alle Zusammenarbeitsbeziehungen eines Arztes.
        /// </summary>
        /// <param name="pCostCenterID">Id des Arztes.</param>
        /// <returns>Arrayliste Laborarztzusammenarbeitsbeziehungen.</returns>
        List<LabCostCenterCooperation> LoadCooperationList(long pCostCenterID);

        /// <summary>
        /// Speichert/ändert eine Zusammenarbeitsbeziehung.
        /// </summary>
        /// <param name="pCooperation">Objekt Zusammenarbeitsbeziehung.</param>
        /// <returns>Id der Zusammenarbeitsbeziehung.</returns>
        long SaveCooperation(LabCostCenterCooperation pCooperation);

        /// <summary>
        /// Löscht eine Zusammenarbeitsbeziehung.
        /// </summary>
        /// <param name="pCoopID">Id der Zusammenarbeitsbeziehung.</param>
        void DeleteCooperation(long pCoopID);

        /// <summary>
        /// Prüft Anzahl verschiedener Kooperationen mit Laboratorien.
        /// </summary>
        /// <param name="pCostCenterID">Id des Arztes.</param>
        /// <returns>Array von Ids der Leistungserbringungsgrupppen + ein Eintrag für Null.</returns>
        int[] CheckForCooperation(long pCostCenterID);

        #endregion

        #region Order

        /// <summary>
        /// Lädt den Auftrag.
        /// </summary>
        /// <param name="pOrderID">Id des Auftrages.</param>
        /// <returns>Objekt Auftrag.</returns>
        Order LoadOrder(long pOrderID);

        /// <summary>
        /// Lädt die Aufträge eines Labors.
        /// </summary>
        /// <param name="pSearchCriteria">Suchkriterien nach den die Liste gefiltert werden soll.</param>
        /// <returns>ArrayList Aufträgen vom Typ Order.</returns>
        List<Order> LoadOrderList(OrderSearchCriteria pSearchCriteria);
        
        /// <summary>
        /// Lädt die Daten für das Abrufformular
        /// </summary>
        /// <param name="r">Objekt Anforderung an den Dienst um Abrufformular.</param>
        /// <returns>Objekt Abrufformular.</returns>
        LabSlipData LoadLabSlip(LabSlipRequest r);

        /// <summary>
        /// Lädt den ältesten Auftrag. Um Zeit zu sparen, wird nur die Auftragsid und das Importdatum zurückgeliefert, da diese Funktion nur
        /// bei der Auftragsimportlogistik in evlerio-es verwendet wird.
        /// </summary>
        /// <param name="pLabID">Id des Labors.</param>
        /// <returns>Objekt Auftrag.</returns>
        Order LoadOldestOrder(long pLabID);

        /// <summary>
        /// Speichert/ändert einen Auftrag.
        /// </summary>
        /// <param name="pOrder">Auftrag vom Typ Order.</param>
        /// <returns>Id des gespeicherten Auftrages.</returns>
        long SaveOrder(Order pOrder);

        /// <summary>
        /// Löscht einen Auftrag.
        /// </summary>
        /// <param name="pOrder">Auftrag vom Typ Order.</param>
        void DeleteOrder(Order pOrder);
        #endregion 

        #region Finding

        /// <summary>
        /// Prüft ob Befunde zu einem Labor gehören.
        /// </summary>
        /// <param name="pLabID">Id des Labors.</param>
        /// <returns>True bei Zuordnungen, False sonst.</returns>
        bool HasLabFindings(long pLabID);

        /// <summary>
        /// Speichert einen Befund.
        /// </summary>
        /// <param name="pFinding">Befund vom Typ Finding.</param>
        /// <returns>Id des gespeicherten Befundes.</returns>
        long SaveFinding(Finding pFinding);

        /// <summary>
        /// Speichert nochmal alle Werte aus der Liste als ganze SQL-Abfrage ab.
        /// </summary>
        /// <param name="pFindingList">Arrayliste von Befunden.</param>
        void SaveFindingList(List<Finding> pFindingList);

        /// <summary>
        /// Lädt eine Liste von Befunden.
        /// </summary>
        /// <param name="pCostCenterID">CostCenterID.</param>
        /// <returns>ArrayList Befunden vom Typ Finding.</returns>
        List<Finding> LoadUnmappedFindingList(long pCostCenterID);

        /// <summary>
        /// Returns a list of dates for one cost center. LoadFindingList takes the same cost center
        /// id together with a single date, so each returned date can be passed there to load that
        /// day's findings.
        /// </summary>
        List<DateTime> GetImportDates(long pCostCenterID);

        /// <summary>
        /// Lädt eine Liste von Befunden.
        /// </summary>
        /// <param name="pCostCenterID">CostCenterID.</param>
        /// <param name="date">Ausführungsdatum.</param>
        /// <returns>ArrayList Befunden vom Typ Finding.</returns>
        List<Finding> LoadFindingList(long pCostCenterID, DateTime date);

        /// <summary>
        /// Eine komplette Zuordnung kann hiermit gelöscht werden
        /// </summary>
        /// <param name="order">Auftrag in der die Zuordnung gespeichert ist</param>
        /// <param name="pFinding">Befund vom Typ Finding.</param>
        /// <param name="pScheinAccounted">true, wenn das Schein bereits abgerechnet wurde, sonst false.</param>
        void DeleteFinding(Order order, Finding pFinding, bool pScheinAccounted);
        #endregion

        #region Datenpakete

        /// <summary>
        /// Speichert/ändert die Datenpakete.
        /// </summary>
        /// <param name="pLabs">Arrayliste von Labor.</param>
        /// <param name="pDataPackageHeader">Datenpaket vom Typ Datapackage.</param>
        DataPackageHeader MapDataPackage(List<Laboratory> pLabs, DataPackageHeader pDataPackageHeader);

        /// <summary>
        /// Saves a data package header for a single laboratory, while MapDataPackage takes a list
        /// of laboratories. Unlike SaveLab, SaveOrder and SaveFinding, this method returns nothing,
        /// so the caller gets back no id and no updated header.
        /// </summary>
        void SaveDataPackage(Laboratory pLab, DataPackageHeader pPackageHeader);

        #endregion

        /// <summary>
        /// Ermittelt TestIdents vom aktuellen ArztId zum an heute aktuellen Labor. Falls keine Zuordnungen da sind, werden alle Laboranalyten (auftragsdaten) geladen und vorsorglich zugeordnet bzw. gespeichert       
        /// </summary>
        List<TestIdent> LoadAllTestIdents(long costCenterId);

        /// <summary>
        /// Saves list of mapped laboratory testidents.
        /// </summary>
        /// <param name="lab">list of testidents</param>
        Laboratory SaveLaboratoryTestIdents(Laboratory lab);

        /// <summary>
        /// Liest alle Laboranalytezuordnungen vom IK-Nummer des Laboratoriums.
        /// </summary>
        /// <param name="lab">Laboratory</param>
        /// <returns>list of lab test idents / Collection of TestIdent.</returns>
        Laboratory LoadLaboratoryTestIdents(Laboratory lab);

        /// <summary>
        /// Löschen aller geänderten und tatsächlich zugeordneten TestIdent.
        /// </summary>
        /// <returns> true bei Zuordnungen, false sonst.</returns>
        bool DeleteLaboratoryTestIdents(long Id);
    }
}
