using System;
using System.Collections.Generic;
using System.Drawing;
using System.Web.Services.Protocols;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.WoundDocumentation;
using Dorrezo.Evlerio.Beo.WoundDocumentation.SpecificDocumentation;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract.Phr;
using Dorrezo.Evlerio.Services.Legacy.Contract.WoundDocumentation;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>083's proxy against the host's WoundDocService (103 WoundDocumentationDataAccess) and MariaDB.</summary>
    public class WoundDocServiceTests : IClassFixture<DoctorHostFixture>
    {
        private readonly HostFixture _Host;
        private readonly long _Doctor;

        public WoundDocServiceTests(DoctorHostFixture fixture)
        {
            _Host = fixture.Host;
            _Doctor = fixture.Doctor;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        private WoundDocServiceProxy Proxy()
        {
            return _Host.Address(new WoundDocServiceProxy(), "WoundDocService");
        }

        /// <summary>A patient with an insurance card, whose cost center the loaded documentation takes.</summary>
        private static long AddPatient(string name)
        {
            RoundRobinServiceTests.Run("INSERT INTO Patient (PatientNumber, PatientGuid, OrganisationID, CostCenterId, Name, FirstName, BirthDate, Gender) "
                + "SELECT 0, UUID(), o.PartyID, 0, '" + name + "', 'Hans', '03041955', 1 FROM SecOrganisation o WHERE o.Token = 'TESTORG'");
            RoundRobinServiceTests.Run("INSERT INTO KVK (PatientID, MembershipID) SELECT PatientID, 'A123456780' FROM Patient WHERE Name = '" + name + "'");
            using (DbContext context = new DbContext())
            using (DBCommandWrapper select = context.GetSqlStringCommandWrapper("SELECT PatientID FROM Patient WHERE Name = '" + name + "'"))
                return Convert.ToInt64(context.ExecuteScalar(select));
        }

        private static void RemovePatient(string name)
        {
            string docs = "SELECT w.WoundDocumentationID FROM WoundDocumentation w JOIN Patient p ON p.PatientID = w.PatientID WHERE p.Name = '" + name + "'";
            RoundRobinServiceTests.Run("DELETE FROM WoundSpecificDocumentation WHERE WoundDocumentationID IN (" + docs + ")");
            RoundRobinServiceTests.Run("DELETE FROM WoundPhotoDocument WHERE WoundDocumentID IN (" + docs + ")");
            RoundRobinServiceTests.Run("DELETE FROM WoundDocumentation WHERE PatientID IN (SELECT PatientID FROM Patient WHERE Name = '" + name + "')");
            RoundRobinServiceTests.Run("DELETE FROM KVK WHERE PatientID IN (SELECT PatientID FROM Patient WHERE Name = '" + name + "')");
            RoundRobinServiceTests.Run("DELETE FROM Patient WHERE Name = '" + name + "'");
        }

        private static WoundSpecificDocumentation Specific(string localisation, int daysAgo)
        {
            WoundSpecificDocumentation specific = new WoundSpecificDocumentation { Localisation = localisation, WoundLength = 3, DocumentationDate = DateTime.Today.AddDays(-daysAgo) };
            specific.WoundBorder.Nekrose = true;
            return specific;
        }

        /// <summary>
        /// A documentation saved as 074 saves it (two wound-specific documentations and a photo,
        /// whose picture the binary persistence service keeps) is loaded, updated through the
        /// record entry it was opened from, and deleted with its entry.
        /// </summary>
        [Fact]
        public void ASavedDocumentationIsLoadedUpdatedAndDeleted()
        {
            string name = "Wunde" + Guid.NewGuid().ToString("N").Substring(0, 8);
            long patient = AddPatient(name);
            World.Initialize(_Host.Address(new Dorrezo.Evlerio.Security.Security(), "Security"));
            try
            {
                using (WoundDocServiceProxy proxy = Proxy())
                using (PhrServiceProxy phr = _Host.Address(new PhrServiceProxy(), "Phr"))
                {
                    proxy.DeleteWoundDocumentation(long.MaxValue); // an unknown documentation: nothing to delete (the practice's entry type is made)
                    Patient owner = new Patient { PatientID = patient, Name = name, FirstName = "Hans", BirthDate = "03041955", TreatmentRelations = new List<TreatmentRelation>() };
                    WoundDoc doc = new WoundDoc(owner, CareProvider.FindByID(_Doctor)) { UserId = 1 };
                    doc.SpecificDocumentations.Add(Specific("Ferse links", 2));
                    doc.SpecificDocumentations.Add(Specific("Unterschenkel", 1));
                    doc.PhotoList.Add(new PhotoDocument("Aufnahme", new Bitmap(4, 3), null, DateTime.Today));
                    PatientRecordEntry entry = new PatientRecordEntry { PatientId = patient, EntryDetail = doc, DetailText = doc.ToPatientRecordString(),
                        EntryType = phr.GetEntryTypeBySystemEntryType(doc.SystemEntryType), ThirdPartyId = string.Empty,
                        TimeInserted = DateTime.Now, UserId = 1, CostCenterId = 1 };
                    entry = proxy.SaveWoundDocumentation(entry);
                    long id = ((WoundDoc)entry.EntryDetail).Id.Value;

                    WoundDoc read = proxy.LoadWoundDocumentation(id, entry.IdEntry);
                    Assert.Equal(patient, read.Patient.PatientID);
                    Assert.Equal(_Doctor, read.DoctorId);
                    Assert.Equal(entry.IdEntry, read.PatientRecordEntryId);
                    Assert.Equal(new[] { "Unterschenkel", "Ferse links" }, read.SpecificDocumentations.ConvertAll(s => s.Localisation));
                    Assert.True(read.SpecificDocumentations[0].WoundBorder.Nekrose);
                    Assert.Equal(4, Assert.Single(read.PhotoList).Image.Width);

                    read.SpecificDocumentations.RemoveAt(1);
                    entry.EntryDetail = read;
                    proxy.UpdateWoundDocumentation(entry);
                    Assert.Equal("Unterschenkel", Assert.Single(proxy.LoadWoundDocumentation(id, null).SpecificDocumentations).Localisation);

                    proxy.DeleteWoundDocumentation(id);
                    Assert.Contains("Document reference missing", Assert.Throws<SoapException>(() => proxy.LoadWoundDocumentation(id, null)).Message);
                    Assert.Null(phr.GetPatientRecordEntryByIdEntryDetail(id, doc.SystemEntryType));
                }
            }
            finally
            {
                World.TearDown();
                RemovePatient(name);
            }
        }

        /// <summary>
        /// The data layer's checks: a documentation without its user is not saved; one loaded
        /// without the record entry it was opened from is not updated.
        /// </summary>
        [Fact]
        public void ADocumentationWithoutUserOrRecordEntryIsRefused()
        {
            string name = "Wunde" + Guid.NewGuid().ToString("N").Substring(0, 8);
            long patient = AddPatient(name);
            World.Initialize(_Host.Address(new Dorrezo.Evlerio.Security.Security(), "Security"));
            try
            {
                using (WoundDocServiceProxy proxy = Proxy())
                {
                    Patient owner = new Patient { PatientID = patient, Name = name, BirthDate = "03041955", TreatmentRelations = new List<TreatmentRelation>() };
                    WoundDoc doc = new WoundDoc(owner, CareProvider.FindByID(_Doctor));
                    PatientRecordEntry entry = new PatientRecordEntry { PatientId = patient, EntryDetail = doc, ThirdPartyId = string.Empty, TimeInserted = DateTime.Now };
                    Assert.Contains("doc.UserId", Assert.Throws<SoapException>(() => proxy.SaveWoundDocumentation(entry)).Message);

                    long id;
                    using (DbContext context = new DbContext())
                    using (DBCommandWrapper insert = context.GetSqlStringCommandWrapper(
                        "INSERT INTO WoundDocumentation (PatientID, CareProviderID, UserID) VALUES (" + patient + ", " + _Doctor + ", 1); SELECT CAST(LAST_INSERT_ID() AS SIGNED)"))
                        id = Convert.ToInt64(context.ExecuteScalar(insert));
                    entry.EntryDetail = proxy.LoadWoundDocumentation(id, null);
                    Assert.Contains("update", Assert.Throws<SoapException>(() => proxy.UpdateWoundDocumentation(entry)).Message);
                }
            }
            finally
            {
                World.TearDown();
                RemovePatient(name);
            }
        }
    }
}
