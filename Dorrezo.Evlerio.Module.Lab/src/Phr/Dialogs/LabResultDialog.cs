/*
 * Lets the user enter values for the test idents of an internal laboratory into the first finding
 * of an order, then saves the order and that finding. The constructor keeps only internal labs
 * that have test idents. When no order is passed and such a lab exists, it builds a new order for
 * the current patient, care provider and schein, with one finding whose results are seeded from
 * the first lab. One TestIdentUC row is shown per test ident: edits write back to the matching
 * result, and switching labs rebuilds both results and rows. On OK, empty results are confirmed
 * away, then the order is saved, then the finding with the returned order ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using System.Linq;

namespace Dorrezo.Evlerio.Module.Lab.Phr.Dialogs
{
	public partial class LabResultDialog : DialogBase
	{
		private LabHelper _LabHelper = LabHelper.GetInstance();
		private Order _Order;
		private LabService _LabService = new LabService();
		private List<Laboratory> _LabList = new List<Laboratory>();
		private IUserManagementService _UmService;
		private IPatientRecordService _PhrService;
		private IScheinManagementService _SmService;
		/// <summary>
		/// True only while InitializeForm fills the controls, so both change handlers ignore events
		/// raised by that setup.
		/// </summary>
		private Boolean _SetByPrg = false;

		public LabResultDialog(Order order)
		{
			InitializeComponent();

			CancelButtonVisible = true;

			_UmService = ServiceManager.GetService<IUserManagementService>();
			_PhrService = ServiceManager.GetService<IPatientRecordService>();
			_SmService = ServiceManager.GetService<IScheinManagementService>();
			_LabList = _LabService.LoadLabList();
			if (_LabList != null)
			{
				// With no lab left after this filter, no new order is built and the dialog opens
				// without rows unless an order was passed in.
				_LabList.RemoveAll(p => !p.Internal || p.TestIdents == null || p.TestIdents.Count == 0);
			}

			_Order = order;
			// _Order stays null when nothing was passed and no usable lab exists; the later null
			// checks cover that case.
			if (_Order == null && _LabList != null && _LabList.Count > 0)
			{
				_Order = new Order();
				_Order.AnforderungsIdent = String.Empty;
				_Order.CareProviderID = ((Party)_UmService.SelectedCareProvider).ID;
				_Order.CostCenterID = _UmService.GetSelectedCostCenter().ID;
				_Order.FindingList = new List<Finding>();
				_Order.Lab = _LabList[0];
				_Order.LANR = _UmService.SelectedCareProviderNumber.Value[0];
				_Order.OrderDate = DateTime.Today;

				_Order.Patient = _PhrService.CurrentPatient;
				_Order.Schein = _SmService.CurrentSchein;

				((AbstractPatientRecordEntryDetail)_Order).SystemEntryType = SystemEntryType.Lab;
				_Order.CreatePatientRecordEntry = true;

				Finding f = new Finding();

				f.AnforderungsIdent = String.Empty;
				f.CostCenterID = _Order.CostCenterID;

				// Stored as a separator-free string of two-digit day, two-digit month and
				// four-digit year; OnOkButtonClick rewrites it from the picker.
				f.FindingDate = _Order.OrderDate.ToString("ddMMyyyy");
				f.FindingTypeAsRead = Finding.GetFindingTypeMatch(FindingType.Endbefund);

				f.Laboratory = _Order.Lab;
				f.PatientBirthDate = _Order.Patient.BirthDate;
				f.PatientFamilyName = _Order.Patient.Name;
				f.PatientFirstName = _Order.Patient.FirstName;
				f.PatientGender = ((Int32)_Order.Patient.Gender).ToString();
				f.PatientHouseNumber = _Order.Patient.HausNummer;
				f.PatientNameAffix = _Order.Patient.NameAffix;
				f.PatientPostfach = _Order.Patient.PostFach;
				f.PatientPostfachOrt = _Order.Patient.PostFachCity;
				f.PatientPostfachPLZ = _Order.Patient.PostFachZipCode;
				f.PatientPostfachWLC = _Order.Patient.PostFachWLC;
				f.PatientTitle = _Order.Patient.Title;
				f.PatientVorsatzWort = _Order.Patient.VorsatzWort;

				f.CurrentMappingState = MappingState.ManuallyMapped;

				f.Results = new List<Result>();

				_Order.AddFinding(f);

				// Satzart and the empty results are set before ResetHasChanges, so the freshly
				// built order starts out as unchanged.
				SetFindingSatzArt();
				SetResults();

				_Order.ResetHasChanges();
			}

			ClearAllTestIdentRows();
			FillTestIdentRows();

			InitializeForm();
		}

		internal void ClearAllTestIdentRows()
		{
			// Runs backwards because removing from Controls shifts later indices. The handler is
			// detached before disposal so a removed row can no longer write into the order.
			for (int i = tlpTestIdents.Controls.Count - 1; i >= 0; i--)
			{
				if (tlpTestIdents.Controls[i] is TestIdentUC)
				{
					TestIdentUC ti = tlpTestIdents.Controls[i] as TestIdentUC;
					ti.TestIdentChanged -= TestIdentControl_TestIdentChanged;

					tlpTestIdents.Controls.Remove(ti);
					ti.Dispose();
				}
			}

			// Resetting the row count and styles lets FillTestIdentRows count rows up from zero
			// again.
			tlpTestIdents.RowCount = 0;
			tlpTestIdents.RowStyles.Clear();
		}

		/// <summary>
		/// Adds one row per test ident of the current lab, each with an absolute height of the
		/// control height plus 2, and scrolls to the bottom after each add.
		/// </summary>
		private void FillTestIdentRows()
		{
			if (_Order != null && _Order.Lab != null)
			{
				foreach (TestIdent ti in _Order.Lab.TestIdents)
				{
					TestIdentUC ucTestIdent = new TestIdentUC();
					ucTestIdent.TestIdentChanged += TestIdentControl_TestIdentChanged;

					tlpTestIdents.RowCount += 1;

					tlpTestIdents.RowStyles.Add(new RowStyle(SizeType.Absolute, ucTestIdent.Height + 2));
					tlpTestIdents.Controls.Add(ucTestIdent, 0, tlpTestIdents.RowCount - 1);

					tlpTestIdents.AutoScrollPosition = new Point(0, tlpTestIdents.VerticalScroll.Maximum);

					// A value already held by the first finding's result with the same short ident
					// is copied onto the test ident, so the row shows it. After a lab switch,
					// SetResults has emptied these values.
					if (_Order.FindingList != null && _Order.FindingList[0].Results != null)
					{
						Result r = _Order.FindingList[0].Results.Find(p => p.TestIdent.Equals(ti.Short));
						if (r != null)
						{
							ti.ResultValue = r.ResultValue;
						}
					}

					// Assigned only after the value is copied, so the control receives the test
					// ident with its result value already set.
					ucTestIdent.TestIdent = ti;
				}
			}
		}

		private void InitializeForm()
		{
			_SetByPrg = true;

			Boolean hideName = false;

			if (_UmService != null)
			{
				// A search flag of 0 makes the title show the patient through
				// NamePatientNumber(true).
				if (_UmService.GetPatientSearchFlagByUser(World.Instance.CurrentUser) == 0)
				{
					hideName = true;
				}
			}
            
			if (_Order != null)
			{
				this.Text = String.Format(SR.LabResultDialog_Title, _Order.Patient.NamePatientNumber(hideName));
			}

			// Rebinding can raise SelectedIndexChanged; _SetByPrg keeps that from replacing the
			// order's lab and results.
			cmbLaboratory.Items.Clear();
			cmbLaboratory.DataSource = null;
			cmbLaboratory.DataSource = _LabList;
			cmbLaboratory.DisplayMember = "Name";
			cmbLaboratory.ValueMember = "LabID";

			if (_Order != null)
			{
				if (_Order.Lab.LabID > 0)
				{
					cmbLaboratory.SelectedValue = _Order.Lab.LabID;
				}
				dtpDate.Value = _Order.OrderDate;
				// Together with the designer's MinDate, this limits the picker to dates up to
				// today.
				dtpDate.MaxDate = DateTime.Today;
			}
            
			_SetByPrg = false;
		}

		/// <summary>
		/// Only the first finding is changed; a lab type outside the three cases leaves its Satzart
		/// as it was.
		/// </summary>
		private void SetFindingSatzArt()
		{
			if (_Order != null && _Order.Lab != null && _Order.FindingList != null && _Order.FindingList.Count > 0)
			{
				switch (_Order.Lab.LabType)
				{
					case LabType.External_LGPKrebs:
						_Order.FindingList[0].Satzart = 8201;
						break;
					case LabType.External_MB:
						_Order.FindingList[0].Satzart = 8202;
						break;
					case LabType.Internal:
						_Order.FindingList[0].Satzart = 8204;
						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Clears any existing results and builds one empty result per test ident, copying bounds,
		/// description, short ident and unit. Values entered before a lab switch are therefore
		/// discarded.
		/// </summary>
		private void SetResults()
		{
			if (_Order != null && _Order.Lab != null && _Order.Lab.TestIdents != null && _Order.FindingList != null && _Order.FindingList.Count > 0)
			{
				if (_Order.FindingList[0].Results == null)
				{
					_Order.FindingList[0].Results = new List<Result>();
				}

				_Order.FindingList[0].Results.Clear();

				foreach (TestIdent ti in _Order.Lab.TestIdents)
				{
					Result r = new Result();
					r.ReferenceRangeLowerBound = ti.ReferenceRangeLowerBound;
					r.ReferenceRangeUpperBound = ti.ReferenceRangeUpperBound;

					r.ResultValue = String.Empty;
					r.Testdescription = ti.Description;
					r.TestIdent = ti.Short;
					r.UnitOfMeasure = ti.UnitOfMeasure;

					_Order.FindingList[0].Results.Add(r);
				}
			}
		}

		/// <summary>
		/// The order and its first finding are pointed at the new lab before results are rebuilt.
		/// The rows are rebuilt last because FillTestIdentRows reads from the new results.
		/// </summary>
		private void cmbLaboratory_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!_SetByPrg && _Order != null && _Order.FindingList != null && _Order.FindingList.Count > 0)
			{
				Laboratory l = cmbLaboratory.SelectedItem as Laboratory;
				_Order.Lab = l;
				_Order.FindingList[0].Laboratory = l;

				SetFindingSatzArt();
				SetResults();

				ClearAllTestIdentRows();
				FillTestIdentRows();
			}
		}

		/// <summary>
		/// Copies the row's value into the matching result and recomputes BoundaryValueIndicator.
		/// For example, with bounds "10" and "20", a value of "8" gives "-", "25" gives "+", and
		/// "15" gives empty. A non-numeric value leaves the indicator empty, and a bound that is
		/// empty or fails to parse is not checked.
		/// </summary>
		private void TestIdentControl_TestIdentChanged(Object sender, EventArgs e)
		{
			if (!_SetByPrg && _Order != null && _Order.FindingList != null && _Order.FindingList.Count > 0 &&
				_Order.FindingList[0] != null && _Order.FindingList[0].Results != null)
			{
				TestIdentUC tiUC = sender as TestIdentUC;
				if (tiUC != null)
				{
					Result r = _Order.FindingList[0].Results.Find(p => p.TestIdent.Equals(tiUC.TestIdent.Short));
					if (r != null)
					{
						r.ResultValue = tiUC.TestIdent.ResultValue;

						r.BoundaryValueIndicator = String.Empty;
						Double d = 0;
						Double lower = 0;
						Double upper = 0;
						Double? dLower = null;
						Double? dUpper = null;

						if (Double.TryParse(r.ResultValue, out d))
						{
							if (!String.IsNullOrEmpty(r.ReferenceRangeLowerBound))
							{
								if (Double.TryParse(r.ReferenceRangeLowerBound, out lower))
								{
									dLower = lower;
								}
							}
							if (!String.IsNullOrEmpty(r.ReferenceRangeUpperBound))
							{
								if (Double.TryParse(r.ReferenceRangeUpperBound, out upper))
								{
									dUpper = upper;
								}
							}

							if (dLower.HasValue)
							{
								if ((d < dLower.Value))
								{
									r.BoundaryValueIndicator = String.Concat("-");
									// Returns here, so a value below the lower bound never reaches
									// the upper-bound check.
									return;
								}
							}

							if (dUpper.HasValue)
							{
								if ((d > dUpper.Value))
								{
									r.BoundaryValueIndicator = String.Concat("+");
								}
							}
						}
					}
				}
			}
		}

		protected override void OnOkButtonClick(CancelEventArgs e)
		{
			bool addOrder = true;

			if (!e.Cancel && (_Order != null))
			{
				if (_Order.FindingList != null && _Order.FindingList.Count > 0 && _Order.FindingList[0] != null &&
					_Order.FindingList[0].Results != null)
				{

					Boolean empty = false;

					// Stops at the first empty value, so empty ends up true if any result is
					// empty.
					foreach (Result r in _Order.FindingList[0].Results)
					{
						empty = String.IsNullOrEmpty(r.ResultValue);
						if (empty)
						{
							break;
						}
					}

					if (empty)
					{
						// Answering No keeps the dialog open. Yes drops every empty result; if
						// none remain, the save is skipped while e.Cancel stays false.
						e.Cancel = MessageDialog.YesNo(this, SR.Lab_InternalLabOrder_TestIdentMissing, MessageBoxDefaultButton.Button1) == DialogResult.No;

						if (!e.Cancel)
						{
							_Order.FindingList[0].Results.RemoveAll(p => String.IsNullOrEmpty(p.ResultValue));

							if (_Order.FindingList[0].Results.Count == 0)
							{
								addOrder = false;
								MessageDialog.ShowInformation(SR.Lab_InternalLabOrder_NoTestIdent);
							}
						}
					}
				}
			}

			if (addOrder && !e.Cancel && _Order != null)
			{
				// The picker date overrides the order date and both date strings on the finding.
				_Order.OrderDate = dtpDate.Value;

				if (_Order.FindingList[0].Order == null)
				{
					_Order.FindingList[0].Order = new Order();
				}

				_Order.FindingList[0].FindingDate = dtpDate.Value.ToString("ddMMyyyy");
				_Order.FindingList[0].OrderDate = dtpDate.Value.ToString("ddMMyyyy");

				_Order.FindingList[0].RecordLength = 0;

				// The finding is saved only after SaveOrder returns a positive ID, which is first
				// written to the order and to the finding's order. The health record is reloaded
				// whether or not either save ran.
				Int64? ret = _LabService.SaveOrder(_Order);
				if (ret.HasValue && ret.Value > 0)
				{
					_Order.OrderID = ret.Value;
					_Order.FindingList[0].Order.OrderID = ret.Value;
					ret = _LabService.SaveFinding(_Order.FindingList[0]);
				}

				_PhrService.ReloadElectronicHealthRecord(_Order.Patient);
			}

			if (!e.Cancel)
			{
				// Service references are dropped only when the dialog is not cancelled, so a No
				// answer keeps them for a later OK.
				_LabService = null;
				_PhrService = null;
				_SmService = null;
				_UmService = null;
			}

			base.OnOkButtonClick(e);
		}

	}
}
