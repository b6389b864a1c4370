using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Services.Protocols;
using Dorrezo.Common.Data;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Dal.Diagnoses;
using Dorrezo.Evlerio.Dal.ScheinManagement;
using Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>037's Diagnoses proxy against the host's DiagnosesService (103's Diagnoses data access) over an ICD section its import writes.</summary>
    public class DiagnosesServiceTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _Host;

        public DiagnosesServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        private static Diagnosis Code(string key, string text, bool accountable)
        {
            return new Diagnosis(0, key, text, null, null, null, null, null, null, null, null, null, accountable, false, 0, new List<string>(), null, 0, null, null);
        }

        [Fact]
        public void SearchesTheCatalogueReadsItsTreeAndKeepsShortcuts()
        {
            long sectionId = 0;
            try
            {
                sectionId = SaveTestSection();

                using (DiagnosesServiceProxy proxy = _Host.Address(new DiagnosesServiceProxy(), "Diagnoses"))
                {
                    Assert.Equal(new[] { "X90", "X90.0", "X90.1" }, proxy.SearchIcdDiagnosis("X90").Select(d => d.FK6001));
                    Assert.Equal(new[] { "X90.0" }, proxy.SearchDiagnosis("akute testbronch", false, 0, true, null).Select(d => d.FK6001));
                    Diagnosis byThesaurus = proxy.SearchDiagnosis("testhusten", true, 0, true, null).Single();
                    Assert.Equal("Testhusten, dauernd", byThesaurus.Thesaurus.Single().DescriptionFromThesaurus);

                    Diagnosis unspecific = proxy.GetDiagnosisByFK6001("X90");
                    Assert.False(unspecific.AccountableDiagnosis);
                    Assert.Equal(new[] { "X90.0", "X90.1" }, proxy.GetAccountableDiagnosisByNonAccountable(unspecific).Select(d => d.FK6001));
                    Assert.Null(proxy.GetDiagnosisByFK6001AndDate("X90.0", DateTime.Today.AddYears(-1)));

                    IcdGroup group = proxy.LoadSectionsForTree().Single(s => s.SectionId == sectionId).Groups.Single();
                    Assert.Equal(new[] { "X90", "X90.0", "X90.1" }, group.Diagnoses.Select(d => d.FK6001));
                    Assert.Equal(group.GroupId, proxy.GetGroupsBySectionId(sectionId).Single().GroupId);

                    long first = proxy.SaveShortcut(new Shortcut(0, "tbx", 990001, unspecific, null, true));
                    long second = proxy.SaveShortcut(new Shortcut(0, "tbchron", 990001, proxy.GetDiagnosisByFK6001("X90.1"), null, true));
                    try
                    {
                        Assert.Throws<SoapException>(() => proxy.SaveShortcut(new Shortcut(0, "tbx", 990001, unspecific, null, true)));
                        Assert.Equal(new[] { "X90.1", "X90" }, proxy.LoadAllShortcuts(true).Where(s => s.UserId == 990001).Select(s => s.Diagnosis.FK6001));
                    }
                    finally
                    {
                        proxy.DeleteShortcut(new Shortcut { ShortcutId = first });
                        proxy.DeleteShortcut(new Shortcut { ShortcutId = second });
                    }
                    Assert.DoesNotContain(proxy.LoadAllShortcuts(true), s => s.UserId == 990001);
                }
            }
            finally
            {
                DeleteTestSection(sectionId);
            }
        }

        [Fact]
        public void KeepsADiagnosticChainWithItsCodes()
        {
            long sectionId = 0;
            long chainId = 0;
            using (DiagnosesServiceProxy proxy = _Host.Address(new DiagnosesServiceProxy(), "Diagnoses"))
            {
                try
                {
                    sectionId = SaveTestSection();
                    Diagnosis acute = proxy.GetDiagnosisByFK6001("X90.0"), chronic = proxy.GetDiagnosisByFK6001("X90.1");
                    chainId = proxy.SaveDiagnosticChain(new DiagnosticChain(0, "Testkette", 990001, new List<Diagnosis> { chronic, acute }));
                    // A second chain of that name for the user, or a code twice in one chain, is refused.
                    Assert.Throws<SoapException>(() => proxy.SaveDiagnosticChain(new DiagnosticChain(0, "Testkette", 990001, new List<Diagnosis>())));
                    Assert.Throws<SoapException>(() => proxy.UpdateDiagnosticChain(new DiagnosticChain(chainId, "Testkette", 990001, new List<Diagnosis> { acute, acute })));

                    DiagnosticChain chain = proxy.GetAllDiagnosticChains().Single(c => c.DiagnosticChainId == chainId);
                    Assert.Equal(new[] { "X90.1", "X90.0" }, proxy.GetDiagnosesOfDiagnosticChain(chain).Select(d => d.FK6001));
                    proxy.UpdateDiagnosticChain(new DiagnosticChain(chainId, "Testkette", 990001, new List<Diagnosis> { acute }));
                    Assert.Equal(new[] { "X90.0" }, proxy.GetDiagnosesOfDiagnosticChain(chain).Select(d => d.FK6001));
                    Assert.Equal(chainId, proxy.ValidateDiagnosticChainString("Testkette", out DiagnosticSureness sureness, out SideLocalization side).DiagnosticChainId);

                    Assert.True(proxy.DeleteDiagnosticChain(chain));
                    Assert.DoesNotContain(proxy.GetAllDiagnosticChains(), c => c.DiagnosticChainId == chainId);
                }
                finally
                {
                    DeleteTestSection(sectionId);
                    using (DbContext db = new DbContext())
                    {
                        Run(db, "DELETE FROM DiagnosticChainDiagnosis WHERE diagnostic_chain_id = @section", chainId);
                        Run(db, "DELETE FROM DiagnosticChain WHERE diagnostic_chain_id = @section", chainId);
                    }
                }
            }
        }

        [Fact]
        public void TheTop10AreTheCodesGivenMostInTheCostCenters()
        {
            using (DbContext db = new DbContext())
                Sql(db, "INSERT INTO CustomDiagnosis (mandator_id, fk6001) VALUES (990002, 'X91.1'), (990002, 'X91.0'), (990002, 'X91.0'), (990003, 'X91.1'), (990003, 'X91.1')");
            try
            {
                using (DiagnosesServiceProxy proxy = _Host.Address(new DiagnosesServiceProxy(), "Diagnoses"))
                {
                    CustomDiagnosis[] top = proxy.GetTop10CustomDiagnosisByUser(new CustomBase.CostCenters(new long[] { 990002 }));
                    Assert.Equal(new object[] { "X91.0", 2, "X91.1", 1 }, top.SelectMany(d => new object[] { d.Diagnosis.FK6001, d.Diagnosis.Anzahl }));
                }
            }
            finally
            {
                using (DbContext db = new DbContext())
                    Sql(db, "DELETE FROM CustomDiagnosis WHERE mandator_id IN (990002, 990003)");
            }
        }

        [Fact]
        public void KeepsOwnDiagnosesInAUsersCategories()
        {
            long sectionId = 0;
            CustomBase.Users users = new CustomBase.Users(new long[] { 990001 });
            using (DiagnosesServiceProxy proxy = _Host.Address(new DiagnosesServiceProxy(), "Diagnoses"))
            {
                try
                {
                    sectionId = SaveTestSection();
                    long parent = proxy.SaveCategory(new Category(0, "Testlunge", 0, null, 990001, 1, new List<CustomBase>(), true, new List<Category>()), users);
                    Category child = new Category(0, "Testbronchien", 1, parent, 990001, 1, new List<CustomBase>(), true, new List<Category>());
                    child.CategoryId = proxy.SaveCategory(child, users);
                    // A second top category of that name for the user is refused.
                    Assert.Throws<SoapException>(() => proxy.SaveCategory(new Category(0, "Testlunge", 0, null, 990001, 2, new List<CustomBase>(), true, new List<Category>()), users));

                    CustomBase acute = proxy.SaveCustomDiagnosis(Own("Testbronchitis akut", proxy.GetDiagnosisByFK6001("X90.0")));
                    CustomBase chronic = proxy.SaveCustomDiagnosis(Own("Testbronchitis chronisch", proxy.GetDiagnosisByFK6001("X90.1")));
                    // The same code and text of the user is kept once.
                    Assert.Equal(acute.CustomId, proxy.SaveCustomDiagnosis(Own("Testbronchitis akut", proxy.GetDiagnosisByFK6001("X90.0"))).CustomId);
                    proxy.AssignCustomDiagnosisToCategory(acute, child);
                    proxy.AssignCustomDiagnosisToCategory(chronic, child);
                    Assert.Throws<SoapException>(() => proxy.AssignCustomDiagnosisToCategory(acute, child));

                    Category top = proxy.LoadCategoriesOfUser(990001, true, users).Single();
                    Assert.Equal(new[] { "Testbronchien" }, top.ChildCategories.Select(c => c.CategoryName));
                    Assert.Equal(new[] { "X90.0", "X90.1" }, proxy.GetCustomDiagnosesByCategoryId(child.CategoryId).Select(c => c.Diagnosis.FK6001));
                    Assert.Equal(new[] { chronic.CustomId }, proxy.SearchCustomDiagnosisByCustomText("bronchitis chron").Select(c => c.CustomId));
                    Assert.True(proxy.DeleteCustomDiagnosisFromCategory(acute, child));
                    Assert.Equal(new[] { "X90.1" }, proxy.GetCustomDiagnosesByCategoryId(child.CategoryId).Select(c => c.Diagnosis.FK6001));

                    Assert.True(proxy.DeleteCategory(top));
                    Assert.Empty(proxy.LoadCategoriesOfUser(990001, true, users));
                    Assert.Empty(proxy.GetCustomDiagnosesByCategoryId(child.CategoryId));
                }
                finally
                {
                    DeleteTestSection(sectionId);
                    using (DbContext db = new DbContext())
                    {
                        Run(db, "DELETE e FROM DiagnosisCategoryEntry e JOIN DiagnosisCategory c ON c.category_id = e.category_id WHERE c.mandator_id = @section", 990001);
                        Run(db, "DELETE FROM DiagnosisCategory WHERE mandator_id = @section", 990001);
                        Run(db, "DELETE FROM CustomDiagnosis WHERE mandator_id = @section", 990001);
                    }
                }
            }
        }

        [Fact]
        public void DiagnosesOfAScheinsVisitAreSavedWithTheirRecordEntriesAndTheSameCodeOnTheSameDayIsRefused()
        {
            DateTime day = new DateTime(2024, 5, 6, 9, 30, 0);
            long patientId, scheinId, visitId;
            long[] entryTypes = PracticeEntryTypes(SystemEntryType.ScheinDiagnosis);
            using (DbContext db = new DbContext())
            {
                patientId = Convert.ToInt64(Sql(db, "INSERT INTO Patient (Name, FirstName, PatientNumber, PatientGuid, OrganisationID, CostCenterId) VALUES ('Diagnosetest', 'Erika', 0, UUID(), 0, 1); SELECT CAST(LAST_INSERT_ID() AS SIGNED)"));
                long detailId;
                scheinId = new ScheinDataAccess(db).CreateSchein(new AmbulanteBehandlung { PatientId = patientId, FK4101 = 22024, CreationDate = day.Date, FK4102 = day.Date, SurgeryId = 1 }, out detailId);
                visitId = Convert.ToInt64(Sql(db, "INSERT INTO PatientVisit (IdSchein, StartTime) VALUES (" + scheinId + ", '2024-05-06 09:30'); SELECT CAST(LAST_INSERT_ID() AS SIGNED)"));
            }
            Func<string, DateTime, PatientRecordEntry> given = (code, date) => new PatientRecordEntry
            {
                IdEntry = -1, PatientId = patientId, TimeInserted = date, CostCenterId = 1, UserId = 990001,
                EntryType = new EntryType { IdEntryType = entryTypes[0], SystemEntryType = SystemEntryType.ScheinDiagnosis },
                EntryDetail = new ScheinDiagnosis(0, date, visitId, 990001, DiagnosticSureness.Assured, SideLocalization.None, new List<string>(), new List<string>(), false, Own("", Code(code, "Test " + code, true)))
            };
            try
            {
                using (var proxy = _Host.Address(new DiagnosesServiceProxy(), "Diagnoses"))
                {
                    long first = proxy.SaveScheinDiagnosisAndPhrEntry(given("J06.9", day)).EntryDetail.IdDetail;
                    long second = proxy.SaveScheinDiagnosisAndPhrEntry(given("I10.90", day)).EntryDetail.IdDetail;
                    Assert.Throws<SoapException>(() => proxy.SaveScheinDiagnosisAndPhrEntry(given("J06.9", day.AddHours(2))));
                    long nextDay = proxy.SaveScheinDiagnosisAndPhrEntry(given("J06.9", day.AddDays(1))).EntryDetail.IdDetail;
                    using (var phr = _Host.Address(new Dorrezo.Evlerio.Services.Legacy.Contract.Phr.PhrServiceProxy(), "Phr")) // as 100's eArztbrief Diagnosen section lists them
                        Assert.Equal(3, phr.FilterAllEntries(new PatientRecordEntryRequest { PatientId = patientId, IncludeTypes = new List<SystemEntryType> { SystemEntryType.OpenSchein, SystemEntryType.PermanentSchein } }).Tables[0].Rows.Count);

                    Assert.Equal(new[] { "J06.9", "I10.90", "J06.9" }, proxy.GetAllDiagnosisOfPatient(patientId).Select(d => d.CustomDiagnosis.Diagnosis.FK6001));
                    ScheinDiagnosis read = proxy.GetScheinDiagnosisById(second);
                    Assert.Equal(new object[] { visitId, "I10.90", DiagnosticSureness.Assured }, new object[] { read.PatientVisitId, read.CustomDiagnosis.Diagnosis.FK6001, read.FK6003 });
                    ScheinDiagnosis[] found;
                    Assert.True(proxy.ScheinDiagnosisAlreadyExist(scheinId, "J06.9", out found));
                    Assert.Equal(new[] { first, nextDay }, found.Select(d => d.ScheinDiagnosisId));
                    Assert.False(proxy.ScheinDiagnosisAlreadyExist(scheinId, "E11.90", out found));

                    PatientRecordEntry edited = given("I10.90", day);
                    ((ScheinDiagnosis)edited.EntryDetail).ScheinDiagnosisId = second;
                    ((ScheinDiagnosis)edited.EntryDetail).FK6003 = DiagnosticSureness.SuspicionOf;
                    edited.IdEntry = 0;
                    proxy.EditScheinDiagnosisAndPhrEntry(edited);
                    Assert.Equal(DiagnosticSureness.SuspicionOf, proxy.GetScheinDiagnosisById(second).FK6003);

                    Assert.Equal(3, proxy.DeleteScheinDiagnosisAndPhrEntry(new[] { first, second, nextDay }).Length);
                    Assert.Empty(proxy.GetAllDiagnosisOfPatient(patientId));
                }
            }
            finally
            {
                using (DbContext db = new DbContext())
                    Sql(db, "DELETE FROM ScheinDiagnosis WHERE patient_visit_id = " + visitId + "; DELETE FROM PatientRecordEntry WHERE PatientId = " + patientId +
                        "; DELETE FROM CustomDiagnosis WHERE mandator_id = 990001 AND fk6001 IN ('J06.9', 'I10.90'); DELETE FROM PatientVisit WHERE IdPatientVisit = " + visitId +
                        "; DELETE d FROM ScheinDetail d JOIN Schein s ON s.ScheinDetailId = d.ScheinDetailId WHERE s.PatientId = " + patientId +
                        "; DELETE FROM Schein WHERE PatientId = " + patientId + "; DELETE FROM Patient WHERE PatientID = " + patientId + "; DELETE FROM EntryType WHERE IdEntryType = " + entryTypes[1]);
            }
        }

        [Fact]
        public void PermanentDiagnosesOfAPatientAreKeptAndTakenOntoASchein()
        {
            long patientId, scheinId;
            long[] entryTypes = PracticeEntryTypes(SystemEntryType.PermanentScheinDiagnosis);
            using (DbContext db = new DbContext())
            {
                patientId = Convert.ToInt64(Sql(db, "INSERT INTO Patient (Name, FirstName, PatientNumber, PatientGuid, OrganisationID, CostCenterId) VALUES ('Diagnosetest', 'Max', 0, UUID(), 0, 1); SELECT CAST(LAST_INSERT_ID() AS SIGNED)"));
                long detailId;
                scheinId = new ScheinDataAccess(db).CreateSchein(new AmbulanteBehandlung { PatientId = patientId, FK4101 = 22024, CreationDate = new DateTime(2024, 5, 6), SurgeryId = 1 }, out detailId);
            }
            Func<string, PermanentDiagnosis> permanent = code => new PermanentDiagnosis { FK3673 = code, FK3674 = DiagnosticSureness.Assured, FK3676 = new List<string>(), FK3677 = new List<string>(), Date = new DateTime(2024, 1, 2), PatientId = patientId,
                CustomDiagnosis = new CustomDiagnosis(0, "", DiagnosticSureness.Assured, SideLocalization.None, null, null, patientId, null, 990001, null, Code(code, "Test " + code, true)) };
            try
            {
                using (var proxy = _Host.Address(new DiagnosesServiceProxy(), "Diagnoses"))
                {
                    PermanentDiagnosis hypertonia = permanent("I10.90");
                    hypertonia.PermanentDiagnosisId = proxy.SavePermanentDiagnosis(hypertonia);
                    long diabetes = proxy.SavePermanentDiagnosis(permanent("E11.90"));
                    PermanentDiagnosis[] kept = proxy.GetPermanentDiagnosisByPatient(patientId);
                    Assert.Equal(new[] { "I10.90", "E11.90" }, kept.Select(d => d.CustomDiagnosis.Diagnosis.FK6001));
                    // The same diagnosis twice is refused; the data layer finds it by its custom diagnosis.
                    hypertonia.CustomDiagnosis = kept[0].CustomDiagnosis;
                    Assert.True(proxy.PermanentDiagnosisAlreadyExist(hypertonia));
                    Assert.Throws<SoapException>(() => proxy.SavePermanentDiagnosis(hypertonia));

                    hypertonia.FK3674 = DiagnosticSureness.ConditionAfter;
                    proxy.UpdatePermanentDiagnosis(hypertonia);
                    Assert.Equal(DiagnosticSureness.ConditionAfter, proxy.GetPermanentDiagnosisByPatient(patientId)[0].FK3674);

                    var onSchein = new PatientRecordEntry
                    {
                        IdEntry = -1, PatientId = patientId, TimeInserted = new DateTime(2024, 5, 6), CostCenterId = 1, UserId = 990001,
                        EntryType = new EntryType { IdEntryType = entryTypes[0], SystemEntryType = SystemEntryType.PermanentScheinDiagnosis },
                        EntryDetail = new PermanentScheinDiagnosis(0, hypertonia, scheinId, new DateTime(2024, 5, 6), DiagnosticSureness.Assured, SideLocalization.None, new List<string>(), new List<string>())
                    };
                    long reference = proxy.SavePermanentScheinDiagnosisAndPhrEntry(onSchein).EntryDetail.IdDetail;
                    PermanentScheinDiagnosis taken = proxy.GetPermanentScheinDiagnosisOfPermanentDiagnosis(hypertonia.PermanentDiagnosisId).Single();
                    Assert.Equal(new object[] { reference, scheinId, true }, new object[] { taken.PermanentScheinDiagnosisId, taken.ScheinId, taken.IsAbrechnungsrelevant });
                    Assert.Empty(proxy.GetPermanentScheinDiagnosisOfPermanentDiagnosis(diabetes));
                    Assert.Single(proxy.DeletePermanentScheinDiagnosis(new[] { reference }));
                    Assert.Empty(proxy.GetPermanentScheinDiagnosisOfPermanentDiagnosis(hypertonia.PermanentDiagnosisId));

                    Assert.True(proxy.DeletePermanentDiagnosis(new[] { hypertonia.PermanentDiagnosisId, diabetes }));
                    Assert.Empty(proxy.GetPermanentDiagnosisByPatient(patientId));
                }
            }
            finally
            {
                using (DbContext db = new DbContext())
                    Sql(db, "DELETE FROM ContinuousDiagnosisSchein WHERE ScheinId = " + scheinId + "; DELETE FROM ContinuousDiagnosis WHERE patient_nr = " + patientId +
                        "; DELETE FROM PatientRecordEntry WHERE PatientId = " + patientId + "; DELETE FROM CustomDiagnosis WHERE mandator_id = 990001 AND fk6001 IN ('E11.90', 'I10.90')" +
                        "; DELETE d FROM ScheinDetail d JOIN Schein s ON s.ScheinDetailId = d.ScheinDetailId WHERE s.PatientId = " + patientId +
                        "; DELETE FROM Schein WHERE PatientId = " + patientId + "; DELETE FROM Patient WHERE PatientID = " + patientId + "; DELETE FROM EntryType WHERE IdEntryType = " + entryTypes[1]);
            }
        }

        [Fact]
        public void AFormReadsThePatientsDiagnosesOfTheQuarterWithThePermanentOnesLast()
        {
            DateTime today = DateTime.Today;
            long patientId, scheinId, visitId, permanentId;
            using (DbContext db = new DbContext())
            {
                patientId = Convert.ToInt64(Sql(db, "INSERT INTO Patient (Name, FirstName, PatientNumber, PatientGuid, OrganisationID, CostCenterId) VALUES ('Formdiagnose', 'Erika', 0, UUID(), 0, 1); SELECT CAST(LAST_INSERT_ID() AS SIGNED)"));
                long detailId;
                scheinId = new ScheinDataAccess(db).CreateSchein(new AmbulanteBehandlung { PatientId = patientId, CreationDate = today, SurgeryId = 1 }, out detailId);
                visitId = Convert.ToInt64(Sql(db, "INSERT INTO PatientVisit (IdSchein, StartTime) VALUES (" + scheinId + ", CURDATE()); SELECT CAST(LAST_INSERT_ID() AS SIGNED)"));
                Func<string, string, long> own = (code, text) => Convert.ToInt64(Sql(db, "INSERT INTO CustomDiagnosis (mandator_id, patient_nr, fk6001, fk6100, custom_diagnosis_text, accountable_diagnosis) VALUES (990001, "
                    + patientId + ", '" + code + "', 'Test " + code + "', '" + text + "', TRUE); SELECT CAST(LAST_INSERT_ID() AS SIGNED)"));
                // Given today and a year ago (another quarter), and a permanent diagnosis taken onto the Schein today.
                Sql(db, "INSERT INTO ScheinDiagnosis (date, patient_visit_id, mandator_id, custom_diagnosis_id) VALUES (NOW(), " + visitId + ", 990001, " + own("J06.9", "Erkältung") + "), (NOW() - INTERVAL 1 YEAR, "
                    + visitId + ", 990001, " + own("R05", "") + ")");
                permanentId = Convert.ToInt64(Sql(db, "INSERT INTO ContinuousDiagnosis (FK3673, patient_nr, custom_diagnosis_id) VALUES ('I10.90', " + patientId + ", " + own("I10.90", "") + "); SELECT CAST(LAST_INSERT_ID() AS SIGNED)"));
                Sql(db, "INSERT INTO ContinuousDiagnosisSchein (continuous_diagnosis_id, ScheinId, Date) VALUES (" + permanentId + ", " + scheinId + ", NOW())");
            }
            try
            {
                using (var proxy = _Host.Address(new DiagnosesServiceProxy(), "Diagnoses"))
                {
                    FormDiagnosis[] read = proxy.GetFormDiagnoses(patientId, 1, true, today, true);
                    Assert.Equal(new[] { "J06.9", "I10.90" }, read.Select(d => d.IcdCode));
                    Assert.Equal(new[] { "Erkältung", "Test I10.90" }, read.Select(d => d.DiagnosisText));
                    Assert.Equal(new[] { false, true }, read.Select(d => d.IsContinuous));
                    Assert.Equal(new DateTime?[] { today, null }, read.Select(d => d.Date.HasValue ? d.Date.Value.Date : (DateTime?)null));
                    Assert.Equal(new[] { "J06.9" }, proxy.GetFormDiagnoses(patientId, 1, false, today, true).Select(d => d.IcdCode));
                }
            }
            finally
            {
                using (DbContext db = new DbContext())
                    Sql(db, "DELETE FROM ScheinDiagnosis WHERE patient_visit_id = " + visitId + "; DELETE FROM ContinuousDiagnosisSchein WHERE ScheinId = " + scheinId
                        + "; DELETE FROM ContinuousDiagnosis WHERE patient_nr = " + patientId + "; DELETE FROM CustomDiagnosis WHERE patient_nr = " + patientId + "; DELETE FROM PatientVisit WHERE IdSchein = " + scheinId
                        + "; DELETE d FROM ScheinDetail d JOIN Schein s ON s.ScheinDetailId = d.ScheinDetailId WHERE s.PatientId = " + patientId + "; DELETE FROM Schein WHERE PatientId = " + patientId + "; DELETE FROM Patient WHERE PatientID = " + patientId);
            }
        }

        [Fact]
        public void CodingRulesFindAScheinsDiagnosesAndServicesAndThePatientsOfTheCostCenter()
        {
            DateTime today = DateTime.Today;
            long patientId, scheinId, visitId;
            using (DbContext db = new DbContext())
            {
                patientId = Convert.ToInt64(Sql(db, "INSERT INTO Patient (Name, FirstName, PatientNumber, PatientGuid, OrganisationID, CostCenterId) VALUES ('Kodierregel', 'Max', 0, UUID(), 0, 1); SELECT CAST(LAST_INSERT_ID() AS SIGNED)"));
                long detailId;
                scheinId = new ScheinDataAccess(db).CreateSchein(new AmbulanteBehandlung { PatientId = patientId, CreationDate = today, ValidFrom = today, SurgeryId = 1 }, out detailId);
                visitId = Convert.ToInt64(Sql(db, "INSERT INTO PatientVisit (IdSchein, StartTime) VALUES (" + scheinId + ", NOW()); SELECT CAST(LAST_INSERT_ID() AS SIGNED)"));
                Sql(db, "INSERT INTO CodingRule (IcdCode, FK6003, FehlerStatus, FehlerText, Text) VALUES ('X91%', 1, 'Fehler', 'Testregel Kode', 'nur gesichert');"
                    + "INSERT INTO CodingRule (Gnr, WithoutIcdCode, FehlerStatus, FehlerText, Text) VALUES ('99991', 'X92%', 'Warnung', 'Testregel Leistung', 'braucht X92');"
                    + "INSERT INTO CustomDiagnosis (mandator_id, patient_nr, fk6001) VALUES (990001, " + patientId + ", 'X91.0');"
                    + "INSERT INTO ScheinDiagnosis (date, patient_visit_id, mandator_id, FK6003, custom_diagnosis_id) VALUES (NOW(), " + visitId + ", 990001, 1, LAST_INSERT_ID());"
                    + "INSERT INTO Leistung (ScheinId, VergabeDatum, FK5001) VALUES (" + scheinId + ", NOW(), '99991');"
                    + "INSERT INTO PatientCareProvider (UserId, PatientId, CostCenterId, CareProviderId) VALUES (990001, " + patientId + ", 987654402, 1)");
            }
            try
            {
                using (var proxy = _Host.Address(new DiagnosesServiceProxy(), "Diagnoses"))
                {
                    long checkedId;
                    ErrorMessage[] found = proxy.CheckCodingRulesOfSchein(scheinId, out checkedId);
                    Assert.Equal(new[] { (int)ErrorSeverity.Error, (int)ErrorSeverity.Warning }, found.Select(m => (int)m.Serverity).OrderBy(v => v));
                    Assert.Contains(found, m => m.Message.StartsWith("Testregel Kode") && m.AdditionalInfos[1] == "X91.0: nur gesichert");
                    Assert.Single(proxy.CheckCodingRulesOfDiagnosis(scheinId, today, "X91.7", DiagnosticSureness.Assured, SideLocalization.None));
                    Assert.Empty(proxy.CheckCodingRulesOfDiagnosis(scheinId, today, "X91.7", DiagnosticSureness.SuspicionOf, SideLocalization.None));
                    Assert.Single(proxy.CheckCodingRulesOfLeistung(scheinId, today, "99991"));

                    CodingRuleData row = proxy.GetCodingRulesOfAllPatients(987654402, (today.Month + 2) / 3 * 10000 + today.Year, "Fehler").Single();
                    Assert.Equal("Kodierregel", row.Name);
                    Assert.Equal(new[] { "Testregel Kode" }, row.ScheinCodingRules.Single().Messages.Select(m => (string)m.AdditionalInfos[0]));
                }
                // 069's AKR activation walks the same patients through 105's service.
                using (var patients = _Host.Address(new Dorrezo.Evlerio.Services.Legacy.Contract.Patients.PatientManagementServiceProxy(), "PatientManagementService"))
                    Assert.Equal(new[] { patientId }, patients.GetPatientIdListByCostCenter(987654402));
            }
            finally
            {
                using (DbContext db = new DbContext())
                    Sql(db, "DELETE FROM CodingRule WHERE FehlerText LIKE 'Testregel%'; DELETE FROM PatientCareProvider WHERE PatientId = " + patientId + "; DELETE FROM Leistung WHERE ScheinId = " + scheinId
                        + "; DELETE FROM ScheinDiagnosis WHERE patient_visit_id = " + visitId + "; DELETE FROM CustomDiagnosis WHERE patient_nr = " + patientId + "; DELETE FROM PatientVisit WHERE IdSchein = " + scheinId
                        + "; DELETE d FROM ScheinDetail d JOIN Schein s ON s.ScheinDetailId = d.ScheinDetailId WHERE s.PatientId = " + patientId + "; DELETE FROM Schein WHERE PatientId = " + patientId + "; DELETE FROM Patient WHERE PatientID = " + patientId);
            }
        }

        [Fact]
        public void ACodingRuleOfAServiceHoldsNotOnAScheinWithTheCodeItNames()
        {
            long patientId = DateTime.Now.Ticks % 1000000000 + 6000000000, scheinId, visitId, detailId;
            using (DbContext db = new DbContext())
            {
                scheinId = new ScheinDataAccess(db).CreateSchein(new AmbulanteBehandlung { PatientId = patientId, CreationDate = DateTime.Today, SurgeryId = 1 }, out detailId);
                visitId = Convert.ToInt64(Sql(db, "INSERT INTO PatientVisit (IdSchein, StartTime) VALUES (" + scheinId + ", NOW()); SELECT CAST(LAST_INSERT_ID() AS SIGNED)"));
                Sql(db, "INSERT INTO CodingRule (Gnr, WithoutIcdCode, FehlerStatus, FehlerText, Text) VALUES ('99992', 'X92%', 'Warnung', 'Testregel Leistung', 'braucht X92');"
                    + "INSERT INTO CustomDiagnosis (mandator_id, patient_nr, fk6001) VALUES (990001, " + patientId + ", 'X92.1');"
                    + "INSERT INTO ScheinDiagnosis (date, patient_visit_id, mandator_id, custom_diagnosis_id) VALUES (NOW(), " + visitId + ", 990001, LAST_INSERT_ID())");
            }
            try
            {
                using (var proxy = _Host.Address(new DiagnosesServiceProxy(), "Diagnoses"))
                    Assert.Empty(proxy.CheckCodingRulesOfLeistung(scheinId, DateTime.Today, "99992"));
            }
            finally
            {
                using (DbContext db = new DbContext())
                    Sql(db, "DELETE FROM CodingRule WHERE FehlerText LIKE 'Testregel%'; DELETE FROM ScheinDiagnosis WHERE patient_visit_id = " + visitId + "; DELETE FROM CustomDiagnosis WHERE patient_nr = " + patientId
                        + "; DELETE FROM PatientVisit WHERE IdSchein = " + scheinId + "; DELETE d FROM ScheinDetail d JOIN Schein s ON s.ScheinDetailId = d.ScheinDetailId WHERE s.PatientId = " + patientId + "; DELETE FROM Schein WHERE PatientId = " + patientId);
            }
        }

        [Fact]
        public void TheWhoCatalogueIsReadAsATree()
        {
            long root, chapter;
            using (DbContext db = new DbContext())
            {
                // Under the catalogue's root where the practice has one, else under a root of the test's.
                object existing = Sql(db, "SELECT MIN(WhoDiagnosisId) FROM WhoDiagnosis WHERE ParentWhoDiagnosisId IS NULL");
                root = existing is DBNull ? Convert.ToInt64(Sql(db, "INSERT INTO WhoDiagnosis (Code, Name) VALUES ('TEST', 'Testkatalog'); SELECT LAST_INSERT_ID()")) : Convert.ToInt64(existing);
                chapter = Convert.ToInt64(Sql(db, "INSERT INTO WhoDiagnosis (ParentWhoDiagnosisId, Code, Name) VALUES (" + root + ", 'X90-X99', 'Testkapitel'); SELECT LAST_INSERT_ID()"));
                Sql(db, "INSERT INTO WhoDiagnosis (ParentWhoDiagnosisId, Code, Name, Inclusive) VALUES (" + chapter + ", 'X90', 'Testbronchitis', 'Testhusten')");
            }
            try
            {
                using (var proxy = _Host.Address(new DiagnosesServiceProxy(), "Diagnoses"))
                {
                    WhoDiagnosis catalogue = proxy.GetWhoIcdCatalog();
                    Assert.Equal(root, catalogue.WhoDiagnosisId.Value);
                    WhoDiagnosis code = catalogue.ChildWhoDiagnoses.Single(c => c.WhoDiagnosisId == chapter).ChildWhoDiagnoses.Single();
                    Assert.Equal(new[] { "X90", "Testbronchitis", "Testhusten" }, new[] { code.Code, code.Name, code.Inclusive });
                }
            }
            finally
            {
                using (DbContext db = new DbContext())
                    Sql(db, "DELETE FROM WhoDiagnosis WHERE ParentWhoDiagnosisId = " + chapter + " OR WhoDiagnosisId = " + chapter + " OR Code = 'TEST'");
            }
        }

        /// <summary>The practice's entry type of a system type, added where there is none: its id and the id to remove afterwards (0 where it was there).</summary>
        internal static long[] PracticeEntryTypes(SystemEntryType type)
        {
            using (DbContext db = new DbContext())
            {
                object id = Sql(db, "SELECT IdEntryType FROM EntryType WHERE SystemType = " + (int)type + " LIMIT 1");
                if (id != null)
                    return new[] { Convert.ToInt64(id), 0L };
                long added = Convert.ToInt64(Sql(db, "INSERT INTO EntryType (TypeShort, TypeLong, SystemType) VALUES ('DT', 'Diagnosetest', " + (int)type + "); SELECT CAST(LAST_INSERT_ID() AS SIGNED)"));
                return new[] { added, added };
            }
        }

        private static object Sql(DbContext db, string sql)
        {
            using (DBCommandWrapper cmd = db.GetSqlStringCommandWrapper(sql))
                return db.ExecuteScalar(cmd);
        }

        private static CustomBase Own(string text, Diagnosis diagnosis)
        {
            return new CustomBase(0, text, DiagnosticSureness.Assured, SideLocalization.None, new List<string>(), new List<string>(), null, null, 990001, null, diagnosis, null);
        }

        /// <summary>An ICD section as the catalogue import writes it: one group, three codes, a thesaurus text.</summary>
        internal static long SaveTestSection()
        {
            using (DbContext db = new DbContext())
            {
                long sectionId = new IcdSectionData(db).SaveIcdSection(new IcdSection(0, "X90", "X99", "Testabschnitt", null, new List<IcdGroup>()));
                long groupId = new IcdGroupData(db).SaveIcdGroup(new IcdGroup(0, "X90", "X91", "Testgruppe", null, sectionId, new List<Diagnosis>()), sectionId);
                DiagnosisData codes = new DiagnosisData(db);
                codes.SaveDiagnosis(Code("X90", "Testbronchitis", false), groupId);
                codes.SaveDiagnosis(Code("X90.0", "Akute Testbronchitis", true), groupId);
                long chronic = codes.SaveDiagnosis(Code("X90.1", "Chronische Testbronchitis", true), groupId);
                codes.SaveThesaurus(new ThesaurusInfo { DescriptionFromThesaurus = "Testhusten, dauernd" }, chronic);
                return sectionId;
            }
        }

        internal static void DeleteTestSection(long sectionId)
        {
            using (DbContext db = new DbContext())
            {
                Run(db, "DELETE t FROM IcdDiagnosisThesaurus t JOIN IcdDiagnosis d ON d.diagnosis_id = t.diagnosis_id JOIN IcdGroup g ON g.group_id = d.group_id WHERE g.section_id = @section", sectionId);
                Run(db, "DELETE d FROM IcdDiagnosis d JOIN IcdGroup g ON g.group_id = d.group_id WHERE g.section_id = @section", sectionId);
                Run(db, "DELETE FROM IcdGroup WHERE section_id = @section", sectionId);
                Run(db, "DELETE FROM IcdSection WHERE section_id = @section", sectionId);
            }
        }

        private static void Run(DbContext db, string sql, long sectionId)
        {
            using (DBCommandWrapper cmd = db.GetSqlStringCommandWrapper(sql))
            {
                cmd.AddInParameter("@section", DbType.Int64, sectionId);
                db.ExecuteNonQuery(cmd);
            }
        }
    }
}
