using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.HausarztPlus.Analyses;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Infragistics.Win.UltraWinGrid;
using Dorrezo.Evlerio.Client.DocumentView;

namespace Dorrezo.Evlerio.Module.HausarztPlus.Accounting
{
	/// <summary>
	/// Represents the presenter for the MultiMorbiLogView.
	/// </summary>
	public class MultiMorbiLogPresenter
	{
		/// <summary>
		/// The _ view.
		/// </summary>
		private IMultiMorbiLogView _View;
        
		/// <summary>
		/// Initializes a new instance of the MultiMorbiLogPresenter class.
		/// </summary>
		/// <param name="view">
		/// The view.
		/// </param>
		public MultiMorbiLogPresenter(IMultiMorbiLogView view)
		{
			_View = view;
		}
        
		/// <summary>
		///     The initialize data.
		/// </summary>
		internal void InitializeData()
		{
			// The header fields are cleared or filled first; SetData then fills the table and may
			// change the filter and caption before the table is bound.
			if (_View.Response == null)
			{
				InitializeEmpty();
			}
			else
			{
				SetLogData();
			}

			var table = CreateTable();

			// Without a response the grid is bound to an empty table that still has all columns,
			// so the header and sort setup finds them.
			if (_View.Response != null)
			{
				SetData(table);
			}

			_View.DataSource = table;
		}

        /// <summary>
        /// Shows only cases/patients with a given number of special cypher requests.
        /// </summary>
        /// <param name="number"> Number of special cyphers. If 0, all will be shown. if -1 all will be shown above of 3.</param>
        internal void ShowNoOf(int number)
        {
            if (_View.Response == null)
            {
                InitializeEmpty();
            }
            else
            {
                SetLogData();
            }

            var table = CreateTable();

            if (_View.Response != null)
            {
                SetData(table, number);
            }

            _View.DataSource = table;
        }

		/// <summary>
		/// The set header caption.
		/// </summary>
		/// <param name="layout">
		/// The layout.
		/// </param>
		internal void SetHeaderCaption(UltraGridLayout layout)
		{
			layout.Bands[0].Columns["contract"].Header.Caption = SR.ErrorLogView_HeaderContract_Caption;
			layout.Bands[0].Columns["yearquarter"].Header.Caption = SR.MultiMorbiLogView_Header_YearQuarter;
			layout.Bands[0].Columns["patient"].Header.Caption = SR.ErrorLogView_HeaderPatient_Caption;
			layout.Bands[0].Columns["diagnoses"].Header.Caption = SR.MultiMorbiLogView_Header_Diagnoses;
			layout.Bands[0].Columns["message"].Header.Caption = SR.MultiMorbiLogView_Header_ClinicalPictures;
			layout.Bands[0].Columns["groups"].Header.Caption = SR.MultiMorbiLogView_Header_Groups;
		}

		/// <summary>
		///     Initializes the sortation for the logs.
		///     The logs are sorted in the following order:
		///     - contract
		///     - year/quarter
		///     - patient name
		/// </summary>
		/// <param name="layout">
		/// The layout used in the control.
		/// </param>
		internal void InitializeSortedColumns(UltraGridLayout layout)
		{
			layout.Bands[0].SortedColumns.Clear();
			// false sorts ascending; clearing first keeps earlier sorts from stacking.
			layout.Bands[0].SortedColumns.Add("contract", false);
			layout.Bands[0].SortedColumns.Add("yearquarter", false);
			layout.Bands[0].SortedColumns.Add("patient", false);
		}

		/// <summary>
		/// The get grid column width.
		/// </summary>
		/// <returns>
		/// The <see cref="SortedList"/>.
		/// </returns>
		internal static SortedList<string, int> GetGridColumnWidth()
		{
			return new SortedList<string, int> {
				{ "contract", 5 }, 
				{ "yearquarter", 5 }, 
				{ "patient", 15 },
				{ "diagnoses", 25 }, 
				{ "message", 40 }, 
				{ "groups", 10 }
			};
		}

		/// <summary>
		/// The open patient document.
		/// </summary>
		/// <param name="patientId">
		/// The patient id.
		/// </param>
		internal void OpenPatientDocument(long patientId)
		{
			// - open patientcode view
			var service = ServiceManager.GetService<IPatientRecordService>();
			service.OpenPatientDocument(patientId, PatientSubviewChoice.None, false);
		}

