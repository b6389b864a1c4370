/*
 * Declares laboratory data calls in three groups, laboratories, orders and findings, plus views
 * and dialogs for labs and lab slips.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Client.Services
{
    public interface ILabService : IService, ICommonService
    {
        void OpenSubViewForLab(Order order);
        void OpenSubViewForLab(Int64 orderId);
        void OpenSubViewForLabSlip();
        void OpenDialogForInternalLabOrder();
        void DeleteLab(long pLabID);

        /// <summary>
        /// SaveLab, SaveOrder and SaveFinding all return a nullable long.
        /// </summary>
        Nullable<long> SaveLab(Laboratory pLaboratory);
        Laboratory LoadLab(long pLabId);
        List<Laboratory> LoadLabList();
        List<Laboratory> LoadLabListForCostCenter(long pCostCenterID);

        LabSlipData LoadLabSlip(LabSlipRequest r);

        Nullable<long> SaveOrder(Order pOrder);
        /// <summary>
        /// Orders can be deleted by id or by object.
        /// </summary>
        void DeleteOrder(long orderId);
        void DeleteOrder(Order order);
        List<Order> LoadOrderList(OrderSearchCriteria pCriteria);
        Order LoadOrder(long pOrderId);

        Nullable<long> SaveFinding(Finding pFinding);
        void SaveFindingList(List<Finding> pFindingList);
        List<Finding> LoadUnmappedFindingList(long pCostCenterID);
        /// <summary>
        /// Returns the dates as a list; LoadFindingList takes the same cost center id with one
        /// DateTime.
        /// </summary>
        List<DateTime> GetImportDates(long pCostCenterID);
        List<Finding> LoadFindingList(long pCostCenterID, DateTime date);
        /// <summary>
        /// Unlike the other deletes, this also takes the order and a flag for an accounted Schein.
        /// </summary>
        void DeleteFinding(Order order, Finding pFinding, bool pScheinAccounted);
    }
}
