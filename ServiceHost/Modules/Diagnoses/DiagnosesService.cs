using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services;

using Microsoft.Web.Services3;

using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Beo.Analyses;
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Diagnoses.KRW;
using Dorrezo.Evlerio.Beo.EmergencyManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Dal.Analyses;
using Dorrezo.Evlerio.Dal.Diagnoses;
using Dorrezo.Evlerio.Dal.PatientManagement;
using Dorrezo.Evlerio.Dal.ScheinManagement;
using Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses;

using Diagnosis = Dorrezo.Evlerio.Beo.Diagnoses.Diagnosis;
using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
using PatientRecordEntry = Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry;

namespace Dorrezo.Evlerio.ServerModule.Diagnoses
{
    /// <summary>
    /// The ICD catalogue with its thesaurus, the users' shortcuts, categories and own diagnoses,
    /// diagnostic chains, the patients' Schein and permanent diagnoses and the coding rules, over
    /// 103's Diagnoses data access (served as "Diagnoses").
    /// </summary>
    [WebService(Name = "DiagnosesService", Namespace = "http://dorrezo.de/p4m")]
    [Policy("ServerPolicy")]
    public class DiagnosesService : IDiagnosesService
    {
        public long SaveShortcut(Shortcut shortcut)
        {
            return ServiceCall.Run(db => new ShortcutData(db).SaveShortcut(shortcut));
        }

        public void UpdateShortcut(Shortcut shortcut)
        {
            ServiceCall.Run(db => new ShortcutData(db).UpdateShortcut(shortcut));
        }

        public bool DeleteShortcut(Shortcut shortcut)
        {
            return ServiceCall.Run(db => new ShortcutData(db).DeleteShortcut(shortcut));
        }

        public Shortcut[] LoadAllShortcuts(bool isDiagnosis)
        {
            return ServiceCall.Run(db => new ShortcutData(db).LoadAllShortcuts(isDiagnosis).ToArray());
        }

        public long SaveCategory(Category category, CustomBase.Users users)
        {
            return ServiceCall.Run(db => new CategoryData(db).SaveCategory(category, users));
        }

        public void UpdateCategory(Category category, CustomBase.Users users)
        {
            ServiceCall.Run(db => new CategoryData(db).UpdateCategory(category, users));
        }

        public Category[] LoadCategoriesOfUser(long userId, bool isDiagnosis, CustomBase.Users users)
        {
            return ServiceCall.Run(db => new CategoryData(db).LoadCategories(userId, isDiagnosis, users).ToArray());
        }

        public Category[] LoadCategories(bool isDiagnosis)
        {
            return ServiceCall.Run(db => new CategoryData(db).LoadCategories(isDiagnosis).ToArray());
        }

        public bool DeleteCategory(Category category)
        {
            return ServiceCall.Run(db => new CategoryData(db).DeleteCategory(category));
        }

        public void SaveCategorySequence(Category category)
        {
            ServiceCall.Run(db => new CategoryData(db).SaveCategorySequence(category));
        }

        public void AssignCustomDiagnosisToCategory(CustomBase custom, Category category)
        {
            ServiceCall.Run(db => new CategoryData(db).AssignCustomDiagnosisToCategory(custom, category));
        }

        public bool DeleteCustomDiagnosisFromCategory(CustomBase custom, Category category)
        {
            return ServiceCall.Run(db => new CategoryData(db).DeleteCustomDiagnosisFromCategory(custom, category));
        }

        public int GetLatestCategorySequence(long userId)
        {
            return ServiceCall.Run(db => new CategoryData(db).GetLatestCategorySequence(userId));
        }

        public CustomBase SaveCustomDiagnosis(CustomBase custom)
        {
            return ServiceCall.Run(db => new CustomDiagnosisData(db).SaveCustomDiagnosis(custom));
        }

        public CustomDiagnosis[] SearchCustomDiagnosisByCustomText(string searchword)
        {
            return ServiceCall.Run(db => new CustomDiagnosisData(db).SearchCustomDiagnosisByCustomText(searchword).ToArray());
        }

        public CustomDiagnosis[] GetCustomDiagnosesByCategoryId(long categoryId)
        {
            return ServiceCall.Run(db => new CustomDiagnosisData(db).GetCustomDiagnosesByCategoryId(categoryId).ToArray());
        }

        public CustomDiagnosis[] GetTop10CustomDiagnosisByUser(CustomBase.CostCenters costCenterIds)
        {
            return ServiceCall.Run(db => new CustomDiagnosisData(db).GetTop10CustomDiagnosesByUser(costCenterIds).ToArray());
        }

