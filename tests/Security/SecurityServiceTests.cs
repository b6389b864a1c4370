using System.Data;
using System.Web.Services.Protocols;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Client;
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
            }
        }

        /// <summary>Takes the test practice out again: with another practice in the database its plain login names would name no user.</summary>
        internal static void RemoveTestUser()
        {
            Execute("DELETE FROM SecUser WHERE Token = 'TST1'; DELETE FROM SecOrganisation WHERE Token = 'TESTORG'");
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

        private static void Run(DbContext context, string sql)
        {
            using (DBCommandWrapper cmd = context.GetSqlStringCommandWrapper(sql))
                context.ExecuteNonQuery(cmd);
        }
    }
}
