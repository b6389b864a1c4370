using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common.Util;
using Vintasoft.Imaging;
using Vintasoft.Imaging.Pdf.Print;
using Vintasoft.Imaging.Print;
using Vintasoft.Imaging.UI;

namespace Dorrezo.Evlerio.Module.General.PdfHandling
{
    /// <summary>
    /// Manages the printing for PDF-Files
    /// </summary>
    public class PDFPrintManager
    {
        private readonly PdfPrintDocument _printDocument;
        private readonly PrintDialog _printDialog;
        private readonly ImageCollection _imgCollection;
        private int[] _imagesToPrint;
        private int _printPageIndex;
        private bool _disposeCurrentImageAfterUse;
        private bool _isPrintingStarted;
        private bool _isPrintingCanceled;

        /// <summary>
        /// Gets the indicated whether o not printing has started
        /// </summary>
        public bool IsPrintingStarted
        {
            get { return _isPrintingStarted; }
        }

        /// <summary>
        /// Gets the value indicating whether the printing is canceled.
        /// </summary>
        public bool IsPrintingCanceled
        {
            get { return _isPrintingCanceled; }
        }

        /// <summary>
        /// Creates a new instance
        /// </summary>
        /// <param name="imageViewer">imagViewer</param>
        /// <param name="printDocument">The print document</param>
        /// <param name="printDialog">The print dialog</param>
        /// <param name="fileName">The file or image name</param>
        /// <param name="file">Actual filecontent</param>
        public PDFPrintManager(ImageViewerBase imageViewer, PdfPrintDocument printDocument, PrintDialog printDialog,
                               string fileName = "", byte[] file = null)
            : this(imageViewer != null ? imageViewer.Images : null, printDocument, printDialog, fileName, file)
        {
        }

        /// <summary>
        /// Creates a new instance
        /// </summary>
        /// <param name="imgCollection">The image collection</param>
        /// <param name="printDocument">The print document</param>
        /// <param name="printDialog">The print dialog</param>
        /// <param name="fileName">The file or image name</param>
        /// <param name="file">The actual filecontent</param>
        public PDFPrintManager(ImageCollection imgCollection, PdfPrintDocument printDocument,
                               PrintDialog printDialog, string fileName = "", byte[] file = null)
        {
            _imgCollection = imgCollection;
            _printDialog = printDialog;
            // With no print document given, a new one is created and owned by this manager.
            _printDocument = printDocument ?? new PdfPrintDocument();

            if (_imgCollection == null)
            {
                // A viewer-less collection renders PDF pages at 300 dpi so printed output is not
                // limited to screen resolution.
                _imgCollection = new ImageCollection();
                var settings = new Vintasoft.Imaging.Codecs.Decoders.PdfRenderingSettings();
                settings.Resolution = new Resolution(300, 300);
                _imgCollection.SetRenderingSettings(settings);
            }

            // A named file that exists takes precedence; the byte content is only used when there
            // is no such file.
            if (!string.IsNullOrEmpty(fileName) && File.Exists(fileName))
            {
                _imgCollection.Add(fileName);
            }
            else if (!file.IsNullOrEmpty())
            {
                // The stream is not disposed here because the collection reads pages from it later
                // while printing.
                var stream = new MemoryStream(file);
                _imgCollection.Add(stream);
            }

            if (printDialog == null)
            {
                _printDialog = new PrintDialog();
            }
            // The dialog must point at this document so its printer choice applies to what is
            // printed.
            _printDialog.Document = _printDocument;

            // A document name given by the caller is kept; otherwise the file name, or a fixed job
            // title without one.
            if (string.IsNullOrEmpty(_printDocument.DocumentName))
            {
                _printDocument.DocumentName = string.IsNullOrEmpty(fileName)
                    ? "P4M-Druckauftrag"
                    : Path.GetFileName(fileName);
            }

            // Handlers are attached once per instance; they are never detached, so the document
            // keeps this manager alive.
            _printDocument.BeginPrint += printDocument_BeginPrint;
            _printDocument.PrintImage += printDocument_PrintImage;
            _printDocument.EndPrint += printDocument_EndPrint;
            _printDocument.ImagePrinted += printDocument_EndPrintImage;
            _printDocument.PrintingException += printDocument_PrintingException;
            //No margins, as they break the intended print aspect ratio
            _printDocument.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
        }