		/// <summary>
		///     The on show user interface.
		/// </summary>
		internal void OnShowUI()
		{
			// enable command of ribbon
			var uiService = ServiceManager.GetService<IUIService>();
			// Binding the ribbon cancel command to CloseDocument closes this child window.
			var info = uiService.BindCommand("ribbon.cancel", "Patient.RootData.Cancel", CloseDocument);
			info.Enabled = true;

			((ContractAccountingDocument)_View.AccountingDocument).SetLongTitle(
				string.Format("{0} ({1})", SR.ContractAccountingDocument_Caption, SR.MultiMorbiLogView_Caption));
		}
        
		/// <summary>
		/// The initialize empty.
		/// </summary>
		private void InitializeEmpty()
		{
			// All header strings are set to empty rather than null, and the time suffix is hidden.
			_View.CreationDate = _View.CreationTime = _View.CreatorMemberId = _View.CreatedFor = _View.CreatorName = string.Empty;
			_View.TimePostfixVisibility = false;
		}
        
		/// <summary>
		/// The set log data.
		/// </summary>
		private void SetLogData()
		{
			_View.CreatorName = World.Instance.CurrentUser.Name;
			var buffer = new StringBuilder();
			var buffer1 = new StringBuilder();

			// A care provider id of -1 means the log covers every logged care provider of the cost
			// center.
			if (_View.CareProviderId == -1)
			{
				var careProviders = this.GetCareProvider();
			
				buffer.AppendLine(string.Format(SR.ErrorLogControl_AllCareProvidersFromCostCenter, CostCenter.FindByID(_View.CostCenterId)));
				if (careProviders.Count > 0)
				{
					// fill careProvider-String
					var i = 0;
					foreach (CareProvider careProvider in careProviders)
					{
						buffer.Append(careProvider.ToString());
						buffer1.Append(string.Format("({0}) {1}", careProvider.Token, careProvider.HAEV_Mitgliedsnummer));
						// Separators go only between entries, so there is no trailing comma.
						if (i < careProviders.Count - 1)
						{
							buffer.Append(", ");
							buffer1.Append(", ");
						}

						i++;
					}
				}
			}
			else
			{
				// The found provider is used without a null check, so an unknown id makes this
				// step throw.
				var careProvider = CareProvider.FindByID(_View.CareProviderId);
				buffer.Append(careProvider.ToString());
				buffer1.Append(string.Format("({0}) {1}", careProvider.Token, careProvider.HAEV_Mitgliedsnummer));
			}
			
			_View.CreatedFor = buffer.ToString();
			_View.CreatorMemberId = buffer1.ToString();
			// Date and time use the current culture's short formats.
			_View.CreationDate = _View.LogDate.ToShortDateString();
			_View.CreationTime = _View.LogDate.ToShortTimeString();
			_View.TimePostfixVisibility = true;
		}
        
		/// <summary>
		/// The get care provider.
		/// </summary>
		/// <returns>
		/// The careproviders <see cref="List"/>.
		/// </returns>
		private List<CareProvider> GetCareProvider()
		{
			var result = new List<CareProvider>();

			foreach (long loggedCareProvider in _View.LoggedCareProvider)
			{
				// FindByID results are added as returned, so the list keeps one entry per logged
				// id, including duplicates.
				result.Add(CareProvider.FindByID(loggedCareProvider));
			}

			return result;
		}

		#region Gridbuilder

		/// <summary>
		///     The create table.
		/// </summary>
		/// <returns>
		///     The <see cref="DataTable" />.
		/// </returns>
		private DataTable CreateTable()
		{
			var table = new DataTable {
				Columns = {
					{ "contract", typeof(string) }, 
					{ "yearquarter", typeof(string) }, 
					{ "patient", typeof(string) },
					{ "diagnoses", typeof(string) },
					{ "message", typeof(string) }, 
					{ "groups", typeof(string) }, 
					{ "patientId", typeof (long) },
                    { "specialcyphercount", typeof (int) }
				}
			};

			return table;
		}

