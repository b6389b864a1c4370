/*
 * Writes one IPrintPatientContent into an in-memory PDF and returns its bytes. Print first picks
 * the page size: the content's own when it has one, otherwise PageSize, which defaults to A4. It
 * then attaches an optional page event handler such as PrintPatientHeaderFooter, opens the
 * document, adds the content's element and closes it. The document and writer fields are created
 * anew on each Print call.
 */
using System.IO;
using System.Resources;
using Dorrezo.Evlerio.Client;

using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Dorrezo.Evlerio.Module.Patient.PrintPatientList
{
    public class PrintPatientSearch
    {
        #region constructors
        public PrintPatientSearch()
        {
            // These fonts are only stored here; Print does not apply them to the content.
            this.DefaultFont = FontFactory.GetFont(FontFactory.HELVETICA, 12, Font.NORMAL);
            this.DefaultHeaderFont = new Font(this.DefaultFont);
            this.DefaultFooterFont = new Font(this.DefaultFont);
            this.PageSize = iTextSharp.text.PageSize.A4;
        }
        #endregion
        #region properties
        #region Format Properties
        /// <summary>
        /// Standard Font für den Text
        /// </summary>
        public iTextSharp.text.Font DefaultFont { get; set; }
        /// <summary>
        /// Standard Font für den Header
        /// </summary>
        public iTextSharp.text.Font DefaultHeaderFont { get; set; }
        /// <summary>
        /// Standard Font für den Footer
        /// </summary>
        public iTextSharp.text.Font DefaultFooterFont { get; set; }
        /// <summary>
        /// Default PageEventHandler für Headerzeile und Footerzeile
        /// </summary>
        public PdfPageEventHelper PageEventHandler
        {
            private get
            {
                return _PageEventHelper;
            }
            set
            {
                // Null is ignored, so a handler, once set, cannot be removed through this
                // property.
                if (value == null) return;
                _PageEventHelper = value;
            }
        }
        private PdfPageEventHelper _PageEventHelper;
        /// <summary>
        /// Kennzeichnet die Ausdricksrichtung
        /// </summary>
        public bool Landscape
        {
            get
            {
                // Only a page wider than it is tall counts as landscape; a square page gives
                // false.
                if (this.PageSize.Width > this.PageSize.Height)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        #endregion
        #region Intern

        Document _Document { get; set; }
        public Rectangle PageSize { private get; set; }
        PdfWriter _PdfWriter { get; set; }
        #endregion

        #region Öffentlich
        /// <summary>
        /// Daten die ausgedruckt werden sollen
        /// </summary>
        public IPrintPatientContent Content { private get; set; }
        #endregion
        #endregion

        #region Print Handlers
        /// <summary>
        /// Erstellt das PDF-Dokument, das ausgedruckt werden soll.
        /// </summary>
        /// <returns>Der Inhalt des erstellten Dokuments.</returns>
        public byte[] Print()
        {
            // The content's page size overrides any size set on this object and remains in
            // PageSize afterwards.
            if (this.Content != null && this.Content.PageSize != null)
            {
                this.PageSize = this.Content.PageSize;
            }

            this._Document = new Document(this.PageSize);
            byte[] buffer;
            using (MemoryStream outStream = new MemoryStream())
            {
                this._PdfWriter = PdfWriter.GetInstance(this._Document, outStream);
                if (this.PageEventHandler != null)
                {
                    // The handler is attached before Open so that its OnOpenDocument runs;
                    // PrintPatientHeaderFooter gets its drawing surface there.
                    this._PdfWriter.PageEvent = this.PageEventHandler;
                }

                this._Document.Open();
                this.PrintContent();
                this._Document.Close();
                // Read after Close so the finished PDF is in the stream; MemoryStream.ToArray
                // still works even if closing the document closed the stream.
                buffer = outStream.ToArray();
            }
            return buffer;
        }
        void PrintContent()
        {
            // Nothing is added when there is no content or its element is null.
            if (this.Content == null || this.Content.Content == null) return;

            // Reading Content.Content may build the element only now; PrintPatientList, for one,
            // builds a fresh table on every read.
            this._Document.Add(this.Content.Content);
        }
        #endregion

    }
}