        public bool PermanentDiagnosisAlreadyExist(PermanentDiagnosis conDiagnosis)
        {
            return ServiceCall.Run(db => new PermanentDiagnosisData(db).PermanentDiagnosisAlreadyExist(conDiagnosis));
        }

        public PatientRecordEntry EditPermanentScheinDiagnosisAndPhrEntry(PatientRecordEntry entry)
        {
            return ServiceCall.Run(db => new PermanentDiagnosisData(db).EditPermanentScheinDiagnosisAndPhrEntry(entry));
        }

        public PermanentDiagnosis[] GetPermanentDiagnosisByPatient(long patientId)
        {
            return ServiceCall.Run(db => new PermanentDiagnosisData(db).GetPermanentDiagnosisByPatient(patientId).ToArray());
        }

        public bool DeletePermanentDiagnosis(long[] permanentDiagnosisIds)
        {
            return ServiceCall.Run(db => new PermanentDiagnosisData(db).DeletePermanentDiagnosis(permanentDiagnosisIds));
        }

        public long SavePermanentDiagnosis(PermanentDiagnosis conDiagnosis)
        {
            return ServiceCall.Run(db => new PermanentDiagnosisData(db).SavePermanentDiagnosis(conDiagnosis));
        }

        public void UpdatePermanentDiagnosis(PermanentDiagnosis permanentDiagnosis)
        {
            ServiceCall.Run(db => new PermanentDiagnosisData(db).UpdatePermanentDiagnosis(permanentDiagnosis));
        }

        public PermanentDiagnosis ValidatePermanentDiagnosisString(string diagnosisText, long patientId, long? scheinId, long userId, DateTime date)
        {
            return ServiceCall.Run(db => new PermanentDiagnosisData(db).ValidatePermanentDiagnosisString(diagnosisText, patientId, scheinId, userId, date));
        }

        public PatientRecordEntry[] DeletePermanentScheinDiagnosis(long[] permanentScheinDiagnosisIds)
        {
            return ServiceCall.Run(db => new PermanentDiagnosisData(db).DeletePermanentScheinDiagnosisAndPatientRecordEntry(permanentScheinDiagnosisIds));
        }

        public PermanentScheinDiagnosis[] GetPermanentScheinDiagnosisOfPermanentDiagnosis(long permanentDiagnosisId)
        {
            return ServiceCall.Run(db => new PermanentDiagnosisData(db).GetPermanentScheinDiagnosisOfPermanentDiagnosis(permanentDiagnosisId).ToArray());
        }

        public PermanentScheinDiagnosis[] GetPermanentDiagnosisOfSchein(long scheinId)
        {
            return ServiceCall.Run(db => new PermanentDiagnosisData(db).GetPermanentDiagnosesOfSchein(scheinId).ToArray());
        }

        public PatientRecordEntry SavePermanentScheinDiagnosisAndPhrEntry(PatientRecordEntry entry)
        {
            return ServiceCall.Run(db => new PermanentDiagnosisData(db).SavePermanentScheinDiagnosisAndPhrEntry(entry));
        }

        public bool ScheinDiagnosisAlreadyExist(long scheinId, string fk6001, out ScheinDiagnosis[] scheinDia)
        {
            ScheinDiagnosis[] found = null;
            bool exists = ServiceCall.Run(db =>
            {
                bool result = new ScheinDiagnosisData(db).ScheinDiagnosisAlreadyExist(scheinId, fk6001, out var list);
                found = list?.ToArray();
                return result;
            });
            scheinDia = found;
            return exists;
        }

        public PatientRecordEntry EditScheinDiagnosisAndPhrEntry(PatientRecordEntry entry)
        {
            return ServiceCall.Run(db => new ScheinDiagnosisData(db).EditScheinDiagnosisAndPhrEntry(entry));
        }

        public PatientRecordEntry SaveScheinDiagnosisAndPhrEntry(PatientRecordEntry entry)
        {
            return ServiceCall.Run(db => new ScheinDiagnosisData(db).SaveScheinDiagnosisAndPhrEntry(entry));
        }

        public PatientRecordEntry[] DeleteScheinDiagnosisAndPhrEntry(long[] scheinDiagnosisIds)
        {
            return ServiceCall.Run(db => new ScheinDiagnosisData(db).DeleteScheinDiagnosisAndPhrEntry(scheinDiagnosisIds));
        }

        public ScheinDiagnosis ValidateScheinDiagnosisString(string diagnosisText, Patient patient, long scheinId, long userId, DateTime date)
        {
            return ServiceCall.Run(db => new ScheinDiagnosisData(db).ValidateScheinDiagnosisString(diagnosisText, patient, scheinId, userId, date));
        }

