using System;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.Catalogs.Contract.Catalogues;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>060's proxy against the host's CatalogueService and MariaDB.</summary>
    public class CatalogueServiceTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _Host;

        public CatalogueServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        /// <summary>A catalogue type's entries come by code, without those of another type.</summary>
        [Fact]
        public void TheEntriesOfACatalogueTypeAreListed()
        {
            string system = "Test" + Guid.NewGuid().ToString("N").Substring(0, 8);
            RoundRobinServiceTests.Run("INSERT INTO CatalogueEntry (StammdateiID, CatalogType, Code, DisplayValue, CatalogSystem) VALUES "
                + "(7, 3, 'ZZ2', 'Tetanus-Diphtherie', '" + system + "'), (7, 3, 'ZZ1', 'Masern-Mumps-Röteln', '" + system + "'), (7, 1, 'ZZ3', 'Pollen', '" + system + "')");
            try
            {
                CatalogueEntryBase[] entries;
                using (CatalogueServiceProxy proxy = _Host.Address(new CatalogueServiceProxy(), "CatalogueService"))
                    entries = proxy.GetPossibleCatalogueValues(new CatalogueCodeParams { CatalogueType = CatalogType.VaccinationCombination });
                CatalogueEntryBase[] mine = Array.FindAll(entries, e => e.CatalogSystem == system);
                Assert.Equal(new[] { "ZZ1", "ZZ2" }, Array.ConvertAll(mine, e => e.Code));
                Assert.Equal("Masern-Mumps-Röteln", mine[0].DisplayValue);
                Assert.Equal(CatalogType.VaccinationCombination, mine[0].CatalogType);
                Assert.Equal(7L, mine[0].StammdateiID);
            }
            finally
            {
                RoundRobinServiceTests.Run("DELETE FROM CatalogueEntry WHERE CatalogSystem = '" + system + "'");
            }
        }
    }
}
