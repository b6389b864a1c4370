/*
 * Finds PDF files in a "PDF" folder under the application base directory and passes them to the
 * PDF handling service for viewing or printing. Initialize must run first, because it caches the
 * service and sets the folder every method combines with the document name. ShowPdf and PrintPdf
 * also search one level of subfolders when the file is missing, and they look the service up on
 * each call. The descriptor-based methods use the cached service and report back through the
 * supplied callback.
 */
#region using directives

using System;
using System.Collections.Generic;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using System.IO;
using Dorrezo.Common;
using System.Drawing.Printing;
using Dorrezo.Evlerio.Client.Services;
using ServiceManager = Dorrezo.Evlerio.Client.Services.ServiceManager;
using Dorrezo.Evlerio.Client.Services.Pdf;
using System.Windows.Forms;

#endregion

namespace Dorrezo.Evlerio.Module.HausarztPlus
{
	internal class HaPdfClient : IHaPdfClient, IPrintClientService, IService, ICommonService
	{
		#region Private
		const String _Name = "HaPrintClient";
		const String _Description = "Pdf client for P4M HZV";
		/// <summary>
		/// A fixed value that ServiceID returns for this client.
		/// </summary>
		Guid _ServiceID = new Guid("630C7FA4-CF39-4acb-95D5-10D60F3E25F7");


		private const string _PdfSubDirectory = "PDF";
		private const string _PdfDocumentType = "*.pdf";
		private string _PdfDirectoryName;

		private IPdfHandlingService _PdfHandlingService;


		#endregion


		#region IHaPdfClient Members

		public void ShowPdf(String pdfName, string viewerCaption)
		{
			Guard.ArgumentNotNullOrEmptyString(pdfName, "pdfName");

			String fullPath = Path.Combine(_PdfDirectoryName, pdfName);
			FileInfo fi = new FileInfo(fullPath);
			// If the file is not in the folder itself, each immediate subfolder is tried in turn.
			// When none has it, fullPath keeps the last candidate tried and is passed on anyway.
			if (fi.Exists == false)
			{
				//Suche im Unterordner PDF
				List<String> subDirList = new List<string>(Directory.EnumerateDirectories(fi.Directory.FullName));
				if (subDirList != null && subDirList.Count > 0)
				{
					foreach (String subDir in subDirList)
					{
						fullPath = Path.Combine(Path.Combine(_PdfDirectoryName, subDir), pdfName);
						fi = new FileInfo(fullPath);
						if (fi.Exists == true) break;
					}
				}
			}

			// Looked up on each call rather than taken from the cached field. With no service
			// registered, the method returns without showing anything.
			IPdfHandlingService pdfService = ServiceManager.GetService<IPdfHandlingService>();
			
			if (pdfService != null)
			{
				pdfService.ShowPDFInAnyViewer(fullPath, false);
			}
		}

		/// <summary>
		/// Print without GUI
		/// </summary>
		/// <param name="pdfName"></param>
		public void PrintPdf(String pdfName)
		{
			// Uses the same lookup and subfolder search as ShowPdf, but prints without a dialog.
			Guard.ArgumentNotNullOrEmptyString(pdfName, "pdfName");

			String fullPath = Path.Combine(_PdfDirectoryName, pdfName);
			FileInfo fi = new FileInfo(fullPath);
			if (fi.Exists == false)
			{
				//Suche im Unterordner PDF
				List<String> subDirList = new List<string>(Directory.EnumerateDirectories(fi.Directory.FullName));
				if (subDirList != null && subDirList.Count > 0)
				{
					foreach (String subDir in subDirList)
					{
						fullPath = Path.Combine(Path.Combine(_PdfDirectoryName, subDir), pdfName);
						fi = new FileInfo(fullPath);
						if (fi.Exists == true) break;
					}
				}
			}

			IPdfHandlingService pdfService = ServiceManager.GetService<IPdfHandlingService>();

			if (pdfService != null)
			{
				pdfService.Print(fullPath);
			}
		}


		#endregion

		#region IPrintClientService Members

		/// <summary>
		/// Uses the cached service, so Initialize must already have run. No existence check or
		/// subfolder search is done.
		/// </summary>
		public void ShowDocument(IPrintDocumentDescriptor document)
		{
			Guard.ArgumentNotNull(document, "document");

			this._PdfHandlingService.ShowPDFInAnyViewer(
				Path.Combine(this._PdfDirectoryName, document.DocumentName), false);
		}

