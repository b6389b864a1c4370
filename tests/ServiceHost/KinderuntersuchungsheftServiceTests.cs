using System;
using System.Web.Services.Protocols;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.Legacy.Contract.Kinderuntersuchungsheft;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>083's booklet proxy against the host's KinderuntersuchungsheftService (103 KinderuntersuchungsheftDataAccess) and MariaDB.</summary>
    public class KinderuntersuchungsheftServiceTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _Host;
        private readonly string _Name = "Kind" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public KinderuntersuchungsheftServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        private long AddPatient(string name, string birthDate)
        {
            RoundRobinServiceTests.Run("INSERT INTO Patient (PatientNumber, PatientGuid, OrganisationID, CostCenterId, Name, FirstName, BirthDate, Gender) "
                + "SELECT 0, UUID(), o.PartyID, 0, '" + name + "', 'Mia', '" + birthDate + "', 2 FROM SecOrganisation o WHERE o.Token = 'TESTORG'");
            return Convert.ToInt64(Scalar("SELECT PatientID FROM Patient WHERE Name = '" + name + "'"));
        }

        private static object Scalar(string sql)
        {
            using (DbContext context = new DbContext())
            using (DBCommandWrapper select = context.GetSqlStringCommandWrapper(sql))
                return context.ExecuteScalar(select);
        }

        /// <summary>
        /// A child's new booklet is stored with its first examination and its record entry, loaded
        /// back, updated and deleted with its entry; a second booklet and one for an adult are refused.
        /// </summary>
        [Fact]
        public void AChildsBookletIsCreatedSavedLoadedUpdatedAndDeleted()
        {
            bool addedType = Convert.ToInt64(Scalar("SELECT COUNT(*) FROM EntryType WHERE SystemType = " + (int)SystemEntryType.Kinderuntersuchungsheft)) == 0;
            long child = AddPatient(_Name, DateTime.Today.AddYears(-1).ToString("ddMMyyyy"));
            long adult = AddPatient(_Name + "Alt", "03041955");
            try
            {
                using (KinderuntersuchungsheftServiceProxy proxy = _Host.Address(new KinderuntersuchungsheftServiceProxy(), "KinderuntersuchungsheftService"))
                {
                    KinderuntersuchungsheftBO booklet = proxy.CreateKinderuntersuchungsheft(child);
                    Assert.Equal(child, booklet.PatientId);
                    Assert.Null(booklet.Id);
                    DateTime u1 = DateTime.Today.AddYears(-1);
                    booklet.U1BOInstanz.Date = u1;

                    EntryType type = new EntryType { IdEntryType = Convert.ToInt64(Scalar("SELECT MIN(IdEntryType) FROM EntryType WHERE SystemType = " + (int)SystemEntryType.Kinderuntersuchungsheft)) };
                    PatientRecordEntry entry = new PatientRecordEntry { PatientId = child, EntryDetail = booklet, EntryType = type, ThirdPartyId = string.Empty, TimeInserted = DateTime.Now, DetailText = "KUH" };
                    long[] ids = proxy.SaveKinderuntersuchungsheft(entry);
                    Assert.Equal(ids[1], Convert.ToInt64(Scalar("SELECT IdEntryDetail FROM PatientRecordEntry WHERE IdEntry = " + ids[0])));

                    KinderuntersuchungsheftBO loaded = proxy.LoadKinderuntersuchungsheft(ids[1], ids[0]);
                    Assert.Equal(new object[] { ids[1], child, u1, ids[0] }, new object[] { loaded.Id, loaded.PatientId, loaded.U1BOInstanz.Date.Value.Date, loaded.ReferencedRecordEntryId });

                    DateTime u2 = DateTime.Today.AddMonths(-11);
                    loaded.U2BOInstanz.Date = u2;
                    entry.IdEntry = ids[0];
                    entry.EntryDetail = loaded;
                    Assert.Equal(ids[1], proxy.UpdateKinderuntersuchungsheft(entry));
                    Assert.Equal(u2, proxy.LoadKinderuntersuchungsheft(ids[1], null).U2BOInstanz.Date.Value.Date);

                    Assert.Throws<SoapException>(() => proxy.CreateKinderuntersuchungsheft(child));
                    Assert.Throws<SoapException>(() => proxy.CreateKinderuntersuchungsheft(adult));

                    proxy.DeleteKinderuntersuchungsheft(ids[1]);
                    Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM PatientRecordEntry WHERE IdEntry = " + ids[0])));
                    Assert.Throws<SoapException>(() => proxy.LoadKinderuntersuchungsheft(ids[1], null));
                }
            }
            finally
            {
                RoundRobinServiceTests.Run("DELETE FROM PatientRecordEntry WHERE PatientID IN (" + child + ", " + adult + ");"
                    + "DELETE FROM KinderUHeftDocumentation WHERE PatientId = " + child + "; DELETE FROM Patient WHERE PatientID IN (" + child + ", " + adult + ")"
                    + (addedType ? "; DELETE FROM EntryType WHERE SystemType = " + (int)SystemEntryType.Kinderuntersuchungsheft : ""));
            }
        }
    }
}
