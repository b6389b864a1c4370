#region Using Directives
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation;
using Dorrezo.Evlerio.Client.UI;
using Phr = Dorrezo.Evlerio.Beo.Phr;
#endregion

namespace Dorrezo.Evlerio.Module.Accounting.PrivateLiquidation
{
    using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

	[System.ComponentModel.ToolboxItem(false)]
	public class PLDunningsView : PLInvoicingSubView, IDisposable
	{

		#region Filds
		private int _PagingMaxRowCount;
		private List<InvoiceDunningList> _Invoices;
		private IButtonControl _FormerAcceptButton;

		internal class DunningTotals : ICustomSummaryCalculator
		{

			private SumColumn _sumColumn;
			private List<InvoiceDunningList> _invoices;
			private double _totals = 0;

			public DunningTotals(SumColumn sumColumn, List<InvoiceDunningList> invoices)
			{
				_sumColumn = sumColumn;
				_invoices = invoices;
			}

			public void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows)
			{
				_totals = 0;
				foreach (InvoiceDunningList invoice in _invoices)
					switch (_sumColumn) {
						case SumColumn.Amount:
							_totals += invoice.Amount;
							break;

						case SumColumn.Payed:
							_totals += invoice.Payed;
							break;

						case SumColumn.Charges:
							_totals += invoice.Charges;
							break;

						case SumColumn.CancelDebts:
							_totals += invoice.CancelDebts;
							break;
					}
			}

			public void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row)
			{ return; }

