/*
 * Opens the accounting document for a cost center. It first searches the open child windows for a
 * KVDTAccountingDocument with the same cost-center ID and brings that window to the front. Only
 * when none matches does it create a new document.
 */
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.Accounting.KVDT
{
	/// <summary>
	/// The entry point into the Accounting module
	/// </summary>
	public static class KVDTAccounting
	{
		public static void DoAccounting(CostCenterBase selectedCostCenter)
		{
			// Try to locate already started session
			KVDTAccountingDocument accountingDocument = null;
			foreach (Dorrezo.Evlerio.Client.Layouts.IChildWindow childWin in AppRuntime.LayoutManager.ChildWindows)
			{
				if (childWin.Document is KVDTAccountingDocument)
				{
					KVDTAccountingDocument acc = childWin.Document as KVDTAccountingDocument;
					// Matching on ID keeps at most one open accounting document per cost center
					// through this entry point.
					if (acc.CostCenterContext.ID == selectedCostCenter.ID)
					{
						accountingDocument = acc;
						break;
					}
				}
			}
			if (accountingDocument != null)
				accountingDocument.ChildWindow.BringToFront();
			else
			{
				// Create new document
				accountingDocument = new KVDTAccountingDocument(selectedCostCenter);
				// The new document is shown by registering it with the layout manager under its
				// document key.
				AppRuntime.LayoutManager.CreateChildWindow(accountingDocument, KVDTAccountingDocument.DocumentKey);
			}
		}
	}
}
