/*
 * Shows catalog search results (diagnosis codes or OPS codes) in a tree and acts on the chosen
 * nodes for the current patient: it assigns them, records diagnoses as permanent, adds them to a
 * category or opens the shortcut dialog. OnLoad copies the mode, user id and patient from the
 * search window and the patient record service, and every handler reads that state. Double-click,
 * Enter and the context menu lead into the same private actions. When the active sub view's
 * quick-input stack has DiagnoseSearch on top, double-click and Enter pop that entry and take the
 * permanent-diagnosis path. The mouse and key handlers then clear the PHR stack, and most actions
 * end by refreshing the parent window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Diagnoses.KRW;
using Dorrezo.Evlerio.Beo.Ops;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses;
using Dorrezo.Evlerio.Win;
using Dorrezo.Common;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Search
{
	/// <summary>
	/// This control shows the found codes in a tree structure.
	/// </summary>
	[ToolboxItem(false)]
	public class DiagnosesOpsSearchResultsControlCatalog : DiagnosesSearchResultsControlCatalog
	{
		/// <summary>
		/// The patient to asssign diagnosis or ops to.
		/// </summary>
		private Dorrezo.Evlerio.Beo.PatientManagement.Patient _Patient;

		/// <summary>
		/// If Schein diagnosis - true, else if Schein ops - false.
		/// </summary>
		private bool _IsDiagnosis;

		/// <summary>
		/// The current user's id.
		/// </summary>
		private long _UserId;

		/// <summary>
		/// SmService
		/// </summary>
		private IScheinManagementService SmService
		{
			// Resolves the service on first use and caches it in _SmService, so later reads skip
			// the lookup.
			get
			{
				if (_SmService == null)
				{
					_SmService = ServiceManager.GetService<IScheinManagementService>();
					if (_SmService == null)
					{
						// An unregistered service is a hard failure: every caller of SmService,
						// including AssignToCategory, stops with this exception.
						throw new Exception("sm service not found.");
					}
				}
				return _SmService;
			}
		}

		/// <summary>
		/// Smservice
		/// </summary>
		private IScheinManagementService _SmService;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Constructor
		/// </summary>
		public DiagnosesOpsSearchResultsControlCatalog()
		{
			// Builds the context menu whose tools the mouse and toolbar handlers reach by index.
			InitializeComponent();
		}
		/// <summary>
		/// Called when [load].
		/// </summary>
		/// <param name="e">Eventsarg</param>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The hosting search window must be a DiagnosesSearchWindow, or this cast throws; it
			// is the only source of the mode and user id.
			DiagnosesSearchWindow window = (DiagnosesSearchWindow)SearchChildWindow.SearchWindow;
			IPatientRecordService patientRecordService = (IPatientRecordService)ServiceManager.GetService(typeof(IPatientRecordService));
			IPatientManagementService patientManagementService = ServiceManager.GetService<IPatientManagementService>();
			_IsDiagnosis = window.IsDiagnosis;
			_UserId = window.UserId;
			// Without a current patient, _Patient keeps its previous value, which is null on a
			// fresh control, and then the double-click, Enter and most menu items do nothing.
			if (patientRecordService.CurrentPatient != null)
			{
				_Patient = patientRecordService.CurrentPatient;
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">True</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Handles the DoubleClick event of the control.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The EventArgs.</param>
		protected override void UltraTreeResults_DoubleClick(object sender, EventArgs e)
		{
			// Only a left-button double-click counts; other buttons and non-mouse double-clicks
			// are ignored.
			if (e is MouseEventArgs && ((MouseEventArgs)e).Button == MouseButtons.Left)
			{
				IPatientRecordService prService = ServiceManager.GetService<IPatientRecordService>();

				UltraTreeNode node = GetNodeToProcessAfterDoubleClick(e);
				if (node != null && _Patient != null)
				{
					// A DiagnoseSearch entry on top of the quick-input stack means the search
					// serves a permanent-diagnosis entry, so it is popped and the selected nodes
					// become permanent diagnoses instead of being assigned.
					if (prService != null && prService.PeekQuickInputSystemEntryTypeToStack(LayoutManager.ActiveChildWindow.ActiveSubView) != null && prService.PeekQuickInputSystemEntryTypeToStack(LayoutManager.ActiveChildWindow.ActiveSubView).Value == SystemEntryType.DiagnoseSearch)
					{
						prService.PopQuickInputSystemEntryTypeToStack(LayoutManager.ActiveChildWindow.ActiveSubView);
						SelectAsPermanentDiagnosis();
					}
					else
					{
						// Passing the clicked node limits the assignment to that single node,
						// whatever else is selected.
						AssignDiagnosisOpsToPatient(node);
					}

					// The PHR stack is cleared after either path.
					DiagnosisOpsSearch.ClearPhrStack();
				}
			}
		}
		/// <summary>
		/// Handles the KeyDown event of the control.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The KeyEventArgs.</param>
		protected override void UltraTreeResults_KeyDown(object sender, KeyEventArgs e)
		{
			// The base class handles the key first; only Return with a selection and a patient
			// triggers an action here.
			base.UltraTreeResults_KeyDown(sender, e);
			IPatientRecordService prService = ServiceManager.GetService<IPatientRecordService>();
			if (e.KeyCode == Keys.Return && ultraTreeResults.SelectedNodes.Count > 0 && _Patient != null)
			{
				if (prService != null && prService.PeekQuickInputSystemEntryTypeToStack(LayoutManager.ActiveChildWindow.ActiveSubView) != null && prService.PeekQuickInputSystemEntryTypeToStack(LayoutManager.ActiveChildWindow.ActiveSubView).Value == SystemEntryType.DiagnoseSearch)
				{
					prService.PopQuickInputSystemEntryTypeToStack(LayoutManager.ActiveChildWindow.ActiveSubView);
					SelectAsPermanentDiagnosis();
				}
				else
				{
					// A null node makes the assign methods work on every selected node.
					AssignDiagnosisOpsToPatient(null);
				}

				DiagnosisOpsSearch.ClearPhrStack();
			}
		}
		/// <summary>
		/// Handles the MouseDown event of the ultraTreeResults control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
		protected override void UltraTreeResults_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				// Right-clicking a node selects it, replacing the selection unless Ctrl is held,
				// so the menu acts on what is under the cursor.
				if (ultraTreeResults.GetNodeFromPoint(e.Location) != null)
				{
					if ((ModifierKeys & Keys.Control) != Keys.Control)
					{
						ultraTreeResults.SelectedNodes.Clear();
					}
					ultraTreeResults.GetNodeFromPoint(e.Location).Selected = true;
				}

				// The menu is rebuilt for each right-click: the diagnosis entries (assign,
				// permanent) show only in diagnosis mode, OPS assign only in OPS mode, and tools 5
				// and 6 never show.
				ultraToolbarsManager.Tools[1].SharedProps.Visible = _IsDiagnosis;
				ultraToolbarsManager.Tools[7].SharedProps.Visible = !_IsDiagnosis;
				ultraToolbarsManager.Tools[5].SharedProps.Visible = false;
				ultraToolbarsManager.Tools[2].SharedProps.Visible = _IsDiagnosis;
				ultraToolbarsManager.Tools[6].SharedProps.Visible = false;

				SharedProps assignItem = ultraToolbarsManager.Tools[1].SharedProps;
				SharedProps permanentItem = ultraToolbarsManager.Tools[2].SharedProps;
				// Assign, OPS assign, permanent and category need both a patient and at least one
				// selected node; on an empty selection they are disabled.
				ultraToolbarsManager.Tools[3].SharedProps.Enabled = ultraToolbarsManager.Tools[7].SharedProps.Enabled = permanentItem.Enabled = assignItem.Enabled = (_Patient != null && ultraTreeResults.SelectedNodes.Count > 0);
				SharedProps shortcutsItem = ultraToolbarsManager.Tools[4].SharedProps;
				// Shortcuts need only a patient, because OpenShortcuts does not use the selection.
				ultraToolbarsManager.Tools[5].SharedProps.Enabled = shortcutsItem.Enabled = (_Patient != null);
			}
		}
		/// <summary>
		/// Handles the ToolClick event of the ultraToolbarsManager control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="Infragistics.Win.UltraWinToolbars.ToolClickEventArgs"/> instance containing the event data.</param>
		protected override void UltraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
		{
			// Menu items share their key with the root tool, so comparing keys finds which entry
			// was clicked; tools 1 and 7 both go to AssignDiagnosisOpsToPatient, which picks by
			// mode.
			base.UltraToolbarsManager_ToolClick(sender, e);
			if (e.Tool.Key.Equals(ultraToolbarsManager.Tools[1].Key) || e.Tool.Key.Equals(ultraToolbarsManager.Tools[7].Key))
				AssignDiagnosisOpsToPatient(null);
			if (e.Tool.Key.Equals(ultraToolbarsManager.Tools[2].Key))
				SelectAsPermanentDiagnosis();
			if (e.Tool.Key.Equals(ultraToolbarsManager.Tools[3].Key))
				AssignToCategory();
			if (e.Tool.Key.Equals(ultraToolbarsManager.Tools[4].Key))
				OpenShortcuts();
			// Runs after every tool click, including clicks that match none of the keys above.
			DiagnosisOpsSearch.ClearPhrStack();
		}
		/// <summary>
		/// Handles assigning of diagnosis and ops according to isDiagnosis.
		/// </summary>
		/// <param name="node">Node</param>
		private void AssignDiagnosisOpsToPatient(UltraTreeNode node)
		{
			// The mode fixed in OnLoad decides which workflow runs; the node argument is handed on
			// unchanged.
			if (_IsDiagnosis)
			{
				AssignDiagnosisToPatient(node);
			}
			else
			{
				AssignOpsToPatient(node);
			}
		}
		/// <summary>
		/// Handles the assigning of selected diagnosis to the current patient.
		/// </summary>
		private void AssignDiagnosisToPatient(UltraTreeNode node)
		{
			// The diagnosis date comes from the search window and is used for every validity check
			// and dialog below.
			DateTime date = ((DiagnosesSearchWindow)SearchChildWindow.SearchWindow).Date;
			CloseSearchFlyout();
			// With no current Schein, Schein creation is started and nothing is assigned in this
			// call.
			Schein schein = SmService.CurrentSchein;//property returns null if no current schein exists
			if (schein == null)
				SmService.HandleScheinCreation(_Patient, this);
			else
			{
				List<UltraTreeNode> selectedNodes = new List<UltraTreeNode>();

				// A given node means a single node; otherwise the selection is copied so the loop
				// works on a fixed list.
				if (node != null)
				{
					selectedNodes.Add(node);
				}
				else
				{
					foreach (UltraTreeNode nodeItem in ultraTreeResults.SelectedNodes)
					{
						selectedNodes.Add(nodeItem);
					}
				}

				ICollection<ScheinDiagnosis> scheinDiagnoses = new List<ScheinDiagnosis>();

				IUserManagementService umService = ServiceManager.GetService<IUserManagementService>();

				foreach (UltraTreeNode node2 in selectedNodes)
				{
					// The tag must be a Diagnosis, or the cast throws.
					Dorrezo.Evlerio.Beo.Diagnoses.Diagnosis diagnosis = (Dorrezo.Evlerio.Beo.Diagnoses.Diagnosis)node2.Tag;
					// Text edited in the Diagnosetext cell is written back into FK6100 of the
					// tagged Diagnosis object itself.
					if (node2.Cells.Exists("Diagnosetext"))
					{
						string text = node2.Cells["Diagnosetext"].Text;
						if (diagnosis.FK6100 != text)
							diagnosis.FK6100 = text;
					}

					// Codes not valid on the date are skipped silently; codes that fail the rules
					// check (run on a temporary CustomBase with id 0 and Assured sureness) open a
					// new search for the code instead of a dialog.
					if (!DiagnosesTools.CheckExistingOfDiagnosis(diagnosis.FK6001, date, null))
					{
					}
					else if (!DiagnosesTools.CheckDiagnosisRules(new CustomBase(0, null, default(DiagnosticSureness), default(SideLocalization), new List<string>(), new List<string>(), _Patient.PatientID, schein.ScheinId, _UserId, date, diagnosis, null), DiagnosticSureness.Assured, _Patient, date,
						DiagnosesTools.GetCostCenter(schein), DiagnosesTools.GetIdentifyingName(schein), true, LayoutManager.ActiveChildWindow.ActiveSubView, null, false))
					{
						//show diagnosis search
						DiagnosisOpsSearch.OpenDiagnosisSearch(DiagnosisOpsSearch.GetDiagnosisSearchWord(diagnosis), date, LayoutManager.ActiveChildWindow.ActiveSubView);
					}
					else
					{
						// The dialog gets the shared scheinDiagnoses collection; in this method
						// that is the only way entries get into it, so dialogs that are cancelled
						// or skipped add nothing.
						using (DiagnosisDialog diagnoseDialog = new DiagnosisDialog(LayoutManager.ActiveChildWindow.ActiveSubView, diagnosis, _Patient, schein, _UserId, DialogMode.Assign))
						{
							diagnoseDialog.DiagnosisDate = date;
							diagnoseDialog.ScheinDiagnoses = scheinDiagnoses;
							diagnoseDialog.ShowDialog(LayoutManager.ActiveChildWindow.ActiveSubView);
							// Aborting stops processing the remaining nodes, but diagnoses already
							// collected are still validated and saved below.
							if (diagnoseDialog.Aborted)
							{
								break;
							}
						}
					}
				}
				// Nothing is saved or refreshed here when no dialog produced a diagnosis; the
				// window refresh still follows.
				if (scheinDiagnoses.Count > 0)
				{
					ICollection<ScheinDiagnosis> validScheinDiagnoses = new List<ScheinDiagnosis>();
					// For these four Schein types the KRW rule dialog decides the final set; if
					// IDiagnosisService cannot be resolved, validScheinDiagnoses stays empty and
					// nothing is saved.
					if (schein is AmbulanteBehandlung || schein is NotfallSchein || schein is Ueberweisung || schein is BelegaerztlicheBehandlung)
					{
						if (ServiceManager.GetService<IDiagnosisService>() is IDiagnosisService diagService)
						{
							validScheinDiagnoses = diagService.ShowKRWRuleDialog(_Patient, schein, scheinDiagnoses, _UserId, KRWCheckTime.AtCoding);
						}
					}
					else
					{
						foreach (ScheinDiagnosis scheinDiagnosis in scheinDiagnoses)
						{
							ScheinDiagnosis validScheinDiagnosis = scheinDiagnosis;
							//HZV validity check.
							if (schein != null && schein.HasHZVContext && schein is IvSchein)
							{
								List<KeyValuePair<string, DiagnosticSureness>> validDiagnoses = null;

								// For an IvSchein with HZV context, a true result replaces the
								// original diagnosis with the suggested codes that exist on the
								// date, each with its suggested sureness; true with no suggestions
								// drops it, and false keeps the original.
								if (DiagnosesTools.DoWELDELORCodingAssistanceChecks(schein, _Patient, validScheinDiagnosis.CustomDiagnosis.Diagnosis, validScheinDiagnosis.FK6003, false, date, out validDiagnoses))
								{
									if (validDiagnoses != null && validDiagnoses.Count > 0)
									{
										using (var diagnosesService = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
										{
											foreach (KeyValuePair<string, DiagnosticSureness> validDiag in validDiagnoses)
											{
												// Each suggested code string is turned into a new
												// ScheinDiagnosis for the patient, Schein and user.
												validScheinDiagnosis = diagnosesService.ValidateScheinDiagnosisString(validDiag.Key,
													_Patient, schein == null ? 0 : schein.ScheinId, _UserId, date);
												if (DiagnosesTools.CheckExistingOfDiagnosis(validDiag.Key, date, null))
												{
													validScheinDiagnosis.FK6003 = validDiag.Value;
													validScheinDiagnosis.CustomDiagnosis.FK6003 = validDiag.Value;
													validScheinDiagnoses.Add(validScheinDiagnosis);
												}
											}
										}
									}
								}
								else
									validScheinDiagnoses.Add(scheinDiagnosis);
							}
							else
								validScheinDiagnoses.Add(scheinDiagnosis);
						}
					}
					// Saves each validated diagnosis and writes the returned ScheinDiagnosisId
					// back; entry receives the created record entry.
					foreach (ScheinDiagnosis scheinDiagnosis in validScheinDiagnoses)
					{
						PatientRecordEntry entry = null;
						scheinDiagnosis.ScheinDiagnosisId = DiagnosesTools.AssignDiagnosisToPatient(scheinDiagnosis, _Patient.PatientID, schein, this, out entry).ScheinDiagnosisId;
						// Diagnoses flagged Permanent are also stored as permanent diagnoses, with
						// their sureness, fields and date, under the permanent-diagnosis Schein
						// settings.
						if (scheinDiagnosis.Permanent)
						{
							PatientRecordEntry[] diagnosePatientRecordEntries = DiagnosesTools.SelectDiagnosisAsPermanent(
									scheinDiagnosis.CustomDiagnosis.ToCustomDiagnosis(),
									scheinDiagnosis.FK6003,
									scheinDiagnosis.FK6004,
									scheinDiagnosis.FK6006,
									scheinDiagnosis.FK6008,
									scheinDiagnosis.Date.Value,
									_Patient.PatientID,
									DiagnosesTools.GetPermanentDiagnosisScheinSettings(),
									_UserId,
									this);
						}
						// Contract checks run only once a saved entry with a positive id exists.
						if (entry != null && entry.IdEntry > 0)
							DiagnosesTools.DoContractDiagnosesChecksAfterSaving(schein, _Patient, scheinDiagnosis.CustomDiagnosis.Diagnosis, scheinDiagnosis.FK6003, date, false, entry);

						// Listeners are told of each diagnosis that produced an entry.
						if (entry != null)
						{
							DiagnosisOpsSearch.SearchResultAccepted(LayoutManager.ActiveChildWindow.ActiveSubView, new SearchResultAcceptedEventArgs(scheinDiagnosis));
						}
					}

				}
				// Runs whenever a Schein existed, even if every node was skipped.
				RefreshParentChildWindow(true);
			}

		}
		/// <summary>
		/// Handles the assigning of selected ops to the current patient.
		/// </summary>
		private void AssignOpsToPatient(UltraTreeNode node)
		{
			// The OPS path needs no Schein; a given node means that node only, otherwise all
			// selected nodes.
			List<UltraTreeNode> selectedNodes = new List<UltraTreeNode>();

			if (node != null)
			{
				selectedNodes.Add(node);
			}
			else
			{
				foreach (UltraTreeNode nodeItem in ultraTreeResults.SelectedNodes)
				{
					selectedNodes.Add(nodeItem);
				}
			}

			// The flyout closes only after the nodes are collected.
			CloseSearchFlyout();

			foreach (UltraTreeNode node2 in selectedNodes)
			{
				// The tag must be an Ops object, or the cast throws.
				Dorrezo.Evlerio.Beo.Ops.Ops ops = (Dorrezo.Evlerio.Beo.Ops.Ops)node2.Tag;
				using (OpsDialog opsDialog = new OpsDialog(LayoutManager.ActiveChildWindow.ActiveSubView, ops, DialogMode.Assign, _Patient.PatientID, _UserId))
				{
					// A dialog error message is shown first, and the dialog is still opened
					// afterwards.
					if (!string.IsNullOrEmpty(opsDialog.ErrorMessage))
						MessageDialog.Show(LayoutManager.ActiveChildWindow.ActiveSubView, opsDialog.ErrorMessage);
					// Only an OK result with a PHR entry updates the electronic health record.
					if (opsDialog.ShowDialog(LayoutManager.ActiveChildWindow.ActiveSubView) == DialogResult.OK)
					{
						if (opsDialog.PhrEntry != null)
						{
							IPatientRecordService prService = ServiceManager.GetService<IPatientRecordService>();
							if (prService != null)
								prService.UpdateElectronicHealthRecord(opsDialog.PhrEntry);
						}
					}
				}
			}

			RefreshParentChildWindow(true);
		}
		/// <summary>
		/// Handles the selecting as permanent diagnosis.
		/// </summary>
		private void SelectAsPermanentDiagnosis()
		{
			// Always works on the whole selection, even when reached from a double-click on one
			// node.
			DateTime date = ((DiagnosesSearchWindow)SearchChildWindow.SearchWindow).Date;
			List<UltraTreeNode> selectedNodes = new List<UltraTreeNode>();
			foreach (UltraTreeNode nodeItem in ultraTreeResults.SelectedNodes)
			{
				selectedNodes.Add(nodeItem);
			}
			CloseSearchFlyout();

			IUserManagementService umService = ServiceManager.GetService<IUserManagementService>();

			foreach (UltraTreeNode node in selectedNodes)
			{
				Dorrezo.Evlerio.Beo.Diagnoses.Diagnosis diagnosis = node.Tag as Dorrezo.Evlerio.Beo.Diagnoses.Diagnosis;

				// As in AssignDiagnosisToPatient: invalid codes are skipped and failed rules open
				// a new search. Here the CustomBase has no Schein id and the last two flags are
				// swapped.
				if (!DiagnosesTools.CheckExistingOfDiagnosis(diagnosis.FK6001, date, null))
				{
				}
				else if (!DiagnosesTools.CheckDiagnosisRules(new CustomBase(0, null, default(DiagnosticSureness), default(SideLocalization), new List<string>(), new List<string>(), _Patient.PatientID, null, _UserId, date, diagnosis, null), DiagnosticSureness.Assured, _Patient, date,
						DiagnosesTools.GetCostCenter(SmService.CurrentSchein), DiagnosesTools.GetIdentifyingName(SmService.CurrentSchein), false, LayoutManager.ActiveChildWindow.ActiveSubView, null, true))
				{
					//show diagnosis search
					DiagnosisOpsSearch.OpenDiagnosisSearch(DiagnosisOpsSearch.GetDiagnosisSearchWord(diagnosis), date, LayoutManager.ActiveChildWindow.ActiveSubView);
				}
				else
				{
					// The dialog runs in ToPermanent mode against the current Schein, which may be
					// null.
					using (DiagnosisDialog diagnoseDialog = new DiagnosisDialog(LayoutManager.ActiveChildWindow.ActiveSubView, diagnosis, _Patient,
						SmService.CurrentSchein, _UserId,
						DialogMode.ToPermanent))
					{
						diagnoseDialog.DiagnosisDate = date;
						// Only an OK result pushes the dialog's PHR entries.
						if (diagnoseDialog.ShowDialog(LayoutManager.ActiveChildWindow.ActiveSubView) == DialogResult.OK)
						{
							if (diagnoseDialog.PhrEntries != null)
							{
								IPatientRecordService prService = ServiceManager.GetService<IPatientRecordService>();
								if (prService != null && umService != null)
								{
									foreach (PatientRecordEntry record in diagnoseDialog.PhrEntries)
									{
										// Only entries whose cost center matches the user's
										// selected cost center are written to the health record.
										if (record.CostCenterId == umService.GetSelectedCostCenter().ID)
											prService.UpdateElectronicHealthRecord(record);
									}
								}
							}
						}
					}
				}
			}

			RefreshParentChildWindow(true);
		}
		/// <summary>
		/// Handles the assigning of selected diagnosis to categories.
		/// </summary>
		private void AssignToCategory()
		{
			// Categories for the current mode, loaded before the dialog opens.
			ICollection<Category> categories = null;
			using (IDiagnosesService service = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
			{
				// A user id of 0 loads all categories for the mode without any user filter.
				if (_UserId == 0)
					categories = service.LoadCategories(_IsDiagnosis);
				else
				{
					// Collects the organisation's users who share at least one care provider with
					// the current user. Example: user A has providers X and Y and the current user
					// has only Y; the inner loop finds Y at j = 1, adds A and, since 1 < 2, leaves
					// both loops, so A is listed once.
					List<long> userIds = new List<long>();
					foreach (User user in User.FindByID(_UserId).Organisation.Users)
					{
						foreach (CareProvider cp in User.FindByID(_UserId).CareProviders)
						{
							int j = 0;
							for (; j < user.CareProviders.Length; j++)
							{
								if (user.CareProviders[j].Equals(cp))
								{
									userIds.Add(user.ID);
									break;
								}
							}

							if (j < user.CareProviders.Length)
							{
								break;
							}
						}
					}
					CustomBase.Users usersOfOwnOrganisation = new CustomBase.Users(userIds.ToArray());

					// Loads the current user's categories with the users found above passed as the
					// ones of the own organisation.
					categories = service.LoadCategoriesOfUser(_UserId, _IsDiagnosis, usersOfOwnOrganisation);
				}
			}
			using (CategoryDialog categoryDialog = new CategoryDialog(this, categories, DialogMode.Assign, null, _UserId, null, _IsDiagnosis))
			{
				if (categoryDialog.ShowDialog(this) == DialogResult.OK)
				{
					// Nothing is stored if the dialog is cancelled or no category is chosen; the
					// parent window is still refreshed.
					if (categoryDialog.Category != null)
					{
						Category category = categoryDialog.Category;
						// Patient and Schein ids stay null when there is no patient or current
						// Schein, so entries can be assigned to a category without either.
						long? patientId = null;
						long? scheinID = null;
						if (_Patient != null)
						{
							patientId = _Patient.PatientID;
						}
						if (SmService.CurrentSchein != null)
						{
							scheinID = SmService.CurrentSchein.ScheinId;
						}

						List<UltraTreeNode> selectedNodes = new List<UltraTreeNode>();
						foreach (UltraTreeNode node in ultraTreeResults.SelectedNodes)
						{
							selectedNodes.Add(node);
						}

						foreach (UltraTreeNode node in selectedNodes)
						{
							// Each selected node becomes a CustomBase that is stored to the
							// category and also added to the in-memory category's list.
							if (_IsDiagnosis)
							{
								Dorrezo.Evlerio.Beo.Diagnoses.Diagnosis diagnosis = (Dorrezo.Evlerio.Beo.Diagnoses.Diagnosis)node.Tag;
								CustomBase cbase = DiagnosesTools.CreateCustomBase(diagnosis, patientId, scheinID, _UserId, this);
								DiagnosesTools.AssignCustomDiagnosisToCategory(cbase, category, this);
								category.CustomDiagnoses.Add(cbase);
							}
							else
							{
								Dorrezo.Evlerio.Beo.Ops.Ops ops = (Dorrezo.Evlerio.Beo.Ops.Ops)node.Tag;
								CustomBase cbase = DiagnosesTools.CreateCustomBase(ops, patientId, scheinID, _UserId, this);
								DiagnosesTools.AssignCustomDiagnosisToCategory(cbase, category, this);
								category.CustomDiagnoses.Add(cbase);
							}
						}
					}
				}
			}

			RefreshParentChildWindow(true);
		}
		/// <summary>
		/// Handles the opening of shortcuts.
		/// </summary>
		private void OpenShortcuts()
		{
			// Diagnosis mode shows ICD sections and OPS mode shows OPS chapters; each service is
			// disposed before the dialog opens, so the data is fully loaded first.
			if (_IsDiagnosis)
			{
				ICollection<IcdSection> shortcutSections = null;
				using (IDiagnosesService service = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
				{
					shortcutSections = service.LoadSectionsForTree();
				}

				using (ShortcutDialog shortcutDialog = new ShortcutDialog(this, _UserId, shortcutSections, _IsDiagnosis))
				{
					shortcutDialog.ShowDialog(this);
				}
			}
			else
			{
				ICollection<OpsChapter> opsChapters = null;
				using (IOpsService service = Dorrezo.Common.Services.ServiceManager.GetService<IOpsService>())
				{
					opsChapters = service.LoadOpsCatalog();
				}

				using (ShortcutDialog shortcutDialog = new ShortcutDialog(this, _UserId, opsChapters, _IsDiagnosis))
				{
					shortcutDialog.ShowDialog(this);
				}
			}
		}
		/// <summary>
		/// Called when [after sort change].
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">AfterSortChangeEventArgs</param>
		protected override void UltraTreeResults_AfterSortChange(object sender, AfterSortChangeEventArgs e)
		{
			// The base class sorts first; the view is then scrolled to the top node and then to
			// the first selected node, so a selection stays visible after sorting.
			base.UltraTreeResults_AfterSortChange(sender, e);
			if (ultraTreeResults == null)
				return;
			UltraTreeNode firstSelectedNode = ultraTreeResults.Nodes != null && ultraTreeResults.Nodes.Count > 0 ? ultraTreeResults.Nodes[0] : null;
			UltraTreeNode lastSelectedNode = ultraTreeResults.SelectedNodes != null && ultraTreeResults.SelectedNodes.Count > 0 ? ultraTreeResults.SelectedNodes[0] : null;

			// BeginUpdate and EndUpdate stop the tree from repainting between the two scroll
			// steps.
			ultraTreeResults.BeginUpdate();
			if (firstSelectedNode != null)
			{
				firstSelectedNode.BringIntoView(true);
			}
			if (lastSelectedNode != null)
			{
				lastSelectedNode.BringIntoView(true);
			}
			ultraTreeResults.EndUpdate(true);
		}
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagnosesOpsSearchResultsControlCatalog));
			Infragistics.Win.UltraWinToolbars.PopupMenuTool _1_pptCategories = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popupMenu_Categories");
			Infragistics.Win.UltraWinToolbars.ButtonTool btAssign = new Infragistics.Win.UltraWinToolbars.ButtonTool("Zuweisen");
			Infragistics.Win.UltraWinToolbars.ButtonTool btPermanent = new Infragistics.Win.UltraWinToolbars.ButtonTool("Als Dauerdiagnose");
			Infragistics.Win.UltraWinToolbars.ButtonTool btCategory = new Infragistics.Win.UltraWinToolbars.ButtonTool("Kategorie zuordnen");
			Infragistics.Win.UltraWinToolbars.ButtonTool btShortcuts = new Infragistics.Win.UltraWinToolbars.ButtonTool("Kürzel");
			Infragistics.Win.UltraWinToolbars.ButtonTool btCreateShortcut = new Infragistics.Win.UltraWinToolbars.ButtonTool("Kürzel anlegen");
			Infragistics.Win.UltraWinToolbars.ButtonTool btEditShortcut = new Infragistics.Win.UltraWinToolbars.ButtonTool("Kürzel bearbeiten");
			Infragistics.Win.UltraWinToolbars.ButtonTool btAssignOps = new Infragistics.Win.UltraWinToolbars.ButtonTool("OPS zuweisen");
			Infragistics.Win.UltraWinToolbars.ButtonTool btAssign1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Zuweisen");
			Infragistics.Win.UltraWinToolbars.ButtonTool btPermanent1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Als Dauerdiagnose");
			Infragistics.Win.UltraWinToolbars.ButtonTool btCategory1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Kategorie zuordnen");
			Infragistics.Win.UltraWinToolbars.ButtonTool btShortcuts1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Kürzel");
			Infragistics.Win.UltraWinToolbars.ButtonTool btCreateShortcut1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Kürzel anlegen");
			Infragistics.Win.UltraWinToolbars.ButtonTool btEditShortcut1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Kürzel bearbeiten");
			Infragistics.Win.UltraWinToolbars.ButtonTool btAssignOps1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OPS zuweisen");
			((System.ComponentModel.ISupportInitialize)(this.ultraTreeResults)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraTreeResults
			// 
			this.ultraTreeResults.ColumnSettings.AllowColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.WithinGroup;
			this.ultraToolbarsManager.SetContextMenuUltra(this.ultraTreeResults, "popupMenu_Categories");
			this.ultraTreeResults.DoubleClick += new System.EventHandler(this.UltraTreeResults_DoubleClick);
			this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
			this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
			// The results' context menu: the handlers above read its tools by index (1 assign, 2 permanent,
			// 3 category, 4 shortcuts, 5 and 6 always hidden, 7 assign OPS).
			_1_pptCategories.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
			btAssign, btPermanent, btCategory, btShortcuts, btCreateShortcut, btEditShortcut, btAssignOps});
			this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
			_1_pptCategories, btAssign1, btPermanent1, btCategory1, btShortcuts1, btCreateShortcut1, btEditShortcut1, btAssignOps1});
			// 
			// DiagnosesOpsSearchResultsControlCatalog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "DiagnosesOpsSearchResultsControlCatalog";
			((System.ComponentModel.ISupportInitialize)(this.ultraTreeResults)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
