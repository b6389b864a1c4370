using System;
using System.Linq;
using System.Web.Services.Protocols;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Module.Aid.Model;
using Dorrezo.Evlerio.Services.Catalogs.Contract.Aid;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;
using kp = Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>
    /// 060's aid proxy against the host's AidService and MariaDB: a group with one subgroup at one
    /// location, two walking aid types and a product of each.
    /// </summary>
    public class AidServiceTests : IClassFixture<HostFixture>, IDisposable
    {
        private readonly HostFixture _Host;
        private readonly Guid _Group = Guid.NewGuid(), _Location = Guid.NewGuid(), _SubGroup = Guid.NewGuid(),
            _Rollator = Guid.NewGuid(), _Stick = Guid.NewGuid(), _RollatorProduct = Guid.NewGuid(), _StickProduct = Guid.NewGuid();

        public AidServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
            Run("INSERT INTO AidGroup (Id, Number, Name) VALUES (@a, 10, 'Gehhilfen Test')", _Group);
            Run("INSERT INTO AidLocation (Id, Number, Name) VALUES (@a, 50, 'Testbereich')", _Location);
            Run("INSERT INTO AidSubGroup (Id, GroupId, LocationId, Number, Name) VALUES (@a, @b, @c, 2, 'Gehgestelle Test')", _SubGroup, _Group, _Location);
            Run("INSERT INTO AidProductType (Id, SubGroupId, Number, Name) VALUES (@a, @b, 1, 'Testrollator'), (@c, @b, 2, 'Teststock')", _Rollator, _SubGroup, _Stick);
            Run("INSERT INTO AidProduct (Id, TypeId, Number, Name, Manufacturer) VALUES (@a, @b, 1, 'Rollator Leicht', 'Testwerk'), (@c, @d, 1, 'Stock Klassik', 'Testwerk')",
                _RollatorProduct, _Rollator, _StickProduct, _Stick);
        }

        private GetAidsByFilterResponse Find(AidFilter filter)
        {
            using (AidServiceProxy proxy = _Host.Address(new AidServiceProxy(), "AidService"))
                return proxy.GetAidsByFilter(new GetAidsByFilterRequest(filter));
        }

        [Fact]
        public void ASearchGivesTheMatchingAidsInTheirTree()
        {
            AidFilter byName = new AidFilter { Groups = new AidFilterSection(true), SubGroups = new AidFilterSection(true), Locations = new AidFilterSection(true), Products = new AidFilterSection(true), Types = new AidFilterSection("Testroll%", true) };
            AidGroup group = Find(byName).AidGroups.Single();
            AidProductType type = group.SubGroups.Single().Types.Single();
            Assert.Equal(new object[] { _Group, _Location, _Rollator, "Rollator Leicht" }, new object[] { group.Id, group.SubGroups[0].Location.Id, type.Id, type.Products.Single().Name });

            AidFilter byIds = new AidFilter { Groups = new AidFilterSection(true), SubGroups = new AidFilterSection(true), Products = new AidFilterSection(true),
                Types = new AidFilterSection(true) { Items = new[] { new AidFilterItem { Id = _Rollator }, new AidFilterItem { Id = _Stick } } } };
            Assert.Equal(new[] { _RollatorProduct, _StickProduct }, Find(byIds).GetSubgroupsByLocation(_Location).Single().Types.SelectMany(t => t.Products).Select(p => p.Id));

            AidFilter catalogue = new AidFilter { Groups = new AidFilterSection(true) { Items = new[] { new AidFilterItem { Id = _Group } } }, SubGroups = new AidFilterSection(true) };
            Assert.Empty(Find(catalogue).GetAidGroup(_Group).SubGroups.Single().Types);
        }

        [Fact]
        public void ARequestWithoutFilterIsRefused()
        {
            Assert.Throws<SoapException>(() => Find(null));
        }

        [Fact]
        public void ListPackagesWithTheSameIdInOnePrescriptionAreTotalled()
        {
            kp.GetFormularPrescriptionResponse prescription = new kp.GetFormularPrescriptionResponse { Packages = new[] {
                new kp.PrescriptionPackage { ID = _Rollator, Type = kp.PrescriptionPackageType.Auxiliary, Amount = 2 },
                new kp.PrescriptionPackage { ID = _Rollator, Type = kp.PrescriptionPackageType.Auxiliary, Amount = 3 } } };
            Assert.Equal(5, prescription.ConvertToAidPrescription().AidIds[_Rollator]);
        }

        public void Dispose()
        {
            Run("DELETE FROM AidProduct WHERE Id IN (@a, @b)", _RollatorProduct, _StickProduct);
            Run("DELETE FROM AidProductType WHERE Id IN (@a, @b)", _Rollator, _Stick);
            Run("DELETE FROM AidSubGroup WHERE Id = @a", _SubGroup);
            Run("DELETE FROM AidLocation WHERE Id = @a", _Location);
            Run("DELETE FROM AidGroup WHERE Id = @a", _Group);
        }

        private static void Run(string sql, params Guid[] ids)
        {
            using (DbContext context = new DbContext())
            using (DBCommandWrapper cmd = context.GetSqlStringCommandWrapper(sql))
            {
                for (int i = 0; i < ids.Length; i++)
                    cmd.AddInParameter("@" + (char)('a' + i), System.Data.DbType.String, ids[i].ToString());
                context.ExecuteNonQuery(cmd);
            }
        }
    }
}
