using System;
using System.Linq;
using System.Web.Services.Protocols;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>037's client proxy against the host's PatientManagementService (105, 103's data layer) and MariaDB, as a logged-in user.</summary>
    public class PatientManagementServiceTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _Host;

        public PatientManagementServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        [Fact]
        public void CreatesSavesFindsAndReadsAPatientThroughTheHost()
        {
            string name = "Muster" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (PatientManagementServiceProxy proxy = _Host.Address(new PatientManagementServiceProxy(), "PatientManagementService"))
            {
                Patient created = proxy.CreateNewPatient(new Patient { Name = name, FirstName = "Erika", BirthDate = "01.02.1970", Gender = GenderDef.Female });
                Assert.True(created.PatientID > 0);

                created.City = "Berlin";
                proxy.UpdatePatientData(created);

                Patient found = proxy.FindPatient(0, null, name, null, null, null, null, null, null, null, null, null, 0).Single();
                Assert.Equal(created.PatientID, found.PatientID);

                Patient read = proxy.GetPatientByID(found.PatientID);
                Assert.Equal(new[] { name, "Erika", "01.02.1970", "Berlin" }, new[] { read.Name, read.FirstName, read.BirthDate, read.City });
                Assert.Equal(GenderDef.Female, read.Gender);
            }
        }

        /// <summary>A patient's stored birth date (TTMMJJJJ) read back in the forms its printouts, forms and HZV accounting read.</summary>
        [Fact]
        public void APatientReadBackGivesItsBirthDateInEachForm()
        {
            long patientId = 0;
            try
            {
                using (PatientManagementServiceProxy proxy = _Host.Address(new PatientManagementServiceProxy(), "PatientManagementService"))
                {
                    patientId = proxy.CreateNewPatient(new Patient { Name = "Geburt" + Guid.NewGuid().ToString("N").Substring(0, 8), FirstName = "Erika", BirthDate = "05031970", Gender = GenderDef.Female }).PatientID;
                    Patient read = proxy.GetPatientByID(patientId);
                    Assert.Equal(new[] { "05.03.1970", "05.03.70", "19700305", "1970-03-05" },
                        new[] { read.FormattedBirthDate, read.FormattedBirthDateYY, read.FormattedBirthDateYYYYMMDD, read.FormattedBirthDateABRG670 });
                }
            }
            finally
            {
                using (var db = new Dorrezo.Common.Data.DbContext())
                using (var cmd = db.GetSqlStringCommandWrapper("DELETE FROM Patient WHERE PatientID = @p"))
                {
                    cmd.AddInParameter("@p", System.Data.DbType.Int64, patientId);
                    db.ExecuteNonQuery(cmd);
                }
            }
        }

        /// <summary>The search the payment dialog runs (FindPatientDS, sp_FindPatient): by the name's beginning, in the columns the list names.</summary>
        [Fact]
        public void FindsPatientsByTheBeginningOfTheNameInTheListedColumns()
        {
            string name = "Suche" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (PatientManagementServiceProxy proxy = _Host.Address(new PatientManagementServiceProxy(), "PatientManagementService"))
            {
                Patient created = proxy.CreateNewPatient(new Patient { Name = name, FirstName = "Erika", BirthDate = "01.02.1970", Gender = GenderDef.Female });

                System.Data.DataRow found = proxy.FindPatientDS(0, null, name.Substring(0, 10)).Tables[0].Rows.Cast<System.Data.DataRow>().Single();
                Assert.Equal(new object[] { created.PatientID, name, "Erika" }, new[] { found["PatientID"], found["Name"], found["FirstName"] });
                Assert.Empty(proxy.FindPatientDS(0, "FirstName,BirthName", name).Tables[0].Rows);
            }
        }

        /// <summary>
        /// 049's list of all waiting rooms (FindPatientPaging, PM_FindPatient with WaitingRoomID -1): the patients waiting
        /// in a room, each row with its entry's note, an inactive one too; the name search (no room) finds the
        /// active patient in none.
        /// </summary>
        [Fact]
        public void TheListOfAllWaitingRoomsHoldsTheWaitingPatientsWithTheirEntriesNotes()
        {
            string name = "Warte" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (PatientManagementServiceProxy proxy = _Host.Address(new PatientManagementServiceProxy(), "PatientManagementService"))
            using (WaitingRoomServiceProxy rooms = _Host.Address(new WaitingRoomServiceProxy(), "WaitingRoomService"))
            {
                Patient waiting = proxy.CreateNewPatient(new Patient { Name = name, FirstName = "Anna", BirthDate = "01.02.1970", Gender = GenderDef.Female, Note = "Allergie", Inactive = true });
                Patient absent = proxy.CreateNewPatient(new Patient { Name = name, FirstName = "Bert", BirthDate = "01.02.1970", Gender = GenderDef.Male, Note = "Allergie" });
                WaitingRoom room = rooms.CreateWaitingRoom(new WaitingRoom { WaitingRoomName = "Termine", IsActive = true, PartyID = -(500000000 + new Random().Next(1, 99999999)), ParentWaitingRoomID = -1 });
                try
                {
                    rooms.CreateWaitingRoomEntry(new[] { new WaitingRoomEntry { PatientID = waiting.PatientID, WaitingRoomID = room.WaitingRoomID, Time = DateTime.Now, Note = "Termin: 10:15, Kontrolle Blutdruck" } });
                    Func<long?, System.Data.DataRow[]> find = wr => proxy.FindPatientPaging(new[] { new SearchParameter("Name", System.Data.DbType.String, name), new SearchParameter("WaitingRoomID", System.Data.DbType.Int64, wr) })
                        .Tables[0].Rows.Cast<System.Data.DataRow>().ToArray();

                    System.Data.DataRow row = find(-1).Single();
                    Assert.Equal(new object[] { waiting.PatientID, room.WaitingRoomID, "Termin: 10:15, Kontrolle Blutdruck" }, new[] { row["PatientID"], row["WaitingRoomID"], row["Note"] });
                    Assert.Equal(new[] { absent.PatientID }, find(null).Select(r => (long) r["PatientID"]));
                }
                finally
                {
                    rooms.RemovePatientFromWaitingRoom(waiting.PatientID, room.WaitingRoomID);
                    rooms.DeleteWaitingRoom(room.WaitingRoomID);
                    using (var db = new Dorrezo.Common.Data.DbContext())
                    using (var cmd = db.GetSqlStringCommandWrapper("DELETE FROM Patient WHERE PatientID IN (@a, @b)"))
                    {
                        cmd.AddInParameter("@a", System.Data.DbType.Int64, waiting.PatientID);
                        cmd.AddInParameter("@b", System.Data.DbType.Int64, absent.PatientID);
                        db.ExecuteNonQuery(cmd);
                    }
                }
            }
        }

        /// <summary>A read card saved with its online check records (PM_SetInsuranceCardVSD) and read back with them.</summary>
        [Fact]
        public void ACardIsSavedWithItsOnlineCheckRecords()
        {
            long patientId = 0;
            try
            {
                using (PatientManagementServiceProxy patients = _Host.Address(new PatientManagementServiceProxy(), "PatientManagementService"))
                    patientId = patients.CreateNewPatient(new Patient { Name = "Karte" + Guid.NewGuid().ToString("N").Substring(0, 8), FirstName = "Erika", BirthDate = "01.02.1970", Gender = GenderDef.Female }).PatientID;
                using (KvkServiceProxy kvks = _Host.Address(new KvkServiceProxy(), "KvkService"))
                {
                    var check = new Dorrezo.Common.DataContainer.eGKVSDMData { TimeStampVSDUpdate = new DateTime(2024, 5, 6, 9, 30, 0), StatusVSDUpdate = 1, ErrorCodeVSDUpdate = 0, CheckSumVSDUpdate = "Pruefziffer" };
                    long kvkId = kvks.InsertKVK(new KVK { PatientID = patientId, MembershipID = "A123456789", Quarter = new DateTime(2024, 4, 1), LastRead = new DateTime(2024, 5, 6),
                        VSDMUpdateData = new System.Collections.Generic.List<Dorrezo.Common.DataContainer.eGKVSDMData> { check } });
                    var read = kvks.GetKvkByID(kvkId).VSDMUpdateData.Single();
                    Assert.Equal(new object[] { "Pruefziffer", 1, new DateTime(2024, 5, 6, 9, 30, 0) }, new object[] { read.CheckSumVSDUpdate, read.StatusVSDUpdate, read.TimeStampVSDUpdate });
                }
            }
            finally
            {
                using (var db = new Dorrezo.Common.Data.DbContext())
                using (var cmd = db.GetSqlStringCommandWrapper("DELETE v FROM InsuranceCardVSD v JOIN KVK k ON k.KVKID = v.KVKID WHERE k.PatientID = @p; DELETE FROM KVK WHERE PatientID = @p; DELETE FROM Patient WHERE PatientID = @p"))
                {
                    cmd.AddInParameter("@p", System.Data.DbType.Int64, patientId);
                    db.ExecuteNonQuery(cmd);
                }
            }
        }

        /// <summary>The TI options' Konnektor-Kontext page: a context saved (TI_SaveConnectorContext), changed, read back and deleted.</summary>
        [Fact]
        public void AConnectorContextIsSavedChangedReadBackAndDeleted()
        {
            using (PatientManagementServiceProxy proxy = _Host.Address(new PatientManagementServiceProxy(), "PatientManagementService"))
            {
                var context = new Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorContext { ContextName = "Praxis-Test", MandantID = "M1", ClientSystemID = "CS1", WorkplaceID = "WP1" };
                context.ContextID = proxy.SaveConnectorContext(context);
                Assert.True(context.ContextID > 0);

                context.WorkplaceID = "WP2";
                Assert.Equal(context.ContextID, proxy.SaveConnectorContext(context));
                var read = proxy.GetConnectorContextByID(context.ContextID);
                Assert.Equal(new[] { "Praxis-Test", "M1", "CS1", "WP2" }, new[] { read.ContextName, read.MandantID, read.ClientSystemID, read.WorkplaceID });

                proxy.DeleteConnectorContext(context.ContextID);
                Assert.Null(proxy.GetConnectorContextByID(context.ContextID));
            }
        }

        /// <summary>A Heilmittelverordnung whose Karteikarte entry was deleted is saved again with a new date, without an error.</summary>
        [Fact]
        public void APrescriptionWhoseRecordEntryWasDeletedIsSavedAgain()
        {
            long patientId = 0;
            try
            {
                using (PatientManagementServiceProxy proxy = _Host.Address(new PatientManagementServiceProxy(), "PatientManagementService"))
                using (Dorrezo.Evlerio.Services.Legacy.Contract.Phr.PhrServiceProxy phr = _Host.Address(new Dorrezo.Evlerio.Services.Legacy.Contract.Phr.PhrServiceProxy(), "Phr"))
                {
                    patientId = proxy.CreateNewPatient(new Patient { Name = "Verordnung" + Guid.NewGuid().ToString("N").Substring(0, 8), FirstName = "Greta", BirthDate = "12.03.1961", Gender = GenderDef.Female }).PatientID;
                    BVBLHMPrescription saved = proxy.BVBLHMPrescriptionToDB(new BVBLHMPrescription { PatientId = patientId, DiagnosisGroup = "WS", CostCenterId = 1,
                        Remedies = new System.Collections.Generic.List<string> { "Massage" }, ValidFrom = DateTime.Today, ValidUntil = DateTime.Today.AddDays(28) });
                    phr.DeleteEntry(phr.GetPatientRecordEntryByIdEntryDetail(saved.Id, Dorrezo.Evlerio.Beo.Phr.SystemEntryType.BVBLHMPrescription).IdEntry);

                    saved.ValidFrom = DateTime.Today.AddDays(1);
                    saved.Comment = "Achtmal";
                    proxy.BVBLHMPrescriptionToDB(saved);
                    Assert.Equal("Achtmal", proxy.BVBLHMPrescriptionFromDB(saved.Id).Comment);
                }
            }
            finally
            {
                using (var db = new Dorrezo.Common.Data.DbContext())
                using (var cmd = db.GetSqlStringCommandWrapper("DELETE FROM PatientRecordEntry WHERE PatientID = @p; DELETE FROM BVBLHMPrescription WHERE PatientId = @p; DELETE FROM Patient WHERE PatientID = @p"))
                {
                    cmd.AddInParameter("@p", System.Data.DbType.Int64, patientId);
                    db.ExecuteNonQuery(cmd);
                }
            }
        }

    }

    /// <summary>
    /// A host started with a second practice in the database: a plain login name then names no
    /// user (038 User.FindByLogin), so the call is refused rather than run without its user; the
    /// organisation's token names the user.
    /// </summary>
    public class SecondPracticeTests
    {
        [Fact]
        public void APlainLoginNameIsRefusedAndTheOrganisationsTokenNamesTheUser()
        {
            SecurityServiceTests.Execute("INSERT INTO SecOrganisation (Name, Token, Street, Postcode, City) VALUES ('Zweitpraxis', 'TESTORG2', 'Weg 2', '20095', 'Hamburg')");
            try
            {
                using (HostFixture host = new HostFixture())
                {
                    // A proxy takes the credentials stored when it is created.
                    Patient patient = new Patient { Name = "Lindqvist", FirstName = "Jana", BirthDate = "14.03.1985", Gender = GenderDef.Female };
                    AppRuntime.SetContextData("anna", "geheim", 0);
                    using (PatientManagementServiceProxy proxy = host.Address(new PatientManagementServiceProxy(), "PatientManagementService"))
                        Assert.Throws<SoapHeaderException>(() => proxy.CreateNewPatient(patient));
                    AppRuntime.SetContextData("TESTORG\\anna", "geheim", 0);
                    using (PatientManagementServiceProxy proxy = host.Address(new PatientManagementServiceProxy(), "PatientManagementService"))
                        Assert.True(proxy.CreateNewPatient(patient).PatientID > 0);
                }
            }
            finally
            {
                SecurityServiceTests.Execute("DELETE FROM SecOrganisation WHERE Token = 'TESTORG2'");
            }
        }
    }
}
