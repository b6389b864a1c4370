using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Module.Lab.UI.LDTImport.GridDisplayObjects;
using Infragistics.Win.Misc;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Beo.Lab;
using System.Text;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.Lab.UI.LDTImport
{
    #region class MAOrderDataUC

	/// <summary>
	/// User control for assigning a finding to an order. 
	/// </summary>
	/// <remarks>
	/// This control contains search options and 
	/// a list of orders which correspond to the selected search criterias. 
	/// </remarks>
	[System.ComponentModel.ToolboxItem(false)]
	public partial class MAOrderDataUC : BaseLabControl
	{
		#region fields

		private IntermediateDoc _Mediator;
		private LabHelper _Helper = LabHelper.GetInstance();
		private DOFinding _DispFinding;
        private Order _Order;
        private bool _SearchPatientByNumber;
        private const string SEPARATOR = ",";
        /// <summary>The columns of the search result list, in the order its designer adds them.</summary>
        private enum LV_COLUMNS { FindingType, AnforderungsID, Name, FirstName, BirthDate, LabShortKey, OrderDate, CareProvider, AbrechnungsTyp }

		#endregion

		#region properties

		/// <summary>
		/// The currently selected order.
		/// </summary>
		internal Order Order
		{
			get { return _Order; }
		}

		#endregion

		#region ctor

		/// <summary>
		/// Default ctor.
		/// </summary>
		public MAOrderDataUC()
		{
			InitializeComponent(); 
		}

		#endregion
        
		#region methods

        /// <summary>
        /// Preparing all components for the work.
        /// </summary>
        internal void MoreInitialization(IntermediateDoc pMediator, DOFinding pFinding)
        {
	        _Mediator = pMediator;
			if (pFinding == null)
			{
				throw new ArgumentNullException("DisplayFinding");
			}
			_DispFinding = pFinding;

			SetSearchSettingsToDefault();
			// Runs the initial search in the background with default settings; the explicit
			// completion call below displays whatever result the mediator already holds.
			SearchOrders(true);
			// Called before RegisterEvents so the handler is not yet subscribed and the result is
			// not shown twice.
			onOrderSearchCompleted(this, EventArgs.Empty);
            // DeRegisterEvents must be called before this control is discarded, or the mediator
            // keeps a reference to it.
            RegisterEvents();
        }

		internal override void RegisterEvents()
		{
			_Mediator.OrderSearchCompleted += new EventHandler(onOrderSearchCompleted);
		}

		internal override void DeRegisterEvents()
		{
			_Mediator.OrderSearchCompleted -= new EventHandler(onOrderSearchCompleted);
		}

		internal void EnableDisableControls()
		{}

        #region helpers

        /// <summary>
        /// Filling the list-view with all items.
        /// </summary>
		private void FillListView()
        {
			_lvSearchResults.BeginUpdate();
			_lvSearchResults.Items.Clear();

			foreach (Order order in _Mediator.OrderSearchResult)
			{
				ListViewItem itOrder = new ListViewItem();
				itOrder.Text = _Helper.GetFindingTypeDisplayValue(order);
				SetItemProperties(itOrder, order);
				
				_lvSearchResults.Items.Add(itOrder);
			}

			//default Sortierung
			_lvSearchResults.Sorting = SortOrder.Descending;
			// Newest order date first, ties broken by name then first name.
			_lvSearchResults.SortColumns((int) LV_COLUMNS.OrderDate, (int) LV_COLUMNS.Name, (int) LV_COLUMNS.FirstName);

			_lvSearchResults.EndUpdate();

			if (_lvSearchResults.Items.Count > 0)
			{
				_lvSearchResults.Items[0].Selected = true;
				// The first item after sorting, not the first search result, becomes the selected
				// order.
				_Order = (Order) _lvSearchResults.Items[0].Tag;  //preselect first order
				_lvSearchResults.Activation = ItemActivation.OneClick;
			}
		}

		private void SetItemProperties(ListViewItem pOrderItem, Order pOrder)
		{
			// The order ident column and the tooltip both show "Überweisung" instead of the ident
			// when the order has a referral.
			pOrderItem.SubItems.Add(pOrder.HasUeberweisung ? "Überweisung" : pOrder.AnforderungsIdent);
            pOrderItem.SubItems.Add(pOrder.Patient.Name);
			pOrderItem.SubItems.Add(pOrder.Patient.FirstName);
			pOrderItem.SubItems.Add(pOrder.Patient.FormattedBirthDate);
			pOrderItem.SubItems.Add(pOrder.Lab.ShortKey);
			pOrderItem.SubItems.Add(pOrder.OrderDate.ToString("dd.MM.yyyy"));

			CostCenter cc = CostCenter.FindByID(pOrder.CostCenterID);
			pOrderItem.SubItems.Add(cc != null ? cc.Name : string.Empty);
			pOrderItem.SubItems.Add(pOrder.AbrechnungsTyp);

			//tooltip
			StringBuilder tooltipText = new StringBuilder();
			tooltipText.AppendLine(string.Format("{0}, {1} *{2}", pOrder.Patient.Name, pOrder.Patient.FirstName, pOrder.Patient.FormattedBirthDate));
			tooltipText.AppendLine(string.Format("Auftragsdatum: {0}, {1}, {2}", pOrder.OrderDate.ToString("dd.MM.yyyy"), 
				(pOrder.HasUeberweisung ? "Überweisung" : "Anforderungs-Ident: " + pOrder.AnforderungsIdent), 
				pOrder.AbrechnungsTyp));
			tooltipText.AppendLine("Befund(e): " + _Helper.GetFindingTypeDisplayValue(pOrder, true)); 
			pOrderItem.ToolTipText = tooltipText.ToString();

			// The Order stored in Tag is what the click and preselection handlers read back.
			pOrderItem.Tag = pOrder;
		}

		/// <summary>
		/// Determines of this Characters must be kept as the search string.
		/// </summary>
		/// <returns>the given string or null</returns>
		private string GetPatientString4Search()
		{
			// A single character is rejected by throwing, so the search aborts; an empty field is
			// allowed and means no patient filter. Because the start-search handler rethrows, the
			// user sees this wrapped in an ApplicationException.
			if (_tbPatient.Text.Length > 0 && _tbPatient.Text.Length < 2)
			{ 
				throw new Exception(SR.PatientSearchFieldToShort); // #6383
			}

			long number;

			//Search by Number #01483
			if (_tbPatient.Text.StartsWith("#") && long.TryParse(_tbPatient.Text.Substring(1), out number))
			{ 
				_SearchPatientByNumber = true;
				return _tbPatient.Text.Substring(1);
			}
			else if (long.TryParse(_tbPatient.Text.Substring(0), out number))
			{ 
				_SearchPatientByNumber = true;
				return _tbPatient.Text;
			}
			else
			{ 
				_SearchPatientByNumber = false;
				return _tbPatient.Text == string.Empty ? null : _tbPatient.Text;
			}
		}

		/// <summary>
		/// Determines the current period begin/end for search.
		/// </summary>
		/// <returns>two DateTime values or null's if no period should be kept</returns>
		private DateTime?[] GetPeriod4Search()
		{
			DateTime? begin = null;
			DateTime? end = null;
			DateTime?[] period = new DateTime?[2];

			if (_optPeriod.CheckedIndex == 0) //based on the date of the finding
			{
				DateTime eOrderDate = _DispFinding.Finding.OrderDateAsDate;
				end = eOrderDate;
				// The window ends at the finding's order date, time part kept, and starts at
				// midnight three days earlier, e.g. an order date of 10.05. 14:30 gives 07.05.
				// 00:00 to 10.05. 14:30.
				begin = end.Value.AddDays(-3).Date; 
			}
			else if (_optPeriod.CheckedIndex == 1) //last 14 days
			{
				// The end is today at midnight, so orders placed later today fall outside; begin
				// is 14 days before, e.g. 20.05. gives 06.05. to 20.05.
				end = DateTime.Now.Date;
				begin = end.Value.AddDays(-14).Date;
			}
			else if (_optPeriod.CheckedIndex == 2) //period of a quarter
			{
				LabHelper.QuarterItem quarter = (LabHelper.QuarterItem) _cbPeriodQuarter.SelectedItem;
				// The quarter helper supplies both bounds, so the begin/end assignment below is
				// skipped for this option.
				period = LabHelper.GetInstance().GetDatesFromQuarter(quarter);
				return period;
			}
			else if (_optPeriod.CheckedIndex == 3) //period in individual timing
			{
				begin = _dtPeriodFrom.DateTime.Date;
				end = _dtPeriodUntil.DateTime.Date;
			} 
			// With no option checked both bounds stay null, which means no period filter.
			period[0] = begin;
			period[1] = end;
			return period;
		}

		/// <summary>
		/// Determines the checked finding types for search.
		/// Initial value and the empty list means all types.
		/// </summary>
		/// <returns>String with comma separated values</returns>
		private string GetFindingTypes4Search()
		{
			StringBuilder findingTypes = new StringBuilder();
			if (_ckFinalFinding.Checked)
			{
				findingTypes.Append(Finding.GetFindingTypeMatch(FindingType.Archivbefund));
				findingTypes.Append(SEPARATOR); 
				findingTypes.Append(Finding.GetFindingTypeMatch(FindingType.Endbefund));
				findingTypes.Append(SEPARATOR); 
				findingTypes.Append(Finding.GetFindingTypeMatch(FindingType.Nachforderung));
				findingTypes.Append(SEPARATOR); 
			}
			if (_ckPartialFinding.Checked)
			{
				findingTypes.Append(Finding.GetFindingTypeMatch(FindingType.Teilbefund));
				findingTypes.Append(SEPARATOR); 
				findingTypes.Append(Finding.GetFindingTypeMatch(FindingType.VorlaeufigerBefund));
				findingTypes.Append(SEPARATOR);
			}
			string findingTypesStr = findingTypes.ToString();
			// Every appended code is followed by a separator, so only one trailing separator ever
			// needs trimming, e.g. "P,R," becomes "P,R".
			if (findingTypesStr.EndsWith(SEPARATOR))
			{
				findingTypesStr = findingTypesStr.Substring(0, findingTypesStr.Length - 1);
			}
			// An empty selection returns null, which means all types; "without finding" is passed
			// separately as WithoutFindings and never appears in this list.
			return findingTypesStr == string.Empty ? null : findingTypesStr;
		}

		/// <summary>
		/// Determines the order ident for search.
		/// </summary>
		/// <returns>The order ident or null if empty string.</returns>
		private string GetOrderIdent4Search()
		{
			return _tbAnforderungsIdent.Text == string.Empty ? null : _tbAnforderungsIdent.Text;
		}

		/// <summary>
		/// Resetting all controls to default values.
		/// </summary>
		private void SetSearchSettingsToDefault()
		{
			//period
			this._optPeriod.CheckedIndex = 0;

			//quarter
			InitCbxQuarters();

			//finding types
			this._ckFinalFinding.Checked = false;
			this._ckNoFinding.Checked = true;
			this._ckPartialFinding.Checked = true;			

			//search ident
			this._tbAnforderungsIdent.Text = string.Empty;

			//search patient
			this._tbPatient.Text = string.Empty;			
		}

		private void InitCbxQuarters()
		{
			LabHelper.QuarterItem[] items = null;

			this._cbPeriodQuarter.DataSource = null;
			this._cbPeriodQuarter.Items.Clear();
			
			// Eight quarters: index 0 is the quarter three months after today minus two years plus
			// 24 months, i.e. the current one, and index 7 is seven quarters back.
			items = new LabHelper.QuarterItem[8]; //all quarters from current quarter to two years before 
			DateTime tmpDate = DateTime.Now.AddYears(-2);
			
			for (int i = 1; i <= items.Length; i++)
			{  
				items[items.Length - i] = new LabHelper.QuarterItem(tmpDate.AddMonths(3 * i));
			}

			this._cbPeriodQuarter.Items.AddRange(items);
			// Index 0 holds the newest quarter because the loop fills the array back to front.
			this._cbPeriodQuarter.SelectedIndex = 0; //last quarter should be selected!
		}

		/// <summary>
		/// Reseting all components to normal mode.
		/// </summary>
		private void AfterSearchCompleted()
		{
			Cursor.Current = Cursors.Default;
			this.ResumeLayout();
		}

        #endregion

        /// <summary>
        /// Execute the search for orders.
        /// </summary>
        private void SearchOrders(bool pIsBackgroundSearch)
        {
			OrderSearchCriteria searchCriteria = new OrderSearchCriteria();

			//search for all checked finding types
			 searchCriteria.FindingTypes = GetFindingTypes4Search();
			 searchCriteria.WithoutFindings = _ckNoFinding.Checked;

			 //search for ident of order based on the text from the field
			 searchCriteria.AnforderungsIdent = GetOrderIdent4Search();

			 //search for patient based on the text from the field
			 searchCriteria.PatientSearchString = GetPatientString4Search();
			 // This must follow GetPatientString4Search, which sets _SearchPatientByNumber as a
			 // side effect; reading the flag first would use the previous search's mode.
			 searchCriteria.SearchPatientByNumber = _SearchPatientByNumber;

			 if (_SearchPatientByNumber)
				 searchCriteria.PatientNumber = long.Parse(GetPatientString4Search());

            //search for chosen period
             DateTime?[] period = GetPeriod4Search();
             searchCriteria.PeriodBegin = period[0];
             searchCriteria.PeriodEnd = period[1];

			//search is started
			_Mediator.PerformOrderSearch(searchCriteria, pIsBackgroundSearch);
        }

		#endregion

		#region event handling

		private void _ubStartSearch_Click(object sender, EventArgs e)
		{
			//Check if eine Zeitraum von ist gesetzt und Zeitraum bis nicht?
			if (this._optPeriod.CheckedIndex == 3)
			{
				// Only the custom range needs date validation; the other options derive their
				// dates themselves.
				if (_dtPeriodFrom.Value == null || _dtPeriodUntil.Value == null)
				{
					MessageDialog.ShowError(AppRuntime.MainWindow, SR.SearchValidateDateEmpty); //#6389
					return;
				}

				if (_dtPeriodFrom.Value != null && _dtPeriodUntil.Value != null && (DateTime) _dtPeriodFrom.Value > (DateTime) _dtPeriodUntil.Value)
				{
					MessageDialog.ShowError(AppRuntime.MainWindow, SR.SearchValidateDate); //#6387
					return;
				}
			}
				
			//Check if eine BefundArt ausgewählt ist
			if (!(_ckNoFinding.Checked || _ckPartialFinding.Checked || _ckFinalFinding.Checked))
			{
				MessageDialog.ShowError(AppRuntime.MainWindow, SR.SearchValidateFindingType); //#6384
				return;
			}

			using (new CursorControl())
			{
				try
				{
					SearchOrders(false);
				}
				catch (Exception ex)
				{
					// Any search failure, including the short patient text, reaches the caller as
					// an ApplicationException with the original as inner exception.
					throw new ApplicationException(SR.OrderSearchExceptionMsg, ex);
				}
			}
		} 

		/// <summary>
		/// The orders are ready to show. Displaying and activating the first entry.
		/// </summary>
		private void onOrderSearchCompleted(Object sender, EventArgs pArgs)
		{
            List<Order> orders = _Mediator.OrderSearchResult;
            // A null result means the search failed; an empty list clears the previous list view
            // contents and the selected order.
            if (orders == null)
            {
                throw new ApplicationException(SR.ErrorOccuredInSearch);
            }
            else
            {
                _Order = null;
                this.SuspendLayout();
                FillListView();
                this.ResumeLayout();
            }

			//To show "no" if nothing is displayed
            Control control = this.Parent;
            // Walks up until the hosting FrmManualAssignment is found; this control must always
            // sit inside one, otherwise the loop reaches a null parent and throws.
            while (!(control is FrmManualAssignment))
                control = control.Parent;

            (control as FrmManualAssignment).EnableDisableControls();
		}

		private void _lvSearchResults_Click(object sender, EventArgs e)
		{
			// Assumes a click always leaves one item selected; MultiSelect is off so at most one
			// exists.
			_Order = (Order) _lvSearchResults.SelectedItems[0].Tag;

			//To be secure that displayed information is correct
            Control control = this.Parent;
            while (!(control is FrmManualAssignment))
                control = control.Parent;

            (control as FrmManualAssignment).EnableDisableControls();
		}

		private void _lvSearchResults_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
		{
			_toolTip.SetToolTip(_lvSearchResults, e.Item.ToolTipText);
		}

		private void _optPeriod_ValueChanged(object sender, EventArgs e)
		{
			// Eingangsdatum / Letzte 14 Tage
			if (_optPeriod.CheckedIndex == 0 || _optPeriod.CheckedIndex == 1)
			{
				_cbPeriodQuarter.Enabled = false;
				_dtPeriodFrom.Enabled = false;
				_dtPeriodUntil.Enabled = false;
				// Clearing the editors makes them null, which the start-search validation would
				// reject if the custom range were chosen without new dates.
				_dtPeriodFrom.Value = string.Empty;
				_dtPeriodUntil.Value = string.Empty;
			}

            // Quartal
            if (_optPeriod.CheckedIndex == 2)
            {
                _cbPeriodQuarter.Enabled = true;
                _dtPeriodFrom.Enabled = false;
                _dtPeriodUntil.Enabled = false;
                _dtPeriodFrom.Value = string.Empty;
                _dtPeriodUntil.Value = string.Empty;
            }

			// von
			if (_optPeriod.CheckedIndex == 3)
			{
				_cbPeriodQuarter.Enabled = false;
				_dtPeriodFrom.Enabled = true;
				_dtPeriodUntil.Enabled = true;
				// Choosing the custom range prefills both dates with today so the validation
				// passes immediately.
				_dtPeriodFrom.Value = DateTime.Today;
				_dtPeriodUntil.Value = DateTime.Today;
			}
		}

		#endregion
	}

	#endregion

}
