/*
 * Builds a PDF of the given patient's selected record entries once, in the constructor, then lets
 * the user set a creation date, description and note before accepting. On OK those values are
 * stamped onto the prepared document and, when file export was requested, written to a path picked
 * in a save dialog; PathExported then reports that path. The preview button writes the same bytes
 * to a temporary file and hands it to the PDF handling service. When no entries are selected the
 * constructor shows a message and disposes the dialog, so callers should check HasPreparedDocument
 * before showing it.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.IO;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Security;
using System.ComponentModel;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Communication.Data;

namespace Dorrezo.Evlerio.Module.Communication.General.Dialogs
{
	using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
	public partial class DocumentExportDialog : DialogBase
	{
		private Patient _Patient;
		private List<Patient> _SelectedEntries;

		private User _User;

		/// <summary>
		/// Built once by PrepareDocument and reused by the OK, save and preview paths; null when
		/// nothing was selected.
		/// </summary>
		private Document _PreparedDocument;

		private static ILog _Log = LogManager.GetLogger("Dorrezo.Evlerio.Module.Communication.LifeSensor.Dialogs.DocumentExportDialog");

		private const string _DocumentExtensionPDF = ".pdf";

		private bool _ExportAsFile;
		/// <summary>
		/// Set only after a successful file write and cleared at the start of each OK click.
		/// </summary>
		private string _PathExported;

		/// <summary>
		/// The chained constructor runs first, so the PDF is already built before _ExportAsFile and
		/// the title are set; only this path changes the title.
		/// </summary>
		public DocumentExportDialog(Patient patient, List<Patient> selectedEntries, bool exportAsFile, bool includeFormulars, bool includeAttachments = true)
			: this(patient, selectedEntries, includeFormulars, includeAttachments)
		{
			_ExportAsFile = exportAsFile;

			this.Text = SR.DocumentExportDialog_Title;
		}

		/// <summary>
		/// These initial values are always overwritten by the constructor arguments.
		/// </summary>
		private bool _IncludeFormulars = true;
		private bool _IncludeAttachments = true;

		public DocumentExportDialog(Patient patient, List<Patient> selectedEntries, bool includeFormulars, bool includeAttachments = true)
		{
			InitializeComponent();

			dtpCreationDate.DateTime = DateTime.Now;

			_Patient = patient;
			_SelectedEntries = selectedEntries;

			_IncludeFormulars = includeFormulars;
			_IncludeAttachments = includeAttachments;

			// On a null result the dialog disposes itself inside its own constructor; the instance
			// is still returned to the caller, which can detect this through HasPreparedDocument.
			_PreparedDocument = PrepareDocument();
			if (_PreparedDocument == null)
			{
				MessageDialog.Show(this, SR.DocumentExportDialog_NoSelectedPatientRecordEntries_Message);
				this.DialogResult = DialogResult.Cancel;
				this.Dispose();
				return;
			}
		}

		/// <summary>
		/// _User is assigned after both chained constructors have finished, so PrepareDocument
		/// cannot see it.
		/// </summary>
		public DocumentExportDialog(User user, Patient patient, List<Patient> selectedEntries, bool exportAsFile, bool includeFormulars, bool includeAttachments = true)
			: this(patient, selectedEntries, exportAsFile, includeFormulars, includeAttachments)
		{
			_User = user;
		}

		internal bool HasPreparedDocument()
		{
			return (_PreparedDocument != null);
		}
		
		public string PathExported
		{
			get { return _PathExported; }
		}

		protected override void OnOkButtonClick(CancelEventArgs e)
		{
			// Reset so PathExported stays null when export is off, the save dialog is cancelled or
			// the write fails.
			_PathExported = null;
			FillDocumentInfo(_PreparedDocument);

			if (_ExportAsFile)
			{
				SaveFileDialog sfd = new SaveFileDialog();
				sfd.AddExtension = true;
				sfd.CheckFileExists = false;
				sfd.CheckPathExists = true;
				sfd.CreatePrompt = false;
				sfd.DefaultExt = "pdf";
				sfd.Filter = "pdf files (*.pdf)|*.pdf|All files (*.*)|*.*";
				sfd.OverwritePrompt = true;
				sfd.ShowHelp = false;
				sfd.SupportMultiDottedExtensions = false;

				if (sfd.ShowDialog(this) == DialogResult.OK)
				{
					SaveDocumentAsFile(_PreparedDocument, sfd.FileName);
				}
			}

			// Reached whether or not a file was saved, so cancelling the save dialog still
			// completes the OK click.
			base.OnOkButtonClick(e);
		}

		/// <summary>
		/// Transmitted document is created here.
		/// </summary>
		private Document PrepareDocument()
		{
			Document doc = new Document();

			PdfDocumentHeader headerConfig = new PdfDocumentHeader();
			headerConfig.Title = string.Format(SR.Pdf_Header_Title, AppRuntime.ContentManager.ApplicationTitle);
			headerConfig.Subject = SR.Pdf_Header_Subject;
			headerConfig.Author = "";
			headerConfig.Creator = SR.Pdf_Header_Creator;
			headerConfig.Keywords = "";

			// Author stays empty unless the service exists and has a selected care provider.
			IUserManagementService usm = ServiceManager.GetService<IUserManagementService>();
			if (usm != null && usm.SelectedCareProvider != null)
			{
				var activeCareProvider = usm.SelectedCareProvider;
				if (activeCareProvider != null)
				{
					headerConfig.Author = activeCareProvider.Name;
				}
			}

			DocumentExportPdfMaker pdfMaker = new DocumentExportPdfMaker(headerConfig, _Patient, _SelectedEntries, _IncludeFormulars, _IncludeAttachments);
			// Zero matching entries yields null, which the constructor treats as nothing to
			// export; no PDF bytes are generated in that case.
			if (pdfMaker.SelectedPatientRecordEntries == 0)
			{
				return null;
			}
			byte[] binary = pdfMaker.GetBinaryData();
			doc.SetBinaryData(binary);

			return doc;
		}

		private Document FillDocumentInfo(Document doc)
		{
			doc.CreationDate = dtpCreationDate.DateTime;
			// The date part comes from ToShortDateString, so its form follows the current culture.
			doc.FileName = "P4M_" + doc.CreationDate.ToShortDateString() + _DocumentExtensionPDF;
			doc.Description =  textBoxDescription.Text;
			doc.Note = textBoxNote.Text;

			return doc;
		}

		/// <summary>
		/// On any exception the user sees an error and the dialog closes with Cancel, leaving
		/// _PathExported null.
		/// </summary>
		private void SaveDocumentAsFile(Document doc, string path)
		{
			try
			{
				byte[] document = _PreparedDocument.GetBinaryData();
				File.WriteAllBytes(path, document);

				_PathExported = path;
			}
			catch
			{
				MessageDialog.ShowError(this, SR.DocumentExportDialog_Error_SaveDocument_Message);
				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}
		}

		private void ButtonShowPDFClick(object sender, EventArgs e)
		{
			// A random file name with its extension dropped plus .pdf, placed in the user's temp
			// folder.
			string tempFileName = Path.GetTempPath() + Path.GetFileNameWithoutExtension(Path.GetRandomFileName()) + _DocumentExtensionPDF;

			try
			{
				byte[] document = _PreparedDocument.GetBinaryData();
				File.WriteAllBytes(tempFileName, document);

				IPdfHandlingService pdfHandling = ServiceManager.GetService<IPdfHandlingService>();
				// If no PDF handling service is registered nothing is shown, and the file is still
				// deleted in the finally block.
				pdfHandling?.ShowPDFInAnyViewer(tempFileName, false);
			}
			catch(Exception exc)
			{
				// Any failure is logged, reported together with the exception text, and ends the
				// dialog with Cancel.
				_Log.Warn(SR.Communication_Generic_PlatformException, exc);
				string message = SR.DocumentExportDialog_Error_SaveDocument_Message + Environment.NewLine + string.Format(SR.Communication_Generic_LifeSensorError_Message, exc.Message);
				MessageDialog.ShowError(this, message);
				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}
			finally
			{
				// The handling service reads the file and shows its own copy, so this one can go.
				try { File.Delete(tempFileName); } catch (IOException) { } catch (UnauthorizedAccessException) { }
			}
		}
	}
}