        public ScheinDiagnosis[] GetAllDiagnosisOfSchein(long scheinId)
        {
            return ServiceCall.Run(db => new ScheinDiagnosisData(db).GetAllDiagnosisOfSchein(scheinId).ToArray());
        }

        public ScheinDiagnosis[] GetAllDiagnosisOfPatient(long patientId)
        {
            return ServiceCall.Run(db => new ScheinDiagnosisData(db).GetAllDiagnosisOfPatient(patientId).ToArray());
        }

        public ScheinDiagnosis[] GetScheinDiagnosesByDiagnosesAndPatient(long customDiagnosisId, long patientId)
        {
            return ServiceCall.Run(db => new ScheinDiagnosisData(db).GetScheinDiagnosesByDiagnosesAndPatient(customDiagnosisId, patientId).ToArray());
        }

        public ScheinDiagnosis GetScheinDiagnosisById(long scheinDiagnosisId)
        {
            return ServiceCall.Run(db => new ScheinDiagnosisData(db).GetScheinDiagnosisById(scheinDiagnosisId));
        }

        // The form diagnoses check each Schein's diagnosis rules while the list's reader is open: read without a transaction.
        public FormDiagnosis[] GetFormDiagnoses(long patientId, long costCenterId, bool withContinuous, DateTime date, bool PreferOwnDiagnosisTexts)
        {
            return ServiceCall.Read(db => new ScheinDiagnosisData(db).GetFormDiagnoses(patientId, costCenterId, withContinuous, false, date, PreferOwnDiagnosisTexts).ToArray());
        }

        public FormDiagnosis[] GetAccountableFormDiagnoses(long patientId, long costCenterId, bool withContinuous, DateTime date, bool PreferOwnDiagnosisTexts)
        {
            return ServiceCall.Read(db => new ScheinDiagnosisData(db).GetFormDiagnoses(patientId, costCenterId, withContinuous, true, date, PreferOwnDiagnosisTexts).ToArray());
        }

        public FormDiagnosis[] GetEmergencyFormDiagnoses(long patientId)
        {
            return ServiceCall.Run(db => new ScheinDiagnosisData(db).GetEmergencyFormDiagnoses(patientId).ToArray());
        }

        public EmergencyDiagnosisOps[] GetAllEmergencyDiagnosesOfPatient(long patientId)
        {
            return ServiceCall.Run(db => new ScheinDiagnosisData(db).GetAllEmergencyDiagnosesOfPatient(patientId).ToArray());
        }

        public ErrorMessage[] CheckDiagnosisRulesOfSchein(long scheinId)
        {
            return ServiceCall.Run(db => new ScheinDiagnosisData(db).CheckDiagnosisRulesOfSchein(scheinId).ToArray());
        }

        public ErrorMessage[] CheckCodingRulesOfDiagnosis(long scheinId, DateTime date, string icdCode, DiagnosticSureness ds, SideLocalization sl)
        {
            return ServiceCall.Run(db => new ScheinDiagnosisData(db).CheckCodingRulesOfDiagnosis(scheinId, date, icdCode, ds, sl).ToArray());
        }

        public ErrorMessage[] CheckCodingRulesOfLeistung(long scheinId, DateTime date, string leistungsZiffer)
        {
            return ServiceCall.Run(db => new ScheinDiagnosisData(db).CheckCodingRulesOfLeistung(scheinId, date, leistungsZiffer).ToArray());
        }

        /// <summary>The coding rules of a Schein; hands back the Schein checked, for the caller's asynchronous task.</summary>
        public ErrorMessage[] CheckCodingRulesOfSchein(long scheinToCheckId, out long scheinId)
        {
            scheinId = scheinToCheckId;
            return ServiceCall.Run(db => new ScheinDiagnosisData(db).CheckCodingRulesOfSchein(scheinToCheckId).ToArray());
        }

        public Diagnosis[] GetDiagnosesOfDiagnosticChain(DiagnosticChain diagnosticChain)
        {
            return ServiceCall.Run(db => new DiagnosticChainData(db).GetDiagnosesOfDiagnosticChain(diagnosticChain).ToArray());
        }

        public long SaveDiagnosticChain(DiagnosticChain diagnosticChain)
        {
            return ServiceCall.Run(db => new DiagnosticChainData(db).SaveDiagnosticChain(diagnosticChain));
        }

