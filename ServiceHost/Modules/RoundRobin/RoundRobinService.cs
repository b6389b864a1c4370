using System.Web.Services;
using Microsoft.Web.Services3;

using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.RoundRobin;
using Dorrezo.Evlerio.Dal.RoundRobin;
using Dorrezo.Evlerio.Services.RoundRobin.Contract;

namespace Dorrezo.Evlerio.ServerModule.RoundRobin
{
    /// <summary>
    /// The proficiency-test (Ringversuch) certificates of a cost center and the materials they
    /// are given for (058's RoundRobinService through 084's proxy), over 103's RoundRobinData.
    /// </summary>
    [WebService(Name = "RoundRobinService", Namespace = "http://dorrezo.de/p4m")]
    [Policy("ServerPolicy")]
    public class RoundRobinService : IRoundRobinService
    {
        public Material[] GetMaterials()
        {
            using (DbContext db = new DbContext())
                return new RoundRobinData(db).GetMaterials().ToArray();
        }

        public long SaveRVCertificate(RVCertificate rvcertificate)
        {
            using (DbContext db = new DbContext())
                return new RoundRobinData(db).SaveRVCertificate(rvcertificate);
        }

        public bool DeleteRVCertificate(long rvCertificateID)
        {
            using (DbContext db = new DbContext())
                return new RoundRobinData(db).DeleteRVCertificate(rvCertificateID);
        }

        public RVCertificate[] GetRVCertificates(long CostCenterID, string GOP, long[] MaterialID, System.DateTime Date)
        {
            using (DbContext db = new DbContext())
                return new RoundRobinData(db).GetRVCertificates(CostCenterID, GOP, MaterialID, Date).ToArray();
        }

        public RVCertificate GetRVCertificateByID(long rvCertificateId)
        {
            using (DbContext db = new DbContext())
                return new RoundRobinData(db).GetRVCertificateByID(rvCertificateId);
        }

        public void Dispose()
        {
        }
    }
}
