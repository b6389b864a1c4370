/*
 * Runs a BDT export inside a modal progress dialog and tells the user whether it was cancelled,
 * failed or finished.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.DataExchange;
using Dorrezo.Evlerio.Module.Patient.DataExchange.TurboMed;
using SR = Dorrezo.Evlerio.Module.Patient.StringResources.SR;
using Dorrezo.Evlerio.Services.Legacy.Contract.DataExchange;

namespace Dorrezo.Evlerio.Module.Patient.DataExchange
{
	/// <summary>
	/// Runs the BDT export with a progress dialog.
	/// </summary>
	internal static class ExportHelper
	{
		internal static void DoExportBdt(PhrDataParserTM phrDataParserTM, ICollection<string> fileNames, System.Text.Encoding encoding)
		{
			Export export = null;

			try
			{
				using (ProgressDialog progressDialog = new ProgressDialog())
				{
					export = new Export();
					progressDialog.ProgressStateProvider = export;
					progressDialog.CurrentPatientProvider = null;
					progressDialog.UnresolvedPatientProvider = null;
					progressDialog.ImportDescription = SR.BdtExport;
                    // The progress dialog calls this delegate to start the export; the export
                    // object also supplies progress, and no patient providers are set.
                    progressDialog.Start = delegate { export.ExportDataBdtTM(phrDataParserTM, fileNames, encoding); };
					progressDialog.ShowDialog(AppRuntime.MainWindow);
					// On cancel the dialog is still disposed by the using block before the method
					// returns.
					if (progressDialog.ProgressDialogResult == DialogResult.Cancel)
					{
						MessageDialog.Show(AppRuntime.MainWindow, StringResources.SR.Command_BdtExport_Cancel);
						return;
					}
				}
				// Errors raised during the export are read from the parser after the dialog
				// closes, not thrown here.
				if (phrDataParserTM.ExceptionOccurred != null)
				{
					MessageDialog.ShowError(AppRuntime.MainWindow, StringResources.SR.Command_BdtExport_Error + Environment.NewLine + phrDataParserTM.ExceptionOccurred.Message);
					return;
				}

				MessageDialog.Show(AppRuntime.MainWindow, StringResources.SR.Command_BdtExport_Finished);
			}
			catch (Exception ex)
			{
				// Any exception from setting up or showing the dialog ends with the error message
				// and its text.
				MessageDialog.ShowError(AppRuntime.MainWindow, StringResources.SR.Command_BdtExport_Error + Environment.NewLine + ex.Message);
			}

		}
	}
}
