/*
 * Shows audit result logs as grid rows from which Leistungen are picked for shipping, with header
 * labels summarizing the audit. Setting AuditResultLogs fills the labels, builds a DataTable of
 * rows that carry no errors and binds it; reading the property copies each row's check state back
 * into the logs. After a send, SetErrors writes server error texts into matching rows and
 * RemoveLeistungenFromView drops rows. A header checkbox filter on the "selected" column is capped
 * by the combo box, and on consultant contracts ticking one row ticks the same patient's other
 * rows. CareProviderID must be set before AuditResultLogs, because the setter branches on it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Win.Print;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Dorrezo.Evlerio.Beo.Common;

namespace Dorrezo.Evlerio.Module.HausarztPlus.Accounting
{
	[ToolboxItem(false)]
	public partial class ShippingControl : UserControl
	{
		#region ---------- member ----------
		/// <summary>
		/// Never null after construction, because the setter replaces null with an empty list.
		/// </summary>
		private List<AuditResultLog> _AuditResultLogs;
		/// <summary>
		/// The value -1 makes the setter list every care provider found in the logs; any other
		/// value uses the first log's care provider only.
		/// </summary>
		private long _CareProviderID;
		private IHausarztPlusService _HausarztPlusService;
		/// <summary>
		/// Draws a checkbox on the "selected" column header and is also installed as the grid's
		/// CreationFilter.
		/// </summary>
		private CheckBoxOnHeaderCreationFilter _CheckBoxOnHeaderCreationFilter;
		/// <summary>
		/// Kept so the next InitializeLayout can detach it before attaching a new one, which stops
		/// handlers from piling up.
		/// </summary>
		private CheckEditor.AfterCheckStateChangedHandler _CheckHandler;
		#endregion

		public ShippingControl(IHausarztPlusService hausarztPlusService)
		{
			InitializeComponent();

			this._HausarztPlusService = hausarztPlusService;

			// The filter must exist before SelectedIndex is set below, because that change raises
			// SelectedIndexChanged, which calls SetMaxCheckings on it.
			this._CheckBoxOnHeaderCreationFilter = new CheckBoxOnHeaderCreationFilter(this.ultraGridShippingInfo, new string[] { "selected" });
			this._CheckBoxOnHeaderCreationFilter.Clicked += this._CheckBoxOnHeaderCreationFilterClicked;

			// Selects the fifth item loaded from resources, so the filter starts with that item's
			// number as its limit.
			this.cmbMaxNumberOfLeistungen.SelectedIndex = 4;


			this.ultraGridShippingInfo.CreationFilter = this._CheckBoxOnHeaderCreationFilter;
			// Goes through the setter: the labels are cleared and an empty table with all columns
			// is bound, so InitializeLayout can find its columns by key.
			this.AuditResultLogs = null;
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<AuditResultLog> AuditResultLogs
		{
			// Copies each row's check state back into the logs. For every row, the first log whose
			// indexer returns any results for that leistungid gets only its first result updated,
			// then the search moves on to the next row. Any exception is traced and swallowed, and
			// the logs come back as they were.
			get
			{
				try
				{
					// Commits a pending cell edit, so a checkbox the user just clicked is already
					// in the table.
					this.ultraGridShippingInfo.UpdateData();
					DataTable dt = this.ultraGridShippingInfo.DataSource as DataTable;
					if (dt != null && this._AuditResultLogs != null)
					{
						foreach (DataRow r in dt.Rows)
						{
							long leistungId = (long)r["leistungid"];
							bool selected = (bool)r["selected"];

							foreach (AuditResultLog auditResultLog in this._AuditResultLogs)
							{
								AuditResult[] results = auditResultLog[leistungId];
								bool found = false;
								foreach (AuditResult result in results)
								{
									result.Selected = selected;
									found = true;
									break;
								}
								if (found)
								{
									break;
								}
							}
						}
					}
				}
				catch (Exception exc)
				{
					Trace.WriteLine(exc.Message);
				}
				return this._AuditResultLogs ?? new List<AuditResultLog>();
			}
			set
			{
				// The finally block resets the wait cursor even when a lookup below throws.
				Application.UseWaitCursor = true;
				try
				{
				this._AuditResultLogs = value ?? new List<AuditResultLog>(0);
				// Maps care provider ID to display text; the grid rows take their "careprovider"
				// value from this map.
				Dictionary<long, string> careProviders = new Dictionary<long, string>();
				Dictionary<long, string> careProvidersToken = new Dictionary<long, string>();

				if (this._AuditResultLogs.Count > 0)
				{
					// The auditor shown is always the current user, not a value taken from the
					// logs.
					this.labelAuditorName.Text = Dorrezo.Evlerio.Security.World.Instance.CurrentUser.Name;
					string careProviderIDList = "";
					string goaeIDList = "";
					if (this._CareProviderID == -1)
					{
						foreach (AuditResultLog current in this._AuditResultLogs)
						{
							if (current.CareProviderID > 0L && !careProviders.ContainsKey(current.CareProviderID))
							{
								if (!string.IsNullOrEmpty(careProviderIDList))
								{
									careProviderIDList += ", ";
								}
								CareProvider cp = CareProvider.FindByID(current.CareProviderID);
								careProviders.Add(current.CareProviderID, cp.ToString());
								careProvidersToken.Add(current.CareProviderID, cp.Token);
								careProviderIDList += cp.ToString();
							}
							// The list is wrapped in ", " on both sides so only whole entries
							// match. Example: with goaeIDList "(A) 12", the text ", (A) 12, " is
							// found and the duplicate is skipped, while "(A) 1" is added because
							// ", (A) 1, " does not occur.
							if (current.AuditorMemberID != null && (", " + goaeIDList + ", ").IndexOf(", (" + careProvidersToken[current.CareProviderID] + ") " + current.AuditorMemberID + ", ") < 0)
							{
								if (!string.IsNullOrEmpty(goaeIDList))
								{
									goaeIDList += ", ";
								}
								goaeIDList = goaeIDList + "(" + careProvidersToken[current.CareProviderID] + ") " + current.AuditorMemberID;
							}
						}
						// Puts a heading built from the first log's cost center, plus a line
						// break, in front of the provider names.
						careProviderIDList = string.Format(SR.ErrorLogControl_AllCareProvidersFromCostCenter + "\n", CostCenter.FindByID(this._AuditResultLogs[0].CostCenterID).ToString()) + careProviderIDList;
					}
					else
					{
						CareProvider careProvider = CareProvider.FindByID(this._AuditResultLogs[0].CareProviderID);
						careProviders.Add(this._AuditResultLogs[0].CareProviderID, careProvider.ToString());
						careProviderIDList = careProvider.ToString();
						foreach (AuditResultLog current in this._AuditResultLogs)
						{
							if (current.AuditorMemberID != null)
							{
								// Only the first log with an auditor member ID is shown in this
								// branch.
								goaeIDList = "(" + careProvider.Token + ") " + current.AuditorMemberID;
								break;
							}
						}
					}
					this.labelAuditedFor.Text = careProviderIDList;
					this.labelAuditorMemberID.Text = goaeIDList;
					// Date and time come from the first log only.
					this.labelAuditDate.Text = this._AuditResultLogs[0].AuditDateTime.ToString("dd.MM.yyyy");
					this.labelAuditTime.Text = this._AuditResultLogs[0].AuditDateTime.ToString("HH:mm");
					this.labelAuditTimePostfix.Visible = true;
				}
				else
				{
					this.labelAuditorName.Text = string.Empty;
					this.labelAuditedFor.Text = this.labelAuditorMemberID.Text =
						this.labelAuditDate.Text = this.labelAuditTime.Text = string.Empty;
					this.labelAuditTimePostfix.Visible = false;
				}

				DataTable dataTable = new DataTable();
				dataTable.Columns.Add("patient", typeof(string));
				dataTable.Columns.Add("birthdate", typeof(string));
				dataTable.Columns.Add("contract", typeof(string));
				dataTable.Columns.Add("scheinquarter", typeof(string));
				dataTable.Columns.Add("leistungdate", typeof(DateTime));
				dataTable.Columns.Add("leistung", typeof(string));
				dataTable.Columns.Add("careprovider", typeof(string));
				dataTable.Columns.Add("errortext", typeof(string));
				dataTable.Columns.Add("shippingtype", typeof(string));
				dataTable.Columns.Add("servererrortext", typeof(string));
				dataTable.Columns.Add("selected", typeof(bool));
				dataTable.Columns.Add("leistungid", typeof(long));

				bool showTestShipping = false;

				foreach (AuditResultLog current in this._AuditResultLogs)
				{
					// The contract is looked up by the start date of the log's quarter, and only
					// when both quarter and year are positive.
					if (current.Quarter > 0 && current.Year > 0)
					{
						Quarter quarter = new Quarter(current.Quarter, current.Year);
						IntegratedCareContract contract =
							World.Instance.IntegratedCareContracts.getIntegratedCareContract(
								current.CostCenterID, current.ContractIdentifyingName,
								quarter.GetStartDate());

						// If this feature is set for the contract then the 'test shipping' checkbox gets activated
						if (contract != null &&
						    contract.hasSoftwareFunction(current.CostCenterID,
							    "ABRG485"))
						{
							showTestShipping = true;
						}
					}

					// Sammle alle Scheine, die Fehler enthalten haben
					List<long> scheinWithErrors = current.GetAllScheinIdsWithErrors();

					foreach (AuditResult auditResult in current.AuditResults)
					{
						// If a leistung, an entire schein or entire leistung keys set in current auditresult has validation errors then 
						// omit that leistung(Praxisgebühr) from the leistungen to be displayed.
						DataRow dataRow;
						// A row is added only when all of these hold: the error type is not
						// LeistungOhneHauptLeistung, the Leistung itself has no errors, its Schein
						// is not among the Scheine with errors, and it is not a practice fee
						// Ziffer under contract "AWH_01" (compared case-insensitively).
						if (auditResult.ErrorType != AuditErrorType.LeistungOhneHauptLeistung && !current.CheckLeistungHasAnyErrors(auditResult.LeistungID) &&
								!scheinWithErrors.Exists(delegate(long x) { return x == auditResult.ScheinID; }) &&
							 !(string.Compare(auditResult.IdentifyingContractName, "AWH_01", true) == 0 &&
							   this._HausarztPlusService.IsPracticeFeeZiffer(auditResult.LeistungsZiffer)))
						{
							dataRow = dataTable.NewRow();
							dataRow["patient"] = string.Format("{0}, {1}", auditResult.PatientName, auditResult.PatientFirstName);
							dataRow["birthdate"] = auditResult.BirthDate;
							dataRow["contract"] = auditResult.ContractName;
							// For example, Schein 123 in quarter 2 gives "[123] 2/" followed by
							// the year; "d" writes the quarter as a plain number.
							dataRow["scheinquarter"] = string.Format("[{0}] {1}/{2}", auditResult.ScheinID, auditResult.Quarter.ToString("d"), auditResult.Year);
							dataRow["leistungdate"] = auditResult.LeistungDate;
							string leistungPrefix = string.Empty;
							if (!string.IsNullOrEmpty(auditResult.LeistungsZiffer))
							{
								leistungPrefix = string.Format("{0} - ", auditResult.LeistungsZiffer);
							}
							dataRow["leistung"] = leistungPrefix + auditResult.LeistungText;
							dataRow["careprovider"] = careProviders[current.CareProviderID];
							// For this field, matched case-insensitively, the text is shown only
							// when the current user's option to show the condition after diagnosis
							// is on.
							if (String.Compare(auditResult.FieldName, "Diagnose:Zustand Nach Diagnose", true) == 0)
							{
								if (
									this._HausarztPlusService.GetShowConditionAfterDiagnosisOptionOfUser(
										World.Instance.CurrentUser))
								{
									dataRow["errortext"] = auditResult.ErrorText;
								}
								else
								{
									dataRow["errortext"] = string.Empty;
								}
							}
							else
							{
								dataRow["errortext"] = auditResult.ErrorText;
							}
							// Stored as the enum's name string, not as the enum value.
							dataRow["shippingtype"] = auditResult.DispatchType.ToString();
							dataRow["selected"] = auditResult.Selected;
							dataRow["leistungid"] = auditResult.LeistungID;
							dataTable.Rows.Add(dataRow);
						}
					}
				}

				// True when at least one log's contract has the "ABRG485" software function;
				// nothing else in this control reads it.
				this.ShowTestShipping = showTestShipping;
				// Binding a new table lets the grid run ShippingInfoGridInitializeLayout again for
				// the new columns.
				this.ultraGridShippingInfo.DataSource = dataTable;
				this.SizeGrid(this.ultraGridShippingInfo.DisplayLayout);
				// Refreshes the header checkbox so it matches the new rows.
				this._CheckBoxOnHeaderCreationFilter.Update();
				}
				finally
				{
					Application.UseWaitCursor = false;
				}
			}
		}

		/// <summary>
		/// Returns null if the grid is bound to anything other than a DataTable.
		/// </summary>
		public DataTable DataSource
		{
			get
			{
				return this.ultraGridShippingInfo.DataSource as DataTable;
			}
		}

		/// <summary>
		/// Returns the first band's sort columns in their sort order, each with its direction.
		/// </summary>
		public SortData[] GetSortedColumnNames()
		{
			List<SortData> sortDatas = new List<SortData>();
			foreach (UltraGridColumn column in this.ultraGridShippingInfo.DisplayLayout.Bands[0].SortedColumns)
			{
				sortDatas.Add(new SortData(column.Key, column.SortIndicator));
			}
			return sortDatas.ToArray();
		}

		/// <summary>
		/// Write-only; set it before AuditResultLogs, since the setter reads it.
		/// </summary>
		public long CareProviderID
		{
			set
			{
				this._CareProviderID = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool CloseFullyAccountedScheine
		{
			get
			{
				return this.checkBoxCloseFullyAccountedScheine.Checked;
			}
			set
			{
				this.checkBoxCloseFullyAccountedScheine.Checked = value;
			}
		}

		public bool ShowTestShipping { get; set; }

		/// <summary>
		/// Only accounts that have both entries and errors are used. Errors with a PatientID go to
		/// one list, the rest to another. Each row whose leistungid matches an entry with a Helper
		/// gets the first error for that entry's patient; if there is none, every other error, one
		/// per line; if there are none of those either, a general message. Rows with no matching
		/// entry keep their text.
		/// </summary>
		public void SetErrors(List<Account> accounts)
		{
			DataTable dataTable = this.ultraGridShippingInfo.DataSource as DataTable;
			foreach (Account current in accounts)
			{
				if (current.Entries != null && current.Entries.Count != 0 && current.AccountingErrors != null && current.AccountingErrors.Length != 0)
				{
					List<AccountingError> patientErrors = new List<AccountingError>();
					List<AccountingError> otherErrors = new List<AccountingError>();
					AccountingError[] accountingErrors = current.AccountingErrors;
					for (int j = 0; j < accountingErrors.Length; j++)
					{
						AccountingError error = accountingErrors[j];
						if (error.PatientID.HasValue)
						{
							patientErrors.Add(error);
						}
						else
						{
							otherErrors.Add(error);
						}
					}
					foreach (AccountEntry entry in current.Entries)
					{
						for (int i = 0; i < dataTable.Rows.Count; i++)
						{
							if ((long)dataTable.Rows[i]["leistungid"] == entry.LeistungID && entry.Helper != null)
							{
								AccountingError error = patientErrors.Find(delegate(AccountingError item) { return item.PatientID.Value == entry.Helper.PatientID; });
								if (error != null)
								{
									dataTable.Rows[i]["servererrortext"] = error.ErrorMessage;
								}
								else if (otherErrors.Count > 0)
								{
									StringBuilder builder = new StringBuilder();
									foreach (AccountingError error1 in otherErrors)
									{
										builder.AppendLine(error1.ErrorMessage);
									}
									dataTable.Rows[i]["servererrortext"] = builder.ToString();
								}
								else
								{
									dataTable.Rows[i]["servererrortext"] = SR.NonSpecificValidationErrorMessage;
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Commits pending edits first, then returns true when the bound table has at least one
		/// row; the local holds true exactly when rows exist.
		/// </summary>
		internal bool StillLeistungenToAccount
		{
			get
			{
				bool isEmptyGrid = false;
				this.ultraGridShippingInfo.UpdateData();
				DataTable dt = this.ultraGridShippingInfo.DataSource as DataTable;
				if (dt != null)
				{
					isEmptyGrid = dt.Rows.Count > 0;
				}
				return isEmptyGrid;
			}
		}
		
		/// <summary>Removes the rows of the sent services from the grid.</summary>
		internal void RemoveLeistungenFromView(List<long> leistungIds)
		{
			DataTable dt = this.ultraGridShippingInfo.DataSource as DataTable;
			if (dt == null || leistungIds == null || leistungIds.Count == 0) return;
			// Runs backwards, so removing a row does not shift the indices still to be visited.
			for (int i = dt.Rows.Count - 1; i >= 0; i--)
			{
				if (leistungIds.Contains((long)dt.Rows[i]["leistungid"])) dt.Rows.RemoveAt(i);
			}
			// Marks the remaining rows as unchanged.
			dt.AcceptChanges();
		}

		private void cmbMaxNumberOfLeistungen_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.cmbMaxNumberOfLeistungen.SelectedIndex >= 0)
			{
				// The items are number strings, so the selected item is parsed as the largest
				// number of rows that may be checked.
				int maxCheckings = Convert.ToInt32((string)this.cmbMaxNumberOfLeistungen.SelectedItem);
				this._CheckBoxOnHeaderCreationFilter.SetMaxCheckings(maxCheckings, string.Format(SR.ShippingControl_MaxCheckingsText, maxCheckings), "patient");
			}
		}

		private void ShippingInfoGridInitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			try
			{
				// Equal neighbouring cells are merged, and clicking headers can sort by several
				// columns at once.
				e.Layout.Override.MergedCellStyle = MergedCellStyle.Always;
				e.Layout.Override.MergedCellContentArea = MergedCellContentArea.VirtualRect;
				e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
				e.Layout.Bands[0].Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.ColumnChooserButton;
				e.Layout.Bands[0].Override.RowSelectors = DefaultableBoolean.False;
				// The ID is needed for lookups but is not shown.
				e.Layout.Bands[0].Columns["leistungid"].Hidden = true;

				ValueList shippings = new ValueList();
				foreach (DispatchType dispatchtype in Enum.GetValues(typeof(DispatchType)))
				{
					shippings.ValueListItems.Add(dispatchtype, DispatchTypeText.GetText(dispatchtype) ?? string.Empty);
				}
				shippings.SortStyle = ValueListSortStyle.Ascending;
				e.Layout.Bands[0].Columns["shippingtype"].ValueList = shippings;

				foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
				{
					// All cells are read-only at first; the next step makes only the checkbox
					// column editable.
					column.CellActivation = Activation.ActivateOnly;
				}

				e.Layout.Bands[0].Columns["selected"].CellActivation = Activation.AllowEdit;

				CheckEditor ce = e.Layout.Bands[0].Columns["selected"].Editor as CheckEditor;
				// On the first call _CheckHandler is null, and removing null does nothing.
				ce.AfterCheckStateChanged -= this._CheckHandler;
				this._CheckHandler = new CheckEditor.AfterCheckStateChangedHandler(this.Check_AfterCheckStateChanged);
				ce.AfterCheckStateChanged += this._CheckHandler;
				ce.CheckAlign = ContentAlignment.MiddleCenter;

				//customized birthdate sorting
				e.Layout.Bands[0].Columns["birthdate"].SortComparer = new BirthDateGridCellComparer();

				//default sorting
				e.Layout.Bands[0].SortedColumns.Clear();
				// The false argument means ascending order; together these set the default order
				// patient, birthdate, contract, Schein, care provider.
				e.Layout.Bands[0].SortedColumns.Add("patient", false);
				e.Layout.Bands[0].SortedColumns.Add("birthdate", false);
				e.Layout.Bands[0].SortedColumns.Add("contract", false);
				e.Layout.Bands[0].SortedColumns.Add("scheinquarter", false);
				e.Layout.Bands[0].SortedColumns.Add("careprovider", false);

				#region ---------------Setting Grid Caption and SizeWidth----------
				e.Layout.Bands[0].Columns["patient"].Header.Caption = SR.ShippingView_HeaderPatient_Caption;
				e.Layout.Bands[0].Columns["birthdate"].Header.Caption = SR.ShippingView_HeaderBirthday_Caption;
				e.Layout.Bands[0].Columns["contract"].Header.Caption = SR.ShippingView_HeaderContract_Caption;
				e.Layout.Bands[0].Columns["scheinquarter"].Header.Caption = SR.ShippingView_HeaderSchein_Caption;
				e.Layout.Bands[0].Columns["leistungdate"].Header.Caption = SR.ShippingView_HeaderLeistungDate_Caption;
				e.Layout.Bands[0].Columns["leistung"].Header.Caption = SR.ShippingView_HeaderLeistung_Caption;
				e.Layout.Bands[0].Columns["shippingtype"].Header.Caption = SR.ShippingView_HeaderShippingKinds_Caption;
				e.Layout.Bands[0].Columns["selected"].Header.Caption = string.Empty;
				e.Layout.Bands[0].Columns["careprovider"].Header.Caption = SR.ErrorLogView_HeaderCareProvider_Caption;
				e.Layout.Bands[0].Columns["errortext"].Header.Caption = SR.ErrorLogView_HeaderInformation_Caption;
				// Caps the error text column at 120 pixels.
				e.Layout.Bands[0].Columns["errortext"].MaxWidth = 120;
				e.Layout.Bands[0].Columns["servererrortext"].Header.Caption = SR.ShippingView_HeaderError_Caption;
				#endregion

				this.SizeGrid(e.Layout);
			}
			catch (Exception exc)
			{
				Trace.WriteLine(exc.Message);
			}
		}

		/// <summary>
		/// Column share weights by key; they add up to 94, and the SortedList orders them by key,
		/// not by the order added here.
		/// </summary>
		private void SizeGrid(UltraGridLayout layout)
		{
			SortedList<string, int> columnPercents = new SortedList<string, int>();

			//setting width for column fields
			columnPercents.Add("patient", 9);
			columnPercents.Add("birthdate", 9);
			columnPercents.Add("contract", 8);
			columnPercents.Add("scheinquarter", 7);
			columnPercents.Add("leistungdate", 9);
			columnPercents.Add("leistung", 15);
			columnPercents.Add("careprovider", 9);
			columnPercents.Add("errortext", 7);
			columnPercents.Add("shippingtype", 11);
			columnPercents.Add("servererrortext", 8);
			columnPercents.Add("selected", 2);

			GridHelper.StyleUltraGridLayout(layout, columnPercents);
		}

		private void ShippingInfoGridResize(object sender, EventArgs e)
		{
			// once before the Resize event, UltraGridLayout is null
			if (this.ultraGridShippingInfo.DisplayLayout == null)
			{
				return;
			}

			this.SizeGrid(this.ultraGridShippingInfo.DisplayLayout);
		}

		void _CheckBoxOnHeaderCreationFilterClicked(object sender, CheckBoxOnHeaderCreationFilter.HeaderCheckBoxEventArgs e)
		{
			// Passes a null sender, so Check_AfterCheckStateChanged finds no editor and changes
			// nothing.
			this.Check_AfterCheckStateChanged(null, null);
		}

		/// <summary>
		/// Runs when a row's checkbox changes. It finds the first audit result with that leistungid
		/// whose contract can be resolved; if that contract is a consultant contract, every other
		/// row with the same patient text is set to the new check state.
		/// </summary>
		private void Check_AfterCheckStateChanged(object sender, EventArgs e)
		{
			CheckEditor checkEditor = sender as CheckEditor;
			if (checkEditor != null)
			{
				CellUIElement cellUiElement = checkEditor.ElementBeingEdited.OwnerContext as CellUIElement;
				if (cellUiElement != null)
				{
					// The patient text is "Name, FirstName", so two patients with the same name
					// are treated as one here.
					string patientname = cellUiElement.Row.Cells["patient"].Value.ToString();
					long leistungid = (long)cellUiElement.Row.Cells["leistungid"].Value;
					if (!string.IsNullOrEmpty(patientname) && leistungid > 0)
					{
						bool isConsultant = false;
						foreach (AuditResultLog log in this._AuditResultLogs)
						{
							foreach (AuditResult result in log.AuditResults)
							{
								if (result.LeistungID.Equals(leistungid))
								{
									IntegratedCareContract contract =
										World.Instance.IntegratedCareContracts.
											getIntegratedCareContract(log.CostCenterID,
												result.IdentifyingContractName, result.LeistungDate);
									if (contract != null)
									{
										isConsultant = contract.Consultant;
										// Stops at the first resolved contract within this log;
										// the outer loop goes on to the next log only when that
										// contract is not a consultant contract.
										break;
									}
								}
							}
							if (isConsultant)
							{
								break;
							}
						}

						if (isConsultant)
						{
							DataTable dt = this.ultraGridShippingInfo.DataSource as DataTable;
							if (dt != null)
							{
								foreach (DataRow r in dt.Rows)
								{
									long tempLeistungid = (long)r["leistungid"];
									bool selected = (bool)r["selected"];
									// Only rows whose state differs are written, and the edited
									// row is skipped by comparing leistungid.
									if (r["patient"].ToString().Equals(patientname) &&
									    leistungid != tempLeistungid &&
									    ((checkEditor.CheckState == CheckState.Checked && !selected) ||
									     (checkEditor.CheckState == CheckState.Unchecked && selected)))
									{
										r["selected"] = checkEditor.CheckState == CheckState.Checked;
									}
								}
							}
						}
					}
				}
			}
		}
	}
}
