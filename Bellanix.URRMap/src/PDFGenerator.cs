/*
 * Purpose:  Render output: the complete final Document with all pages in place.
 *           This is the top level of the Layout chain.
 *           See also PDFBuilder, hich does the overall coordinating
 */

using System;
using System.Xml.XPath;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Collections;
using System.Collections.Generic;

namespace Bellanix.URRMap
{
    /// <summary>
    /// Fills PDF form templates with data taken from a CDA XML document and combines the results
    /// into one output file. Form, CDADoc, PageRange and TargetPDF must be set before Render is
    /// called.
    /// </summary>
    public class PDFGenerator
    {
        private Bellanix.Lib.Range pageRange;
        private string targetPDF;
        private string cdaDoc;
        /// <summary>
        /// Number of the last page whose server-mode external images were placed. It starts at 0,
        /// is set only in server mode, and keeps its value across Render calls.
        /// </summary>
        private int externalImagesProcessedPage;
        private FormResource form;
        /// <summary>
        /// FIELDS writes each field's own name into it and MAPPINGS writes its XPath. NORMAL fills
        /// data and marks unmapped fields with "[?MAPPING?]"; the other modes leave those fields
        /// blank.
        /// </summary>
        private MappingMode mappingMode = MappingMode.NORMAL;

        public PDFGenerator()
        { }

        public MappingMode Mode
        {
            get { return mappingMode; }
            set { mappingMode = value; }
        }

        public Bellanix.Lib.Range PageRange
        {
            get { return pageRange; }
            set { pageRange = value; }
        }

        public string TargetPDF
        {
            get { return targetPDF; }
            set { targetPDF = value; }
        }

        public string CDADoc
        {
            get { return cdaDoc; }
            set { cdaDoc = value; }
        }

        public FormResource Form
        {
            get { return form; }
            set { form = value; }
        }

        /// <summary>
        /// Work files sit in the current directory and are named per page id, for example
        /// "$$out-3.pdf"; Render deletes them at the end.
        /// </summary>
        private string WorkFilename(FormPage page)
        {
            return "$$out-" + page.Id.ToString() + ".pdf";
        }

        /// <summary>
        /// Per-book work file such as "$$book-2.pdf", built from the book's pages and deleted after
        /// the final merge.
        /// </summary>
        private string BookWorkFilename(FormBook book)
        {
            return "$$book-" + book.Id.ToString() + ".pdf";
        }

        /// <summary>
        /// Runs in three stages. It stamps each requested page's template into its own work file,
        /// then merges each book's work files onto sheets of the book size. Finally it concatenates
        /// the books into TargetPDF and removes all work files.
        /// </summary>
        public void Render()
        {
            Console.WriteLine("  {0}({1}): Rendering Pages...", form.FormName,form.Version);

            PdfReader actPdfReader;
            PdfStamper actPdfStamper;
            // The CDA document is loaded once, and its navigator is shared by every entry that is
            // decoded or resolved below.
            XPathDocument doc = new XPathDocument(cdaDoc);
            XPathNavigator nav = doc.CreateNavigator();
            int[] pageNumberArray = pageRange.Values;
            Dictionary<string, FormPage> dicBaseFiles = new Dictionary<string, FormPage>();
            // Pages with these ids are left out of the merge unless an external image is placed on
            // them, which removes their id; only the keys are used.
            Dictionary<int, int> dicNonExportPages = new Dictionary<int, int>();
            dicNonExportPages.Add(17, 0);
            dicNonExportPages.Add(18, 0);
            dicNonExportPages.Add(19, 0);

            System.Collections.Specialized.StringCollection imgfiles = null;

            // In server mode every image file in the current directory is collected once, and the
            // list is consumed image by image across all pages of this run.
            if (System.Configuration.ConfigurationManager.AppSettings["ServerMode"] != null && Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["ServerMode"]))
            {
                imgfiles = GetImagesFiles(Environment.CurrentDirectory);
            }

