using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Web.Services.Protocols;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Tests.ServiceHost;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Security
{
    /// <summary>The client's Security proxy against the host: the world it loads and the user check of every call.</summary>
    public class SecurityServiceTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _Host;

        public SecurityServiceTests(HostFixture host)
        {
            _Host = host;
            AddTestUser();
        }

        /// <summary>The test user's login: the organisation's token names it also where a practice has its own organisation in the database.</summary>
        internal const string Login = "TESTORG\\anna";

        /// <summary>The practice "Testpraxis" (TESTORG) with the user anna, password "geheim", unless there.</summary>
        internal static void AddTestUser()
        {
            using (DbContext context = new DbContext())
            {
                using (DBCommandWrapper cmd = context.GetSqlStringCommandWrapper("SELECT COUNT(*) FROM SecUser WHERE Token = 'TST1' AND Type = 1"))
                {
                    if (System.Convert.ToInt64(context.ExecuteScalar(cmd)) > 0)
                        return;
                }
                RemoveTestUser();
                Run(context, "INSERT INTO SecOrganisation (Name, Token, Street, Postcode, City) VALUES ('Testpraxis', 'TESTORG', 'Hauptstr. 1', '10115', 'Berlin')");
                // The password as the client sends it: MD5 hex of "geheim".
                // A practice's user (UserTypes.User): the client's start builds the search menu only for a user of a type.
                Run(context, "INSERT INTO SecUser (OrganisationID, Name, Password, Type, Token, FirstName, LastName) " +
                    "SELECT PartyID, 'anna', '" + AppRuntime.HashPassword("geheim") + "', 1, 'TST1', 'Anna', 'Test' FROM SecOrganisation WHERE Token = 'TESTORG'");
                // Its doctor and cost center, in which the doctor bills and anna works (the README's practice).
                Run(context, "INSERT INTO SecCareProvider (OrganisationID, Name, FirstName, Token) SELECT PartyID, 'Test', 'Anna', 'DRAT' FROM SecOrganisation WHERE Token = 'TESTORG'");
                Run(context, "INSERT INTO SecCostCenter (OrganisationID, Name, Phone, BSNR, AbrechnungsArtGesetzlich) " +
                    "SELECT PartyID, 'Testpraxis', '030 123456', '721234500', TRUE FROM SecOrganisation WHERE Token = 'TESTORG'");
                Run(context, "INSERT INTO SecAccountInfo (CostCenterID, CareProviderID, AccountingMode) SELECT c.PartyID, p.PartyID, 1 " +
                    "FROM SecCostCenter c JOIN SecCareProvider p ON p.OrganisationID = c.OrganisationID WHERE p.Token = 'DRAT' AND c.Name = 'Testpraxis'");
                Run(context, "INSERT INTO SecCostCenterUser (CostCenterID, UserID, AbrechnungsArtGesetzlich) " +
                    "SELECT c.PartyID, u.PartyID, TRUE FROM SecCostCenter c JOIN SecUser u ON u.OrganisationID = c.OrganisationID " +
                    "WHERE u.Token = 'TST1' AND c.Name = 'Testpraxis'");
            }
        }

        /// <summary>Takes the test practice out again: with another practice in the database its plain login names would name no user.</summary>
        internal static void RemoveTestUser()
        {
            Execute("DELETE a FROM SecAccountInfo a JOIN SecCareProvider p ON p.PartyID = a.CareProviderID WHERE p.Token = 'DRAT'; " +
                "DELETE FROM SecCareProvider WHERE Token = 'DRAT'; " +
                "DELETE r FROM SecCostCenterUser r JOIN SecUser u ON u.PartyID = r.UserID WHERE u.Token = 'TST1'; " +
                "DELETE c FROM SecCostCenter c JOIN SecOrganisation o ON o.PartyID = c.OrganisationID WHERE o.Token = 'TESTORG' AND c.Name = 'Testpraxis'; " +
                "DELETE FROM SecUser WHERE Token = 'TST1'; DELETE FROM SecOrganisation WHERE Token = 'TESTORG'");
        }

        internal static void Execute(string sql)
        {
            using (DbContext context = new DbContext())
                Run(context, sql);
        }

        [Fact]
        public void WorldLoadsForTheUserAndAWrongPasswordIsRefused()
        {
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
            DataSet world = _Host.Address(new Dorrezo.Evlerio.Security.Security(), "Security").GetWorld();
            DataRow organisation = world.Tables[0].Select("Token = 'TESTORG'")[0];
            Assert.Equal("anna", organisation.GetChildRows("OrganisationUser")[0]["Name"]);

            AppRuntime.SetContextData(SecurityServiceTests.Login, "falsch", 0);
            SoapHeaderException refused = Assert.Throws<SoapHeaderException>(
                () => _Host.Address(new Dorrezo.Evlerio.Security.Security(), "Security").GetWorld());
            Assert.Equal("FailedAuthentication", refused.Code.Name);
        }

        [Fact]
        public void AUsersChangeAndNewPasswordAreSavedAndReadBack()
        {
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
            Dorrezo.Evlerio.Security.Security proxy = _Host.Address(new Dorrezo.Evlerio.Security.Security(), "Security");
            long id = System.Convert.ToInt64(proxy.GetWorld().Tables["User"].Select("Token = 'TST1'")[0]["PartyID"]);
            UserData data = UserData.Default;
            data.Name = "anna";
            data.Token = "TST1";
            data.Type = UserTypes.User;
            data.FirstName = "Annemarie";
            data.LastName = "Test";
            data.Password = AppRuntime.HashPassword("neu");
            try
            {
                proxy.SetUserGroup(id, new long[0]);
                proxy.UpdateUser(id, data);
                AppRuntime.SetContextData(SecurityServiceTests.Login, "neu", 0);
                // Read back through the proxy configured before the change, as the session's services and business objects hold theirs.
                DataRow saved = proxy.GetWorld().Tables["User"].Select("Token = 'TST1'")[0];
                Assert.Equal("Annemarie", saved["FirstName"]);
            }
            finally
            {
                Execute("UPDATE SecUser SET FirstName = 'Anna', Password = '" + AppRuntime.HashPassword("geheim") + "' WHERE Token = 'TST1'");
            }
        }

        [Fact]
        public void ACostCentersChangeAndItsUserRelationAreSavedAndReadBack()
        {
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
            Dorrezo.Evlerio.Security.Security proxy = _Host.Address(new Dorrezo.Evlerio.Security.Security(), "Security");
            DataSet world = proxy.GetWorld();
            DataRow row = world.Tables["CostCenter"].Select("Name = 'Testpraxis'")[0];
            CostCenterData data = CostCenterData.Default;
            data.Name = "Testpraxis";
            data.Phone = "030 123456";
            data.BSNR = "721234500";
            data.AbrechnungsArtGesetzlich = true;
            data.City = "Hamburg";
            CostCenterUserRelationData relation = CostCenterUserRelationData.Default;
            relation.CostCenterID = System.Convert.ToInt64(row["PartyID"]);
            relation.UserID = System.Convert.ToInt64(world.Tables["User"].Select("Token = 'TST1'")[0]["PartyID"]);
            relation.ZugriffGesetzlich = true;
            relation.ZugriffPrivat = true;
            try
            {
                proxy.UpdateCostCenter(relation.CostCenterID, data);
                proxy.CreateCostCenterUserRelation(relation);
                world = proxy.GetWorld();
                Assert.Equal("Hamburg", world.Tables["CostCenter"].Select("Name = 'Testpraxis'")[0]["City"]);
                Assert.True(System.Convert.ToBoolean(world.Tables["CostCenterUser"].Select("UserID = " + relation.UserID)[0]["AbrechnungsArtPrivat"]));
            }
            finally
            {
                Execute("UPDATE SecCostCenter SET City = NULL WHERE PartyID = " + relation.CostCenterID + "; " +
                    "UPDATE SecCostCenterUser SET AbrechnungsArtPrivat = FALSE WHERE UserID = " + relation.UserID);
            }
        }

        [Fact]
        public void ACareProvidersChangeAndNumberAreSavedAndReadBack()
        {
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
            Dorrezo.Evlerio.Security.Security proxy = _Host.Address(new Dorrezo.Evlerio.Security.Security(), "Security");
            long id = System.Convert.ToInt64(proxy.GetWorld().Tables["CareProvider"].Select("Token = 'DRAT'")[0]["PartyID"]);
            CareProviderData data = CareProviderData.Default;
            data.Name = "Test";
            data.FirstName = "Anna";
            data.Token = "DRAT";
            data.Title = "Dr. med.";
            CareProviderNumberData number = new CareProviderNumberData();
            number.CareProviderID = id;
            number.LANR = "123456601";
            try
            {
                proxy.UpdateCareProvider(id, data);
                Assert.NotEqual(0, proxy.UpdateCareProviderNumbers(new[] { number })[0].CareProviderNumberID);
                DataSet world = proxy.GetWorld();
                Assert.Equal("Dr. med.", world.Tables["CareProvider"].Select("Token = 'DRAT'")[0]["Title"]);
                Assert.Equal("123456601", world.Tables["CareProviderNumber"].Select("CareProviderID = " + id)[0]["LANR"]);
            }
            finally
            {
                Execute("UPDATE SecCareProvider SET Title = NULL WHERE PartyID = " + id + "; DELETE FROM SecCareProviderNumber WHERE CareProviderID = " + id);
            }
        }

        /// <summary>
        /// The practice's contracts as the client's World loads them: a contract definition
        /// put into HA_ContractDefinition, parsed, and an S3C contract of S3C_Contract for the BSNR's KV.
        /// </summary>
        [Fact]
        public void ThePracticesContractDefinitionAndS3CContractAreLoaded()
        {
            Execute("INSERT INTO HA_ContractDefinition (SVD) VALUES ('<SVD><KVRegions><KVRegion OKV=\"72\" ValidFromReferenceDate=\"2020-01-01\"/></KVRegions>"
                + "<Payer><MainInsurance IK=\"109999116\" Name=\"Testkasse\"/></Payer><Contract ID=\"TEST116_HZV\" Name=\"HZV Test\" Number=\"1\" Type=\"HausarztzentrierteVersorgung\">"
                + "<FeeAnnexList><FeeAnnex Identificator=\"TEST116_HA\" Description=\"Anlage\"/></FeeAnnexList></Contract></SVD>'); "
                + "INSERT INTO S3C_Contract (ContractNumber, ContractName, ContractRegionNumber, ContractValidFrom, ContractValidUntil, ContractDataValidFrom, ContractDataValidUntil) "
                + "VALUES ('S3C_TEST116', 'S3C Test', '72', '2020-01-01', '2099-12-31', '2020-01-01', '2099-12-31')");
            try
            {
                AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
                Dorrezo.Evlerio.Security.Security proxy = _Host.Address(new Dorrezo.Evlerio.Security.Security(), "Security");
                using (GZipStream zip = new GZipStream(new MemoryStream(proxy.GetAllIntegratedCareContractsZip(true)), CompressionMode.Decompress))
                {
                    IntegratedCareContract contract = ((IntegratedCareContract[])new BinaryFormatter().Deserialize(zip)).Single(c => c.IdentifyingName == "TEST116_HZV");
                    Assert.True(contract.IsInRegion(72, DateTime.Today));
                    Assert.Equal("TEST116_HA", contract.FeeAnnexes.FeeAnnexes.Single().IdentifyingName);
                }
                Assert.Equal("S3C Test", proxy.GetAllS3CContractsByBSNR(DateTime.Today, "721234500").Single(c => c.ContractNumber == "S3C_TEST116").ContractName);
            }
            finally
            {
                Execute("DELETE FROM HA_ContractDefinition WHERE SVD LIKE '%TEST116_HZV%'; DELETE FROM S3C_Contract WHERE ContractNumber = 'S3C_TEST116'");
            }
        }

        /// <summary>
        /// The causes 100's cancellation dialog offers when a doctor's contract participation ends:
        /// one for each of CauseOfCancellationType, with the text the participation form names it by.
        /// </summary>
        [Fact]
        public void TheCausesOfCancellationAreLoaded()
        {
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
            CauseOfCancellation[] causes = _Host.Address(new Dorrezo.Evlerio.Security.Security(), "Security").GetAllCauseOfCancellation().ToArray();
            Assert.Equal(Enum.GetValues(typeof(CauseOfCancellationType)).Cast<CauseOfCancellationType>().Select(t => (long)t), causes.Select(c => c.CauseOfCancellationId));
            Assert.Equal("Rückgabe der Kassenzulassung", causes.Single(c => c.CauseOfCancellationId == (long)CauseOfCancellationType.RueckgabeKassenzulassung).Reason);
        }

        private static void Run(DbContext context, string sql)
        {
            using (DBCommandWrapper cmd = context.GetSqlStringCommandWrapper(sql))
                context.ExecuteNonQuery(cmd);
        }
    }
}