        /// <summary>
        /// Print the current image
        /// </summary>
        /// <param name="bestFit">Whether to fit the best value to page</param>
        public void Print(bool bestFit)
        {
            try
            {
                // The full range is set on the dialog so its settings cover every page even though
                // no dialog is shown.
                _printDialog.PrinterSettings.FromPage = 1;
                _printDialog.PrinterSettings.ToPage = _imgCollection.Count;
                Print(false, false, bestFit);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Print the current image
        /// </summary>
        /// <param name="showPrintDialog">Whether or not to display the print dialog</param>
        /// <param name="reverseOrder">Print images from first to last or from last to first</param>
        /// <param name="bestFit">Whether to fit the best value to page</param>
        public void Print(bool showPrintDialog, bool reverseOrder, bool bestFit)
        {
            // Re-entrant calls, such as from a nested message loop while the dialog is open,
            // return without doing anything.
            if (_isPrintingStarted)
                return;

            _isPrintingStarted = true;
            _isPrintingCanceled = false;
            try
            {
                if (_imgCollection.Count == 0)
                    return;

                // A non-null list means an earlier job has not reached EndPrint yet.
                if (_imagesToPrint != null)
                {
                    MessageDialog.ShowInformation("Another print process is still working.");
                    return;
                }

                if (showPrintDialog)
                {
                    _printDialog.AllowCurrentPage = true;
                    _printDialog.AllowPrintToFile = false;
                    _printDialog.AllowSomePages = false;
                    _printDialog.UseEXDialog = true;
                    _printDialog.Document = _printDocument;
                    if (_printDialog.ShowDialog() != DialogResult.OK)
                    {
                        _isPrintingCanceled = true;
                        return;
                    }

                    // Only duplex, copies and printer name are copied from the dialog; other
                    // dialog settings are not carried over.
                    _printDocument.PrinterSettings.Duplex = _printDialog.PrinterSettings.Duplex;
                    _printDocument.PrinterSettings.Copies = _printDialog.PrinterSettings.Copies;
                    _printDocument.PrinterSettings.PrinterName = _printDialog.PrinterSettings.PrinterName;

                    switch (_printDialog.PrinterSettings.PrintRange)
                    {
                        case System.Drawing.Printing.PrintRange.AllPages:
                            _imagesToPrint = new int[_imgCollection.Count];
                            for (var i = 0; i < _imagesToPrint.Length; i++)
                            {
                                _imagesToPrint[i] = i;
                            }
                            break;
                        case System.Drawing.Printing.PrintRange.CurrentPage:
                            // With CurrentPage only one entry is printed, taken from the dialog's
                            // 1-based FromPage; an unset FromPage (0) means the first page.
                            _imagesToPrint = new[] { Math.Max(_printDialog.PrinterSettings.FromPage - 1, 0) };
                            break;
                    }
                }
                else
                {
                    _imagesToPrint = new int[_imgCollection.Count];
                    for (var i = 0; i < _imagesToPrint.Length; i++)
                    {
                        _imagesToPrint[i] = i;
                    }
                }

                if (reverseOrder)
                {
                    if (_imagesToPrint.Length > 1)
                        Array.Reverse(_imagesToPrint);
                }

                if (bestFit)
                {
                    // Best scales each page to fit the printable area; Original prints it at its
                    // own size.
                    _printDocument.PrintScaleMode = PrintScaleMode.Best;
                }
                else
                {
                    _printDocument.PrintScaleMode = PrintScaleMode.Original;
                }

                // Property container 0 under the workstation's printing path; the check is on
                // unless the setting is explicitly false.
                var propertyContainer = AppRuntime.PropertyService.GetPropertyContainer(
                    0, UncPathHelper.BuildDbsWorkstationUncPath(UncPathHelper.ExtractPath("/System/Printing/")), false);

                if (propertyContainer.GetBoolean("UsePDFPrintPlausiCheck", true))
                {
                    ValidatePDFPrintDocument();
                }

                // Print runs synchronously through the page events below, so _isPrintingStarted is
                // cleared only after the job has been sent.
                _printDocument.Print();
            }
            catch
            {
                _imagesToPrint = null;
                throw;
            }
            finally
            {
                _isPrintingStarted = false;
            }
        }

        /// <summary>
        /// Validates printer orientation against PDF page size and make an appropriate adjustment on paper size and orientation
        /// of the printer based on the current PDF Page Size
        /// </summary>
        private void ValidatePDFPrintDocument()
        {
            //Prevent sending PDF Files to the printer in a completely wrong format
            const double TOLERANCE = 0.01;
            const int INIT_PAGE_INDEX = 0;

            if (!_imagesToPrint.IsNullOrEmpty())
            {
                int firstPage = _imagesToPrint[INIT_PAGE_INDEX];

                // The first entry may be the last page when the order was reversed, so the range
                // check uses that index.
                if (_imgCollection.Count > firstPage)
                {
                    //Get The Pdf Page size
                    VintasoftImage docImage = _imgCollection[firstPage];

                    if (docImage != null)
                    {
                        // Convert to hundredths of an inch based on the resolution of the image
                        int imgWidthMM = (int)Math.Round((docImage.Width / docImage.Resolution.Horizontal) * 100);
                        int imgHeightMM = (int)Math.Round((docImage.Height / docImage.Resolution.Vertical) * 100);

                        // The 1 percent tolerance is truncated to an int, so 827 allows 8 either
                        // way (819 to 835); a dimension under 100 gets a tolerance of zero and
                        // must match exactly.
                        int widthTolerance = (int)(imgWidthMM * TOLERANCE);
                        int widthLowerBound = imgWidthMM - widthTolerance;
                        int widthUpperBound = imgWidthMM + widthTolerance;

                        int heightTolerance = (int)(imgHeightMM * TOLERANCE);
                        int heightLowerBound = imgHeightMM - heightTolerance;
                        int heightUpperBound = imgHeightMM + heightTolerance;

                        // A square page counts as portrait.
                        bool shouldBeLandscape = imgWidthMM > imgHeightMM;
                        bool isCurrentlyLandscape = _printDocument.DefaultPageSettings.Landscape;

                        // The document's PrinterSettings describe the printer chosen for this job,
                        // so the paper list comes from that printer.
                        var printerSettings = _printDocument.PrinterSettings;

                        // Paper sizes are listed in portrait terms, so for a landscape page the
                        // image width is compared against the paper height and vs. versa. The
                        // first matching entry in the printer's list wins.
                        System.Drawing.Printing.PaperSize changedPaperSize =
                            printerSettings.PaperSizes.Cast<System.Drawing.Printing.PaperSize>()
                                .AsQueryable()
                                .Where(
                                    ps =>
                                    ps.Height >= (shouldBeLandscape ? widthLowerBound : heightLowerBound) &&
                                    ps.Height <= (shouldBeLandscape ? widthUpperBound : heightUpperBound) &&
                                    ps.Width >= (shouldBeLandscape ? heightLowerBound : widthLowerBound) &&
                                    ps.Width <= (shouldBeLandscape ? heightUpperBound : widthUpperBound)).FirstOrDefault();

                        if (changedPaperSize != null)
                        {
                            // Orientation is switched to match the page, landscape or portrait.
                            if (shouldBeLandscape != isCurrentlyLandscape)
                            {
                                _printDocument.DefaultPageSettings.Landscape = shouldBeLandscape;
                            }
                            // The paper size is replaced unless the current paper already matches
                            // both page dimensions, in either orientation.
                            if (!(_printDocument.DefaultPageSettings.PaperSize.Height == imgHeightMM &&
                                  _printDocument.DefaultPageSettings.PaperSize.Width == imgWidthMM) &&
                                !(_printDocument.DefaultPageSettings.PaperSize.Height == imgWidthMM &&
                                  _printDocument.DefaultPageSettings.PaperSize.Width == imgHeightMM))
                            {
                                _printDocument.DefaultPageSettings.PaperSize = changedPaperSize;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the image with the specified index.
        /// </summary>
        protected virtual VintasoftImage GetImage(int imageIndex, out bool disposeAfterUse)
        {
            // The base implementation hands out collection images, which must not be disposed
            // after printing.
            disposeAfterUse = false;
            return _imgCollection[imageIndex];
        }

        /// <summary>
        /// Is called before printing starts
        /// </summary>
        private void printDocument_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // An empty list cancels the whole job before any page event is raised.
            if (_imagesToPrint.Length == 0)
            {
                e.Cancel = true;
            }
            // Reset here because the print document can run BeginPrint again for the same manager.
            _printPageIndex = 0;
        }

        /// <summary>
        /// Has to preprocess and prepare the image for printing.
        /// </summary>
        private void printDocument_PrintImage(object sender, PrintImageEventArgs e)
        {
            // if image should be printed
            if (_imagesToPrint.Length > 0)
            {
                bool bHasMoreImages = true;
                // get the index of the image which should be printed
                int iPageToPrint = _imagesToPrint[_printPageIndex];

                // if index of image is out of the bounds of the document
                if (iPageToPrint >= _imgCollection.Count)
                {
                    e.HasMoreImages = false;
                    return;
                }

                try
                {
                    // get image
                    e.Image = GetImage(iPageToPrint, out _disposeCurrentImageAfterUse);
                }
                catch (Vintasoft.Imaging.Codecs.Decoders.DecoderException ex)
                {
                    // A page that fails to decode ends the job after this page; e.Image stays
                    // whatever it held before. The error is shown and the job is marked canceled.
                    bHasMoreImages = false;
                    _isPrintingCanceled = true;
                    MessageDialog.ShowError(ex.Message);
                }

                _printPageIndex++;
                // The list is exhausted after this page, so tell the print document to stop.
                if (bHasMoreImages && _printPageIndex >= _imagesToPrint.Length)
                {
                    bHasMoreImages = false;
                }
                e.HasMoreImages = bHasMoreImages;
            }
        }

        /// <summary>
        /// Is called after the printing of image.
        /// </summary>
        private void printDocument_EndPrintImage(object sender, PrintImageEventArgs e)
        {
            // Only images that GetImage marked for disposal are released; images owned by the
            // collection stay alive.
            if (_disposeCurrentImageAfterUse)
                e.Image.Dispose();
        }

        /// <summary>
        /// Is called when printing is finished.
        /// </summary>
        private void printDocument_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Clearing the list allows the next Print call, which refuses to start while a list is
            // still set.
            _imagesToPrint = null;
            _printPageIndex = 0;
        }

        /// <summary>
        /// Is called when printing exception is occured.
        /// </summary>
        private void printDocument_PrintingException(object sender, ExceptionEventArgs e)
        {
            // Errors are shown to the user and not rethrown, so Print returns normally after a
            // failed page. The job is marked canceled so callers do not treat it as printed.
            _isPrintingCanceled = true;
            MessageDialog.ShowError(e.Exception.Message);
        }
    }
}
