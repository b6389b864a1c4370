/*
 * Builds one PDF in memory from selected patient record entries, using iTextSharp. The PDF holds a
 * patient address block, one table per visit date listing entry types and texts, lab result
 * tables, rendered forms, and attached images, PDFs and text files. All work happens while an
 * instance is constructed: the constructors and the Create factory fill the patient's entry list
 * and call Init, which opens the document, runs PrintEntriesNewWay, closes the document and stores
 * the bytes that GetBinaryData returns. Rendered forms share the _Doc and _PrintController fields
 * with the OnMultipageInclude print handler, which turns each printed page into a PDF image.
 * Attachments that cannot be added are collected for GetNotIncludedEntryFiles, and temporary
 * copies written for them are deleted once the document is closed. When the Coordinate license
 * function is on, page margins and a final template merge come from IHausarztPlusService.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Dorrezo.Evlerio.Beo.Text;
using Dorrezo.Evlerio.Beo.HypertoniaDocumentation;
using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.WoundDocumentation;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus;
using IHausarztPlusService = Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService;
using Dorrezo.Common;
using Dorrezo.Common.Diagnostics;

namespace Dorrezo.Evlerio.Module.Communication.General
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    /// <summary>
    /// Class DocumentExportPdfMaker. Implements the selektion of attachments of medical lifes 
    /// and createion of an overall pdf-ducument.
    /// </summary>
    public class DocumentExportPdfMaker
    {
        /// <summary>
        /// Shared by all instances; warnings for failed attachments, unsupported file types and
        /// per-page debug messages for imported PDFs go to this logger.
        /// </summary>
        private static ILog log = LogManager.GetLogger("Dorrezo.Evlerio.Module.Communication.LifeSensor.Dialogs.DocumentExportPdfMaker");

        /// <summary>
        /// The PDF library takes images as encoded bytes; the picture is encoded in the given format.
        /// </summary>
        private static byte[] ImageBytes(System.Drawing.Image image, ImageFormat format)
        {
            // The stream is disposed when the method returns, but ToArray copies its contents
            // first, so the returned array stays valid after disposal.
            using (var stream = new MemoryStream())
            {
                image.Save(stream, format);
                return stream.ToArray();
            }
        }
        /// <summary>
        /// Finished PDF bytes, set at the end of Init to either the raw document or the
        /// template-merged result; it stays null until Init has run to the end.
        /// </summary>
        private byte[] _BinaryData;
        /// <summary>
        /// Document being built; IncludeDynForm, the print-based includes and OnMultipageInclude
        /// write to this field directly instead of taking it as a parameter, so it must be set
        /// before they run.
        /// </summary>
        private Document _Doc;
        /// <summary>
        /// Target of the PdfWriter created in Init; its bytes are read only after the document has
        /// been closed and the PDF is complete.
        /// </summary>
        private MemoryStream _MemoryStream;
        /// <summary>
        /// Attachments for which IncludeEntryFile returned true, in the order they were tried; Init
        /// replaces this list with a new empty one on each run.
        /// </summary>
        private Collection<EntryFile> _notIncludedEntryFiles;
        /// <summary>
        /// Set just before a print-based include calls Print, so that OnMultipageInclude can read
        /// the page image this controller holds; it keeps pointing at the last controller
        /// afterwards.
        /// </summary>
        private ImagePrintController _PrintController;
        /// <summary>
        /// Counts processed record entries across all patients, including entries that produce no
        /// visible output such as entries without an EntryType; Init resets it to zero before
        /// printing.
        /// </summary>
        private int _SelectedPatientRecordEntries;
        /// <summary>
        /// Supported attachment suffixes; IncludeEntryFile compares them with the lower-cased file
        /// extension, so they must stay lower case and include the leading dot.
        /// </summary>
        private const string InclImageExtensionBmp = ".bmp";
        private const string InclImageExtensionGif = ".gif";
        private const string InclImageExtensionJpeg = ".jpeg";
        private const string InclImageExtensionJpg = ".jpg";
        private const string InclImageExtensionPng = ".png";
        private const string InclImageExtensionTif = ".tif";
        private const string InclImageExtensionTiff = ".tiff";
        private const string InclPdfExtensionPdf = ".pdf";
        private const string InclTextExtensionTxt = ".txt";

        /// <summary>
        /// Controls the logo, headline, address block and per-date tables; Create sets it from its
        /// argument, while both public constructors leave it at the default true.
        /// </summary>
        private bool _IncludeDescriptions = true;
        /// <summary>
        /// When false, wound, hypertonia and form entries are not rendered; only the second public
        /// constructor and this default set it.
        /// </summary>
        private bool _IncludeFormulars = true;
        /// <summary>
        /// When false, PrintEntriesNewWay skips entry files entirely, so nothing is added to the
        /// not-included list either.
        /// </summary>
        private bool _IncludeAttachments = true;
        /// <summary>
        /// Temporary copies written by IncludeEntryFile; Init deletes them after closing the
        /// document and then clears the list.
        /// </summary>
        private List<string> _TempFiles = new List<string> ();

        // true: include description for every PatientRecordEntry above the attachment. false: No extra text description.

        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentExportPdfMaker"/> class.
        /// </summary>
        /// <param name="header">PdfHeader-Object with Commen Document metadata</param>
        /// <param name="patient">Patient.</param>
        /// <param name="selectedEntries">Selected entries.</param>
        public DocumentExportPdfMaker (PdfDocumentHeader header,
                                      Patient patient,
                                      Collection<PatientRecordEntry> selectedEntries)
        {
            List<Patient> ListSelectedPatient = new List<Patient> ();

            // Replaces the record entries of the caller's Patient object with the selection, so
            // the object is changed in place; the patient is then wrapped in a one-element list
            // because the printing code works on a list of patients.
            patient.PatientRecordEntries.Clear ();
            patient.PatientRecordEntries.AddRange (selectedEntries);
            ListSelectedPatient.Add (patient);

            // Runs the whole export; by the time the constructor returns, GetBinaryData already
            // holds the PDF and the not-included list is filled.
            Init (header,
                 patient,
                 ListSelectedPatient);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentExportPdfMaker"/> class.
        /// </summary>
        /// <param name="header">PdfHeader-Object with Commen Document metadata</param>
        /// <param name="patient">Patient.</param>
        /// <param name="selectedEntries">Selected entries.</param>
        /// <param name="includeFormulars">Include formulars or not</param>
        /// <param name="includeAttachments">Include attachments</param>
        public DocumentExportPdfMaker (PdfDocumentHeader header,
                                      Patient patient,
                                      List<Patient> selectedEntries,
                                      bool includeFormulars,
                                      bool includeAttachments = true)
        {
            // Here each patient in the list brings its own PatientRecordEntries, which are printed
            // as they are; descriptions stay enabled through the field default.
            _IncludeFormulars = includeFormulars;
            _IncludeAttachments = includeAttachments;

            Init (header,
                 patient,
                 selectedEntries);
        }

        /// <summary>
        /// Prevents a default instance of the <see cref="DocumentExportPdfMaker"/> class from being created, 
        /// outside of the Create-Factory Method.
        /// </summary>
        private DocumentExportPdfMaker ()
        {
        }

        /// <summary>
        /// Gets the selected PatientRecordEntries.
        /// </summary>
        /// <value>The number of selected PatientRecordEntries.</value>
        public int SelectedPatientRecordEntries
        {
            // Filled while Init runs, so by the time a caller can read it, it already reflects the
            // whole export.
            get
            {
                return _SelectedPatientRecordEntries;
            }
        }

        /// <summary>
        /// Creates the specified user.
        /// </summary>
        /// <param name="user">The user.</param>
        /// <param name="cp">User's CareProvider.</param>
        /// <param name="patient">The patient.</param>
        /// <param name="selectedEntries">The selected entries.</param>
        /// <param name="includeDescriptions">Gets or sets a value indicating whether include descriptions.</param>
        /// <returns>DocumentExportPdfMaker.</returns>
        public static DocumentExportPdfMaker Create (User user,
                                                    CareProvider cp,
                                                    Patient patient,
                                                    Collection<PatientRecordEntry> selectedEntries,
                                                    bool includeDescriptions = false)
        {
            // The private constructor is used so that the description flag is in place before Init
            // runs, since Init reads it for the logo, the headline and the address block.
            DocumentExportPdfMaker export = new DocumentExportPdfMaker () {_IncludeDescriptions = includeDescriptions};

            List<Patient> ListSelectedPatient = new List<Patient> ();
            patient.PatientRecordEntries.Clear ();
            patient.PatientRecordEntries.AddRange (selectedEntries);
            ListSelectedPatient.Add (patient);

            // The header is built from the running application and the user rather than passed in:
            // Author is the care provider's text or empty when no provider is given, and Creator
            // joins the organisation token and the user name with a backslash.
            PdfDocumentHeader Header = new PdfDocumentHeader();
            Header.Title = AppRuntime.ContentManager.ApplicationTitle;
            Header.Subject = string.Empty;
            Header.Author = cp == null ? string.Empty : string.Format("{0}", cp.ToString());
            Header.Creator = string.Format("{0}\\{1}", user.Organisation.Token, user.Name);
            Header.Keywords = string.Empty;

            // Passes null for the patient, since the list already carries the patient together
            // with the selected entries.
            export.Init (Header, null, ListSelectedPatient);

            return export;
        }

        /// <summary>
        /// Gets the binary data (last printed PDF document).
        /// </summary>
        /// <returns>System.Byte[].</returns>
        public byte[] GetBinaryData ()
        {
            // Returns the stored array itself, so changes made by the caller to it show up in
            // later calls.
            return _BinaryData;
        }

        /// <summary>
        /// Attachmens which cannot be included into the PDF (for example because of the filetype or 
        /// because the filecontent is missing in the PatientRecordEntry or in the database (when IdEntryFile is set).
        /// </summary>
        /// <returns>Collection&lt;EntryFile&gt;.</returns>
        public Collection<EntryFile> GetNotIncludedEntryFiles ()
        {
            // An empty list is reported as null, so callers check for null rather than for a count
            // of zero.
            return _notIncludedEntryFiles.Count > 0 ? _notIncludedEntryFiles : null;
        }

        /// <summary>
        /// Includes the dyn form.
        /// </summary>
        /// <param name="recordEntry">The record entry.</param>
        private void IncludeDynForm (PatientRecordEntry recordEntry)
        {
            // A null entry is logged and skipped, and nothing is drawn while no document exists.
            if (recordEntry == null)
            {
                log.Warn (SR.Communication_Generic_ArgumentNullContinue);
                return;
            }
            if (_Doc == null)
            {
                return;
            }

            IFormFactoryService formFactoryService = ServiceManager.GetService<IFormFactoryService> ();
            ReadOnlyCollection<System.Drawing.Image> Images = null;

            // The form is loaded by the entry's id and rendered into one image per page; it is
            // disposed right after rendering unless its view is currently displayed, because the
            // images are already taken.
            IClientForm Ccform = formFactoryService.LoadForm (From.PhrRecordId (recordEntry.IdEntry));

            Images = Ccform.ToImage ();
            if (!Ccform.ViewIsDisplayed)
            {
                Ccform.Dispose ();
            }
            try
            {
                foreach (System.Drawing.Image currentPage in Images)
                {
                    // Each page is re-encoded as PNG because Image.GetInstance takes encoded
                    // bytes, not a drawing object.
                    Image img = Image.GetInstance (ImageBytes (currentPage, ImageFormat.Png));
                    // add pages if necessary 
                    if (!_Doc.IsOpen ())
                    {
                        _Doc.Open ();
                    }
                    else
                    {
                        // Every form page starts a new PDF page, so a form rendered as three
                        // images takes three pages.
                        _Doc.NewPage ();
                    }

                    // Fits the image into the area inside the margins. On A4 (595 by 842 points)
                    // with 36-point margins the limits are 523 by 770; an image of 1000 by 500 is
                    // clamped to 523 by 500, and ScaleToFit keeps the aspect ratio, giving 523 by
                    // 261.5. An image smaller than the area keeps its size.
                    float maxWidth = _Doc.PageSize.Width - _Doc.LeftMargin - _Doc.RightMargin;
                    float maxHeight = _Doc.PageSize.Height - _Doc.TopMargin - _Doc.BottomMargin;
                    float newWidth = img.Width > maxWidth
                                         ? maxWidth
                                         : img.Width;
                    float newHeight = img.Height > maxHeight
                                          ? maxHeight
                                          : img.Height;

                    // Scale this image to fit the MX, MX area
                    img.ScaleToFit (newWidth, newHeight);
                    img.Alignment = Element.ALIGN_CENTER;

                    Paragraph parDescription = new Paragraph ();
                    parDescription.Add (img);

                    _Doc.Add (parDescription);
                }
            }
            finally
            {
                // Runs in finally so the page bitmaps are released even when adding one of them to
                // the PDF throws.
                foreach (System.Drawing.Image currentPage in Images)
                {
                    currentPage.Dispose ();
                }
            }
        }

        /// <summary>
        /// Includes the entry file.
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <param name="doc">The document.</param>
        /// <param name="efile">The entry file.</param>
        /// <returns>true if the file could not be included, otherwise false.</returns>
        private bool IncludeEntryFile (PdfWriter writer,
                                      Document doc,
                                      EntryFile efile)
        {
            // Missing arguments count as not included, so the caller still adds the entry file to
            // the not-included list.
            if (writer == null || doc == null || efile == null)
            {
                log.Warn (SR.Communication_Generic_ArgumentNullContinue);
                return true;
            }

            bool NotInclude = false;
            // A missing URL is replaced by a random file name, so the existence check below
            // normally sends it into the copy branch.
            string MyFile = string.IsNullOrEmpty (efile.FileUrl) ? Path.GetRandomFileName () : efile.FileUrl;

            if (!File.Exists(MyFile))
            {
                // The copy goes to the temp folder under the original file name, so the extension
                // below still decides the file type.
                string DestFile = Path.GetTempPath () + Path.GetFileName(MyFile);
                EntryFile MyEntry = efile;
                // File is not in FS or in DB?
                if (MyEntry.File == null || MyEntry.File.Length == 0)
                {
                    // Content is fetched from IPatientRecordService only when no bytes are loaded
                    // and the entry has a database id above zero; otherwise the entry is written
                    // as given.
                    if (MyEntry.IdEntryFile > 0)
                    {
                        // Yes, then try to get the File by Service (Entry Files are not loaded always in the client, only when needed, as here)
                        MyEntry = ServiceManager.GetService<IPatientRecordService>().GetEntryFileById(efile.IdEntryFile);
                    }
                }
                // Registered before writing, so Init also deletes a file that was only partly
                // written.
                _TempFiles.Add (DestFile);
                try
                {
                    // If no content is available the write throws; the catch logs the message and
                    // reports the file as not included.
                    using (FileStream destStrm = File.Create(DestFile))
                    {
                        destStrm.Write (MyEntry.File, 0, MyEntry.File.Length);
                        destStrm.Flush();
                        destStrm.Close();
                    }

                    MyFile = DestFile;
                }
                catch (Exception ex)
                {
                    log.Error(ex.Message);
                    Trace.WriteLine (ex.Message);
                    return true;

                }
            }

            // Only the lower-cased extension decides how the file is embedded; the file's content
            // is not inspected.
            string MySuffix = Path.GetExtension(MyFile).ToLowerInvariant();

            if (MySuffix == InclImageExtensionJpeg ||
                MySuffix == InclImageExtensionJpg ||
                MySuffix == InclImageExtensionGif ||
                MySuffix == InclImageExtensionBmp ||
                MySuffix == InclImageExtensionTif ||
                MySuffix == InclImageExtensionTiff ||
                MySuffix == InclImageExtensionPng)
            {
                try
                {
                    // Sized with the same margin-area clamping as the form pages; for example, a
                    // 300 by 200 logo stays at 300 by 200 on A4.
                    Image imgLogo = Image.GetInstance (MyFile);
                    float maxWidth = _Doc.PageSize.Width - _Doc.LeftMargin - _Doc.RightMargin;
                    float maxHeight = _Doc.PageSize.Height - _Doc.TopMargin - _Doc.BottomMargin;
                    float newWidth = imgLogo.Width > maxWidth
                                         ? maxWidth
                                         : imgLogo.Width;
                    float newHeight = imgLogo.Height > maxHeight
                                          ? maxHeight
                                          : imgLogo.Height;

                    // Scale this image to fit the MX, MX area
                    imgLogo.ScaleToFit (newWidth, newHeight);
                    imgLogo.Alignment = Element.ALIGN_CENTER;

                    // GetVerticalPosition(false) is the current y position measured from the page
                    // bottom; if it is 200 and the scaled image is 261.5 high, the image starts on
                    // a new page.
                    if (writer.GetVerticalPosition (false) < imgLogo.ScaledHeight)
                    {
                        doc.NewPage ();
                    }

                    Paragraph parDescription = new Paragraph ();
                    parDescription.Add (imgLogo);
                    // The trailing line break separates the image from the content that follows
                    // it.
                    parDescription.Add (new Phrase (Environment.NewLine));

                    doc.Add (parDescription);
                }
                catch (Exception ex)
                {
                    log.Warn(string.Format(SR.DocumentExportPdfMaker_Exception_IncludingImage, MyFile), ex);
                    NotInclude = true;
                }
            }
            else if (MySuffix == InclPdfExtensionPdf)
            {
                PdfReader reader = null;
                try
                {
                    // Pages are imported as templates and drawn on DirectContent, outside the
                    // normal text flow, so each one needs its own page.
                    reader = new PdfReader(MyFile);
                    PdfContentByte cb = writer.DirectContent;
                    PdfImportedPage page;
                    int rotation;
                    int numberOfPages = reader.NumberOfPages;
                    // Page numbers in PdfReader start at 1, so count is incremented at the top of
                    // the loop before it is used.
                    for (int count = 0; count < numberOfPages; )
                    {
                        count++;
                        // The page size must be set before NewPage, because it only takes effect
                        // on the next page. Every imported page keeps its own size and
                        // orientation; the document returns to A4 after the last one.
                        doc.SetPageSize(reader.GetPageSizeWithRotation(count));
                        doc.NewPage();
                        page = writer.GetImportedPage(reader, count);
                        rotation = reader.GetPageRotation(count);
                        // For pages rotated by 90 or 270 degrees, the matrix (0, -1, 1, 0, 0,
                        // height) turns the imported page a quarter turn and shifts it up by the
                        // rotated page height so it lands on the page; other rotations are drawn
                        // unchanged.
                        if (rotation == 90 || rotation == 270)
                        {
                            cb.AddTemplate(page, 0, -1.0F, 1.0F, 0, 0,
                                           reader.GetPageSizeWithRotation(count).Height);
                        }
                        else
                        {
                            cb.AddTemplate(page, 1.0F, 0, 0, 1.0F, 0, 0);
                        }

                        log.Debug("Processed page " + count);
                    }

                    // After the last imported page the size goes back to A4, and the NewPage makes
                    // it take effect so later content starts on an A4 page.
                    doc.SetPageSize(PageSize.A4);
                    doc.NewPage();
                }
                catch (Exception ex)
                {
                    log.Warn(string.Format(SR.DocumentExportPdfMaker_Exception_IncludingPdf, MyFile), ex);
                    // On failure the size is reset but no new page is started; pages imported
                    // before the error stay in the document.
                    doc.SetPageSize(PageSize.A4);
                    NotInclude = true;
                }
                finally
                {
                    if (reader != null)
                        reader.Close();
                }
            }
            else if (MySuffix == InclTextExtensionTxt)
            {
                try
                {
                    Paragraph parIncluded = new Paragraph ();

                    doc.Add (new Phrase (Environment.NewLine));

                    // Text files are read as Windows code page 1252, the same single-byte encoding
                    // used for the patient font in Init.
                    Encoding ansiEncoding = Encoding.GetEncoding (1252);
                    StreamReader sr = new StreamReader (MyFile, ansiEncoding);
                    string line = String.Empty;

                    // Each line becomes its own Courier 10-point phrase followed by a line break,
                    // so the file's line layout is kept in the PDF.
                    Font mono_courier = FontFactory.GetFont ("Courier",
                                                             10);
                    while ((line = sr.ReadLine ()) != null)
                    {
                        parIncluded.Add (new Phrase (new Chunk (line,
                                                               mono_courier)));
                        parIncluded.Add (new Phrase (Environment.NewLine));
                    }

                    sr.Close ();

                    doc.Add (parIncluded);
                }
                catch (Exception ex)
                {
                    log.Warn(string.Format(SR.DocumentExportPdfMaker_Exception_IncludingText, MyFile), ex);
                    NotInclude = true;
                }
            }
            else
            {
                // Any other extension is logged only at info level and reported as not included.
                log.Info(string.Format(SR.DocumentExportPdfMaker_UnsupportedFileFormat, MyFile));
                NotInclude = true;
            }
            
            return NotInclude;
        }

        /// <summary>
        /// Includes the hypertonia documentation.
        /// </summary>
        /// <param name="recordEntry">The record entry.</param>
        private void IncludeHypertoniaDocumentation (PatientRecordEntry recordEntry)
        {
            if (recordEntry == null)
            {
                log.Warn (SR.Communication_Generic_ArgumentNullContinue);
                return;
            }

            if (_Doc == null)
            {
                return;
            }

            // Entries whose detail is not a HypertoniaDocumentation, or where the service or
            // printable document is missing, are skipped without output and are not reported as
            // not included.
            HypertoniaDocumentation hypertoniaDocumentation = recordEntry.EntryDetail as HypertoniaDocumentation;
            if (hypertoniaDocumentation == null)
            {
                return;
            }
                    
            IHypertoniaService hypertoniaService = ServiceManager.GetService<IHypertoniaService > ();
            if (hypertoniaService == null)
            {
                return;
            }

            System.Drawing.Printing.PrintDocument printDocument = hypertoniaService.GetPrintableHypertoniaDocumentation (hypertoniaDocumentation);
            if (printDocument == null)
            {
                return;
            }

            // The handler must be attached before Print, because each printed page raises
            // PrintPage and OnMultipageInclude copies that page into the PDF there.
            printDocument.PrintPage += OnMultipageInclude;

            // The bounds are the PDF page size in points truncated to int; for A4 this gives 595
            // by 842.
            System.Drawing.Rectangle newBounds = new System.Drawing.Rectangle(0, 
                                                                              0,
                                                                              (int)_Doc.PageSize.Width, 
                                                                              (int)_Doc.PageSize.Height);

            try
            {
                // Stored in the field before printing because OnMultipageInclude reads the
                // controller's Image while Print runs.
                _PrintController = new ImagePrintController (newBounds);
                printDocument.PrintController = _PrintController;
                printDocument.Print (); // This will create the mem image file
            }
            catch(System.Drawing.Printing.InvalidPrinterException)
            {
			    // A missing printer is reported to the user in the active view instead of being
			    // rethrown, so the export goes on with the next entry.
			    MessageDialog.ShowError(AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView, SR.DocumentExportPdfMaker_HypertoniaCreationOfVirtualPrinterFailed);
            }
		    finally
		    {
                if (printDocument != null)
                {
                    // Detached and disposed on every path, so the print document no longer calls
                    // back into this instance.
                    printDocument.PrintPage -= OnMultipageInclude;
                    printDocument.Dispose();
                }
            }
        }

        /// <summary>
        /// Includes the wound documentation.
        /// </summary>
        /// <param name="recordEntry">The record entry.</param>
        private void IncludeWoundDocumentation (PatientRecordEntry recordEntry)
        {
            if (recordEntry == null)
            {
                log.Warn (SR.Communication_Generic_ArgumentNullContinue);
                return;
            }

            if (_Doc == null)
            {
                return;
            }

            WoundDoc oWoundDoc = recordEntry.EntryDetail as WoundDoc;
            if (oWoundDoc == null)
            {
                return;
            }

            // Resolved by type and then cast; a service that is not an IWoundDocService is handled
            // like a missing one and the entry is skipped.
            IService service = ServiceManager.GetService (typeof (IWoundDocService));
            if (service == null)
            {
                return;
            }
            IWoundDocService woundDocService = service as IWoundDocService;
            if (woundDocService == null)
            {
                return;
            }

            System.Drawing.Printing.PrintDocument printDocument = woundDocService.GetPrintableWoundDocumentation(oWoundDoc);
            if (printDocument == null)
            {
                return;
            }
            // The same page-by-page capture as for hypertonia documentation, sharing
            // OnMultipageInclude and _PrintController.
            printDocument.PrintPage += OnMultipageInclude;

            System.Drawing.Rectangle newBounds = new System.Drawing.Rectangle(0, 
                                                                             0,
                                                                             (int)_Doc.PageSize.Width, 
                                                                             (int)_Doc.PageSize.Height);

            try
            {
                _PrintController = new ImagePrintController(newBounds);
                printDocument.PrintController = _PrintController;
                printDocument.Print (); // This will create the mem image file
            }
            catch (System.Drawing.Printing.InvalidPrinterException)
            {
			    // The error is shown and swallowed, so a missing printer only loses this wound
			    // documentation.
			    MessageDialog.ShowError(AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView, SR.DocumentExportPdfMaker_WoundDocCreationOfVirtualPrinterFailed );
            }
		    finally
		    {
                if (printDocument != null)
                {
                    printDocument.PrintPage -= OnMultipageInclude;
                    printDocument.Dispose();
                }
            }
        }

        /// <summary>
        /// Initializes the specified file name.
        /// </summary>
        /// <param name="header">Metadata for Doc.</param>
        /// <param name="patient">The patient.</param>
        /// <param name="selectedEntries">To be check!</param>
        private void Init (PdfDocumentHeader header,
                          Patient patient,
                          List<Patient> selectedEntries)
        {
            // Each Init starts from a new stream, a new A4 document and an empty not-included
            // list.
            _MemoryStream = new MemoryStream ();
            _notIncludedEntryFiles = new Collection<EntryFile> ();
            _Doc = new Document (PageSize.A4);

            // With the Coordinate license function, report margins for the user's selected cost
            // center replace the default margins before the document is opened; a null result
            // keeps the defaults.
            if (AppRuntime.FeatureProvider.hasFunction (Dorrezo.Common.AppClientLicenseFunction.Coordinate))
            {
                IHausarztPlusService hausarzt = Dorrezo.Common.Services.ServiceManager.GetService<IHausarztPlusService> ();
                IUserManagementService userSrv = ServiceManager.GetService<IUserManagementService>();

                if (hausarzt != null)
                {
                    System.Drawing.Printing.Margins reportMargins = hausarzt.GetMarginsFromType ( TemplateType.Report, userSrv.GetSelectedCostCenter().ID, 0, false, true);
                    if (reportMargins != null)
                    {
                        _Doc.SetMargins ((float)reportMargins.Left, 
                                         (float)reportMargins.Right, 
                                         (float)reportMargins.Top, 
                                         (float)reportMargins.Bottom);
                    }
                }
            }
            // The writer must be bound before Open; the page event helper applies template margins
            // at the end of each page.
            PdfWriter writer = PdfWriter.GetInstance (_Doc, _MemoryStream);
            pdfPageEvents pdfEvents = new pdfPageEvents ();
            writer.PageEvent = pdfEvents;

            Font fnBold = FontFactory.GetFont (FontFactory.HELVETICA_BOLD, 
                                               12, 
                                               Font.UNDERLINE);
            //--------
            // Umlaut-Patch
            // Encoding.GetEncoding ( 1252 ) <-- is the platform specific CodePage
            // which the fonts are encoded with
            //--------
            Font fnPatient = new Font(BaseFont.CreateFont(NativeMethods.GetArialFont4RussianPDF(),
                                                          Encoding.GetEncoding(1252).BodyName, 
                                                          BaseFont.EMBEDDED),
                                                          12, 
                                                          0);
            //--------
    
            // Setze Metadata -------------------------------
            _Doc.AddAuthor (header.Author);
            // Metadata must be set before Open, because iTextSharp does not accept document
            // metadata once the document is open.
            _Doc.AddCreator (header.Creator);
            _Doc.AddCreationDate ();
            _Doc.AddKeywords (header.Keywords);
            _Doc.AddSubject (header.Subject);
            _Doc.AddTitle (header.Title);
            //-----------------------------------------------
            _Doc.Open ();

            // The logo and the headline are built whenever CoordinateCommunication is licensed,
            // but they are added only when descriptions are on.
            if (AppRuntime.FeatureProvider.hasFunction (Dorrezo.Common.AppClientLicenseFunction.CoordinateCommunication))
            {
                Paragraph parHead_ElvoDor = new Paragraph ();
                // The bitmap resource is re-encoded as JPEG so that Image.GetInstance can take it
                // as bytes.
                Image elvoDorLogo = Image.GetInstance(ImageBytes(IR.ElvoDorOneBMP, ImageFormat.Jpeg ));
                elvoDorLogo.Alignment = Element.ALIGN_RIGHT;
                parHead_ElvoDor.Add(elvoDorLogo);
                if ( _IncludeDescriptions )
                {
                    _Doc.Add(parHead_ElvoDor);
                }
            }

            if (AppRuntime.FeatureProvider.hasFunction (Dorrezo.Common.AppClientLicenseFunction.CoordinateCommunication))
            {
                //---Add Header
                string strHeaderLine = String.Format (SR.DocumentExportPdfMaker_Headline, AppRuntime.ContentManager.ApplicationTitle);

                Paragraph parHead_AppTitle = new Paragraph ();
                parHead_AppTitle.Add (new Phrase (new Chunk (strHeaderLine, 
                                                             fnBold)));
                parHead_AppTitle.Add (new Phrase (Environment.NewLine));
                parHead_AppTitle.Add (new Phrase (Environment.NewLine));
                if ( _IncludeDescriptions )
                {
                    _Doc.Add (parHead_AppTitle);
                }
            }

            // Reset before printing, so the count covers only this export.
            _SelectedPatientRecordEntries = 0;

            PrintEntriesNewWay(writer, fnPatient, _Doc, selectedEntries);

            // Closing completes the PDF in the stream. Temporary files are deleted only
            // afterwards, once every attachment has been embedded; a failed delete is only logged.
            writer.Flush ();
            _Doc.Close ();
            foreach (string tempFile in _TempFiles)
            {
                try
                {
                    File.Delete (tempFile);
                }
                catch (Exception ex)
                {
                    log.Warn (ex.Message);
                }
            }
            _TempFiles.Clear ();
            _MemoryStream.Flush ();

            if (AppRuntime.FeatureProvider.hasFunction (Dorrezo.Common.AppClientLicenseFunction.Coordinate))
            {

                // check assigned Templates for HausarztPlus for the selected CostCenter
                IHausarztPlusService hausarzt = Dorrezo.Common.Services.ServiceManager.GetService<IHausarztPlusService> ();
                IUserManagementService userSrv = ServiceManager.GetService<IUserManagementService>();

                if (hausarzt != null)
                {
                    // ToArray still returns the bytes after the writer has closed the stream. A
                    // null or empty merge result falls back to the unmerged PDF.
                    byte[] PDFwithReport = _MemoryStream.ToArray ();
                    byte[] TemplatePassed = hausarzt.MergePDFWithTemplateByType ( PDFwithReport, TemplateType.Report, userSrv.GetSelectedCostCenter().ID, 0, string.Empty );
                    if ( TemplatePassed != null &&
                        TemplatePassed.Length >0 )
                    {
                        _BinaryData = TemplatePassed;
                    }
                    else
                    {
                        // didn't use template
                        _BinaryData = _MemoryStream.ToArray ();
                    }
    	        }
                else
                {
                    _BinaryData = _MemoryStream.ToArray();
                }
            }
            else
            {
                _BinaryData = _MemoryStream.ToArray();
            }
        }

        /// <summary>
        /// Prints the entries new way.
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <param name="fn_patient">The fn_patient.</param>
        /// <param name="pdf">The pdf.</param>
        /// <param name="selectedEntries">The selected entries.</param>
        private void PrintEntriesNewWay (PdfWriter writer,
                                        Font fn_patient,
                                        Document pdf,
                                        List<Patient> selectedEntries)
        {
            // Each patient in the list gets its own section, which ends with a new page.
            foreach (Patient patientEntry in selectedEntries)
            {
                string strTitelSonderzeichen = "";

                PartialDate myParSt = null;
                try
                {
                    // A birth date that cannot be parsed is ignored, and the name line is printed
                    // without the date suffix; a valid date appends " (* date)" after the first
                    // name.
                    myParSt = PartialDate.Parse(patientEntry.BirthDate);
                }
                catch { }

                if ( myParSt != null)
                {
                    strTitelSonderzeichen =  " (* " + myParSt.ToString() + ")" ;
                }
                Paragraph parPatient = new Paragraph ();
                parPatient.Add (new Phrase (new Chunk (patientEntry.Name + ", " + patientEntry.FirstName + strTitelSonderzeichen + Environment.NewLine, 
                                                       fn_patient)));
                parPatient.Add (new Phrase (new Chunk (patientEntry.Street + Environment.NewLine, 
                                                       fn_patient)));
                parPatient.Add (new Phrase (new Chunk (patientEntry.ZipCode + " " + patientEntry.City + Environment.NewLine, 
                                                       fn_patient)));
                parPatient.Add (new Phrase (Environment.NewLine));
                parPatient.Add (new Phrase (Environment.NewLine));

                // The address block is always built but added only when descriptions are on.
                if ( _IncludeDescriptions )
                {
                    pdf.Add (parPatient);
                }

                Phrase parPatientRecordEntryDate = null;
                DateTime prevVisitDate = DateTime.MinValue;

                PdfPTable pdt_PatientRecordEntry = null;

                Font fn_Date = new Font ( Font.HELVETICA, 10, Font.NORMAL );
                Font fn_Type = new Font ( Font.HELVETICA, 10, Font.BOLD );
                Font SmallFont = new Font ( Font.HELVETICA, 8, Font.BOLDITALIC );
                Font Normal10ptFont = new Font ( Font.HELVETICA, 8, Font.NORMAL );
    

                foreach (PatientRecordEntry recordEntry in patientEntry.PatientRecordEntries)
                {
                    Phrase parType_Text = null;

                    if ( _IncludeDescriptions )
                    {
                        // A new two-column table starts when none is open or when the entry's
                        // insertion date differs from the previous one. Only a date change writes
                        // the date row, so after a lab order has closed the table, a following
                        // entry with the same date gets a new table without repeating the date.
                        if ( pdt_PatientRecordEntry == null ||
                             parPatientRecordEntryDate == null ||
                             prevVisitDate.Date != recordEntry.TimeInserted.Date )
                        {
                            if (pdt_PatientRecordEntry != null)
                            {
                                pdf.Add ( pdt_PatientRecordEntry );
                            }

                            // The widths 12 and 88 are relative, so the date or type column takes
                            // 12% and the text column 88% of the full page width.
                            pdt_PatientRecordEntry = new PdfPTable(new float[] { 12, 88 });
                            pdt_PatientRecordEntry.WidthPercentage = 100;
                            pdt_PatientRecordEntry.DefaultCell.BorderWidth = 0;
                            pdt_PatientRecordEntry.DefaultCell.HorizontalAlignment = Element.ALIGN_LEFT;
                            pdt_PatientRecordEntry.SpacingAfter = 5;
                            if ( prevVisitDate.Date != recordEntry.TimeInserted.Date )
                            {
                                 //--- Letzter visitDate
                                parPatientRecordEntryDate = new Phrase ( recordEntry.TimeInserted.ToShortDateString(), fn_Type);
                                pdt_PatientRecordEntry.AddCell ( parPatientRecordEntryDate );
                                parType_Text = new Phrase(string.Empty, fn_Type);
                                pdt_PatientRecordEntry.AddCell(parType_Text);
                                //--- prev visitdate
                                prevVisitDate = recordEntry.TimeInserted;
                            }
                        }
                    }
                    // When descriptions are off, pdt_PatientRecordEntry is never created, so
                    // the rows below are only written when _IncludeDescriptions is true.
                    _SelectedPatientRecordEntries++;

                    //--- Type 

                    if (_IncludeDescriptions && recordEntry.EntryType != null)
                    {
                        //-- Type Col
                        parType_Text = new Phrase ( recordEntry.EntryType.TypeShort, fn_Date);
                        // The table is open here, because the block above opens one whenever
                        // descriptions are on; type and text are added as a pair so the row fills
                        // both columns.
                        pdt_PatientRecordEntry.AddCell (parType_Text);

                        //-- Text Col 2
                        string strText = String.Empty;

                        if (recordEntry.EntryDetail != null )
                        {
                            // Consultation notes print their short original text; other details
                            // print their own record string and fall back to DetailText when it is
                            // empty.
                            if (recordEntry.EntryType.SystemEntryType == SystemEntryType.ConsultationNote)
                            {
                                strText = recordEntry.OrgDetailTextShort;
                            }
                            else
                            {
                                strText = recordEntry.EntryDetail.ToPatientRecordString();
                                if (String.IsNullOrEmpty(strText))
                                {
                                    strText = recordEntry.DetailText;
                                }
                            }
                        }
                        else
                        {
                            strText = recordEntry.DetailText;
                        }

                        // An empty text adds an empty cell, so the row keeps both columns.
                        if (!String.IsNullOrEmpty (strText))
                        {
                            parType_Text = new Phrase ( strText, fn_Date);
                            pdt_PatientRecordEntry.AddCell (parType_Text);
                        }
                        else
                        {
                            pdt_PatientRecordEntry.AddCell (new Phrase (String.Empty, fn_Date));
                        }

                        // Laborauswertung---
                        // Sonderbehandlung Lab Orders (nur Laborauswertung, reine Finding-Anzeige)
                        if (recordEntry.EntryDetail is Order)
                        {
                            // A lab order closes the current table so its result tables follow
                            // directly below the order's row; setting the field to null makes the
                            // next entry open a new table.
                            pdf.Add(pdt_PatientRecordEntry);
                            pdt_PatientRecordEntry = null;

                            Order oLabOrder = recordEntry.EntryDetail as Order;
                            if (oLabOrder != null)
                            {
                                if(oLabOrder.FindingList != null)
                                {
                                    foreach (Finding oLabFinding in oLabOrder.FindingList)
                                    {
                                        // Findings without results produce no table. Each finding
                                        // gets its own six-column table with a header row; the
                                        // relative widths 10, 10, 40, 10, 30 and 20 add up to 120,
                                        // so the first column takes about 8.3% of the width.
                                        if (oLabFinding.Results != null && oLabFinding.Results.Count > 0)
                                        {
                                            PdfPTable pdt_LAB = new PdfPTable(new float[] { 10, 10, 40, 10, 30, 20 });
                                            pdt_LAB.WidthPercentage =  100;
                                            pdt_LAB.DefaultCell.BorderWidth = 0;
                                            pdt_LAB.DefaultCell.HorizontalAlignment = Element.ALIGN_LEFT;
                                            pdt_LAB.SpacingAfter = 5;

                                            parType_Text = new Phrase("", SmallFont );
                                            pdt_LAB.AddCell ( parType_Text );

                                            parType_Text = new Phrase("TestIdent", SmallFont );
                                            pdt_LAB.AddCell ( parType_Text );

                                            parType_Text = new Phrase("Bezeichnung", SmallFont );
                                            pdt_LAB.AddCell ( parType_Text );

                                            parType_Text = new Phrase("Einheit", SmallFont );
                                            pdt_LAB.AddCell ( parType_Text );

                                            parType_Text = new Phrase ( "Wert", SmallFont );
                                            pdt_LAB.AddCell ( parType_Text );

                                            parType_Text = new Phrase ( "Norm-/Referenzwert", SmallFont );
                                            pdt_LAB.AddCell ( parType_Text );

                                            //--- Sortierung nach TID

                                            List<Result> Results = new List<Result>();
                                            foreach (Result res in oLabFinding.Results)
                                            {
                                                // The results are sorted by TestIdent below;
                                                // repeated or missing TestIdents keep their order.
                                                Results.Add ( res );
                                            }


                                            // A null TestIdent is treated as an empty string, so
                                            // such results sort before the others.
                                            foreach ( Result res in Results.OrderBy (r => r.TestIdent ?? string.Empty) )
                                            {
                                                //--- Zeile 1
                                        
                                                parType_Text = new Phrase("", Normal10ptFont );
                                                pdt_LAB.AddCell ( parType_Text );

                                                parType_Text = new Phrase(res.TestIdent, Normal10ptFont );
                                                pdt_LAB.AddCell ( parType_Text );
                        
                                                parType_Text = new Phrase(res.Testdescription, Normal10ptFont );
                                                pdt_LAB.AddCell ( parType_Text );

                                                parType_Text = new Phrase(res.UnitOfMeasure, Normal10ptFont );
                                                pdt_LAB.AddCell ( parType_Text );
                                                // The value cell holds the result value, one line
                                                // per result description, then the boundary
                                                // indicator in parentheses; for example, value 7.2
                                                // with indicator H gives "7.2 (H)".
                                                string sFulltext = res.ResultValue;

                                                if ( res.ResultDescriptions != null && res.ResultDescriptions.Count>0)
                                                {
                                                    foreach ( string strDescription in res.ResultDescriptions)
                                                    {
                                                        sFulltext += Environment.NewLine + strDescription;
                                                    }
                                                }
                                                if (!string.IsNullOrEmpty(res.BoundaryValueIndicator))
                                                {
                                                    sFulltext += " (" + res.BoundaryValueIndicator + ")";
                                                }
                            
                                                parType_Text = new Phrase( sFulltext, Normal10ptFont );
                                                pdt_LAB.AddCell ( parType_Text );


                                                string strReferenz = string.Empty;

                                                // With both bounds the reference reads "(low -
                                                // high)", for example "(3.5 - 5.1)"; a single bound
                                                // is shown alone in parentheses, and without bounds
                                                // the first reference description is used. The
                                                // leading space is trimmed below.
                                                if (!string.IsNullOrEmpty(res.ReferenceRangeLowerBound) && !string.IsNullOrEmpty(res.ReferenceRangeUpperBound))
                                                {
                                                    strReferenz += " (" + res.ReferenceRangeLowerBound + " - " + res.ReferenceRangeUpperBound + ")";
                                                }
                                                else if (!string.IsNullOrEmpty(res.ReferenceRangeLowerBound))
                                                {
                                                    strReferenz += " (" + res.ReferenceRangeLowerBound + ")";
                                                }
                                                else if ( !string.IsNullOrEmpty (res.ReferenceRangeUpperBound))
                                                {
                                                    strReferenz += " (" + res.ReferenceRangeUpperBound + ")";
                                                }

                                                if (string.IsNullOrEmpty(strReferenz) && res.HasReferenceValueDescription())
                                                {
                                                    strReferenz += " " + res.ReferenceValueDescriptions[0];
                                                }

                                                //--- Trim
                                                strReferenz = strReferenz.Trim();
                            
                                                parType_Text = new Phrase ( strReferenz, Normal10ptFont );
                                                pdt_LAB.AddCell ( parType_Text );
                                            }

                                            pdf.Add(pdt_LAB);
                                        }
                                    }
                                }
                            }
                        }
                        // Laborauswertung---
                    }
                }

                // Writes the last open table of this patient, which would otherwise be dropped.
                if (pdt_PatientRecordEntry != null)
                {
                    pdf.Add (pdt_PatientRecordEntry);
                    pdt_PatientRecordEntry = null;
                }

                // Laborauswertung---

                //-- PATCH INCLUDE PRE ENTRIES
                foreach (PatientRecordEntry recordEntry in patientEntry.PatientRecordEntries)
                {
                    // Forms and attachments are rendered in a second pass, after all description
                    // tables of the patient, in entry order.
                    if (_IncludeFormulars)
                    {
                        if (recordEntry.EntryType != null)
                        {
                            if (recordEntry.EntryType.SystemEntryType ==
                                SystemEntryType.WoundDocumentation)
                            {
                                IncludeWoundDocumentation (recordEntry);
                            }
                            else if (recordEntry.EntryType.SystemEntryType ==
                                     SystemEntryType.HypertoniaDocumentation)
                            {
                                IncludeHypertoniaDocumentation (recordEntry);
                            }
                            else if (IsDynFormsDocument (recordEntry.EntryType.SystemEntryType))
                            {
                                IncludeDynForm (recordEntry);
                            }
                        }
                    }

                    if (_IncludeAttachments)
                    {
                        // Every attachment of the entry is tried, and failures are collected
                        // instead of stopping the export.
                        if (recordEntry.EntryFiles != null && recordEntry.EntryFiles.Count > 0)
                        {
                            // es gibt anhaengsel
                            foreach (EntryFile efile in recordEntry.EntryFiles.Values)
                            {
                                if (IncludeEntryFile (writer, pdf, efile))
                                {
                                    _notIncludedEntryFiles.Add (efile);
                                }
                            }
                        }
                    }
                }
                // The next patient starts on a fresh page.
                pdf.NewPage ();
            }
        }

        /// <summary>
        /// Prints the entries old way.
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <param name="fn_patient">The fn_patient.</param>
        /// <param name="pdf">The pdf.</param>
        /// <param name="selectedEntries">The selected entries.</param>
        private void PrintEntriesOldWay (PdfWriter writer,
                                        Font fn_patient,
                                        Document pdf,
                                        List<Patient> selectedEntries)
        {
            // A paragraph-based layout: a visit-date line when the date changes, then type and
            // description for each entry, with forms and attachments placed right after their
            // entry rather than in a second pass.
            foreach (Patient patientEntry in selectedEntries)
            {
                string strTitelSonderzeichen = "";

                PartialDate myParSt = null;
                try
                {
                    myParSt = PartialDate.Parse(patientEntry.BirthDate);
                }
                catch { }

                if (myParSt != null)
                {
                    strTitelSonderzeichen = " (* " + myParSt.ToString() + ")";
                }

                Paragraph parPatient = new Paragraph ();
                parPatient.Add (new Phrase (new Chunk (patientEntry.Name + ", " + patientEntry.FirstName + strTitelSonderzeichen + Environment.NewLine, 
                                                       fn_patient)));
                parPatient.Add (new Phrase (new Chunk (patientEntry.Street + Environment.NewLine, 
                                                       fn_patient)));
                parPatient.Add (new Phrase (new Chunk (patientEntry.ZipCode + " " + patientEntry.City + Environment.NewLine, 
                                                       fn_patient)));

                parPatient.Add (new Phrase (Environment.NewLine));
                parPatient.Add (new Phrase (Environment.NewLine));

                if ( _IncludeDescriptions )
                {
                    pdf.Add (parPatient);
                }

                Paragraph parPatientRecordEntryDate = null;
                DateTime prevVisitDate = DateTime.MinValue;
                foreach (PatientRecordEntry recordEntry in patientEntry.PatientRecordEntries)
                {
                    if ( _IncludeDescriptions )
                    {
                        if (parPatientRecordEntryDate == null ||
                            prevVisitDate.Date != recordEntry.TimeInserted.Date)
                        {
                            parPatientRecordEntryDate = new Paragraph ();
                            parPatientRecordEntryDate.Add (new Phrase (new Chunk (SR.DocumentExportPdfMaker_PatientVisitDate + recordEntry.TimeInserted.ToShortDateString() + Environment.NewLine, 
                                                                                  fn_patient)));
                            pdf.Add (parPatientRecordEntryDate);
                            prevVisitDate = recordEntry.TimeInserted;
                        }
                    }
                    // Counted for every entry, as in the table layout.
                    _SelectedPatientRecordEntries++;

                    if (recordEntry.EntryType != null)
                    {
                        Paragraph parPatientRecordEntry = new Paragraph ();
                        parPatientRecordEntry.Add (new Phrase (new Chunk (SR.DocumentExportPdfMaker_PatientRecordEntry_Typ + recordEntry.EntryType.TypeLong + Environment.NewLine, 
                                                                          fn_patient)));
                        if (recordEntry.EntryDetail != null)
                        {
                            string strText = recordEntry.EntryDetail.ToPatientRecordString();
                            if (String.IsNullOrEmpty(strText))
                            {
                                strText = recordEntry.DetailText;
                            }
                            parPatientRecordEntry.Add (new Phrase (SR.DocumentExportPdfMaker_PatientRecordEntry_Description + strText + Environment.NewLine, 
                                                                   fn_patient));
                        }
                        else
                        {
                            parPatientRecordEntry.Add (new Phrase (SR.DocumentExportPdfMaker_PatientRecordEntry_Description + recordEntry.DetailText + Environment.NewLine, 
                                                                   fn_patient));
                        }
                        parPatientRecordEntry.Add (new Phrase (Environment.NewLine));

                        if ( _IncludeDescriptions  )
                        {
                            pdf.Add (parPatientRecordEntry);
                        }

                        // Forms are tied to the entry's type block here, while attachments below
                        // are added whenever present, regardless of _IncludeAttachments.
                        if (_IncludeFormulars)
                        {
                            if (recordEntry.EntryType.SystemEntryType ==
                                SystemEntryType.WoundDocumentation)
                            {
                                IncludeWoundDocumentation (recordEntry);
                            }
                            else if (recordEntry.EntryType.SystemEntryType ==
                                     SystemEntryType.HypertoniaDocumentation)
                            {
                                IncludeHypertoniaDocumentation (recordEntry);
                            }
                            else if (IsDynFormsDocument (recordEntry.EntryType.SystemEntryType))
                            {
                                IncludeDynForm (recordEntry);
                            }
                        }
                    }

                    if (recordEntry.EntryFiles != null && 
                        recordEntry.EntryFiles.Count > 0)
                    {
                        // es gibt anhaengsel
                        foreach (EntryFile efile in recordEntry.EntryFiles.Values)
                        {
                            if (IncludeEntryFile (writer, pdf, efile))
                            {
                                _notIncludedEntryFiles.Add (efile);
                            }
                        }
                    }
                }
                pdf.NewPage ();
            }
        }

        /// <summary>
        /// Determines whether the given SystemEntryType is a document describing DynForms.
        /// Check this, so that then the new form engine can be used to generate the printout.
        /// </summary>
        /// <param name="entryType">The entry type.</param>
        /// <returns><c>true</c> if the specified entry type is such a document; otherwise, <c>false</c>.</returns>
        private bool IsDynFormsDocument(SystemEntryType entryType)
        {
            // The listed types are rendered through IncludeDynForm; any other type returns false
            // and gets no form output.
            switch (entryType)
            {
                case (SystemEntryType.ACE):
                case (SystemEntryType.AdmissionAssessment):
                case (SystemEntryType.ARISystem):
                case (SystemEntryType.DoctorReport):
                case (SystemEntryType.HamburgerSkalaSurvey):
                case (SystemEntryType.HayAssessment):
                case (SystemEntryType.HimmelfarbSkalaSurvey):
                case (SystemEntryType.HospitalInsMandatoryReport):
                case (SystemEntryType.LOSSAssessment):
                case (SystemEntryType.MedicamentPrescription):
                case (SystemEntryType.MUSMeasuref):
                case (SystemEntryType.NeedOfCareAssessment):
                case (SystemEntryType.PreadmissionCheck):
                case (SystemEntryType.RehaAssessment):
                case (SystemEntryType.RehaReport):
                case (SystemEntryType.RehaPlanning):
                case (SystemEntryType.RehaProtokol):
                case (SystemEntryType.RehaSenior):
                case (SystemEntryType.RehaStatus):
                case (SystemEntryType.AssesmentMDS):
                case (SystemEntryType.ReportMDS):
                case (SystemEntryType.PlanningMDS):
                case (SystemEntryType.StatusMDS):
                case (SystemEntryType.SocialAssessment):
                case (SystemEntryType.Trigger):
                case (SystemEntryType.BLScores):
                case (SystemEntryType.Partograph):
                case (SystemEntryType.RehaSimpleReport):
                case (SystemEntryType.InterdisciplinaryCardexProceedings):
                case (SystemEntryType.CardexProceedings):
                case (SystemEntryType.TPR):
                case (SystemEntryType.BHPPlanning):
                case (SystemEntryType.BehandlungspflegerischerSAPV):
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Called when [multipage include].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Drawing.Printing.PrintPageEventArgs"/> instance containing the event data.</param>
        private void OnMultipageInclude (object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Pages printed without a controller or a document are ignored.
            if(_PrintController == null)
            {
                return;
            }

            if (_Doc == null)
            {
                return;
            }

            // add pages if necessary 
            if (!_Doc.IsOpen ())
            {
                _Doc.Open ();
            }
            else
            {
                // Every printed page goes on its own PDF page.
                _Doc.NewPage ();
            }

            // Takes the image the controller holds for the current page and re-encodes it as PNG
            // for Image.GetInstance.
            Image img = Image.GetInstance(ImageBytes(_PrintController.Image, ImageFormat.Png));

            // Uses the same margin-area clamping as IncludeDynForm, so a full-page print of 595 by
            // 842 is reduced to fit 523 by 770 on A4 with 36-point margins.
            float maxWidth = _Doc.PageSize.Width - _Doc.LeftMargin - _Doc.RightMargin;
            float maxHeight = _Doc.PageSize.Height - _Doc.TopMargin - _Doc.BottomMargin;
            float newWidth = img.Width > maxWidth
                                 ? maxWidth
                                 : img.Width;
            float newHeight = img.Height > maxHeight
                                  ? maxHeight
                                  : img.Height;

            // Scale this image to fit the MX, MX area
            img.ScaleToFit (newWidth, newHeight);
            img.Alignment = Element.ALIGN_CENTER;

            Paragraph parDescription = new Paragraph ();
            parDescription.Add (img);

            _Doc.Add (parDescription);
        }

        /// <summary>
        /// Class pdfPageEvents.
        /// </summary>
        public class pdfPageEvents : PdfPageEventHelper
        {

            /// <summary>
            /// Called when [end page].
            /// </summary>
            /// <param name="writer">The writer.</param>
            /// <param name="document">The document.</param>
            public override void OnEndPage (PdfWriter writer,
                                           Document document)
            {
                // Runs when iTextSharp finishes a page. Margins set here apply from the next page
                // on, so the template margins requested with the fourth argument true replace the
                // Init margins after the first page.
                if (AppRuntime.FeatureProvider.hasFunction (Dorrezo.Common.AppClientLicenseFunction.Coordinate))
                {

                    // check Template configuration for HausarztPlus
                    IHausarztPlusService hausarzt = Dorrezo.Common.Services.ServiceManager.GetService<IHausarztPlusService> ();
                    IUserManagementService userSrv = ServiceManager.GetService<IUserManagementService>();

                    if (hausarzt != null)
                    {
                        System.Drawing.Printing.Margins reportTemplateMargins = hausarzt.GetMarginsFromType ( TemplateType.Report, userSrv.GetSelectedCostCenter().ID, 0, true, true);
                        if (reportTemplateMargins != null)
                        {
                            document.SetMargins ( (float)reportTemplateMargins.Left, 
                                                  (float)reportTemplateMargins.Right, 
                                                  (float)reportTemplateMargins.Top, 
                                                  (float)reportTemplateMargins.Bottom );
                                                
                        }
                    }
                }
                // The base call keeps the helper's default end-of-page behaviour.
                base.OnEndPage (writer, document);
            }
        }
    }
}