        public void UpdateDiagnosticChain(DiagnosticChain diagnosticChain)
        {
            ServiceCall.Run(db => new DiagnosticChainData(db).UpdateDiagnosticChain(diagnosticChain));
        }

        public DiagnosticChain[] GetAllDiagnosticChains()
        {
            return ServiceCall.Run(db => new DiagnosticChainData(db).GetAllDiagnosticChains().ToArray());
        }

        public bool DeleteDiagnosticChain(DiagnosticChain diagnosticChain)
        {
            return ServiceCall.Run(db => new DiagnosticChainData(db).DeleteDiagnosticChain(diagnosticChain));
        }

        public DiagnosticChain ValidateDiagnosticChainString(string diagnosticChainText, out DiagnosticSureness fk6003, out SideLocalization fk6004)
        {
            DiagnosticSureness sureness = default(DiagnosticSureness);
            SideLocalization side = default(SideLocalization);
            DiagnosticChain chain = ServiceCall.Run(db => new DiagnosticChainData(db).ValidateDiagnosticChainString(diagnosticChainText, out sureness, out side));
            fk6003 = sureness;
            fk6004 = side;
            return chain;
        }

        public Diagnosis[] GetAccountableDiagnosisByNonAccountable(Diagnosis dia)
        {
            return ServiceCall.Run(db => new DiagnosisData(db).GetAccountableDiagnosisByNonAccountable(dia).ToArray());
        }

        public Diagnosis GetDiagnosisByFK6001(string fk6001)
        {
            return ServiceCall.Run(db => new DiagnosisData(db).GetDiagnosisByFK6001(fk6001));
        }

        public Diagnosis[] SearchIcdDiagnosis(string searchword)
        {
            return ServiceCall.Run(db => new DiagnosisData(db).SearchIcdDiagnosis(searchword).ToArray());
        }

        public Diagnosis[] SearchDiagnosis(string searchword, bool useThesaurus, long costCenterId, bool sorted, string arztgruppe_key)
        {
            return ServiceCall.Run(db => new DiagnosisData(db).SearchDiagnosis(searchword, useThesaurus, costCenterId, sorted, arztgruppe_key).ToArray());
        }

        public ThesaurusArztgruppenInfo[] GetThesaurusArztgruppenliste()
        {
            return ServiceCall.Run(db => new DiagnosisData(db).GetThesaurusArztgruppenliste().ToArray());
        }

        public Diagnosis[] GetDiagnosesByGroupId(long groupId)
        {
            return ServiceCall.Run(db => new DiagnosisData(db).GetDiagnosesByGroupId(groupId).ToArray());
        }

        public Diagnosis[] GetTop10DiagnosesByUser(long userId)
        {
            return ServiceCall.Run(db => new DiagnosisData(db).GetTop10DiagnosesByUser(userId).ToArray());
        }

        public WhoDiagnosis GetWhoIcdCatalog()
        {
            return ServiceCall.Run(db => new DiagnosisData(db).GetWhoIcdCatalog());
        }

        public Diagnosis[] GetNonAccountableDiagnosisOfGroup(long groupId)
        {
            return ServiceCall.Run(db => new DiagnosisData(db).GetNonAccountableDiagnosisOfGroup(groupId).ToArray());
        }

        public Diagnosis GetDiagnosisByFK6001AndDate(string fk6001, DateTime date)
        {
            return ServiceCall.Run(db => new DiagnosisData(db).GetDiagnosisByFK6001AndDate(fk6001, date));
        }

        public IcdSection[] LoadSectionsForTree()
        {
            return ServiceCall.Run(db => new IcdSectionData(db).LoadSectionsForTree().ToArray());
        }

        public IcdSection[] LoadAllSections()
        {
            return ServiceCall.Run(db => new IcdSectionData(db).LoadAllSections().ToArray());
        }

        public IcdGroup[] GetGroupsBySectionId(long sectionId)
        {
            return ServiceCall.Run(db => new IcdGroupData(db).GetGroupsBySectionId(sectionId).ToArray());
        }

        /// <summary>The coding rules valid on the request's date.</summary>
        public kodierregel_liste_typ GetKRW(KRWSearchRequest req)
        {
            return ServiceCall.Run(db => new DiagnosisData(db).GetKRW(req.Date));
        }

