using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Security.Wrapper;
using System.Drawing;
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Stellt Methoden zur Prüfung und Verwaltung von Verträgen zur Verfügung
    /// </summary>
    public interface IContractManagementService : IService
    {
        #region GET Methods

        /// <summary>
        /// Findet alle CareProviderDocuments zur betreffenden CareProviderParticipation.
        /// Wenn die CareProviderParticipationID null ist, werden alle zum angegebenen Vertrag (identifyingContractName) gehörenden Dokumente zurückgegeben.
        /// </summary>
        /// <param name="careProviderId">CareProviderId des aktuell im Infoconnect eingeloggten Users</param>
        /// <param name="identifyingContractName">IdentfyingName der CareProviderParticipation</param>
        /// <param name="careProviderParticipationID">CareProviderParticipationID der betreffenden CareProviderParticipation</param>
        /// <returns></returns>
        List<CareProviderDocument> GetAllCareProviderDocuments(long careProviderId, string identifyingContractName, long? careProviderParticipationID);

        /// <summary>
        /// Findet alle PatientParticipations für einen Patienten und eine vom Benutzer ausgewählte Kostenstelle.
        /// Wurden beide Attribute null übergeben, werden alle PatientParticipations, deren CareProviderParticipationen zur ausgewählten Kostenstelle gehören, zurückgegeben.
        /// Wurde nur der Patient angegeben, werden alle von dem Patienten bestehenden PatientParticipations zurückgegeben.
        /// Wurde nur eine CareProviderParticipation angegeben, werden alle zu dieser CareProviderParticipation bestehenden PatientParticipations zurückgegeben. 
        /// Falls Patienten mit Flag GetChildPatientsRelevantEBM in der Configuration gesucht werden und dieser Patient kein Kind ist, wird überprüft ob Kinder vorhanden sind und diese mit gesucht.
        /// Wird die Ermittlung der Kinder durch die Anwendung ausgeführt, kann _getChildParticipations = false übergeben werden, um diese eine Ebene höher einzuschränken.
        /// </summary>
        /// <param name="patientId">PatientID des Patienten, für den PatientParticipations filtern werden</param>
        /// <param name="careProviderParticipationId">CareProviderParticipationID, falls PatientParticipations zu einer bestimmten Vertragsschnittstelle gefiltert werden sollen</param>
        /// <param name="costCenterId">CostCenterID der CostCenter, bei dem der User aktuell eingeloggt ist.</param>
        /// <param name="owner">Control-Form, von welchem der Aufruf kommt</param>
        List<PatientParticipation> GetAllPatientParticipations(long? patientId, long? careProviderParticipationId, long costCenterId, IWin32Window owner);
        /// <summary>
        /// Takes the same filters as GetAllPatientParticipations, where null means that criterion
        /// is not applied, but returns only whether any match exists.
        /// </summary>
        bool ExistPatientParticipation(long? patientId, long? careProviderParticipationId, long costCenterId, IWin32Window owner);

        /// <summary>
        /// Findet alle aktuell gültigen PatientParticipations (bestätigt, nicht hinterlegt, nicht abgelehnt) des Patienten und der ausgewählten Kostenstelle,
        /// dessen CareProviderParticipation als relevant für Abrechnungszwecke gekennzeichnet ist.
        /// Zur Prüfung, ob die PatientParticipation zeitlich gültig ist, wird das aktuelle Systemdatum verwendet.
        /// Falls Patienten mit Flag GetChildPatientsRelevantEBM in der Configuration gesucht werden und dieser Patient kein Kind ist, wird überprüft ob Kinder vorhanden sind und diese mit gesucht.
        /// Wird die Ermittlung der Kinder durch die Anwendung ausgeführt, kann _getChildParticipations = false übergeben werden, um diese eine Ebene höher einzuschränken.
        /// </summary>
        /// <param name="patientId">PatientID des Patienten, für den PatientParticipations filtern werden</param>
        /// <param name="costCenterId">CostCenterID, der PatientParticipations gefiltert werden sollen</param>
        List<PatientParticipation> GetCurrentPatientParticipations(long patientId, long costCenterId);

        /// <summary>
        /// Findet alle zum angegebenen Datum aktuell gültigen PatientParticipations des Patienten und der ausgewählten Kostenstelle,
        /// dessen CareProviderParticipation als relevant für Abrechnungszwecke gekennzeichnet ist.
        /// Falls Patienten mit Flag GetChildPatientsRelevantEBM in der Configuration gesucht werden und dieser Patient kein Kind ist, wird überprüft ob Kinder vorhanden sind und diese mit gesucht.
        /// Wird die Ermittlung der Kinder durch die Anwendung ausgeführt, kann _getChildParticipations = false übergeben werden, um diese eine Ebene höher einzuschränken.
        /// </summary>
        /// <param name="patient">Patient, für den PatientParticipations gefiltert werden</param>
        /// <param name="costCenter">CostCenter, der PatientParticipations gefiltert werden sollen</param>
        /// <param name="date">Datum, zu welchem geprüft werden soll, welche PatientParticipations gültig sind (incl. Hintergrunddatumssetzung)</param>
        List<PatientParticipation> GetCurrentPatientParticipations(Patient patient, long costCenterId, DateTime date);

        /// <summary>
        /// Findet alle aktuell gültigen PatientParticipations des Patienten und der ausgewählten Kostenstelle,
        /// dessen CareProviderParticipation als relevant für Abrechnungszwecke gekennzeichnet ist. Die PatientGeneralPractichianParticipation wird dabei nicht berücksichtigt.
        /// Zur Prüfung, ob die PatientParticipation zeitlich gültig ist, wird das aktuelle Systemdatum verwendet.
        /// Falls Patienten mit Flag GetChildPatientsRelevantEBM in der Configuration gesucht werden und dieser Patient kein Kind ist, wird überprüft ob Kinder vorhanden sind und diese mit gesucht.
        /// Wird die Ermittlung der Kinder durch die Anwendung ausgeführt, kann _getChildParticipations = false übergeben werden, um diese eine Ebene höher einzuschränken.
        /// </summary>
        /// <param name="patient">Patient, für den PatientParticipations gefiltert werden</param>
        /// <param name="costCenterId">CostCenter, der PatientParticipations gefiltert werden sollen</param>
        List<PatientParticipation> GetCurrentPatientParticipations(Patient patient, long costCenterId);

        /// <summary>
        /// Findet alle PatientParticipations für einen Patienten und eine vom Benutzer ausgewählte Kostenstelle.
        /// Wurden beide Attribute null übergeben, werden alle PatientParticipations, deren CareProviderParticipationen zur ausgewählten Kostenstelle gehören, zurückgegeben.
        /// Wurde nur der Patient angegeben, werden alle von dem Patienten bestehenden PatientParticipations zurückgegeben.
        /// Wurde nur eine CareProviderParticipation angegeben, werden alle zu dieser CareProviderParticipation bestehenden PatientParticipations zurückgegeben. 
        /// Falls Patienten mit Flag GetChildPatientsRelevantEBM in der Configuration gesucht werden und dieser Patient kein Kind ist, wird überprüft ob Kinder vorhanden sind und diese mit gesucht.
        /// Wird die Ermittlung der Kinder durch die Anwendung ausgeführt, kann _getChildParticipations = false übergeben werden, um diese eine Ebene höher einzuschränken.
        /// </summary>
        /// <param name="patientId">PatientID des Patienten, für den PatientParticipations filtern werden</param>
        /// <param name="costCenterId">CostCenterID der CostCenter, bei dem der User aktuell eingeloggt ist.</param>
        /// <param name="owner">Control-Form, von welchem der Aufruf kommt</param>
        List<PatientParticipation> GetAllPatientParticipations(long patientId, long costCenterId, IWin32Window owner);

        /// <summary>
        /// Findet alle PatientParticipations des Patienten und der ausgewählten Kostenstelle,
        /// dessen CareProviderParticipation als relevant für Abrechnungszwecke gekennzeichnet ist und die zum gegebenen Zeitpunkt bestanden haben. Dabei wird NICHT das aktuelle Systemdatum verwendet.
        /// Falls Patienten mit Flag GetChildPatientsRelevantEBM in der Configuration gesucht werden und dieser Patient kein Kind ist, wird überprüft ob Kinder vorhanden sind und diese mit gesucht.
        /// Wird die Ermittlung der Kinder durch die Anwendung ausgeführt, kann _getChildParticipations = false übergeben werden, um diese eine Ebene höher einzuschränken.
        /// </summary>
        /// <param name="patientId">PatientID des Patienten, für den PatientParticipations gefiltert werden</param>
        /// <param name="costCenterId">CostCenter, der PatientParticipations gefiltert werden sollen</param>
        /// <param name="participationDate">Datum, bei dem die PatientParticipations bestanden haben müssen</param>
        List<PatientParticipation> GetPatientParticipationsActiveAtSpecificTime(long patientId, long costCenterId, DateTime participationDate);

        /// <summary>
        /// Prüft, ob bei dem gegebenen Patienten eine BKK Ixdalin-FAV-AG Teilnahme besteht
        /// </summary>
        /// <param name="patient">Patient, für den PatientParticipations gefiltert werden</param>
        /// <param name="costCenterId">CostCenter, der PatientParticipations gefiltert werden sollen</param>
        bool HasBKKIxdalinFAVAGParticipation(Patient patient, long costCenterId);

        /// <summary>
        /// Takes the same arguments as HasBKKIxdalinFAVAGParticipation; the contract it checks is
        /// identified only by the name.
        /// </summary>
        bool HasAWHValrodexFaNpppParticipation(Patient patient, long costCenterId);

        /// <summary>
        /// Liefert den Teilnahmestatus zum gegebenen Teilnahmezeitraum
        /// </summary>
        /// <param name="participationFrom">Startdatum des Teilnahmezeitraumes</param>
        /// <param name="participationUntil">Ende des Teilnahmezeitraumes</param>
        /// <param name="participationDeclined">kein Beitritt des Teilnahmezeitraumes</param>
        /// <param name="participationCancelled">Kündigungsdatum des Teilnahmezeitraumes</param>
        ParticipationStatus GetParticipationStatus(DateTime? participationFrom, DateTime? participationUntil,
                                                          DateTime? participationDeclined, DateTime? participationCancelled);

        /// <summary>
        /// Liefert die Bitmap für den angegebenen Teilnahmestatus
        /// </summary>
        /// <param name="participationFrom">Startdatum des Teilnahmezeitraumes</param>
        /// <param name="participationUntil">Ende des Teilnahmezeitraumes</param>
        /// <param name="participationDeclined">kein Beitritt des Teilnahmezeitraumes</param>
        /// <param name="participationCancelled">Kündigungsdatum des Teilnahmezeitraumes</param>
        Bitmap GetParticipationStatusBitmap(DateTime? participationFrom, DateTime? participationUntil,
                                                   DateTime? participationDeclined, DateTime? participationCancelled);

        /// <summary>
        /// Prüft ob für eine CareProviderParticipation PatientParticipations bestehen (angelegt, aber nicht gelöscht)
        /// </summary>
        /// <param name="careProviderParticipationId">Zu prüfende CareProviderParticipation</param>
        /// <returns></returns>
        bool CheckPatientParticipationExistance(long careProviderParticipationId);

        /// <summary>
        /// Liest einen String mit den Identifying-Namen der derzeitig gültigen HzV-Verträge ein.
        /// Wird benötigt für die Konfigurationshilfe der HzV-Verträge im HZV-Modul.
        /// </summary>
        /// <returns>Liefert die Identifying-Namen für aktuell gültige HZV-Verträge im Format: <param name="IdentifyingName1, IdentifyingName2", .."/>.</returns>
        List<string> GetValidHzVContracts();

        /// <summary>
        /// Liest einen String mit den Identifying-Namen der auf das ausgewählte Datum gültigen HzV-Verträge ein.
        /// Wird benötigt für die Konfigurationshilfe der HzV-Verträge im HZV-Modul.
        /// </summary>
        /// <returns>Liefert die Identifying-Namen für zum ausgewählten Datum gültigen HZV-Verträge im Format: <param name="IdentifyingName1, IdentifyingName2", .."/>.</returns>
        List<string> GetValidHzVContracts(DateTime date);

        /// <summary>
        /// Prüft anhand derm übergebenen IdentifyingName, ob es sich bei dem Vertrag um einen HzV Vertrag handelt.
        /// </summary>
        /// <param name="identifyingName">Identifying name der CareProviderParticipation die geprüft wird</param>
        /// <returns>Gibt true zurück, wenn es sich um einen HzV Vertrag handelt.</returns>
        bool IsHzVContract(string identifyingName);

        /// <summary>
        /// Prüft anhand derm übergebenen IdentifyingName und dem gegebenen Datum, ob es sich bei dem Vertrag um einen gültigen HzV Vertrag des gegebenen Datums handelt.
        /// </summary>
        /// <param name="identifyingName">Identifying name der CareProviderParticipation die geprüft wird</param>
        /// <param name="date">Zu prüfendes Datum, zu dem der Vertrag gültig sein muss</param>
        /// <returns>Gibt true zurück, wenn es sich um einen zum gegebenen Datum gültigen HzV Vertrag handelt.</returns>
        bool IsHzVContract(string identifyingName, DateTime date);

        /// <summary>
        /// Liest einen String mit den Identifying-Namen der derzeitig gültigen FAV-Verträge ein.
        /// Wird benötigt für die Konfigurationshilfe der FAV-Verträge im FAV-Modul.
        /// </summary>
        /// <returns>Liefert die Identifying-Namen für aktuell gültige FAV-Verträge im Format: <param name="IdentifyingName1, IdentifyingName2", .."/>.</returns>
        List<string> GetValidFaVContracts();

        /// <summary>
        /// Liest einen String mit den Identifying-Namen der auf das ausgewählte Datum gültigen FAV-Verträge ein.
        /// Wird benötigt für die Konfigurationshilfe der FAV-Verträge im FAV-Modul.
        /// </summary>
        /// <returns>Liefert die Identifying-Namen für zum ausgewählten Datum gültigen FAV-Verträge im Format: <param name="IdentifyingName1, IdentifyingName2", .."/>.</returns>
        List<string> GetValidFaVContracts(DateTime date);

        /// <summary>
        /// Prüft anhand derm übergebenen IdentifyingName, ob es sich bei dem Vertrag um einen FAV Vertrag handelt.
        /// </summary>
        /// <param name="identifyingName">Identifying name der CareProviderParticipation die geprüft wird</param>
        /// <returns>Gibt true zurück, wenn es sich um einen FAV Vertrag handelt.</returns>
        bool IsFaVContract(string identifyingName);

        /// <summary>
        /// Prüft anhand derm übergebenen IdentifyingName und dem gegebenen Datum, ob es sich bei dem Vertrag um einen gültigen FAV Vertrag des gegebenen Datums handelt.
        /// </summary>
        /// <param name="identifyingName">Identifying name der CareProviderParticipation die geprüft wird</param>
        /// <param name="date">Zu prüfendes Datum, zu dem der Vertrag gültig sein muss</param>
        /// <returns>Gibt true zurück, wenn es sich um einen zum gegebenen Datum gültigen FAV Vertrag handelt.</returns>
        bool IsFaVContract(string identifyingName, DateTime date);

        #endregion

        #region "Let/Del"

        /// <summary>
        /// Triggert das event CareProviderParticipationChanged
        /// </summary>
        event EventHandler<CareProviderParticipationChangedEventArgs> CareProviderParticipationChanged;

        /// <summary>
        /// Speichert eine neue anhand des mitgegebenen CareProviderParticipation-Objektes einen Datensatz in der Datenbank an.
        /// </summary>
        /// <param name="participation">Objekt, welches gespeichert werden soll</param>
        /// <returns>ID des gespeicherten Objektes</returns>
        long CreateCareProviderParticipation(CareProviderParticipation participation);

        /// <summary>
        /// Updatet die Eigenschaften eines bestehenden Datensatzes in der Datenbank anhand des mitgegebenen CareProviderParticipation-Objektes
        /// </summary>
        /// <param name="participation">Objekt, welches upgedatet werden soll</param>
        void UpdateCareProviderParticipation(CareProviderParticipation participation);

        /// <summary>
        /// 
        /// </summary>
        /// <returns>ID des gespeicherten Objektes</returns>
        long CreatePatientParticipation(PatientParticipation participation);

        /// <summary>
        /// 
        /// </summary>
        void UpdatePatientParticipation(PatientParticipation participation);

        /// <summary>
        /// Loads a single participation by its id, which is the id that CreatePatientParticipation
        /// returns.
        /// </summary>
        PatientParticipation GetPatientParticipation(long patientParticipationId);

        /// <summary>
        /// Setzt für betroffene PatientParticipations das PatientParticipationCancelled Datum
        /// </summary>
        /// <param name="careProviderParticipation">Betroffene Vertragsschnittstelle</param>
        /// <param name="cancellationTime">Datum, zu welchem die Kündigung wirksam wird</param>
        void CancelPatientParticipations(CareProviderParticipation careProviderParticipation, DateTime cancellationTime);
        
        /// <summary>
        /// Counterpart of S3CPatientCancellationDateChanged, raised for the non-S3C path.
        /// Subscribers that care about both paths must handle both events.
        /// </summary>
        event EventHandler PatientCancellationDateChanged;

        /// <summary>
        /// This takes the participation object, whereas the S3C variant takes only the id. Keep
        /// this in mind when swapping one call for the other.
        /// </summary>
        void DeletePatientParticipation(PatientParticipation participation);

        /// <summary>
        /// Activates every listed participation with the same start date. An empty list leaves
        /// nothing to activate.
        /// </summary>
        void ActivatePatientParticipations(List<long> patientParticipationIds, DateTime participationFrom);

        /// <summary>
        /// Applies one decline date to every listed id. The list-based signature mirrors
        /// ActivatePatientParticipations.
        /// </summary>
        void DeclinePatientParticipations(List<long> patientParticipationIds, DateTime declineDate);

        /// <summary>
        /// Raised for created care provider documents. Updates and deletions of documents have no
        /// event of their own in this contract.
        /// </summary>
        event EventHandler CareProviderDocumentCreated;

        /// <summary>
        /// Legt ein Vertragsmerkmal für die aktuelle CareProviderParticipation an
        /// </summary>
        /// <param name="document">Objekt, welches gespeichert werden soll</param>
        void CreateCareProviderDocument(CareProviderDocument document);

        /// <summary>
        /// Bearbeitet ein vorhandenes Vertragsmerkmal für die aktuelle CareProviderParticipation
        /// </summary>
        /// <param name="document">Objekt, welches gespeichert werden soll</param>
        void UpdateCareProviderDocument(CareProviderDocument document);

        /// <summary>
        /// CareProviderDocuments anhand des setzen der EndDate-Werte aller CareProviderDocuments löschen
        /// </summary>
        void DeleteCareProviderDocuments(long careProviderParticipationID);

        #endregion

        #region "Change Mediator"

        /// <summary>
        /// Triggert das event CareProviderParticipationChanged
        /// </summary>
        event EventHandler<CareProviderParticipationChangedEventArgs> S3CCareProviderParticipationChanged;

        /// <summary>
        /// Speichert eine neue anhand des mitgegebenen CareProviderParticipation-Objektes einen Datensatz in der Datenbank an.
        /// </summary>
        /// <param name="participation">Objekt, welches gespeichert werden soll</param>
        /// <returns>ID des gespeicherten Objektes</returns>
        long CreateS3CCareProviderParticipation(CareProviderParticipation participation);

        /// <summary>
        /// Updatet die Eigenschaften eines bestehenden Datensatzes in der Datenbank anhand des mitgegebenen CareProviderParticipation-Objektes
        /// </summary>
        /// <param name="participation">Objekt, welches upgedatet werden soll</param>
        void UpdateS3CCareProviderParticipation(CareProviderParticipation participation);

        /// <summary>
        /// 
        /// </summary>
        /// <returns>ID des gespeicherten Objektes</returns>
        long CreateS3CPatientParticipation(PatientParticipation participation);

        /// <summary>
        /// 
        /// </summary>
        void UpdateS3CPatientParticipation(PatientParticipation participation);

        /// <summary>
        /// Setzt für betroffene PatientParticipations das PatientParticipationCancelled Datum
        /// </summary>
        /// <param name="careProviderParticipation">Betroffene Vertragsschnittstelle</param>
        /// <param name="cancellationTime">Datum, zu welchem die Kündigung wirksam wird</param>
        void CancelS3CPatientParticipations(CareProviderParticipation careProviderParticipation, DateTime cancellationTime);

        /// <summary>
        /// Signalisiert, dass sich die Kündigungsdaten geändert haben
        /// </summary>
        event EventHandler S3CPatientCancellationDateChanged;

        /// <summary>
        /// The S3C path deletes by id, unlike DeletePatientParticipation, which takes the
        /// participation object.
        /// </summary>
        void DeleteS3CPatientParticipation(long patientParticipationId);

        /// <summary>
        /// S3C counterpart of ActivatePatientParticipations, with the same arguments: a list of ids
        /// and one start date for all of them.
        /// </summary>
        void ActivateS3CPatientParticipations(List<long> patientParticipationIds, DateTime participationFrom);

        /// <summary>
        /// S3C counterpart of DeclinePatientParticipations, with the same arguments: a list of ids
        /// and one decline date for all of them.
        /// </summary>
        void DeclineS3CPatientParticipations(List<long> patientParticipationIds, DateTime declineDate);

        #endregion
    }
}
