using Dorrezo.Evlerio.Client;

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
    }
}
