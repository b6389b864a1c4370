using System;
using System.Collections.Generic;
using System.Web.Services;

using Microsoft.Web.Services3;

using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Dal.Lab;
using Dorrezo.Evlerio.Services.Legacy.Contract.Lab;

namespace Dorrezo.Evlerio.ServerModule.Lab
{
    /// <summary>
    /// The laboratories, their cooperations with the cost centers and test idents, the lab orders
    /// and findings, over 103's LabDataAccess (served as "LabService", the last segment of the
    /// proxy's Url). The contract names no web method, so they stand here.
    /// </summary>
    [WebService(Name = "LabService", Namespace = "http://dorrezo.example/p4m")]
    [Policy("ServerPolicy")]
    public class LabService : ILabService
    {
        [WebMethod]
        public Laboratory LoadLab(long pLabID)
        {
            return ServiceCall.Run(db => new LabDataAccess(db).LoadLab(pLabID));
        }

        [WebMethod]
        public List<Laboratory> LoadLabList()
        {
            return ServiceCall.Run(db => new LabDataAccess(db).LoadLabList());
        }

        [WebMethod]
        public List<Laboratory> LoadLabListForCostCenter(long pCostCenterID)
        {
            return ServiceCall.Run(db => new LabDataAccess(db).LoadLabListForCostCenter(pCostCenterID));
        }

        /// <summary>Saves a new laboratory or changes a stored one (by its id); returns its id.</summary>
        [WebMethod]
        public long SaveLab(Laboratory pLab)
        {
            return ServiceCall.Run(db =>
            {
                LabDataAccess dataAccess = new LabDataAccess(db);
                if (pLab != null && pLab.LabID.HasValue && pLab.LabID.Value > 0)
                    dataAccess.UpdateLab(pLab);
                else
                    dataAccess.SaveLab(pLab);
                return pLab.LabID.Value;
            });
        }

        [WebMethod]
        public void DeleteLab(long pLabID)
        {
            ServiceCall.Run(db => new LabDataAccess(db).DeleteLab(pLabID));
        }

        [WebMethod]
        public List<LabCostCenterCooperation> LoadCooperationList(long pCostCenterID)
        {
            return ServiceCall.Run(db => new LabDataAccess(db).LoadCooperationList(pCostCenterID));
        }

        /// <summary>Saves a new cooperation or changes a stored one (by its id); returns its id.</summary>
        [WebMethod]
        public long SaveCooperation(LabCostCenterCooperation pCooperation)
        {
            return ServiceCall.Run(db =>
            {
                LabDataAccess dataAccess = new LabDataAccess(db);
                if (pCooperation.CooperationID.HasValue)
                    dataAccess.UpdateCooperation(pCooperation);
                else
                    dataAccess.SaveCooperation(pCooperation);
                return pCooperation.CooperationID.Value;
            });
        }

        [WebMethod]
        public void DeleteCooperation(long pCoopID)
        {
            ServiceCall.Run(db => new LabDataAccess(db).DeleteCooperation(pCoopID));
        }

        [WebMethod]
        public int[] CheckForCooperation(long pCostCenterID)
        {
            return ServiceCall.Run(db => new LabDataAccess(db).CheckForCooperation(pCostCenterID));
        }

        [WebMethod]
        public Order LoadOrder(long pOrderID)
        {
            return ServiceCall.Run(db => new LabDataAccess(db).LoadOrder(pOrderID));
        }

        [WebMethod]
        public List<Order> LoadOrderList(OrderSearchCriteria pSearchCriteria)
        {
            return ServiceCall.Run(db => new LabDataAccess(db).LoadOrderList(pSearchCriteria));
        }

        [WebMethod]
        public LabSlipData LoadLabSlip(LabSlipRequest r)
        {
            return ServiceCall.Run(db => new LabDataAccess(db).LoadLabSlip(r));
        }

        [WebMethod]
        public Order LoadOldestOrder(long pLabID)
        {
            return ServiceCall.Run(db => new LabDataAccess(db).LoadOldestOrder(pLabID));
        }

