using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Services.Legacy.Contract;
using Dorrezo.Evlerio.Services.Legacy.Contract.Phr;
using Dorrezo.Common;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Common.Services;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;

namespace Dorrezo.Evlerio.Services.Communication.Telematics
{
    /// <summary>
    /// Pdf Maker. Writes PDF records of all document types in PHR
    /// </summary>
    public class SingleDocumentExportPdfMaker
    {
        #region members
        /// <summary>
        /// Filled once at the end of Init; stays null if Init throws before the document is closed.
        /// </summary>
        private byte[] _BinaryData;
        private iTextSharp.text.Document _Doc;
        private MemoryStream _MemoryStream;
        /// <summary>
        /// Files that could not be embedded, in the order the entry's file values were enumerated.
        /// </summary>
        private Collection<EntryFile> _notIncludedEntryFiles;
        /// <summary>
        /// Counts entries written by Init; with a single entry it ends as 1 unless Init throws
        /// first.
        /// </summary>
        private int _SelectedPatientRecordEntries;

        #region Supported image extensions
        private const string InclImageExtensionJpeg = ".jpeg";
        private const string InclImageExtensionJpg = ".jpg";
        private const string InclImageExtensionGif = ".gif";
        private const string InclImageExtensionBmp = ".bmp";
        private const string InclImageExtensionTif = ".tif";
        private const string InclImageExtensionTiff = ".tiff";
        private const string InclImageExtensionPng = ".png";
        #endregion

        private const string InclPdfExtensionPdf = ".pdf";
        private const string InclTextExtensionTxt = ".txt";
        /// <summary>
        /// The logger name is kept as given so existing log configuration keeps matching it.
        /// </summary>
        private static ILog log = LogManager.GetLogger("Dorrezo.Evlerio.Module.Communication.LifeSensor.Dialogs.DocumentExportPdfMaker");
        /// <summary>
        /// Always true here, so the logo, headline, patient block, visit date and entry info are
        /// always written.
        /// </summary>
        private bool _IncludeDescriptions = true;
        /// <summary>
        /// Temporary copies of attachments, deleted once the document is closed.
        /// </summary>
        private System.Collections.Generic.List<string> _TempFiles = new System.Collections.Generic.List<string>();
        #endregion


        /// <summary>
        /// Constructor to directly create the document for a single PatientRecordEntry including patient info.
        /// </summary>
        /// <param name="header">Pdf header information</param>
        /// <param name="patient">the patient</param>
        /// <param name="selectedEntry">Patient Record Entry to include.</param>
        public SingleDocumentExportPdfMaker(PdfDocumentHeader header, Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, PatientRecordEntry selectedEntry)
        {
            // The whole PDF is built inside the constructor, so any failure surfaces as a
            // constructor exception.
            Init(header, patient, selectedEntry);
        }

        /// <summary>
        /// Empty constructor
        /// </summary>
        SingleDocumentExportPdfMaker()
        {
        }


        /// <summary>
        /// Total number of selected patient record entries.
        /// </summary>
        public int SelectedPatientRecordEntries
        {
            get { return _SelectedPatientRecordEntries; }
        }

        /// <summary>
        /// Returns binary data of pdf document
        /// </summary>
        /// <returns></returns>
        public byte[] GetBinaryData()
        {
            return _BinaryData;
        }

        /// <summary>
        /// Returns an array of EntryFiles which could not be included in the document.
        /// </summary>
        /// <returns></returns>
        public Collection<EntryFile> GetNotIncludedEntryFiles()
        {
            // Returns null rather than an empty collection, so callers must test for null before
            // enumerating.
            if (_notIncludedEntryFiles.Count > 0)
                return _notIncludedEntryFiles;
            else
                return null;
        }


        /// <summary>
        /// Initialise PDF document
        /// </summary>
        /// <param name="header">Pdf headers</param>
        /// <param name="patient">Patient details</param>
        /// <param name="selectedEntry">PatientRecordEntry to be printed</param>
        void Init(PdfDocumentHeader header, Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, PatientRecordEntry selectedEntry)
        {
            // The stream is never disposed here; ToArray still works after the document has been
            // closed.
            _MemoryStream = new MemoryStream();
            _notIncludedEntryFiles = new Collection<EntryFile>();
            _Doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4);

