using System;
using System.Data;
using System.Linq;
using System.Web.Services.Protocols;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.KT;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.Legacy.Contract.KT;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>083's KT proxy against the host's KTService (103's KTDataAccess) over a cost-bearer file valid from today.</summary>
    public class KTServiceTests : IClassFixture<HostFixture>
    {
        private const string Stammsatz = "0f0e0d0c-0000-4000-8000-00000000a001";
        private readonly HostFixture _Host;

        public KTServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        [Fact]
        public void FindsACostBearerByNameVknrAndIkAndKeepsPrivateOnes()
        {
            long file = 0;
            try
            {
                using (DbContext db = new DbContext())
                {
                    Run(db, "INSERT INTO KT_Stammdatei (DokumentId, Versionsnr, GueltigkeitszeitraumKtdbAnfang) VALUES ('TEST', '1', CURDATE())", null);
                    file = Convert.ToInt64(Scalar(db, "SELECT MAX(STAMMDATEI_ID) FROM KT_Stammdatei WHERE DokumentId = 'TEST'"));
                    Run(db, "INSERT INTO KT_Stammsatz (STAMMSATZ_GUID, STAMMDATEI_ID, AbrechnungsVknr_Fk2001, Kassensuchname_Fk2013) VALUES (@id, " + file + ", '97801', 'Testkasse Nord')", Stammsatz);
                    Run(db, "INSERT INTO KT_Ik (IK_GUID, STAMMSATZ_GUID, Ik_Fk2003, AbrechnungsIk) VALUES (UUID(), @id, '109780111', TRUE), (UUID(), @id, '109780122', FALSE)", Stammsatz);
                    Run(db, "INSERT INTO KT_Abrechnungsbereich (ABRECHNUNGSBEREICH_GUID, STAMMSATZ_GUID, ABRECHNUNGSBEREICH_CODE, KassennameBedruckung_Fk2002) VALUES (UUID(), @id, '00', 'Testkasse Nord Primaer')", Stammsatz);
                    Run(db, "INSERT INTO UKV2OKV (Ukv, Description_Ukv, Okv, Description_Okv, ValidFrom) VALUES (97, 'Test', 97, 'Test', '2000-01-01')", null);
                }

                using (KTServiceProxy proxy = _Host.Address(new KTServiceProxy(), "KTService"))
                {
                    DateTime today = DateTime.Today;
                    KTStammsatz byName = proxy.KTGetStammsaetzeByKassensuchname("Testkasse", today, "97", new SearchWindowFilter { ForDate = today }).KTStammsaetze.Single();
                    Assert.Equal(new Guid(Stammsatz), byName.StammsatzId);
                    Assert.Equal("109780111", byName.Ik);

                    Assert.Equal("109780111", proxy.KTGetStammsatzByVknr("97801", today).Ik);
                    Assert.Equal(new[] { "109780111", "109780122" }, proxy.KTGetStammsaetzeByIk("10978", today, new SearchWindowFilter()).Select(s => s.Ik));
                    Assert.Equal(new[] { "109780111" }, proxy.KTGetIksFromStammsatzByVKNR("97801", today, true).Select(i => i.Ik));
                    Assert.Equal("Testkasse Nord Primaer", proxy.GetKassennameBedruckung("97801", "00", today));
                    Assert.Null(proxy.KTGetStammsatzByVknr("97801", today.AddYears(-30)));
                    // 103 takes an IK of seven or nine digits only.
                    Assert.Throws<SoapException>(() => proxy.KTIkValidation("1097", "97", today));
                    // An IK the file does not hold is an unknown cost bearer (the client offers a temporary one).
                    Assert.Equal(DateRangeValidationResult.NoTransfer, proxy.KTIkValidation("109780999", "97", today).KTIkValidationResult.GueltigkeitszeitraumValidationResult);
                }

                using (KTServiceProxy proxy = _Host.Address(new KTServiceProxy(), "KTService"))
                {
                    Guid first = proxy.KTInsertPrivatStammsatz(new KTStammsatzPrivat { Kassensuchname = "Testprivat Alpha", Kurzbezeichnung = "TPA" });
                    Guid second = proxy.KTInsertPrivatStammsatz(new KTStammsatzPrivat { Kassensuchname = "Testprivat Beta", Kurzbezeichnung = "TPB" });
                    try
                    {
                        Assert.Equal(new[] { first, second }, proxy.KTGetPrivatStammsaetze(0, "Testprivat").Select(p => p.StammsatzId));
                        proxy.KTUpdatePrivatStammsatz(new KTStammsatzPrivat { StammsatzId = second, Kassensuchname = "Testprivat Gamma", Kurzbezeichnung = "TPG" });
                        Assert.Equal("Testprivat Gamma", proxy.KTGetPrivatStammsaetze(1, "TPG").Single().Kassensuchname);
                    }
                    finally
                    {
                        proxy.KTDeletePrivatStammsatzByID(first);
                        proxy.KTDeletePrivatStammsatzByID(second);
                    }
                    Assert.Empty(proxy.KTGetPrivatStammsaetze(0, "Testprivat"));
                }
            }
            finally
            {
                using (DbContext db = new DbContext())
                {
                    Run(db, "DELETE FROM KT_Abrechnungsbereich WHERE STAMMSATZ_GUID = @id", Stammsatz);
                    Run(db, "DELETE FROM KT_Ik WHERE STAMMSATZ_GUID = @id", Stammsatz);
                    Run(db, "DELETE FROM KT_Stammsatz WHERE STAMMSATZ_GUID = @id", Stammsatz);
                    Run(db, "DELETE FROM KT_Stammdatei WHERE DokumentId = 'TEST'", null);
                    Run(db, "DELETE FROM UKV2OKV WHERE Ukv = 97 AND Description_Ukv = 'Test'", null);
                }
            }
        }

        private static void Run(DbContext db, string sql, string id)
        {
            using (DBCommandWrapper cmd = db.GetSqlStringCommandWrapper(sql))
            {
                if (id != null)
                    cmd.AddInParameter("@id", DbType.String, id);
                db.ExecuteNonQuery(cmd);
            }
        }

        private static object Scalar(DbContext db, string sql)
        {
            using (DBCommandWrapper cmd = db.GetSqlStringCommandWrapper(sql))
                return db.ExecuteScalar(cmd);
        }
    }
}