			public object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows)
			{ return _totals; }
		}
		internal enum SumColumn
		{
			Amount,
			Payed,
			Charges,
			CancelDebts
		}

		private CheckBoxOnHeaderCreationFilter _CheckBoxOnHeaderCreationFilter;

		private CheckEditor.AfterCheckStateChangedHandler _CheckHandler;
		private string _DunningsViewKey = "/System/DunningsView/";
		private string _PagingKey = "PagingRowCount";
		private bool _Disposed = false;
		private System.ComponentModel.IContainer components = null;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugInvoices;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btStart;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cmbDunningStates;
		private System.Windows.Forms.TextBox tbBetrag;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox comboBoxCareProviders;
		private System.Windows.Forms.Label label1;
		private PagingControl _CountControl;
		private System.Windows.Forms.ContextMenuStrip cmsDunnings;
		private System.Windows.Forms.ToolStripMenuItem tsmiCreateDunning;
		private System.Windows.Forms.ToolStripMenuItem tsmiRemoveDunning;
		#endregion

		public PLDunningsView()
		{
			// Dieser Aufruf ist für den Windows Form-Designer erforderlich.
			InitializeComponent();
			if (UmService != null) {
				UmService.CostCenterSelectionChanged += new EventHandler(userService_CostCenterSelectionChanged);
			}
			_CheckBoxOnHeaderCreationFilter = new CheckBoxOnHeaderCreationFilter(ugInvoices, new string[] { "selected" });
			_CheckBoxOnHeaderCreationFilter.Clicked += new CheckBoxOnHeaderCreationFilter.HeaderCheckBoxClickedHandler(_CheckBoxOnHeaderCreationFilterClicked);
			var pc = Client.AppRuntime.PropertyService.GetPropertyContainer(0, Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.BuildDbsWorkstationUncPath("System/General/"), false);
			int CHECKINGSMAX = pc.GetInt32("PLDunningsViewMaxCheckingsEntries", 200);
			_CheckBoxOnHeaderCreationFilter.SetMaxCheckings(CHECKINGSMAX, string.Format("Soll die Auswahl auf {0} Mahnungen beschränkt werden?", CHECKINGSMAX), "dunning");
			pc = null;
			ugInvoices.CreationFilter = _CheckBoxOnHeaderCreationFilter;
		}

		private void userService_CostCenterSelectionChanged(object sender, EventArgs e)
		{
			this.Init();
		}

		public static string DefaultSubViewKey
		{
			get { return "PLDunningsView"; }
		}

		internal void ClearCostCenterChangedÊvent()
		{
			if (UmService != null) {
				UmService.CostCenterSelectionChanged -= new EventHandler(userService_CostCenterSelectionChanged);
			}
		}

		internal void FillCareProviders()
		{
			if (Security.World.Instance.CurrentUser == null)
				return;

			Security.CostCenterBase costcenter = UmService.GetSelectedCostCenter();
			if (costcenter == null)
				return;

			List<KeyValuePair<long, string>> cpp = new List<KeyValuePair<long, string>>();
			foreach (Security.CareProvider carepro in costcenter.CareProviders)
				cpp.Add(new KeyValuePair<long, string>(carepro.ID, carepro.ToString()));
			if (cpp.Count > 1)
				cpp.Insert(0, new KeyValuePair<long, string>(-1, SR.Alle));

			this.comboBoxCareProviders.DataSource = cpp;
			this.comboBoxCareProviders.DisplayMember = "Value";
			this.comboBoxCareProviders.ValueMember = "Key";
			this.comboBoxCareProviders.Enabled = cpp.Count > 1;
			if (cpp.Count > 0)
				comboBoxCareProviders.SelectedIndex = 0;
			this.comboBoxCareProviders.Enabled = cpp.Count > 1;
		}

		internal void FillDunningStates()
		{
			if (Security.World.Instance.CurrentUser == null)
				return;

			Security.CostCenterBase costcenter = UmService.GetSelectedCostCenter();
			if (costcenter == null)
				return;

			List<KeyValuePair<long, string>> cpp = new List<KeyValuePair<long, string>>();
			foreach (Security.DunningState cc in costcenter.GetAllDunningStates())
				cpp.Add(new KeyValuePair<long, string>(cc.DunningStateID, cc.Description));
			if (cpp.Count > 0)
				cpp.Insert(0, new KeyValuePair<long, string>(-1, SR.Alle));

			cmbDunningStates.DataSource = cpp;
			cmbDunningStates.DisplayMember = "Value";
			cmbDunningStates.ValueMember = "Key";
			cmbDunningStates.Enabled = cpp.Count > 1;
			if (cpp.Count > 0)
				cmbDunningStates.SelectedIndex = 0;
			cmbDunningStates.Enabled = cpp.Count > 1;
		}

		private void FillGrid(KeyValuePair<int, int> index)
		{
			SetWaitCursor(true);

			DataSet data = new DataSet("Dunnings");
			DataTable dTInvoice = new DataTable("Invoice");
			DataTable dTInvoicePos = new DataTable("InvoicePositions");
			dTInvoice.Columns.Add("invoice", typeof(InvoiceDunningList));
			dTInvoice.Columns.Add("invoiceid", typeof(long));
			dTInvoice.Columns.Add("patientid", typeof(long));
			dTInvoice.Columns.Add("patient", typeof(string));
			dTInvoice.Columns.Add("invoicenr", typeof(string));
			dTInvoice.Columns.Add("invoicedate", typeof(DateTime));
			dTInvoice.Columns.Add("invoicestate", typeof(string));
			dTInvoice.Columns.Add("amount", typeof(double));
			dTInvoice.Columns.Add("payed", typeof(double));
			dTInvoice.Columns.Add("positions", typeof(int));
			dTInvoice.Columns.Add("printdate", typeof(DateTime));
			dTInvoice.Columns.Add("dunningstate", typeof(string));
			dTInvoice.Columns.Add("dunningdate", typeof(DateTime));
			dTInvoice.Columns.Add("charges", typeof(double));
			dTInvoice.Columns.Add("canceldebts", typeof(double));
			dTInvoice.Columns.Add("nextdunningstate", typeof(string));
			dTInvoice.Columns.Add("selected", typeof(bool));

			dTInvoicePos.Columns.Add("invoicepos", typeof(InvoicePosition));
			dTInvoicePos.Columns.Add("invoiceposid", typeof(long));
			dTInvoicePos.Columns.Add("invoiceid", typeof(long));
			dTInvoicePos.Columns.Add("leistungid", typeof(long));
			dTInvoicePos.Columns.Add("vergabedatum", typeof(DateTime));
			dTInvoicePos.Columns.Add("ziffer", typeof(string));
			dTInvoicePos.Columns.Add("zifferkurztext", typeof(string));
			dTInvoicePos.Columns.Add("zifferlangtext", typeof(string));
			dTInvoicePos.Columns.Add("invoicetext", typeof(string));
			dTInvoicePos.Columns.Add("quantity", typeof(Int32));
			dTInvoicePos.Columns.Add("steigerungsfaktor", typeof(double));
			dTInvoicePos.Columns.Add("baseamount", typeof(double));
			dTInvoicePos.Columns.Add("amount", typeof(double));
			dTInvoicePos.Columns.Add("posamount", typeof(double));

			double summary = 0;
			for (int i = index.Key - 1; i < index.Value; i++) {
				if (i < _Invoices.Count) {
					InvoiceDunningList invoice = _Invoices[i];
					DataRow row = dTInvoice.NewRow();

					row["invoice"] = invoice;
					row["invoiceid"] = invoice.InvoiceID;
					row["patientid"] = invoice.PatientID;
					row["patient"] = invoice.Patient.FullName;
					row["invoicenr"] = invoice.InvoiceNr;
					row["invoicedate"] = invoice.Date.Value.Date;
					row["invoicestate"] = invoice.StateText;
					row["amount"] = invoice.Amount;
					if (invoice.Payed > 0)
						row["payed"] = invoice.Payed;
					if (invoice.PrintDate.HasValue)
						row["printdate"] = invoice.PrintDate.Value.Date;
					row["dunningstate"] = invoice.DunningStateDescription;
					if (invoice.DunningDate.HasValue)
						row["dunningdate"] = invoice.DunningDate.Value.Date;
					if (invoice.CancelDebts > 0)
						row["canceldebts"] = invoice.CancelDebts;
					if (invoice.Charges > 0)
						row["charges"] = invoice.Charges;
					if (invoice.NextDunningState.Description.Length > 0)
						row["nextdunningstate"] = invoice.NextDunningState.Description;
					row["positions"] = invoice.CountPos;
					row["selected"] = false;

					dTInvoice.Rows.Add(row);
					summary += invoice.Amount;

					if (invoice.CountPos > 0) {
						InvoiceExtended newInv = PlService.InvoiceFromDB(invoice.InvoiceID, InvoiceDataTo.RetriveInvoicePositions);
						foreach (InvoicePosition pos in newInv.Positions) {
							DataRow rowx = dTInvoicePos.NewRow();
							rowx["invoicepos"] = pos;
							rowx["invoiceposid"] = pos.InvPositionID;
							rowx["invoiceid"] = pos.InvoiceID;
							rowx["leistungid"] = pos.LeistungID;
							rowx["vergabedatum"] = pos.VergabeDatum.Value.Date;
							rowx["ziffer"] = pos.Ziffer;
							rowx["zifferkurztext"] = pos.ZifferKurzText;
							rowx["zifferlangtext"] = pos.ZifferLangText;
							rowx["invoicetext"] = pos.InvoiceText;
							rowx["quantity"] = pos.Quantity;
							rowx["steigerungsfaktor"] = pos.Steigerungsfaktor;
							rowx["baseamount"] = (pos.BaseAmount.HasValue ? pos.BaseAmount.Value : 0d);
							rowx["amount"] = pos.Amount;
							rowx["posamount"] = pos.PosAmount(newInv.Type == InvoiceType.Credit);
							dTInvoicePos.Rows.Add(rowx);
						}
					}
				}
			}

			data.Tables.Add(dTInvoice);
			data.Tables.Add(dTInvoicePos);

			DataColumn dcInv = dTInvoice.Columns["invoiceId"];
			DataColumn dcInvPos = dTInvoicePos.Columns["invoiceId"];
			DataRelation dr = new DataRelation("drInvInvPos", dcInv, dcInvPos);
			data.Relations.Add(dr);

			if (Document != null) {
				Document.ChildWindow.ChangeSubViewCaption(base.Key, SR.PLDunnings + (dTInvoice.Rows.Count > 0 ? " (" + dTInvoice.Rows.Count.ToString() + ")" : ""));
			}

			ugInvoices.DataSource = data;

			if (ugInvoices.Rows.Count > 0) {
				ugInvoices.Rows[0].Selected = true;
				ugInvoices.ActiveRow = ugInvoices.Rows[0];
			}

			_CheckBoxOnHeaderCreationFilter.Update();

			SetWaitCursor(false);
		}

		internal Dictionary<long, Phr.EntryFile> GetEntryFiles(InvoiceDunningList inv)
		{
			Phr.PatientRecordEntry myEntry = PhrService.GetPatientRecordEntryByIdEntryDetail(inv.InvoiceID, Phr.SystemEntryType.BillingInvoice, this);
			if (myEntry != null)
				return PhrService.GetEntryFilesByEntry(myEntry.IdEntry,this).Dictionary;
			else
				return null;
		}

		internal byte[] GetFileData(InvoiceDunningList inv, string type)
		{
			byte[] data = null;
			Dictionary<long, Phr.EntryFile> myFiles = GetEntryFiles(inv);
			if (myFiles != null) {
				foreach (Phr.EntryFile file in myFiles.Values) {
					if (file.FileDescription.Equals(type)) {
						Phr.EntryFile efile = PhrService.GetEntryFileById(file.IdEntryFile);
						if (efile.IsBlob)
							data = efile.File;
						break;
					}
				}
			}
			return data;
		}

		internal InvoiceDunningList getSelectedInvoice()
		{
			InvoiceDunningList invlist = null;
			UltraGridRow _activeRow = ugInvoices.ActiveRow;
			if (_activeRow != null) {
				if (_activeRow.Band.Index == 0) {
					invlist = (InvoiceDunningList)_activeRow.Cells["invoice"].Value;
				}
			}
			return invlist;
		}

		internal List<InvoiceDunningList> getMarkedEntries()
		{
			List<InvoiceDunningList> invlist = new List<InvoiceDunningList>();
			foreach (UltraGridRow row in ugInvoices.Rows) {
				if (Convert.ToBoolean(row.Cells["selected"].Text)) {
					invlist.Add((InvoiceDunningList)row.Cells["invoice"].Value);
				}
			}
			return invlist;
		}

		internal bool hasMarked
		{
			get
			{
				bool hasMarked = false;
				foreach (UltraGridRow row in ugInvoices.Rows) {
					if (Convert.ToBoolean(row.Cells["selected"].Text)) {
						hasMarked = true;
						break;
					}
				}
				return hasMarked;
			}
		}


		internal void Init()
		{
			try {
				LoadPagingMaxRowCount();
				_CountControl.RowCountPerPage = _PagingMaxRowCount;
				comboBoxCareProviders.DataSource = null;
				comboBoxCareProviders.Enabled = false;
				FillCareProviders();

				FillDunningStates();
				ugInvoices.DataSource = null;

				if (Document != null) {
					Document.ChildWindow.ChangeSubViewCaption(base.Key, SR.PLDunnings);
				}
			}
			catch { }
		}

		/// <summary>
		/// Erzeugt den View
		/// </summary>
		public override void InitializeControls()
		{
			base.InitializeControls();
			Init();
		}

		private bool IsNumeric(string value)
		{
			if (String.IsNullOrEmpty(value))
				return false;

			var normalRegex = new System.Text.RegularExpressions.Regex(@"^\d+$");
			var localizedNumberRegex = new System.Text.RegularExpressions.Regex(@"^\d+(" + System.Text.RegularExpressions.Regex.Escape(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator) + @")?\d*$");

			string localizedValue = value.Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
			localizedValue = localizedValue.Replace(@",", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);

			return normalRegex.IsMatch(value) || localizedNumberRegex.IsMatch(localizedValue);
		}

		internal void LoadData(DunningRequest dr)
		{
			SetWaitCursor(true);
			_Invoices = PlService.GetInvoiceDunningList(dr);
			SetPagingTotalRowCount(_Invoices.Count);
			ugInvoices.Focus();
			ugInvoices.Select();
			SetWaitCursor(false);
		}

		private void LoadPagingMaxRowCount()
		{
			var pc = Client.AppRuntime.PropertyService.GetPropertyContainer(Security.World.Instance.CurrentUser.ID, Services.PropertyService.Common.UncPathHelper.BuildDbsWorkstationUncPath(Services.PropertyService.Common.UncPathHelper.ExtractPath(_DunningsViewKey)), false);

			if (pc == null)
				throw new System.ArgumentNullException("pc");

			_PagingMaxRowCount = pc.GetInt32(Services.PropertyService.Common.UncPathHelper.ExtractKey(_PagingKey), 10);
		}

		internal void ProcessDunning()
		{
			if (hasMarked) {

				bool _printToManager = PlService.getPrintToManager(UmService.GetSelectedCostCenter().ID);
				int _additionalCopies = 0;
				Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.ProfileSettingsResult _printSettings = null;
				var es = getMarkedEntries();
				foreach (InvoiceDunningList idl in es) {
					if (!_dunningStates.Contains(idl.State)) {
						if (idl.NextDunningState.State != 99999) {
							Invoice d = PlService.CreateDunningAutomaticState(idl, _printToManager);
							if (!_printToManager && d != null) {
								Services.Printing.Common.CentralPrint.CentralPrintItem cpi = new Services.Printing.Common.CentralPrint.CentralPrintItem();
								cpi.UserID = Security.World.Instance.CurrentUser.ID;
								cpi.ServiceGUID = SmService.ServiceID.ToString();
								cpi.DocumentID = UmService.GetSelectedCostCenter().ID;
								cpi.DocumentName = DefaultSubViewKey;
								cpi.DocumentType = DefaultSubViewKey.ToString();
								cpi.CostCenterID = UmService.GetSelectedCostCenter().ID;
								cpi.DocumentTypeCaption = SR.DunningView_Invoice;
								Phr.PatientRecordEntryRequest _qry;
								_qry = new Phr.PatientRecordEntryRequest() { ClientType = Client.AppRuntime.FeatureProvider.ClientType, CostCenterId = UmService.GetSelectedCostCenter().ID, PatientId = d.PatientID, UserId = Security.World.Instance.CurrentUser.ID, LastXMonth = 0 };
								_qry.IncludeTypes.Add(Phr.SystemEntryType.BillingDunning);
								_qry.From = d.DunningDate.Value.Date;
								_qry.Until = _qry.From.Value.AddHours(23).AddMinutes(59).AddSeconds(59);
								DataSet list = PhrService.FilterAllEntries(_qry);
								List<Int64> entryIDs = new List<long>();
								foreach (DataRow row in list.Tables[0].Rows) {
									entryIDs.Add(Convert.ToInt64(row["IDEntry"]));
								}
								var Results = PhrService.GetPatientRecordEntriesByIDs(entryIDs.ToArray());
								List<Phr.PatientRecordEntry> FilteredResults = new List<Phr.PatientRecordEntry>(Results);
								if (FilteredResults != null) {
									FilteredResults.RemoveAll(p => (p.EntryDetail != null && ((Beo.Accounting.PrivateLiquidation.Invoice)p.EntryDetail).InvoiceID != idl.InvoiceID));
								}
								if (FilteredResults != null && FilteredResults.Count > 0) {
									Phr.PatientRecordEntry rec = FilteredResults[FilteredResults.Count - 1]; // letzte wird gedruckt
									rec.EntryFilesWrapper = PhrService.GetEntryFilesByEntry(rec.IdEntry, this);
									if (rec.EntryFiles != null && rec.EntryFiles.Count > 0) {
										foreach (Phr.EntryFile entryFile in rec.EntryFiles.Values) {
											Phr.EntryFile file = PhrService.GetEntryFileById(entryFile.IdEntryFile);
											if (file.File != null && file.File.Length > 0) {
												var printService = Client.Services.ServiceManager.GetService<Client.Services.IPdfHandlingService>();
												Services.Printing.UI.Contract.IPrintService pService = Client.Services.ServiceManager.GetService<Services.Printing.UI.Contract.IPrintService>();
												using (pService) {
													if (pService == null) {
														throw new Exception("print service not found.");
													}
													if (_printSettings == null) {
														_printSettings = pService.ShowPrintSettings(cpi);
													}
													if (_printSettings.IsPrintingAllowed) {
														int count = 1 + _additionalCopies;
														for (int i = 0; i < count; i++)
															printService.Print(file.File, _printSettings.PrintingSettings.ProfilePrinterSettings, _printSettings.PrintingSettings.ProfilePageSettings);
													}
												}
											}
										}
									}
								}
							}
							_Invoices.Remove(idl);
						}
					}
				}
			}
			RefreshGrid();
		}

		internal void RefreshGrid()
		{
			FillGrid(new KeyValuePair<int, int>(_CountControl.CurrentPageStartIndex, _CountControl.CurrentPageEndIndex));
			if (ugInvoices.Rows.Count > 0) {
				ugInvoices.Rows[0].Selected = true;
				ugInvoices.ActiveRow = ugInvoices.Rows[0];
			}
		}

		/// <summary>
		/// Anzeigen des Start-Buttons mit der Eingabe Taste
		/// </summary>
		public void SetDunningStartButtonAsAcceptButton(bool enable)
		{
			if (enable) {
				_FormerAcceptButton = Client.AppRuntime.MainWindow.AcceptButton;
				Client.AppRuntime.MainWindow.AcceptButton = btStart;
				this.btStart.Focus();
				this.btStart.Select();
			}
			else {
				Client.AppRuntime.MainWindow.AcceptButton = _FormerAcceptButton;
			}
		}

		private void SavePagingMaxRowCount()
		{
			var pc = Client.AppRuntime.PropertyService.GetPropertyContainer(Security.World.Instance.CurrentUser.ID, Services.PropertyService.Common.UncPathHelper.BuildDbsWorkstationUncPath(Services.PropertyService.Common.UncPathHelper.ExtractPath(_DunningsViewKey)), false);

			if (pc == null)
				throw new System.ArgumentNullException("pc");

			pc.SetInt32(_PagingKey, _PagingMaxRowCount);
			Client.AppRuntime.PropertyService.SaveProperties(pc);
		}

		/// <summary>
		/// Setzt die Gesamtanzahl der Zeilen, die vom Framework verwaltet werden sollen.
		/// </summary>
		/// <param name="totalRowCount">gibt die Gesamtanzahl der Zeilen an</param>
		public override void SetPagingTotalRowCount(int totalRowCount)
		{
			base.SetPagingTotalRowCount(totalRowCount);
			_CountControl.TotalRowCount = totalRowCount;
		}

		internal void SetWaitCursor(bool set)
		{
			if (set) {
				this.Cursor = Cursors.WaitCursor;
				this.UseWaitCursor = true;
			}
			else {
				this.Cursor = Cursors.Default;
				this.UseWaitCursor = false;
			}
		}

		private void _CheckBoxOnHeaderCreationFilterClicked(object sender, CheckBoxOnHeaderCreationFilter.HeaderCheckBoxEventArgs e)
		{
			Check_AfterCheckStateChanged(null, null);
		}

		private void Check_AfterCheckStateChanged(object sender, EventArgs e)
		{
			Dorrezo.Evlerio.Client.UI.UIButton btnStart = UiService.GetButton("ribbon.billing.dunningstart");
			if (btnStart != null) {
				bool enabled = this.hasMarked;
				UiService["General.Accounting.PLDunningStart"].Enabled = enabled;
				UiService["General.Accounting.PLDunningStart"].Visible = true;
				btnStart.Enabled = enabled;
				btnStart.Visible = true;
			}
		}

		private void SizeGrid(UltraGridLayout layout)
		{
			SortedList<string, Int32> defaultColumnWidthents = new SortedList<string, Int32>();

			defaultColumnWidthents.Add("patient", 11);
			defaultColumnWidthents.Add("birthdate", 8);
			defaultColumnWidthents.Add("scheinquarter", 8);
			defaultColumnWidthents.Add("leistungdate", 8);
			defaultColumnWidthents.Add("leistung", 20);
			defaultColumnWidthents.Add("careprovider", 10);
			defaultColumnWidthents.Add("errormessage", 20);
			Client.Tools.GridHelper.StyleUltraGridLayout(layout, defaultColumnWidthents);
		}

		internal void ShowPdfViewer(byte[] data,string title)
		{
			if (data != null && data.Length > 0)
				PdfService.ShowPDFInAnyViewer(data,title,false);

		}

		private void _CountControl_PagingChanged(object sender, Win.PagingChangedEventArgs e)
		{
			KeyValuePair<int, int> index = new KeyValuePair<int, int>(e.PageStartIndex, e.PageEndIndex);

			if (_PagingMaxRowCount != e.RowCountPerPage) {
				_PagingMaxRowCount = e.RowCountPerPage;
				SavePagingMaxRowCount();
			}
			if (index.Value >= index.Key) {
				FillGrid(index);
			}
			else if (index.Key == 1 && index.Value == 0) {
				ugInvoices.DataSource = null;
			}
		}

		private void tbBetrag_Validating(object sender, CancelEventArgs e)
		{
			if (tbBetrag.Text.Length > 0 && !IsNumeric(tbBetrag.Text)) {
				Client.UI.MessageDialog.ShowInformation("Bitte geben Sie einen numerischen Wert für den zu suchenden Betrag ein!");
				e.Cancel = true;
			}
		}

		private void btStart_Click(object sender, EventArgs e)
		{
			bool okay = true;
			DunningRequest dr = new DunningRequest(UmService.GetSelectedCostCenter().ID);
			long testid = 0;
			if (comboBoxCareProviders.SelectedValue != null && (long)comboBoxCareProviders.SelectedValue != -1) // wenn nicht "alle" selektiert ist, die selektierte care provider übergeben, ansonsten keinen
				testid = (long)comboBoxCareProviders.SelectedValue;
			dr.CareProviderId = (testid != 0 ? testid : -1);
			dr.Date = System.DateTime.MinValue;
			if (tbBetrag.Text.Length > 0 && IsNumeric(tbBetrag.Text))
				dr.MinAmount = Convert.ToDouble(tbBetrag.Text.Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator).Replace(",", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator));
			if (cmbDunningStates.SelectedIndex != -1)
				dr.DunningStateId = (long)cmbDunningStates.SelectedValue;
			else {
				Client.UI.MessageDialog.ShowInformation("Bitte wählen Sie einen Mahnstatus aus!");
				okay = false;
			}
			if (okay) LoadData(dr);
		}

		private void CloseDocument(object sender, Client.DocumentView.CommandEventArgs e)
		{
			Document.ChildWindow.Close();
		}

		private void GridInitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			try {
				e.Layout.Override.AllowRowSummaries = AllowRowSummaries.True;
				e.Layout.Override.ExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
				e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
				e.Layout.Override.MergedCellStyle = MergedCellStyle.OnlyWhenSorted;
				e.Layout.Override.MergedCellContentArea = MergedCellContentArea.VisibleRect;
				e.Layout.Override.RowAlternateAppearance.BackColor = Color.FromArgb(222, 231, 245);
				e.Layout.Override.SelectTypeCell = SelectType.Single;
				e.Layout.Override.SelectTypeRow = SelectType.Single;
				e.Layout.Bands[0].Override.RowSelectors = DefaultableBoolean.False;
				e.Layout.Bands[0].SummaryFooterCaption = _Invoices != null ? (_Invoices.Count == 1 ? "1 " + SR.DunningView_Invoice : _Invoices.Count.ToString() + " " + SR.DunningView_Invoices) : SR.DunningView_NoInvoice;
				e.Layout.Bands[0].Summaries.Clear();
				e.Layout.Bands[0].Summaries.Add("amount", Infragistics.Win.UltraWinGrid.SummaryType.Sum, e.Layout.Bands[0].Columns["amount"]);
				e.Layout.Bands[0].Summaries.Add("payed", Infragistics.Win.UltraWinGrid.SummaryType.Sum, e.Layout.Bands[0].Columns["payed"]);
				e.Layout.Bands[0].Summaries.Add("charges", Infragistics.Win.UltraWinGrid.SummaryType.Sum, e.Layout.Bands[0].Columns["charges"]);
				e.Layout.Bands[0].Summaries.Add("canceldebts", Infragistics.Win.UltraWinGrid.SummaryType.Sum, e.Layout.Bands[0].Columns["canceldebts"]);
				e.Layout.Bands[0].Summaries["amount"].DisplayFormat = "{0:##0.00 €}";
				e.Layout.Bands[0].Summaries["amount"].Appearance.TextHAlign = HAlign.Right;
				e.Layout.Bands[0].Summaries["payed"].DisplayFormat = "{0:##0.00 €}";
				e.Layout.Bands[0].Summaries["payed"].Appearance.TextHAlign = HAlign.Right;
				e.Layout.Bands[0].Summaries["charges"].DisplayFormat = "{0:##0.00 €}";
				e.Layout.Bands[0].Summaries["charges"].Appearance.TextHAlign = HAlign.Right;
				e.Layout.Bands[0].Summaries["canceldebts"].DisplayFormat = "{0:##0.00 €}";
				e.Layout.Bands[0].Summaries["canceldebts"].Appearance.TextHAlign = HAlign.Right;

				e.Layout.Bands[0].Summaries.Add("sumamount", Infragistics.Win.UltraWinGrid.SummaryType.Custom, new DunningTotals(SumColumn.Amount, _Invoices), e.Layout.Bands[0].Columns["amount"], SummaryPosition.UseSummaryPositionColumn, null);
				e.Layout.Bands[0].Summaries["sumamount"].Appearance.FontData.Bold = DefaultableBoolean.True;
				e.Layout.Bands[0].Summaries["sumamount"].Appearance.TextHAlign = HAlign.Right;
				e.Layout.Bands[0].Summaries["sumamount"].DisplayFormat = "{0:##0.00 €}";
				e.Layout.Bands[0].Summaries["sumamount"].Appearance.ForeColor = Color.Blue;

				e.Layout.Bands[0].Summaries.Add("sumpayed", Infragistics.Win.UltraWinGrid.SummaryType.Custom, new DunningTotals(SumColumn.Payed, _Invoices), e.Layout.Bands[0].Columns["payed"], SummaryPosition.UseSummaryPositionColumn, null);
				e.Layout.Bands[0].Summaries["sumpayed"].Appearance.FontData.Bold = DefaultableBoolean.True;
				e.Layout.Bands[0].Summaries["sumpayed"].Appearance.TextHAlign = HAlign.Right;
				e.Layout.Bands[0].Summaries["sumpayed"].DisplayFormat = "{0:##0.00 €}";
				e.Layout.Bands[0].Summaries["sumpayed"].Appearance.ForeColor = Color.Blue;

				e.Layout.Bands[0].Summaries.Add("sumcharges", Infragistics.Win.UltraWinGrid.SummaryType.Custom, new DunningTotals(SumColumn.Charges, _Invoices), e.Layout.Bands[0].Columns["charges"], SummaryPosition.UseSummaryPositionColumn, null);
				e.Layout.Bands[0].Summaries["sumcharges"].Appearance.FontData.Bold = DefaultableBoolean.True;
				e.Layout.Bands[0].Summaries["sumcharges"].Appearance.TextHAlign = HAlign.Right;
				e.Layout.Bands[0].Summaries["sumcharges"].DisplayFormat = "{0:##0.00 €}";
				e.Layout.Bands[0].Summaries["sumcharges"].Appearance.ForeColor = Color.Blue;

				e.Layout.Bands[0].Summaries.Add("sumcanceldebts", Infragistics.Win.UltraWinGrid.SummaryType.Custom, new DunningTotals(SumColumn.CancelDebts, _Invoices), e.Layout.Bands[0].Columns["canceldebts"], SummaryPosition.UseSummaryPositionColumn, null);
				e.Layout.Bands[0].Summaries["sumcanceldebts"].Appearance.FontData.Bold = DefaultableBoolean.True;
				e.Layout.Bands[0].Summaries["sumcanceldebts"].Appearance.TextHAlign = HAlign.Right;
				e.Layout.Bands[0].Summaries["sumcanceldebts"].Appearance.ForeColor = Color.Blue;
				e.Layout.Bands[0].Summaries["sumcanceldebts"].DisplayFormat = "{0:##0.00 €}";

				e.Layout.Bands[0].Columns["invoice"].Hidden = true;
				e.Layout.Bands[0].Columns["invoiceid"].Hidden = true;
				e.Layout.Bands[0].Columns["patientid"].Hidden = true;
				e.Layout.Bands[0].SortedColumns.Clear();
				e.Layout.Bands[0].SortedColumns.Add("patient", false);
				e.Layout.Bands[0].SortedColumns.Add("invoicenr", false);
				e.Layout.Bands[0].SortedColumns.Add("invoicedate", false);
				e.Layout.Bands[0].Columns["patient"].Header.Caption = SR.DunningView_HeaderPatient;
				e.Layout.Bands[0].Columns["invoicenr"].Header.Caption = SR.DunningView_HeaderInvoiceNr;
				e.Layout.Bands[0].Columns["invoicedate"].Header.Caption = SR.DunningView_HeaderInvoiceDate;
				e.Layout.Bands[0].Columns["invoicestate"].Header.Caption = SR.DunningView_HeaderInvoiceState;
				e.Layout.Bands[0].Columns["amount"].Header.Caption = SR.DunningView_HeaderAmount;
				e.Layout.Bands[0].Columns["payed"].Header.Caption = SR.DunningView_HeaderPayed;
				e.Layout.Bands[0].Columns["positions"].Header.Caption = SR.DunningView_HeaderPositions;
				e.Layout.Bands[0].Columns["printdate"].Header.Caption = SR.DunningView_HeaderPrintDate;
				e.Layout.Bands[0].Columns["dunningstate"].Header.Caption = SR.DunningView_HeaderDunningState;
				e.Layout.Bands[0].Columns["dunningdate"].Header.Caption = SR.DunningView_HeaderDunningDate;
				e.Layout.Bands[0].Columns["charges"].Header.Caption = SR.DunningView_HeaderCharges;
				e.Layout.Bands[0].Columns["canceldebts"].Header.Caption = SR.DunningView_HeaderCancelDebts;
				e.Layout.Bands[0].Columns["nextdunningstate"].Header.Caption = SR.DunningView_HeaderNextDunningState;
				e.Layout.Bands[0].Columns["selected"].Header.Caption = string.Empty;
				e.Layout.Bands[0].Columns["invoicenr"].CellAppearance.TextHAlign = HAlign.Right;
				e.Layout.Bands[0].Columns["invoicedate"].CellAppearance.TextHAlign = HAlign.Center;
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
				e.Layout.Bands[0].Columns["patient"].Style = ColumnStyle.URL;

				e.Layout.Bands[1].SortedColumns.Clear();
				e.Layout.Bands[1].SortedColumns.Add("vergabedatum", false);
				e.Layout.Bands[1].SortedColumns.Add("ziffer", false);
				e.Layout.Bands[1].Columns["invoicepos"].Hidden = true;
				e.Layout.Bands[1].Columns["invoiceposid"].Hidden = true;
				e.Layout.Bands[1].Columns["invoiceid"].Hidden = true;
				e.Layout.Bands[1].Columns["leistungid"].Hidden = true;
				e.Layout.Bands[1].Columns["vergabedatum"].Header.Caption = SR.DunningView_HeaderVergabedatum;
				e.Layout.Bands[1].Columns["vergabedatum"].CellAppearance.TextHAlign = HAlign.Center;
				e.Layout.Bands[1].Columns["ziffer"].Header.Caption = SR.DunningView_HeaderZiffer;
				e.Layout.Bands[1].Columns["zifferkurztext"].Header.Caption = SR.DunningView_HeaderZifferkurztext;
				e.Layout.Bands[1].Columns["zifferlangtext"].Hidden = true;
				e.Layout.Bands[1].Columns["invoicetext"].Hidden = true;
				e.Layout.Bands[1].Columns["quantity"].Header.Caption = SR.DunningView_HeaderQuantity;
				e.Layout.Bands[1].Columns["quantity"].CellAppearance.TextHAlign = HAlign.Right;
				e.Layout.Bands[1].Columns["steigerungsfaktor"].Header.Caption = SR.DunningView_HeaderSteigerungsfaktor;
				e.Layout.Bands[1].Columns["steigerungsfaktor"].CellAppearance.TextHAlign = HAlign.Right;
				e.Layout.Bands[1].Columns["baseamount"].Header.Caption = SR.DunningView_HeaderBasiswert;
				e.Layout.Bands[1].Columns["baseamount"].CellAppearance.TextHAlign = HAlign.Right;
				e.Layout.Bands[1].Columns["amount"].Header.Caption = SR.DunningView_HeaderAmount;
				e.Layout.Bands[1].Columns["amount"].CellAppearance.TextHAlign = HAlign.Right;
				e.Layout.Bands[1].Columns["posamount"].Header.Caption = SR.DunningView_HeaderPosAmount;
				e.Layout.Bands[1].Columns["posamount"].CellAppearance.TextHAlign = HAlign.Right;
				e.Layout.Bands[1].Columns["steigerungsfaktor"].Format = "##0.00";
				e.Layout.Bands[1].Columns["baseamount"].Format = "##0.00 €";
				e.Layout.Bands[1].Columns["amount"].Format = "##0.00 €";
				e.Layout.Bands[1].Columns["posamount"].Format = "##0.00 €";

				foreach (UltraGridColumn col in e.Layout.Bands[0].Columns) {
					col.PerformAutoResize(PerformAutoSizeType.VisibleRows);
					col.CellActivation = Activation.Disabled;
				}

				e.Layout.Bands[0].Columns["selected"].CellClickAction = CellClickAction.Edit;
				e.Layout.Bands[0].Columns["selected"].CellActivation = Activation.AllowEdit;
				CheckEditor cb = e.Layout.Bands[0].Columns["selected"].Editor as CheckEditor;
				cb.AfterCheckStateChanged -= _CheckHandler;
				_CheckHandler = new CheckEditor.AfterCheckStateChangedHandler(Check_AfterCheckStateChanged);
				cb.AfterCheckStateChanged += _CheckHandler;
				cb.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;

				e.Layout.AutoFitStyle = AutoFitStyle.None;

			}
			catch (Exception ex) {
				Trace.WriteLine(ex.Message);
			}
		}

		private void OnDunningStart(object sender, global::Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs e)
		{
			this.ProcessDunning();
		}

		#region Event-Handler & Co

		protected override void OnShowUI(EventArgs e)
		{
			#region Buttons/Commands anlegen

			try {
				UiService.ShowTab("ribbon.billing");

				Dorrezo.Evlerio.Client.UI.UIButton btnStart = UiService.GetButton("ribbon.billing.dunningstart");
				if (btnStart != null) {
					bool enabled = this.hasMarked;
					UiService["General.Accounting.PLDunningStart"].Enabled = enabled;
					UiService["General.Accounting.PLDunningStart"].Visible = true;
					btnStart.Enabled = enabled;
					btnStart.Visible = true;
					btnStart.LinkedCommand = UiService["General.Accounting.PLDunningStart"];
					btnStart.LinkedCommand.CommandHandler = new global::Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler(this.OnDunningStart);
				}

				var relatedCommand = UiService["General.Accounting.Refresh"];
				if (relatedCommand != null) {
					UiService.GetMenu("ribbon.print.refresh", "ribbon.centralprint.edit").LinkedCommand = relatedCommand;
					relatedCommand.CommandHandler = new global::Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler(OnRefresh);
					relatedCommand.Enabled = true;
				}

				var relatedCommand2 = UiService.BindCommand("ribbon.cancel", "Patient.RootData.Cancel", new global::Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler(this.CloseDocument));
				relatedCommand2.Enabled = true;
				relatedCommand2 = UiService.BindCommand("ribbon.edit.new", "General.Accounting.PLDunningNew", new global::Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler(this.tsmiNew_Click));
				relatedCommand2.Enabled = false;
				relatedCommand2 = UiService.BindCommand("ribbon.centralprint.removedocument", "General.Accounting.PLDunningRemove", new global::Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler(this.tsmiRemove_Click));
				relatedCommand2.Enabled = false;

			}
			catch (Exception exc) {
				Trace.WriteLine(string.Format("OnShowUI (PLDunningsView): {0}", exc.Message));
			}
			#endregion

			base.OnShowUI(e);

			((PLInvoicingDocument)Document).ForceUpdateTitle(string.Format("{0}", SR.PLDunnings));

			this.SetDunningStartButtonAsAcceptButton(true);
		}

		protected override void OnHideUI(EventArgs e)
		{
			{
				Dorrezo.Evlerio.Client.UI.UIButton btnStart = UiService.GetButton("ribbon.billing.dunningstart");
				if (btnStart != null) {
					UiService["General.Accounting.PLDunningStart"].Enabled = false;
					UiService["General.Accounting.PLDunningStart"].Visible = false;
					btnStart.Enabled = false;
					btnStart.Visible = false;
				}
				UiService["General.Accounting.Refresh"].Enabled = false;
				UiService["General.Accounting.PLDunningNew"].Enabled = false;
				UiService["General.Accounting.PLDunningRemove"].Enabled = false;
			}

			base.OnHideUI(e);

			((PLInvoicingDocument)Document).ForceUpdateTitle(string.Format("{0}", SR.ContractAccountingDocument_Caption));

			this.SetDunningStartButtonAsAcceptButton(false);
		}

		private void OnRefresh(object sender, global::Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs e)
		{
			this.btStart_Click(null, null);
		}

		#endregion

		#region Eventhandler

		private void GridAfterCellActivate(object sender, EventArgs e)
		{
			if (this.ugInvoices.ActiveCell != null && this.ugInvoices.ActiveCell.Column != null) {
				if (string.Compare(this.ugInvoices.ActiveCell.Column.Key, "patient") == 0) {
					long id = (long)this.ugInvoices.ActiveCell.Row.Cells["patientid"].Value;
					PhrService.OpenPatientDocument(id, "KeyPhr");
					this.ugInvoices.ActiveCell.Refresh();
					this.ugInvoices.ActiveCell = null;
				}
			}
		}

		private void ugInvoices_AfterRowActivate(object sender, EventArgs e)
		{
			Invoice inv = getSelectedInvoice();
			if (inv != null) {
				UiService["General.Accounting.PLDunningNew"].Enabled = !_dunningStates.Contains(inv.State);
				UiService["General.Accounting.PLDunningRemove"].Enabled = !_dunningStates.Contains(inv.State) && inv.DunningStateID > 0;
			}
			else {
				UiService["General.Accounting.PLDunningNew"].Enabled = false;
				UiService["General.Accounting.PLDunningRemove"].Enabled = false;
			}
		}

		private void ugInvoices_Leave(object sender, EventArgs e)
		{
			UiService["General.Accounting.PLDunningNew"].Enabled = false;
			UiService["General.Accounting.PLDunningRemove"].Enabled = false;
		}

		private void ugInvoices_BeforeRowDeactivate(object sender, CancelEventArgs e)
		{
			UiService["General.Accounting.PLDunningNew"].Enabled = false;
			UiService["General.Accounting.PLDunningRemove"].Enabled = false;
		}

		private void ugInvoices_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (this.ugInvoices.ActiveRow != null) {
				if (this.ugInvoices.ActiveRow.IsExpanded)
					this.ugInvoices.ActiveRow.CollapseAll();
				else
					this.ugInvoices.ActiveRow.ExpandAll();
			}
		}

		private void ugInvoices_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right) {
				UltraGridRow _row = Client.Tools.GridHelper.GetRowAtPoint(ugInvoices, e.Location);
				if (_row != null) {
					_row.Selected = true;
					ugInvoices.ActiveRow = _row;
				}
			}
		}

		private void cmsInvoices_Opening(object sender, CancelEventArgs e)
		{
			InvoiceDunningList inv = getSelectedInvoice();
			if (inv != null) {
				tsmiCreateDunning.Enabled = !_dunningStates.Contains(inv.State);
				tsmiRemoveDunning.Enabled = !_dunningStates.Contains(inv.State) && inv.DunningStateID > 0;
			}
			else
				e.Cancel = true;
		}

		private void tsmiRemove_Click(object sender, EventArgs e)
		{
			InvoiceDunningList inv = getSelectedInvoice();
			if (inv != null && !_dunningStates.Contains(inv.State)) {
				InvoiceDunningList _newinv = (InvoiceDunningList)PlService.DeleteDunningAutomaticState(inv);
				if (_newinv != null) {
					_Invoices.Remove(inv);
					_Invoices.Add(_newinv);
					this.RefreshGrid();
				}
				else {
					this.btStart_Click(null, null);
				}
			}
			else if (inv != null)
				Client.UI.MessageDialog.ShowInformation(string.Format(SR.DunningView_InvoiceCouldNotBeDunnend, inv.InvoiceNr));
		}

		private void tsmiNew_Click(object sender, EventArgs e)
		{
			InvoiceDunningList inv = getSelectedInvoice();
			if (inv != null && !_dunningStates.Contains(inv.State)) {
				InvoiceDunningList pNew = (InvoiceDunningList)PlService.CreateDunningAutomaticState(inv, false);
				if (pNew != null) {
					this._Invoices.Remove(inv);
					this.RefreshGrid();
					this.ShowPdfViewer(pNew.PDFData, pNew.ToPatientRecordString());
				}
				else {
					this.btStart_Click(null, null);
				}
			}
			else if (inv != null) // darf nicht gemahnt werden
				Client.UI.MessageDialog.ShowInformation(string.Format(SR.DunningView_InvoiceCouldNotBeDunnend, inv.InvoiceNr));
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Check to see if Dispose has already been called.
			if (!_Disposed) {
				try {
					// If this is a call to Dispose,
					// dispose all managed resources.
					if (disposing) {
						// Remove CostCenterChanged event handler.						
						if (UmService != null) {
							UmService.CostCenterSelectionChanged -= new EventHandler(userService_CostCenterSelectionChanged);
						}

						if (components != null) {
							components.Dispose();
						}
					}
				}
				finally {
					base.Dispose(disposing);
				}
				_Disposed = true;
			}
		}


		#region Vom Komponenten-Designer generierter Code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PLDunningsView));
			this.tbBetrag = new System.Windows.Forms.TextBox();
			this.ugInvoices = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btStart = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.cmbDunningStates = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBoxCareProviders = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this._CountControl = new Dorrezo.Evlerio.Module.Accounting.PrivateLiquidation.PagingControl();
			this.cmsDunnings = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsmiCreateDunning = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiRemoveDunning = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.ugInvoices)).BeginInit();
			this.panel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.cmsDunnings.SuspendLayout();
			this.SuspendLayout();
			// 
			// tbBetrag
			// 
			resources.ApplyResources(this.tbBetrag, "tbBetrag");
			this.tbBetrag.Name = "tbBetrag";
			this.tbBetrag.Validating += new System.ComponentModel.CancelEventHandler(this.tbBetrag_Validating);
			// 
			// ugInvoices
			// 
			resources.ApplyResources(this.ugInvoices, "ugInvoices");
			this.ugInvoices.ContextMenuStrip = this.cmsDunnings;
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
			this.groupBox1.Controls.Add(this.btStart);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.cmbDunningStates);
			this.groupBox1.Controls.Add(this.tbBetrag);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.comboBoxCareProviders);
			this.groupBox1.Controls.Add(this.label1);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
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
			// cmbDunningStates
			// 
			this.cmbDunningStates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDunningStates.FormattingEnabled = true;
			resources.ApplyResources(this.cmbDunningStates, "cmbDunningStates");
			this.cmbDunningStates.Name = "cmbDunningStates";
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
			// _CountControl
			// 
			this._CountControl.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this._CountControl, "_CountControl");
			this._CountControl.Name = "_CountControl";
			this._CountControl.PagingChanged += new System.EventHandler<Dorrezo.Evlerio.Win.PagingChangedEventArgs>(this._CountControl_PagingChanged);
			// 
			// cmsDunnings
			// 
			this.cmsDunnings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCreateDunning,
            this.tsmiRemoveDunning});
			this.cmsDunnings.Name = "cmsInvoices";
			resources.ApplyResources(this.cmsDunnings, "cmsDunnings");
			this.cmsDunnings.Opening += new System.ComponentModel.CancelEventHandler(this.cmsInvoices_Opening);
			// 
			// tsmiCreateDunning
			// 
			this.tsmiCreateDunning.Name = "tsmiCreateDunning";
			resources.ApplyResources(this.tsmiCreateDunning, "tsmiCreateDunning");
			this.tsmiCreateDunning.Click += new System.EventHandler(this.tsmiNew_Click);
			// 
			// tsmiRemoveDunning
			// 
			this.tsmiRemoveDunning.Name = "tsmiRemoveDunning";
			resources.ApplyResources(this.tsmiRemoveDunning, "tsmiRemoveDunning");
			this.tsmiRemoveDunning.Click += new System.EventHandler(this.tsmiRemove_Click);
			// 
			// PLDunningsView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ugInvoices);
			this.Controls.Add(this.panel1);
			this.Name = "PLDunningsView";
			((System.ComponentModel.ISupportInitialize)(this.ugInvoices)).EndInit();
			this.panel1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.cmsDunnings.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
