using System;
using System.Linq;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.RoundRobin;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.RoundRobin.Contract;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>084's proxy against the host's RoundRobin service (103 RoundRobinData) and MariaDB.</summary>
    public class RoundRobinServiceTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _Host;

        public RoundRobinServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        [Fact]
        public void ACostCentersCertificatesAreStoredPerMaterialAndFoundByGop()
        {
            string gop = "T" + new Random().Next(10000, 99999);
            long costCenter = 900000 + new Random().Next(1, 99999);
            // The catalogue (the master file's certificates and materials) is the practice's data.
            Run("INSERT INTO C_RV_MATERIAL (MATERIAL_ID, Description, StammDatei_ID) VALUES (1, 'Serum', -23), (2, 'Urin', -23)");
            Run("INSERT INTO C_RV_ZERTIFIKAT (ANALYT_ID, Description, GOP, StammDatei_ID) VALUES ('GLU', 'Glucose', '" + gop + "', -23)");
            Run("INSERT INTO C_RV_ZERTIFIKAT_MATERIAL (Z_ID, M_ID) SELECT z.Z_ID, m.M_ID FROM C_RV_ZERTIFIKAT z, C_RV_MATERIAL m WHERE z.StammDatei_ID = -23 AND m.StammDatei_ID = -23");
            try
            {
                using (RoundRobinServiceProxy proxy = _Host.Address(new RoundRobinServiceProxy(), "RoundRobin"))
                {
                    Assert.Contains(proxy.GetMaterials(), m => m.Description == "Urin" && m.Material_ID == 2);

                    // Nothing selected: every material; none certified yet.
                    RVCertificate[] open = proxy.GetRVCertificates(costCenter, gop, new long[] { 0, 0 }, DateTime.MinValue);
                    Assert.Equal(new long[] { 1, 2 }, open.Select(c => c.MaterialID).ToArray());
                    Assert.All(open, c => Assert.Equal(0, c.RVCertificateID));

                    foreach (RVCertificate c in open)
                    {
                        c.CostCenterID = costCenter;
                        c.CertificateNo = "Z-" + c.MaterialID;
                        c.RVCertificateID = proxy.SaveRVCertificate(c);
                    }
                    open[1].Manufacturer = "Labor AG";
                    Assert.Equal(open[1].RVCertificateID, proxy.SaveRVCertificate(open[1]));

                    // Only the second material selected.
                    RVCertificate urin = proxy.GetRVCertificates(costCenter, gop, new long[] { 0, 1 }, DateTime.Today).Single();
                    Assert.Equal(new[] { "Z-2", "Labor AG", "GLU" }, new[] { urin.CertificateNo, urin.Manufacturer, urin.AnalytID });
                    Assert.Equal("Z-1", proxy.GetRVCertificateByID(open[0].RVCertificateID).CertificateNo);

                    Assert.True(proxy.DeleteRVCertificate(open[0].RVCertificateID));
                    Assert.False(proxy.DeleteRVCertificate(open[0].RVCertificateID));
                    Assert.Null(proxy.GetRVCertificateByID(open[0].RVCertificateID));
                }
            }
            finally
            {
                Run("DELETE FROM RVZertifikat WHERE CostCenterID = " + costCenter);
                Run("DELETE zm FROM C_RV_ZERTIFIKAT_MATERIAL zm JOIN C_RV_ZERTIFIKAT z ON z.Z_ID = zm.Z_ID WHERE z.StammDatei_ID = -23");
                Run("DELETE FROM C_RV_ZERTIFIKAT WHERE StammDatei_ID = -23; DELETE FROM C_RV_MATERIAL WHERE StammDatei_ID = -23");
            }
        }

        internal static void Run(string sql)
        {
            using (DbContext context = new DbContext())
            using (DBCommandWrapper cmd = context.GetSqlStringCommandWrapper(sql))
                context.ExecuteNonQuery(cmd);
        }
    }
}
