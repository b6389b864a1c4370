using System;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;

namespace Dorrezo.Evlerio.Module.HausarztPlus.ContractManagement
{
    /// <summary>
    /// The integrated care contract management: shows its document, or brings an open one to the
    /// front (as the S3C contract management does for its own).
    /// </summary>
    public class ContractManagement
    {
        public static void ShowIntegratedCareContractManagement()
        {
            IntegratedCareDocument doc = AppRuntime.LayoutManager.FindDocument(IntegratedCareDocument.DocumentKey) as IntegratedCareDocument;
            if (doc != null)
            {
                doc.ChildWindow.BringToFront();
                return;
            }
            doc = new IntegratedCareDocument();
            AppRuntime.LayoutManager.CreateChildWindow(doc, IntegratedCareDocument.DocumentKey);
        }

        /// <summary>
        /// The contract's insured enrolments go online (alone or besides paper) for the selected
        /// cost center today.
        /// </summary>
        public static bool IsAnOnlineContract(string identifyingContractName)
        {
            IntegratedCareContract contract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(identifyingContractName);
            CostCenterBase cc = ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter();
            return contract != null && cc != null
                && contract.GetDispatchType(cc, MetaInformationType.VersichertenEinschreibungAIS, DateTime.Today) != DispatchType.Offline;
        }
    }
}