            // The writer must be created before Open so that page content is routed into the
            // memory stream.
            PdfWriter writer = PdfWriter.GetInstance(_Doc, _MemoryStream);
            iTextSharp.text.Font bold_font = FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 12, iTextSharp.text.Font.UNDERLINE);
            // Code page 1252 lets Latin accented characters in names and addresses render in
            // Courier.
            iTextSharp.text.Font courier_font = new iTextSharp.text.Font(
                BaseFont.CreateFont(FontFactory.COURIER, System.Text.Encoding.GetEncoding(1252).BodyName, true),
                12,
                iTextSharp.text.Font.NORMAL
                );

            _Doc.AddAuthor(header.Author);
            _Doc.AddCreator(header.Creator);
            _Doc.AddCreationDate();
            _Doc.AddKeywords(header.Keywords);
            _Doc.AddSubject(header.Subject);
            _Doc.AddTitle(header.Title);
            // Metadata calls must come before Open; iText ignores info added after the document is
            // opened.
            _Doc.Open();

            Paragraph p;
            iTextSharp.text.Image img;
            // add logo
            p = new Paragraph();
            img = GetPdfImage(IR.DORREZO_Logo_RGB_140, System.Drawing.Imaging.ImageFormat.Jpeg);
            img.Alignment = iTextSharp.text.Element.ALIGN_RIGHT;
            p.Add(img);
            if (this._IncludeDescriptions)
                _Doc.Add(p);

            string text = SR.DocumentExportPdfMaker_Headline;

            Paragraph h = new Paragraph();

            h.Add(new Phrase(new Chunk(text, bold_font)));
            h.Add(new Phrase(Environment.NewLine));
            h.Add(new Phrase(Environment.NewLine));

            if (this._IncludeDescriptions)
                _Doc.Add(h);


            _SelectedPatientRecordEntries = 0;

            // add patient info
            string complPat = "";
            PartialDate BirthDate = null;
            // A birth date that fails to parse is ignored, and the patient line is written without
            // a date.
            try
            {
                BirthDate = PartialDate.Parse(patient.BirthDate);
            }
            catch { }
            if (BirthDate != null)
            {
                // Example: a parsed date appends " (* <date>)" after "Name, FirstName".
                complPat = " (* " + BirthDate.ToString() + ")";
            }
            Paragraph pPatient = new Paragraph();
            pPatient.Add(new Phrase(new iTextSharp.text.Chunk(patient.Name + ", " + patient.FirstName + complPat + Environment.NewLine, courier_font)));
            pPatient.Add(new Phrase(new iTextSharp.text.Chunk(patient.Street + Environment.NewLine, courier_font)));
            pPatient.Add(new Phrase(new iTextSharp.text.Chunk(patient.ZipCode + " " + patient.City + Environment.NewLine, courier_font)));
            pPatient.Add(new Phrase(Environment.NewLine));
            pPatient.Add(new Phrase(Environment.NewLine));

            if (this._IncludeDescriptions)
                _Doc.Add(pPatient);



