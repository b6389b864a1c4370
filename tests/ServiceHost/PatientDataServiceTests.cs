using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services.Protocols;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Beo.PatientManagement.Links;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.Legacy.Contract.Allergy;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Evlerio.Services.Legacy.Contract.Vaccination;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>
    /// A patient's other data through 037's proxies against the host's 105 services:
    /// CAVE, employment state, allergies, vaccinations, contacts, history, links, recalls,
    /// merging and deleting the patient. Each test deletes its patients through the service.
    /// </summary>
    public class PatientDataServiceTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _Host;

        public PatientDataServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        private PatientManagementServiceProxy Patients()
        {
            return _Host.Address(new PatientManagementServiceProxy(), "PatientManagementService");
        }

        private long AddPatient(string name)
        {
            using (PatientManagementServiceProxy proxy = Patients())
                return proxy.CreateNewPatient(new Patient { Name = name + Guid.NewGuid().ToString("N").Substring(0, 8), FirstName = "Erika", BirthDate = "01.02.1970", Gender = GenderDef.Female }).PatientID;
        }

        private void DeletePatients(params long[] ids)
        {
            using (PatientManagementServiceProxy proxy = Patients())
                foreach (long id in ids.Where(i => i > 0))
                    proxy.DeletePatient(id);
        }

        private static PatientRecordEntry Entry(long patientId, long entryType, SystemEntryType type, AbstractPatientRecordEntryDetail detail)
        {
            return new PatientRecordEntry { IdEntry = -1, PatientId = patientId, EntryType = new EntryType { IdEntryType = entryType, SystemEntryType = type },
                TimeInserted = DateTime.Now, CostCenterId = 1, UserId = 1, ThirdPartyId = string.Empty, EntryDetail = detail };
        }

        /// <summary>A second CAVE takes the first one's place; deleted, the patient has none.</summary>
        [Fact]
        public void ACaveIsReplacedReadAndDeleted()
        {
            long patient = AddPatient("Cave");
            try
            {
                using (PatientManagementServiceProxy proxy = Patients())
                {
                    proxy.CreateCave(new Cave { PatientID = patient, Text = "Penicillin", SensitiveText = "HIV" });
                    long second = proxy.CreateCave(new Cave { PatientID = patient, Text = "Latex", SensitiveText = string.Empty });
                    Cave read = proxy.GetCave(patient);
                    Assert.Equal(new object[] { second, "Latex" }, new object[] { read.CaveID, read.Text });
                    proxy.DeleteCave(patient);
                    Assert.Null(proxy.GetCave(patient));
                }
            }
            finally
            {
                DeletePatients(patient);
            }
        }

        /// <summary>A new employment state is saved, changed under its id and read back; a patient without one has none.</summary>
        [Fact]
        public void AnEmploymentStateIsSavedChangedAndRead()
        {
            long patient = AddPatient("Arbeit");
            try
            {
                using (PatientManagementServiceProxy proxy = Patients())
                {
                    Assert.Null(proxy.GetEmploymentStateOfPatient(patient));
                    EmploymentState state = proxy.SaveEmploymentState(new EmploymentState { PatientId = patient, Employed = true, WeeklyWorkingHours = 38.5, EmployedAs = "Tischlerin", Date = new DateTime(2026, 1, 5) });
                    Assert.True(state.EmploymentStateId > 0);
                    state.WeeklyWorkingHours = 20;
                    state.EmployedAs = "Meisterin";
                    proxy.SaveEmploymentState(state);
                    EmploymentState read = proxy.GetEmploymentStateOfPatient(patient);
                    Assert.Equal(new object[] { state.EmploymentStateId, true, 20.0, "Meisterin" }, new object[] { read.EmploymentStateId, read.Employed, read.WeeklyWorkingHours, read.EmployedAs });
                }
            }
            finally
            {
                DeletePatients(patient);
            }
        }

        /// <summary>
        /// Two allergies saved with their record entries (049's allergy page), one changed, one
        /// deleted with its entry; an entry holding another detail is refused.
        /// </summary>
        [Fact]
        public void AllergiesAreSavedChangedAndDeleted()
        {
            long patient = AddPatient("Allergie");
            long[] entryType = DiagnosesServiceTests.PracticeEntryTypes(SystemEntryType.Allergy);
            try
            {
                using (AllergyServiceProxy proxy = _Host.Address(new AllergyServiceProxy(), "Allergy"))
                {
                    var pollen = new Dorrezo.Evlerio.Beo.Allergy.Allergy { PatientId = patient, CostCenterId = 1, CareProviderId = 1, Date = DateTime.Today, Code = "T78.4", Name = "Pollen" };
                    var nuts = new Dorrezo.Evlerio.Beo.Allergy.Allergy { PatientId = patient, CostCenterId = 1, CareProviderId = 1, Date = DateTime.Today, Code = "T78.1", Name = "Nuesse" };
                    PatientRecordEntry first = proxy.InsertAllergy(Entry(patient, entryType[0], SystemEntryType.Allergy, pollen));
                    PatientRecordEntry second = proxy.InsertAllergy(Entry(patient, entryType[0], SystemEntryType.Allergy, nuts));
                    long pollenId = first.EntryDetail.IdDetail, nutsId = second.EntryDetail.IdDetail;
                    Assert.True(first.IdEntry > 0 && pollenId != nutsId);

                    var changed = (Dorrezo.Evlerio.Beo.Allergy.Allergy)first.EntryDetail;
                    changed.AllergyId = pollenId;
                    changed.Name = "Graeserpollen";
                    proxy.UpdateAllergy(first);
                    Assert.Equal(new[] { "Graeserpollen", "Nuesse" }, new[] { proxy.GetAllergyById(pollenId).Name, proxy.GetAllergyById(nutsId).Name });

                    proxy.DeleteAllergy(nutsId);
                    Assert.Null(proxy.GetAllergyById(nutsId));
                    Assert.Throws<SoapException>(() => proxy.InsertAllergy(Entry(patient, entryType[0], SystemEntryType.Allergy, new Dorrezo.Evlerio.Beo.Vaccination.Vaccination { Name = "Tetanus" })));
                }
            }
            finally
            {
                RoundRobinServiceTests.Run("DELETE FROM PatientRecordEntry WHERE PatientID = " + patient + (entryType[1] > 0 ? "; DELETE FROM EntryType WHERE IdEntryType = " + entryType[1] : string.Empty));
                DeletePatients(patient);
            }
        }

        /// <summary>A vaccination saved with two reasons is read back with them; changed to one reason; deleted.</summary>
        [Fact]
        public void AVaccinationIsSavedWithItsReasonsChangedAndDeleted()
        {
            long patient = AddPatient("Impfung");
            long[] entryType = DiagnosesServiceTests.PracticeEntryTypes(SystemEntryType.Vaccination);
            try
            {
                using (VaccinationServiceProxy proxy = _Host.Address(new VaccinationServiceProxy(), "Vaccination"))
                {
                    var vaccination = new Dorrezo.Evlerio.Beo.Vaccination.Vaccination { PatientId = patient, CostCenterId = 1, CareProviderId = 1, Date = DateTime.Today, Name = "Tetanus", Number = "CH-4711" };
                    vaccination.Reasons.Add(new Dorrezo.Evlerio.Beo.Vaccination.VaccinationReason { Code = "S", Name = "Standard" });
                    vaccination.Reasons.Add(new Dorrezo.Evlerio.Beo.Vaccination.VaccinationReason { Code = "B", Name = "Beruf" });
                    PatientRecordEntry entry = proxy.InsertVaccination(Entry(patient, entryType[0], SystemEntryType.Vaccination, vaccination));
                    long id = entry.EntryDetail.IdDetail;

                    var read = proxy.GetVaccinationById(id);
                    Assert.Equal(new[] { "Standard", "Beruf" }, read.Reasons.Select(r => r.Name));
                    read.Reasons.RemoveAt(0);
                    read.Reaction = "keine";
                    entry.EntryDetail = read;
                    proxy.UpdateVaccination(entry);
                    read = proxy.GetVaccinationById(id);
                    Assert.Equal(new[] { "keine", "B" }, new[] { read.Reaction, read.Reasons.Single().Code });

                    proxy.DeleteVaccination(id);
                    Assert.Null(proxy.GetVaccinationById(id));
                }
            }
            finally
            {
                RoundRobinServiceTests.Run("DELETE FROM PatientRecordEntry WHERE PatientID = " + patient + (entryType[1] > 0 ? "; DELETE FROM EntryType WHERE IdEntryType = " + entryType[1] : string.Empty));
                DeletePatients(patient);
            }
        }

        /// <summary>
        /// A patient's contacts (an employer and two doctors): listed, found by kind and name, one
        /// emergency contact only (the last one flagged), in use while linked, deleted with the link.
        /// </summary>
        [Fact]
        public void APatientsContactsAreListedFoundAndDeleted()
        {
            long patient = AddPatient("Kontakt");
            string doctor = "Hausarzt" + Guid.NewGuid().ToString("N").Substring(0, 8);
            try
            {
                using (ContactServiceProxy proxy = _Host.Address(new ContactServiceProxy(), "ContactService"))
                {
                    Contact employer = proxy.CreateContactForPatient(new Employer { ContactID = -1, Name = "Tischlerei Holm", Department = "Werkstatt", IsEmergencyContact = true }, patient);
                    Contact first = proxy.CreateContactForPatient(new ExternalDoctor { ContactID = -1, Name = doctor, FirstName = "Ole", LANR = "123456789" }, patient);
                    Contact second = proxy.CreateContactForPatient(new ExternalDoctor { ContactID = -1, Name = doctor, FirstName = "Ida", IsEmergencyContact = true }, patient);

                    Assert.Equal(3, proxy.GetContacts(patient).Length);
                    Contact[] doctors = proxy.GetContactsBy(new ContactListRequest { ContactTypes = new List<ContactTypes> { ContactTypes.ExternalDoctor }, Name = doctor });
                    Assert.Equal(new[] { "123456789", string.Empty }, doctors.OrderBy(c => c.ContactID).Select(c => ((ExternalDoctor)c).LANR));
                    Assert.Equal(second.ContactID, proxy.GetEmergencyContactByPatientID(patient).ContactID);

                    Assert.True(proxy.IsContactInUse(new ContactRequest { ContactId = first.ContactID, ContactTypes = new List<ContactTypes>() }));
                    proxy.DeleteContactWithPatientAssoc(first.ContactID, patient);
                    Assert.Equal(new[] { employer.ContactID, second.ContactID }, proxy.GetContacts(patient).Select(c => c.ContactID).OrderBy(i => i));
                }
            }
            finally
            {
                RoundRobinServiceTests.Run("DELETE c FROM Contact c JOIN PatientContactAssoc a ON a.ContactID = c.ContactID WHERE a.PatientID = " + patient);
                DeletePatients(patient);
            }
        }

        /// <summary>
        /// An address of the kind 'Sonstiger Kontakt', stored as 049's address dialog stores it
        /// (ContactTypes.Other), comes back with the full patient.
        /// </summary>
        [Fact]
        public void AnOtherContactComesBackWithThePatient()
        {
            long patient = AddPatient("Sonstig");
            try
            {
                using (ContactServiceProxy proxy = _Host.Address(new ContactServiceProxy(), "ContactService"))
                {
                    proxy.CreateContactForPatient(new OtherContact { ContactID = -1, Name = "Hafenbetrieb Nord", ContactType = ContactTypes.Other }, patient);
                }
                using (PatientManagementServiceProxy proxy = Patients())
                {
                    Assert.Equal("Hafenbetrieb Nord", proxy.GetFullPatientByID(patient).Contacts.Single().Name);
                }
            }
            finally
            {
                RoundRobinServiceTests.Run("DELETE c FROM Contact c JOIN PatientContactAssoc a ON a.ContactID = c.ContactID WHERE a.PatientID = " + patient);
                DeletePatients(patient);
            }
        }

        /// <summary>
        /// A relative made as 049's 'Kontakt hinzufügen' makes it (the Relative given the kind
        /// Unspecified) and linked as a daughter comes back with the patient as its relation.
        /// </summary>
        [Fact]
        public void ARelativeComesBackWithThePatient()
        {
            long patient = AddPatient("Tochter");
            try
            {
                Relative daughter = new Relative(-1, true, null, null, null, null, "Druckmann", "Mia", null, null, null, null, null, null,
                    null, null, null, null, null, null, ContactTypes.Unspecified, null, false);
                using (ContactServiceProxy proxy = _Host.Address(new ContactServiceProxy(), "ContactService"))
                    proxy.CreateContactWithRelationAssoc(new Relation(patient, daughter, RelationType.Daughter));
                using (PatientManagementServiceProxy proxy = Patients())
                {
                    Relation read = proxy.GetFullPatientByID(patient).Relations.Single();
                    Assert.Equal(new object[] { RelationType.Daughter, "Mia" }, new object[] { read.RelationType, read.Person.FirstName });
                }
            }
            finally
            {
                RoundRobinServiceTests.Run("DELETE c FROM Contact c JOIN PatientContactAssoc a ON a.ContactID = c.ContactID WHERE a.PatientID = " + patient);
                DeletePatients(patient);
            }
        }

        /// <summary>
        /// A doctor linked to a patient (049's "Arzt hinzufügen") comes back with the full patient
        /// as its treatment relation and among its contacts, where a second link is looked for.
        /// </summary>
        [Fact]
        public void ADoctorLinkedToAPatientComesBackWithThePatient()
        {
            long patient = AddPatient("Arzt");
            try
            {
                using (ContactServiceProxy proxy = _Host.Address(new ContactServiceProxy(), "ContactService"))
                {
                    Contact doctor = proxy.CreateContact(new ExternalDoctor { ContactID = -1, Name = "Brandt", FirstName = "Jonas" });
                    proxy.AddPatientContactAssoc(patient, doctor.ContactID);
                }
                using (PatientManagementServiceProxy proxy = Patients())
                {
                    Patient full = proxy.GetFullPatientByID(patient);
                    Assert.Equal("Brandt", ((ExternalDoctor)full.TreatmentRelations.Single().Contact).Name);
                    Assert.Contains(full.Contacts, c => c.ContactID == full.TreatmentRelations[0].Contact.ContactID);
                }
            }
            finally
            {
                RoundRobinServiceTests.Run("DELETE c FROM Contact c JOIN PatientContactAssoc a ON a.ContactID = c.ContactID WHERE a.PatientID = " + patient);
                DeletePatients(patient);
            }
        }

        /// <summary>Two history entries listed newest first, with the latest value of each measurement; deleted.</summary>
        [Fact]
        public void APatientsHistoryGivesItsLatestValues()
        {
            long patient = AddPatient("Verlauf");
            try
            {
                using (PatientHistoryServiceProxy proxy = _Host.Address(new PatientHistoryServiceProxy(), "PatientHistoryService"))
                {
                    proxy.CreatePatientHistoryEntry(new PatientHistoryEntry { PatientID = patient, BPSyst = 140, BPDiast = 90, Weight = 80 });
                    System.Threading.Thread.Sleep(1100);
                    proxy.CreatePatientHistoryEntry(new PatientHistoryEntry { PatientID = patient, BPSyst = 125, Height = 180 });
                    Assert.Equal(new int?[] { 125, 140 }, proxy.GetPatientHistory(patient).Select(h => h.BPSyst));
                    LastPatientHistoryEntryDates last = proxy.GetLastPatientHistoryEntryDates(patient);
                    Assert.Equal(new object[] { 125, 180 }, new object[] { last.LastBPSyst, last.LastHeight });
                    proxy.DeletePatientHistory(patient);
                    Assert.Empty(proxy.GetPatientHistory(patient));
                }
            }
            finally
            {
                DeletePatients(patient);
            }
        }

        /// <summary>A patient's two links: created, one changed, one deleted.</summary>
        [Fact]
        public void APatientsLinksAreCreatedChangedAndDeleted()
        {
            long patient = AddPatient("Link");
            try
            {
                using (PatientLinkServiceProxy proxy = _Host.Address(new PatientLinkServiceProxy(), "PatientLinkService"))
                {
                    long portal = proxy.CreatePatientLink(new PatientLink { PatientID = patient, LinkType = LinkTypes.PatientLink, LinkValue = "https://portal.test", Login = "erika" });
                    long other = proxy.CreatePatientLink(new PatientLink { PatientID = patient, LinkType = LinkTypes.Relationship, LinkValue = "4711" });
                    PatientLink read = proxy.GetPatientLinks(patient).Single(l => l.PatientLinkID == portal);
                    read.Note = "Befundportal";
                    proxy.UpdatePatientLink(read);
                    proxy.DeletePatientLink(other);
                    Assert.Equal("Befundportal", proxy.GetPatientLinks(patient).Single().Note);
                }
            }
            finally
            {
                DeletePatients(patient);
            }
        }

        /// <summary>A patient's recalls are listed by patient and state.</summary>
        [Fact]
        public void APatientsRecallsAreListedByState()
        {
            long patient = AddPatient("Recall");
            try
            {
                using (PatientManagementServiceProxy proxy = Patients())
                {
                    proxy.RecallToDB(new Recall { PatientId = patient, CostCenterId = 1, Description = "Kontrolle", RecallState = RecallState.Open, TargetDate = DateTime.Today.AddDays(30) });
                    proxy.RecallToDB(new Recall { PatientId = patient, CostCenterId = 1, Description = "Impfung", RecallState = RecallState.Done, TargetDate = DateTime.Today.AddDays(60) });
                    Assert.Equal(2, proxy.RecallGetList(new RecallRequest { PatientId = patient }).Data.Count);
                    Assert.Equal("Impfung", proxy.RecallGetList(new RecallRequest { PatientId = patient, RecallState = RecallState.Done }).Data.Single().Description);
                }
            }
            finally
            {
                DeletePatients(patient);
            }
        }

        /// <summary>
        /// A card read again (no cost-bearer file: no IK for its VKNR) finds its stored patient by
        /// name and birth date, rated as 049's admission (PatientManager.FindByKVK) reads it.
        /// </summary>
        [Fact]
        public void ACardReadAgainFindsItsPatientByNameAndBirthDate()
        {
            string name = "Holm" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Patient patient;
            using (PatientManagementServiceProxy proxy = Patients())
                patient = proxy.CreateNewPatient(new Patient { Name = name, FirstName = "Greta", BirthDate = "12031975", Gender = GenderDef.Female });
            try
            {
                List<EvaluatedKVKSearchResult> found;
                using (KvkServiceProxy kvks = _Host.Address(new KvkServiceProxy(), "KvkService"))
                    found = kvks.MatchPatientsWithKVK(new KVK { Name = name, FirstName = "Greta", DateOfBirth = "12031975", VKNR = "00001",
                        MembershipID = "A123456780", CostCenterId = patient.CostCenterId });
                Assert.Equal(patient.PatientID, found.Single().MatchedPatient.PatientID);
                Assert.Equal(KVKMatchQuality.NamesAndBirthdateMatched, found.Single().MatchQuality);
            }
            finally
            {
                DeletePatients(patient.PatientID);
            }
        }

        /// <summary>
        /// Merging: the old patient's card and CAVE go to the new patient, the old patient is gone;
        /// moving a patient with an id of 0 is refused.
        /// </summary>
        [Fact]
        public void AMergedPatientsDataGoesToTheRemainingPatient()
        {
            long old = AddPatient("Alt"), remaining = AddPatient("Neu");
            try
            {
                using (KvkServiceProxy kvks = _Host.Address(new KvkServiceProxy(), "KvkService"))
                    kvks.InsertKVK(new KVK { PatientID = old, MembershipID = "M123456789", Quarter = new DateTime(2026, 10, 1), LastRead = new DateTime(2026, 10, 2) });
                using (PatientManagementServiceProxy proxy = Patients())
                {
                    proxy.CreateCave(new Cave { PatientID = old, Text = "Jod", SensitiveText = string.Empty });
                    Assert.True(proxy.MergeSubtables(old, remaining).MergeWasSuccessful);
                    Assert.True(proxy.MergePatientTable(old, remaining).MergeWasSuccessful);
                    Assert.Null(proxy.GetPatientByID(old));
                    Patient merged = proxy.GetFullPatientByID(remaining);
                    Assert.Equal(new object[] { "M123456789", "Jod" }, new object[] { merged.KVKs.Single().MembershipID, merged.Cave.Text });
                    Assert.ThrowsAny<SoapException>(() => proxy.MovePatientToOtherCostCenter(0, 1, remaining));
                }
            }
            finally
            {
                DeletePatients(old, remaining);
            }
        }
    }
}
