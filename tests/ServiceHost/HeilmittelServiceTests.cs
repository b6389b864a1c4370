using System;
using System.Linq;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.Heilmittel;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.Heilmittel.Contract;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>052's remedy proxy against the host's Heilmittel service (103's HeilmittelData) and MariaDB.</summary>
    public class HeilmittelServiceTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _Host;

        public HeilmittelServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        [Fact]
        public void ThePriceListValidOnADate()
        {
            string type = "HMPreise";
            DateTime[] validFrom = { new DateTime(1990, 1, 1), new DateTime(1990, 7, 1) };
            try
            {
                for (int i = 0; i < validFrom.Length; i++)
                {
                    HMPreise prices = new HMPreise { Items = new[] { new HMPreiseHMP { HMP4 = "X050" + i, Hoechstpreis = "12,50" } } };
                    Run("INSERT INTO RemedyCatalog (Type, ValidFrom, Version, Content) VALUES ('HMPreise', @validFrom, @version, @content)",
                        validFrom[i], "V" + i, ContainerTools.SerializeObjectToXml(prices));
                }
                using (HeilmittelServiceProxy proxy = _Host.Address(new HeilmittelServiceProxy(), "Heilmittel"))
                {
                    Assert.Equal("X0501", proxy.GetRemedyPricelist(new DateTime(1990, 9, 1)).Items.Single().HMP4);
                    Assert.Equal("X0500", proxy.GetRemedyPricelist(new DateTime(1990, 6, 30)).Items.Single().HMP4);
                    Assert.Equal("V1", proxy.GetRemedyVersion(type, new DateTime(1991, 1, 1)));
                    Assert.Null(proxy.GetRemedyPricelist(new DateTime(1989, 12, 31)));
                }
            }
            finally
            {
                Run("DELETE FROM RemedyCatalog WHERE Type = 'HMPreise' AND ValidFrom < '1991-01-01'", DateTime.MinValue, null, null);
            }
        }

        [Fact]
        public void OwnPricesAreSavedListedAndDeleted()
        {
            using (HeilmittelServiceProxy proxy = _Host.Address(new HeilmittelServiceProxy(), "Heilmittel"))
            {
                long kept = proxy.SaveOwnPriceInList(new OwnPriceForHeilmittel { RemedyPositionNumber = "T0001", HoechstpreisInCent = 1250, Gueltig_ab = DateTime.Today, DoNotDelete = true });
                long other = proxy.SaveOwnPriceInList(new OwnPriceForHeilmittel { RemedyPositionNumber = "T0002", HoechstpreisInCent = 990, Gueltig_ab = DateTime.Today });

                Assert.Equal(new[] { kept, other }, proxy.GetOwnPricelist(false).Where(p => p.RemedyPositionNumber.StartsWith("T000")).Select(p => p.RemedyPriceID));
                Assert.Contains(proxy.GetOwnPricelist(true), p => p.RemedyPriceID == kept && p.HoechstpreisInCent == 1250);
                Assert.DoesNotContain(proxy.GetOwnPricelist(true), p => p.RemedyPriceID == other);

                Assert.True(proxy.DeleteOwnPricelistItem(kept));
                Assert.True(proxy.DeleteOwnPricelistItem(other));
                Assert.False(proxy.DeleteOwnPricelistItem(other));
            }
        }

        private static void Run(string sql, DateTime validFrom, string version, string content)
        {
            using (DbContext context = new DbContext())
            using (DBCommandWrapper cmd = context.GetSqlStringCommandWrapper(sql))
            {
                cmd.AddInParameter("@validFrom", System.Data.DbType.Date, validFrom);
                cmd.AddInParameter("@version", System.Data.DbType.String, version);
                cmd.AddInParameter("@content", System.Data.DbType.String, content);
                context.ExecuteNonQuery(cmd);
            }
        }
    }
}
