/*
 * Prints a landscape table of candidates from a DataTable. The header shows the cost center, and
 * the table name stands as the care provider. The constructor copies each row into string items
 * and sets five column widths as percentages. InitPrintingContent turns those widths into pixels
 * and builds one bordered row per item. Each OnPrintPage call inserts the header at the current
 * print index, moves the layout so it starts at the top margin, prints rows until one would cross
 * the bottom margin, then adds a page-numbered footer. The print index and page number carry over
 * from page to page.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;

using iTextSharp.text.pdf;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Win.Print;
using Dorrezo.Common;

#endregion

namespace Dorrezo.Evlerio.Module.HausarztPlus
{
	/// <summary>
	/// Keeps this component out of the designer toolbox.
	/// </summary>
	[ToolboxItem(false)]
	public class CandidateListDocument : PdfTextPrintDocument
	{
		#region Fields

		/// <summary>
		/// Holds the copied rows and the header values; it is set once, in the constructor.
		/// </summary>
		PrintData _PrintData;

		/// <summary>
		/// Keyed by the DataTable column names. The table header cells are built from these values.
		/// </summary>
		Dictionary<String, ColumnStyle> _ColumnStyles;

		#endregion

		#region Properties

		/// <summary>
		/// Name des ausgewählten Leistungserbringers
		/// </summary>
		public String CareProviderName
		{
			// Returns the DataTable's TableName, which the constructor stores as the care provider
			// name.
			get { return _PrintData.CareProviderName; }
		}

		#endregion


		#region .ctor


		/// <summary>
		/// The DataTable must have the columns Id, Name, FirstName, Birthdate and Contract, or the
		/// row indexer throws. DBNull values become empty strings through ToString.
		/// </summary>
		public CandidateListDocument(String costCenterName, DataTable data)
		{
			Dorrezo.Common.Guard.ArgumentNotNull(data, "data");
			Guard.ArgumentNotNull(costCenterName, "costCenterName");


			// The relative widths 6+16+16+15+47 add up to 100, so the five columns fill the whole
			// margin width.
			_ColumnStyles = new Dictionary<string, ColumnStyle>(6);

			_ColumnStyles["Id"] = new ColumnStyle(SR.PrintColumnHeader_Id, 6);
			_ColumnStyles["Name"] = new ColumnStyle(SR.PrintColumnHeader_Name, 16);
			_ColumnStyles["FirstName"] = new ColumnStyle(SR.PrintColumnHeader_FirstName, 16);
			_ColumnStyles["Birthdate"] = new ColumnStyle(SR.PrintColumnHeader_Birthdate, 15);
			_ColumnStyles["Contract"] = new ColumnStyle(SR.PrintColumnHeader_Contract, 47);


			_PrintData = new PrintData(costCenterName, data.TableName);

			foreach(DataRow row in data.Rows)
			{
				PrintDataItem dataItem = new PrintDataItem();
				dataItem.Id = row["Id"].ToString();
				dataItem.Name = row["Name"].ToString();
				dataItem.FirstName = row["FirstName"].ToString();
				dataItem.Birthdate = row["Birthdate"].ToString();
				dataItem.Contract = row["Contract"].ToString();

				_PrintData.Add(dataItem);
			}
		}		
		#endregion
		
		#region Printing



		/// <summary>
		/// Raises the <see cref="E:System.Drawing.Printing.PrintDocument.BeginPrint"></see> event before the Print method prints the first page of the document.
		/// </summary>
		/// <param name="e">The <see cref="T:System.Drawing.Printing.PrintEventArgs"></see> that contains the event data.</param>
		protected override void OnBeginPrint(PrintEventArgs e)
		{
			if (_PrintData == null)
			{
				throw new System.InvalidOperationException("nothing to print");
			}

			// Landscape is forced on every print run, whatever page settings the caller chose.
			this.DefaultPageSettings.Landscape = true;

			// With PDF output off, OnPrintPage passes null content-byte and column-text objects to
			// PrintPrintElement.
			this.enablePdfPrint = false;

			base.OnBeginPrint(e);
		}

		/// <summary>
		/// Raises the <see cref="E:System.Drawing.Printing.PrintDocument.PrintPage"></see> event before a page prints.
		/// </summary>
		/// <param name="e">The <see cref="T:System.Drawing.Printing.PrintPageEventArgs"></see> that contains the event data.</param>
		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			base.OnPrintPage(e);

			// The header rows are inserted at the current print index on every page, so each page
			// repeats the header before the remaining data rows.
			this.AddHeader(e);

			this.InitPrintingPositions(e);

			//
			//Offset of text
			//
			int yOffset = this.elementsListToPrint[this.elementsToPrintIndex][0].TextBounds.Y - e.MarginBounds.Y;
			// The current row's distance below the top margin is subtracted from every row, so
			// this page starts at the top margin. Example: a row at Y 1150 with a margin top of 50
			// moves every row up by 1100.
			foreach (List<PdfTextPrintDocument.PrintElement> elementsListRow in this.elementsListToPrint)
			{
				foreach (PdfTextPrintDocument.PrintElement element in elementsListRow)
				{
					element.TextBounds = new Rectangle(element.TextBounds.X,
						element.TextBounds.Y - yOffset, element.TextBounds.Width,
						element.TextBounds.Height);
				}
			}

			//
			//Init
			//
			Boolean docNotCompletedOnPage = false;
			//indicates, if needed to print footer text
			Boolean finishingPageText = false;

			// Runs until every row is printed, or until an overflow or the printed footer sets
			// docNotCompletedOnPage.
			while (this.elementsToPrintIndex < this.elementsListToPrint.Count && docNotCompletedOnPage == false)
			{
				//
				//Get content byte element
				//
				PdfContentByte cb = null;
				ColumnText ct = null;
				if (this.enablePdfPrint)
				{
					cb = this.pdfWriter.DirectContent;
					ct = new ColumnText(cb);
				}

				foreach (PrintElement element in this.elementsListToPrint[this.elementsToPrintIndex])
				{
					if (finishingPageText == false)
					{
						// A row whose bottom would pass the bottom margin ends the page. The
						// footer pass skips this check because the footer's bounds lie below the
						// margin area.
						if (element.TextBounds.Y + element.TextBounds.Height > e.MarginBounds.Height + e.MarginBounds.Y)
						{
							e.HasMorePages = true;
							docNotCompletedOnPage = true;
							break;
						}
					}

					base.PrintPrintElement(element, cb, ct, e);
				}

				//
				//Break out while loop if finishing page text 
				//has been atten at second time
				//
				if (finishingPageText == true)
				{
					// The footer was printed in this pass, so the page ends here.
					finishingPageText = false;
					docNotCompletedOnPage = true;
				}
				else
				{
					//
					//Needed to finishing for multiple pages
					//
					if ((this.elementsToPrintIndex + 1) >= this.elementsListToPrint.Count
						|| (docNotCompletedOnPage == true && e.HasMorePages == true))
					{
						// On the last row or on an overflow, AddFooter inserts the footer at the
						// current index and pushes the current row one place down. The decrement
						// cancels the increment below, so the next pass prints the footer at this
						// same index. Example: an overflow at row 12 puts the footer at 12 and the
						// row at 13, where the next page resumes.
						finishingPageText = true;
						docNotCompletedOnPage = false;
						this.AddFooter(e);
						this.elementsToPrintIndex--;
					}
				}


				this.elementsToPrintIndex++;
			}

			// Incremented after AddFooter has run, so the footer shows this page's number and the
			// next page gets the next one.
			this.currentPageNumber++;
		}

		/// <summary>
		/// Init all elements in the page (text, formatting, etc.)
		/// </summary>
		/// <param name="e"></param>
		protected override void InitPrintingContent(PrintPageEventArgs e)
		{
			base.InitPrintingContent(e);

			//
			//convert relative column widths
			//
			foreach(ColumnStyle cs in _ColumnStyles.Values)
			{
				// Converts the percentage to whole pixels. Example: a margin width of 1000 gives
				// Id 60 and Contract 470.
				cs.AbsWidth = (int)(e.MarginBounds.Width * cs.RelWidth / 100);
			}


			foreach(PrintDataItem row in _PrintData)
			{
				List<PrintElement> columnElementList = new List<PrintElement>(_ColumnStyles.Count);

				// The Id cell is centred, Birthdate is right-aligned and the other cells are
				// left-aligned.
				columnElementList.Add(new PrintElement(row.Id, this.printFontArial10, _ColumnStyles["Id"].AbsWidth, StringAlignment.Center));
				columnElementList.Add(new PrintElement(row.Name, printFontArial10, _ColumnStyles["Name"].AbsWidth, StringAlignment.Near));
				columnElementList.Add(new PrintElement(row.FirstName, printFontArial10, _ColumnStyles["FirstName"].AbsWidth, StringAlignment.Near));
				columnElementList.Add(new PrintElement(row.Birthdate, printFontArial10, _ColumnStyles["Birthdate"].AbsWidth, StringAlignment.Far));
				columnElementList.Add(new PrintElement(row.Contract, printFontArial10, _ColumnStyles["Contract"].AbsWidth, StringAlignment.Near));


				//Set border to column elements
				foreach (PdfTextPrintDocument.PrintElement element in columnElementList)
				{
					element.PrintBorder = true;
				}

				this.elementsListToPrint.Add(columnElementList);
			}

		}

		/// <summary>
		/// Builds the header rows for the cost center, care provider and date, then the grey table
		/// header, plus the title and an optional logo, and inserts them all at the current print
		/// index. It relies on AbsWidth already being computed; otherwise the cells get width 0.
		/// </summary>
		void AddHeader(PrintPageEventArgs e)
		{
			List<List<PrintElement>> headerElementsLists = new List<List<PrintElement>>(6);
			PrintElement boldLabel;
			PrintElement boldData;

			// The spaces after the colon leave a gap between each label and its value cell.
			boldLabel = new PrintElement(string.Format("{0}:      ", SR.CandidateListDocument_CostCenter), printFontArial11Bold, 0);
			boldData = new PrintElement(_PrintData.CostCenterName ?? String.Empty, printFontArial11Bold, 0);
			headerElementsLists.Add(new List<PrintElement>(new PrintElement[] { boldLabel, boldData }));

			boldLabel = new PrintElement(string.Format("{0}:      ", SR.CandidateListDocument_CareProvider), printFontArial11Bold, 0);
			boldData = new PrintElement(_PrintData.CareProviderName ?? String.Empty, printFontArial11Bold, 0);
			headerElementsLists.Add(new List<PrintElement>(new PrintElement[] { boldLabel, boldData }));

			boldLabel = new PrintElement(string.Format("{0}:      ", SR.CandidateListDocument_Date), printFontArial10Bold, 0);
			boldData = new PrintElement(_PrintData.CreationDate.ToString("dd.MM.yyyy"), printFontArial10Bold, 0);
			headerElementsLists.Add(new List<PrintElement>(new PrintElement[] { boldLabel, boldData }));


			//
			//Calculate max label width
			//
			int maxLabelWidth = 0;
			int maxContentWidth = 0;
			// Every label gets the widest label's measured width plus one, and every value gets
			// the widest value's, so the three label/value rows line up as columns.
			foreach (List<PrintElement> pel in headerElementsLists)
			{
				//headline with larger font should find into column
				int l = (int)e.Graphics.MeasureString((pel[0].Text ?? String.Empty), pel[0].Font).Width;				
				l += 1;
				if (maxLabelWidth < l) maxLabelWidth = l;

				int d = (int)e.Graphics.MeasureString((pel[1].Text ?? String.Empty), pel[1].Font).Width;
				d += 1;
				if (maxContentWidth < d) maxContentWidth = d;
			}
			//
			//Adjust label widths
			//
			foreach (List<PrintElement> pel in headerElementsLists)
			{
				pel[0].MaxWidth = maxLabelWidth;
				pel[1].MaxWidth = maxContentWidth;
			}

			//
			//Enable header box
			//
			foreach(List<PrintElement> headerElement in headerElementsLists)
			{
				foreach(PrintElement pe in  headerElement)
				{
					pe.PrintBorder = true;
				}
			}


			this.AddBlankLine(headerElementsLists, 1, 0, e);
			this.AddBlankLine(headerElementsLists, 2, e);
			

			//
			//Table header
			//			
			List<PrintElement> tableHeaderElementsList = new List<PrintElement>(_ColumnStyles.Count);
			foreach(ColumnStyle cs in _ColumnStyles.Values)
			{
				PrintElement headerElement = new PrintElement(cs.HeaderText, this.printFontArial10, cs.AbsWidth);
				// The header cells have a grey background and take their widths from the data
				// columns, so they sit above their columns.
				headerElement.BackColor = Color.FromArgb(191,191,191);
				headerElement.PrintBorder = true;

				tableHeaderElementsList.Add(headerElement);
			}
			headerElementsLists.Add(tableHeaderElementsList);


			//
			//align left from header text
			//
			PrintElement emptyLabel = new PrintElement("", printFontArial10Bold, _ColumnStyles["Id"].AbsWidth);
			headerElementsLists[1].Insert(0, emptyLabel);
			headerElementsLists[2].Insert(0, emptyLabel);
			headerElementsLists[3].Insert(0, emptyLabel);

			//
			//Add final collection
			//
			this.elementsListToPrint.InsertRange(this.elementsToPrintIndex, headerElementsLists);


			// Each insert at the same index lands in front of the earlier ones, so the final order
			// is the logo (if any), the title, then the header rows.
			this.elementsListToPrint.Insert(this.elementsToPrintIndex,
				new List<PrintElement>(new PrintElement[]
				{
					emptyLabel,
					new PrintElement(SR.CandidateListDocument_Title, this.printFontArial16, e.MarginBounds.Width)
				}));

			// The ShippingProtocol logo takes precedence. The P4M logo is used only without it,
			// and with neither function no logo row is added.
			if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.ShippingProtocol))
			{
				this.elementsListToPrint.Insert(this.elementsToPrintIndex,
					new List<PrintElement>(new PrintElement[]
					{
						new PrintElement(SR.ShippingProtocolLogo, true, e.MarginBounds.Width, StringAlignment.Far)
					}));
			}
			else if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.P4M))
			{
				this.elementsListToPrint.Insert(this.elementsToPrintIndex,
					new List<PrintElement>(new PrintElement[]
					{
						new PrintElement(SR.P4MLogo_32, true, e.MarginBounds.Width, StringAlignment.Far)
					}));
			}

			this.AddBlankLine(this.elementsListToPrint, 1, this.elementsToPrintIndex, e);
		}

		/// <summary>
		/// Builds a two-element footer row: fixed text on the left and "page N" on the right. Both
		/// get the same bounds, starting at the bottom of the margin area, so the footer prints
		/// below the table wherever the last row ended.
		/// </summary>
		void AddFooter(PrintPageEventArgs e)
		{
			List<PrintElement> footerPrintElementsList = new List<PrintElement>(2);

			#region Text left
			string footerLeftText = SR.CandidateListDocument_FooterText;
			Font footerLeftFont = this.printFontArial10;

			PrintElement footerLeftPrintElement = new PrintElement(footerLeftText, footerLeftFont, e.MarginBounds.Width + e.MarginBounds.X, StringAlignment.Near);
			#endregion

			#region Text right
			string footerRightText = SR.CandidateListDocument_Page + " " + this.currentPageNumber;
			Font footerRightTextFont = this.printFontArial10;

			PrintElement footerRightPrintElement = new PrintElement(footerRightText, footerRightTextFont, e.MarginBounds.Width + e.MarginBounds.X, StringAlignment.Far);
			#endregion

			footerPrintElementsList.Add(footerLeftPrintElement);
			footerPrintElementsList.Add(footerRightPrintElement);


			#region prepare printing
			footerRightPrintElement.TextBounds = footerLeftPrintElement.TextBounds = new Rectangle(e.MarginBounds.X
				, e.MarginBounds.Height + e.MarginBounds.Y
				, e.MarginBounds.Width
				, (int)(e.MarginBounds.Bottom));
			#endregion

			// Inserted at the current index. OnPrintPage's index arithmetic depends on exactly
			// this position.
			this.elementsListToPrint.Insert(this.elementsToPrintIndex, footerPrintElementsList);
		}
		#endregion
		#region Helper
		/// <summary>
		/// The item list plus the header values. CreationDate is taken when the document is built,
		/// so the header shows the build date even if printing happens later.
		/// </summary>
		private class PrintData : List<PrintDataItem>
		{
			/// <summary>
			/// Name des ausgewählten Betriebsstätte
			/// </summary>
			internal String CostCenterName;

			/// <summary>
			/// Name des ausgewählten Leistungserbringers
			/// </summary>
			internal String CareProviderName;

			/// <summary>
			/// Druckdatum
			/// </summary>
			internal DateTime CreationDate;

			internal PrintData(String costCenterName, String careProviderName)
			{
				this.CostCenterName = costCenterName;
				this.CareProviderName = careProviderName;
				this.CreationDate = DateTime.Now;
			}
		}

		/// <summary>
		/// One table row, with every value already turned into a string by ToString.
		/// </summary>
		private class PrintDataItem
		{
			#region Felder
			/// <summary>
			/// Lfd. Nummer
			/// </summary>
			internal String Id;

			/// <summary>
			/// Name
			/// </summary>
			internal String Name;

			/// <summary>
			/// Vorname
			/// </summary>
			internal String FirstName;

			/// <summary>
			/// Geburtsdatum
			/// </summary>
			internal String Birthdate;

			/// <summary>
			/// Vertrag
			/// </summary>
			internal String Contract;
			#endregion 
		}

		/// <summary>
		/// RelWidth comes from the constructor. AbsWidth stays 0 until InitPrintingContent computes
		/// it for the current margin width.
		/// </summary>
		private class ColumnStyle
		{
			#region Felder
			/// <summary>
			/// Header-Text
			/// </summary>
			internal String HeaderText;

			/// <summary>
			/// Relative Spaltenbreite in Prozent
			/// </summary>
			internal float RelWidth;

			/// <summary>
			/// Absolute Spaltenbreite in Pixel
			/// </summary>
			internal int AbsWidth;
			#endregion

			#region .ctor
			internal ColumnStyle(String headerText, float relWidth)
			{
				// A null header text or a relative width of zero or less is rejected with an
				// exception.
				if (headerText == null) throw new ArgumentNullException("headerText");
				if (relWidth <= 0) throw new ArgumentOutOfRangeException("relWidth");

				this.HeaderText = headerText;
				this.RelWidth = relWidth;
			}
			#endregion
		}
		#endregion


	}
}