		/// <summary>
		/// Creates the rows for the gridview
		/// </summary>
		/// <param name="table">Gridtable</param>
		/// <param name="numberOf">Number, describes how many Special Cyphers a patient may have.
		/// If 0 no special filter will be applied.
		/// If -1 all Cyphers with more than 3 Order will be selected</param>
		private void SetData(DataTable table, int numberOf = 0)
		{
			var requestsWithHausarztPlus = false;
			if (_View.Response != null)
			{
				foreach (ClinicalPictureResponse response in _View.Response)
				{
					var quarter = new Quarter((QuarterIndex)response.Quarter, response.Year);
					var contract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(
							response.CostCenterId,
							response.Contract,
							quarter.GetStartDate());
					foreach (ClinicalPicturePatientResponse patient in response.Patients)
					{
                        if (numberOf != 0)
                        {
                            // With 0 every patient is kept. With a positive number only patients
                            // with exactly that many clinical pictures are kept. With -1 only
                            // patients with more than three are kept; any other negative number
                            // keeps none.
                            if (!patient.ClinicalPictures.Count.Equals(numberOf) && (numberOf != -1 || patient.ClinicalPictures.Count <= 3))
                                continue;
                        }
						/*
                        * A patient is listed if the contract is found but does not offer the request of
                        * clinical pictures.
                        * 
                        * Or if a patient has at least 3 clinical pictures, it will appear in the list anyway, so
                        * the list should not care whether SW-Functions for integrated care are available or not
                        */
						
                        if (((contract != null) && 
                            !contract.hasSoftwareFunction(response.CostCenterId, "ABRD1546")) ||
                            (patient.ClinicalPictures.Count >= 3))
							{
								// set flag, that request of hausarzt+ was made within this quarter							
								if ((contract != null) && (contract.hasSoftwareFunction(response.CostCenterId, "ABRD1015")))							
									requestsWithHausarztPlus = true;
														
								var row = table.NewRow();
								row["patient"] = patient.PatientName;
								row["contract"] = response.Contract;
								// Year and quarter are formatted as year slash quarter, so 2023
								// and 2 give "2023/2".
								row["yearquarter"] = response.Year + "/" + response.Quarter;
								row["diagnoses"] = patient.AllDiagnoses;
								row["message"] = patient.AllClinicalPictures;
								// Codes are joined on one line so the grid cell stays single-line.
								row["groups"] = patient.AllClinicalPictureCodes.Replace(Environment.NewLine, "; ");
								// PatientId is converted so the row fits the long column that
								// OpenPatientDocument later receives.
								row["patientId"] = Convert.ToInt64(patient.PatientId);
                                row["specialcyphercount"] = patient.SpecialCypherCount;
								table.Rows.Add(row);
							}
					}

					// The flag is also set when no patient of this response was listed, so an
					// empty result can still enable the filter.
					if (!requestsWithHausarztPlus)
						if ((contract != null) && (contract.hasSoftwareFunction(response.CostCenterId, "ABRD1015")))
							requestsWithHausarztPlus = true;        
				}
    		}
      
			// only toggle filter if user has validated contracts with B-Hausarzt to ensure that no own clinical pictures are shown
			_View.ShowFilter(requestsWithHausarztPlus);
		    			
			// With no accounting document the caption is left unchanged; the row count appears in
			// the subview caption only when rows exist.
			if ((_View.AccountingDocument != null) && (table != null))
			{
				if (table.Rows.Count > 0)
					_View.AccountingDocument.ChildWindow.ChangeSubViewCaption(
						MultiMorbiLogView.DefaultSubViewKey, MultiMorbiLogView.DefaultSubViewCaption + " (" + table.Rows.Count + ")");
				else
					_View.AccountingDocument.ChildWindow.ChangeSubViewCaption(
						MultiMorbiLogView.DefaultSubViewKey, MultiMorbiLogView.DefaultSubViewCaption);
			}
		}

		#endregion

		/// <summary>
		/// The close document.
		/// </summary>
		/// <param name="sender">
		/// The sender.
		/// </param>
		/// <param name="e">
		/// The event args.
		/// </param>
		private void CloseDocument(object sender, CommandEventArgs e)
		{
			// This assumes the accounting document is set whenever the cancel command fires.
			_View.AccountingDocument.ChildWindow.Close();
		}
	}
}