            DateTime _latestVisitDate = DateTime.MinValue;
            Paragraph pvd = null;
            {

                // The block handles exactly one entry, so the visit-date check always passes on
                // its only run.
                PatientRecordEntry entry = selectedEntry;
                // add the visit date if
                // - we have a new date
                // - no visit date was added yet
                if (this._IncludeDescriptions)
                {
                    if (pvd == null || _latestVisitDate.Date != entry.TimeInserted.Date)
                    {
                        pvd = new Paragraph();
                        pvd.Add(new Phrase(new iTextSharp.text.Chunk(string.Concat(SR.DocumentExportPdfMaker_PatientVisitDate, entry.TimeInserted.ToShortDateString(), Environment.NewLine), courier_font)));
                        _Doc.Add(pvd);
                        _latestVisitDate = entry.TimeInserted;
                    }
                }

                _SelectedPatientRecordEntries++;
                // Without an entry type no description or form pages are written, but attached
                // files are still processed.
                if (entry.EntryType != null)
                {
                    Paragraph pInfo = new Paragraph();
                    Paragraph pLongDescription = new Paragraph();

                    pInfo.Add(new Phrase(new iTextSharp.text.Chunk(SR.DocumentExportPdfMaker_PatientRecordEntry_Typ + entry.EntryType.TypeLong + Environment.NewLine, courier_font)));
                    if (entry.EntryDetail != null)
                    {
                        pInfo.Add(new Phrase(SR.DocumentExportPdfMaker_PatientRecordEntry_Description + entry.EntryDetail.ToPatientRecordString() + Environment.NewLine, courier_font));
                    }
                    else
                    {
                        pInfo.Add(new Phrase(SR.DocumentExportPdfMaker_PatientRecordEntry_Description + entry.DetailText + Environment.NewLine, courier_font));
                    }
                    pInfo.Add(new Phrase(Environment.NewLine));

                    if (this._IncludeDescriptions)
                        _Doc.Add(pInfo);
                    // Form pages are added after the description and before any attached files.
                    if (this.IsDynFormsDocument(entry.EntryType.SystemEntryType))
                    {
                        this.IncludeDynForm(entry);
                    }
                }

                // if there are any record entry files, include them.
                if (entry.EntryFiles != null && entry.EntryFiles.Count > 0)
                {
                    // IncludeEntryFile returns true on failure, so a true result marks the file as
                    // not included.
                    foreach (EntryFile efile in entry.EntryFiles.Values)
                    {
                        //include efile and see, whether it was processed or not. If not,
                        //remember the file along with the entry.
                        if (IncludeEntryFile(writer, _Doc, efile))
                        {
                            _notIncludedEntryFiles.Add(efile);
                        }
                    }
                }


            }

            // Starts a new page so that Close finishes the last page before the bytes are read.
            _Doc.NewPage();


            // finish file
            writer.Flush();

            // Close must come before ToArray, otherwise the PDF is missing its cross-reference
            // table and trailer.
            _Doc.Close();
            foreach (string tempFile in _TempFiles)
            {
                try
                {
                    File.Delete(tempFile);
                }
                catch (Exception ex)
                {
                    log.Warn(ex.Message);
                }
            }
            _TempFiles.Clear();

            // serialise created file
            _MemoryStream.Flush();

