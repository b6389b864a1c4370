/*
 * Turns a CypherStatistic result into a printable list. CreatePrintingData builds the DataTable,
 * cell alignments and column widths used by the ListDocument base. It chooses count columns by
 * accounting mode and price columns by the user's ShowPricesInStatistic right, then appends a
 * total row. The same call stores the cost center, care provider, user and date range, which the
 * footer and the info table printed before the list read back. The header and post-content
 * overrides are left empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

using iTextSharp.text;
using iTextSharp.text.pdf;

using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common.Print;

namespace Dorrezo.Evlerio.Module.Patient.Analyses
{

  #region ---------------------------------------------------------------------------- AnalysesPrintCypherStatistic
  /// <summary>
  /// Erzeugt eine Druckvorlage für die Ziffernstatistik.
  /// </summary>
  internal class AnalysesPrintCypherStatistic : ListDocument
  {
    IUserManagementService _umService = ServiceManager.GetService<IUserManagementService>();

    private CostCenterBase _CostCenter;

    private CareProvider _CareProvider;

    private User _User;

    private DateTime _From;

    private DateTime _Until;

    private Dorrezo.Evlerio.Beo.Analyses.SmartObjects.CypherStatistic _Data;

    /// <summary>
    /// Must run before printing, since it fills Table and the fields the other overrides read. Mode
    /// selects the count columns: Gesetzlich gives BMÄ, E-GO, SKT and EBM, IV gives HÄVG, Privat
    /// gives Privat, and Unknown gives all six. pointValue converts points to euros.
    /// </summary>
    internal void CreatePrintingData(CostCenterBase cc, CareProvider cp, User user, DateTime from, DateTime until, Dorrezo.Evlerio.Beo.Analyses.SmartObjects.CypherStatistic data, AccountingMode mode, double pointValue)
    {
      HeaderFooterOnFirstPage = true;

      // The inherited fonts shrink by two points on each run, so a second call on the same
      // instance makes them two points smaller again.
      TableContentFont.Size = TableContentFont.Size - 2;
      TableHeaderFont.Size = TableHeaderFont.Size - 2;
      DefaultFont.Size = DefaultFont.Size - 2;

      _CostCenter = cc;
      _CareProvider = cp;
      _Data = data;
      _User = user;
      _From = from;
      _Until = until;


      // cellaligns and widths gain one entry per added column, in column order, so both arrays
      // line up with Table's columns.
      List<int> cellaligns = new List<int>();
      List<float> widths = new List<float>();
      int colNum = 0;

      Table = new DataTable("Data");
      Table.Columns.Add("cypher", typeof(String));
      Table.Columns["cypher"].Caption = "Leistung";
      cellaligns.Add(0);
      widths.Add(40); // 40%

      if (mode.Equals(Dorrezo.Evlerio.Security.AccountingMode.Unknown) || mode.Equals(Dorrezo.Evlerio.Security.AccountingMode.Gesetzlich))
      {
        Table.Columns.Add("qBMAE", typeof(Int32));
        Table.Columns["qBMAE"].Caption = "BMÄ";
        cellaligns.Add(2); // right aligned 

        Table.Columns.Add("qEGO", typeof(Int32));
        Table.Columns["qEGO"].Caption = "E-GO";
        cellaligns.Add(2); // right aligned 

        Table.Columns.Add("qSKT", typeof(Int32));
        Table.Columns["qSKT"].Caption = "SKT";
        cellaligns.Add(2); // right aligned 

        Table.Columns.Add("qEBM", typeof(Int32));
        Table.Columns["qEBM"].Caption = "EBM";
        cellaligns.Add(2); // right aligned 

        colNum += 4;
      }

      if (mode.Equals(Dorrezo.Evlerio.Security.AccountingMode.Unknown) || mode.Equals(Dorrezo.Evlerio.Security.AccountingMode.IV))
      {
        Table.Columns.Add("qWELDELOR", typeof(Int32));
        Table.Columns["qWELDELOR"].Caption = "HÄVG";
        cellaligns.Add(2); // right aligned 

        colNum ++;
      }

      if (mode.Equals(Dorrezo.Evlerio.Security.AccountingMode.Unknown) || mode.Equals(Dorrezo.Evlerio.Security.AccountingMode.Privat))
      {
        Table.Columns.Add("qPrivat", typeof(Int32));
        Table.Columns["qPrivat"].Caption = "Privat";
        cellaligns.Add(2); // right aligned 

        colNum++;
      }
      // The count columns share 40 percent equally. Unknown gives 6 columns of about 6.67 each,
      // Gesetzlich gives 4 of 10, and IV or Privat gives 1 of 40. With both price columns the
      // widths total 100. If no count column applies, colNum is 0 and the loop does nothing.
      for (int i = 0; i < colNum; i++)
      {
        widths.Add(40f / colNum); // 40%
      }

      // The points column needs Gesetzlich or Unknown mode plus the price right; the euro column
      // needs the right alone.
      if ((mode.Equals(Dorrezo.Evlerio.Security.AccountingMode.Unknown) || mode.Equals(Dorrezo.Evlerio.Security.AccountingMode.Gesetzlich)) && World.Instance.CurrentUser.Rights.ShowPricesInStatistic)
      {
        Table.Columns.Add("pointvaluation", typeof(Decimal));
        Table.Columns["pointvaluation"].Caption = "Punkte";
        cellaligns.Add(2); // right aligned 
        widths.Add(10); // 10%
      }

      if (World.Instance.CurrentUser.Rights.ShowPricesInStatistic)
      {
        Table.Columns.Add("euro", typeof(Decimal));
        Table.Columns["euro"].Caption = "Euro";
        cellaligns.Add(2); // right aligned 
        widths.Add(10); // 10% 
      }


      TableCellAlignment = cellaligns.ToArray();
      TableColumnWidths = widths.ToArray();

      int cBMAE = 0;
      int cEGO = 0;
      int cSKT = 0;
      int cEBM = 0;
      int cWELDELOR = 0;
      int cPrivat = 0;
      double cEuro = 0;
      double cPoints = 0;
      String lastcypher = String.Empty;
      System.Data.DataRow dr = null;
      // A CSL row becomes a table row only when its FK5001 differs from the previous row's.
      // Consecutive rows with the same FK5001 therefore contribute only the first of the run.
      for (int i = 0; i < _Data.CSL.Count; i++)
      {
        CypherStatisticRow row = _Data.CSL[i];
        if (lastcypher != row.FK5001)
        {
          lastcypher = row.FK5001;
          dr = Table.NewRow();
          dr["cypher"] = row.FK5001;

          // Row euros are EuroValue plus, in Gesetzlich or Unknown mode, PointValue times
          // pointValue. For example, EuroValue 5, PointValue 100 and pointValue 0.1 give 5 + 10 =
          // 15.
          double x = row.EuroValue;

          if (mode.Equals(Dorrezo.Evlerio.Security.AccountingMode.Unknown) || mode.Equals(Dorrezo.Evlerio.Security.AccountingMode.Gesetzlich))
          {
            dr["qBMAE"] = row.BMAECount; cBMAE += row.BMAECount;
            dr["qEGO"] = row.EGOCount; cEGO += row.EGOCount;
            dr["qSKT"] = row.SKTCount; cSKT += row.SKTCount;
            dr["qEBM"] = row.EBMCount; cEBM += row.EBMCount;

            if (World.Instance.CurrentUser.Rights.ShowPricesInStatistic) dr["pointvaluation"] = (Decimal)row.PointValue;

            // Points and euros add to the totals even when the price columns are hidden; they are
            // only written when the right allows.
            cPoints += row.PointValue;
            x += row.PointValue * pointValue;
          }

          if (mode.Equals(Dorrezo.Evlerio.Security.AccountingMode.Unknown) || mode.Equals(Dorrezo.Evlerio.Security.AccountingMode.IV))
          {
            dr["qWELDELOR"] = row.WELDELORCount; cWELDELOR += row.WELDELORCount;
          }

          if (mode.Equals(Dorrezo.Evlerio.Security.AccountingMode.Unknown) || mode.Equals(Dorrezo.Evlerio.Security.AccountingMode.Privat))
          {
            dr["qPrivat"] = row.PrivatCount; cPrivat += row.PrivatCount;
          }

          if (World.Instance.CurrentUser.Rights.ShowPricesInStatistic) dr["euro"] = (Decimal)x;
          cEuro += x;
          Table.Rows.Add(dr);
        }
      } // for i< _data.CSL.COunt

      // The total row carries the localized total label and, where those columns exist, the summed
      // points and euros; its count cells stay DBNull.
      dr = Table.NewRow();
      dr["cypher"] = SR.CypherStatisticPrint_Total;
      if ((mode.Equals(Dorrezo.Evlerio.Security.AccountingMode.Unknown) || mode.Equals(Dorrezo.Evlerio.Security.AccountingMode.Gesetzlich)) && World.Instance.CurrentUser.Rights.ShowPricesInStatistic)
      {
        dr["pointvaluation"] = (Decimal)cPoints;
      }

      if (World.Instance.CurrentUser.Rights.ShowPricesInStatistic) dr["euro"] = (Decimal)cEuro;

      Table.Rows.Add(dr);

    }


    /// <summary>
    /// Druckt die Fußzeile des Dokuments.
    /// </summary>
    /// <param name="document">Das Dokument, in das die Fußzeile geschrieben wird.</param>
    /// <param name="pdfWriter">Das dazu verwendete <c>PdfWriter</c>-Objekt.</param>
    protected override void PrintFooter(Document document, PdfWriter pdfWriter)
    {
      // The footer text is the view title, a colon and the cost center name, followed by "; " and
      // the provider when a care provider is set.
      document.Footer = CreateFooter(String.Format("{0}: {1}",SR.CypherStatisticView, (_CostCenter != null ? _CostCenter.Name : string.Empty) + (_CareProvider != null ? "; " + _CareProvider.ToString() : string.Empty)), SR.PrintPage, true);
    }

    protected override void PrintHeader(Document document, PdfWriter pdfWriter)
    {
    }

    protected override void PrintPostContent(Document document, PdfWriter pdfWriter)
    {
    }

    /// <summary>
    /// Erzeugt den Header/Titelseite.
    /// </summary>
    /// <param name="document">
    /// Das Dokument, in das der Inhalt geschrieben wird.
    /// </param>
    protected override void PrintPreliminaryContent(Document document, PdfWriter pdfWriter)
    {
      // A two-column info table with relative widths 35:55, left-aligned at 30 percent of the page
      // width, whose bold 12-point title cell spans both columns.
      PdfPTable tblInfo = new PdfPTable(new float[] { 35, 55 });
      tblInfo.HorizontalAlignment = Element.ALIGN_LEFT;
      tblInfo.SpacingAfter = 15;
      tblInfo.WidthPercentage = 30;
      iTextSharp.text.Font bFont = new iTextSharp.text.Font(DefaultFont.Family, DefaultFont.Size, iTextSharp.text.Font.BOLD);
      PdfPCell cell = new PdfPCell(new Phrase(SR.CypherStatisticView, new iTextSharp.text.Font(DefaultFont.Family, 12, iTextSharp.text.Font.BOLD)));
      cell.Colspan = 2;
      tblInfo.AddCell(cell);

      // The cost center row appears only when one is set. The care provider and user rows always
      // appear and show SR.Print_All when their value is null.
      if (_CostCenter != null)
      {
        tblInfo.AddCell(new Phrase(string.Format("{0}: ", SR.CypherStatisticPrint_CostCenter), bFont));
        tblInfo.AddCell(new Phrase(_CostCenter.ToString(), bFont));
      }

      tblInfo.AddCell(new Phrase(string.Format("{0}: ", SR.CypherStatisticPrint_CareProvider), bFont));
      if (_CareProvider != null)
        tblInfo.AddCell(new Phrase(_CareProvider.ToString(), bFont));
      else
        tblInfo.AddCell(new Phrase(SR.Print_All, bFont));

      tblInfo.AddCell(new Phrase(string.Format("{0}: ", SR.CypherStatisticPrint_User), bFont));
      if (_User != null)
        tblInfo.AddCell(new Phrase(_User.ToString(), bFont));
      else
        tblInfo.AddCell(new Phrase(SR.Print_All, bFont));

      tblInfo.AddCell(new Phrase(string.Format("{0}: ", SR.CypherStatisticPrint_TimeRange), bFont));
      // A bound equal to DateTime.MinValue counts as unset and is left blank, so with only a start
      // date the cell shows that date followed by " - ".
      string sTime = string.Empty;
      if (_From > DateTime.MinValue) sTime += _From.ToShortDateString();
      sTime += " - ";
      if (_Until > DateTime.MinValue) sTime += _Until.ToShortDateString();

      tblInfo.AddCell(new Phrase(sTime, bFont));

      tblInfo.AddCell(new Phrase(string.Format("{0}: ", SR.CypherStatisticPrint_Created), bFont));
      // The creation date is today's local date in day.month.year form.
      tblInfo.AddCell(new Phrase(DateTime.Now.ToString("dd.MM.yyyy"), bFont));

      document.Add(tblInfo);

    }
  }
  #endregion
}
