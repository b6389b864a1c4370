/*
 * Lets the user search open private-liquidation invoices by cost center, care provider, date
 * range, minimum amount, invoice number, patient number, patient name and state, then pages
 * through the results in a two-band grid of invoices with their positions beneath them.
 * btStart_Click builds an OpenInvoiceRequest, and LoadData stores the complete result in _Invoices
 * and passes its count to the paging control. The control reports page ranges through
 * PagingChanged, and FillGrid turns each range into a fresh DataSet. Context-menu and ribbon
 * actions read the selected Invoice objects back from hidden grid cells, call the liquidation
 * service, replace or remove the matching entry in _Invoices and redraw the current page with
 * RefreshGrid. Footer totals and printing both start from this shared list and the grid rows, and
 * a cost-center change resets the whole form through Init.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Globalization;
using System.IO;
using Dorrezo.Common;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Beo.Accounting;
using Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Client.UI;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Accounting.PrivateLiquidation
{
	[ToolboxItem(false)]
	public class PLOpenInvoicesView : PLInvoicingSubView, IDisposable
	{
		#region members

		/// <summary>
		/// Custom footer calculator that ignores the grid rows it is handed and sums one Invoice
		/// field over the whole list it was built with. The footer therefore shows the total of
		/// every loaded invoice, not just those on the current page. Example: with amounts 100 and
		/// 50 on separate pages, both pages show 150. It keeps the list reference it receives, so
		/// later Add or Remove calls on that list are seen, but a new list assigned to the view's
		/// field is not.
		/// </summary>
		internal class OpenInvoiceTotals : ICustomSummaryCalculator
        {
			private SumColumn _sumColumn;
			private List<Invoice> _invoices;
            /// <summary>
            /// Running sum, reset at the start of each summary pass so repeated passes do not
            /// accumulate.
            /// </summary>
            private double _totals = 0;

			public OpenInvoiceTotals(SumColumn sumColumn, List<Invoice> invoices)
            {
				this._sumColumn = sumColumn;
				this._invoices = invoices;
            }

			/// <summary>
			/// The entire sum is computed here in one pass over the invoice list, and the grid rows
			/// are never consulted. An enum value not handled by the switch adds nothing, which
			/// leaves the total at 0.
			/// </summary>
			public void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows)
            {
                this._totals = 0;

				foreach (Invoice inv in this._invoices)
                {
					switch (this._sumColumn)
                    {
						case SumColumn.Amount:
							this._totals += inv.Amount;
						break;
						case SumColumn.Payed:
							this._totals += inv.Payed;
						break;
						case SumColumn.Charges:
							this._totals += inv.Charges;
						break;
						case SumColumn.CancelDebts:
							this._totals += inv.CancelDebts;
						break;
                    }
                }
            }

			/// <summary>
			/// Deliberately empty: BeginCustomSummary has already produced the full total, so
			/// per-row callbacks must not add anything.
			/// </summary>
			public void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row)
            {
            }

			/// <summary>
			/// Returns the boxed double. The summary's DisplayFormat then renders it as a currency
			/// string.
			/// </summary>
			public object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows)
            {
                return this._totals;
            }
        }

        /// <summary>
        /// Selects which Invoice field an OpenInvoiceTotals instance sums. GridInitializeLayout
        /// creates one instance per value.
        /// </summary>
        internal enum SumColumn
        {
            Amount = 0,
            Payed = 1,
            Charges = 2,
            CancelDebts = 3,
        }
		#endregion

		#region constants

		/// <summary>
		/// Settings path for this view's per-user values. LoadPagingMaxRowCount and
		/// SavePagingMaxRowCount both derive the property-container path from it.
		/// </summary>
		private string _OpenInvoicesKey = "/System/OpenInvoicesView/";
		/// <summary>
		/// Name of the stored page-size value inside that container.
		/// </summary>
		private string _PagingKey = "PagingRowCount";

		#endregion

		#region member variables

		/// <summary>
		/// Rows per page. It is read from the user's settings, defaulting to 10, and written back
		/// whenever the user changes the page size in the paging control.
		/// </summary>
		private int _PagingMaxRowCount;
		/// <summary>
		/// Complete result of the last search, of which only one page at a time is put into the
		/// grid. It is null until the first search, and the print paths check for exactly that. Row
		/// actions modify it in place: they replace an entry at the index of the acted-on invoice
		/// or remove it.
		/// </summary>
		private List<Invoice> _Invoices;
		/// <summary>
		/// Main window's accept button, saved while this view is shown so that OnHideUI can put it
		/// back.
		/// </summary>
		private IButtonControl _FormerAcceptButton;

		#endregion

		#region controls

		private System.Windows.Forms.Panel panel1;
		private PagingControl _CountControl;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugInvoices;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox comboBoxCareProviders;
		private System.Windows.Forms.Label label1;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpStartDate;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpMaxDate;
		private System.Windows.Forms.Label _lblTime;
		private System.Windows.Forms.TextBox tbBetrag;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cbInvoiceStates;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btStart;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox tbPatientName;
		private System.Windows.Forms.TextBox tbPatientNr;
		private System.Windows.Forms.TextBox tbInvoiceNr;
		private System.Windows.Forms.ContextMenuStrip cmsInvoices;
		private System.Windows.Forms.ToolStripMenuItem tsmiPrintAsCopy;
		private System.Windows.Forms.ToolStripMenuItem tsmiCreateDunning;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
		private System.Windows.Forms.ToolStripMenuItem tsmiCreatePayment;
		private System.Windows.Forms.ToolStripMenuItem tsmiPrint;
		private System.Windows.Forms.ToolStripMenuItem tsmiRemoveDunning;
		private System.ComponentModel.IContainer components = null;

		#endregion

		#region constructor/destructor

		/// <summary>
		/// Subscribes to cost-center changes so the form is reset for the new cost center. Dispose
		/// removes the subscription again.
		/// </summary>
		public PLOpenInvoicesView()
		{
			InitializeComponent();

			if (UmService != null)
			{
				UmService.CostCenterSelectionChanged += new EventHandler(userService_CostCenterSelectionChanged);
			}

		}

		/// <summary>
		/// Init clears the grid and refills the care-provider list from the newly selected cost
		/// center.
		/// </summary>
		private void userService_CostCenterSelectionChanged(object sender, EventArgs e)
		{
			Init();
		}

		#endregion

		#region properties

		/// <summary>
		/// Also used as document name and document type in the central print descriptor.
		/// </summary>
		public static string DefaultSubViewKey
		{
			get { return "PLOpenInvoicesView"; }
		}

		#endregion

		#region internal voids

		/// <summary>
		/// Fills the care-provider combo with (ID, display text) pairs from the selected cost
		/// center. When there is more than one provider, an "all" entry with key -1 goes on top;
		/// btStart_Click and GetPrintingData treat -1 as "no provider filter". Example: three
		/// providers give four entries with "all" preselected and the combo enabled, while one
		/// provider gives one preselected entry and a disabled combo. With no cost center or no
		/// current user it returns early and leaves the combo as Init left it: empty and disabled.
		/// </summary>
		internal void FillCareProviders()
		{
			CostCenterBase costCenter = this.UmService.GetSelectedCostCenter();
			if (costCenter == null)
			{
				return;
			}

			if (World.Instance.CurrentUser == null)
			{
				return;
			}

			List<KeyValuePair<long, string>> list = new List<KeyValuePair<long, string>>();
			foreach (CareProvider HealthProfessional in costCenter.CareProviders)
			{
				list.Add(new KeyValuePair<long, string>(HealthProfessional.ID, HealthProfessional.ToString()));
			}

			// The -1 entry is only offered when there is a real choice to make.
			if (list.Count > 1)
			{
				list.Insert(0, new KeyValuePair<long, string>(-1, SR.Alle));
			}

			this.comboBoxCareProviders.DataSource = list;
			this.comboBoxCareProviders.DisplayMember = "Value";
			this.comboBoxCareProviders.ValueMember = "Key";
			this.comboBoxCareProviders.Enabled = list.Count > 1;

			// An empty list leaves the combo without a selection, so SelectedValue stays null and
			// the filter falls back to "all".
			if (list.Count > 0)
			{
				this.comboBoxCareProviders.SelectedIndex = 0;
			}

			this.comboBoxCareProviders.Enabled = list.Count > 1;
		}

		// BugID:21191
		private void FillGrid(KeyValuePair<int, int> index)
		{
			// Renders one page of _Invoices into the grid. The pair from the paging control is a
			// 1-based inclusive start and end, so the loop runs from Key-1 to Value-1. Example:
			// (11, 20) shows list entries 10 through 19, which are invoices 11 to 20. An end
			// beyond the list is cut off by the Count check below. A new DataSet is built on every
			// call, so nothing from the previous page survives.
			SetWaitCursor(true);

			DataSet ds = new DataSet("OpenInvoices");

			DataTable DtInvoice = new DataTable("Invoice");
			DataTable DtInvoicePositions = new DataTable("InvoicePositions");

			// The "invoice" column holds the Invoice object itself. Selection helpers and
			// GetPrintingData cast it back from the cell, and the layout hides it.
			DtInvoice.Columns.Add("invoice", typeof(Invoice));                              // Rechnungsdaten
			DtInvoice.Columns.Add("invoiceid", typeof(long));                               // ID der Rechnung
			DtInvoice.Columns.Add("patientid", typeof(long));                               // PatientenID
			DtInvoice.Columns.Add("patient", typeof(string));                               // Patient
			DtInvoice.Columns.Add("invoicenr", typeof(string));                             // Rechnungsnummer
			DtInvoice.Columns.Add("invoicedate", typeof(DateTime));                       // Rechnungsdatum
			DtInvoice.Columns.Add("invoicestate", typeof(string));                         // Rechnungsstatus
			DtInvoice.Columns.Add("amount", typeof(double));                                // Rechnungsbetrag
			DtInvoice.Columns.Add("payed", typeof(double));                                 // Bezahlt
			DtInvoice.Columns.Add("positions", typeof(int));                                // Anzahl Positionen
			DtInvoice.Columns.Add("printdate", typeof(DateTime));                         // Druckdatum
			DtInvoice.Columns.Add("dunningstate", typeof(string));                         // Mahnung des letzten Mahnvorgangs
			DtInvoice.Columns.Add("dunningdate", typeof(DateTime));                       // Datum des letztes Mahnvorgangs
			DtInvoice.Columns.Add("charges", typeof(double));                               // Mahngebühren
			DtInvoice.Columns.Add("canceldebts", typeof(double));                           // Forderung aufgehoben

			// Child table for the second grid band. Its invoiceid column is the link to the parent
			// table.
			DtInvoicePositions.Columns.Add("invoicepos", typeof(InvoicePosition));      // Rechnungspositionsdaten
			DtInvoicePositions.Columns.Add("invoiceposid", typeof(long));                   // ID der Rechnungsposition
			DtInvoicePositions.Columns.Add("invoiceid", typeof(long));                      // ID der Rechnung
			DtInvoicePositions.Columns.Add("leistungid", typeof(long));                     // ID der Leistung
			DtInvoicePositions.Columns.Add("vergabedatum", typeof(System.DateTime));            // Vergabedatum
			DtInvoicePositions.Columns.Add("ziffer", typeof(string));                       // Leistungsziffer
			DtInvoicePositions.Columns.Add("zifferkurztext", typeof(string));               // Leistungskurztext
			DtInvoicePositions.Columns.Add("zifferlangtext", typeof(string));               // Leistungslangtext
			DtInvoicePositions.Columns.Add("invoicetext", typeof(string));                  // Text der Rechnung
			DtInvoicePositions.Columns.Add("quantity", typeof(int));                        // Menge
			DtInvoicePositions.Columns.Add("steigerungsfaktor", typeof(double));            // eingegebener Steigerungsfaktor
			DtInvoicePositions.Columns.Add("baseamount", typeof(double));                   // Basiswert Steigerungsfaktor
			DtInvoicePositions.Columns.Add("amount", typeof(double));                       // Wert
			DtInvoicePositions.Columns.Add("posamount", typeof(double));                    // Rechnungsbetrag

			double total = 0;

			// Walks the requested page range only, not the whole list.
			for (int i = index.Key - 1; i < index.Value; i++)
			{
				// Skips indices past the end of the list. Example: a last page of (21, 30) with 24
				// invoices renders 4 rows.
				if (i < this._Invoices.Count)
				{
					Invoice inv = this._Invoices[i];

					DataRow DrInvoice = DtInvoice.NewRow();

					DrInvoice["invoice"] = inv;
					DrInvoice["invoiceid"] = inv.InvoiceID;
					DrInvoice["patientid"] = inv.PatientID;
					DrInvoice["patient"] = inv.Patient.FullName;
					DrInvoice["invoicenr"] = inv.InvoiceNr;
					// Requires inv.Date to have a value. Only the date part is stored, so sorting
					// and display ignore the time of day.
					DrInvoice["invoicedate"] = inv.Date.Value.Date;
					DrInvoice["invoicestate"] = inv.StateText;
					DrInvoice["amount"] = inv.Amount;
					// Zero payments and fees, and missing dates, are left as DBNull so their cells
					// stay blank instead of showing 0,00 €.
					if (inv.Payed > 0d) DrInvoice["payed"] = inv.Payed;
					if (inv.PrintDate.HasValue) DrInvoice["printdate"] = inv.PrintDate.Value.Date;
					DrInvoice["dunningstate"] = inv.DunningStateDescription;
					if (inv.DunningDate.HasValue) DrInvoice["dunningdate"] = inv.DunningDate.Value.Date;
					if (inv.CancelDebts > 0d) DrInvoice["canceldebts"] = inv.CancelDebts;
					if (inv.Charges > 0d) DrInvoice["charges"] = inv.Charges;
					DrInvoice["positions"] = inv.CountPos;

					DtInvoice.Rows.Add(DrInvoice);

					total += inv.Amount;

					// Positions need a separate service call per invoice. Invoices without
					// positions skip that call and get no child rows.
					if (inv.CountPos > 0)
					{
						InvoiceExtended InvExt = PlService.InvoiceFromDB(inv.InvoiceID, InvoiceDataTo.InvoiceEx);

						foreach (InvoicePosition InvPos in InvExt.Positions)
						{
							DataRow DrPos = DtInvoicePositions.NewRow();

							DrPos["invoicepos"] = InvPos;
							DrPos["invoiceposid"] = InvPos.InvPositionID;
							DrPos["invoiceid"] = InvPos.InvoiceID;
							DrPos["leistungid"] = InvPos.LeistungID;
							// A missing assignment date is shown as today, so the DateTime column
							// always has a value.
							DrPos["vergabedatum"] = InvPos.VergabeDatum.HasValue ? InvPos.VergabeDatum.Value.Date : DateTime.Today;
							DrPos["ziffer"] = InvPos.Ziffer;
							DrPos["zifferkurztext"] = InvPos.ZifferKurzText;
							DrPos["zifferlangtext"] = InvPos.ZifferLangText;
							DrPos["invoicetext"] = InvPos.InvoiceText;
							DrPos["quantity"] = InvPos.Quantity;
							DrPos["steigerungsfaktor"] = InvPos.Steigerungsfaktor;
							// A missing base amount becomes 0.
							DrPos["baseamount"] = InvPos.BaseAmount.HasValue ? InvPos.BaseAmount : 0;
							DrPos["amount"] = InvPos.Amount;
							// The flag passed to PosAmount is true only for income invoices.
							DrPos["posamount"] = InvPos.PosAmount(InvExt.Type == InvoiceType.Income ? true : false);

							DtInvoicePositions.Rows.Add(DrPos);
						}
					}
				}
			}

			ds.Tables.Add(DtInvoice);
			ds.Tables.Add(DtInvoicePositions);

			// DataTable column lookup falls back to a case-insensitive match, so "invoiceId"
			// resolves to the "invoiceid" columns. The relation makes positions the child band
			// under each invoice row. Its default constraint requires every position's invoiceid
			// to exist among the parent rows, and that holds because positions are only added for
			// invoices on this page.
			DataColumn dcInvoice = DtInvoice.Columns["invoiceId"];
			DataColumn dcInvoicePos = DtInvoicePositions.Columns["invoiceId"];

			DataRelation drInvInvPos = new DataRelation("drInvInvPos", dcInvoice, dcInvoicePos);

			ds.Relations.Add(drInvInvPos);

			// The caption shows the number of rows on this page. Example: a full page of 10 gives
			// the caption plus " (10)", while an empty page shows just the caption.
			if (Document != null)
			{
				Document.ChildWindow.ChangeSubViewCaption(Key, SR.PLOpenInvoices + (DtInvoice.Rows.Count > 0 ? " (" + DtInvoice.Rows.Count.ToString() + ")" : ""));
			}

			// Binding the new DataSet rebuilds the grid bands, and GridInitializeLayout then
			// styles them.
			this.ugInvoices.DataSource = ds;

			// Selects and activates the first row so that the selection helpers and the command
			// states have a current invoice.
			if (this.ugInvoices.Rows.Count > 0)
			{
				this.ugInvoices.Rows[0].Selected = true;
				this.ugInvoices.ActiveRow = this.ugInvoices.Rows[0];
			}

			SetWaitCursor(false);
		}

		internal Dictionary<long, EntryFile> GetEntryFiles(Invoice inv)
		{
			// Finds the patient-record entry stored for this invoice as a private invoice. It
			// returns that entry's files keyed by file ID, or null when no entry exists.
			PatientRecordEntry entry = PhrService.GetPatientRecordEntryByIdEntryDetail(inv.InvoiceID, SystemEntryType.PrivateInvoice, this);
			if (entry != null)
			{
				return PhrService.GetEntryFilesByEntry(entry.IdEntry, this).Dictionary;
			}
			else
				return null;
		}

		internal byte[] GetFileData(Invoice inv, string type)
		{
			// Returns the stored PDF bytes of the first file whose description equals type;
			// callers pass SR.Original or SR.Duplicate. The match is reloaded by ID to get its
			// content. Only blob content is returned, and the search stops at the first match even
			// if it is not a blob. The result is null when there is no entry, no match, or no
			// blob.
			byte[] data = null;

			Dictionary<long, EntryFile> dic = GetEntryFiles(inv);
			if (dic != null)
			{
				foreach (EntryFile ef in dic.Values)
				{
					if (ef.FileDescription.Equals(type))
					{
						EntryFile newEF = PhrService.GetEntryFileById(ef.IdEntryFile);

						if (newEF.IsBlob)
						{
							data = newEF.File;
						}

						break;
					}
				}
			}

			return data;
		}


		// BugID:43379
		internal Invoice getSelectedInvoice()
		{
			// Uses the active row, not the selection. The result is null when there is no active
			// row or when the active row is a position in band 1.
			Invoice sel = null;

			UltraGridRow activerow = this.ugInvoices.ActiveRow;

			if (activerow != null)
			{
				if (activerow.Band.Index == 0)
				{
					sel = (Invoice)activerow.Cells["invoice"].Value;
				}
			}
			return sel;
		}

		internal bool hasSelectedInvoice()
		{
			// Counts selected top-band rows and stops at two, because it only needs to tell
			// "exactly one" apart from "more".
			int selected = 0;

			foreach (UltraGridRow row in this.ugInvoices.Rows)
			{
				if (row.Band.Index == 0)
					if (row.Selected)
						selected++;

				if (selected > 1)
				{
					break;
				}
			}
			return (selected == 1);
		}

		internal bool hasMultipleSelectedInvoices()
		{
			// Same counting as hasSelectedInvoice, stopping at two. It returns true for two or
			// more selected invoices.
			int selected = 0;

			foreach (UltraGridRow row in this.ugInvoices.Rows)
			{
				if (row.Band.Index == 0)
					if (row.Selected)
						selected++;

				if (selected > 1)
				{
					break;
				}
			}
			return (selected > 1);
		}

		internal List<Invoice> getSelectedInvoices()
		{
			// Collects the Invoice object of every selected row in the grid's top-level Rows
			// collection. An empty list means nothing is selected.
			List<Invoice> sel = new List<Invoice>();

			foreach (UltraGridRow row in this.ugInvoices.Rows)
				if (row.Selected)
					sel.Add((Invoice)row.Cells["invoice"].Value);

			return sel;
		}
		// BugID:43379

		/// <summary>
		/// Init-Funktion
		/// </summary>
		internal void Init()
		{
			// Resets the search form to its start state: page size from settings, fresh
			// care-provider and state lists, end date today, empty start date, empty grid and
			// plain caption. Every exception is swallowed, so a failure in one step silently skips
			// all later steps; for example, a missing settings container leaves the combos
			// unfilled.
			try
			{
				// Seitengröße der Paigingkontrolle holen
				this.LoadPagingMaxRowCount();

				// Paigingkontrolle initialisieren
				this._CountControl.RowCountPerPage = this._PagingMaxRowCount;

				// Leistungserbringer
				this.comboBoxCareProviders.DataSource = null;
				// Disabled first so the combo stays disabled when FillCareProviders returns early.
				this.comboBoxCareProviders.Enabled = false;
				FillCareProviders();

				// Rechnungsstatus
				ContainerTools.FillComboBoxEnum(this.cbInvoiceStates, typeof(OpenInvoiceState));

				// With more than one state to choose from, the search starts preset to
				// nichtausgeglichen; otherwise the only entry is taken.
				if (this.cbInvoiceStates.Items.Count > 1)
					this.cbInvoiceStates.SelectedValue = OpenInvoiceState.nichtausgeglichen;
				else
					this.cbInvoiceStates.SelectedIndex = 0;

				// The state combo is only usable when it has entries.
				this.cbInvoiceStates.Enabled = (this.cbInvoiceStates.Items.Count > 0);

				// Feldbelegungen
				this._dtpMaxDate.DateTime = DateTime.Today;
				this._dtpStartDate.Value = null;

				// Clearing the data source empties the grid until the next search. _Invoices keeps
				// the previous result.
				this.ugInvoices.DataSource = null;

				if (Document != null)
				{
					Document.ChildWindow.ChangeSubViewCaption(Key, SR.PLOpenInvoices);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Einmalige Kontrolleninitialisierung, die bei jedem Schließen mit
		/// der Dokumentschließung gelöscht werden
		/// </summary>
		public override void InitializeControls()
		{
			// BaseClass-Load
			base.InitializeControls();

			// Base initialization runs before Init, which depends on the services and document
			// being available.
			this.Init();
		}

		// Regex - ist der Wert numerisch ?
		private Boolean IsNumeric(string value)
		{
			// Accepts digits, optionally followed by the current culture's decimal separator and
			// more digits. Example with a comma separator: "12" and "12,50" pass, while "-5",
			// "1e3" and "" fail. A trailing separator as in "5," also passes. Both Validating
			// handlers and btStart_Click use it.
			if (String.IsNullOrEmpty(value))
				return false;

			const string patern1 = @"^\d+$";
			string patern2 = @"^\d+(" + Regex.Escape(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator) + @")?(\d+)?$";

			Regex rx1 = new Regex(patern1);
			Regex rx2 = new Regex(patern2);
			string tVal = value.Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);

			tVal = value.Replace(",", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);

			return (rx1.IsMatch(value) || rx2.IsMatch(tVal));
		}

		/// <summary>
		/// Daten laden
		/// </summary>
		internal void LoadData(OpenInvoiceRequest oir)
		{
			// Fetches the complete matching list in one service call and passes its size to the
			// paging control. It does not fill the grid itself; rows only appear once the paging
			// control raises PagingChanged with a page range.
			SetWaitCursor(true);

			this._Invoices = PlService.GetInvoiceOPLList(oir);
			this.SetPagingTotalRowCount(this._Invoices.Count);

			this.ugInvoices.Focus();
			this.ugInvoices.Select();

			SetWaitCursor(false);
		}

		private void LoadPagingMaxRowCount()
		{
			// Reads the per-user page size, defaulting to 10 when nothing is stored yet.
			IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(
				World.Instance.CurrentUser.ID,
				UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(_OpenInvoicesKey)), false);

			// A missing container throws. Init catches this, which leaves the previous page size
			// in place.
			if (pc == null)
			{
				throw new ArgumentNullException("pc");
			}

			_PagingMaxRowCount = pc.GetInt32(UncPathHelper.ExtractKey(_PagingKey), 10);
		}

		/// <summary>
		/// Redraws the current page from _Invoices after an entry was changed or replaced in place.
		/// It keeps the same page indices, so the user stays on the page they were viewing.
		/// </summary>
		internal void RefreshGrid()
		{
			this.FillGrid(new KeyValuePair<int, int>(this._CountControl.CurrentPageStartIndex, this._CountControl.CurrentPageEndIndex));

			if (this.ugInvoices.Rows.Count > 0)
			{
				this.ugInvoices.Rows[0].Selected = true;
				this.ugInvoices.ActiveRow = this.ugInvoices.Rows[0];
			}
		}

		/// <summary>
		/// With true, Enter runs the search while this view is shown, and the previous accept
		/// button is remembered. With false, the remembered button is restored. Calls must pair
		/// true before false; a false without a prior true restores null.
		/// </summary>
		public void SetAccountingStartButtonAsAcceptButton(bool enable)
		{
			if (enable)
			{
				_FormerAcceptButton = AppRuntime.MainWindow.AcceptButton;
				AppRuntime.MainWindow.AcceptButton = btStart;

				btStart.Focus();
				btStart.Select();
			}
			else
			{
				AppRuntime.MainWindow.AcceptButton = _FormerAcceptButton;
			}
		}

		private void SavePagingMaxRowCount()
		{
			// Writes the page size and persists it immediately. A missing container throws here,
			// and the paging handler that calls this method does not catch it.
			IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID,
					UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(_OpenInvoicesKey)), false);

			if (pc == null)
			{
				throw new ArgumentNullException("pc");
			}

			pc.SetInt32(_PagingKey, _PagingMaxRowCount);
			AppRuntime.PropertyService.SaveProperties(pc);
		}

		/// <summary>
		/// Keeps the paging control's total in step with the base view's total. LoadData and
		/// deletions both go through this method.
		/// </summary>
		public override void SetPagingTotalRowCount(int totalRowCount)
		{
			base.SetPagingTotalRowCount(totalRowCount);
			this._CountControl.TotalRowCount = totalRowCount;
		}

		/// <summary>
		/// Sets the control's own cursor and UseWaitCursor together so the wait state shows over
		/// the child controls as well.
		/// </summary>
		internal void SetWaitCursor(bool set)
		{
			if (set)
			{
				this.Cursor = Cursors.WaitCursor;
				base.UseWaitCursor = true;
			}
			else
			{
				this.Cursor = Cursors.Default;
				base.UseWaitCursor = false;
			}
		}

		private void SizeGrid(UltraGridLayout layout)
		{
			SortedList<string, int> widths = new SortedList<string, int>();

			widths.Add("patient", 11);
			widths.Add("birthdate", 8);
			widths.Add("scheinquarter", 8);
			widths.Add("leistungdate", 8);
			widths.Add("leistung", 20);
			widths.Add("careprovider", 10);
			widths.Add("errormessage", 20);


			GridHelper.StyleUltraGridLayout(layout, widths);
		}

		/// <summary>
		/// Does nothing for null or empty data, for example when GetFileData found no stored blob.
		/// Otherwise the bytes are opened in the PDF viewer under a new temporary file name.
		/// </summary>
		internal void ShowPdfViewer(byte[] data, string title)
		{
			if (data != null && data.Length != 0)
				PdfService.ShowPDFInAnyViewer(data, Path.GetTempFileName(), false);
		}

		#endregion

		/// <summary>
		/// Removing a newly created delegate works because delegates compare equal when target and
		/// method match. This detaches the handler added in the constructor.
		/// </summary>
		internal void ClearCostCenterChangedÊvent()
		{
			if (UmService != null)
			{
				UmService.CostCenterSelectionChanged -= new EventHandler(userService_CostCenterSelectionChanged);
			}
		}

		#region print

		private Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.IPrintDocumentDescriptor CreateCentralPrintdocument()
		{
			// Describes a print job for the current user. The selected cost center's ID serves as
			// both document ID and cost-center ID, and the view key serves as document name and
			// type. A cost center must be selected.
			Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.CentralPrintItem cpItem = null;

			cpItem = new Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.CentralPrintItem();
			cpItem.UserID = World.Instance.CurrentUser.ID;
			cpItem.ServiceGUID = this.PdfService.ServiceID.ToString();
			cpItem.DocumentID = this.UmService.GetSelectedCostCenter().ID;
			cpItem.DocumentName = DefaultSubViewKey.ToString();
			cpItem.DocumentType = DefaultSubViewKey.ToString();
			cpItem.CostCenterID = this.UmService.GetSelectedCostCenter().ID;
			cpItem.DocumentTypeCaption = SR.PLOpenInvoices;

			return cpItem;
		}

		private byte[] GetPrintingData()
		{
			// A combo value of -1 ("all") or no selection leaves doctorId at 0, which is passed on
			// as no care provider.
			long doctorId = 0;
			if (this.comboBoxCareProviders.SelectedValue != null && ((long)this.comboBoxCareProviders.SelectedValue) != -1) doctorId = (long)this.comboBoxCareProviders.SelectedValue;

			DateTime startDate = this._dtpStartDate.DateTime;
			DateTime endDate = this._dtpMaxDate.DateTime;

			PrintPLOpenInvoices prt = new PrintPLOpenInvoices();

			List<Invoice> invoices = new List<Invoice>();


			// Only the rows currently bound to the grid are printed, which is the page FillGrid
			// rendered, not the whole of _Invoices.
			foreach (UltraGridRow row in this.ugInvoices.Rows)
			{
				if (row.Band.Index == 0)
				{
					Invoice rowInvoice = (Invoice)row.Cells["invoice"].Value;
					invoices.Add(rowInvoice);
				}
			}

			// The displayed texts of the filters go into the printout as they were entered.
			string state = cbInvoiceStates.Text;
			prt.CreatePrintingData(
				this.UmService.GetSelectedCostCenter(),
				doctorId > 0 ? CareProvider.FindByID(doctorId) : null,
				startDate,
				endDate,
				state,
				this.tbBetrag.Text.Trim(),
				this.tbInvoiceNr.Text.Trim(),
				this.tbPatientNr.Text.Trim(),
				this.tbPatientName.Text.Trim(),
				invoices);

			// Returns the generated PDF bytes. Print writes them to a file, and Print2CentralPrint
			// sends them directly.
			return prt.Print();
		}

		internal Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.IPrintDocumentDescriptor Print(Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.IPrintDocumentDescriptor descriptor, bool showPreview, bool showSettings)
		{
			// Without a search result there is nothing to print, and null is returned instead of
			// the descriptor.
			if (this._Invoices == null)
			{
				MessageDialog.ShowError(SR.Print_NoData);
				return null;
			}

			long ccID = descriptor.DocumentID;

			try
			{
				byte[] data = GetPrintingData();
				// A fixed temporary file name, so each print overwrites the previous file.
				string fileName = Path.Combine(Path.GetTempPath(), "OffenePosten" + ".pdf");

				File.WriteAllBytes(fileName, data);

				// The print service is disposed after use. Its absence throws into the catch below
				// and is shown as a print error.
				using (Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintService pService = ServiceManager.GetService<Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintService>())
				{
					if (pService == null)
					{
						throw new Exception("print service not found.");
					}

					Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.ProfileSettingsResult settings = pService.CreatePrintSettings(descriptor);

					// Preview only opens the PDF but still marks the descriptor as printed.
					// Otherwise the settings dialog is optional, and printing only happens when
					// the resulting settings allow it.
					if (showPreview)
					{
						PdfService.ShowPDFInAnyViewer(fileName, true);
						descriptor.SuccessfulPrinted = true;
					}
					else
					{
						if (showSettings)
						{
							settings = pService.ShowPrintSettings(descriptor);
						}

						// Ausdruck starten
						if (settings.IsPrintingAllowed)
						{
							PdfService.Print(fileName, settings.PrintingSettings.ProfilePrinterSettings, settings.PrintingSettings.ProfilePageSettings);
							descriptor.SuccessfulPrinted = true;
						}
					}
				}

			}
			catch (Exception)
			{
				// Any failure, including a failed PDF build, marks the descriptor as not printed
				// and shows one generic error message.
				descriptor.SuccessfulPrinted = false;
				MessageDialog.ShowError(SR.PrintError);
			}

			return descriptor;
		}

		/// <summary>
		/// Ribbon print command: prints directly with the profile's default settings, with no
		/// preview and no dialog.
		/// </summary>
		internal void Print(object sender, CommandEventArgs e)
		{

			Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.IPrintDocumentDescriptor descriptor = CreateCentralPrintdocument();
			this.Print(descriptor, false, false);
		}

		/// <summary>
		/// Preview command: the descriptor gets version "1.0" before the PDF is shown.
		/// </summary>
		internal void PrintPreview(object sender, CommandEventArgs e)
		{
			Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.IPrintDocumentDescriptor descriptor = CreateCentralPrintdocument();
			descriptor.DocumentVersion = "1.0";
			this.Print(descriptor, true, false);
		}

		/// <summary>
		/// Print command that shows the printer-settings dialog before printing.
		/// </summary>
		internal void PrintSettings(object sender, CommandEventArgs e)
		{

			Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.IPrintDocumentDescriptor descriptor = CreateCentralPrintdocument();
			this.Print(descriptor, false, true);
		}

		internal void Print2CentralPrint(object sender, CommandEventArgs e)
		{
			// Hands the PDF bytes to central print instead of printing locally. Unlike Print,
			// there is no catch here, so service and PDF errors reach the command caller.
			Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.IPrintDocumentDescriptor descriptor = CreateCentralPrintdocument();
			if (this._Invoices == null)
			{
				MessageDialog.ShowError(SR.Print_NoData);
				return;
			}
			if (descriptor == null) throw new ArgumentNullException("NULL");

			using (Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintService pService = ServiceManager.GetService<Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintService>())
			{
				if (pService == null) { throw new Exception("print service not found."); }
				pService.Put2CentralPrintWithContent(descriptor, this.GetPrintingData());
			}
		}

		#endregion

		#region events

		// BugID:21191
		private void _CountControl_PagingChanged(object sender, PagingChangedEventArgs e)
		{
			// The pair from the paging control is a 1-based inclusive page range, the same form
			// FillGrid expects.
			KeyValuePair<int, int> newIndex = new KeyValuePair<int, int>(e.PageStartIndex, e.PageEndIndex);

			// A changed page size is stored right away, so the next Init starts with it.
			if (this._PagingMaxRowCount != e.RowCountPerPage)
			{
				this._PagingMaxRowCount = e.RowCountPerPage;
				this.SavePagingMaxRowCount();
			}

			// Any range with end at or above start is rendered. (1, 0) is what an empty result
			// produces, and it clears the grid. Other reversed ranges leave the grid unchanged.
			if (newIndex.Value >= newIndex.Key)
			{
				this.FillGrid(newIndex);
			}
			else if ((newIndex.Key == 1) && (newIndex.Value == 0))
			{
				this.ugInvoices.DataSource = null;
			}
		}

		private void tbBetrag_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancelling validation keeps focus in the box until its value is numeric or cleared.
			// An empty box is always accepted.
			if ((tbBetrag.Text.Length > 0) && !IsNumeric(tbBetrag.Text))
			{
				MessageDialog.ShowInformation("Bitte geben Sie einen numerischen Wert für den zu suchenden Betrag ein!");
				e.Cancel = true;
			}
		}

		private void tbPatientNr_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Same rule as the amount box, applied to the patient number.
			if ((tbPatientNr.Text.Length > 0) && !IsNumeric(tbPatientNr.Text))
			{
				MessageDialog.ShowInformation("Bitte geben Sie einen numerischen Wert für die zu suchende Patientennummer ein!");
				e.Cancel = true;
			}
		}

		private void _dtpStartDate_ValueChanged(object sender, EventArgs e)
		{
			// A cleared start date is allowed and means no lower bound is entered.
			if (this._dtpStartDate.Value == null)
				return;

			// A start date in the future is replaced by now. CloseUp closes the dropdown before
			// the message box appears.
			if (this._dtpStartDate.DateTime.Date > DateTime.Today)
			{
				this._dtpStartDate.CloseUp();
				MessageDialog.Show(this, SR.SearchCriteriaControlDateForwardError);
				this._dtpStartDate.Value = DateTime.Now;
			}
		}

		private void _dtpMaxDate_ValueChanged(object sender, EventArgs e)
		{
			// The end date must be set, must not be earlier than the start date, and must not be
			// in the future. Each violation resets it to today. If the reset raises ValueChanged
			// again, today passes both checks, because the start-date handler keeps the start date
			// no later than today.
			if (this._dtpMaxDate.Value != null)
			{
				// Datum darf nicht kleiner als Beginndatum sein
				if (this._dtpStartDate.Value != null && this._dtpMaxDate.DateTime.Date < this._dtpStartDate.DateTime.Date)
				{
					this._dtpMaxDate.CloseUp();
					MessageDialog.Show(this, SR.DateFailure);
					this._dtpMaxDate.Value = DateTime.Today;
				}
				// Datum darf nicht nach Heute liegen
				if (this._dtpMaxDate.DateTime.Date > DateTime.Today)
				{
					this._dtpMaxDate.CloseUp();
					MessageDialog.Show(this, SR.SearchCriteriaControlDateForwardError);
					this._dtpMaxDate.Value = DateTime.Today;
				}
			}
			else
			{
				MessageDialog.Show(this, SR.DateMissing);
				this._dtpMaxDate.Value = DateTime.Today;
			}
		}

		private void GridInitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			// The whole layout is inside one try. An error such as a missing column key is only
			// traced and leaves the rest of the layout unapplied.
			try
			{
				e.Layout.Override.AllowRowSummaries = AllowRowSummaries.True;
				e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
				e.Layout.Override.ExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
				e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
				e.Layout.Override.MergedCellStyle = MergedCellStyle.Always;
				e.Layout.Override.MergedCellContentArea = MergedCellContentArea.VisibleRect;
				e.Layout.Override.RowAlternateAppearance.BackColor = Color.FromArgb(222, 231, 245);
				e.Layout.Override.SelectTypeCell = SelectType.Single;
				// Extended row selection allows the multi-selection that delete works on. Payment
				// and printing accept only a single invoice.
				e.Layout.Override.SelectTypeRow = SelectType.Extended;

				e.Layout.Bands[0].Override.RowSelectors = DefaultableBoolean.False;
				// The footer caption counts every invoice in _Invoices, not just those on the
				// page. Example: 25 results with 10 rows per page still read "25" plus the plural
				// text.
				e.Layout.Bands[0].SummaryFooterCaption = _Invoices != null ? 
					_Invoices.Count == 1 ? "1 " + SR.OpenInvoicesView_Invoice : _Invoices.Count.ToString() + " " + SR.OpenInvoicesView_Invoices :
					SR.OpenInvoicesView_NoInvoice;

				// Each layout pass rebuilds the summaries from scratch, so the keys added below
				// are never present twice.
				e.Layout.Bands[0].Summaries.Clear();

				// Summen (je Spalte = Rechnungen)
				SummarySettings invAmountSumSettings = e.Layout.Bands[0].Summaries.Add("amount", SummaryType.Sum, e.Layout.Bands[0].Columns["amount"]);
				SummarySettings invPayedSumSettings = e.Layout.Bands[0].Summaries.Add("payed", SummaryType.Sum, e.Layout.Bands[0].Columns["payed"]);
				SummarySettings invChargesSumSettings = e.Layout.Bands[0].Summaries.Add("charges", SummaryType.Sum, e.Layout.Bands[0].Columns["charges"]);
				SummarySettings invCancelDebtsSumSettings = e.Layout.Bands[0].Summaries.Add("canceldebts", SummaryType.Sum, e.Layout.Bands[0].Columns["canceldebts"]);

				e.Layout.Bands[0].Summaries["amount"].DisplayFormat = "{0:##0.00 €}";
				e.Layout.Bands[0].Summaries["amount"].Appearance.TextHAlign = HAlign.Right;
				e.Layout.Bands[0].Summaries["payed"].DisplayFormat = "{0:##0.00 €}";
				e.Layout.Bands[0].Summaries["payed"].Appearance.TextHAlign = HAlign.Right;
				e.Layout.Bands[0].Summaries["charges"].DisplayFormat = "{0:##0.00 €}";
				e.Layout.Bands[0].Summaries["charges"].Appearance.TextHAlign = HAlign.Right;
				e.Layout.Bands[0].Summaries["canceldebts"].DisplayFormat = "{0:##0.00 €}";
				e.Layout.Bands[0].Summaries["canceldebts"].Appearance.TextHAlign = HAlign.Right;

				// Gesamtsummen
				SummarySettings invAmountTotalSettings = e.Layout.Bands[0].Summaries.Add("sumamount", SummaryType.Custom, 
					new OpenInvoiceTotals(SumColumn.Amount, this._Invoices), e.Layout.Bands[0].Columns["amount"], 
					SummaryPosition.UseSummaryPositionColumn, null);

				e.Layout.Bands[0].Summaries["sumamount"].Appearance.FontData.Bold = DefaultableBoolean.True;
				e.Layout.Bands[0].Summaries["sumamount"].Appearance.TextHAlign = HAlign.Right;
				e.Layout.Bands[0].Summaries["sumamount"].DisplayFormat = "{0:##0.00 €}";
				e.Layout.Bands[0].Summaries["sumamount"].Appearance.ForeColor = Color.Blue;

				SummarySettings invPayedTotalSettings = e.Layout.Bands[0].Summaries.Add("sumpayed", SummaryType.Custom,
					new OpenInvoiceTotals(SumColumn.Payed, this._Invoices), e.Layout.Bands[0].Columns["payed"],
					SummaryPosition.UseSummaryPositionColumn, null);

				e.Layout.Bands[0].Summaries["sumpayed"].Appearance.FontData.Bold = DefaultableBoolean.True;
				e.Layout.Bands[0].Summaries["sumpayed"].Appearance.TextHAlign = HAlign.Right;
				e.Layout.Bands[0].Summaries["sumpayed"].DisplayFormat = "{0:##0.00 €}";
				e.Layout.Bands[0].Summaries["sumpayed"].Appearance.ForeColor = Color.Blue;

				SummarySettings invChargesTotalSettings = e.Layout.Bands[0].Summaries.Add("sumcharges", SummaryType.Custom,
					new OpenInvoiceTotals(SumColumn.Charges, this._Invoices), e.Layout.Bands[0].Columns["charges"],
					SummaryPosition.UseSummaryPositionColumn, null);

				e.Layout.Bands[0].Summaries["sumcharges"].Appearance.FontData.Bold = DefaultableBoolean.True;
				e.Layout.Bands[0].Summaries["sumcharges"].Appearance.TextHAlign = HAlign.Right;
				e.Layout.Bands[0].Summaries["sumcharges"].DisplayFormat = "{0:##0.00 €}";
				e.Layout.Bands[0].Summaries["sumcharges"].Appearance.ForeColor = Color.Blue;

				SummarySettings invCancelDebtsTotalSettings = e.Layout.Bands[0].Summaries.Add("sumcanceldebts", SummaryType.Custom,
					new OpenInvoiceTotals(SumColumn.CancelDebts, this._Invoices), e.Layout.Bands[0].Columns["canceldebts"],
					SummaryPosition.UseSummaryPositionColumn, null);

				e.Layout.Bands[0].Summaries["sumcanceldebts"].Appearance.FontData.Bold = DefaultableBoolean.True;
				e.Layout.Bands[0].Summaries["sumcanceldebts"].Appearance.TextHAlign = HAlign.Right;
				e.Layout.Bands[0].Summaries["sumcanceldebts"].Appearance.ForeColor = Color.Blue;
				e.Layout.Bands[0].Summaries["sumcanceldebts"].DisplayFormat = "{0:##0.00 €}";

				// ID columns and the object column are kept for lookups but hidden from the user.
				e.Layout.Bands[0].Columns["invoice"].Hidden = true;
				e.Layout.Bands[0].Columns["invoiceid"].Hidden = true;
				e.Layout.Bands[0].Columns["patientid"].Hidden = true;

				// Clearing first means only these three sort keys apply, whatever the previous
				// layout had.
				e.Layout.Bands[0].SortedColumns.Clear();
				// Sort by patient, then invoice number, then invoice date. This overrides the
				// order of _Invoices.
				e.Layout.Bands[0].SortedColumns.Add("patient", false);
				e.Layout.Bands[0].SortedColumns.Add("invoicenr", false);
				e.Layout.Bands[0].SortedColumns.Add("invoicedate", false);

				// Band[0] (Rechnung)
				e.Layout.Bands[0].Columns["patient"].Header.Caption = SR.OpenInvoicesView_HeaderPatient;
				e.Layout.Bands[0].Columns["invoicenr"].Header.Caption = SR.OpenInvoicesView_HeaderInvoiceNr;
				e.Layout.Bands[0].Columns["invoicedate"].Header.Caption = SR.OpenInvoicesView_HeaderInvoiceDate;
				e.Layout.Bands[0].Columns["invoicestate"].Header.Caption = SR.OpenInvoicesView_HeaderInvoiceState;
				e.Layout.Bands[0].Columns["amount"].Header.Caption = SR.OpenInvoicesView_HeaderAmount;
				e.Layout.Bands[0].Columns["payed"].Header.Caption = SR.OpenInvoicesView_HeaderPayed;
				e.Layout.Bands[0].Columns["positions"].Header.Caption = SR.OpenInvoicesView_HeaderPositions;
				e.Layout.Bands[0].Columns["printdate"].Header.Caption = SR.OpenInvoicesView_HeaderPrintDate;
				e.Layout.Bands[0].Columns["dunningstate"].Header.Caption = SR.OpenInvoicesView_HeaderDunningState;
				e.Layout.Bands[0].Columns["dunningdate"].Header.Caption = SR.OpenInvoicesView_HeaderDunningDate;
				e.Layout.Bands[0].Columns["charges"].Header.Caption = SR.OpenInvoicesView_HeaderCharges;
				e.Layout.Bands[0].Columns["canceldebts"].Header.Caption = SR.OpenInvoicesView_HeaderCancelDebts;

				e.Layout.Bands[0].Columns["invoicenr"].CellAppearance.TextHAlign = HAlign.Right;
				e.Layout.Bands[0].Columns["invoicedate"].CellAppearance.TextHAlign = HAlign.Center ;
				e.Layout.Bands[0].Columns["printdate"].CellAppearance.TextHAlign = HAlign.Center;
				e.Layout.Bands[0].Columns["dunningdate"].CellAppearance.TextHAlign = HAlign.Center;
				e.Layout.Bands[0].Columns["amount"].CellAppearance.TextHAlign = HAlign.Right;
				e.Layout.Bands[0].Columns["payed"].CellAppearance.TextHAlign = HAlign.Right;
				e.Layout.Bands[0].Columns["positions"].CellAppearance.TextHAlign = HAlign.Right;
				e.Layout.Bands[0].Columns["charges"].CellAppearance.TextHAlign = HAlign.Right;
				e.Layout.Bands[0].Columns["canceldebts"].CellAppearance.TextHAlign = HAlign.Right;

				e.Layout.Bands[0].Columns["amount"].Format = "##0.00 €";
				e.Layout.Bands[0].Columns["payed"].Format = "##0.00 €";
				e.Layout.Bands[0].Columns["charges"].Format = "##0.00 €";
				e.Layout.Bands[0].Columns["canceldebts"].Format = "##0.00 €";

				// The patient cell is shown as a button. Activating it opens the patient record
				// through GridAfterCellActivate.
				e.Layout.Bands[0].Columns["patient"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownButton;

				// Band[1] (Positionen)
				e.Layout.Bands[1].SortedColumns.Clear();
				e.Layout.Bands[1].SortedColumns.Add("vergabedatum", false);
				e.Layout.Bands[1].SortedColumns.Add("ziffer", false);

				// BugID:52472
				e.Layout.Bands[1].Columns["invoicepos"].Hidden = true;
				e.Layout.Bands[1].Columns["invoiceposid"].Hidden = true;
				e.Layout.Bands[1].Columns["invoiceid"].Hidden = true;
				e.Layout.Bands[1].Columns["leistungid"].Hidden = true;

				e.Layout.Bands[1].Columns["vergabedatum"].Header.Caption = SR.OpenInvoicesView_HeaderVergabedatum;
				e.Layout.Bands[1].Columns["vergabedatum"].CellAppearance.TextHAlign = HAlign.Center;
				e.Layout.Bands[1].Columns["ziffer"].Header.Caption = SR.OpenInvoicesView_HeaderZiffer;
				e.Layout.Bands[1].Columns["zifferkurztext"].Header.Caption = SR.OpenInvoicesView_HeaderZifferkurztext;
				e.Layout.Bands[1].Columns["zifferlangtext"].Hidden = true;
				e.Layout.Bands[1].Columns["invoicetext"].Hidden = true;
				e.Layout.Bands[1].Columns["quantity"].Header.Caption = SR.OpenInvoicesView_HeaderQuantity;
				e.Layout.Bands[1].Columns["quantity"].CellAppearance.TextHAlign = HAlign.Right;
				e.Layout.Bands[1].Columns["steigerungsfaktor"].Header.Caption = SR.OpenInvoicesView_HeaderSteigerungsfaktor;
				e.Layout.Bands[1].Columns["steigerungsfaktor"].CellAppearance.TextHAlign = HAlign.Right;
				e.Layout.Bands[1].Columns["baseamount"].Header.Caption = SR.OpenInvoicesView_HeaderBasiswert;
				e.Layout.Bands[1].Columns["baseamount"].CellAppearance.TextHAlign = HAlign.Right;
				e.Layout.Bands[1].Columns["amount"].Header.Caption = SR.OpenInvoicesView_HeaderAmount;
				e.Layout.Bands[1].Columns["amount"].CellAppearance.TextHAlign = HAlign.Right;
				e.Layout.Bands[1].Columns["posamount"].Header.Caption = SR.OpenInvoicesView_HeaderPosAmount;
				e.Layout.Bands[1].Columns["posamount"].CellAppearance.TextHAlign = HAlign.Right;

				e.Layout.Bands[1].Columns["steigerungsfaktor"].Format = "##0.00";
				e.Layout.Bands[1].Columns["baseamount"].Format = "##0.00 €";
				e.Layout.Bands[1].Columns["amount"].Format = "##0.00 €";
				e.Layout.Bands[1].Columns["posamount"].Format = "##0.00 €";

				// BugID:36098
				foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
				{
					col.PerformAutoResize(PerformAutoSizeType.VisibleRows);
					col.CellActivation = Activation.NoEdit;
				}
				e.Layout.AutoFitStyle = AutoFitStyle.None;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message);
			}
		}

		private void GridResize(object sender, EventArgs e)
		{
			if (this.ugInvoices.DisplayLayout == null)
				return;
		}

		// BugID:21191
		private void btStart_Click(object sender, EventArgs e)
		{
			// Requires a selected cost center. The request always carries its ID.
			OpenInvoiceRequest oir = new OpenInvoiceRequest(this.UmService.GetSelectedCostCenter().ID);

			long careProviderId = 0;
			if (this.comboBoxCareProviders.SelectedValue != null && ((long)this.comboBoxCareProviders.SelectedValue) != -1) careProviderId = (long)this.comboBoxCareProviders.SelectedValue;

			// Both "all" (-1) and no selection become -1 on the request. Example: picking the
			// provider with ID 42 sends 42.
			oir.CareProviderId = careProviderId != 0 ? careProviderId : -1;
			// StartDatum
			oir.StartDate = _dtpStartDate.DateTime;

			// End-Datum auf volle Stunde,Minute und Sekunde setzen
			oir.MaxDate = _dtpMaxDate.DateTime.Date.AddHours(23).AddMinutes(59).AddSeconds(59);

			// Betrag
			if (this.tbBetrag.Text.Length > 0 && IsNumeric(this.tbBetrag.Text))
				oir.MinAmount = System.Convert.ToDouble(this.tbBetrag.Text);

			// Rechnungsnummer
			if (this.tbInvoiceNr.Text.Length > 0)
				oir.InvoiceNr = this.tbInvoiceNr.Text;

			// Patientennummer
			if (this.tbPatientNr.Text.Length > 0 && IsNumeric(this.tbPatientNr.Text))
				oir.PatientNr = System.Convert.ToInt32(this.tbPatientNr.Text);

			// Patientenname
			if (this.tbPatientName.Text.Length > 0)
				oir.PatientName = this.tbPatientName.Text;

			// Status
			oir.State = (OpenInvoiceState)this.cbInvoiceStates.SelectedValue;

			// LoadData replaces _Invoices and the paging total. The grid then fills from the
			// paging event.
			this.LoadData(oir);
		}

		private void CloseDocument(object sender, CommandEventArgs e)
		{
			// Closing the document window also ends this sub-view.
			Document.ChildWindow.Close();
		}

		protected override void OnShowUI(EventArgs e)
		{
			try
			{
				// Binds the ribbon commands to this view each time it is shown. Payment and delete
				// start disabled and are switched on by row activation. Errors are only traced,
				// and the base show, title update and accept-button change still run afterwards.
				this.UiService.ShowTab("ribbon.billing");
				ApplicationCommand command = this.UiService["General.Accounting.Refresh"];

				if (command != null)
				{
					this.UiService.GetMenu("ribbon.print.refresh", "ribbon.centralprint.edit").LinkedCommand = command;
					// Each show adds the refresh handler once and OnHideUI removes it, so the
					// handler never runs twice as long as shows and hides alternate.
					command.CommandHandler += new CommandEventHandler(OnRefresh);
					command.Enabled = true;
				}

				command = this.UiService.BindCommand("ribbon.cancel", "Patient.RootData.Cancel", new CommandEventHandler(this.CloseDocument));
				command.Enabled = true;

				command = this.UiService.BindCommand("ribbon.edit.new", "General.Accounting.PLNewPaymentFI", new CommandEventHandler(tsmiCreatePayment_Click));
				command.Enabled = false;

				command = this.UiService.BindCommand("ribbon.centralprint.removedocument", "General.Accounting.PLDeleteInvoice", new CommandEventHandler(tsmiDelete_Click));
				command.Enabled = false;

				this.UiService["CPV.Preview"].Visible = true;
				this.UiService["CPV.Settings"].Visible = true;

				this.UiService.BindCommand("ribbon.print", "CPV.Print", new CommandEventHandler(this.Print)).Enabled = true;
				this.UiService.BindCommand("ribbon.cpv.printpreview", "CPV.Preview", new CommandEventHandler(this.PrintPreview)).Enabled = true;
				this.UiService.BindCommand("ribbon.cpv.printsettings", "CPV.Settings", new CommandEventHandler(this.PrintSettings)).Enabled = true;
				this.UiService.BindCommand("ribbon.print.centralprint", "ribbon.print.centralprint", new CommandEventHandler(this.Print2CentralPrint)).Enabled = true;

			}
			catch (Exception ex)
			{
				Trace.WriteLine(string.Format("OnShowUI (PLOpenInvoicesView): {0}", ex.Message));
			}
			base.OnShowUI(e);

			((PLInvoicingDocument)Document).ForceUpdateTitle(string.Format("{0}", SR.PLOpenInvoices));

			this.SetAccountingStartButtonAsAcceptButton(true);
		}

		protected override void OnHideUI(EventArgs e)
		{
			// Undoes OnShowUI: disables this view's commands, removes the refresh handler, hides
			// the preview and settings entries, restores the document title and gives back the
			// accept button.
			this.UiService["General.Accounting.Refresh"].Enabled = false;
			this.UiService["General.Accounting.Refresh"].CommandHandler -= new CommandEventHandler(OnRefresh);
			this.UiService["General.Accounting.PLNewPaymentFI"].Enabled = false;
			this.UiService["General.Accounting.PLDeleteInvoice"].Enabled = false;

			this.UiService["CPV.Print"].Enabled = false;
			this.UiService["CPV.Preview"].Enabled = false;
			this.UiService["CPV.Settings"].Enabled = false;

			this.UiService["CPV.Preview"].Visible = false;
			this.UiService["CPV.Settings"].Visible = false;

			this.UiService["ribbon.print.centralprint"].Enabled = false;

			base.OnHideUI(e);

			((PLInvoicingDocument)Document).ForceUpdateTitle(string.Format("{0}", SR.ContractAccountingDocument_Caption));

			this.SetAccountingStartButtonAsAcceptButton(false);
		}

		private void OnRefresh(object sender, CommandEventArgs e)
		{
			// Refresh reruns the search with the filters currently on the form.
			this.btStart_Click(null, null);
		}

		private void GridAfterCellActivate(object sender, EventArgs e)
		{
			// Only the patient column opens the patient record, using the hidden patientid of the
			// same row. Position rows have no patient column, so they never trigger it.
			if (this.ugInvoices.ActiveCell != null &&
				this.ugInvoices.ActiveCell.Column != null &&
				this.ugInvoices.ActiveCell.Column.Key == "patient")
			{
				long patid = (long)this.ugInvoices.ActiveCell.Row.Cells["patientid"].Value;

				PhrService.OpenPatientDocument(patid, "KeyPhr");

				this.ugInvoices.ActiveCell.Refresh();
				// Clearing the active cell lets a later click on the same patient cell activate
				// it, and open the record, again.
				this.ugInvoices.ActiveCell = null;
			}
		}

		private void ugInvoices_AfterRowActivate(object sender, EventArgs e)
		{
			// Payment is enabled only for exactly one selected invoice whose state is outside
			// _paymentStates and which is not deleted.
			List<Invoice> Invoices = this.getSelectedInvoices();

			if (Invoices != null && Invoices.Count > 0)
			{
				// Mehrfachauswahl?
				// BugID:43379
				if (Invoices.Count == 1)
					this.UiService["General.Accounting.PLNewPaymentFI"].Enabled = !_paymentStates.Contains(Invoices[0].State) && !Invoices[0].IsDeleted;
				else
					this.UiService["General.Accounting.PLNewPaymentFI"].Enabled = false;

				// Delete is enabled only when every selected invoice is outside _deleteStates, has
				// no dunning level and is not deleted. One blocking invoice disables it for the
				// whole selection.
				bool deleteok = true;

				foreach (Invoice inv in Invoices)
				{
					// BugID:52286 - with DunningState > 0
					if (_deleteStates.Contains(inv.State) || inv.DunningStateID > 0 || inv.Deleted)
					{
						deleteok = false;
						break;
					}
				}
				this.UiService["General.Accounting.PLDeleteInvoice"].Enabled = deleteok;
			}
			else
			{
				// With nothing selected, delete is off. Payment keeps the state it already had.
				this.UiService["General.Accounting.PLDeleteInvoice"].Enabled = false;
			}
		}

		// BugID:54204
		private void ugInvoices_Leave(object sender, EventArgs e)
		{
			// Both commands go off while the grid has no focus. The next row activation decides
			// them anew.
			this.UiService["General.Accounting.PLNewPaymentFI"].Enabled = false;
			this.UiService["General.Accounting.PLDeleteInvoice"].Enabled = false;
		}

		// BugID:54204
		private void ugInvoices_BeforeRowDeactivate(object sender, CancelEventArgs e)
		{
			// Disabled between rows, so no stale state remains before AfterRowActivate
			// recalculates it.
			this.UiService["General.Accounting.PLNewPaymentFI"].Enabled = false;
			this.UiService["General.Accounting.PLDeleteInvoice"].Enabled = false;
		}

		private void ugInvoices_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// A double click starts a payment for the active invoice and is subject to the same
			// state checks.
			this.tsmiCreatePayment_Click(sender, e);
		}

		private void ugInvoices_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				// A right click selects and activates the row under the pointer, so the context
				// menu and the actions work on that invoice.
				UltraGridRow currentRow = GridHelper.GetRowAtPoint(this.ugInvoices, e.Location);

				if (currentRow != null)
				{
					currentRow.Selected = true;
					this.ugInvoices.ActiveRow = currentRow;
				}
			}

		}

		private void cmsInvoices_Opening(object sender, CancelEventArgs e)
		{
			// BugID:43379
			List<Invoice> Invoices = this.getSelectedInvoices();

			// Item states follow the same rules as the ribbon. Most single-invoice actions also
			// exclude Void and deleted invoices, and removing a dunning additionally needs an
			// existing dunning level. With several invoices selected, only delete can be enabled.
			// With none selected, the menu does not open.
			if (Invoices != null && Invoices.Count > 0)
			{
				// Mehrfachauswahl?
				if (Invoices.Count == 1)
				{
					Invoice inv = Invoices[0];

					// BugID:52867
					this.tsmiPrint.Enabled = _printStates.Contains(inv.State) && inv.State != InvoiceState.Void && !inv.Deleted;
					this.tsmiPrintAsCopy.Enabled = !_printAsCopyStates.Contains(inv.State) && inv.State != InvoiceState.Void && !inv.Deleted;
					this.tsmiCreateDunning.Enabled = !_dunningStates.Contains(inv.State) && inv.State != InvoiceState.Void && !inv.Deleted;
					this.tsmiRemoveDunning.Enabled = !_dunningStates.Contains(inv.State) && inv.DunningStateID > 0 && inv.State != InvoiceState.Void && !inv.Deleted;
					this.tsmiCreatePayment.Enabled = !_paymentStates.Contains(inv.State) && inv.State != InvoiceState.Void && !inv.Deleted;
					this.tsmiDelete.Enabled = !_deleteStates.Contains(inv.State) && inv.DunningStateID == 0 && !inv.Deleted;
				}
				else
				{
					this.tsmiPrint.Enabled = false;
					this.tsmiPrintAsCopy.Enabled = false;
					this.tsmiCreateDunning.Enabled = false;
					this.tsmiRemoveDunning.Enabled = false;
					this.tsmiCreatePayment.Enabled = false;
					bool deleteok = true;

					foreach (Invoice inv in Invoices)
					{
						if (_deleteStates.Contains(inv.State) || inv.DunningStateID > 0 || inv.Deleted)
						{
							deleteok = false;
							break;
						}
					}
					this.tsmiDelete.Enabled = deleteok;
				}
			}
			else
			{
				e.Cancel = true;
			}

		}

		// BugID:43379
		private void tsmiDelete_Click(object sender, EventArgs e)
		{
			List<Invoice> Invoices = null;

			// With several invoices selected, all of them are deleted. Otherwise only the active
			// invoice is, and an active position row yields nothing.
			if (hasMultipleSelectedInvoices())
				Invoices = this.getSelectedInvoices();
			else
			{
				Invoices = new List<Invoice>();
				// Nothing is added when the active row is a position row.
				Invoice selected = this.getSelectedInvoice();
				if (selected != null)
					Invoices.Add(selected);
			}

			if (Invoices != null && Invoices.Count > 0)
			{
				if (MessageDialog.YesNo(this, SR.OpenInvoicesView_QuestionDeleteInvoice, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					// A multi-delete needs a second confirmation. A single invoice needs only the
					// first.
					if ((Invoices.Count == 1) || 
						((Invoices.Count > 1) && (MessageDialog.YesNo(this, SR.OpenInvoicesView_QuestionDeleteMultipleInvoices, MessageBoxDefaultButton.Button2) == DialogResult.Yes)))
					{
						IPrivateLiquidationService IPLSrv = ServiceManager.GetService<IPrivateLiquidationService>();
						foreach (Invoice inv in Invoices)
						{
							// Invoices already marked deleted are skipped. Each other one is
							// deleted with its patient-record entry and removed from _Invoices.
							if (!inv.IsDeleted)
							{
								IPLSrv.InvoiceAndPhrDelete(inv.InvoiceID);
								this._Invoices.Remove(inv);
							}
						}
						// Updating the total lets the paging control recompute its pages from the
						// shortened list.
						this.SetPagingTotalRowCount(this._Invoices.Count);
					}
				}
			}
		}

		private void tsmiPrintAsCopy_Click(object sender, EventArgs e)
		{
			// An invoice that has been printed shows its stored duplicate PDF. One never printed
			// goes through tsmiPrint_Click instead, which prints the original and marks the
			// invoice printed.
			Invoice inv = this.getSelectedInvoice();

			if (inv != null && inv.PrintDate.HasValue)
			{
				ShowPdfViewer(this.GetFileData(inv, SR.Duplicate), inv.ToPatientRecordString());
			}
			else if (inv != null && !inv.PrintDate.HasValue)
			{
				this.tsmiPrint_Click(null, null);
			}

		}

		private void tsmiPrint_Click(object sender, EventArgs e)
		{
			// Only unprinted invoices are handled. The in-memory invoice is marked Printed with
			// the current time and saved, so the redrawn page already shows the new state before
			// the stored original PDF is opened.
			Invoice inv = this.getSelectedInvoice();

			if (inv != null && !inv.PrintDate.HasValue)
			{
				inv.PrintDate = DateTime.Now;
				inv.StateChanged = DateTime.Now;
				inv.State = InvoiceState.Printed;

				PlService.InvoiceToDB(inv.CopyTo(), InvoiceDataTo.InvoiceData);

				RefreshGrid();

				ShowPdfViewer(this.GetFileData(inv, SR.Original), inv.ToPatientRecordString());
			}
		}

		private void tsmiDunning_Click(object sender, EventArgs e)
		{
			// A dunning is only created outside _dunningStates. On success the returned invoice
			// replaces the old entry in _Invoices and its PDF is shown. A null result reruns the
			// whole search to resynchronize with the database.
			Invoice inv = this.getSelectedInvoice();

			// BugID:52867
			if (inv != null && !_dunningStates.Contains(inv.State))
			{
				Invoice dun = PlService.CreateDunningAutomaticState(inv, false);
				// BugID:44819
				if (dun != null)
				{
					this._Invoices[this._Invoices.IndexOf(inv)] = dun;

					this.RefreshGrid();

					ShowPdfViewer(dun.PDFData, dun.ToPatientRecordString());
				}
				else
				{
					this.btStart_Click(null, null);
				}
			}
			else if (inv != null)
				MessageDialog.ShowInformation(string.Format(SR.OpenInvoicesView_InvoiceCouldNotBeDunnend, inv.InvoiceNr));
		}

		private void tsmiRemoveDunning_Click(object sender, EventArgs e)
		{
			// Reverts the last dunning step for an invoice outside _dunningStates and puts the
			// returned invoice in place of the old one. A null result reruns the search. The
			// refusal message reuses the dunning resource text.
			Invoice inv = this.getSelectedInvoice();

			// BugID:52867
			if (inv != null && !_dunningStates.Contains(inv.State))
			{
				// DeleteDunningAutomaticState
				Invoice dun = PlService.DeleteDunningAutomaticState(inv);
				// BugID:44819
				if (dun != null)
				{
					this._Invoices[this._Invoices.IndexOf(inv)] = dun;

					this.RefreshGrid();
				}
				else
				{
					this.btStart_Click(null, null);
				}
			}
			else if (inv != null)
				MessageDialog.ShowInformation(string.Format(SR.OpenInvoicesView_InvoiceCouldNotBeDunnend, inv.InvoiceNr));
		}

		private void tsmiCreatePayment_Click(object sender, EventArgs e)
		{
			// Opens the payment dialog for an invoice outside _paymentStates. After OK the invoice
			// is reloaded with its payment data and replaces the old entry, so paid amounts and
			// state update on the current page. A fully paid invoice only gets a message.
			Invoice inv = this.getSelectedInvoice();

			if (inv != null && !_paymentStates.Contains(inv.State))
			{
				using (PLEditPaymentDialog lannetor = new PLEditPaymentDialog(inv.PatientID, inv.InvoiceID))
				{
					if (lannetor.ShowDialog(this) == DialogResult.OK)
					{
						Invoice newInv = PlService.InvoiceFromDB(inv.InvoiceID, InvoiceDataTo.PayExtractData);

						this._Invoices[this._Invoices.IndexOf(inv)] = newInv;

						RefreshGrid();
					}
				}
			}
			else if (inv != null && _paymentStates.Contains(inv.State))
			{
				MessageDialog.ShowInformation(string.Format(SR.OpenInvoicesView_InvoiceFullyPayed, inv.InvoiceNr));
			}
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			// The flag makes repeated Dispose calls do nothing. Base disposal runs in finally even
			// if unsubscribing or disposing the components throws.
			if (!_Disposed)
			{
				try
				{
					if (disposing)
					{
						if (UmService != null)
						{
							UmService.CostCenterSelectionChanged -= new EventHandler(userService_CostCenterSelectionChanged);
						}

						if (components != null)
						{
							components.Dispose();
						}
					}
				}
				finally
				{
					base.Dispose(disposing);
				}
				_Disposed = true;
			}
		}

		/// <summary>
		/// Set only after the first full dispose pass.
		/// </summary>
		private bool _Disposed = false;

		#region component designer generated code

		/// <summary>
		/// Designer-built layout. This is the only place where the validation, date, paging, grid
		/// and menu handlers are attached, so renaming a handler means updating its wiring here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PLOpenInvoicesView));
			this.tbBetrag = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.tbPatientName = new System.Windows.Forms.TextBox();
			this.tbPatientNr = new System.Windows.Forms.TextBox();
			this.tbInvoiceNr = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.btStart = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.cbInvoiceStates = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBoxCareProviders = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this._dtpStartDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this._dtpMaxDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this._lblTime = new System.Windows.Forms.Label();
			this._CountControl = new PagingControl();
			this.ugInvoices = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.cmsInvoices = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsmiPrint = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiPrintAsCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiCreateDunning = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiRemoveDunning = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiCreatePayment = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.panel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._dtpStartDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._dtpMaxDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugInvoices)).BeginInit();
			this.cmsInvoices.SuspendLayout();
			this.SuspendLayout();
			// 
			// tbBetrag
			// 
			resources.ApplyResources(this.tbBetrag, "tbBetrag");
			this.tbBetrag.Name = "tbBetrag";
			this.tbBetrag.Validating += new System.ComponentModel.CancelEventHandler(this.tbBetrag_Validating);
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Controls.Add(this._CountControl);
			this.panel1.Name = "panel1";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.tbPatientName);
			this.groupBox1.Controls.Add(this.tbPatientNr);
			this.groupBox1.Controls.Add(this.tbInvoiceNr);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.btStart);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.cbInvoiceStates);
			this.groupBox1.Controls.Add(this.tbBetrag);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.comboBoxCareProviders);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this._dtpStartDate);
			this.groupBox1.Controls.Add(this._dtpMaxDate);
			this.groupBox1.Controls.Add(this._lblTime);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// tbPatientName
			// 
			resources.ApplyResources(this.tbPatientName, "tbPatientName");
			this.tbPatientName.Name = "tbPatientName";
			// 
			// tbPatientNr
			// 
			resources.ApplyResources(this.tbPatientNr, "tbPatientNr");
			this.tbPatientNr.Name = "tbPatientNr";
			this.tbPatientNr.Validating += new System.ComponentModel.CancelEventHandler(this.tbPatientNr_Validating);
			// 
			// tbInvoiceNr
			// 
			resources.ApplyResources(this.tbInvoiceNr, "tbInvoiceNr");
			this.tbInvoiceNr.Name = "tbInvoiceNr";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// btStart
			// 
			resources.ApplyResources(this.btStart, "btStart");
			this.btStart.Name = "btStart";
			this.btStart.UseVisualStyleBackColor = true;
			this.btStart.Click += new System.EventHandler(this.btStart_Click);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// cbInvoiceStates
			// 
			this.cbInvoiceStates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbInvoiceStates.FormattingEnabled = true;
			resources.ApplyResources(this.cbInvoiceStates, "cbInvoiceStates");
			this.cbInvoiceStates.Name = "cbInvoiceStates";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// comboBoxCareProviders
			// 
			resources.ApplyResources(this.comboBoxCareProviders, "comboBoxCareProviders");
			this.comboBoxCareProviders.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxCareProviders.FormattingEnabled = true;
			this.comboBoxCareProviders.Name = "comboBoxCareProviders";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// _dtpStartDate
			// 
			this._dtpStartDate.FormatProvider = new System.Globalization.CultureInfo("de-DE");
			resources.ApplyResources(this._dtpStartDate, "_dtpStartDate");
			this._dtpStartDate.MaskInput = "{date}";
			this._dtpStartDate.MaxDate = new System.DateTime(2100, 12, 31, 23, 59, 0, 0);
			this._dtpStartDate.Name = "_dtpStartDate";
			this._dtpStartDate.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this._dtpStartDate.ValueChanged += new System.EventHandler(this._dtpStartDate_ValueChanged);
			// 
			// _dtpMaxDate
			// 
			this._dtpMaxDate.FormatProvider = new System.Globalization.CultureInfo("de-DE");
			resources.ApplyResources(this._dtpMaxDate, "_dtpMaxDate");
			this._dtpMaxDate.MaskInput = "{date}";
			this._dtpMaxDate.MaxDate = new System.DateTime(2100, 12, 31, 23, 59, 0, 0);
			this._dtpMaxDate.Name = "_dtpMaxDate";
			this._dtpMaxDate.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this._dtpMaxDate.ValueChanged += new System.EventHandler(this._dtpMaxDate_ValueChanged);
			// 
			// _lblTime
			// 
			resources.ApplyResources(this._lblTime, "_lblTime");
			this._lblTime.Name = "_lblTime";
			// 
			// _CountControl
			// 
			this._CountControl.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this._CountControl, "_CountControl");
			this._CountControl.Name = "_CountControl";
			this._CountControl.PagingChanged += new System.EventHandler<PagingChangedEventArgs>(this._CountControl_PagingChanged);
			// 
			// ugInvoices
			// 
			resources.ApplyResources(this.ugInvoices, "ugInvoices");
			this.ugInvoices.ContextMenuStrip = this.cmsInvoices;
			this.ugInvoices.DisplayLayout.MaxColScrollRegions = 1;
			this.ugInvoices.DisplayLayout.MaxRowScrollRegions = 1;
			this.ugInvoices.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
			this.ugInvoices.Name = "ugInvoices";
			this.ugInvoices.AfterCellActivate += new System.EventHandler(this.GridAfterCellActivate);
			this.ugInvoices.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridInitializeLayout);
			this.ugInvoices.AfterRowActivate += new System.EventHandler(this.ugInvoices_AfterRowActivate);
			this.ugInvoices.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.ugInvoices_BeforeRowDeactivate);
			this.ugInvoices.Leave += new System.EventHandler(this.ugInvoices_Leave);
			this.ugInvoices.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ugInvoices_MouseDoubleClick);
			this.ugInvoices.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugInvoices_MouseDown);
			this.ugInvoices.Resize += new System.EventHandler(this.GridResize);
			// 
			// cmsInvoices
			// 
			this.cmsInvoices.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmiPrint,
			this.tsmiPrintAsCopy,
			this.tsmiCreateDunning,
			this.tsmiRemoveDunning,
			this.tsmiCreatePayment,
			this.toolStripSeparator1,
			this.tsmiDelete});
			this.cmsInvoices.Name = "cmsInvoices";
			resources.ApplyResources(this.cmsInvoices, "cmsInvoices");
			this.cmsInvoices.Opening += new System.ComponentModel.CancelEventHandler(this.cmsInvoices_Opening);
			// 
			// tsmiPrint
			// 
			this.tsmiPrint.Name = "tsmiPrint";
			resources.ApplyResources(this.tsmiPrint, "tsmiPrint");
			this.tsmiPrint.Click += new System.EventHandler(this.tsmiPrint_Click);
			// 
			// tsmiPrintAsCopy
			// 
			this.tsmiPrintAsCopy.Name = "tsmiPrintAsCopy";
			resources.ApplyResources(this.tsmiPrintAsCopy, "tsmiPrintAsCopy");
			this.tsmiPrintAsCopy.Click += new System.EventHandler(this.tsmiPrintAsCopy_Click);
			// 
			// tsmiCreateDunning
			// 
			this.tsmiCreateDunning.Name = "tsmiCreateDunning";
			resources.ApplyResources(this.tsmiCreateDunning, "tsmiCreateDunning");
			this.tsmiCreateDunning.Click += new System.EventHandler(this.tsmiDunning_Click);
			// 
			// tsmiRemoveDunning
			// 
			this.tsmiRemoveDunning.Name = "tsmiRemoveDunning";
			resources.ApplyResources(this.tsmiRemoveDunning, "tsmiRemoveDunning");
			this.tsmiRemoveDunning.Click += new System.EventHandler(this.tsmiRemoveDunning_Click);
			// 
			// tsmiCreatePayment
			// 
			this.tsmiCreatePayment.Name = "tsmiCreatePayment";
			resources.ApplyResources(this.tsmiCreatePayment, "tsmiCreatePayment");
			this.tsmiCreatePayment.Click += new System.EventHandler(this.tsmiCreatePayment_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// tsmiDelete
			// 
			this.tsmiDelete.Name = "tsmiDelete";
			resources.ApplyResources(this.tsmiDelete, "tsmiDelete");
			this.tsmiDelete.Click += new System.EventHandler(this.tsmiDelete_Click);
			// 
			// PLOpenInvoicesView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ugInvoices);
			this.Controls.Add(this.panel1);
			this.Name = "PLOpenInvoicesView";
			this.panel1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._dtpStartDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._dtpMaxDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugInvoices)).EndInit();
			this.cmsInvoices.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
