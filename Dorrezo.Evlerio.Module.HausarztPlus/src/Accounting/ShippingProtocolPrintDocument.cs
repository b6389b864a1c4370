/*
 * Builds landscape print documents that list billed account entries, one document per cost center
 * and care provider pair. CreateShippingProtocolPrintDocuments groups the accounts and passes each
 * group to the private constructor, which turns every account entry into a numbered row and sets
 * up eleven columns with percentage widths. During printing, InitPrintingContent converts those
 * percentages into pixel widths and the rows into bordered table lines in the inherited
 * elementsListToPrint. OnPrintPage then inserts a fresh header in front of the current row on
 * every page, moves that row to the top margin, prints rows until one would cross the bottom
 * margin, and ends each page with a footer. OnBeginPrint switches off the base class PDF output,
 * so OnPrintPage hands no PDF content objects to PrintPrintElement.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.ComponentModel;
using iTextSharp.text.pdf;
using Dorrezo.Evlerio.Win.Print;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Client;

namespace Dorrezo.Evlerio.Module.HausarztPlus.Accounting
{
	/// <summary>
	/// Druckt ein Protokoll über versendete Abrechnungen
	/// Erbt vom PdfTextPrintDocument und überschreibt entsprechend die nötigen Methoden
	/// </summary>
	[ToolboxItemAttribute(false)]
	public class ShippingProtocolPrintDocument : PdfTextPrintDocument
	{
		#region Private Classes
		/// <summary>
		/// Diese Klasse hält die zu druckenden Daten
		/// </summary>
		private class PrintData : List<PrintDataItem>
		{
			/// <summary>
			/// Header values are copied once when the object is built; the list items themselves
			/// are the table rows in print order.
			/// </summary>
			internal string CostCenterName;
			internal string CareProviderName;
			internal string WeldelorMemberID;
			internal DateTime CreationDate;

			/// <summary>
			/// Both arguments are required; a null in either throws before any field is set.
			/// </summary>
			internal PrintData(CostCenter costCenter, CareProvider careProvider)
			{
				if (costCenter == null)
					throw new ArgumentNullException("costCenter");
				if (careProvider == null)
					throw new ArgumentNullException("careProvider");

				this.CostCenterName = costCenter.Name;
				if (careProvider.HAEV_IstMitglied)
					this.CareProviderName = careProvider.ToString("t F L (H)");
				else
					this.CareProviderName = careProvider.ToString("t F L");
				// Falls back to an empty string so later text output does not receive null for a
				// provider without a member number.
				this.WeldelorMemberID = careProvider.HAEV_Mitgliedsnummer ?? String.Empty;
				// Stores the time the document was built, not the time it is printed; the header
				// shows this value.
				this.CreationDate = DateTime.Now;
			}

			/// <summary>
			/// Loads both objects by ID and hands them to the constructor above, so a lookup that
			/// yields null ends in its ArgumentNullException.
			/// </summary>
			internal PrintData(long costCenterID, long careProviderID)
				: this(CostCenter.FindByID(costCenterID), CareProvider.FindByID(careProviderID))
			{
			}
		}

		/// <summary>
		/// Diese Klasse stellt einen einzelnen Eintrag im zu druckenden Protokoll dar
		/// </summary>
		private class PrintDataItem
		{
			internal long Number;
			internal long ReceiptID;
			internal int Quarter;
			internal int Year;
			internal long ScheinID;
			internal string PatientFirstName;
			internal string PatientName;
			internal string BirthDate;
			internal string ContractName;
			internal string LeistungText;
			internal string InsuranceHolder;
			internal DateTime LeistungDate;
			internal DateTime? ShippingDate;
			internal DispatchType DispatchType;
			internal DispatchStatus DispatchState;

			internal PrintDataItem()
			{
				// The -1 and "now" values are only defaults; the outer constructor overwrites
				// every field for each account entry.
				this.Number = -1;
				this.ReceiptID = -1;
				this.Quarter = -1;
				this.Year = -1;
				this.ScheinID = -1;
				this.PatientFirstName = String.Empty;
				this.PatientName = String.Empty;
				this.BirthDate = String.Empty;
				this.ContractName = String.Empty;
				this.LeistungText = String.Empty;
				this.ContractName = String.Empty;
				this.InsuranceHolder = String.Empty;
				this.LeistungDate = DateTime.Now;
				this.ShippingDate = DateTime.Now;
				this.DispatchType = DispatchType.Online;
				this.DispatchState = DispatchStatus.Sent;
			}
		}

		/// <summary>
		/// Diese Helferklasse kapselt die Header-Texte und die im Verhältnis dazu benötigten Breiten (in %)
		/// </summary>
		private class ColumnStyle
		{
			/// <summary>
			/// RelWidth is a percentage of the printable width; AbsWidth stays 0 until
			/// InitPrintingContent derives it from the page margins.
			/// </summary>
			internal string HeaderText;
			internal float RelWidth;
			internal int AbsWidth;

			internal ColumnStyle(string headerText, float relWidth)
			{
				if (headerText == null)
					throw new ArgumentNullException("headerText");
				// Zero or negative widths are rejected, so every column gets a positive share.
				if (relWidth <= 0)
					throw new ArgumentOutOfRangeException("relWidth");

				this.HeaderText = headerText;
				this.RelWidth = relWidth;
			}
		}
		#endregion

		/// <summary>
		/// Filled in the constructor and never replaced; OnBeginPrint refuses to print while it is
		/// null.
		/// </summary>
		private PrintData _PrintData;
		/// <summary>
		/// Keyed by fixed names so data rows and header code can reach a column's width directly.
		/// </summary>
		private Dictionary<string, ColumnStyle> _ColumnStyles;

		public string CareProviderName { get { return this._PrintData.CareProviderName; } }

		/// <summary>
		/// Private so documents are only made through CreateShippingProtocolPrintDocuments, which
		/// passes accounts that share one cost center and one care provider.
		/// </summary>
		private ShippingProtocolPrintDocument(long costCenterID, long careProviderID, List<Account> accounts)
		{
			// prüfe Daten
			if (accounts == null)
				throw new ArgumentNullException("accounts");

			// erstelle Strukturen für Spaltenstile
			this._ColumnStyles = new Dictionary<string, ColumnStyle>(12);
			// The relative widths add up to 99.9, so the table fills almost the whole width
			// between the margins.
			this._ColumnStyles["number"] = new ColumnStyle(SR.ShippingProtocol_Number_Short, 3.4f);
			this._ColumnStyles["receiptid"] = new ColumnStyle(SR.ShippingProtocol_ReceiptID, 4.4f);
			this._ColumnStyles["quarter"] = new ColumnStyle(SR.ShippingProtocol_Quarter, 6.4f);
			this._ColumnStyles["patient"] = new ColumnStyle(SR.ShippingProtocol_Patient, 11f);
			this._ColumnStyles["birthdate"] = new ColumnStyle(SR.ShippingProtocol_BirthDate, 7.1f);
			this._ColumnStyles["contract"] = new ColumnStyle(SR.ShippingProtocol_ContractName, 10.8f);
			this._ColumnStyles["leistungdate"] = new ColumnStyle(SR.ShippingProtocol_LeistungDate, 7.7f);
			this._ColumnStyles["leistung"] = new ColumnStyle(SR.ShippingProtocol_Leistung, 20.6f);
			this._ColumnStyles["dispatchtype"] = new ColumnStyle(SR.ShippingProtocol_DispatchType, 8f);
			this._ColumnStyles["dispatchstate"] = new ColumnStyle(SR.ShippingProtocol_DispatchState, 9.6f);
			this._ColumnStyles["shippingdate"] = new ColumnStyle(SR.ShippingProtocol_ShippingDate, 10.9f);

			// erzeuge Datenstruktur
			this._PrintData = new PrintData(costCenterID, careProviderID);
			// hole die einzelnen erforderlichen Informationen über die eigentlichen Accounts
			long number = 1;

			// The running number starts at 1 and keeps counting across all accounts of this
			// document, so entries of several accounts form one sequence from 1 to n.
			foreach (Account account in accounts)
			{
				foreach (Dorrezo.Evlerio.Beo.HausarztPlus.AccountEntry ae in account.Entries)
				{
					PrintDataItem printDataItem = new PrintDataItem();
					printDataItem.BirthDate = ae.Helper.BirthDate;
					printDataItem.ContractName = ae.Helper.ContractName;
					printDataItem.InsuranceHolder = ae.Helper.InsuranceHolderName;
					printDataItem.LeistungDate = ae.Helper.LeistungDate;
					printDataItem.LeistungText = ae.Helper.LeistungsText;
					printDataItem.Number = number;
					printDataItem.PatientFirstName = ae.Helper.PatientFirstName;
					printDataItem.PatientName = ae.Helper.PatientName;
					// Quarter, year, dispatch date, type and status belong to the account, so
					// every entry of one account repeats the same values.
					printDataItem.Quarter = account.Quarter;
					printDataItem.ReceiptID = ae.AccountEntryID;
					printDataItem.ScheinID = ae.Helper.ScheinID;
					printDataItem.ShippingDate = account.DispatchDate;
					printDataItem.Year = account.Year;
					printDataItem.DispatchType = account.DispatchType;
					printDataItem.DispatchState = account.DispatchStatus;

					this._PrintData.Add(printDataItem);
					number++;
				}
			}
		}

		/// <summary>
		/// Liefert eine Auflistung aller ShippingProtocolPrintDocument-Objekte, getrennt nach KV und Leistungserbringer
		/// </summary>
		/// <param name="accounts"></param>
		/// <returns></returns>
		public static List<ShippingProtocolPrintDocument> CreateShippingProtocolPrintDocuments(List<Account> accounts)
		{
			// A null list throws, while null items inside it are skipped below.
			if (accounts == null)
				throw new ArgumentNullException("accounts");

			// sortiere die Accounts nach KV / Leistungserbringer
			// die Liste wird anschließend benutzt um ShippingProtocolPrintDocument-Objekte
			// für jede KV / für jeden Leistungserbringer zu erstellen
			Dictionary<long, Dictionary<long, List<Account>>> dctOrderedAccounts =
				new Dictionary<long, Dictionary<long, List<Account>>>(1);

			int maxProtocolCount = 0;

			for (int i = 0; i < accounts.Count; i++)
			{
				// Null accounts and accounts whose entry list is null or empty are left out, so no
				// document is built without rows.
				if (accounts[i] != null && accounts[i].Entries != null && accounts[i].Entries.Count >= 1)
				{
					if (!dctOrderedAccounts.ContainsKey(accounts[i].CostCenterID))
						dctOrderedAccounts[accounts[i].CostCenterID] = new Dictionary<long, List<Account>>(1);
					if (!dctOrderedAccounts[accounts[i].CostCenterID].ContainsKey(accounts[i].CareProviderID))
						dctOrderedAccounts[accounts[i].CostCenterID][accounts[i].CareProviderID] = new List<Account>(1);
					dctOrderedAccounts[accounts[i].CostCenterID][accounts[i].CareProviderID].Add(accounts[i]);
					// Counts kept accounts, which is an upper bound on the number of groups and is
					// used only as the list capacity.
					maxProtocolCount++;
				}
			}

			// erstelle die ShippingProtocolPrintDocument-Objekte
			List<ShippingProtocolPrintDocument> ret = new List<ShippingProtocolPrintDocument>(maxProtocolCount);
			// The outer key is the cost center ID and the inner key the care provider ID; each
			// inner pair yields one document.
			foreach (KeyValuePair<long, Dictionary<long, List<Account>>> groupByCaregiver in dctOrderedAccounts)
			{
				foreach (KeyValuePair<long, List<Account>> singleCaregiverAccounts in groupByCaregiver.Value)
				{
					ShippingProtocolPrintDocument doc =
						new ShippingProtocolPrintDocument(groupByCaregiver.Key, singleCaregiverAccounts.Key, singleCaregiverAccounts.Value);
					// Landscape is set here for every document, since the eleven columns need the
					// wider page.
					doc.DefaultPageSettings.Landscape = true;
					ret.Add(doc);
				}
			}

			return ret;
		}

		protected override void OnBeginPrint(PrintEventArgs e)
		{
			// _PrintData is set in the constructor, so this check only guards against it being
			// cleared later.
			if (this._PrintData == null)
				throw new InvalidOperationException("nothing to print");

			// Pdf-Print deaktivieren
			this.enablePdfPrint = false;

			base.OnBeginPrint(e);
		}

		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			// der Header wird jede Seite aufs neue vorbereitet:
			base.OnPrintPage(e);
			// AddHeader inserts its rows at elementsToPrintIndex, so each page starts with its own
			// header before the remaining data rows.
			this.AddHeader(e);

			// PrintingPositions initialisieren
			this.InitPrintingPositions(e);

			// verschiebe alle Positionen (entsprechend des Headers):
			int offset = this.elementsListToPrint[this.elementsToPrintIndex][0].TextBounds.Y - e.MarginBounds.Y;
			// The row now at the current index is the first header row; the offset is its distance
			// below the top margin, and shifting every row by it puts the header at the top margin
			// and keeps the other rows in place relative to it.
			foreach (List<PdfTextPrintDocument.PrintElement> printElements in elementsListToPrint)
			{
				foreach (PdfTextPrintDocument.PrintElement printElement in printElements)
					printElement.TextBounds = new Rectangle(printElement.TextBounds.X, printElement.TextBounds.Y - offset, printElement.TextBounds.Width, printElement.TextBounds.Height);
			}

			// Seite drucken:
			bool bPrintPage = false;
			bool bLastPage = false;
			// Runs one row per pass until the page is full or all rows are done; the footer is
			// printed as an extra pass at the end of each page.
			while (this.elementsToPrintIndex < this.elementsListToPrint.Count && !bPrintPage)
			{
				// Variablen definieren
				PdfContentByte cb = null;
				ColumnText ct = null;
				// Only when PDF output is on does a row also get written through iTextSharp.
				if (enablePdfPrint)
				{
					cb = this.pdfWriter.DirectContent;
					ct = new ColumnText(cb);
				}

				// die printElement-Liste drucken
				foreach (PdfTextPrintDocument.PrintElement printElement in this.elementsListToPrint[this.elementsToPrintIndex])
				{
					// The first element that would reach below the bottom margin ends the page and
					// asks for another one; on the footer pass this check is skipped so the
					// footer, which sits at the bottom margin, always prints.
					if (!bLastPage && printElement.TextBounds.Y + printElement.TextBounds.Height > e.MarginBounds.Height + e.MarginBounds.Y)
					{
						e.HasMorePages = true;
						bPrintPage = true;
						break;
					}
					base.PrintPrintElement(printElement, cb, ct, e);
				} // Ende foreach printElement

				// Reached after the footer row was printed; this ends the page, and the increment
				// below moves the index past the footer row.
				if (bLastPage)
				{
					// dies war die Footer-Seite - also die eigentliche Seite abschließen
					bLastPage = false;
					// The loop ends here; HasMorePages still holds the value set by the overflow
					// check, so printing goes on only if a row did not fit.
					bPrintPage = true;
				}
				else if (this.elementsToPrintIndex + 1 >= this.elementsListToPrint.Count
					|| (bPrintPage && e.HasMorePages))
				{
					// dies ist die letzte Seite und wird auf einer seperaten Seite abgeschlossen (falls Platz auf aktueller Seite besteht,
					// wird die Abschlussseite gedruckt)
					bLastPage = true;
					bPrintPage = false;
					// AddFooter inserts the footer at the current index, and the decrement plus
					// the increment below leave the index on it, so the next pass prints the
					// footer. Example: row 40 overflows, the footer goes in at 40, row 40 moves to
					// 41, and the next page starts with it.
					this.AddFooter(e);
					// index wieder zurücksetzen
					this.elementsToPrintIndex--;
				}
				// nächstes Element
				this.elementsToPrintIndex++;
			} // Ende while

			// Seite inkremtieren
			currentPageNumber++;
		}

		protected override void InitPrintingContent(PrintPageEventArgs e)
		{
			// The base content is built first, then this method appends one row per data item
			// after it.
			base.InitPrintingContent(e);

			// initialisiere die absoluten Spaltenbreiten
			foreach (ColumnStyle columnStyle in this._ColumnStyles.Values)
				columnStyle.AbsWidth = (int)(e.MarginBounds.Width * columnStyle.RelWidth / 100);

			// erzeuge die eigentlichen Daten:
			foreach (PrintDataItem item in this._PrintData)
			{
				// neue Zeile
				List<PdfTextPrintDocument.PrintElement> printElements =
					new List<PrintElement>(this._ColumnStyles.Count);

				// neue Position
				printElements.Add(new PrintElement(item.Number.ToString(), this.printFontArial10, this._ColumnStyles["number"].AbsWidth, StringAlignment.Far));
				// Both number columns are right-aligned so the digits line up; the text columns
				// are left-aligned.
				printElements.Add(new PrintElement(item.ReceiptID.ToString(), this.printFontArial10, this._ColumnStyles["receiptid"].AbsWidth, StringAlignment.Far));
				// Shows quarter, year and Schein ID together; for quarter 2 and Schein 7 the text
				// reads "2/<year> (7)".
				printElements.Add(new PrintElement(string.Format("{0}/{1} ({2})", item.Quarter, item.Year, item.ScheinID), this.printFontArial10, this._ColumnStyles["quarter"].AbsWidth, StringAlignment.Near));
				// The patient column shows the surname first, then the first name, separated by a
				// comma.
				printElements.Add(new PrintElement(string.Format("{0}, {1}", item.PatientName, item.PatientFirstName), this.printFontArial10, this._ColumnStyles["patient"].AbsWidth, StringAlignment.Near));
				printElements.Add(new PrintElement(item.BirthDate ?? String.Empty, this.printFontArial10, this._ColumnStyles["birthdate"].AbsWidth, StringAlignment.Far));
				printElements.Add(new PrintElement(item.ContractName, this.printFontArial10, this._ColumnStyles["contract"].AbsWidth, StringAlignment.Near));
				printElements.Add(new PrintElement(item.LeistungDate.ToString("dd.MM.yyyy"), this.printFontArial10, this._ColumnStyles["leistungdate"].AbsWidth, StringAlignment.Near));
				printElements.Add(new PrintElement(item.LeistungText, this.printFontArial10, this._ColumnStyles["leistung"].AbsWidth, StringAlignment.Near));
				// Online dispatch gets the e-shipping text; every other dispatch type is shown as
				// print.
				printElements.Add(new PrintElement(item.DispatchType == DispatchType.Online ? SR.ShippingProtocol_DispatchType_EShipping : SR.ShippingProtocol_DispatchType_Print, this.printFontArial10, this._ColumnStyles["dispatchtype"].AbsWidth, StringAlignment.Near));
				// For a sent account the text depends on the dispatch type: Offline shows "file
				// created", Online shows "sent", any other type shows nothing. Every other status
				// prints the enum name.
				var dispatchStatus = item.DispatchState == DispatchStatus.Sent ? item.DispatchType == DispatchType.Offline ? SR.ShippingHistoryView_ShippingStatus_FileCreated : item.DispatchType == DispatchType.Online ? SR.ShippingHistoryView_ShippingStatus_Sent : string.Empty : item.DispatchState.ToString("g");
				printElements.Add(new PrintElement(dispatchStatus, this.printFontArial10, this._ColumnStyles["dispatchstate"].AbsWidth, StringAlignment.Near));
				// A missing dispatch date leaves the column empty instead of printing a default
				// date.
				printElements.Add(new PrintElement(item.ShippingDate != null ? item.ShippingDate.Value.ToString("dd.MM.yyyy") : string.Empty, this.printFontArial10, this._ColumnStyles["shippingdate"].AbsWidth, StringAlignment.Near));

				foreach (var pe in printElements)
					pe.PrintBorder = true;

				// Every data row has the same eleven cells in the same order as the header row, so
				// the columns line up.
				elementsListToPrint.Add(printElements);
			}
		}

		/// <summary>
		/// Adds the title, the optional logo, the three label and value lines, blank spacing and
		/// the column header row at the current print index. It runs on every page, so each page
		/// repeats the full header.
		/// </summary>
		private void AddHeader(PrintPageEventArgs e)
		{
			// Überschrift generieren
			List<List<PrintElement>> headerElements = new List<List<PrintElement>>(6);
			PrintElement labLeftT1 = new PrintElement(
				string.Format("{0}: ", SR.ShippingProtocol_CostCenter), this.printFontArial11Bold, 0);
			PrintElement labRightT1 = new PrintElement(this._PrintData.CostCenterName, this.printFontArial11Bold, 0);
			headerElements.Add(new List<PrintElement>(new[] { labLeftT1, labRightT1 }));

			PrintElement labLeftT2 = new PrintElement(
				string.Format("{0}: ", SR.ShippingProtocol_CareProvider), this.printFontArial11Bold, 0);
			PrintElement labRightT2 = new PrintElement(this._PrintData.CareProviderName ?? String.Empty, this.printFontArial11Bold, 0);
			headerElements.Add(new List<PrintElement>(new[] { labLeftT2, labRightT2 }));

			PrintElement labLeftT3 = new PrintElement(
				string.Format("{0}: ", SR.ShippingProtocol_CreatedAt), this.printFontArial10Bold, 0);
			PrintElement labRightT3 = new PrintElement(this._PrintData.CreationDate.ToString("dd.MM.yyyy"), this.printFontArial10Bold, 0);
			headerElements.Add(new List<PrintElement>(new[] { labLeftT3, labRightT3 }));

			int maxWidthLeft = 0;
			int maxWidthRight = 0;

			foreach (List<PrintElement> headerLine in headerElements)
			{
				// Each width is rounded down and then raised by 1, so the widest label or value
				// gets one spare pixel. A width of 80.6 becomes 81.
				int width1 = (int)e.Graphics.MeasureString(headerLine[0].Text ?? String.Empty, headerLine[0].Font).Width;
				width1++;	// etwas Puffer
				if (maxWidthLeft < width1)
					maxWidthLeft = width1;

				int width2 = (int)e.Graphics.MeasureString(headerLine[1].Text ?? String.Empty, headerLine[1].Font).Width;
				width2++;	// etwas Puffer
				if (maxWidthRight < width2)
					maxWidthRight = width2;
			}
			// Giving every left cell the widest label width, and every right cell the widest value
			// width, makes the values line up in one column.
			foreach (List<PrintElement> headerLine in headerElements)
			{
				headerLine[0].MaxWidth = maxWidthLeft;
				headerLine[1].MaxWidth = maxWidthRight;
			}

			foreach (List<PrintElement> headerLine in headerElements)
				foreach (PrintElement element in headerLine)
					element.PrintBorder = true;

			// drei freie Zeilen als Abstand
			this.AddBlankLine(headerElements, 1, 0, e);
			// The blank lines are added before the column headers are appended, so they separate
			// the label and value block from the table.
			this.AddBlankLine(headerElements, 2, e);

			// Überschriften der einzelnen Spalten in fetter schrift (color=191,191,191)
			List<PrintElement> columnHeaders =
				new List<PrintElement>(this._ColumnStyles.Count);
			// Column headers use the AbsWidth values set in InitPrintingContent, so those must
			// already be computed when the first header is built.
			foreach (ColumnStyle columnStyle in this._ColumnStyles.Values)
			{
				PrintElement pe = new PrintElement(
					columnStyle.HeaderText, this.printFontArial10, columnStyle.AbsWidth);
				pe.BackColor = Color.FromArgb(191, 191, 191);
				pe.PrintBorder = true;
				columnHeaders.Add(pe);
			}
			headerElements.Add(columnHeaders);

			// die ersten drei Header-Zeilen der Spalten entsprchend leer machen (nur die Breite wird benötigt)
			PrintElement empty = new PrintElement("", this.printFontArial10Bold, this._ColumnStyles["number"].AbsWidth);
			// The same empty element, as wide as the number column, is put first in rows 1 to 3 to
			// indent them by that column.
			headerElements[1].Insert(0, empty);
			headerElements[2].Insert(0, empty);
			headerElements[3].Insert(0, empty);

			// Alles wird in die Liste mit dem ersten Element (also Position 0) eingefügt
			this.elementsListToPrint.InsertRange(this.elementsToPrintIndex, headerElements);
			// Each Insert at the same index goes above what was inserted before, so the final
			// order from the top is blank line, logo if licensed, title, then the header rows.
			this.elementsListToPrint.Insert(this.elementsToPrintIndex, new List<PrintElement>(
				new[] {
					empty,
					new PrintElement(SR.ShippingProtocol_ShippingProtocolHeader, this.printFontArial16, e.MarginBounds.Width)
				}));

			// Only one logo is placed: the first licensed feature wins, and with neither feature
			// there is no logo row.
			if (AppRuntime.FeatureProvider.hasFunction(Dorrezo.Common.AppClientLicenseFunction.ShippingProtocol_PDF_P4MLogo))
			{
				elementsListToPrint.Insert(this.elementsToPrintIndex, new List<PrintElement>(
					new[] {
					new PrintElement(SR.ShippingProtocolLogo, true, e.MarginBounds.Width, StringAlignment.Far)
				}));
			}
			else if (AppRuntime.FeatureProvider.hasFunction(Dorrezo.Common.AppClientLicenseFunction.ShippingProtocol_PDF_P4MLogo_32))
			{
				elementsListToPrint.Insert(this.elementsToPrintIndex, new List<PrintElement>(
						new[] {
					new PrintElement(SR.P4MLogo_32, true, e.MarginBounds.Width, StringAlignment.Far)
				}));
			} // Ende if
			// eine freie Zeile als Abstand
			this.AddBlankLine(elementsListToPrint, 1, this.elementsToPrintIndex, e);
		}

		/// <summary>
		/// Builds the page's closing row: the footer text on the left and "page n" on the right,
		/// both in the same rectangle.
		/// </summary>
		private void AddFooter(PrintPageEventArgs e)
		{
			List<PdfTextPrintDocument.PrintElement> footerElements =
				new List<PdfTextPrintDocument.PrintElement>(2);

			PrintElement printElementLeft = new PrintElement(SR.ShippingProtocol_ShippingProtocolFooter, this.printFontArial10, e.MarginBounds.Width + e.MarginBounds.X, StringAlignment.Near);
			// currentPageNumber is read here, before OnPrintPage increments it at the end of the
			// page.
			PrintElement printElementRight = new PrintElement(string.Format("{0} {1}", SR.ShippingProtocol_Page, this.currentPageNumber), this.printFontArial10, e.MarginBounds.Width + e.MarginBounds.X, StringAlignment.Far);
			footerElements.Add(printElementLeft);
			footerElements.Add(printElementRight);
			// Explicit bounds place the footer starting at the bottom margin. That area lies
			// outside the printable block, which is why the overflow check is skipped on the
			// footer pass.
			printElementLeft.TextBounds = printElementRight.TextBounds = new Rectangle(e.MarginBounds.X, e.MarginBounds.Height + e.MarginBounds.Y, e.MarginBounds.Width, e.MarginBounds.Bottom);

			// Inserting at the current index makes the footer the next row OnPrintPage prints.
			elementsListToPrint.Insert(this.elementsToPrintIndex, footerElements);
		}
	}
}