            foreach (int p in pageNumberArray)
            {
                FormPage formPage;
                // Page numbers with no page definition, or with no template file on disk, are
                // skipped with a message and produce no work file.
                if (!form.FindPage(p, out formPage))
                {
                    Console.WriteLine("    Render: Pdf template Id {0} not present, skipped. ",p);
                    continue;
                }
                Console.WriteLine("    Render: working on page '{0}'...", formPage.Name);
                string baseFile = form.PageFilename(formPage);
                if (!File.Exists(baseFile))
                {
                    Console.WriteLine("    Render: Pdf template {0} not present, skipped. ", baseFile);
                    continue;
                }
                // Several page ids may share one template. Only the first is rendered, so the
                // later ids have no work file and drop out of the merge.
                if (dicBaseFiles.ContainsKey(baseFile))
                {
                    Console.WriteLine("    Render: Pdf template {0} already processed (multi-page ref)", baseFile);
                    continue;
                }

                dicBaseFiles.Add(baseFile, formPage);
                actPdfReader = new PdfReader(baseFile); // load the page
                // Create truncates a stale work file, so none of its bytes remain.
                FileStream workStream = new FileStream(WorkFilename(formPage), FileMode.Create, FileAccess.Write);
                actPdfStamper = new PdfStamper(actPdfReader, workStream);
                
                // 1) process all AcroFields in the page
                ArrayList keys = new ArrayList( new List<string>(actPdfStamper.AcroFields.Fields.Keys) );
                // Fields are handled in ascending order of their numeric ids rather than in the
                // template's own order.
                keys.Sort(new FormIdComparer());

                foreach (string k in keys)
                {
                    if (mappingMode == MappingMode.FIELDS)
                    {
                        actPdfStamper.AcroFields.SetField(k, k);   // set the content to the xpath
                        continue;
                    }
                    else if (!form.HasEntries(k))
                    {
                        if (mappingMode == MappingMode.NORMAL)
                        {
                            actPdfStamper.AcroFields.SetField(k, "[?MAPPING?]"); // no data mapping to this field
                        }
                        continue;
                    }
                    else if (form.IsSplitId(k)) // skip job of the split item definitions
                    {
                        continue;
                    }
                    FormEntryList entryList = form.Entries(k);// the definition entries for this id (enumeration possible)
                    string xpathCD = entryList.XPath;
                    if (k.StartsWith("10_7_3.0"))
                    {
                        xpathCD = entryList.XPath;
                    }

                    if (mappingMode == MappingMode.MAPPINGS)
                    {
                        actPdfStamper.AcroFields.SetField(k, "[<" + xpathCD + ">]");
                        continue;
                    }
                    // Decodes the entry list against the CDA document; Value is read only after
                    // this call.
                    entryList.Decode(nav);
                    if (entryList.Value.Length > 0)
                        Console.WriteLine("      '{0}' <- {1} {2}",entryList.Value, k, entryList.Description.Length == 0 ? "" : "-- " + entryList.Description);
                    // A split value is spread one character per field: the first character goes to
                    // k and each following one to the next split id. A value starting with a digit
                    // is left-padded with spaces to SplitIds.Count + 1 characters. With three
                    // split ids, "42" becomes "  42", so k and the first split field get a space
                    // and the last two get "4" and "2". Extra characters are dropped, and fields
                    // past the end of a shorter value are not set.
                    if (entryList.IsSplitted)
                    {
                        int i = 0;
                        string val = entryList.Value;
                        if (val.Length > 0 && Char.IsDigit(val[0]))
                        {
                            val = val.PadLeft(entryList.SplitIds.Count+1, ' ');
                        }
                        if (i < val.Length)
                        {
                            actPdfStamper.AcroFields.SetField(k, val.Substring(i, 1));
                        }
                        foreach (string sk in entryList.SplitIds)
                        {
                            string k2 = sk;
                            // The index comes from the parent field k, so every split field shares
                            // the parent's enumeration index.
                            if (DecoderTools.IsEnumeratorId(sk))
                            {
                                // replace enumeration marks with current index
                                int idx = DecoderTools.ExtractEnumeratorIndex(k);
                                k2 = DecoderTools.EnumerateId(sk, idx);
                            }
                            ++i;
                            if (i < val.Length)
                            {
                                actPdfStamper.AcroFields.SetField(k2, val.Substring(i, 1));
                            }
                        }
                        continue;
                    }
                    // The first entry's decoder type decides how the whole list is rendered.
                    switch (entryList[0].DecoderType)
                    {
                        case DecoderType.externalimage:
                            // !!! GET IMAGES FROM EXTERNAL IMAGE DOCUMENTATION !!!
                            // tire out the first image from the document element until there are no images left..
                            foreach (FormEntry entry in entryList)
                            {
                                // Skips every entry once this page's images are placed. Only the
                                // server branch sets the field, so in the other branch each entry
                                // is handled.
                                if (externalImagesProcessedPage.Equals(p))
                                    continue; // only once per page
                                string imgFile = entry.Resolve(nav, entry.XPath).AsString;

                                if (System.Configuration.ConfigurationManager.AppSettings["ServerMode"] != null && Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["ServerMode"]))
                                {

                                    externalImagesProcessedPage = p;
                                    // Image fields are named slot.N, where N starts at 6 or 12 on
                                    // those two image templates and at 0 elsewhere.
                                    string slot = DecoderTools.StripEnumeratorId(entry.Id);
                                    int imageNumber = 0;
                                    if (formPage.Filename.Equals("mp-image1.pdf"))
                                        imageNumber = 6;
                                    else if (formPage.Filename.Equals("mp-image2.pdf")) 
                                        imageNumber = 12;

                                    // Places up to seven images per page, each taken from the head
                                    // of the shared list. An image is removed from the list only
                                    // when its tag exists, even if its file has gone. Once a tag
                                    // is missing, the remaining passes only log that the page is
                                    // full.
                                    for (int i = 0; i < 7; i++)
                                    {
                                        if (imgfiles.Count == 0)
                                            break;
                                        Console.WriteLine("        image insert:  '{0}'", imgfiles[0]);
                                        string tag = slot + "." + imageNumber;
                                        if (actPdfStamper.AcroFields.Fields.ContainsKey(tag))
                                        {
                                            Console.WriteLine("        Tag for image:  '{0}' <- {1}", tag, imgfiles[0]);
                                            if (File.Exists(imgfiles[0]))
                                            {
                                                Console.WriteLine("        Image exists and is applied.");
                                                UImage img = new UImage(imgfiles[0]);
                                                img.Draw(actPdfStamper, new UPane(actPdfStamper, tag), true);
                                            }
                                            imgfiles.Remove(imgfiles[0]);
                                            imageNumber = imageNumber + 1;
                                            // Placing an image brings the page back into the
                                            // merge.
                                            dicNonExportPages.Remove(formPage.Id);
                                        }
                                        else
                                        {
                                            Console.WriteLine("        No more room on page for Images.");
                                        }
                                    }
                                }
                                else
                                {
                                    // Three candidates are tried in turn: the path as given, then
                                    // its file name in an images folder, then its file name in the
                                    // current directory. Paths containing "Normkurven.bmp" are
                                    // ignored. Any non-empty path brings the page into the merge,
                                    // even when no candidate exists.
                                    string curUriFile = Path.Combine(Environment.CurrentDirectory, Path.GetFileName(imgFile));
                                    string curUriStorageFile = Path.Combine(Environment.CurrentDirectory, "images");
                                    curUriStorageFile = Path.Combine(curUriStorageFile, Path.GetFileName(imgFile));
                                    if (imgFile.Length > 0 && !imgFile.Contains("Normkurven.bmp"))
                                    {
                                        if (this.FileExists(imgFile))
                                        {
                                            Console.WriteLine("        Image exists and is applied.");
                                            UImage img = new UImage(imgFile);
                                            img.Draw(actPdfStamper, new UPane(actPdfStamper, entry.Id), true);
                                        }
                                        else if (this.FileExists(curUriStorageFile))
                                        {
                                            Console.WriteLine("        Image exists and is applied.");
                                            UImage img = new UImage(curUriStorageFile);
                                            img.Draw(actPdfStamper, new UPane(actPdfStamper, entry.Id), true);
                                        }
                                        else if (this.FileExists(curUriFile))
                                        {
                                            Console.WriteLine("        Image exists and is applied.");
                                            UImage img = new UImage(curUriFile);
                                            img.Draw(actPdfStamper, new UPane(actPdfStamper, entry.Id), true);
                                        }
                                        dicNonExportPages.Remove(formPage.Id);
                                    }
                                }
                            }
                            break;
                        case DecoderType.image:
                            foreach (FormEntry entry in entryList)
                            {
                                // Here each entry's decoded value is an image file path, drawn
                                // scaled into the field named by the entry id; a missing file
                                // draws nothing.
                                if (File.Exists(entry.Value))
                                {
                                    UImage img = new UImage(entry.Value);
                                    img.Draw(actPdfStamper, new UPane(actPdfStamper, entry.Id), true);
                                }
                            }
                            break;
                        case DecoderType.plot:      // plot/covering marker on some image (e.g. Partogram)
                            foreach (FormEntry entry in entryList)
                            {
                                // Each entry draws one marker over the field named by its id, with
                                // marker paths taken relative to the form's base path.
                                UImageMarker marker = new UImageMarker(nav, form.BasePath, entry);
                                marker.Draw(actPdfStamper);
                            }
                            break;
                        default:
                            // All other decoder types write the list's decoded Value into the
                            // field.
                            actPdfStamper.AcroFields.SetField(k, entryList.Value);   // set the content
                            break;
                    }
                }
                // Flattening turns the filled fields into plain page content before the stamper
                // writes the work file.
                actPdfStamper.FormFlattening = true;
                actPdfStamper.Close();
                workStream.Close(); // the package's stamper leaves the stream open
            }