        /// <summary>Saves a new order or changes a stored one (by its id); returns its id.</summary>
        [WebMethod]
        public long SaveOrder(Order pOrder)
        {
            return ServiceCall.Run(db =>
            {
                LabDataAccess dataAccess = new LabDataAccess(db);
                if (pOrder != null && pOrder.OrderID.HasValue)
                    dataAccess.UpdateOrder(pOrder);
                else
                    dataAccess.SaveOrder(pOrder);
                return pOrder.OrderID.Value;
            });
        }

        [WebMethod]
        public void DeleteOrder(Order pOrder)
        {
            ServiceCall.Run(db => new LabDataAccess(db).DeleteOrder(pOrder));
        }

        [WebMethod]
        public bool HasLabFindings(long pLabID)
        {
            return ServiceCall.Run(db => new LabDataAccess(db).HasFindings(pLabID));
        }

        /// <summary>Saves a new finding or changes a stored one (by its id); returns its id.</summary>
        [WebMethod]
        public long SaveFinding(Finding pFinding)
        {
            return ServiceCall.Run(db =>
            {
                LabDataAccess dataAccess = new LabDataAccess(db);
                if (pFinding != null && pFinding.FindingID.HasValue)
                    dataAccess.UpdateFinding(pFinding);
                else
                    dataAccess.SaveFinding(pFinding);
                return pFinding.FindingID.Value;
            });
        }

        [WebMethod]
        public void SaveFindingList(List<Finding> pFindingList)
        {
            ServiceCall.Run(db => new LabDataAccess(db).SaveFindingList(pFindingList));
        }

        [WebMethod]
        public List<Finding> LoadUnmappedFindingList(long pCostCenterID)
        {
            return ServiceCall.Run(db => new LabDataAccess(db).LoadUnmappedFindingList(pCostCenterID));
        }

        [WebMethod]
        public List<DateTime> GetImportDates(long pCostCenterID)
        {
            return ServiceCall.Run(db => new LabDataAccess(db).GetImportDates(pCostCenterID));
        }

        [WebMethod]
        public List<Finding> LoadFindingList(long pCostCenterID, DateTime date)
        {
            return ServiceCall.Run(db => new LabDataAccess(db).LoadFindingList(pCostCenterID, date));
        }

        [WebMethod]
        public void DeleteFinding(Order order, Finding pFinding, bool pScheinAccounted)
        {
            ServiceCall.Run(db => new LabDataAccess(db).DeleteFinding(order, pFinding, pScheinAccounted));
        }

        [WebMethod]
        public DataPackageHeader MapDataPackage(List<Laboratory> pLabs, DataPackageHeader pDataPackageHeader)
        {
            return ServiceCall.Run(db => new LabDataAccess(db).MapDataPackage(pLabs, pDataPackageHeader));
        }

        [WebMethod]
        public void SaveDataPackage(Laboratory pLab, DataPackageHeader pPackageHeader)
        {
            ServiceCall.Run(db => new LabDataAccess(db).SaveDataPackage(pLab, pPackageHeader));
        }

        [WebMethod]
        public List<TestIdent> LoadAllTestIdents(long costCenterId)
        {
            return ServiceCall.Run(db => new LabDataAccess(db).LoadAllTestIdents(costCenterId));
        }

        [WebMethod]
        public Laboratory SaveLaboratoryTestIdents(Laboratory lab)
        {
            return ServiceCall.Run(db => new LabDataAccess(db).SaveLaboratoryTestIdents(lab));
        }

        [WebMethod]
        public Laboratory LoadLaboratoryTestIdents(Laboratory lab)
        {
            return ServiceCall.Run(db => new LabDataAccess(db).LoadLaboratoryTestIdents(lab));
        }

        [WebMethod]
        public bool DeleteLaboratoryTestIdents(long Id)
        {
            return ServiceCall.Run(db => new LabDataAccess(db).DeleteLaboratoryTestIdents(Id));
        }

        public void Dispose()
        {
        }
    }
}
