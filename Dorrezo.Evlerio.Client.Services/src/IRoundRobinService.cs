/*
 * Declares material lookup and RV certificate operations: saving returns a long, deleting a bool,
 * and certificates are fetched by ID or by cost center, GOP, material IDs and date.
 */
using Dorrezo.Evlerio.Beo.RoundRobin;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Client.Services
{
    public interface IRoundRobinService : IService
    {
        List<Material> GetMaterials();
        long SaveRVCertificate(RVCertificate rvcertificate);
        bool DeleteRVCertificate(long rvCertificateID);
        List<RVCertificate> GetRVCertificates(long CostCenterID, string GOP, long[] MaterialID, System.DateTime Date);
        RVCertificate GetRVCertificateByID(long rvCertificateId);
    }
}