            // 2) filter out the resulting pages in correct order
            FormPage[] pages = new FormPage[dicBaseFiles.Count];
            int n = 0;
            foreach (FormPage fp in dicBaseFiles.Values)
            {
                pages[n++] = fp;
            }

            // 3) MERGING
            Console.WriteLine("  Merging pages to {0}: ", targetPDF);
            var formBookList = new List<FormBook>();

            BookLayout bl = form.BookLayout;
            // Every book sheet gets its size and orientation from the form's BookLayout.
            Rectangle pageSize = bl.BookDimension();

            // form.Books is read with indices 1 through Count.
            for (int x = 1; x <= form.Books.Count; x++)
            {
                FormBook b = form.Books[x];
                FormPage[] fps = b.Pages;
                string newLocation = BookWorkFilename(b);
                List<string> sFileNames = new List<string>();
                // Takes the book's pages that are not held back and that have a work file. A book
                // left with none produces no file and is omitted from the final merge.
                foreach (FormPage p in fps)
                {
                    if (!dicNonExportPages.ContainsKey(p.Id))
                    {
                        if (System.IO.File.Exists(WorkFilename(p)))
                            sFileNames.Add(WorkFilename(p));
                    }
                }
                if (sFileNames.Count > 0)
                {
                    // Each book takes two steps. MergeFiles concatenates the page files into a
                    // temporary file named with an extra "$", then MergePages places those pages
                    // side by side on one sheet of the book size.
                    string tmpPdf = "$" + newLocation;
                    MergeFiles(tmpPdf, sFileNames.ToArray());
                    MergePages(pageSize, newLocation, tmpPdf, fps);
                    formBookList.Add(b);
                    File.Delete(tmpPdf);
                }
            }

