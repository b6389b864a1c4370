using System;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Services.Dmp.Contract.Dto;
using Dorrezo.Evlerio.Services.Dmp.Contract.Export;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>094 through the host: the contract's proxy and DmpService as the host serves it, as a logged-in user.</summary>
    public class DmpServiceTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _Host;

        public DmpServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        [Fact]
        public void TheDocumentationsStartThirtyMonthsBackForEveryCostCenter()
        {
            Assert.Contains("DmpService", _Host.ServiceNames);
            using (DmpServiceProxy proxy = _Host.Address(new DmpServiceProxy(), "DmpService"))
            {
                DateTime before = DateTime.Now.AddMonths(-30);
                DateTime oldest = proxy.GetDateFromOldesDpmdocumentation(4711, null);

                Assert.InRange(oldest, before.AddMinutes(-1), DateTime.Now.AddMonths(-30).AddMinutes(1));
            }
        }

        /// <summary>
        /// An osteoporosis documentation saved as 073 saves it (a new one, with the creation
        /// context of the cost center) is stored with its participation and read back with its
        /// answers.
        /// </summary>
        [Fact]
        public void AnOsteoporosisDocumentationIsSavedAndReadBack()
        {
            string name = "Dmp" + Guid.NewGuid().ToString("N").Substring(0, 8);
            RoundRobinServiceTests.Run("INSERT INTO Patient (PatientNumber, PatientGuid, OrganisationID, CostCenterId, Name, FirstName, BirthDate, Gender) "
                + "SELECT 0, UUID(), o.PartyID, 0, '" + name + "', 'Olga', '03041950', 2 FROM SecOrganisation o WHERE o.Token = 'TESTORG'");
            string patients = "(SELECT PatientID FROM Patient WHERE Name = '" + name + "')";
            // The record entry type of the DMP documentations is the practice's data (system type
            // DataDmpDocumentation); the test adds it where the database has none.
            RoundRobinServiceTests.Run("INSERT INTO EntryType (TypeShort, TypeLong, SystemType) SELECT '" + name + "', 'DMP', 170 FROM DUAL "
                + "WHERE NOT EXISTS (SELECT 1 FROM EntryType WHERE SystemType = 170)");
            try
            {
                long patient;
                using (DbContext context = new DbContext())
                using (DBCommandWrapper select = context.GetSqlStringCommandWrapper("SELECT PatientID FROM Patient WHERE Name = '" + name + "'"))
                    patient = Convert.ToInt64(context.ExecuteScalar(select));

                DmpDocumentationOsteoporose doc = new DmpDocumentationOsteoporose
                {
                    KbvIdentifierDmp = (int)DmpKbvIdentifier.Osteoporose, IsFirstDocumentation = true, CreatedDate = DateTime.Today,
                    Status = DmpDocumentStatus.NotChecked, FractureLast12Months = true, FallsLast6Months = 2,
                    RegularPhysicalTraining = RegularSportsTraining.NeinNichtMoeglich
                };
                doc.DmpPatientParticipation.PatientId = patient;
                doc.DmpPatientParticipation.IdentifyingName = doc.DocumentationType;
                doc.DmpPatientParticipation.DmpFallNummer = "4711";

                using (DmpServiceProxy proxy = _Host.Address(new DmpServiceProxy(), "DmpService"))
                {
                    long id = proxy.SaveDmpDocumentation(doc, new DmpQueryContext { CostCenterId = 1 }).DmpDocumentationId;
                    Assert.True(id > 0);

                    DmpDocumentationOsteoporose read = Assert.IsType<DmpDocumentationOsteoporose>(proxy.GetDmpDocumentation(id, new DmpQueryContext()));
                    Assert.Equal(patient, read.DmpPatientParticipation.PatientId);
                    Assert.Equal("4711", read.DmpPatientParticipation.DmpFallNummer);
                    Assert.Equal(DmpDocumentStatus.NotChecked, read.Status);
                    Assert.True(read.FractureLast12Months);
                    Assert.Equal(2, read.FallsLast6Months);
                    Assert.Equal(RegularSportsTraining.NeinNichtMoeglich, read.RegularPhysicalTraining);
                }
            }
            finally
            {
                string participations = "(SELECT DmpPatientParticipationId FROM DmpPatientParticipation WHERE PatientId IN " + patients + ")";
                RoundRobinServiceTests.Run("DELETE FROM DmpDocumentationOst WHERE DmpDocumentationId IN (SELECT DmpDocumentationId FROM DmpDocumentation WHERE DmpPatientParticipationId IN " + participations + ")");
                RoundRobinServiceTests.Run("DELETE FROM DmpDocumentation WHERE DmpPatientParticipationId IN " + participations);
                RoundRobinServiceTests.Run("DELETE FROM DmpPatientParticipation WHERE PatientId IN " + patients);
                RoundRobinServiceTests.Run("DELETE FROM PatientRecordEntry WHERE PatientId IN " + patients);
                RoundRobinServiceTests.Run("DELETE FROM Patient WHERE Name = '" + name + "'");
                RoundRobinServiceTests.Run("DELETE FROM EntryType WHERE TypeShort = '" + name + "'");
            }
        }

        /// <summary>
        /// A documentation of each other programme 073 offers (diabetes, coronary heart disease,
        /// asthma, COPD, breast cancer, skin cancer screening), saved as 073 saves it, saved again
        /// changed, and read back with its programme's answers; the patient's list holds the newest
        /// of each; an exported one is not deleted, another is.
        /// </summary>
        [Fact]
        public void EachProgrammesDocumentationIsSavedChangedAndReadBack()
        {
            string name = "Dmp" + Guid.NewGuid().ToString("N").Substring(0, 8);
            RoundRobinServiceTests.Run("INSERT INTO Patient (PatientNumber, PatientGuid, OrganisationID, CostCenterId, Name, FirstName, BirthDate, Gender) "
                + "SELECT 0, UUID(), o.PartyID, 0, '" + name + "', 'Olga', '03041950', 2 FROM SecOrganisation o WHERE o.Token = 'TESTORG'");
            RoundRobinServiceTests.Run("INSERT INTO EntryType (TypeShort, TypeLong, SystemType) SELECT '" + name + "', 'DMP', 170 FROM DUAL "
                + "WHERE NOT EXISTS (SELECT 1 FROM EntryType WHERE SystemType = 170)");
            string patients = "(SELECT PatientID FROM Patient WHERE Name = '" + name + "')";
            try
            {
                long patient;
                using (DbContext context = new DbContext())
                using (DBCommandWrapper select = context.GetSqlStringCommandWrapper("SELECT PatientID FROM Patient WHERE Name = '" + name + "'"))
                    patient = Convert.ToInt64(context.ExecuteScalar(select));

                DmpDocumentationDiabetes diabetes = new DmpDocumentationDiabetes { DiabetesType = DmpDiabetesType.Type2, HbA1cValuePercentage = 6.5m, KbvIdentifierDmp = (int)DmpKbvIdentifier.DM2,
                    SGLT2_Inhibitor = new DmpMedicationStatus(), GLP_1_Rezeptoragonist = new DmpMedicationStatus() };
                DmpDocumentationKhk khk = new DmpDocumentationKhk { LdlMg = 120, KbvIdentifierDmp = (int)DmpKbvIdentifier.KHK };
                DmpDocumentationAsthma asthma = new DmpDocumentationAsthma { SymptomFrequency = DmpAsthmaSymptomFrequency.Weekly, KbvIdentifierDmp = (int)DmpKbvIdentifier.Asthma };
                DmpDocumentationCopd copd = new DmpDocumentationCopd { CurrentFev1Value = 55.5m, KbvIdentifierDmp = (int)DmpKbvIdentifier.COPD };
                DmpDocumentationBrustkrebs brk = new DmpDocumentationBrustkrebs { IsPnp = true, SoB_Koerpergroesse = 168, KbvIdentifierDmp = (int)DmpKbvIdentifier.BRK };
                HksDocumentation hks = new HksDocumentation { MalignesMelanom = true, MelanomSize = HksMelanomSize.Two_Four, KbvIdentifierDmp = (int)DmpKbvIdentifier.HKSD };
                DmpDocumentation[] docs = { diabetes, khk, asthma, copd, brk, hks };

                using (DmpServiceProxy proxy = _Host.Address(new DmpServiceProxy(), "DmpService"))
                {
                    foreach (DmpDocumentation doc in docs)
                    {
                        doc.IsFirstDocumentation = true;
                        doc.CreatedDate = DateTime.Today;
                        doc.Status = DmpDocumentStatus.NotChecked;
                        doc.DocumentationGeneral.Weight = 70;
                        doc.DmpPatientParticipation.PatientId = patient;
                        doc.DmpPatientParticipation.IdentifyingName = doc.DocumentationType;
                        doc.DmpPatientParticipation.DmpFallNummer = "F" + doc.KbvIdentifierDmp;
                        doc.DmpDocumentationId = proxy.SaveDmpDocumentation(doc, new DmpQueryContext { CostCenterId = 1 }).DmpDocumentationId;
                        Assert.True(doc.DmpDocumentationId > 0, doc.DocumentationType);
                    }
                    // Saved again (the update procedures), changed.
                    diabetes.HbA1cValuePercentage = 7.25m;
                    khk.LdlMg = 99;
                    asthma.SymptomFrequency = DmpAsthmaSymptomFrequency.Never;
                    copd.ExacerbationsSinceLastDocumentation = 2;
                    brk.SoB_Koerpergroesse = 170;
                    hks.Biopsie = true;
                    foreach (DmpDocumentation doc in docs)
                    {
                        doc.DmpPatientParticipation.DmpPatientParticipationId = proxy.GetDmpDocumentation(doc.DmpDocumentationId, new DmpQueryContext()).DmpPatientParticipation.DmpPatientParticipationId;
                        doc.DocumentationGeneral.Weight = 71;
                        proxy.SaveDmpDocumentation(doc, null);
                    }

                    DmpDocumentation Read(DmpDocumentation doc)
                    {
                        DmpDocumentation read = proxy.GetDmpDocumentation(doc.DmpDocumentationId, new DmpQueryContext());
                        Assert.Equal(doc.GetType(), read.GetType());
                        Assert.Equal("F" + doc.KbvIdentifierDmp, read.DmpPatientParticipation.DmpFallNummer);
                        return read;
                    }
                    DmpDocumentationDiabetes readDiabetes = (DmpDocumentationDiabetes)Read(diabetes);
                    Assert.Equal(7.25m, readDiabetes.HbA1cValuePercentage);
                    Assert.Equal(DmpDiabetesType.Type2, readDiabetes.DiabetesType);
                    Assert.Equal(71, readDiabetes.DocumentationGeneral.Weight);
                    Assert.Equal(99, ((DmpDocumentationKhk)Read(khk)).LdlMg);
                    Assert.Equal(DmpAsthmaSymptomFrequency.Never, ((DmpDocumentationAsthma)Read(asthma)).SymptomFrequency);
                    DmpDocumentationCopd readCopd = (DmpDocumentationCopd)Read(copd);
                    Assert.Equal(55.5m, readCopd.CurrentFev1Value);
                    Assert.Equal(2, readCopd.ExacerbationsSinceLastDocumentation);
                    DmpDocumentationBrustkrebs readBrk = (DmpDocumentationBrustkrebs)Read(brk);
                    Assert.True(readBrk.IsPnp);
                    Assert.Equal(170, readBrk.SoB_Koerpergroesse);
                    HksDocumentation readHks = (HksDocumentation)Read(hks);
                    Assert.True(readHks.MalignesMelanom);
                    Assert.True(readHks.Biopsie);
                    Assert.Equal(HksMelanomSize.Two_Four, readHks.MelanomSize);

                    Assert.Equal(docs.Length, proxy.GetDmpDocumentationsByPatientId(patient).Length);
                    Assert.Contains(proxy.AreFirstDocumentationPresent(patient), f => f.IsFirstDocumentationPresent && f.KbvIdentifier == DmpKbvIdentifier.COPD);

                    proxy.InsertDmpDocumentationExport(new DmpDocumentationExport(khk.DmpDocumentationId) { Originator = name, KV = 72, KbvIdentifierDmp = khk.KbvIdentifierDmp.Value, KTGruppe = 2, ExportedDate = DateTime.Now });
                    Assert.False(proxy.DeleteDmpDocumentation(khk.DmpDocumentationId));
                    Assert.True(proxy.DeleteDmpDocumentation(asthma.DmpDocumentationId));
                    Assert.Equal(docs.Length - 1, proxy.GetDmpDocumentationsByPatientId(patient).Length);
                    DmpExportSearchResult[] found = proxy.SearchDocumentations(new DmpExportSearchCriteria { PatientId = patient, KbvIdentifierDmp = (int)DmpKbvIdentifier.KHK });
                    Assert.Equal(khk.DmpDocumentationId, Assert.Single(found).DmpDocumentationId);
                    Assert.NotNull(found[0].ExportedDate);
                    Assert.Equal(2, proxy.GetCurrentDmpSequenceNumber(khk.DmpDocumentationId, name, DateTime.Now));
                }
            }
            finally
            {
                string documentations = "(SELECT DmpDocumentationId FROM DmpDocumentationRow WHERE PatientId IN " + patients + ")";
                foreach (string part in new[] { "Diabetes", "Khk", "Asthma", "Copd", "Brk", "Hks", "Export" })
                    RoundRobinServiceTests.Run("DELETE FROM DmpDocumentation" + part + " WHERE DmpDocumentationId IN " + documentations);
                RoundRobinServiceTests.Run("DELETE FROM DmpDocumentation WHERE DmpDocumentationId IN " + documentations);
                RoundRobinServiceTests.Run("DELETE FROM DmpPatientParticipation WHERE PatientId IN " + patients);
                RoundRobinServiceTests.Run("DELETE FROM PatientRecordEntry WHERE PatientId IN " + patients);
                RoundRobinServiceTests.Run("DELETE FROM Patient WHERE Name = '" + name + "'");
                RoundRobinServiceTests.Run("DELETE FROM EntryType WHERE TypeShort = '" + name + "'");
            }
        }

        /// <summary>
        /// A receiving office saved as 073's management saves it (its KV areas, programmes and
        /// cost-bearer groups as 073 serializes them) is found by name and by KV, summarized,
        /// its IK counts as taken for another office, and it is deleted.
        /// </summary>
        [Fact]
        public void AReceivingOfficeIsSavedFoundAndDeleted()
        {
            string name = "DA " + Guid.NewGuid().ToString("N").Substring(0, 8);
            DmpDaSerializable settings = new DmpDaSerializable();
            settings.Sddas.Add(new Sdda("72", "1", "2"));
            settings.Sddas.Add(new Sdda("71", "5", "2"));
            string xml;
            using (System.IO.StringWriter writer = new System.IO.StringWriter())
            {
                new System.Xml.Serialization.XmlSerializer(typeof(DmpDaSerializable)).Serialize(writer, settings);
                xml = writer.ToString();
            }
            using (DmpServiceProxy proxy = _Host.Address(new DmpServiceProxy(), "DmpService"))
            {
                Guid id = proxy.UpdateDatenannahmestelle(new DmpDatenannahmestelle { Name = name, OrganizationIK = "109", City = "Kiel" }, xml, DateTime.Now);
                try
                {
                    Assert.NotEqual(Guid.Empty, id);
                    DmpDatenannahmestelle found = Assert.Single(proxy.SearchDatenannahmestelle(DateTime.Now, name, 1, null, null, null));
                    Assert.Equal(id, found.DatenannahmestellenGUID);
                    Assert.Contains(proxy.SearchDatenannahmestelle(DateTime.Now, "71", 3, null, null, null), d => d.DatenannahmestellenGUID == id);
                    Assert.DoesNotContain(proxy.SearchDatenannahmestelle(DateTime.Now, name, 1, 70, null, null), d => d.DatenannahmestellenGUID == id);
                    Assert.Equal(new long[] { 71, 72 }, Array.ConvertAll(proxy.GetDaSummary(id, DateTime.Now), s => s.KV));
                    Assert.Equal(name, proxy.GetDatenannahmestelleById(id, null).Name);
                    Assert.False(proxy.CheckUniqueTempOrgIK("109", Guid.NewGuid()));
                    Assert.True(proxy.CheckUniqueTempOrgIK("109", id));
                }
                finally
                {
                    proxy.DeleteDatenannahmestelle(id);
                }
                Assert.Empty(proxy.SearchDatenannahmestelle(DateTime.Now, name, 1, null, null, null));
            }
        }
    }
}
