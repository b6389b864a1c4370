using System;
using System.Collections.Generic;
using System.Linq;
using Dorrezo.Evlerio.Services.Dmp.Contract.Dmp;
using Dorrezo.Evlerio.Services.Dmp.Contract.Dto;
using Dorrezo.Evlerio.Services.Dmp.Contract.Export;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    /// <summary>
    /// Shared service contract compiled into both sides. A changed signature breaks the other side
    /// until it is rebuilt.
    /// </summary>
    public interface IDmpService
    {
        /// <summary>
        /// liefert alle DMP Programme
        /// </summary>
        DmpContract[] GetDmpContracts();

        /// <summary>
        /// liefert einen DmpContract nach Identifer und Änderungsdatum
        /// </summary>
        /// <param name="identifyingName">Identifier zur Unterscheidung (entspricht ExternalCode)</param>
        /// <param name="revisionDate">Änderungsdatum</param>
        DmpContract GetDmpContract(string identifyingName, DateTime revisionDate);

        /// <summary>
        /// liefert an diesem Tag geltenden Datenannahmestellen
        /// durch angabe des filters können einschränkungen vorgenommen werden
        /// -1 für alle Filter ist der Default
        /// </summary>
        DmpDatenannahmestelle[] GetDatenannahmestellen(DateTime date, int kvBereich, int kbvIdDmp, int kostentraegerGruppe);

        /// <summary>
        /// searches DmpDatenannahmestellen based on search patterns.
        /// </summary>
        /// <param name="date">search date</param>
        /// <param name="searchWord">String Search</param>
        /// <param name="mode">Search Mode: 0: Show All; 1: Show City Only; 2: Show TNr Only; 3: Show any</param>
        /// <param name="kvarea">search KVBereich</param>
        /// <param name="dmpKbvIdentifier">search kbv Identifier</param>
        /// <param name="ktgroup">KV Gruppe</param>
        DmpDatenannahmestelle[] SearchDatenannahmestelle(DateTime date, string searchWord, int mode, long? kvarea = null, int? dmpKbvIdentifier = null, int? ktgroup = null);

        /// <summary>
        /// Liefert die Zusammenfassung der Datenstellenliste.
        /// </summary>
        DmpDaSummaryResult[] GetDaSummary(Guid datenstelleGuid, DateTime date);

        /// <summary>
        /// liefert alle KV-Geltungsbereiche
        /// </summary>
        DmpKvArea[] GetDmpKvGeltungsbereiche();

        /// <summary>
        /// liefert alle Kostenträgergruppen
        /// </summary>
        DmpKtGroup[] GetDmpKtGroups();
        
        /// <summary>
        /// aktualisiert die Datenannahmestelle
        /// </summary>
        /// <param name="da">die Datenannahmestelle</param>
        /// <param name="kvDmpKtXml">xml mit kv, dmp, kt</param>
        /// <param name="createdDate">erstelldatum</param>
        Guid UpdateDatenannahmestelle(DmpDatenannahmestelle da, string kvDmpKtXml, DateTime createdDate);

        /// <summary>
        /// getByID
        /// </summary>
        DmpDatenannahmestelle GetDatenannahmestelleById(Guid id, DateTime? date);

        /// <summary>
        /// deletes a record from organisationdmp
        /// </summary>
        void DeleteDatenannahmestelle(Guid id);

        /// <summary>
        /// Prüft die IK auf Eindeutigkeit
        /// </summary>
        /// <param name="datenstelleGuid">Guid der Datenstelle bei update oder Guid.Empty bei neu</param>
        bool CheckUniqueTempOrgIK(string organisationIK, Guid datenstelleGuid);

        bool DmpDocumentationExists(long careProviderId, string identifyingName);

        /// <summary>
        /// C# requires documentationCount to be assigned before every normal return, so it is
        /// always set once the call returns.
        /// </summary>
        bool DmpPatientDocumentationExists(string identifyingName, DmpDocumentationProgressionType progressionType, long patientId, bool exportedOnly, out int documentationCount);

        bool DmpCareProviderParticipationExists(long? costCenterId, long? careProviderId, DateTime? date, string docType);

        DateTime? GetOldestDmpDocumentDateByCostcenter(long costCenterId, long? careProviderId);

        /// <summary>
        /// get a dmp by its id
        /// </summary>
        DmpDocumentation GetDmpDocumentation(long dmpDocumentationId, DmpQueryContext queryContext);

        /// <summary>
        /// updates a dmp documentation
        /// </summary>
        /// <param name="dmpDocumentation">the Documentation which should be updated.</param>
        void UpdateDmpDocumentation(DmpDocumentation dmpDocumentation);

        DmpDocumentation CreateDmpDocumentation(DmpDocumentation dmpDocumentation, DmpQueryContext creationContext);

        DmpDocumentation SaveDmpDocumentation(DmpDocumentation dmpDocumentation, DmpQueryContext creationContext);
        
        DmpDocumentationSelection[] GetPossibleDocumentations(long careproviderId, long patientId, long costCenterId, string lanr);

        DmpDocumentation[] GetDmpDocumentationsByPatientId(long patientId);
        
        /// <summary>
        /// Because newDmpDocumentation is passed by ref, the implementation may replace the
        /// instance. Read the variable after the call, not a copy taken earlier. The same holds for
        /// the Khk, Ost, Asthma and Copd overloads.
        /// </summary>
        void FillDmpDocumentationDiabetesWithOldValues(
            DmpDocumentation generalData, 
            DmpDocumentationDiabetes oldDmpDocumentation,
            ref DmpDocumentationDiabetes newDmpDocumentation);
            
        void FillDmpDocumentationKhkWithOldValues(
            DmpDocumentation generalData,
            DmpDocumentationKhk oldDmpDocumentation, 
            ref DmpDocumentationKhk newDmpDocumentation);
            
        void FillDmpDocumentationOstWithOldValues(
            DmpDocumentation generalData,
            DmpDocumentationOsteoporose oldDmpDocumentation,
            ref DmpDocumentationOsteoporose newDmpDocumentation);
            
         void FillDmpDocumentationAsthmaWithOldValues(
			DmpDocumentation generalData,
			DmpDocumentationAsthma oldDmpDocumentation, 
			ref DmpDocumentationAsthma newDmpDocumentation);
			
		 void FillDmpDocumentationCopdWithOldValues(
			DmpDocumentation generalData, 
			DmpDocumentationCopd oldDmpDocumentation,
			ref DmpDocumentationCopd newDmpDocumentation);

        /// <summary>
        /// status is a [Flags] value, so a combination such as OK | Printed (20) can be passed.
        /// </summary>
        void UpdateDmpDocumentationStatus(long dmpDocumentationId, DmpDocumentStatus status);

        int GetCurrentDmpSequenceNumber(long dmpDocumentationId, string organizationIK, DateTime exportDate);

        void InsertDmpDocumentationExport(DmpDocumentationExport dmpDocumentationExport);

        /// <summary>
        /// dmpQuarter is an out parameter and is assigned on every normal return, including when
        /// the result is false.
        /// </summary>
        bool IsXpmInstalled(long dmpDocId, out string dmpQuarter);
        bool IsXkmInstalled();

        string[] FallnummerUsedByOtherPatient(string[] currentNumbers, long patientId, long costcenterId);
        FirstDocumentationPresent[] AreFirstDocumentationPresent(long patientId);

        List<DmpDocumentationSameYear> GetDocumentationTypesOfPatientOfSameYear (long patientId, DateTime documentationDate);

        void MoveDMPToSchein(long patientId, long sourceScheinID, long destinationScheinID);

        /// <summary>
        /// packageSize is a byte limit: Disc is 1,400,000 and CD is 650,000,000.
        /// </summary>
        DmpExportResult ExportDmps(DmpDocumentationExport[] dmpDocIdArr, string softwareProduct, string softwareVersion, PackageSize packageSize, bool validateOnly, eMDExportProperties exportProperties);

        DmpPrintDataResult GetDmpPrintData(long[] dmpIdArr, string softwareProduct, string softwareVersion);

        VerificationModuleInfo GetVerificationModuleInfo(DmpDocumentation doc);
        DmpExportSearchResult[] SearchDocumentations(DmpExportSearchCriteria searchCriteria);
        bool DeleteDmpDocumentation(long dmpDocumentationID);
    }
}
