/*
 * Opens accounting and invoicing windows, reusing one that is already open. Both methods scan the
 * layout manager's child windows for a document of the wanted type. If one is found, they bring it
 * to the front; otherwise they create a document for the selected cost center and register it
 * under the type's key.
 */
using System.Windows.Forms;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Beo.Accounting;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Infragistics.Win.UltraWinGrid;
using AppRuntime = Dorrezo.Evlerio.Client.AppRuntime;

namespace Dorrezo.Evlerio.Module.Accounting.PrivateLiquidation
{
	public static class PrivateLiquidation
	{
		/// <summary>
		/// Reuse needs a window of this type whose cost center ID matches, so different cost
		/// centers each get their own accounting window.
		/// </summary>
		public static void DoAccounting(CostCenterBase selectedCostCenter)
		{
			PrivateLiquidationDocument doc = null;

			foreach (IChildWindow cw in AppRuntime.LayoutManager.ChildWindows)
			{
				if (cw.Document is PrivateLiquidationDocument)
				{
					PrivateLiquidationDocument plDoc = cw.Document as PrivateLiquidationDocument;

					if (plDoc.CostCenterContext.ID == selectedCostCenter.ID)
					{
						doc = plDoc;
						break;
					}
				}
			}

			if (doc != null)
			{
				// The first match wins; the scan stops at it.
				doc.ChildWindow.BringToFront();
			}
			else
			{
				doc = new PrivateLiquidationDocument(selectedCostCenter);

				AppRuntime.LayoutManager.CreateChildWindow(doc, PrivateLiquidationDocument.DocumentKey);
			}
		}

		public static void DoInvoicing(CostCenterBase selectedCostCenter)
		{
			PLInvoicingDocument doc = null;
			foreach (IChildWindow cw in AppRuntime.LayoutManager.ChildWindows)
			{
				if (cw.Document is PLInvoicingDocument)
				{
					PLInvoicingDocument plDoc = cw.Document as PLInvoicingDocument;

					// Its views follow the selected cost center, so an open invoicing window is
					// reused for any cost center.
					doc = plDoc;
					break;
				}
			}
			if (doc != null)
			{
				doc.ChildWindow.BringToFront();
			}
			else
			{
				// The cost center given here only seeds a new window and is ignored when one is
				// reused.
				doc = new PLInvoicingDocument(selectedCostCenter);
				AppRuntime.LayoutManager.CreateChildWindow(doc, PLInvoicingDocument.DocumentKey);
			}
		}
	}
}