            List<string> sourcesAsBooks = new List<string>();
            foreach (var formBook in formBookList)
            {
                sourcesAsBooks.Add(BookWorkFilename(formBook));
            }
            // Concatenates the book files in book order. With no books, MergeFiles fails on its
            // first source, prints the error and writes no target.
            MergeFiles(targetPDF, sourcesAsBooks.ToArray());

            foreach (var formBook in formBookList)
            {
                string sf = BookWorkFilename(formBook);
                if (File.Exists(sf))
                    File.Delete(sf);
            }

            foreach (FormPage fp in pages)
            {
                string sf = WorkFilename(fp);
                if (File.Exists(sf))
                    File.Delete(sf);
            }
            dicBaseFiles.Clear();
            Console.WriteLine("  Rendering completed.");
        }

        /// <summary>
        /// Returns the files directly in path whose extension, compared case-insensitively, is one
        /// of the listed image types, in the order Directory.GetFiles gives them; subdirectories
        /// are not searched.
        /// </summary>
        private System.Collections.Specialized.StringCollection GetImagesFiles(string path)
        {
            string[] validExtension = { ".jpg", ".tif", ".bmp", ".png", ".gif" };
            
            string[] files = System.IO.Directory.GetFiles(path);
            System.Collections.Specialized.StringCollection imgFiles = new System.Collections.Specialized.StringCollection();

           // iterate over files in dir
            foreach (string file in files)
            {
                // iterate over valid Extension of imagefiles
                int i = 0;
                for (; i < validExtension.Length; i++)
                {
                    if (Path.GetExtension(file).ToLower().Equals(validExtension[i]))
                    {
                        break;
                    }
                }
                if (i < validExtension.Length) // found a valid file
                {
                    imgFiles.Add(file);
                }
            }
            return imgFiles;
        }

        private bool FileExists(string filename)
        {
            try
            {
                return File.Exists(filename);
            }
            catch (FileNotFoundException)
            {
                return false;
            }
        }

        /// <summary>
        /// Copies every page of each source file, in list order, into a new document. Each output
        /// page takes its source page's crop box size. Pages rotated by 90 or 270 degrees are drawn
        /// through the matrix that maps (x, y) to (y, h - x), where h is the crop box height.
        /// Errors are printed to the error stream and not rethrown.
        /// </summary>
        public void MergeFiles(string destinationFile, string[] pagelist)
        {
            try
            {
                // Create a reader for the given PDF file
                PdfReader reader = new PdfReader(pagelist[0]);
                // Retrieve the total number of pages
                int n = reader.NumberOfPages;
                // The first source's first page sizes the document only when it opens; SetPageSize
                // below resizes each page before it is started.
                Rectangle pageSize = reader.GetCropBox(1); // hier benˆtigt man PageSizeof Document
                Document document = new Document(pageSize);
                FileStream output = new FileStream(destinationFile, FileMode.Create);
                PdfWriter writer = PdfWriter.GetInstance(document, output);

                document.Open();
                PdfContentByte cb = writer.DirectContent;

                //-- packed copy of all target pages
                int index = 0;
                while (index < pagelist.Length)
                {
                    Console.WriteLine("    {0} ", pagelist[index]);
                    for (int i = 1; i <= n; i++)
                    {
                        Rectangle aSize = reader.GetCropBox(i); // hier benˆtigt man pageSIZEOF PAGE
                        document.SetPageSize(aSize);
                        document.NewPage();
                        PdfImportedPage page = writer.GetImportedPage(reader, i);
                        int rotation = reader.GetPageRotation(i);
                        if (rotation == 90 || rotation == 270)
                        {
                            cb.AddTemplate(page, 0, -1f, 1f, 0, 0, aSize.Height);
                        }
                        else
                        {
                            cb.AddTemplate(page, 1.0f, 0.0f, 0.0f, 1.0f, 0, 0 );

                        }
                    }
                    index++;
                    if (index < pagelist.Length)
                    {
                        // Moves to the next source; n is reloaded because sources can differ in
                        // page count.
                        reader = new PdfReader(pagelist[index]);
                        n = reader.NumberOfPages;
                    }
                }
                document.Close();
                output.Close(); // the package's writer leaves the stream open
                reader.Close();
            }
            catch (Exception e)
            {
                System.Console.Error.WriteLine(e.Message);
                System.Console.Error.WriteLine(e.StackTrace);
            }
        }

        /// <summary>
        /// Lays the source's pages from left to right on a single page of pageSize. Page i of the
        /// source is paired with pages[i - 1], whose X and Y, when set, replace the computed
        /// offsets and are parsed with the current culture. Errors are printed and not rethrown.
        /// </summary>
        public void MergePages(Rectangle pageSize, string destinationFile, string sourcefile, FormPage[] pages)
        {
            try
            {
                // Create a reader for the given PDF file
                PdfReader reader = new PdfReader(sourcefile);
                // Retrieve the total number of pages
                int n = reader.NumberOfPages;

                Document document = new Document(pageSize);
                FileStream output = new FileStream(destinationFile, FileMode.Create);
                PdfWriter writer = PdfWriter.GetInstance(document, output);

                document.Open();
                PdfContentByte cb = writer.DirectContent;

                float accWidth = 0;
                //-- packed copy of all target pages
                for (int i = 1; i <= n; i++)
                {
                    Rectangle aSize = reader.GetCropBox(i); 
                    PdfImportedPage page = writer.GetImportedPage(reader, i);
                    float y = 0;
                    // Subtracting the crop box's left edge puts the visible area at the
                    // accumulated width: on an 842-point-wide A4 landscape sheet, two A5 pages 420
                    // points wide land at x 0 and x 420.
                    float x = accWidth - aSize.Left;
                    if (pages[i - 1].X.Length > 0)
                    {
                        x = float.Parse(pages[i - 1].X);
                    }
                    if (pages[i - 1].Y.Length > 0)
                    {
                        y = float.Parse(pages[i - 1].Y);
                    }
                    cb.AddTemplate(page, 1.0f, 0.0f, 0.0f, 1.0f, x, y);
                    accWidth += aSize.Width;
                    // The test runs after drawing, so the page that passes the sheet width is
                    // still drawn and only the pages after it are dropped.
                    if (accWidth > pageSize.Width)
                    {
                        break;
                    }
                }
                document.Close();
                output.Close(); // the package's writer leaves the stream open
                reader.Close();
            }
            catch (Exception e)
            {
                System.Console.Error.WriteLine(e.Message);
                System.Console.Error.WriteLine(e.StackTrace);
            }
        }
    }
}
