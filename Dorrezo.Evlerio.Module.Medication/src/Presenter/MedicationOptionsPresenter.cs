/*
 * Presents the per-user medication options dialog. It loads five option sets: prescription,
 * search, statistics and taking plan each come from an injected service, and S3C comes from an
 * optional service found through ServiceManager. Each set is pushed into its own inner view,
 * validated, and saved back. Abort compares what is stored with what the views now hold and asks
 * whether to save, discard or keep editing. A cost-center selection handler, attached in the
 * constructor and detached in Dispose, turns the search view's permission to sort rebated packages
 * to the front on or off. The constructor runs that cost-center check once, so the flag is set
 * before ShowOptions loads any data.
 */
using ServiceManager = Dorrezo.Common.Services.ServiceManager;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.S3C;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract;

using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Module.Medication.Presenter
{
	/// <summary>
	/// Client presenter for the search view.
	/// </summary>
	internal class MedicationOptionsPresenter : IDisposable
	{
		#region - Private Member -

		/// <summary>
		/// Set only when the user chooses to discard changes in Abort. After that, every further
		/// Abort call returns true at once, without reloading or asking again.
		/// </summary>
		private bool _Aborting = false;

		/// <summary>
		/// Each service and the view are injected by the constructor and must not be null. Dispose
		/// sets the view and most service references to null, so no method that reaches them may
		/// run after Dispose.
		/// </summary>
		private ICatalogsService _CatService;
		private IMessageDialogService _MdTask;
		private IMedicamentPrescriptionService _MpTask;
		private IStatisticsService _MsTask;
		private ITakingPlanService _TpTask;
		private IUserManagementService _UmService;
		private IContractManagementService _CmService;
		private IMedicationOptionsView _View;

		#endregion

		#region - Konstruktion -

		/// <summary>
		/// Rejects any null argument with ArgumentNullException and stores the references. It then
		/// subscribes to cost-center changes and evaluates the current cost center immediately. If
		/// a cost center is selected, the view's SearchOptionsView must therefore already exist at
		/// construction.
		/// </summary>
		internal MedicationOptionsPresenter(ICatalogsService catalogTask,
											IMedicamentPrescriptionService medicamentPrescriptionTask,
											IStatisticsService medicationStatisticsTask,
											ITakingPlanService takingPlanService,
											IMessageDialogService messageDialogService,
											IContractManagementService contractMgmtService,
											IUserManagementService userMgmtService,
											IMedicationOptionsView view)
		{
			if (catalogTask == null) {
				throw new ArgumentNullException("CatalogTask");
			}
			if (medicamentPrescriptionTask == null) {
				throw new ArgumentNullException("medicamentPrescriptionTask");
			}
			if (medicationStatisticsTask == null) {
				throw new ArgumentNullException("medicationStatisticsTask");
			}
			if (takingPlanService == null) {
				throw new ArgumentNullException("takingPlanService");
			}
			if (messageDialogService == null) {
				throw new ArgumentNullException("messageDialogService");
			}
			if (contractMgmtService == null) {
				throw new ArgumentNullException("contractMgmtService");
			}
			if (userMgmtService == null) {
				throw new ArgumentNullException("userMgmtService");
			}
			if (view == null) {
				throw new ArgumentNullException("view");
			}

			_CatService = catalogTask;
			_MpTask = medicamentPrescriptionTask;
			_MsTask = medicationStatisticsTask;
			_TpTask = takingPlanService;
			_MdTask = messageDialogService;
			_CmService = contractMgmtService;
			_UmService = userMgmtService;
			_View = view;
			_Aborting = false;

			// Attach
			_UmService.CostCenterSelectionChanged += UmService_CostCenterSelectionChanged;

			// Init
			OnSelectedCostCenterChanged();
		}

		#endregion

		#region - Virtual Methods -

		/// <summary>
		/// Asks the customer to confirm an arbitrary text line.
		/// </summary>
		/// <param name="text">Text line to be displayed for the inquiry.</param>
		/// <returns>True if the user agrees, false otherwise.</returns>
		protected virtual bool YesNoUserInput(string text)
		{
			// Button2 is the default button, so a plain Enter or an accidental confirm answers No.
			DialogResult answer = MessageBox.Show(
				text,
				SR.Question,
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button2);

			return answer == DialogResult.Yes;
		}

		#endregion

		#region - Interne Methodenimpplementierungen -

		/// <summary>
		/// Returns true when the dialog may close and false when it must stay open. It checks the
		/// discard flag and the current user first. It then compares the stored options with the
		/// view contents and asks Yes/No/Cancel only if they differ.
		/// </summary>
		internal bool Abort()
		{
			if (_Aborting) {
				return true;
			}
			// Without a current user with an ID of at least 1 there is nothing to compare, so
			// closing is allowed.
			if ((World.Instance == null) ||
				(World.Instance.CurrentUser == null) ||
				(World.Instance.CurrentUser.ID < 1)) {
				return true;
			}

			// Any loader can return null, for example on a failed service response or when the
			// optional S3C service is absent. Null is replaced by that type's default, so a
			// missing stored value and a default in the view compare as equal.
			PrescriptionOptions prescriptOpt = GetPrescriptionOptions(World.Instance.CurrentUser.ID) ?? PrescriptionOptions.CreateDefault();
			SearchOptions searchOpt = GetSearchOptions(World.Instance.CurrentUser.ID) ?? SearchOptions.CreateDefault();
			StatisticsOptions statisticsOpt = GetStatisticsOptions(World.Instance.CurrentUser.ID) ?? StatisticsOptions.CreateDefault();
			TakingPlanOptions takingPlanOpt = GetTakingPlanOptions(World.Instance.CurrentUser.ID) ?? TakingPlanOptions.CreateDefault();
			S3COptions s3cOpt = GetS3COptions(World.Instance.CurrentUser.ID) ?? S3COptions.CreateDefault();

			// Each comparison uses the options type's own Equals, and the chain stops at the first
			// difference. All five sets must match for the dialog to count as unchanged.
			if ((prescriptOpt.Equals(_View.PrescriptionOptionsView.Get() ?? PrescriptionOptions.CreateDefault())) &&
				(searchOpt.Equals(_View.SearchOptionsView.Get() ?? SearchOptions.CreateDefault())) &&
				(statisticsOpt.Equals(_View.StatisticsOptionsView.Get() ?? StatisticsOptions.CreateDefault())) &&
				(takingPlanOpt.Equals(_View.TakingPlanOptionsView.Get() ?? TakingPlanOptions.CreateDefault())) &&
				(s3cOpt.Equals(_View.S3COptionsView.Get() ?? S3COptions.CreateDefault()))) {
				// Daten sind unverändert.
				return true;
			}

			// Daten sind geändert
			switch (MessageDialog.YesNoCancel(AppRuntime.MainWindow, SR.MedicationOptions_SaveIfDirtyQuestion, MessageBoxDefaultButton.Button1)) {
				// Yes closes only if saving succeeds. A validation error makes SaveOptions return
				// false, which keeps the dialog open.
				case DialogResult.Yes:
					return SaveOptions();

				case DialogResult.No:
					// No discards the edits and remembers the choice, so later Abort calls skip
					// both the comparison and the prompt.
					_Aborting = true;
					return true;

				case DialogResult.Cancel:
					return false;

				// Any other dialog result is treated like closing without saving, but unlike No it
				// does not set the flag.
				default:
					return true;
			}
		}

		/// <summary>
		/// Laden der PrescriptionOptions-Daten.
		/// </summary>
		/// <param name="userID">ID des Users.</param>
		/// <returns>Null, falls ein Fehler aufgetreten ist.</returns>
		internal PrescriptionOptions GetPrescriptionOptions(long userID)
		{
			// Unlike the other loaders, this one goes through a request/response pair. A null
			// response or a State other than Succeeded both become null for the caller.
			GetPrescriptionOptionsResponse response = _MpTask.GetOptions(new GetPrescriptionOptionsRequest { UserId = userID });
			if ((response == null) ||
				(response.State != Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.ResultCode.Succeeded)) {
				return null;
			}

			return response.Options;
		}

		/// <summary>
		/// Laden der SearchOptions-Daten.
		/// </summary>
		/// <param name="userID">ID des Users.</param>
		/// <returns>Null, falls ein Fehler aufgetreten ist.</returns>
		internal SearchOptions GetSearchOptions(long userID)
		{
			// The catalog service result is passed through unchanged, so null handling is left to
			// callers, who substitute defaults.
			return _CatService.GetOptions(userID);
		}

		/// <summary>
		/// Laden der StatisticsOptions-Daten
		/// </summary>
		/// <param name="userID">ID des Users.</param>
		/// <returns>Null, falls ein Fehler aufgetreten ist.</returns>
		internal StatisticsOptions GetStatisticsOptions(long userID)
		{
			return _MsTask.GetOptions(userID);
		}

		/// <summary>
		/// Laden der TakingPlanOptions-Daten.
		/// </summary>
		/// <param name="userID">ID des Users.</param>
		/// <returns>Null, falls ein Fehler aufgetreten ist.</returns>
		internal TakingPlanOptions GetTakingPlanOptions(long userID)
		{
			return _TpTask.GetOptions(userID);
		}

		/// <summary>
		/// Laden der S3C-Optionen.
		/// </summary>
		/// <param name="userID">ID des Users.</param>
		/// <returns>Null, falls ein Fehler aufgetreten ist.</returns>
		internal S3COptions GetS3COptions(long userID)
		{
			// The service is looked up on every call. If it is absent the result is null, and
			// callers fall back to S3COptions.CreateDefault.
			IHausarztPlusService hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>();
			if (hausarztPlusService != null) {
				return hausarztPlusService.GetS3COptions(userID);
			}

			// the FrA-Plugin is not installed or loaded so return null
			return null;
		}

		/// <summary>
		/// Fetches today's participations for the given name and cost center, and the first
		/// non-null entry decides the result. If aka is null or empty, the result is true.
		/// Otherwise it is the result of hasContractSoftwareFunctionGenerally for that cost center,
		/// name, today and aka. A null list, an empty list or a list of only nulls gives false.
		/// Example: [null, p] with a non-empty aka skips null, reaches p, and returns the contract
		/// lookup.
		/// </summary>
		protected internal bool CheckHasActiveContracts(string identifyingName, long costCenterID, string aka)
		{
			List<CareProviderParticipation> participations = Dorrezo.Evlerio.Security.CareProvider.getCareProviderParticipations(identifyingName, costCenterID, DateTime.Today);
			// A null list is treated as having zero entries, so the loop body never runs.
			int num = (participations != null) ? participations.Count : 0;

			for (int i = 0; i < num; i++) {
				if (participations[i] != null) {
					return ((String.IsNullOrEmpty(aka)) || 
						(World.Instance.IntegratedCareContracts.hasContractSoftwareFunctionGenerally(costCenterID, identifyingName, DateTime.Today, aka)));
				}
			}
			return false;
		}


		/// <summary>
		/// Without a selected cost center the view is left untouched and keeps whatever flag it
		/// had. Otherwise twelve contract names are checked against the selected cost center, each
		/// with the same aka.
		/// </summary>
		internal void OnSelectedCostCenterChanged()
		{
			CostCenterBase scc = _UmService.GetSelectedCostCenter();
			if (scc == null) {
				return;
			}

			IHausarztPlusService hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>();

			long ccId = scc.ID;
			bool isBsvW = CheckHasActiveContracts("BKK_IXDALIN_BW", ccId, "VSST548");
			bool isBsvF = CheckHasActiveContracts("BKK_IXDALIN_FA_BW", ccId, "VSST548");
			bool isRSG = CheckHasActiveContracts("BKK_FA_GASTRO_BW", ccId, "VSST548");
			bool isRSK = CheckHasActiveContracts("BKK_FA_KARDIO_BW", ccId, "VSST548");
			bool isRSGO = CheckHasActiveContracts("BKK_FA_OC_BW", ccId, "VSST548");
			bool isRSU = CheckHasActiveContracts("BKK_FA_URO_BW", ccId, "VSST548");
			bool isVK = CheckHasActiveContracts("BKK_VAG_BW", ccId, "VSST548");
			bool isVAG = CheckHasActiveContracts("BKK_VAG_HE", ccId, "VSST548");
			bool isHZV = CheckHasActiveContracts("BKK_BW_HZV", ccId, "VSST548");
            bool isEK_HZV = CheckHasActiveContracts("EK_BW_HZV", ccId, "VSST548");
            bool isIKKCL_HZV = CheckHasActiveContracts("IKK_CL_BW_HZV", ccId, "VSST548");
            bool isSIIKK_HZV = CheckHasActiveContracts("SI_IKK_HZV", ccId, "VSST548");


            // Sorting rebated packages to the front is allowed when at least one of the twelve
            // checks is true, and forbidden when all are false.
            _View.SearchOptionsView.SetSortRebatedPackagesToFrontAllowed = isBsvW || isBsvF || isVK || isVAG | isHZV || isRSG || isRSK || isRSGO || isRSU || isEK_HZV || isIKKCL_HZV || isSIIKK_HZV;
		}

		/// <summary>
		/// Works on the current view contents rather than the stored options, then reloads the
		/// view, so other unsaved prescription edits survive. The answer is inverted: Yes sets
		/// ShowAutIdemQuestion to false and No sets it to true. Because the dialog defaults to No,
		/// the default keeps the question shown.
		/// </summary>
		internal void OnShowAutIdemQuestionChangeRequested()
		{
			PrescriptionOptions options = _View.PrescriptionOptionsView.Get() ?? PrescriptionOptions.CreateDefault();
			options.ShowAutIdemQuestion = !YesNoUserInput(SR.PrescriptionOptions_ChangeShowAutIdemYesNo);
			_View.PrescriptionOptionsView.Load(options);
		}

		/// <summary>
		/// Speichern der SearchOptions-Daten.
		/// </summary>
		/// <param name="options">zu speichernde SearchOptions</param>
		/// <param name="userID">ID des Users.</param>
		/// <exception cref="ArgumentNullException"></exception>
		internal void SaveOptions(SearchOptions options, long userID)
		{
			// Every typed overload rejects null options with ArgumentNullException and then hands
			// the options to the matching service together with the user ID.
			if (options == null) {
				throw new ArgumentNullException("options");
			}
			_CatService.SaveOptions(options, userID);
		}

		/// <summary>
		/// Speichern der StatisticsOptions-Daten.
		/// </summary>
		/// <param name="options">zu speichernde StatisticsOptions</param>
		/// <param name="userID">ID des Users.</param>
		/// <exception cref="ArgumentNullException"></exception>
		internal void SaveOptions(StatisticsOptions options, long userID)
		{
			if (options == null) {
				throw new ArgumentNullException("options");
			}
			_MsTask.SaveOptions(options, userID);
		}

		/// <summary>
		/// Speichern der PrescriptionOptions-Daten.
		/// </summary>
		/// <param name="options">zu speichernde PrescriptionOptions</param>
		/// <param name="userID">ID des Users.</param>
		/// <exception cref="ArgumentNullException"></exception>
		internal void SaveOptions(PrescriptionOptions options, long userID)
		{
			if (options == null) {
				throw new ArgumentNullException("options");
			}
			// The prescription options are wrapped in a request object, and the service's return
			// value is not examined.
			_MpTask.SaveOptions(new SaveOptionsRequest { Options = options, UserID = userID });
		}

		/// <summary>
		/// Speichern der TakingPlanOptions-Daten.
		/// </summary>
		/// <param name="options">zu speichernde TakingPlanOptions</param>
		/// <param name="userID">ID des Users.</param>
		/// <exception cref="ArgumentNullException"></exception>
		internal void SaveOptions(TakingPlanOptions options, long userID)
		{
			if (options == null) {
				throw new ArgumentNullException("options");
			}
			_TpTask.SaveOptions(options, userID);
		}

		/// <summary>
		/// Speichern der S3C-Optionen.
		/// </summary>
		/// <param name="options">zu speichernde S3COptions</param>
		/// <param name="userID">ID des Users.</param>
		/// <exception cref="ArgumentNullException"></exception>
		internal void SaveOptions(S3COptions options, long userID)
		{
			if (options == null) {
				throw new ArgumentNullException("options");
			}
			// When the optional service is absent, the S3C options are not stored anywhere and no
			// error is raised.
			IHausarztPlusService hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>();
			if (hausarztPlusService != null) {
				hausarztPlusService.SetS3COptions(options, userID);
			}
		}

		/// <exception cref="InvalidOperationException"></exception>
		internal bool SaveOptions()
		{
			// These are preconditions: the inner views and a current user must exist, otherwise
			// InvalidOperationException is thrown. Abort calls this method on Yes, so the
			// exception would propagate out of Abort.
			if ((_View.SearchOptionsView == null) ||
				(_View.StatisticsOptionsView == null) ||
				(_View.PrescriptionOptionsView == null) ||
				(_View.S3COptionsView == null) ||
				(World.Instance == null) ||
				(World.Instance.CurrentUser == null)) {
				throw new InvalidOperationException("invalid view state");
			}
			// The ID is taken as-is. Unlike Abort, there is no check here that it is at least 1.
			long userID = World.Instance.CurrentUser.ID;

			// A null returned by a view is replaced by defaults, so defaults are what gets saved
			// for that set.
			SearchOptions sOpt = _View.SearchOptionsView.Get() ?? SearchOptions.CreateDefault();
			StatisticsOptions stOpt = _View.StatisticsOptionsView.Get() ?? StatisticsOptions.CreateDefault();
			PrescriptionOptions pOpt = _View.PrescriptionOptionsView.Get() ?? PrescriptionOptions.CreateDefault();
			TakingPlanOptions tpOpt = _View.TakingPlanOptionsView.Get() ?? TakingPlanOptions.CreateDefault();
			S3COptions s3cOpt = _View.S3COptionsView.Get() ?? S3COptions.CreateDefault();

			// Validation
			List<String> messages = new List<string>();
			// FrequentPackagesCount must be 0 or lie between 10 and 999 inclusive. For example, 5
			// and 1000 each add a message, while 0, 10 and 999 pass.
			if ((stOpt.FrequentPackagesCount < 10) || (stOpt.FrequentPackagesCount > 999)) {
				if (stOpt.FrequentPackagesCount != 0) // 0 = Alle
				{
					// out of range
					messages.Add(SR.MedicationOptions_ValidationError_StatisticsFrequentPackages);
				}
			}
			// Validation messages are shown and false is returned before any save call, so a
			// failed validation writes nothing.
			if (messages.Count > 0) {
				// The message controller is created per use and disposed right after the modal
				// display.
				using (InvalidInputMessageController messageDisplayer = new InvalidInputMessageController()) {
					messageDisplayer.ShowModal(messages.ToArray());
				}
				return false; // Speichern war NICHT erfolgreich!
			}

			// Speichern
			SaveOptions(sOpt, userID);
			// Each set is saved by its own call in this order. An exception from one call leaves
			// the sets saved before it already stored.
			SaveOptions(stOpt, userID);
			SaveOptions(pOpt, userID);
			SaveOptions(tpOpt, userID);
			SaveOptions(s3cOpt, userID);

			return true; // Speichern war erfolgreich!
		}

		/// <summary>
		/// Anzeigen der MedicationOptions.
		/// </summary>
		/// <exception cref="InvalidOperationException"></exception>
		internal void ShowOptions()
		{
			// Throws InvalidOperationException when the inner views checked here or the current
			// user are missing.
			if ((_View.SearchOptionsView == null) ||
				(_View.StatisticsOptionsView == null) ||
				(_View.PrescriptionOptionsView == null) ||
				(World.Instance == null) ||
				(World.Instance.CurrentUser == null)) {
				throw new InvalidOperationException("invalid view state");
			}
			long userID = World.Instance.CurrentUser.ID;

			// Load options from Service
			SearchOptions sOpt = GetSearchOptions(userID) ?? SearchOptions.CreateDefault();
			// Stored options are loaded from the services, and null from any loader is replaced by
			// that type's defaults before display.
			StatisticsOptions stOpt = GetStatisticsOptions(userID) ?? StatisticsOptions.CreateDefault();
			PrescriptionOptions pOpt = GetPrescriptionOptions(userID) ?? PrescriptionOptions.CreateDefault();
			TakingPlanOptions tpOpt = GetTakingPlanOptions(userID) ?? TakingPlanOptions.CreateDefault();
			S3COptions s3cOpt = GetS3COptions(userID) ?? S3COptions.CreateDefault();
			// loading database catalogs information
			DataSourceInformation galravioMetaData = _CatService.GetGALRAVIOMetaData();
			// loading AMTS catalogs information
			DataSourceInformation galravioAMTSMetaData = _CatService.GetMMIAMTSMetaData();

			// Load options into the inner views
			_View.SearchOptionsView.Load(sOpt);
			// Each inner view receives its own options instance. Abort and SaveOptions later read
			// the edited values back through Get.
			_View.StatisticsOptionsView.Load(stOpt);
			_View.PrescriptionOptionsView.Load(pOpt);
			_View.TakingPlanOptionsView.Load(tpOpt);
			_View.S3COptionsView.Load(s3cOpt);
			// load database catalogs information
			_View.DataSourceInformationView.Load(galravioMetaData);
			// Both catalog metadata objects are fetched from the catalog service during this same
			// call and are only displayed, never saved.
			_View.DataSourceInformationView.LoadAMTS(galravioAMTSMetaData);
		}

		#endregion

		#region - Private Methods -

		/// <summary>
		/// Raised by the user management service whenever the cost-center selection changes. It
		/// recomputes the sort permission for the newly selected cost center.
		/// </summary>
		private void UmService_CostCenterSelectionChanged(object sender, EventArgs e)
		{
			OnSelectedCostCenterChanged();
		}

		#endregion

		#region IDisposable-Implementierung

		/// <summary>
		/// Raumt alle von diesem Objekt benötigten Ressourcen auf.
		/// </summary>
		public void Dispose()
		{
			// Detaching first stops the service from holding this presenter alive. It also keeps
			// the handler from running after _View is set to null below.
			_UmService.CostCenterSelectionChanged -= UmService_CostCenterSelectionChanged;

			_MdTask = null;
			_MpTask = null;
			_MsTask = null;
			_TpTask = null;
			_UmService = null;
			_CmService = null;
			_View = null;
		}

		#endregion
	}
}