		/// <summary>
		/// Prints every descriptor without preview, and an InvalidOperationException from one
		/// document does not stop the others. The callback gets the whole array in the finally
		/// block, even when another exception escapes. Each descriptor's SuccessfulPrinted flag
		/// shows which ones printed.
		/// </summary>
		public void PrintDocument(IPrintDocumentDescriptor[] printDocuments, System.Threading.SynchronizationContext context, DocumentsPrintedDelegate printDocumentDelegate)
		{
			Guard.ArgumentNotNull(printDocuments, "printDocuments");
			Guard.ArgumentNotNull(printDocumentDelegate, "printDocumentDelegate");

			//
			//Call callback method after printing was done
			//
			try
			{
				foreach (IPrintDocumentDescriptor printDocument in printDocuments)
				{
					try
					{
						this.PrintDocumentInternal(printDocument, false);
					}
					catch (System.InvalidOperationException iopex)
					{
						if (iopex == null)
							throw;
					}
				}

			}
			finally
			{
				//Übergeben, immer aufrufen
				printDocumentDelegate(printDocuments);
			}
		}


		/// <summary>
		/// Prints a document, optionally in a preview dialog.
		/// </summary>
		/// <param name="printDocument"></param>
		/// <param name="showPreview"></param>
		private void PrintDocumentInternal(IPrintDocumentDescriptor printDocument, Boolean showPreview)
		{
			Guard.ArgumentNotNull(printDocument, "printDocument");

			String path = Path.Combine(this._PdfDirectoryName, printDocument.DocumentName);

			// With preview, SuccessfulPrinted is set only when the viewer raises Printed. The
			// viewer's central print button is disabled.
			if (showPreview)
			{
				using (IPdfViewer viewer = this._PdfHandlingService.CreateViewer())
				{
					viewer.CentralPrintButtonEnabled = false;
					viewer.Printed += delegate
									  {
										  printDocument.SuccessfulPrinted = true;
									  };

					DialogResult resultDialog = viewer.ShowDialog(path, printDocument.DocumentName);
					if (resultDialog == DialogResult.Cancel)
					{
						viewer.Printed -= delegate
										  {
											  printDocument.SuccessfulPrinted = true;
										  };
					}
				} //using					 
			}
			else
			{
				//
				//Print 
				//
				try
				{
					// Prints with fresh default printer and page settings. SuccessfulPrinted is
					// set only when Print returns without throwing.
					this._PdfHandlingService.Print(path, new PrinterSettings(), new PageSettings());
					printDocument.SuccessfulPrinted = true;
				}
				catch (System.InvalidOperationException iopex)
				{
					if (iopex == null)
						throw;
				}
			}
		}




		/// <summary>
		/// Handles a single document: after printing, the callback gets a one-element array, even
		/// if printing throws.
		/// </summary>
		public void PrintDocument(IPrintDocumentDescriptor printDocument, bool showPreview, System.Threading.SynchronizationContext context, DocumentsPrintedDelegate printDocumentDelegate)
		{
			Guard.ArgumentNotNull(printDocument, "printDocument");
			Guard.ArgumentNotNull(printDocumentDelegate, "printDocumentDelegate");

			//
			//Call callback method after printing was done
			//
			try
			{
				this.PrintDocumentInternal(printDocument, showPreview);
			}
			finally
			{
				//Übergeben, immer aufrufen
				if (printDocumentDelegate != null)
				{
					printDocumentDelegate(new IPrintDocumentDescriptor[] { printDocument });
				}
			}
		}
		#endregion

		#region IService Members
		public void Initialize()
		{
			// get the service reference
			this._PdfHandlingService = ServiceManager.GetService<IPdfHandlingService>();

			#region Init PDF directory
			// The PDF folder is the "PDF" subfolder of the application base directory.
			string basePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
			this._PdfDirectoryName = Path.Combine(basePath, _PdfSubDirectory);
			#endregion
		}

		public void Shutdown()
		{
		}

		public Guid ServiceID
		{
			get { return this._ServiceID; }
		}

		public String Name
		{
			get { return _Name; }
		}

		public String Description
		{
			get { return _Description; }
		}
		#endregion





	
	}

}
