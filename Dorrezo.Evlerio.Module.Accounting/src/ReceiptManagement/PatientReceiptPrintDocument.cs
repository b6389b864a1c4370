/*
 * Prints a patient receipt to the printer and, at the same time, writes the same layout into an
 * iTextSharp PDF kept in memory, which the Pdf property exposes once printing ends. OnBeginPrint
 * loads the fonts and the Leistungen, then fetches catalogue info for their fee codes into a
 * dictionary. On the first OnPrintPage, InitPrintingContent builds the rows of print elements, or
 * restores them from PrintContent, and InitPrintingPositions gives every element its bounds. Each
 * page draws rows from _ElementsToPrintIndex until one no longer fits. Later pages insert a name
 * and date header and shift all rows up. OnEndPrint disposes the fonts and closes the PDF into
 * _Pdf.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client;
using System.Drawing.Printing;
using Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Services;
using System.Drawing;
using System.Drawing.Text;
using iTextSharp.text.pdf;
using System.IO;
using iTextSharp.text;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Font = System.Drawing.Font;
using Rectangle = System.Drawing.Rectangle;


namespace Dorrezo.Evlerio.Module.Accounting.ReceiptManagement
{
  [System.ComponentModel.ToolboxItem(false)]
  public partial class PatientReceiptPrintDocument : PrintDocument
  {
    #region Member

    /// <summary>
    /// Manager des zugehörenden Patientenquittung-Objekts
    /// </summary>
    PatientReceiptManager _PatientReceiptManager;
    /// <summary>
    /// Standard-Drucksschrift
    /// </summary>
    Font _PrintFontDefault;
    /// <summary>
    /// Fette Druckschrift
    /// </summary>
    Font _PrintFontBold;
    /// <summary>
    /// Druckschrift für kleine Texte
    /// </summary>
    Font _PrintFontSmall;
    /// <summary>
    /// Druckpinsel
    /// </summary>
    Brush _Brush;
    /// <summary>
    /// Alle Leistungen für Quittung
    /// </summary>
    List<Leistung> _LeistungenToPrint;
    /// <summary>
    /// Aktuelle Druck-Seitenzahl
    /// </summary>
    int _PageIndex;
    /// <summary>
    /// Index der Elemente, welche sich noch zu drucken sind
    /// </summary>
    int _ElementsToPrintIndex;
    /// <summary>
    /// Liste der auszugebenden Elemente
    /// </summary>
    List<List<PatientReceiptPrintElement>> _ElementsListToPrint;
    /// <summary>
    /// PDF
    /// </summary>
    Byte[] _Pdf;
    /// <summary>
    /// Receives the bytes written by _PdfWriter; it is created on the first page and copied into
    /// _Pdf in OnEndPrint.
    /// </summary>
    MemoryStream _PdfMemStream;
    iTextSharp.text.Document _PdfDocument;
    PdfWriter _PdfWriter;
    /// <summary>
    /// Element text that marks a horizontal rule instead of printable text: positioning gives such
    /// rows zero height, and the text printer draws a line for them.
    /// </summary>
    const string _SimpleLinePattern = "---";
    /// <summary>
    /// Maps a fee code (Gebuehrenziffer) to its catalogue info. It is filled in OnBeginPrint, where
    /// the first entry for a code wins, and read when the Leistungen rows and the totals are built.
    /// </summary>
    Dictionary<string, PatientReceiptInfo> _PatientReceiptInfoDict;
    /// <summary>
    /// Auf der aktuellen Seite gedruckte Seitenzahl
    /// </summary>
    int _CurrentPageNumber;
    /// <summary>
    /// Breiten und X-Positionen der Spalten der Leistungstabelle
    /// </summary>
    int _LeistungWidthDay;
    /// <summary>
    /// Each offset is the previous column's offset plus its width, starting at the left margin;
    /// InitPrintingContent computes all of them.
    /// </summary>
    int _LeistungOffsetXDay;
    int _LeistungWidthGnr;
    int _LeistungOffsetXGnr;
    int _LeistungWidthDescription;
    int _LeistungOffsetXDescription;
    int _LeistungWidthPoints;
    int _LeistungOffsetXPoints;
    int _LeistungWidthDuty;
    int _LeistungOffsetXDuty;
    /// <summary>
    /// Sum of the five column widths. It is used as the width of the table rules, and minus the
    /// duty width as the label width of the total rows and the continuation header.
    /// </summary>
    int _LeistungWidthWholeTable;
    /// <summary>
    /// Punktwert
    /// </summary>
    double _PointValue = -1d;
    #endregion

    #region Properties

    /// <summary>
    /// Zugehöriger Patientenquittung-Manager
    /// </summary>
    public PatientReceiptManager PatientReceiptManager
    {
      get
      {
        return _PatientReceiptManager;
      }
    }

    /// <summary>
    /// PDF
    /// </summary>
    public Byte[] Pdf
    {
      // Stays null until OnEndPrint copies the memory stream; if closing the PDF throws, the array
      // is not assigned.
      get
      {
        return _Pdf;
      }
    }

    #endregion

    #region Construction

    /// <summary>
    /// Konstruktor
    /// </summary>
    /// <param name="patientReceiptManager">Zugehöriger Patientenquittung-Manager</param>
    internal PatientReceiptPrintDocument(PatientReceiptManager patientReceiptManager)
    {
      // Every print event dereferences the manager, so a null manager is rejected here rather than
      // during printing.
      if (patientReceiptManager == null)
      {
        throw new ArgumentNullException("patientReceiptManager");
      }

      _PatientReceiptManager = patientReceiptManager;
    }

    #endregion

    #region Methods

    #region Events
    /// <summary>
    /// Start des Druckvorgangs
    /// </summary>
    /// <param name="e"></param>
    protected override void OnBeginPrint(PrintEventArgs e)
    {
      // Lets BeginPrint subscribers run before fonts, data and indices are prepared.
      base.OnBeginPrint(e);

      //Ränder
      this.DefaultPageSettings.Margins = new Margins();

      //Schriften
      this._PrintFontDefault = this.GetDefaultFont();
      // Derived from the default font, so bold text keeps the same monospace family and the same
      // 10 pt size.
      this._PrintFontBold = new Font(_PrintFontDefault, FontStyle.Bold);
      this._PrintFontSmall = GetSmallFont();
      //Pinsel
      this._Brush = Brushes.Black;

      //Zu druckende Leistungen
      _LeistungenToPrint = this.PatientReceiptManager.PatientReceipt.Leistungen;
      //Prüfsumme
      this.PatientReceiptManager.CalculateLeistungenChecksum(true);

      //Gebühreninformationen
      List<string> gebuehrenziffern = new List<string>(_LeistungenToPrint.Count);
      // Collects the FK5001 code of every Leistung, in order and with duplicates, as the lookup
      // keys for the catalogue service.
      foreach (Leistung leistung in _LeistungenToPrint)
      {
        gebuehrenziffern.Add(leistung.FK5001);
      }
      List<PatientReceiptInfo> qittungsInfos;
      // If no main window exists, a temporary Form is created to serve as owner for the service
      // call and is disposed when the block ends. Otherwise the using variable is null, which a
      // using statement accepts.
      using (Form tempOwner = AppRuntime.MainWindow == null ? new Form() : null)
      {
        // The lookup is keyed by the Schein creation date, the Schein's FK4121, the fee codes and
        // the KV area of the cost center.
        qittungsInfos =
          this.PatientReceiptManager.LvService.GetPatientReceiptInfo(
          AppRuntime.MainWindow ?? tempOwner,
          this.PatientReceiptManager.Schein.CreationDate,
          this.PatientReceiptManager.Schein.FK4121,
          gebuehrenziffern.ToArray(),
          (this.PatientReceiptManager.CostCenter.KVBereich));
      }

      // A null result aborts the print. An empty list is accepted, and every Leistung is then
      // printed without description and with 0.00 as amount.
      if (qittungsInfos == null)
      {
        throw new Exception(SR.PrPrint_MissingCatalogueInformation);
      }

      _PatientReceiptInfoDict = new Dictionary<string, PatientReceiptInfo>(qittungsInfos.Count);
      // A duplicate Gebuehrenziffer would make Add throw, so later entries for a code already
      // present are skipped and the first one is kept.
      foreach (PatientReceiptInfo prInfo in qittungsInfos)
      {
        if (_PatientReceiptInfoDict.ContainsKey(prInfo.Gebuehrenziffer))
          continue;
        
        _PatientReceiptInfoDict.Add(prInfo.Gebuehrenziffer, prInfo);
      }

      //Aktuelle Seite
      this._PageIndex = 0;

      //Indizes der zuletzt gedruckten Elemente aktualisieren
      this._ElementsToPrintIndex = 0;

      //JetzigeSeitenzahl
      this._CurrentPageNumber = 1;
    }

    /// <summary>
    /// Looks for an installed family named exactly "Consolas", then "Courier New", and otherwise
    /// falls back to the generic monospace family. A fixed-pitch face keeps the column widths,
    /// which are measured from strings of '0' characters, valid for any text of that length. The
    /// size is given in points.
    /// </summary>
    private Font GetPrintFont(float FontSize)
    {
      InstalledFontCollection listFont = new InstalledFontCollection();
      FontFamily[] spacingfamilies = listFont.Families;

      List<FontFamily> family = new List<FontFamily>(spacingfamilies);
      FontFamily FONT_TARGET = family.Find(font => font.Name.CompareTo("Consolas") == 0);

      if (FONT_TARGET == null)
      {
        FONT_TARGET = family.Find(font => font.Name.CompareTo("Courier New") == 0);
        if (FONT_TARGET == null)
        {
          //nicht vorhanden, verwende den Standard
          FONT_TARGET = new FontFamily(GenericFontFamilies.Monospace);
        }
      }
            
      return new Font(FONT_TARGET, FontSize, FontStyle.Regular, GraphicsUnit.Point);
    }

    /// <summary>
    /// 10 pt font for almost all receipt text.
    /// </summary>
    private Font GetDefaultFont()
    {
      return GetPrintFont(10);
    }

    /// <summary>
    /// 8 pt font, used for the sender line above the address.
    /// </summary>
    private Font GetSmallFont()
    {
      return GetPrintFont(8);
    }

    /// <summary>
    /// Bereitet das Drucken jeder Seite vor
    /// </summary>
    /// <param name="e"></param>
    protected override void OnPrintPage(PrintPageEventArgs e)
    {
      base.OnPrintPage(e);
      try
      {

        // Counts the pages of this print run from 1; OnBeginPrint resets it, and page 1 performs
        // the one-time PDF and layout setup.
        _PageIndex++;

        #region Initialize on first page
        if (_PageIndex == 1)
        {
          // The PDF objects are created here, not in OnBeginPrint, because the page size and
          // margins come from PageBounds and MarginBounds, which only PrintPageEventArgs supplies.
          _PdfMemStream = new MemoryStream();
          
          //PDF-Dokument erstellen
          _PdfDocument = new iTextSharp.text.Document(new iTextSharp.text.Rectangle(e.PageBounds.X, e.PageBounds.Y, e.PageBounds.Width, e.PageBounds.Height));
          //Seitenränder setzen
          _PdfDocument.SetMargins(e.MarginBounds.Left, e.MarginBounds.Right, e.MarginBounds.Top, e.MarginBounds.Bottom);
          // The writer binds the document to the memory stream and must exist before Open, so that
          // everything drawn through DirectContent ends up in the stream.
          _PdfWriter = iTextSharp.text.pdf.PdfWriter.GetInstance(_PdfDocument, _PdfMemStream);

          _PdfDocument.Open();

          // Content must come first, because InitPrintingPositions throws while
          // _ElementsListToPrint is null and also needs the column widths set there.
          InitPrintingContent(e);
          InitPrintingPositions(e);
        }
        else
        {
          //Neue Seite in PDF-Dokument anlegen
          _PdfDocument.NewPage();

          // The continuation header shows the first recorded print date for a receipt printed
          // before, and today otherwise.
          DateTime receiptDate = PatientReceiptManager.PatientReceipt.WasAlreadyPrinted ? 
            PatientReceiptManager.PatientReceipt.PrintDates[0] : DateTime.Now;
          // The date cell is one unit wider than the measured date so the date does not wrap.
          int datePrintWidth = (int)e.Graphics.MeasureString(receiptDate.ToString("dd.MM.yyyy"), _PrintFontDefault).Width + 1;

          // The name gets the table width minus the date width, so name and date together span the
          // table.
          List<PatientReceiptPrintElement> headerElementsToPrint = GetPrintElements(
            String.Format("{0} {1}", PatientReceiptManager.Patient.FirstName, PatientReceiptManager.Patient.Name),
            _PrintFontDefault, _LeistungWidthWholeTable - datePrintWidth);

          List<PatientReceiptPrintElement> dateElementsToPrint =
            GetPrintElements(receiptDate.ToString("dd.MM.yyyy"), _PrintFontDefault, datePrintWidth, StringAlignment.Far);

          headerElementsToPrint.AddRange(dateElementsToPrint);

          // Both inserts use the same index, so the header ends up first, followed by a blank row
          // and then the first row still to print. For example, with index 40, rows 40 and 41
          // become header and blank, and the old row 40 moves to 42.
          AddBlankLine(null, 1, _ElementsToPrintIndex, e);
          _ElementsListToPrint.Insert(_ElementsToPrintIndex, headerElementsToPrint);

          // Positions are recomputed for the whole list from the top margin, so the new header
          // gets a Y below every row printed earlier.
          InitPrintingPositions(e);

          PatientReceiptPrintElement firstElement = _ElementsListToPrint[_ElementsToPrintIndex][0];
          // Moves the header to the top margin. For example, with the header at Y 1150 and the top
          // margin at 100, every element moves up 1050; earlier rows get negative Y but are never
          // printed again.
          int heightDifference = firstElement.TextBounds.Y - e.MarginBounds.Y;
          //Y-Koordinaten der Ausgabeelemente um Differenz versetzen
          foreach (List<PatientReceiptPrintElement> elementList in _ElementsListToPrint)
          {
            foreach (PatientReceiptPrintElement element in elementList)
            {
              element.TextBounds = new Rectangle(
                element.TextBounds.X, element.TextBounds.Y - heightDifference, element.TextBounds.Width, element.TextBounds.Height);
            }
          }
        }
        #endregion

        //Elemente zu drucken
        bool isOverFlow = false;
        // Resumes at the first unprinted row. When a row overflows, the for-increment still runs
        // once before the condition stops the loop, which is why the index is decremented
        // afterwards.
        for (; (_ElementsToPrintIndex < _ElementsListToPrint.Count) && (!isOverFlow); _ElementsToPrintIndex++ )
        {
          // A new ColumnText over the writer's direct content is created for each row and shared
          // by that row's elements.
          PdfContentByte contentByte = _PdfWriter.DirectContent;
          ColumnText columnText = new ColumnText(contentByte);
            
          // An element counts as not fitting when its bottom edge (Y + Height) is greater than
          // MarginBounds.Height. That stops the loop and asks for another page.
          foreach (PatientReceiptPrintElement element in _ElementsListToPrint[_ElementsToPrintIndex])
          {
            //falls nicht alle Elemente ausgegeben werden können, Druckvorgang abbrechen
            if (element.TextBounds.Y + element.TextBounds.Height > e.MarginBounds.Height)
            {
              e.HasMorePages = true;
              isOverFlow = true;
              break;
            }

            PrintPatientReceiptPrintElement(element, contentByte, columnText, e);
          }
        }
        // Steps back to the overflowing row so the next page starts with it.
        if (isOverFlow && e.HasMorePages)
        {
          _ElementsToPrintIndex--;
        }

        //Seitenzahl
        PatientReceiptPrintElement pageNumberElement = new PatientReceiptPrintElement(_CurrentPageNumber.ToString(), _PrintFontDefault, e.MarginBounds.Width, StringAlignment.Center);
        // MarginBounds.Y + Height is the bottom of the margin area, so the page number is centred
        // in a 25-unit band 10 units below it, on paper and in the PDF.
        pageNumberElement.TextBounds = new Rectangle(e.MarginBounds.X, e.MarginBounds.Y + e.MarginBounds.Height + 10, e.MarginBounds.Width, 25);
        PdfContentByte pdfContentPageNumber = _PdfWriter.DirectContent;
        ColumnText pdfColumnTextPageNumber = new ColumnText(pdfContentPageNumber);
        PrintPatientReceiptPrintElement(pageNumberElement, pdfContentPageNumber, pdfColumnTextPageNumber, e);

        // Starts at 1 in OnBeginPrint and counts up once per printed page.
        _CurrentPageNumber++;
      }
      catch (Exception ex)
      {
        //Konnte nicht erzeugt werden, abbrechen
        e.Cancel = true;

        // Cancel stops the print job before the exception is passed on to the caller.
        throw ex;
      }
    }

    /// <summary>
    /// Draws one text, blank or rule element twice: with GDI+ onto the page and through iTextSharp
    /// into the PDF, at the same coordinates. Other element types are rejected.
    /// </summary>
    private void PrintPatientReceiptPrintElementText(PatientReceiptPrintElement elementToPrint, PdfContentByte contentByte, ColumnText columnText, PrintPageEventArgs e)
    {
      if ((elementToPrint.PrintElementType != PatientReceiptPrintElementType.Text) &&
        (elementToPrint.PrintElementType != PatientReceiptPrintElementType.BlankLine))
      {
        throw new InvalidOperationException();
      }

      // The PDF origin is at the bottom left with Y pointing up, so the top-down GDI+ Y is
      // mirrored against the page height. For example, with page height 1100 and element Y 100,
      // convertedY is 1000.
      int convertedY = (elementToPrint.TextBounds.Y - e.PageBounds.Height) * -1;

      // A rule goes from the top-left to the bottom-right corner of its bounds. Rule rows get zero
      // height, so on paper it is horizontal; in the PDF it is a 1-unit stroke at convertedY.
      if (String.Compare(_SimpleLinePattern, elementToPrint.Text) == 0)
      {
        e.Graphics.DrawLine(Pens.Black, elementToPrint.TextBounds.X, elementToPrint.TextBounds.Y,
          elementToPrint.TextBounds.X + elementToPrint.TextBounds.Width, elementToPrint.TextBounds.Y + elementToPrint.TextBounds.Height);

        contentByte.SetLineWidth(1);

        contentByte.MoveTo(elementToPrint.TextBounds.X, convertedY);
        contentByte.LineTo(elementToPrint.TextBounds.Width + elementToPrint.TextBounds.X, convertedY);
        contentByte.Stroke();
      }
      else
      {
        e.Graphics.DrawString(elementToPrint.Text, elementToPrint.Font,
          _Brush, elementToPrint.TextBounds, elementToPrint.StringFormat);

        // The PDF uses the built-in Courier font with CP1252 encoding, not embedded, at the same
        // numeric point size as the GDI+ font, so PDF and paper use matching fixed-pitch widths.
        BaseFont font = BaseFont.CreateFont("Courier", BaseFont.CP1252, false);
        iTextSharp.text.Chunk stringchunk = new iTextSharp.text.Chunk(elementToPrint.Text, new iTextSharp.text.Font(font, elementToPrint.Font.Size));

        Phrase phrase = new Phrase();
        phrase.Add(stringchunk);

        // The column spans X to X + Width horizontally and lies between convertedY and Height −
        // convertedY vertically. The leading is the GDI+ font height. Only Far becomes right
        // alignment, so centred elements such as the stamp are left-aligned in the PDF.
        columnText.SetSimpleColumn(elementToPrint.TextBounds.X, convertedY, elementToPrint.TextBounds.Width + elementToPrint.TextBounds.X, elementToPrint.TextBounds.Height - convertedY, elementToPrint.Font.Height, elementToPrint.Allignment == StringAlignment.Far ? Element.ALIGN_RIGHT : Element.ALIGN_LEFT);
        columnText.AddText(stringchunk);
        // Go writes the added chunk into the direct content; the ColumnText is reused for the next
        // element of the row.
        columnText.Go();
      }
    }

    /// <summary>
    /// A stamp is printed as text: its multi-line stamp string is drawn like any other text
    /// element.
    /// </summary>
    private void PrintPatientReceiptPrintElementSurgeryStamp(PatientReceiptPrintElement elementToPrint, PdfContentByte contentByte, ColumnText columnText, PrintPageEventArgs e)
    {
      //Drucken wie Text
      if (elementToPrint.PrintElementType != PatientReceiptPrintElementType.SurgeryStamp)
      {
        throw new InvalidOperationException();
      }

      // The type change stays on the element. A later InitPrintingPositions pass, which runs for
      // every continuation page, therefore no longer finds a SurgeryStamp in that row.
      elementToPrint.PrintElementType = PatientReceiptPrintElementType.Text;

      PrintPatientReceiptPrintElementText(elementToPrint, contentByte, columnText, e);
    }

    /// <summary>
    /// Dispatches by element type. Types that have no case are skipped without output.
    /// </summary>
    private void PrintPatientReceiptPrintElement(PatientReceiptPrintElement elementToPrint, PdfContentByte contentByte, ColumnText columnText, PrintPageEventArgs e)
    {
      if (elementToPrint == null)
      {
        throw new ArgumentNullException("elementToPrint");
      }

      switch (elementToPrint.PrintElementType)
      {
        case PatientReceiptPrintElementType.Text:
        case PatientReceiptPrintElementType.BlankLine:
          PrintPatientReceiptPrintElementText(elementToPrint, contentByte, columnText, e);
          break;

        case PatientReceiptPrintElementType.SurgeryStamp:
          PrintPatientReceiptPrintElementSurgeryStamp(elementToPrint, contentByte, columnText, e);
          break;
      }
    }
    #endregion

    /// <summary>
    /// Wird nach der letzten Seite ausgelöst
    /// </summary>
    /// <param name="e"></param>
    protected override void OnEndPrint(PrintEventArgs e)
    {
      // Disposes the three fonts created in OnBeginPrint. The brush is the shared Brushes.Black
      // and is not disposed.
      base.OnEndPrint(e);

      if (_PrintFontDefault != null)
        _PrintFontDefault.Dispose();
      if (_PrintFontBold != null)
        _PrintFontBold.Dispose();
      if (_PrintFontSmall != null)
        _PrintFontSmall.Dispose();

      try
      {
        if (_PdfWriter != null)
        {
          // Flushing the writer and closing the document finish the PDF in the memory stream
          // before ToArray copies the whole buffer into _Pdf. Errors are only traced, so printing
          // itself is not affected.
          _PdfWriter.Flush();
        }

        if (_PdfDocument != null)
        {
          _PdfDocument.Close();
        }

        if (_PdfMemStream != null)
        {
          _PdfMemStream.Flush();
          _Pdf = _PdfMemStream.ToArray();
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex.Message);
      }
    }

    #region Helper Methods 

    /// <summary>
    /// Blank-line elements are measured as a single space so they get the height of one text line.
    /// Wrapping is limited to the element's MaxWidth.
    /// </summary>
    private float MeasureStringHeight(PatientReceiptPrintElement elementToPrint, PrintPageEventArgs e)
    {
      return e.Graphics.MeasureString(
        elementToPrint.PrintElementType == PatientReceiptPrintElementType.BlankLine ? " " : elementToPrint.Text, 
        elementToPrint.Font,
        elementToPrint.MaxWidth, elementToPrint.StringFormat).Height;
    }

    /// <summary>
    /// Returns the full size under the same rules as MeasureStringHeight: blank lines count as one
    /// space, and wrapping is limited to MaxWidth.
    /// </summary>
    private SizeF MeasureString(PatientReceiptPrintElement elementToPrint, PrintPageEventArgs e)
    {
      return e.Graphics.MeasureString(
        elementToPrint.PrintElementType == PatientReceiptPrintElementType.BlankLine ? " " : elementToPrint.Text,
        elementToPrint.Font,
        elementToPrint.MaxWidth, elementToPrint.StringFormat);
    }

    /// <summary>
    /// Erstellt die für den Druck benötigten Ausgabeelemente für die Liste der Leistungen
    /// </summary>
    /// <param name="e"></param>
    /// <returns></returns>
    private List<List<PatientReceiptPrintElement>> GetLeistungenPrintElementsList(PrintPageEventArgs e)
    {
      // Groups the Leistungen by calendar day, keeping their order within each day. Rows are later
      // emitted per day in the dictionary's enumeration order; there is no explicit sort.
      Dictionary<DateTime, List<Leistung>> leistungenSortedByDateList = new Dictionary<DateTime, List<Leistung>>();
      //alle Leistungen nach Datum sortieren
      foreach (Leistung leistung in _LeistungenToPrint)
      {
        //Liste der Leistungen des Datums erstellen, falls noch nicht vorhanden
        if (!leistungenSortedByDateList.ContainsKey(leistung.Date.Date))
        {
          leistungenSortedByDateList.Add(leistung.Date.Date, new List<Leistung>());
        }
        //Leistung der sortiereten Liste hinzufügen
        leistungenSortedByDateList[leistung.Date.Date].Add(leistung);
      }

      //alle auszugebenden Elemente austragen
      List<List<PatientReceiptPrintElement>> leistungen = new List<List<PatientReceiptPrintElement>>();

      #region Header zu druckender Elemente
      //Header
      List<PatientReceiptPrintElement> headerPrintElements = new List<PatientReceiptPrintElement>(5);
      //Tag
      PatientReceiptPrintElement headerDayPrintElement = new PatientReceiptPrintElement(SR.PR_Day, _PrintFontDefault, _LeistungWidthDay);
      headerPrintElements.Add(headerDayPrintElement);
      //GNR
      PatientReceiptPrintElement headerGnrPrintElement = new PatientReceiptPrintElement(SR.PR_GNR, _PrintFontDefault, _LeistungWidthGnr);
      headerPrintElements.Add(headerGnrPrintElement);
      //Kurztext
      PatientReceiptPrintElement headerDescriptionPrintElement = new PatientReceiptPrintElement(SR.PR_ShortDescription, _PrintFontDefault, _LeistungWidthDescription);
      headerPrintElements.Add(headerDescriptionPrintElement);
      //Punkte
      PatientReceiptPrintElement headerPointsPrintElement = new PatientReceiptPrintElement(SR.PR_Points, _PrintFontDefault, _LeistungWidthPoints, StringAlignment.Far);
      headerPrintElements.Add(headerPointsPrintElement);
      //Betrag in €
      PatientReceiptPrintElement headerDutyPrintElement = new PatientReceiptPrintElement(SR.PR_Duty, _PrintFontDefault, _LeistungWidthDuty, StringAlignment.Far);
      headerPrintElements.Add(headerDutyPrintElement);

      //Kopfleiste
      leistungen.Add(headerPrintElements);
      // A rule the width of the table separates the column headings from the Leistungen rows.
      AddHorizontalLine(leistungen, _LeistungWidthWholeTable);
      #endregion

      #region Zu druckende Leistungen
      foreach (KeyValuePair<DateTime, List<Leistung>> leistungenByDate in leistungenSortedByDateList)
      {
        for (int dateIndex = 0; dateIndex < leistungenByDate.Value.Count; dateIndex++ )
        {
          // Only the first Leistung of each day shows the date, so the date cell of every later
          // row on that day is empty.
          bool printDay = dateIndex == 0;
          leistungen.Add(GetLeistungPrintElements(leistungenByDate.Value[dateIndex], printDay, e));
        }
      }
      #endregion

      //Leerzeile
      leistungen.Add(GetPrintElements(String.Empty, _PrintFontDefault, e.MarginBounds.Width));
      // The blank row and the rule separate the Leistungen from the two total rows.
      AddHorizontalLine(leistungen, _LeistungWidthWholeTable);

      #region Summe und Erstattung
      //Endsumme
      List<PatientReceiptPrintElement> endSumPrintElements = GetPrintElements(SR.PR_Amount, _PrintFontDefault, _LeistungWidthWholeTable - _LeistungWidthDuty);
      // Leistungen without catalogue info add nothing. Each amount is rounded to two decimals
      // before it is added: a Euro value is taken as is, any other unit is Bewertung times
      // _PointValue. For example, 150 points at 0.05 adds 7.50.
      decimal leistungenSum = 0;
      foreach (Leistung leistung in _LeistungenToPrint)
      {
        if (!_PatientReceiptInfoDict.ContainsKey(leistung.FK5001))
        {
          continue;
        }

        PatientReceiptInfo prInfo = _PatientReceiptInfoDict[leistung.FK5001];

        leistungenSum += Math.Round(prInfo.Bewertungseinheit == Beo.Leistungsvergabe.Keytabs.Bewertungseinheit.Euro ? (decimal)prInfo.Bewertung : (decimal)prInfo.Bewertung * (decimal)_PointValue, 2);
      }
      endSumPrintElements.Add(new PatientReceiptPrintElement(
        String.Format("{0:F2}", leistungenSum), _PrintFontDefault, _LeistungWidthDuty, StringAlignment.Far));
      leistungen.Add(endSumPrintElements);

      //Abzuziehende Summe
      List<PatientReceiptPrintElement> shippingSumPrintElements = GetPrintElements(SR.PR_Refunding, _PrintFontDefault, _LeistungWidthWholeTable - _LeistungWidthDuty);
      // Quotation is a percentage kept by the patient; the refund is the total times (100 −
      // Quotation) / 100. For example, 40.00 with Quotation 20 gives 32.00. Without Quotation, the
      // refund equals the total.
      decimal shippingSum = leistungenSum;
      if (this.PatientReceiptManager.Options.Quotation.HasValue)
      {
        shippingSum = leistungenSum * (decimal)(100 - this.PatientReceiptManager.Options.Quotation.Value)/100;
      }
      shippingSumPrintElements.Add(new PatientReceiptPrintElement(
        String.Format("{0:F2}", shippingSum), _PrintFontDefault, _LeistungWidthDuty, StringAlignment.Far));
      leistungen.Add(shippingSumPrintElements);
      #endregion

      //Leerzeilen
      AddBlankLine(leistungen, 2, e);
  
      return leistungen;
    }

    /// <summary>
    /// Builds the five cells of one Leistung row: date, fee code, receipt text, points and amount.
    /// Points show "-" unless the unit is Punkte; the amount is points times _PointValue, the Euro
    /// value, or 0.00 when there is no info or another unit.
    /// </summary>
    private List<PatientReceiptPrintElement> GetLeistungPrintElements(Leistung leistung, bool printDay, PrintPageEventArgs e)
    {

      List<PatientReceiptPrintElement> leistungenPrintElements = new List<PatientReceiptPrintElement>(5);

      PatientReceiptInfo prInfo = null;
      if (_PatientReceiptInfoDict.ContainsKey(leistung.FK5001))
      {
        prInfo = _PatientReceiptInfoDict[leistung.FK5001];
      }

      //Datum
      PatientReceiptPrintElement dateLine = new PatientReceiptPrintElement(printDay ? leistung.Date.ToString("dd.MM.yy") : String.Empty, _PrintFontDefault, _LeistungWidthDay);
      leistungenPrintElements.Add(dateLine);

      //GNR
      PatientReceiptPrintElement gnrLine = new PatientReceiptPrintElement(leistung.FK5001, _PrintFontDefault, _LeistungWidthGnr);
      leistungenPrintElements.Add(gnrLine);

      //Kurztext
      //Falls nicht vorhanden, leeres Element ausgeben
      string descriptionText = String.Empty;
      if (prInfo != null)
      {
        descriptionText = prInfo.Quittungstext;
      }
      PatientReceiptPrintElement descriptionLine = new PatientReceiptPrintElement(descriptionText, _PrintFontDefault, _LeistungWidthDescription);
      leistungenPrintElements.Add(descriptionLine);

      //Punktwert + €
      string pointValueText = "-";
      decimal dutyValue = 0;
      if (prInfo != null && prInfo.Bewertungseinheit == Beo.Leistungsvergabe.Keytabs.Bewertungseinheit.Punkte)
      {
        pointValueText = prInfo.Bewertung.ToString();
        dutyValue = (decimal)prInfo.Bewertung * (decimal)_PointValue;
      }
      PatientReceiptPrintElement pointValueLine = new PatientReceiptPrintElement(pointValueText, _PrintFontDefault, _LeistungWidthPoints, StringAlignment.Far);
      leistungenPrintElements.Add(pointValueLine);

      if (prInfo != null && prInfo.Bewertungseinheit == Beo.Leistungsvergabe.Keytabs.Bewertungseinheit.Euro)
      {
        //Kein Punktwert
        dutyValue = (decimal)prInfo.Bewertung;
      }
      //Euro
      PatientReceiptPrintElement dutyLine = new PatientReceiptPrintElement(String.Format("{0:F2}", dutyValue), _PrintFontDefault, _LeistungWidthDuty, StringAlignment.Far);
      leistungenPrintElements.Add(dutyLine);
      
      
      return leistungenPrintElements;
    }

    /// <summary>
    /// Builds a one-element row. new StringAlignment[1] holds the default value Near, so the text
    /// is left-aligned.
    /// </summary>
    private List<PatientReceiptPrintElement> GetPrintElements(string text, Font font, int maxWidth)
    {
      return GetPrintElements(new String[] { text }, font, new int[] { maxWidth }, new StringAlignment[1]);
    }

    /// <summary>
    /// One-element row with an explicit alignment; Far is used for right-aligned values such as
    /// dates and amounts.
    /// </summary>
    private List<PatientReceiptPrintElement> GetPrintElements(string text, Font font, int maxWidth, StringAlignment allignment)
    {
      return GetPrintElements(new String[] { text }, font, new int[] { maxWidth }, new StringAlignment[] { allignment });
    }

    /// <summary>
    /// texts, maxWidths and allignments are parallel arrays indexed by texts.Length, so the other
    /// two must be at least as long. Only texts and font are null-checked.
    /// </summary>
    private List<PatientReceiptPrintElement> GetPrintElements(string[] texts, Font font, int[] maxWidths, StringAlignment[] allignments)
    {
      if (texts == null)
      {
        throw new ArgumentNullException("texts");
      }
      if (font == null)
      {
        throw new ArgumentNullException("font");
      }
      
      List<PatientReceiptPrintElement> elementList = new List<PatientReceiptPrintElement>(texts.Length);

      for (int textCount = 0; textCount < texts.Length; textCount++)
      {
        elementList.Add(
          new PatientReceiptPrintElement(texts[textCount], font, maxWidths[textCount], allignments[textCount]));
      }

      return elementList;
    }

    /// <summary>
    /// Setzt alle PrintViewBlock-Properties anhand der _ElementsList und anhand der e.MarginBounds-Eigenschaft von e
    /// Sollte bei Aktualisierung des PrintContent-Properties aufgerufen werden
    /// </summary>
    private void InitPrintingContent(PrintPageEventArgs e)
    {
      // Column widths are the measured widths of 9, 7, 41, 7 and 9 zeros in the fixed-pitch
      // default font, so each column holds about that many characters.
      _LeistungOffsetXDay = e.MarginBounds.X;
      _LeistungWidthDay = (int)e.Graphics.MeasureString(String.Empty.PadLeft(9, '0'),
        _PrintFontDefault, e.MarginBounds.Width).Width;
      _LeistungOffsetXGnr = _LeistungOffsetXDay + _LeistungWidthDay;
      _LeistungWidthGnr = (int)e.Graphics.MeasureString(String.Empty.PadLeft(7, '0'),
        _PrintFontDefault, e.MarginBounds.Width).Width;
      _LeistungOffsetXDescription = _LeistungOffsetXGnr + _LeistungWidthGnr;
      _LeistungWidthDescription = (int)e.Graphics.MeasureString(String.Empty.PadLeft(41, '0'),
        _PrintFontDefault, e.MarginBounds.Width).Width;
      _LeistungOffsetXPoints = _LeistungOffsetXDescription + _LeistungWidthDescription;
      _LeistungWidthPoints = (int)e.Graphics.MeasureString(String.Empty.PadLeft(7, '0'),
        _PrintFontDefault, e.MarginBounds.Width).Width;
      _LeistungOffsetXDuty = _LeistungOffsetXPoints + _LeistungWidthPoints;
      _LeistungWidthDuty = (int)e.Graphics.MeasureString(String.Empty.PadLeft(9, '0'),
        _PrintFontDefault, e.MarginBounds.Width).Width;

      // These widths are recomputed on every first page, also when the rows come from cached
      // PrintContent, because the table rules and total rows depend on them.
      _LeistungWidthWholeTable = _LeistungWidthDay + _LeistungWidthDescription + _LeistungWidthDuty + _LeistungWidthGnr + _LeistungWidthPoints;

      // If PrintContent holds a list that deserializes, it is reused unchanged so a reprint shows
      // the same content. The return then skips everything below, including the assignment of
      // _PointValue. A failed deserialization is traced and the content is rebuilt.
      _ElementsListToPrint = null;
      if (!String.IsNullOrEmpty(this.PatientReceiptManager.PatientReceipt.PrintContent))
      {
        try
        {
          _ElementsListToPrint = ContainerTools.DeserializeObjectFromXml<List<List<PatientReceiptPrintElement>>>(this.PatientReceiptManager.PatientReceipt.PrintContent);
        }
        catch (Exception ex)
        {
          Trace.WriteLine(ex.Message);
        }
      }
      if (_ElementsListToPrint != null)
      {
        return;
      }
      _ElementsListToPrint = new List<List<PatientReceiptPrintElement>>();

      #region Printelements aufbereiten
      #region Briefkopf (KvGruppenpraxis, Titel, Name, ...)
      // The regex turns "*", any spaces and another "*" into one "*", which removes empty parts.
      // For example, with an empty street, "A *  * 1 B" becomes "A * 1 B".
      string sender = System.Text.RegularExpressions.Regex.Replace(
        String.Format("{0} * {1} * {2} {3}", 
        _PatientReceiptManager.CostCenter.Name, 
        _PatientReceiptManager.CostCenter.Street, 
        _PatientReceiptManager.CostCenter.PostCode, 
        _PatientReceiptManager.CostCenter.City),
        @"\* *\*", "*");

      List<PatientReceiptPrintElement> sendtInfoToPrint = GetPrintElements(
        sender, _PrintFontSmall, e.MarginBounds.Width);
      _ElementsListToPrint.Add(sendtInfoToPrint);

      #endregion

      // A null list means the blank row is appended to _ElementsListToPrint.
      AddBlankLine(null, e);

      #region Stempel und Adresse
      StringBuilder sb = new StringBuilder();
      // Joins the stamp lines with line breaks and adds no break after the last line. Without a
      // cost center or stamp lines, the stamp is empty.
      if (_PatientReceiptManager.CostCenter != null && _PatientReceiptManager.CostCenter.StampLines != null)
      {
        for (int i = 0; i < _PatientReceiptManager.CostCenter.StampLines.Length; i++)
        {
          if (i == _PatientReceiptManager.CostCenter.StampLines.Length - 1)
          {
            sb.Append(_PatientReceiptManager.CostCenter.StampLines[i]);
          }
          else
          {
            sb.AppendLine(_PatientReceiptManager.CostCenter.StampLines[i]);
          }
        }
      }

      // With NoWrap, the measured width is that of the widest stamp line; it is increased by one
      // and limited to half the margin width.
      StringFormat format = new StringFormat();
      format.Trimming = StringTrimming.None;
      format.FormatFlags |= StringFormatFlags.NoWrap;
      format.FormatFlags |= StringFormatFlags.FitBlackBox;
      float widthForStamp = e.Graphics.MeasureString(sb.ToString(), _PrintFontBold, e.MarginBounds.Width / 2, format).Width;
      widthForStamp++;
      if (widthForStamp > (e.MarginBounds.Width / 2))
      {
        widthForStamp = (e.MarginBounds.Width / 2);
      }
      PatientReceiptPrintElement ccStampElementToPrint = new PatientReceiptPrintElement(
        sb.ToString(), _PrintFontBold, (int)widthForStamp, StringAlignment.Center);

      //Stempel wird wie Text gedruckt
      ccStampElementToPrint.PrintElementType = PatientReceiptPrintElementType.SurgeryStamp;

      string salutation = String.Empty;
      // A salutation of exactly "Herr" is printed as "Herrn"; any other non-empty value is printed
      // unchanged.
      if (!String.IsNullOrEmpty(_PatientReceiptManager.Patient.Salutation))
        salutation = _PatientReceiptManager.Patient.Salutation.CompareTo("Herr") == 0 ? "Herrn" : _PatientReceiptManager.Patient.Salutation;
      // Salutation and stamp share one row, and the salutation gets the width left over beside the
      // stamp. The SurgeryStamp type makes InitPrintingPositions insert a blank row after this row
      // instead of moving Y down, so the following address rows sit beside the taller stamp.
      List<PatientReceiptPrintElement> patientforStamp = GetPrintElements(salutation, _PrintFontDefault, (int)(e.MarginBounds.Width - widthForStamp));
      patientforStamp.Add(ccStampElementToPrint);

      _ElementsListToPrint.Add(patientforStamp);

      List<PatientReceiptPrintElement> patientNameToPrint = GetPrintElements(
        String.Format("{0} {1}", _PatientReceiptManager.Patient.FirstName, _PatientReceiptManager.Patient.Name), 
        _PrintFontDefault, (int)(e.MarginBounds.Width - widthForStamp));
      _ElementsListToPrint.Add(patientNameToPrint);

      List<PatientReceiptPrintElement> patientStreetToPrint = GetPrintElements(
        this._PatientReceiptManager.Patient.Street, _PrintFontDefault, e.MarginBounds.Width);
      _ElementsListToPrint.Add(patientStreetToPrint);

      AddBlankLine(null, e);

      List<PatientReceiptPrintElement> patientCityPrintElements = GetPrintElements(
        String.Format("{0} {1}", _PatientReceiptManager.Patient.ZipCode, _PatientReceiptManager.Patient.City),
        _PrintFontDefault, (int)(e.MarginBounds.Width - widthForStamp));
      _ElementsListToPrint.Add(patientCityPrintElements);
      AddBlankLine(null, 3, e);

      #endregion

      #region Kasse

      List<PatientReceiptPrintElement> kassePrintElements = null;
      // If reading KassenDruckName throws, the error is traced and the KV name from the Kvk is
      // printed instead.
      try
      {
        kassePrintElements = GetPrintElements(
          PatientReceiptManager.KassenDruckName, _PrintFontDefault, e.MarginBounds.Width);
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex.Message);
        kassePrintElements = GetPrintElements(
          _PatientReceiptManager.Kvk.KVName, _PrintFontDefault, e.MarginBounds.Width);
      }
      _ElementsListToPrint.Add(kassePrintElements);

      List<PatientReceiptPrintElement> kasseMembershipIDPrintElements = GetPrintElements(
          String.Format(SR.PR_InsuranceHolderNo, _PatientReceiptManager.Kvk.MembershipID),
          _PrintFontDefault, e.MarginBounds.Width);
      _ElementsListToPrint.Add(kasseMembershipIDPrintElements);

      AddBlankLine(null, 3, e);
      #endregion

      #region Betreffzeile
      // Today's date in short format, right-aligned above the bold subject line.
      List<PatientReceiptPrintElement> dateToPrint =
        GetPrintElements(DateTime.Now.ToShortDateString(), _PrintFontDefault, e.MarginBounds.Width, StringAlignment.Far);

      _ElementsListToPrint.Add(dateToPrint);

      List<PatientReceiptPrintElement> subjectToPrint =
        GetPrintElements(SR.PR_Subject, _PrintFontBold, e.MarginBounds.Width);

      _ElementsListToPrint.Add(subjectToPrint);

      AddBlankLine(null, 3, e);
      #endregion

      #region Anreden und allgemeine Ansprache
      List<PatientReceiptPrintElement> dearPatientToPrint =
          GetPrintElements(SR.PR_DearPatient, _PrintFontDefault, e.MarginBounds.Width);
      _ElementsListToPrint.Add(dearPatientToPrint);

      AddBlankLine(null, e);
      #endregion

      #region Anmerkung
      List<PatientReceiptPrintElement> annotationToPrint =
        GetPrintElements(SR.PR_Annotation, _PrintFontDefault, e.MarginBounds.Width);

      _ElementsListToPrint.Add(annotationToPrint);

      AddBlankLine(null, e);
      #endregion

      #region Erstattung
      List<PatientReceiptPrintElement> quotationToPrint = null;
      // With a Quotation the percentage is formatted into the known-quotation text; otherwise a
      // default text is used.
      if (_PatientReceiptManager.Options.Quotation.HasValue)
      {
        quotationToPrint = GetPrintElements(String.Format(SR.PR_QuotationKnown,
          _PatientReceiptManager.Options.Quotation.Value), _PrintFontDefault, e.MarginBounds.Width);
      }
      else
      {
        quotationToPrint = GetPrintElements(SR.PR_QuotationDefault, _PrintFontDefault, e.MarginBounds.Width);
      }

      _ElementsListToPrint.Add(quotationToPrint);

      AddBlankLine(null, 3, e);
      #endregion

      #region Datum der Erbringung
      // The provision date is printed only for a dated receipt. TherapyTime gives a single day;
      // TherapyPeriod gives the first and last month names and the year of the quarter that
      // SmService derives from the date. Other types add nothing.
      if (PatientReceiptManager.PatientReceipt.Date.HasValue)
      {
        List<PatientReceiptPrintElement> provisionDateToPrint = null;
        string provisionDateString = null;
        if (PatientReceiptManager.PatientReceipt.ReceiptType == ReceiptType.TherapyTime)
        {
          provisionDateString = String.Format("{0}: {1}",
            SR.PR_TherapyDay, PatientReceiptManager.PatientReceipt.Date.Value.ToShortDateString());
        }
        if (PatientReceiptManager.PatientReceipt.ReceiptType == ReceiptType.TherapyPeriod)
        {
          int quartal = PatientReceiptManager.SmService.GetQuarter(PatientReceiptManager.PatientReceipt.Date.Value);
          DateTime firstDay = PatientReceiptManager.SmService.GetFirstDateOfQuarter(quartal);
          DateTime lastDay = PatientReceiptManager.SmService.GetLastDataOfQuarter(quartal);
          provisionDateString = String.Format("{0}: {1} bis {2} {3} ({4}. Quartal {5})",
            SR.PR_TherapyPeriod, firstDay.ToString("MMMM"), lastDay.ToString("MMMM"),
            firstDay.ToString("yyyy"),
            quartal/10000, firstDay.ToString("yyyy"));
        }

        if (provisionDateString != null)
        {
          provisionDateToPrint = GetPrintElements(provisionDateString, _PrintFontDefault, e.MarginBounds.Width);
          _ElementsListToPrint.Add(provisionDateToPrint);

          AddBlankLine(null, e);
        }
      }
      #endregion

      // Must run before GetLeistungenPrintElementsList, because both the row amounts and the
      // totals multiply by _PointValue.
      _PointValue = PatientReceiptManager.Options.GetValidPointValue(PatientReceiptManager.PatientReceipt.Date.Value);

      List<PatientReceiptPrintElement> pointValueToPrint = 
        GetPrintElements(
        String.Format("{0}: {1}€", SR.PR_PointValue, _PointValue), _PrintFontDefault, e.MarginBounds.Width);
      _ElementsListToPrint.Add(pointValueToPrint);

      AddBlankLine(null, e);

      #region Leistungen
      // Appends the table: headings, rule, Leistungen rows, blank row, rule, total and refund
      // rows, and two blank lines.
      _ElementsListToPrint.AddRange(GetLeistungenPrintElementsList(e));

      //Wird angezeigt, wenn das Datum <= 31.12.2012 ist
      if (this.PatientReceiptManager.PatientReceipt.Date.HasValue && this.PatientReceiptManager.PatientReceipt.Date.Value <= new DateTime(2012, 12, 31, 0, 0, 0, 0))
      {
        // Only receipts dated on or before a fixed cutoff get this note, which is formatted with
        // the last day of the receipt's quarter.
        List<PatientReceiptPrintElement> letztesQuartalPrintElement = GetPrintElements(String.Format(SR.PR_AnnotationPraxisGebuehr, this.PatientReceiptManager.SmService.GetLastDataOfQuarter(this.PatientReceiptManager.SmService.GetQuarter(this.PatientReceiptManager.PatientReceipt.Date.Value)).ToShortDateString()), _PrintFontDefault, e.MarginBounds.Width);
        _ElementsListToPrint.Add(letztesQuartalPrintElement);
      }
      #endregion
      #endregion

      try
      {
        // The rows are stored before positions are assigned, so the stored bounds are empty and
        // the stamp still has its SurgeryStamp type. A serialization failure is only traced.
        this.PatientReceiptManager.PatientReceipt.PrintContent = ContainerTools.SerializeObjectToXml(_ElementsListToPrint);
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex.Message);
      }
    }

    /// <summary>
    /// Initialisiert die Bounds der PatientReceiptPrintElements 
    /// </summary>
    /// <param name="e"></param>
    private void InitPrintingPositions(PrintPageEventArgs e)
    {
      // Lays out rows top to bottom from the top margin. Within a row, elements are placed left to
      // right in steps of their MaxWidth, and Y advances by the row's tallest element.
      if (_ElementsListToPrint == null)
      {
        throw new InvalidOperationException("elements to print array");
      }
      //y-Koordinate
      int offsetY = e.MarginBounds.Y;

      #region Druckelemente der Reihenfolge nach ausgeben
      for(int elementListIndex = 0; elementListIndex < _ElementsListToPrint.Count; elementListIndex++)
      {
        List<PatientReceiptPrintElement> currentElementListToPrint = _ElementsListToPrint[elementListIndex];

        //Höchstes Element ermittlen
        int maxHeight = 0;

        //Breite der Ausgabe, falls sich mehrere Ausgabelemente in einer Zeile befinden
        int offsetX = e.MarginBounds.X;
        for (int elementIndex = 0; elementIndex < currentElementListToPrint.Count; elementIndex++)
        {
          int currenttHeight = (int)MeasureStringHeight(currentElementListToPrint[elementIndex], e);
          // Rule rows get zero height, so they take no vertical space and are drawn exactly on the
          // row boundary.
          if (String.Compare(_SimpleLinePattern, currentElementListToPrint[elementIndex].Text) == 0)
          {
            currenttHeight = 0;
          }
          //falls aktuell gemessenes Element größer als bisher grösstes Element in dieser Zeile ist,
          //höchstes Element und zuvor ausgegebene Elemente anpassen
          if (currenttHeight > maxHeight)
          {
            maxHeight = currenttHeight;
            // When a taller element appears, the elements before it in the row are stretched to
            // the new height. Elements after it keep their own measured height.
            for (int tmp = 0; tmp < elementIndex; tmp++)
            {
              currentElementListToPrint[tmp].TextBounds = new Rectangle(
                currentElementListToPrint[tmp].TextBounds.X, currentElementListToPrint[tmp].TextBounds.Y, currentElementListToPrint[tmp].TextBounds.Width, maxHeight);
            }
          }

          currentElementListToPrint[elementIndex].TextBounds = new Rectangle(offsetX, offsetY, currentElementListToPrint[elementIndex].MaxWidth, currenttHeight);
          offsetX += currentElementListToPrint[elementIndex].MaxWidth;
        }

        //verfügbare Höhe aktualisieren
        bool containsImage = false;
        // A row holding a stamp does not move Y down. Instead a blank row is inserted right after
        // it, which the loop visits next because Count is read on each pass. Once the stamp has
        // been printed it counts as Text, so later passes no longer insert a blank row for it.
        foreach (PatientReceiptPrintElement element in currentElementListToPrint)
        {
          if (element.PrintElementType == PatientReceiptPrintElementType.SurgeryStamp)
          {
            containsImage = true;
            break;
          }
        }

        //falls keine Grafik ausgegeben wird, Y-Koordinate für Zeilenumbruch aktualisieren
        if (containsImage)
        {
          //Um eine Leerzeichen ergänzen, um Stempel und Patientenadresse zu trennen
          AddBlankLine(_ElementsListToPrint, 1, elementListIndex+1, e);
        }
        else offsetY += maxHeight;
      }
      #endregion
    }

    ///<summary>
    /// Erstellt einen PrintPatientReceiptPrintElement für eine horizontale Trennline des Quittungsblattes
    ///</summary>
    ///<param name="e"></param>
    private void AddHorizontalLine(List<List<PatientReceiptPrintElement>> printElementsList, PrintPageEventArgs e)
    {
      // A null list means _ElementsListToPrint. If that is null as well, nothing is added. This
      // rule is as wide as the margin area.
      List<List<PatientReceiptPrintElement>> tmp = printElementsList ?? _ElementsListToPrint;
      if (tmp == null)
        return;
      tmp.Add(GetPrintElements(_SimpleLinePattern, _PrintFontDefault, e.MarginBounds.Width));
    }

    /// <summary>
    /// Same as the other overload, but the rule has an explicit width, which the table uses to
    /// match its column widths.
    /// </summary>
    private void AddHorizontalLine(List<List<PatientReceiptPrintElement>> printElementsList, int width)
    {
      List<List<PatientReceiptPrintElement>> tmp = printElementsList ?? _ElementsListToPrint;
      if (tmp == null)
        return;
      tmp.Add(GetPrintElements(_SimpleLinePattern, _PrintFontDefault, width));
    }

    /// <summary>
    /// Erstellt einen PatientenquittungPrintElement für eine leere Zeile des Quittungsblattes
    /// </summary>
    /// <param name="e"></param>
    private void AddBlankLine(List<List<PatientReceiptPrintElement>> printElementsList, PrintPageEventArgs e)
    {
      // A blank row is a single " " element across the margin width, marked BlankLine so that it
      // is measured as one line of text.
      List<List<PatientReceiptPrintElement>> tmp = printElementsList ?? _ElementsListToPrint;
      if (tmp == null)
        return;
      List<PatientReceiptPrintElement> tmpElements = GetPrintElements(" ", _PrintFontDefault, e.MarginBounds.Width);
      foreach (PatientReceiptPrintElement element in tmpElements)
      {
        element.PrintElementType = PatientReceiptPrintElementType.BlankLine;
      }
      tmp.Add(tmpElements);
    }

    private void AddBlankLine(List<List<PatientReceiptPrintElement>> printElementsList, int count, PrintPageEventArgs e)
    {
      // Appends count blank rows; a count of zero or less adds none.
      for (int i = 0; i < count; i++)
      {
        AddBlankLine(printElementsList, e);
      }
    }

    /// <summary>
    /// Inserts count blank rows at position. Each insert uses the same index, so they stack there;
    /// position must lie between 0 and Count or Insert throws.
    /// </summary>
    private void AddBlankLine(List<List<PatientReceiptPrintElement>> printElementsList, int count, int position, PrintPageEventArgs e)
    {
      List<List<PatientReceiptPrintElement>> tmp = printElementsList ?? _ElementsListToPrint;
      if (tmp == null)
        return;
      for (int i = 0; i < count; i++)
      {
        List<PatientReceiptPrintElement> tmpElements = GetPrintElements(" ", _PrintFontDefault, e.MarginBounds.Width);
        foreach (PatientReceiptPrintElement element in tmpElements)
        {
          element.PrintElementType = PatientReceiptPrintElementType.BlankLine;
        }
        tmp.Insert(position, tmpElements);
      }
    }
    #endregion
    
    #region Methods für die generierte Druckausgabe

    #endregion
    #endregion
  }
}