            _BinaryData = _MemoryStream.ToArray();
        }



        /// <summary>
        /// Appends RecordEntries own description on an existing PDF.
        /// </summary>
        /// <param name="recordEntry"></param>

        void IncludeDynForm(PatientRecordEntry recordEntry)
        {
            if (recordEntry == null)
            {
                log.Warn(SR.Communication_Generic_ArgumentNullContinue);
                return;
            }

            if (this._Doc == null)
                return;

            //create empty formFiller
            var factoryService = ServiceManager.GetService<IFormFactoryService>();
            ReadOnlyCollection<System.Drawing.Image> images;

            // The form is disposed right after rendering; the returned images still have to be
            // disposed below.
            using (IClientForm formFiller = factoryService.LoadForm(From.PhrRecordId(recordEntry.IdEntry)))
            {
                images = formFiller.ToImage();
            }

            try
            {


                // Each form image goes on its own page; the page that holds the entry text is
                // never shared with it.
                foreach (var image in images)
                {

                    System.Drawing.Image netImage = image;
                    iTextSharp.text.Image picture =
                                    GetPdfImage(netImage, System.Drawing.Imaging.ImageFormat.Png);

                    //show the image on the pdf canvas

                    if (!this._Doc.IsOpen())
                    {
                        // Reopening only happens if the document was closed; during Init it is
                        // always open, so the NewPage branch runs.
                        this._Doc.Open();
                    }
                    else
                    {
                        this._Doc.NewPage();
                    }

                    // defines the max width and height
                    float maxWidth = this._Doc.PageSize.Width - this._Doc.LeftMargin - this._Doc.RightMargin;
                    float maxHeight = this._Doc.PageSize.Height - this._Doc.TopMargin - this._Doc.BottomMargin;
                    //points for width & height
                    float width = picture.Width > maxWidth ? maxWidth : picture.Width;
                    float height = picture.Height > maxHeight ? maxHeight : picture.Height;
                    // scale the picture to the minimal of width & height
                    picture.ScaleToFit(width, height);
                    picture.Alignment = iTextSharp.text.Element.ALIGN_CENTER;
                    Paragraph paragraph = new Paragraph();
                    paragraph.Add(picture);
                    this._Doc.Add(paragraph);
                }
            }
            finally
            {
                // All rendered images are released even when embedding one of them throws.
                foreach (System.Drawing.Image image in images)
                {
                    image.Dispose();
                }
            }

            
        }

        /// <summary>
        /// Processes the given EntryFile and appends the data to the document.
        /// Depending on the file type, the data will be treatet differently.
        /// </summary>
        /// <param name="efile">EntryFile object to be added.</param>
        bool IncludeEntryFile(PdfWriter writer, iTextSharp.text.Document doc, EntryFile efile)
        {

            // Returns true, meaning "not included", so that missing arguments are reported with
            // the other failed files.
            if (writer == null || doc == null || efile == null)
            {
                log.Warn(SR.Communication_Generic_ArgumentNullContinue);
                return true;
            }

            //file to be temporarely stored on HDD
            string file = string.IsNullOrEmpty(efile.FileUrl) ? Path.GetRandomFileName() : efile.FileUrl;

            //does this file exist on filesystem?
            if (!File.Exists(file))
            {
                // No - create new temporary one
                string tempFile = Path.GetTempPath() + Path.GetFileName(file);
                EntryFile data = efile;

                //check whether we have to load the file content
                if (data.File == null || data.File.Length == 0)
                {
                    // Content is loaded from the service only for stored files (id > 0); otherwise
                    // a null File causes the write below to fail.
                    if (data.IdEntryFile > 0)
                    {
                        using (var phrService = ServiceManager.GetService<IPhrService>())
                        {
                            data = phrService.GetEntryFileById(efile.IdEntryFile);
                        }
                    }
                }

                _TempFiles.Add(tempFile);
                try
                {
                    // Any write failure, including null content, counts the file as not included.
                    using (FileStream fs = System.IO.File.Create(tempFile))
                    {
                        // Write bytes to file
                        fs.Write(data.File, 0, data.File.Length);
                        fs.Flush();
                        fs.Close();
                    }
                    file = tempFile;
                }
                catch (Exception ex)
                {
                    log.Error(ex.Message);
                    System.Diagnostics.Trace.WriteLine(ex.Message);
                    return true;
                }
            }

            // Extensions are compared in lower case, so ".JPG" and ".jpg" are treated the same.
            string fileExtension = Path.GetExtension(file).ToLowerInvariant();
            //check file extension - is file an image?
            if (fileExtension == InclImageExtensionJpeg || fileExtension == InclImageExtensionJpg ||
                fileExtension == InclImageExtensionGif || fileExtension == InclImageExtensionBmp ||
                fileExtension == InclImageExtensionTif || fileExtension == InclImageExtensionTiff ||
                fileExtension == InclImageExtensionPng)
            {
                try
                {
                    // Include single image file
                    iTextSharp.text.Image picture = iTextSharp.text.Image.GetInstance(file);

                    //show the image on the pdf canvas


                    // defines the max width and height
                    float maxWidth = this._Doc.PageSize.Width - this._Doc.LeftMargin - this._Doc.RightMargin;
                    float maxHeight = this._Doc.PageSize.Height - this._Doc.TopMargin - this._Doc.BottomMargin;
                    //points for width & height
                    float width = picture.Width > maxWidth ? maxWidth : picture.Width;
                    float height = picture.Height > maxHeight ? maxHeight : picture.Height;
                    // scale the picture to the minimal of width & height
                    picture.ScaleToFit(width, height);
                    picture.Alignment = iTextSharp.text.Element.ALIGN_CENTER;

                    // Starts a new page when the scaled image is taller than the space left above
                    // the bottom margin.
                    if (writer.GetVerticalPosition(false) < picture.ScaledHeight)
                    {
                        doc.NewPage();
                    }

                    Paragraph paragraph = new Paragraph();
                    paragraph.Add(picture);
                    paragraph.Add(new Phrase(Environment.NewLine));
                    doc.Add(paragraph);
                }
                catch (Exception ex)
                {
                    log.Warn(string.Format(SR.DocumentExportPdfMaker_Exception_IncludingImage, file), ex);
                    return true;
                }
            }
            else if (fileExtension == InclPdfExtensionPdf)
            {
                PdfReader reader = null;
                try
                {
                    reader = new PdfReader(file);
                    PdfContentByte cb = writer.DirectContent;
                    PdfImportedPage page;

                    // iText page numbers are 1-based, hence the increment before each page is
                    // used.
                    int n = reader.NumberOfPages;
                    int rotation, pageNr = 0;
                    while (pageNr < n)
                    {
                        pageNr++;
                        // Assign current PageSize the size of page which is currently processed
                        doc.SetPageSize(reader.GetPageSizeWithRotation(pageNr));
                        // Adds a new Page with current page size to document
                        doc.NewPage();
                        page = writer.GetImportedPage(reader, pageNr);
                        rotation = reader.GetPageRotation(pageNr);
                        if (rotation == 90 || rotation == 270)
                        {
                            // Rotated pages are turned back with this matrix and shifted up by the
                            // page height so that they land on the page.
                            cb.AddTemplate(page, 0, -1f, 1f, 0, 0, reader.GetPageSizeWithRotation(pageNr).Height);
                        }
                        else
                        {
                            cb.AddTemplate(page, 1f, 0, 0, 1f, 0, 0);
                        }
                        log.Debug("Processed page " + pageNr);

                    }
                    //as another lifescience entry could follow, start a new page now
                    doc.SetPageSize(iTextSharp.text.PageSize.A4);
                    doc.NewPage();



                }
                catch (Exception ex)
                {
                    log.Warn(string.Format(SR.DocumentExportPdfMaker_Exception_IncludingPdf, file), ex);
                    doc.SetPageSize(iTextSharp.text.PageSize.A4);
                    return true;
                }
                finally
                {
                    if (reader != null)
                        reader.Close();
                }

            }
            else if (fileExtension == InclTextExtensionTxt)
            {
                //Inlsclude plain text file
                try
                {

                    //prepare the content of the file for processing
                    //we might have to translate the characters by using ansi processing

                    Paragraph paragraph = new Paragraph();
                    doc.Add(new Phrase(Environment.NewLine));


                    // Text files are read as code page 1252; content in other encodings may show
                    // wrong characters.
                    StreamReader sr = new StreamReader(file, Encoding.GetEncoding(1252));

                    string sline = String.Empty;

                    iTextSharp.text.Font font = FontFactory.GetFont(FontFactory.COURIER, 10f);

                    while ((sline = sr.ReadLine()) != null)
                    {
                        paragraph.Add(new Phrase(new Chunk(sline, font)));
                        paragraph.Add(new Phrase(Environment.NewLine));

                    }
                    sr.Close();
                    doc.Add(paragraph);
                }
                catch (Exception ex)
                {
                    log.Warn(string.Format(SR.DocumentExportPdfMaker_Exception_IncludingText, file), ex);
                    return true;
                }
            }
            else
            {
                // Files with other extensions are not embedded and are reported back through the
                // not-included list.
                log.Info(string.Format(SR.DocumentExportPdfMaker_UnsupportedFileFormat, file));
                return true;
            }
            // False means the file was embedded.
            return false;
        }

        /// <summary>
        /// Returns true of protocol of SystemEntryType can be processed with DynForms.
        /// </summary>
        /// <param name="entryType">SystemEntryType to be processed.</param>
        /// <returns>True, if DynForms processing is enabled.</returns>
        bool IsDynFormsDocument(SystemEntryType entryType)
        {
            // Only these numeric SystemEntryType values, including the ranges 12–13, 41–60 and
            // 69–70, get rendered form pages.
            int typeValue = (int)entryType;
            return typeValue == 2 || typeValue == 7 || (typeValue >= 12 && typeValue <= 13) || typeValue == 19
                || (typeValue >= 41 && typeValue <= 60) || (typeValue >= 69 && typeValue <= 70);
        }

        /// <summary>
        /// The PDF library reads images from their encoded bytes: the image is encoded in the given
        /// format first.
        /// </summary>
        private static iTextSharp.text.Image GetPdfImage(System.Drawing.Image image, ImageFormat format)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, format);
                return iTextSharp.text.Image.GetInstance(stream.ToArray());
            }
        }

    }
}
