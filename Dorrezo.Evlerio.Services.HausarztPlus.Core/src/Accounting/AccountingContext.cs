/*
 * Assembles billing and verification requests for integrated-care contract services (Leistungen).
 * It resolves their Scheine, patients, insurance cards, participations and diagnoses through
 * memoizing lookups, and each lookup checks its own dictionary first, then the AccountDataCache
 * preloaded at construction, and only then a data-access class. All data-access objects share one
 * DbContext owned by the context, so the context must be disposed after use and must not be used
 * afterwards. CreateCoreRequestObjects is the main path: it groups the Leistungen by Schein and
 * builds one patient, diagnosis, service and prescription set per Schein. It then packs these into
 * the accounting and prescription containers and fills the verifier data passed in. The Sort
 * methods and the participation and contract lookups group Leistungen for callers before that
 * step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Dal.ContractManagement;
using Dorrezo.Evlerio.Dal.Diagnoses;
using Dorrezo.Evlerio.Dal.HausarztPlus;
using Dorrezo.Evlerio.Dal.Leistungsvergabe;
using Dorrezo.Evlerio.Dal.PatientManagement;
using Dorrezo.Evlerio.Dal.ScheinManagement;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Data;
using Dorrezo.Common.DataContainer;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core;
using Dorrezo.Evlerio.Services.Legacy.Contract.Accounting;
using Leistung = Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung;
using Ueberweisung = Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.Ueberweisung;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Accounting
{
  public class AccountingContext : IDisposable
  {
    /// <summary>
    /// Per-Schein flag read by GetHasPracticeFeeInfoByScheinId; it is emptied at the start of every
    /// CreateCoreRequestObjects call, so flags never carry over between requests.
    /// </summary>
    private readonly Dictionary<long, bool> _HasPracticeFeeInfoByScheinId = new Dictionary<long, bool>();
    /// <summary>
    /// Memo dictionaries below are keyed by database id and filled lazily by the Get methods; a
    /// miss that the database also cannot answer is stored too, so the same id is not queried
    /// twice.
    /// </summary>
    private Dictionary<long, BankAccount> _BankAccountByCpPartID;
    private DataAccessBezifferung _BezifferungDataAccess;
    private ContractDataAccess _ContractDataAccess;
    private DbContext _DbContext;

    /// <summary>
    /// Bulk-loaded data shared with the lookups; the per-id dictionaries sit in front of it so
    /// repeated calls skip both cache scan and database.
    /// </summary>
    private AccountDataCache _DataCache;
    private DataAccessExemptionMechanism _ExemptionDataAccess;
    private Dictionary<string, IList<Gebuehrennummer>> _Gebuehrennummern;
    private HausarztPlusDataAccess _HpDataAccess;
    private Dictionary<string, IntegratedCareContract> _IcContracts;
    private Dictionary<long, KVK> _InsuranceCards;
    private Dictionary<long, IvSchein> _IvScheine;
    private Dictionary<long, IList<IvSchein>> _IvScheineByPatientID;
    /// <summary>
    /// Resolved once per context from the service manager when the instance is created.
    /// </summary>
    private readonly IPracticeFeeService _PracticeFeeService = ServiceManager.GetService<IPracticeFeeService>();
    private DataAccessKvk _KvkDataAccess;
    private Dictionary<long, Leistung> _Leistungen;
    private Dictionary<long, IList<Leistung>> _LeistungenByScheinID;
    private Dictionary<long, IList<PatientParticipation>> _ParticipationsByPatientID;
    private DataAccessPatient _PatientDataAccess;
    private Dictionary<long, Patient> _Patients;
    private Dictionary<long, List<PermanentScheinDiagnosis>> _PermanentScheinDiagnoses;
    private ScheinDataAccess _ScheinDataAccess;
    private Dictionary<long, List<ScheinDiagnosis>> _ScheinDiagnosis;
    private AccountingDataAccess _AccountingDataAccess;

    /// <summary>
    /// Every accessor receives the same DbContext, so all reads of one context run through one
    /// connection scope that Dispose closes.
    /// </summary>
    internal AccountingContext(AccountingDataCacheRequest dataCacheRequest)
    {
      _DbContext = new DbContext();
      // Patient access is bound to the organisation of the user current at construction; a context
      // built for one user keeps that scope.
      _PatientDataAccess = new DataAccessPatient(_DbContext, World.Instance.CurrentUser.Organisation.ID);
      _ScheinDataAccess = new ScheinDataAccess(_DbContext);
      _ContractDataAccess = new ContractDataAccess(_DbContext);
      _BezifferungDataAccess = new DataAccessBezifferung(_DbContext);
      _KvkDataAccess = new DataAccessKvk(_DbContext);
      _HpDataAccess = new HausarztPlusDataAccess(_DbContext);
      _AccountingDataAccess = new AccountingDataAccess(_DbContext);
      _ExemptionDataAccess = new DataAccessExemptionMechanism(_DbContext);
      _Patients = new Dictionary<long, Patient>();
      _IvScheine = new Dictionary<long, IvSchein>();
      _IcContracts = new Dictionary<string, IntegratedCareContract>();
      _Leistungen = new Dictionary<long, Leistung>();
      _InsuranceCards = new Dictionary<long, KVK>();
      _BankAccountByCpPartID = new Dictionary<long, BankAccount>();
      _ParticipationsByPatientID = new Dictionary<long, IList<PatientParticipation>>();
      _IvScheineByPatientID = new Dictionary<long, IList<IvSchein>>();
      _LeistungenByScheinID = new Dictionary<long, IList<Leistung>>();
      _Gebuehrennummern = new Dictionary<string, IList<Gebuehrennummer>>();
      _ScheinDiagnosis = new Dictionary<long, List<ScheinDiagnosis>>();
      _PermanentScheinDiagnoses = new Dictionary<long, List<PermanentScheinDiagnosis>>();

      // Without a request the cache stays unloaded, so each lookup falls through to its database
      // accessor.
      _DataCache = new AccountDataCache(_DbContext);
      if (dataCacheRequest != null)
        _DataCache.LoadAccountingData(dataCacheRequest);
    }

    /// <summary>
    /// Replaced with an empty dictionary by each CreateCoreRequestObjects call; nothing in this
    /// class adds entries to it.
    /// </summary>
    public Dictionary<long, Ueberweisung> CurrentUeberweisungenById { get; set; }

    /// <summary>
    /// Returns permanent diagnoses of a Schein, memoized per Schein id; an empty cache result
    /// counts as a miss and triggers the database query, whose result is stored even when empty.
    /// </summary>
    public List<PermanentScheinDiagnosis> GetPermanentDiagnosisData(long scheinId)
    {
      if (!_PermanentScheinDiagnoses.ContainsKey(scheinId))
      {
        var cachedData = _DataCache.GetPermanentDiagnosisByScheinId(scheinId);
        if (cachedData.Count > 0)
        {
          _PermanentScheinDiagnoses[scheinId] = cachedData;
          return cachedData;
        }

        var dal = new PermanentDiagnosisData(_DbContext);
        _PermanentScheinDiagnoses[scheinId] = dal.GetPermanentDiagnosesOfSchein(scheinId);
      }

      return _PermanentScheinDiagnoses[scheinId];
    }

    /// <summary>
    /// Same lookup order as GetPermanentDiagnosisData: local dictionary, then the data cache, then
    /// ScheinDiagnosisData, with the database result stored even when empty.
    /// </summary>
    public List<ScheinDiagnosis> GetScheinDiagnosis(long scheinId)
    {
      if (!_ScheinDiagnosis.ContainsKey(scheinId))
      {
        var cachedData = _DataCache.GetScheinDiagnosisByScheinId(scheinId);
        if (cachedData.Count > 0)
        {
          _ScheinDiagnosis[scheinId] = cachedData;
          return cachedData;
        }

        var dal = new ScheinDiagnosisData(_DbContext);
        _ScheinDiagnosis[scheinId] = dal.GetAllDiagnosisOfSchein(scheinId);
      }

      return _ScheinDiagnosis[scheinId];
    }

    /// <summary>
    /// Never returns null: a Schein whose insurance card cannot be found yields an empty list
    /// without running the check, and a null result from the accessor is also turned into an empty
    /// list.
    /// </summary>
    internal IList<ErrorMessage> CheckRuleComplianceOfSchein(IvSchein ivSchein)
    {
      if (ivSchein == null)
        throw new ArgumentNullException("ivSchein");

      var errors = GetInsuranceCardByID(ivSchein.KvkId) == null
        ? null
        : _ScheinDataAccess.CheckRuleComplianceOfSchein(ivSchein, GetInsuranceCardByID(ivSchein.KvkId));

      if (errors == null)
        errors = new List<ErrorMessage>(0);
      return errors;
    }

    /// <summary>
    /// Builds the request objects for one contract and quarter and, as a side effect, replaces
    /// verifierData.Patients with one entry per Schein that has at least one Leistung here.
    /// </summary>
    internal AccountingCoreRequestObjects CreateCoreRequestObjects(IList<Leistung> leistungen,
      CostCenter costCenter, CareProvider careProvider, string lanr, string identifyingContractName, string feeAnnexIdentifyingName, 
      string contractVersion, VerifierData verifierData, int quarter, int year, ArztInformationsSystem softwareInformationAis, Beo.HausarztPlus.AccountingType accountingType,
      bool getPrescriptions, bool nurPrueflauf, bool online)
    {
      Guard.ArgumentNotNull(leistungen, "leistungen");
      Guard.ArgumentNotNull(costCenter, "costCenter");
      Guard.ArgumentNotNull(careProvider, "careProvider");
      Guard.ArgumentNotNull(identifyingContractName, "identifyingContractName");

      var vertragskontext = new Vertragskontext { abrechnungsJahr = year, abrechnungsQuartal = quarter, vertragsIdentifikator = identifyingContractName, honoraranlageIdentifikator = feeAnnexIdentifyingName };

      var requestObjects = new AccountingCoreRequestObjects();
      // Leistungen whose Schein cannot be loaded are dropped here and take no further part in the
      // request.
      var leistungenBySchein = SortLeistungenBySchein(leistungen);
      _HasPracticeFeeInfoByScheinId.Clear();

      CurrentUeberweisungenById = new Dictionary<long, Ueberweisung>();
      var abrechnungsDokumentationen = new List<AbrechnungDokumentationen>(leistungenBySchein.Count);
      var verordnungsDokumentationen = new List<VerordnungDokumentationen>();
      verifierData.Patients = new List<VerifierPatient>(leistungenBySchein.Count);
      // Maps each converted Leistung's id text to the long it was paired with by
      // ConvertToCoreLeistungen; when two Scheine produce the same id text the first pairing is
      // kept.
      var corresponding = new Dictionary<string, long>();

      foreach (var scheinLeistungenKey in leistungenBySchein)
      {
        // Holds the patient and Schein text used to enrich any exception thrown while processing
        // this Schein.
        var htmlMessage = string.Empty;

        try
        {
          var ivSchein = scheinLeistungenKey.Key;
          var patient = GetPatientByID(ivSchein.PatientId);
          htmlMessage = patient.ToString();

          if (ivSchein != null)
            htmlMessage = htmlMessage + ", ScheinId:" + ivSchein.ScheinId;

          var patientCore = BuildCorePatient(patient, ivSchein, costCenter, identifyingContractName);

          var participationUtil = string.Empty;

          if (ivSchein.PatientParticipation.ParticipationUntil != null)
          {
            // The end date is passed on as ISO text; an open-ended participation leaves it as an
            // empty string.
            participationUtil = ivSchein.PatientParticipation.ParticipationUntil.Value.ToString("yyyy-MM-dd");
          }

          List<Praxisgebuehr> listPG = null;
          // Practice-fee entries are built only for Scheine valid from before the cutoff date;
          // later Scheine leave listPG null so the document carries no practice fees.
          if (ivSchein.ValidFrom < new DateTime(2013, 1, 1))
          {
            listPG = BuildPraxisgebuehren(ivSchein, patient, costCenter, identifyingContractName, scheinLeistungenKey.Value);
          }

          var refererLanr = string.Empty;
          var refererBsnr = string.Empty;

          // Referring doctor numbers are only taken from Scheine with FaV context; otherwise empty
          // strings go to the converter.
          if (ivSchein.HasFaVContext)
          {
            if (!string.IsNullOrEmpty(ivSchein.RefererLANR))
              refererLanr = ivSchein.RefererLANR;
            if (!string.IsNullOrEmpty(ivSchein.RefererBSNR))
              refererBsnr = ivSchein.RefererBSNR;
          }

          var leistungCoreLeistungId = DataProviderTools.ConvertToCoreLeistungen(scheinLeistungenKey.Value, costCenter,
            careProvider, lanr, identifyingContractName, refererLanr, refererBsnr);
          
          foreach (var leistungCoreLeistungIdKey in leistungCoreLeistungId)
          {
            if (!corresponding.ContainsKey(leistungCoreLeistungIdKey.Key.leistungsId.ToString()))
              corresponding.Add(leistungCoreLeistungIdKey.Key.leistungsId.ToString(), leistungCoreLeistungIdKey.Value);
          }

          var coreLeistunegn = new List<Beo.HausarztPlus.Classes.Rest.Leistung>(leistungCoreLeistungId.Keys);
          
          // KVK-Daten setzen:
          var tempKvKd = patient.KVK;
          // The patient temporarily carries the Schein's own card so BuildVerordnungen checks
          // software functions against that card's IK; the original card is put back right after.
          patient.KVK = GetInsuranceCardByID(ivSchein.KvkId);
          var verordnungen = BuildVerordnungen(costCenter, patient, lanr, ivSchein.ValidFrom, ivSchein.ValidUntil, identifyingContractName);
          patient.KVK = tempKvKd;

          // Diagnosis conversion calls back into this context, which is why the context itself is
          // passed.
          var diagnosen = DataProviderTools.CreateCoreDiagnoses(ivSchein.ScheinId, identifyingContractName, 
            patient, careProvider.ID, this, out var abgerechnetDiagnose, out var abgerechnetSchluessel);

          var operationen = DataProviderTools.ConvertToCoreOperation(scheinLeistungenKey.Value, costCenter, careProvider, lanr, identifyingContractName);
          
          var verifierHistoricData = BuildVerifierHistoricData(patient.PatientID, costCenter.ID, identifyingContractName, contractVersion,
            scheinLeistungenKey.Value);

          // A Schein with no converted Leistungen gets no accounting document, yet its verifier
          // patient and any prescriptions below are still added.
          if (coreLeistunegn.Count > 0) 
          {
            List<Ueberweisung> ueberweisungen = null;
            var abw = new AbrechnungDokumentationen
            {
              diagnosen = diagnosen != null ? diagnosen.ToArray() : null,
              leistungen = coreLeistunegn != null ? coreLeistunegn.ToArray() : null,
              patient = patientCore,
              praxisgebuehren = listPG != null ? listPG.ToArray() : null,
              ueberweisungen = ueberweisungen != null ? ueberweisungen.ToArray() : null,
              unfallkennzeichenGesetzt = ivSchein.AccidentAttribute,
              operationen = operationen != null && operationen.Count > 0 ? operationen.ToArray() : null
            };

            abrechnungsDokumentationen.Add(abw);
          }

          // Prescription documents are added only when at least one prescription exists; a null or
          // empty rezepte array adds nothing.
          if (verordnungen != null && verordnungen.rezepte != null && verordnungen.rezepte.Length > 0)
          {
            var vdw = new VerordnungDokumentationen {patient = patientCore, verordnungen = verordnungen};
            verordnungsDokumentationen.Add(vdw);
          }

          // Prescriptions reach the verifier only when getPrescriptions is set; the prescription
          // container below is built regardless of that flag.
          var verifierPatient = VerifierDataConverter.GetVerifierPatient(patientCore, participationUtil, coreLeistunegn,
            diagnosen, verifierHistoricData, ivSchein, abgerechnetDiagnose, abgerechnetSchluessel, getPrescriptions ? verordnungen : null);

          verifierData.Patients.Add(verifierPatient);
        }
        catch (Exception e)
        {
          // Rethrows with the patient and Schein text appended so the failing case can be
          // identified; the original exception is kept as the new inner exception.
          throw new Exception(e.Message + Environment.NewLine + htmlMessage, e);
        }
      }

      
      // The id mapping collected across all Scheine lets callers trace core Leistung ids back to
      // their paired values.
      requestObjects.ScheindIdsByLeistungIds = corresponding;
      requestObjects.AbrechnungsContainer = AccountingDataConverter.CreateAbrechnungsContainer(abrechnungsDokumentationen.ToArray(),
        costCenter, careProvider, softwareInformationAis, accountingType, year, quarter, identifyingContractName, nurPrueflauf, online);
      // The contract context is set on the container after it is created, so it replaces whatever
      // the converter put there.
      requestObjects.AbrechnungsContainer.vertragskontext = vertragskontext;

      // With no prescription documents the VerordnungsContainer stays unset on the result.
      if (verordnungsDokumentationen.Count > 0)
      {
        requestObjects.VerordnungsContainer = AccountingDataConverter.CreateVerordnungsContainer(verordnungsDokumentationen.ToArray(),
          costCenter, careProvider, softwareInformationAis, accountingType, vertragskontext);
      }

      return requestObjects;
    }

    /// <summary>
    /// Loads each distinct Schein once, then removes Scheine that are missing, postponed or already
    /// accounted; the result order follows the first appearance of each Schein id.
    /// </summary>
    internal IList<IvSchein> GetAccountableIvScheineByLeistungen(IList<Leistung> leistungen, DateTime referenceDate)
    {
      if (leistungen == null)
        throw new ArgumentNullException("leistungen");

      var ivScheineByID = new Dictionary<long, IvSchein>();

      foreach (var leistung in leistungen)
      {
        if (ivScheineByID.ContainsKey(leistung.ScheinId) == false)
          ivScheineByID[leistung.ScheinId] = GetIvScheinByID(leistung.ScheinId);
      }

      var ivScheine = new List<IvSchein>(ivScheineByID.Values);

      // Walking backwards keeps RemoveAt from shifting items not yet visited; with [A,
      // B(accounted), C] index 1 is removed and A, C remain.
      for (var i = ivScheine.Count - 1; i >= 0; i--)
      {
        if (ivScheine[i] == null || ivScheine[i].Postpone || ivScheine[i].Accounted)
          ivScheine.RemoveAt(i);
      }

      return ivScheine;
    }

    /// <summary>
    /// Removes duplicate ids first, so listing one id twice loads and counts its Leistung once
    /// before delegating.
    /// </summary>
    internal IList<IvSchein> GetAccountableIvScheineByLeistungIds(IList<long> leistungIds, DateTime referenceDate)
    {
      if (leistungIds == null)
        throw new ArgumentNullException("leistungIds");

      var leistungenByID = new Dictionary<long, Leistung>(leistungIds.Count);

      foreach (var leistungId in leistungIds)
      {
        if (leistungenByID.ContainsKey(leistungId) == false)
          leistungenByID[leistungId] = GetLeistungByID(leistungId);
      }

      return GetAccountableIvScheineByLeistungen(new List<Leistung>(leistungenByID.Values), referenceDate);
    }


    /// <summary>
    /// Follows Leistung to Schein to patient participation and then asks CareProvider for the
    /// linked participation; returns null when the Schein or its participation is absent.
    /// </summary>
    internal CareProviderParticipation GetCareProviderParticipationByLeistung(Leistung leistung)
    {
      if (leistung == null)
        throw new ArgumentNullException("leistung");

      var pParticipation = GetPatientParticipationByLeistung(leistung);
      if (pParticipation == null)
        return null;

      return CareProvider.getCareProviderParticipation(pParticipation.CareProviderParticipationID);
    }

    /// <summary>
    /// Checks the data cache first; when it has nothing for this care provider and date, loads from
    /// CareProvider and appends the result to the shared cache list so later calls find it.
    /// </summary>
    internal IList<CareProviderParticipation> GetCareProviderParticipations(long careProviderID, DateTime? referenceDate)
    {
      List<CareProviderParticipation> result = null;
      result = _DataCache.GetCareProviderParticipations(careProviderID, referenceDate);

      if (result.Count > 0)
        return result;

      // A null reference date becomes DateTime.MinValue for the fallback query; a null result
      // becomes an empty list so the append below never gets null.
      result = CareProvider.FindByID(careProviderID).getCareProviderParticipations(
                              referenceDate.HasValue ? referenceDate.Value : DateTime.MinValue) ?? new List<CareProviderParticipation>();

      _DataCache.CachedData.CareProviderParticipations.AddRange(result);

      return result;
    }

    /// <summary>
    /// Returns the cache's own list, so changes by the caller are visible to every other user of
    /// this context.
    /// </summary>
    internal List<DiagnosisCareProvider> GetDiagnosisCareProvider()
    {
      return _DataCache.CachedData.DiagnosisCareProvider;
    }

    /// <summary>
    /// Returns false for any Schein without a stored flag.
    /// </summary>
    internal bool GetHasPracticeFeeInfoByScheinId(long scheinId)
    {
      var result = false;
      if (_HasPracticeFeeInfoByScheinId.ContainsKey(scheinId))
        result = _HasPracticeFeeInfoByScheinId[scheinId];

      return result;
    }

    internal List<Leistung> GetHistoricLeistungen(long patientId, long costCenterId, string identifyingName)
    {
      Guard.ArgumentNotNull(patientId, "patientId");
      Guard.ArgumentNotNull(costCenterId, "costCenterId");
      Guard.ArgumentNotNull(identifyingName, "identifyingName");

      return _AccountingDataAccess.GetHistoricLeistungen(patientId, costCenterId, identifyingName);
    }

    /// <summary>
    /// Memoized card lookup: local dictionary, then a non-null cache hit, then the database; a card
    /// the database does not find is stored as null and returned as null from then on.
    /// </summary>
    internal KVK GetInsuranceCardByID(long insuranceCardID)
    {
      if (_InsuranceCards.ContainsKey(insuranceCardID) == false)
      {
        var result = _DataCache.GetInsuranceCardById(insuranceCardID);
        if (result != null)
        {
          _InsuranceCards[insuranceCardID] = result;
          return result;
        }

        _InsuranceCards[insuranceCardID] = _KvkDataAccess.GetKvkByID(insuranceCardID);
      }

      return _InsuranceCards[insuranceCardID];
    }

    /// <summary>
    /// Returns null when the Schein is unknown instead of querying with a card id.
    /// </summary>
    internal KVK GetInsuranceCardByScheinID(long scheinID)
    {
      var iv = GetIvScheinByID(scheinID);

      if (iv == null)
        return null;

      return GetInsuranceCardByID(iv.KvkId);
    }

    /// <summary>
    /// Caches contracts by contract name and day, e.g. name "X" gives the key "X|" followed by the
    /// short date text; two Leistungen on the same day share one lookup whatever their time of day.
    /// </summary>
    internal IntegratedCareContract GetIntegratedCareContract(DateTime leistungDate, long scheinId)
    {
      var iv = GetIvScheinByID(scheinId);
      if (iv == null || iv.PatientParticipation == null || string.IsNullOrEmpty(iv.PatientParticipation.IdentifyingContractName))
        return null;

      var key = string.Format("{0}|{1}", iv.PatientParticipation.IdentifyingContractName, leistungDate.ToShortDateString());

      if (_IcContracts.ContainsKey(key) == false)
        _IcContracts[key] = Dorrezo.Evlerio.Security.World.Instance.IntegratedCareContracts.getIntegratedCareContract(iv.SurgeryId, iv.PatientParticipation.IdentifyingContractName, leistungDate);

      return _IcContracts[key];
    }

    /// <summary>
    /// Same day-keyed cache as GetIntegratedCareContract, sharing the _IcContracts dictionary, with
    /// the Leistung's Schein and date as inputs.
    /// </summary>
    internal IntegratedCareContract GetIntegratedCareContractByLeistung(Leistung leistung)
    {
      if (leistung == null)
        throw new ArgumentNullException("leistung");

      var iv = GetIvScheinByID(leistung.ScheinId);
      if (iv == null || iv.PatientParticipation == null || string.IsNullOrEmpty(iv.PatientParticipation.IdentifyingContractName))
        return null;

      var key = string.Format("{0}|{1}", iv.PatientParticipation.IdentifyingContractName, leistung.Date.ToShortDateString());

      if (_IcContracts.ContainsKey(key) == false)
        _IcContracts[key] = Dorrezo.Evlerio.Security.World.Instance.IntegratedCareContracts.getIntegratedCareContract(iv.SurgeryId, iv.PatientParticipation.IdentifyingContractName, leistung.Date);

      return _IcContracts[key];
    }

    /// <summary>
    /// Returns null when the Leistung id cannot be resolved, otherwise resolves the contract
    /// through the Leistung.
    /// </summary>
    internal IntegratedCareContract GetIntegratedCareContractByLeistungID(long leistungID)
    {
      var result = GetLeistungByID(leistungID);
      if (result == null)
        return null;

      return GetIntegratedCareContractByLeistung(result);
    }

    /// <summary>
    /// The result of GetScheinById is cast with 'as', so a Schein that exists but is not an
    /// IvSchein is stored and returned as null.
    /// </summary>
    internal IvSchein GetIvScheinByID(long scheinID)
    {
      if (_IvScheine.ContainsKey(scheinID) == false)
      {
        var result = _DataCache.GetIvScheinById(scheinID);
        if (result != null)
        {
          _IvScheine[scheinID] = result;
          return result;
        }

        _IvScheine[scheinID] = _ScheinDataAccess.GetScheinById(scheinID) as IvSchein;
      }

      return _IvScheine[scheinID];
    }

    /// <summary>
    /// Filters Scheine of this patient participation out of the cached Scheine first and queries
    /// the database only when that gives no match.
    /// </summary>
    internal IList<IvSchein> GetIvScheineByParticipationData(PatientParticipation patientParticipation, CareProviderParticipation careproviderParticipation, bool includeAccounted)
    {
      if (patientParticipation == null)
        throw new ArgumentNullException("pParticipation");

      if (careproviderParticipation == null)
        throw new ArgumentNullException("cpParticipation");

      var result = GetIvScheineByParticipationDataFinder(patientParticipation, includeAccounted, _DataCache.CachedData.Scheine.OfType<IvSchein>().ToList());

      if (result != null && result.Count > 0)
        return result;

      // The accessor is always asked with true as its last argument; accounted Scheine are
      // filtered out afterwards by the finder when includeAccounted is false.
      result = _ScheinDataAccess.GetAllIvScheineOfPatientAndCareProviderParticipation(
                                                          patientParticipation.PatientId, careproviderParticipation, true) ?? new List<IvSchein>(0);

      // Newly loaded Scheine are merged into the shared cache list by ScheinId, so repeated
      // fallbacks do not add duplicates.
      foreach (var iv in result)
      {
        if (_DataCache.CachedData.Scheine.Exists(x => x.ScheinId == iv.ScheinId) == false)
        {
          _DataCache.CachedData.Scheine.Add(iv);
        }
      }

      var resultFilter = GetIvScheineByParticipationDataFinder(patientParticipation, includeAccounted, result);
      if (resultFilter != null)
        return resultFilter;

      return new List<IvSchein>();
    }

    /// <summary>
    /// Not memoized locally: a cache miss queries the database on every call, and a null result
    /// becomes an empty list.
    /// </summary>
    internal IList<IvSchein> GetIvScheineByPatientID(long patientID)
    {
      var result = _DataCache.GetAllIvScheineOfPatient(patientID, true);
      if (result.Count > 0)
        return result;

      return _ScheinDataAccess.GetAllIvScheineOfPatient(patientID, true, null) ?? new List<IvSchein>(0);
    }

    /// <summary>
    /// Memoized like GetIvScheinByID: local dictionary, non-null cache hit, then the database, with
    /// a missing Leistung stored as null.
    /// </summary>
    internal Leistung GetLeistungByID(long leistungID)
    {
      if (_Leistungen.ContainsKey(leistungID) == false)
      {
        var result = _DataCache.GetLeistungById(leistungID);
        if (result != null)
        {
          _Leistungen[leistungID] = result;
          return result;
        }

        _Leistungen[leistungID] = _BezifferungDataAccess.GetLeistungById(leistungID);

      }

      return _Leistungen[leistungID];
    }

    /// <summary>
    /// Returns the per-Schein list built on first request; with historicLeistung set the cache's
    /// historic Leistungen are appended to the current ones.
    /// </summary>
    internal IList<Leistung> GetLeistungenByIvScheinID(long scheinID, bool historicLeistung)
    {
      if (_LeistungenByScheinID.ContainsKey(scheinID))
        return _LeistungenByScheinID[scheinID];

      List<Leistung> cachedData;
      if (historicLeistung)
      {
        cachedData = _DataCache.GetLeistungenByScheinId(scheinID);
        cachedData.AddRange(_DataCache.GetHistoricLeistungenByScheinId(scheinID));
      }
      else
      {
        cachedData = _DataCache.GetLeistungenByScheinId(scheinID);
      }
      // The database is asked only when the cache had no Leistungen at all; a null array from it
      // gives an empty list.
      if (cachedData.Count == 0)
        cachedData = new List<Leistung>(_BezifferungDataAccess.GetLeistungByScheinId(scheinID) ?? new Leistung[0]);


      // Registers each Leistung in the per-id dictionary unless an instance with that id is
      // already known.
      foreach (var l in cachedData)
      {
        if (!_Leistungen.ContainsKey(l.LeistungId))
          _Leistungen[l.LeistungId] = l;
      }

      // Swaps every list entry for the instance held in _Leistungen, so one Leistung id maps to
      // one object across all lookups of this context.
      for (var i = 0; i < cachedData.Count; i++)
        cachedData[i] = _Leistungen[cachedData[i].LeistungId];

      _LeistungenByScheinID[scheinID] = cachedData;

      return cachedData;
    }

    /// <summary>
    /// Lists only patients already loaded through GetPatientByID in this context, in dictionary
    /// order.
    /// </summary>
    internal List<long> GetPatientIds()
    {
      var result = new List<long>();

      if (_Patients.Count>0)
      {
        foreach (var id in _Patients.Values)
        {
          result.Add(id.PatientID);
        }
      }

      return result;
    }

    /// <summary>
    /// Text that is not a number leaves the id at 0, so "abc" is looked up as patient 0.
    /// </summary>
    internal Patient GetPatientByID(string id)
    {
      var patientId = 0L;
      long.TryParse(id, out patientId);
      return GetPatientByID(patientId);
    }

    /// <summary>
    /// Memoized patient lookup: local dictionary, then a non-null cache hit, then the database
    /// scoped to the construction-time organisation.
    /// </summary>
    internal Patient GetPatientByID(long patientID)
    {
      if (_Patients.ContainsKey(patientID) == false)
      {
        var result = _DataCache.GetPatientById(patientID);
        if (result != null)
        {
          _Patients[patientID] = result;
          return result;
        }

        _Patients[patientID] = _PatientDataAccess.GetPatientByID(patientID);
      }

      return _Patients[patientID];
    }

    internal Patient GetPatientByLeistung(Leistung leistung)
    {
      if (leistung == null)
        throw new ArgumentNullException("leistung");

      var iv = GetIvScheinByID(leistung.ScheinId);

      if (iv == null)
        return null;

      return GetPatientByID(iv.PatientId);
    }

    /// <summary>
    /// Returns the participation attached to the Leistung's Schein, or null when the Schein cannot
    /// be loaded.
    /// </summary>
    internal PatientParticipation GetPatientParticipationByLeistung(Leistung leistung)
    {
      if (leistung == null)
        throw new ArgumentNullException("leistung");

      var iv = GetIvScheinByID(leistung.ScheinId);
      if (iv == null)
        return null;

      return iv.PatientParticipation;
    }

    /// <summary>
    /// An empty cache result counts as a miss; the database call passes only the patient id, and
    /// its result is stored even when empty.
    /// </summary>
    internal IList<PatientParticipation> GetPatientParticipations(long patientID)
    {
      if (_ParticipationsByPatientID.ContainsKey(patientID) == false)
      {
        var result = _DataCache.GetPatientParticipationsByPatientId(patientID);
        if (result.Count > 0)
        {
          _ParticipationsByPatientID[patientID] = result;
          return result;
        }

        _ParticipationsByPatientID[patientID] = _ContractDataAccess.GetAllPatientParticipations(new long?(patientID), null, null);
      }

      return _ParticipationsByPatientID[patientID];
    }

    /// <summary>
    /// Yields one participation per accountable Schein, so two Scheine of the same participation
    /// add it twice.
    /// </summary>
    internal IList<PatientParticipation> GetPatientParticipationsByLeistungen(IList<Leistung> leistungen, DateTime referenceDate)
    {
      if (leistungen == null)
        throw new ArgumentNullException("leistungen");

      var ivScheine = GetAccountableIvScheineByLeistungen(leistungen, referenceDate);
      var list = ivScheine == null ? null : new List<PatientParticipation>(ivScheine.Count);

      if (ivScheine != null)
      {
        foreach (var iv in ivScheine)
          list.Add(iv.PatientParticipation);
      }

      return list ?? new List<PatientParticipation>(0);
    }

    /// <summary>
    /// Returns null for every input, so BuildPraxisgebuehren always yields an empty list.
    /// </summary>
    internal Praxisgebuehr GetPraxisgebuehrBySchein(Schein schein, string identifyingContractName, Patient patient, int patientAge,
                                                    long costCenterId)
    {
      return null;
    }

    /// <summary>
    /// Groups Scheine by their FK4101 value, keeping input order within each group; a null entry in
    /// the list throws.
    /// </summary>
    internal Dictionary<int, IList<IvSchein>> SortIvScheineByQuarter(IList<IvSchein> hapScheine)
    {
      if (hapScheine == null)
        throw new ArgumentNullException("ivScheine");

      var iScheineByQuarter = new Dictionary<int, IList<IvSchein>>(1);
      foreach (var iv in hapScheine)
      {
        if (iScheineByQuarter.ContainsKey(iv.FK4101) == false)
          iScheineByQuarter[iv.FK4101] = new List<IvSchein>(1);

        iScheineByQuarter[iv.FK4101].Add(iv);
      }

      return iScheineByQuarter;
    }

    /// <summary>
    /// Groups by contract name; the fee annex name and LANR of a group come from the first
    /// Leistung's participation, and Leistungen without a participation are skipped.
    /// </summary>
    internal Dictionary<string, LeistungenByCareProvider> SortLeistungenByCpParticipation(IList<Leistung> leistungen)
    {
      if (leistungen == null)
        throw new ArgumentNullException("leistungen");

      var cpLeistungenByContractName = new Dictionary<string, LeistungenByCareProvider>(1);
      foreach (var leistung in leistungen)
      {
        var cPartipation = GetCareProviderParticipationByLeistung(leistung);
        if (cPartipation == null)
          continue;

        if (cpLeistungenByContractName.ContainsKey(cPartipation.IdentifyingContractName) == false)
          cpLeistungenByContractName[cPartipation.IdentifyingContractName] = new LeistungenByCareProvider
          {
            IdentifyingContractName = cPartipation.IdentifyingContractName,
            FeeAnnexIdentifyingContractName = cPartipation.FeeAnnexIdentifyingName,
            Lanr = cPartipation.LANR,
            Leistungen = new List<Leistung>(1)
          };

        cpLeistungenByContractName[cPartipation.IdentifyingContractName].Leistungen.Add(leistung);
      }

      return cpLeistungenByContractName;
    }

    /// <summary>
    /// Leistungen whose Schein has no contract for their day are left out of every group.
    /// </summary>
    internal Dictionary<string, IList<Leistung>> SortLeistungenByIcContract(IList<Leistung> leistungen)
    {
      if (leistungen == null)
        throw new ArgumentNullException("leistungen");

      var icLeistungenByName = new Dictionary<string, IList<Leistung>>(1);
      foreach (var leistung in leistungen)
      {
        var icContract = GetIntegratedCareContractByLeistung(leistung);
        if (icContract == null)
          continue;

        if (icLeistungenByName.ContainsKey(icContract.IdentifyingName) == false)
          icLeistungenByName[icContract.IdentifyingName] = new List<Leistung>(1);

        icLeistungenByName[icContract.IdentifyingName].Add(leistung);
      }

      return icLeistungenByName;
    }

    /// <summary>
    /// Keys are Schein ids; Leistungen whose Schein cannot be loaded are skipped rather than
    /// grouped under their id.
    /// </summary>
    internal Dictionary<long, IList<Leistung>> SortLeistungenByIvSchein(IList<Leistung> leistungen)
    {
      if (leistungen == null)
        throw new ArgumentNullException("leistungen");

      var leistungenByScheinID = new Dictionary<long, IList<Leistung>>(1);
      foreach (var leistung in leistungen)
      {
        var iv = GetIvScheinByID(leistung.ScheinId);
        if (iv == null)
          continue;

        if (leistungenByScheinID.ContainsKey(leistung.ScheinId) == false)
          leistungenByScheinID[leistung.ScheinId] = new List<Leistung>(1);

        leistungenByScheinID[leistung.ScheinId].Add(leistung);
      }

      return leistungenByScheinID;
    }

    /// <summary>
    /// Groups by the patient of each Leistung's Schein, so Leistungen of several Scheine of one
    /// patient share a group.
    /// </summary>
    internal Dictionary<long, IList<Leistung>> SortLeistungenByPatient(IList<Leistung> leistungen)
    {
      if (leistungen == null)
        throw new ArgumentNullException("leistungen");

      var leistungenByPatID = new Dictionary<long, IList<Leistung>>(1);
      foreach (var leistung in leistungen)
      {
        var iv = GetIvScheinByID(leistung.ScheinId);
        if (iv == null)
          continue;

        if (leistungenByPatID.ContainsKey(iv.PatientId) == false)
          leistungenByPatID[iv.PatientId] = new List<Leistung>(1);

        leistungenByPatID[iv.PatientId].Add(leistung);
      }

      return leistungenByPatID;
    }

    /// <summary>
    /// Groups by the FK4101 value of each Leistung's Schein; unknown Scheine are skipped.
    /// </summary>
    internal Dictionary<int, IList<Leistung>> SortLeistungenByQuarter(IList<Leistung> leistungen)
    {
      if (leistungen == null)
        throw new ArgumentNullException("leistungen");

      var leistungenByQuarter = new Dictionary<int, IList<Leistung>>(1);
      foreach (var leistung in leistungen)
      {
        var iv = GetIvScheinByID(leistung.ScheinId);
        if (iv == null)
          continue;

        if (leistungenByQuarter.ContainsKey(iv.FK4101) == false)
          leistungenByQuarter[iv.FK4101] = new List<Leistung>(1);

        leistungenByQuarter[iv.FK4101].Add(leistung);
      }

      return leistungenByQuarter;
    }

    /// <summary>
    /// Does nothing once Dispose has cleared the accessor.
    /// </summary>
    internal void CheckPreventiveTherapy(string identifyingName)
    {
      if (_ContractDataAccess != null)
      {
        _ContractDataAccess.CheckPreventiveTherapy(identifyingName);
      }
    }

    #region private methods

    /// <summary>
    /// Passes a copy of the patient's participations, so the converter cannot alter the memoized
    /// list.
    /// </summary>
    private AbrechnungPatient BuildCorePatient(Patient patient, IvSchein schein, CostCenter costCenter, string identifyingContractName)
    {
      return AccountingDataConverter.ConvertToPatient(patient, GetInsuranceCardByScheinID(schein.ScheinId), costCenter, identifyingContractName,
        new List<PatientParticipation>(GetPatientParticipations(patient.PatientID)), schein.PatientParticipation.IsParticipationByProxy);
    }

    /// <summary>
    /// Uses the latest of the Schein's creation date and its Leistung dates for the age; a Schein
    /// created on the 3rd with Leistungen on the 5th and 12th measures age at the 12th.
    /// </summary>
    private List<Praxisgebuehr> BuildPraxisgebuehren(IvSchein schein, Patient patient, CostCenter costCenter, string identifyingContractName,
      List<Leistung> leistungenOfSchein)
    {
      var praxisgebuehren = new List<Praxisgebuehr>();
      var referenceDate = schein.CreationDate;

      foreach (var leistung in leistungenOfSchein)
      {
        if (leistung.Date > referenceDate)
          referenceDate = leistung.Date;
      }

      var patientAge = patient.GetAgeAtSpecificDate(referenceDate);
      var praxisgebuehr = GetPraxisgebuehrBySchein(schein, identifyingContractName, patient, patientAge, costCenter.ID);
      if (praxisgebuehr != null)
        praxisgebuehren.Add(praxisgebuehr);

      return praxisgebuehren;
    }

    /// <summary>
    /// Combines the stored historic Leistungen with not yet saved ones of the current batch, so the
    /// verifier also sees new services; with ids 15, 0 and -3 only 0 and -3 are appended.
    /// </summary>
    internal VerifierHistoricData BuildVerifierHistoricData(long patientId, long costCenterId, string identifyingContractName, string contractVersion,
      List<Leistung> leistungen)
    {
      var verifierLeistungen = VerifierDataConverter.ConvertLeistungenToVerifierLeistungen(GetHistoricLeistungen(patientId, costCenterId, identifyingContractName));

      var unsavedLeistungen = new List<Leistung>(0);
      foreach (var leistung in leistungen)
      {
        if (leistung.LeistungId <= 0)
          unsavedLeistungen.Add(leistung);
      }

      if (unsavedLeistungen.Count > 0)
        verifierLeistungen.AddRange(VerifierDataConverter.ConvertLeistungenToVerifierLeistungen(unsavedLeistungen));

      var historicData = new VerifierHistoricData();
      historicData.Leistungen.AddRange(verifierLeistungen);
      return historicData;
    }

    /// <summary>
    /// The contract is looked up by cost center for today, not for the Schein's dates;
    /// prescriptions are built only when the patient has a card, the card's IK has one of the two
    /// software functions, and the contract carries the data-transmission meta information at
    /// startDate.
    /// </summary>
    private Verordnungen BuildVerordnungen(CostCenter costCenter, Patient patient, string lanr, DateTime startDate, DateTime endDate, string identifyingContractName)
    {
      Verordnungen result = null;
      var icContract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(costCenter, identifyingContractName, DateTime.Today);

      if (icContract != null)
      {
        if (patient.KVK != null && (icContract.hasSoftwareFunction(costCenter, "VSST650", patient.KVK.IK) || icContract.hasSoftwareFunction(costCenter, "VSST1548", patient.KVK.IK)))
        {
          if (icContract.hasMetaInformation(costCenter, MetaInformationType.UebermittlungVerordnungsdaten, startDate, true))
            result = DataProviderTools.CreateCoreVerordnungen(costCenter.ID, lanr, patient.PatientID, startDate, endDate);
        }
      }

      return result;
    }

    /// <summary>
    /// Linear search by participation id; returns null when no entry matches.
    /// </summary>
    private CareProviderParticipation FindCareProviderParticipation(long careProviderParticipationId, List<CareProviderParticipation> careProviderParticipations)
    {
      for (var i = 0; i < careProviderParticipations.Count; i++)
      {
        if (careProviderParticipations[i].CareProviderParticipationId == careProviderParticipationId)
          return careProviderParticipations[i];
      }

      return null;
    }

    /// <summary>
    /// Keeps Scheine of the given patient and participation id; Scheine without a participation are
    /// skipped.
    /// </summary>
    private List<IvSchein> GetIvScheineByParticipationDataFinder(PatientParticipation patientParticipation, bool includeAccounted, List<IvSchein> hapScheine)
    {
      var result = new List<IvSchein>();
      var dorrezoScheineCount = hapScheine.Count;
      var patientId = patientParticipation.PatientId;
      var ppId = patientParticipation.PatientParticipationId;

      for (var i = 0; i < dorrezoScheineCount; i++)
      {
        var dorrezoSchein = hapScheine[i];
        if (dorrezoSchein.PatientId != patientId ||
            dorrezoSchein.PatientParticipation == null ||
            dorrezoSchein.PatientParticipation.PatientParticipationId != ppId)
          continue;

        // An unaccounted Schein always passes (false == false); an accounted one passes only when
        // includeAccounted is true, since the right side is then true.
        if (dorrezoSchein.Accounted == (includeAccounted && dorrezoSchein.Accounted))
          result.Add(dorrezoSchein);
      }

      return result;
    }

    /// <summary>
    /// Keys are Schein objects; because GetIvScheinByID returns the memoized instance for an id,
    /// all Leistungen of one Schein land under one key even when keys compare by reference.
    /// </summary>
    private Dictionary<IvSchein, List<Leistung>> SortLeistungenBySchein(IList<Leistung> leistungen)
    {
      var leistungenByIvSchein = new Dictionary<IvSchein, List<Leistung>>();
      foreach (var leistung in leistungen)
      {
        var iv = GetIvScheinByID(leistung.ScheinId);
        if (iv == null)
          continue;

        if (leistungenByIvSchein.ContainsKey(iv) == false)
          leistungenByIvSchein.Add(iv, new List<Leistung>(1));

        leistungenByIvSchein[iv].Add(leistung);
      }

      return leistungenByIvSchein;
    }
    #endregion

    #region Release
    /// <summary>
    /// Closes the shared DbContext and empties the memo dictionaries and the data cache; any
    /// exception is written to the trace and stops the remaining steps without reaching the caller.
    /// </summary>
    public void Dispose()
    {
      try
      {
        _ScheinDataAccess = null;
        _PatientDataAccess = null;
        _ContractDataAccess = null;
        _BezifferungDataAccess = null;
        _KvkDataAccess = null;
        _HpDataAccess = null;

        // The accessors share this context, so it is disposed once here after they have been
        // released.
        _DbContext.Dispose();

        _Patients.Clear();
        _Patients = null;

        _IvScheine.Clear();
        _IvScheine = null;

        _IcContracts.Clear();
        _IcContracts = null;

        _Leistungen.Clear();
        _Leistungen = null;

        _InsuranceCards.Clear();
        _InsuranceCards = null;

        _BankAccountByCpPartID.Clear();
        _BankAccountByCpPartID = null;

        _ParticipationsByPatientID.Clear();
        _ParticipationsByPatientID = null;

        _IvScheineByPatientID.Clear();
        _IvScheineByPatientID = null;

        _LeistungenByScheinID.Clear();
        _LeistungenByScheinID = null;

        _DataCache.Dispose();
        _DataCache = null;
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.WriteLine(ex.Message);
      }
    }
    #endregion
  }
}
