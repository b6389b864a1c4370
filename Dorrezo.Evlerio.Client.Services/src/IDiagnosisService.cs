using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.DocumentView;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Common.Services;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Beo.Ops;

namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Diagnose-Klasse, verwaltet alle
    /// </summary>
    public interface IDiagnosisService : IService
    {
        /// <summary>
        /// Window, welches an den KVK dialog übergeben wird.
        /// </summary>
        IWin32Window CurrentWindow { get; }

        /// <summary>
        /// Diagnose zuteilen
        /// </summary>
        /// <param name="diagnosisText"></param>
        /// <param name="patient"></param>
        /// <param name="userId"></param>
        /// <param name="subView"></param>
        /// <param name="date"></param>
        /// <param name="sender"></param>
        void AssignDiagnosis(string diagnosisText, Patient patient, long userId, SubView subView, DateTime date, object sender);

        /// <summary>
        /// Diagnose zuteilen
        /// </summary>
        /// <param name="diagnosisText"></param>
        /// <param name="patient"></param>
        /// <param name="schein"></param>
        /// <param name="userId"></param>
        /// <param name="subView"></param>
        /// <param name="date"></param>
        void AssignDiagnosis(string diagnosisText, Patient patient, Schein schein, long userId, SubView subView, DateTime date);

        /// <summary>
        /// Diagnose zuteilen
        /// </summary>
        /// <param name="diagnosisText">The diagnosis text.</param>
        /// <param name="patient">The patient.</param>
        /// <param name="schein">The schein.</param>
        /// <param name="userId">The user id.</param>
        /// <param name="date">The date.</param>
        /// <param name="subView">The sub view.</param>
        void AssignDiagnosis(string diagnosisText, Patient patient, Schein schein, long userId, DateTime date, SubView subView);

        /// <summary>
        /// OPS zuteilen
        /// </summary>
        /// <param name="opsText"></param>
        /// <param name="patient"></param>
        /// <param name="userId"></param>
        /// <param name="subView"></param>
        /// <param name="date"></param>
        void AssignOps(string opsText, Patient patient, long userId, SubView subView, DateTime date);

        /// <summary>
        /// Dauerdiagnose zuteilen
        /// </summary>
        /// <param name="diagnosisText"></param>
        /// <param name="patient"></param>
        /// <param name="userId"></param>
        /// <param name="date"></param>
        /// <param name="subView"></param>
        void AssignPermanentDiagnosis(string diagnosisText, Patient patient, long userId, DateTime date, SubView subView);

        /// <summary>
        /// Assigns the permanent diagnosis.
        /// </summary>
        /// <param name="fk3673">The fk3673.</param>
        /// <param name="customText">The custom text.</param>
        /// <param name="fk3674">The fk3674.</param>
        /// <param name="fk3675">The fk3675.</param>
        /// <param name="fk3676">The fk3676.</param>
        /// <param name="fk3677">The fk3677.</param>
        /// <param name="patient">The patient.</param>
        /// <param name="userId">The user id.</param>
        /// <param name="date">The date.</param>
        /// <param name="subView">The sub view.</param>
        void AssignPermanentDiagnosis(string fk3673, string customText, DiagnosticSureness fk3674,
            SideLocalization fk3675, List<string> fk3676, List<string> fk3677, Patient patient,
            long userId, DateTime date, SubView subView);

        /// <summary>
        /// Ermittelt die Diagnosen aller Scheine eines Patienten.
        /// </summary>
        /// <param name="patientId">The patient id.</param>
        /// <param name="costCenterId">The cost center id.</param>
        /// <param name="withContinuous">if set to <c>true</c> [with continuous].</param>
        /// <param name="date">The date.</param>
        /// <param name="owner">The owner.</param>
        /// <returns></returns>
        ICollection<FormDiagnosis> GetFormDiagnosis(long patientId, long costCenterId, bool withContinuous, DateTime date, IWin32Window owner);

        /// <summary>
        /// Ermittelt die Diagnosen aller Scheine eines Patienten.
        /// </summary>
        /// <param name="patientId">The patient id.</param>
        /// <param name="costCenterId">The cost center id.</param>
        /// <param name="withContinuous">if set to <c>true</c> [with continuous].</param>
        /// <param name="onlyAccountable">if set to <c>true</c> behalte nur die abrechnungsfähigen Diagnosen.</param>
        /// <param name="date">The date.</param>
        /// <param name="owner">The owner.</param>
        /// <returns></returns>
        ICollection<FormDiagnosis> GetFormDiagnosis(long patientId, long costCenterId, bool withContinuous, bool onlyAccountable, DateTime date, IWin32Window owner);

        /// <summary>
        /// Gets the emergency form diagnoses.
        /// <para>According to managed users preferences the following diagnoses will be provided:</para>
        /// <para>- simple and permanent diagnoses of last two quarters</para>
        /// <para>- simple and permanent diagnoses of current and next quarter, if after day of month defined within emergency preferences</para>
        /// <para>- overwrite existing diagnoses</para>
        /// <para>- from entity configuration (FK2773)</para>
        ///	<para>Should diagnosis (FK3673) exist multiple but with different sides (FK2777 or FK3702) and/or different additional diagnoses (FK2779) both diagnoses are returned because this differences are also important for correctly emergency documentation.</para> 
        /// </summary>
        /// <param name="patientId">The patient id.</param>
        /// <param name="owner">The owner.</param>
        /// <returns></returns>
        ICollection<FormDiagnosis> GetEmergencyFormDiagnoses(long patientId, IWin32Window owner);

        /// <summary>
        /// Ermittelt die Diagnosis von einem Schein.
        /// </summary>
        /// <param name="fk6001"></param>
        /// <returns></returns>
        Diagnosis GetDiagnosisByFK6001(string fk6001);

        /// <summary>
        /// Ereignishandler für EventHandler&lt;FormDiagnosisAddedEventArgs&gt;
        /// auf ein Ereignis vom Type AssignDiagnosis<FormDiagnosisAddedEventArgs> registrieren.
        /// </summary>
        /// <param name="eventHandler"></param>
        void RegisterAssignDiagnosisHandler(EventHandler<FormDiagnosisAddedEventArgs> eventHandler);

        /// <summary>
        /// Ereignishandler für EventHandler&lt;AssignDiagnosisEventArgs&gt;
        /// auf einem Ereignis vom Type AssignDiagnosis<AssignDiagnosisEventArgs> entfernen.
        /// </summary>
        /// <param name="eventHanlder"></param>
        void DeregisterAssignDiagnosisHandler(EventHandler<FormDiagnosisAddedEventArgs> eventHanlder);

        /// <summary>
        /// Gets the ops dialog.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="existingOpsList">The existing ops list.</param>
        /// <param name="pflichtOpsList">The pflicht ops list.</param>
        /// <param name="isOtherZusatzFulfilled"></param>
        /// <param name="allowedOPS"></param>
        /// <returns></returns>
        bool GetOpsListFromOpsSearchWindow(IWin32Window owner, ref IList<BegruendungOps> existingOpsList, IList<BegruendungOps> pflichtOpsList,bool isOtherZusatzFulfilled,List<Dorrezo.Evlerio.Security.Wrapper.OPSAssignment> allowedOPS);

        /// <summary>
        /// Gets the schein diagnosis by schein.
        /// </summary>
        /// <param name="scheinId">The schein id.</param>
        /// <param name="owner">The owner.</param>
        /// <returns></returns>
        List<ScheinDiagnosis> GetScheinDiagnosisBySchein(long scheinId, IWin32Window owner);

        /// <summary>
        /// Assigns the permanent diagnosis to schein.
        /// </summary>
        /// <param name="schein">The schein.</param>
        /// <param name="date">The date.</param>
        /// <param name="userId">The user id.</param>
        /// <param name="owner">The owner.</param>
        void AssignPermanentDiagnosisToSchein(Schein schein, DateTime date, long userId, IWin32Window owner);

        /// <summary>
        /// Deletes the permanent schein diagnosis.
        /// </summary>
        /// <param name="permanentScheinDiagnosisIds">The permanent schein diagnosis ids.</param>
        Beo.Phr.PatientRecordEntry[] DeletePermanentScheinDiagnosis(long[] permanentScheinDiagnosisIds);

        /// <summary>
        /// Gets the schein diagnoses.
        /// </summary>
        /// <param name="scheinId">The schein id.</param>
        /// <param name="owner">The owner.</param>
        /// <returns></returns>
        List<PermanentScheinDiagnosis> GetPermanentDiagnosesOfSchein(long scheinId, IWin32Window owner);

        /// <summary>
        /// Checks the diagnosis rule of schein.
        /// </summary>
        /// <param name="scheinId">The schein id.</param>
        /// <param name="owner">The owner.</param>
        /// <returns></returns>
        List<ErrorMessage> CheckDiagnosisRuleOfSchein(long scheinId, IWin32Window owner);

        /// <summary>
        /// Ruft den Ops-Eintrag in Abhängigkeit vom Stichtag ab.
        /// </summary>
        /// <param name="opsKey">The ops key.</param>
        /// <returns></returns>
        Beo.Ops.Ops GetOpsByKey(string opsKey);

        /// <summary>
        /// Gets the WHO ICD catalog.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <returns></returns>
        WhoDiagnosis GetWhoIcdCatalog(IWin32Window owner);
        
        /// <summary>
        /// Opens the diagnosis search window.
        /// </summary>
        /// <param name="subView">The sub view.</param>
        void OpenDiagnosisSearchWindow(SubView subView);

        /// <summary>
        /// Opens the diagnosis search window.
        /// </summary>
        /// <param name="subView">The sub view.</param>
        /// <param name="flyout">the diagnosis search filter should be opened in flyout mode</param>
        void OpenDiagnosisSearchWindow(SubView subView, bool flyout);

        /// <summary>
        /// Öffnet die OPS-Suche.
        /// </summary>
        /// <param name="subView">The sub view.</param>
        /// <param name="operations">if set to <c>true</c> [operations].</param>
        /// <returns></returns>
        void OpenOpsSearchWindow(SubView subView, Boolean operations);

        /// <summary>
        /// Löscht das PatientRecordEntry und/oder Schein Diagnosis.
        /// </summary>
        /// <param name="scheinDiagnosisIds">The schein diagnosis ids.</param>
        /// <returns></returns>
        PatientRecordEntry[] DeleteScheinDiagnosisAndPhrEntry(Int64[] scheinDiagnosisIds);

        /// <summary>
        /// Deletes the patient ops and PHR entry.
        /// </summary>
        /// <param name="patientOpsIds">The patient ops ids.</param>
        /// <returns></returns>
        PatientRecordEntry[] DeletePatientOpsAndPhrEntry(Int64[] patientOpsIds);

        /// <summary>
        /// Gets all icd sections independent from any ICD version.
        /// </summary>
        /// <returns></returns>
        List<IcdSection> GetAllIcdSections();

        /// <summary>
        /// Gets all icd groups by icd section ID independent from any ICD version.
        /// </summary>
        /// <param name="sectionId">Id of the ICD section.</param>
        /// <returns></returns>
        List<IcdGroup> GetGroupsOfSection(Int64 sectionId);

        /// <summary>
        /// Gets the diagnosens, which isn't accountable for the requested ICD Version.
        /// </summary>
        /// <param name="icdGroup">ICD group to get the nona cccountable diagnosens for.</param>
        /// <returns>A list of diagnosis which are not accountable.</returns>
        List<Diagnosis> GetNonAccountableDiagnosisOfGroup(IcdGroup icdGroup);

        /// <summary>
        /// Gets the accountable diagnosens by non accountable and section.
        /// </summary>
        /// <param name="icdGroup">ICD group to get diagnosens for.</param>
        /// <returns>A list of diagnosis which are accountable.</returns>
        List<Diagnosis> GetDiagnosesOfGroup(IcdGroup icdGroup);

        /// <summary>
        /// Gets the accountable diagnosens by non accountable and section.
        /// </summary>
        /// <param name="diagnosis">The non accountable diagnosis used for search.</param>
        /// <param name="sectionId">The section id.</param>
        /// <returns>A list of diagnosis which are accountable.</returns>
        List<Diagnosis> GetAccountableDiagnosisByNonAccountable(Diagnosis diagnosis, Int64 sectionId);

        /// <summary>
        /// Registers the diagnosis deleted handler.
        /// </summary>
        /// <param name="eventHandler">The event handler.</param>
        void RegisterDiagnosisDeletedHandler(EventHandler<FormDiagnosisAddedEventArgs> eventHandler);

        /// <summary>
        /// Deregisters the diagnosis deleted handler.
        /// </summary>
        /// <param name="eventHanlder">The event hanlder.</param>
        void DeregisterDiagnosisDeletedHandler(EventHandler<FormDiagnosisAddedEventArgs> eventHanlder);

        /// <summary>
        /// Throws the diagnosis deleted.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Dorrezo.Evlerio.Client.Services.FormDiagnosisAddedEventArgs"/> instance containing the event data.</param>
        void ThrowDiagnosisDeleted(object sender, FormDiagnosisAddedEventArgs e);

        /// <summary>
        /// Check permanent diagnose, thats need for valrodex, ek-bw, zusatz hzv.
        /// </summary>
        /// <param name="permanentDiagnoses">The permanent diagnoses.</param>
        bool CheckValidPermanentDiagnosisForCalleZoHzv(List<PermanentScheinDiagnosis> permanentDiagnoses);

         /// <summary>
        /// Check rule for a leistung.
        /// </summary>
        /// <param name="scheinId">scheinId</param>
        /// <param name="date">date</param>
        /// <param name="leistungsZiffer">Ziffer</param>
        List<ErrorMessage> CheckCodingRulesOfLeistung(long scheinId, DateTime date, string leistungsZiffer);

        /// <summary>
        /// Gets or sets the if CodingRule Messages should be shown to the user.
        /// </summary>
        /// <value><c>true</c> if kodierregelHinweiseKennzeichnungNichtAbrechenbarerDiagnosen; otherwise, <c>false</c>.</value>
        bool ShowCodingRules { get; set; }

        /// <summary>
        /// Zeige die Kodierregel Meldungen auf einem speziellen Dialog
        /// </summary>
        /// <param name="messages">Das DataSet mit den Kodierregel Informationen.</param>
        /// <param name="context">Der Kontext.</param>
        /// <param name="question">The question.</param>
        bool ShowCodingRuleMessage(List<ErrorMessage> messages, string context, string question);

        /// <summary>
        /// Gets all coding codes of all patients.
        /// </summary>
        /// <param name="costCenterId">The cost center id.</param>
        /// <param name="quarter">The quarter.</param>
        /// <param name="status">The status.</param>
        /// <returns></returns>
        List<CodingRuleData> GetCodingRulesOfAllPatients(long costCenterId, int quarter, string status);

        /// <summary>
        /// Gets or sets a value indicating whether [show diagnosis texts on forms].
        /// </summary>
        /// <value><c>true</c> if [show diagnosis texts on forms]; otherwise, <c>false</c>.</value>
        bool ShowDiagnosisTextsOnForms { get; set; }

        #region KRW

        /// <summary>
        /// Gets the KRW from server for the given date.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <returns></returns>
        /// <remarks>Will return null if it fails.</remarks>
        kodierregel_liste_typ GetKRW(DateTime date);

        /// <summary>
        /// Gets the krw.
        /// </summary>
        /// <param name="req">The req.</param>
        /// <returns></returns>
        kodierregel_liste_typ GetKRW(Beo.Diagnoses.KRW.KRWSearchRequest req);

        /// <summary>
        /// Checks the code for krw rules.
        /// </summary>
        /// <param name="req">The req.</param>
        /// <returns></returns>
        kodierregel_liste_typ CheckForKRW(Beo.Diagnoses.KRW.KRWSearchRequest req);

        /// <summary>
        /// Gets the name of the KRW file.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <returns></returns>
        string GetKRWFileName(DateTime date);

        /// <summary>
        /// Gets the VA information for the given date.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <returns></returns>
        Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses.va_stammdaten GetVA(DateTime date);

        /// <summary>
        /// Shows the VA dialog.
        /// </summary>
        void ShowVA();

        /// <summary>
        /// Synchronous method shows modal rule dialog, 
        /// if there is a KRW.
        /// </summary>
        /// <param name="patient">The patient.</param>
        /// <param name="schein">The schein.</param>
        /// <param name="scheinDiagnoses">The schein diagnoses.</param>
        /// <param name="userId">The user id.</param>
        /// <param name="checkTime">The check time.</param>
        /// <returns></returns>
        ICollection<ScheinDiagnosis> ShowKRWRuleDialog(Patient patient, Schein schein,
            ICollection<ScheinDiagnosis> scheinDiagnoses, long userId, Beo.Diagnoses.KRW.KRWCheckTime checkTime);

        /// <summary>
        /// Synchronous method shows modal rule dialog, 
        /// if there is a KRW.
        /// </summary>
        /// <param name="patient">The patient.</param>
        /// <param name="schein">The schein.</param>
        /// <param name="diaDate">Diagnosedate</param>
        /// <param name="permDiagnosis">Permanent Diagnosis</param>
        /// <param name="userId">The user id.</param>
        /// <param name="checkTime">The check time.</param>
        /// <returns></returns>
        ICollection<PermanentDiagnosis> ShowKRWRuleDialog(Patient patient, Schein schein, DateTime diaDate,
            PermanentDiagnosis permDiagnosis, long userId, Beo.Diagnoses.KRW.KRWCheckTime checkTime);

        /// <summary>
        /// Synchronous method shows modal rule dialog, 
        /// if there is a KRW.
        /// </summary>
        /// <param name="patient">The patient.</param>
        /// <param name="schein">The schein.</param>
        /// <param name="permDiagnosis">Permanent Diagnosis</param>
        /// <param name="userId">The user id.</param>
        /// <param name="checkTime">The check time.</param>
        /// <returns></returns>
        ICollection<PermanentDiagnosis> ShowKRWRuleDialog(Patient patient, Schein schein,
            PermanentDiagnosis permDiagnosis, long userId, Beo.Diagnoses.KRW.KRWCheckTime checkTime);

        #endregion
    }
}