        /// <summary>
        /// Whether one of the Schein's permanent diagnoses is valid for HzV accounting: relevant
        /// for the accounting, secured (G), not expired, and its code an accountable diagnosis of
        /// the ICD catalogue.
        /// </summary>
        public bool CheckValidPermanentDiagnosisForCalleZoHzv(PermanentScheinDiagnosis[] permanentDiagnoses)
        {
            if (permanentDiagnoses == null || permanentDiagnoses.Length == 0)
                return false;
            return ServiceCall.Run(db =>
            {
                DiagnosisData catalogue = new DiagnosisData(db);
                return permanentDiagnoses.Any(p => p.IsAbrechnungsrelevant && p.FK3674 == DiagnosticSureness.Assured
                    && p.PermanentDiagnosis?.CustomDiagnosis?.Diagnosis != null && !p.PermanentDiagnosis.DiagnoseIstAbgelaufen
                    && (catalogue.GetDiagnosisByFK6001AndDate(p.PermanentDiagnosis.CustomDiagnosis.Diagnosis.FK6001, p.Date)?.AccountableDiagnosis ?? false));
            });
        }

        /// <summary>Sets each permanent diagnosis of the patient permanently accountable or not.</summary>
        public void ResetAllPermanentDiagnosesForPatient(long patientId, bool acctableState)
        {
            ServiceCall.Run(db =>
            {
                PermanentDiagnosisData data = new PermanentDiagnosisData(db);
                foreach (PermanentDiagnosis diagnosis in data.GetPermanentDiagnosisByPatient(patientId))
                {
                    diagnosis.IsPermanentlyAccountable = acctableState;
                    data.UpdatePermanentDiagnosis(diagnosis);
                }
            });
        }

        /// <summary>
        /// The coding-rule findings of the Scheine of a quarter (quarter * 10000 + year, as the
        /// client encodes it) of each patient of the cost center, those of one severity where the
        /// status names one ("Fehler", "Warnung", "Hinweis"), a row a patient with findings.
        /// </summary>
        public CodingRuleData[] GetCodingRulesOfAllPatients(long costCenterId, int quarter, string status)
        {
            ErrorSeverity? severity = SeverityOf(status);
            return ServiceCall.Run(db =>
            {
                ScheinDiagnosisData rules = new ScheinDiagnosisData(db);
                DataAccessPatient patients = new DataAccessPatient(db);
                List<CodingRuleData> result = new List<CodingRuleData>();
                using (ScheinDataAccess scheine = new ScheinDataAccess(db))
                {
                    foreach (long patientId in new DataAccessPatientCareProvider(db).GetPatientIdListByCostCenter(costCenterId))
                    {
                        CodingRuleData row = null;
                        foreach (Dorrezo.Evlerio.Beo.ScheinManagement.Schein schein in scheine.GetAllScheineByPatient(patientId, false, ScheinDataToLoad.OnlyHeader))
                        {
                            if ((schein.ValidFrom.Month + 2) / 3 * 10000 + schein.ValidFrom.Year != quarter)
                                continue;
                            List<ErrorMessage> messages = rules.CheckCodingRulesOfSchein(schein.ScheinId)
                                .Where(m => severity == null || m.Serverity == severity).ToList();
                            if (messages.Count == 0)
                                continue;
                            if (row == null)
                            {
                                Patient patient = patients.GetPatientByID(patientId);
                                row = new CodingRuleData { FirstName = patient.FirstName, Name = patient.Name, PatientNumber = patient.PatientNumber };
                                result.Add(row);
                            }
                            row.ScheinCodingRules.Add(new ScheinCodingRules { ScheinId = schein.ScheinId, ScheinType = schein.ScheinType, Messages = messages });
                        }
                    }
                }
                return result.ToArray();
            });
        }

        private static ErrorSeverity? SeverityOf(string status)
        {
            switch (status)
            {
                case "Fehler": case "Error": return ErrorSeverity.Error;
                case "Warnung": case "Warning": return ErrorSeverity.Warning;
                case "Hinweis": case "Advice": return ErrorSeverity.Info;
                default: return null;
            }
        }

        /// <summary>The coding rules the client plays against a diagnosis: those valid on the request's date.</summary>
        public kodierregel_liste_typ CheckForKRW(KRWSearchRequest req)
        {
            return ServiceCall.Run(db => new DiagnosisData(db).GetKRW(req.Date));
        }

        public KRWDiagnosesStatistic GetDiagnosesKRWList(KRWStatisticRequest r)
        {
            return ServiceCall.Run(db => new DataAccessAnalyses(db).GetKRWList(r));
        }

        public va_stammdaten GetVA(DateTime date)
        {
            return ServiceCall.Run(db => new DiagnosisData(db).GetVA(date));
        }

        public string GetKRWFileName(DateTime date)
        {
            return ServiceCall.Run(db => new DiagnosisData(db).GetKRWFileName(date));
        }

        public void Dispose()
        {
        }
    }
}
