/*
 * Keeps one medication context per active sub-view, cached in a static dictionary under the
 * sub-view's key, and fills it with search options, statistics options, categories, insurance data
 * and two yes/no checks that load in the background. GetOrCreate builds a context and calls
 * StartInitialization, which registers each loader in _AsyncCalls under a TaskIdentifier and
 * starts it through an AsyncMethodInvoker. The properties then call CheckTaskIsFinished, which
 * blocks until that loader ends and yields a default (null or false) when no loader is registered.
 * Destroy disposes a context and removes it from the cache, while the ATC list is fetched directly
 * from the catalogs service.
 */
using ServiceManager = Dorrezo.Common.Services.ServiceManager;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Beo.Medication;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.Medication.Presenter;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Common.Services;
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.Module.Medication.Search
{
	using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
	internal class CommonMedicationContext : IDisposable, IMedicationContext
	{
		/// <summary>
		/// Parameterless signature shared by every loader, so each one can be run through the
		/// delegate's BeginInvoke/EndInvoke pair.
		/// </summary>
		protected internal delegate void MethodDelegate();
		/// <summary>
		/// Keys into _AsyncCalls, so at most one loader per identifier can be registered at a time;
		/// Dispose logs the numeric value of the key when an invoker fails to dispose.
		/// </summary>
		protected enum TaskIdentifier
		{
			GetSearchOptions = 1,
			CheckPatientHasPrescriptions = 2,
			GetRootAtcs = 3,
			GetMedicationCategoriesOfUser = 4,
			GetCurrentGkvInsuranceData = 5,
			CheckRebatingPossibleForPatient = 6,
			GetStatisticsOptions = 7,
			GetAllAtcs = 8
		}

		/// <summary>
		/// Wraps one loader: BeginInvoke starts it on a thread-pool thread, and EndInvoke waits for
		/// it exactly once per start.
		/// </summary>
		internal class AsyncMethodInvoker : IDisposable
		{
			private CommonMedicationContext.MethodDelegate _Method;

			private IAsyncResult _Result;

			/// <summary>
			/// Reset to false by each BeginInvoke and set to true by the first EndInvoke, so later
			/// waits return immediately.
			/// </summary>
			private bool _Finished;

			private object _Lock;

			internal AsyncMethodInvoker(CommonMedicationContext.MethodDelegate method)
			{
				Guard.ArgumentNotNull<CommonMedicationContext.MethodDelegate>(method, "method");
				this._Method = method;
				this._Lock = new object();
			}

			internal void BeginInvoke()
			{
				lock (this._Lock)
				{
					this._Result = this._Method.BeginInvoke(null, null);
					this._Finished = false;
				}
			}
			/// <summary>
			/// The first call blocks until the loader returns and rethrows any exception it threw.
			/// Because the finally block still marks it finished, a second call after a failure
			/// returns silently instead of throwing again.
			/// </summary>
			internal void EndInvoke()
			{
				lock (this._Lock)
				{
					if (!this._Finished)
					{
						try
						{
							this._Method.EndInvoke(this._Result);
							return;
						}
						finally
						{
							this._Finished = true;
						}
					}
				}
			}
			/// <summary>
			/// Only drops the references; a loader that is still running is not waited for or
			/// stopped.
			/// </summary>
			public void Dispose()
			{
				this._Result = null;
				this._Method = null;
			}
		}
		private readonly Dictionary<CommonMedicationContext.TaskIdentifier, CommonMedicationContext.AsyncMethodInvoker> _AsyncCalls;

		private bool _CheckPatientHasPrescriptions;

		private bool _CheckRebatingPossibleForPatient;

		/// <summary>
		/// One context per sub-view key; entries are added by GetOrCreate and removed by
		/// Destroy(string).
		/// </summary>
		private static readonly Dictionary<string, CommonMedicationContext> _Contexts;

		private KVK _CurrentGkvInsuranceData;

		private List<MedicationCategory> _MedicationCategories;

		/// <summary>
		/// Process-wide ATC list, shared by all contexts and guarded by _AllAtcsLock; it stays null
		/// until a fetch succeeds with data.
		/// </summary>
		private static List<ATCCode> _allAtcs;

		private static readonly object _AllAtcsLock = new object();

		private SearchOptions _SearchOptions;

		private StatisticsOptions _StatisticsOptions;

		internal bool CheckPatientHasPrescriptions
		{
			get
			{
				// A missing loader reads as false; otherwise this waits for the check to finish.
				bool prescriptionCheckUnfinished = !this.CheckTaskIsFinished(CommonMedicationContext.TaskIdentifier.CheckPatientHasPrescriptions);
				bool result;
				if (prescriptionCheckUnfinished)
				{
					result = false;
				}
				else
				{
					result = this._CheckPatientHasPrescriptions;
				}
				return result;
			}
		}
		internal bool CheckRebatingPossibleForPatient
		{
			get
			{
				bool rebatingCheckUnfinished = !this.CheckTaskIsFinished(CommonMedicationContext.TaskIdentifier.CheckRebatingPossibleForPatient);
				bool result;
				if (rebatingCheckUnfinished)
				{
					result = false;
				}
				else
				{
					result = this._CheckRebatingPossibleForPatient;
				}
				return result;
			}
		}
		internal CostCenterBase CurrentCostCenter
		{
			get
			{
				return this.GetService<IUserManagementService>().GetSelectedCostCenter();
			}
		}
		internal KVK CurrentGkvInsuranceData
		{
			get
			{
				// Waiting here may block the UI caller until the insurance loader returns.
				bool insuranceLoadUnfinished = !this.CheckTaskIsFinished(CommonMedicationContext.TaskIdentifier.GetCurrentGkvInsuranceData);
				KVK result;
				if (insuranceLoadUnfinished)
				{
					result = null;
				}
				else
				{
					// The cached data is tied to the cost center that was selected when it loaded.
					// If the user has since switched cost centers, or nothing was loaded, the
					// loader is replaced and run again, and this getter waits for it before
					// returning.
					if (this._CurrentGkvInsuranceData == null || this._CurrentGkvInsuranceData.CostCenterId != this.CurrentCostCenterID)
					{
						this.RestartTask(CommonMedicationContext.TaskIdentifier.GetCurrentGkvInsuranceData, new CommonMedicationContext.MethodDelegate(this.StartGetCurrentGkvInsuranceData));
						bool reloadUnfinished = !this.CheckTaskIsFinished(CommonMedicationContext.TaskIdentifier.GetCurrentGkvInsuranceData);
						if (reloadUnfinished)
						{
							return null;
						}
					}
					result = this._CurrentGkvInsuranceData;
				}
				return result;
			}
		}
		internal Patient CurrentPatient
		{
			get
			{
				return this.GetService<IPatientRecordService>().CurrentPatient;
			}
		}
		internal long CurrentUserID
		{
			get
			{
				bool noCurrentUser = World.Instance == null || World.Instance.CurrentUser == null;
				long result;
				if (noCurrentUser)
				{
					// -1 stands for "no user" and is passed as is to the category, search-option
					// and statistics-option loaders.
					result = -1L;
				}
				else
				{
					result = World.Instance.CurrentUser.ID;
				}
				return result;
			}
		}
		internal List<MedicationCategory> MedicationCategories
		{
			get
			{
				bool categoriesLoadUnfinished = !this.CheckTaskIsFinished(CommonMedicationContext.TaskIdentifier.GetMedicationCategoriesOfUser);
				List<MedicationCategory> result;
				if (categoriesLoadUnfinished)
				{
					result = null;
				}
				else
				{
					result = this._MedicationCategories;
				}
				return result;
			}
		}
		internal List<ATCCode> AllAtcs
		{
			get
			{
				// Runs a synchronous server call on every access and does not use or fill the
				// static _allAtcs cache.
				return this.GetATCsOnDemandFromServer();
			}
		}
		internal async Task<List<ATCCode>> AllAtcsAsync()
		{
			// GetATCsOnDemandFromServer runs to completion on the caller's thread before the
			// already-completed task is awaited.
			return await Task.FromResult(this.GetATCsOnDemandFromServer()).ConfigureAwait(continueOnCapturedContext: false);
		}

		private List<ATCCode> GetATCsOnDemandFromServer()
		{
			AtcDataRequest request = new AtcDataRequest();
			AtcDataResult atcDataResult = this.GetService<ICatalogsService>().GetDrugClassification(request);
			// A null result or an empty Data list both come back as null, so callers test only for
			// null.
			return (atcDataResult != null && !atcDataResult.Data.IsNullOrEmpty()) ? atcDataResult.Data : null;
		}
		internal SearchOptions SearchOptions
		{
			get
			{
				bool searchOptionsUnfinished = !this.CheckTaskIsFinished(CommonMedicationContext.TaskIdentifier.GetSearchOptions);
				SearchOptions result;
				if (searchOptionsUnfinished)
				{
					result = null;
				}
				else
				{
					result = this._SearchOptions;
				}
				return result;
			}
			// Writes the field without touching the loader; the getter still waits for
			// GetSearchOptions, whose own assignment happens whenever that loader completes.
			set
			{
				this._SearchOptions = value;
			}
		}
		internal StatisticsOptions StatisticsOptions
		{
			get
			{
				bool statisticsOptionsUnfinished = !this.CheckTaskIsFinished(CommonMedicationContext.TaskIdentifier.GetStatisticsOptions);
				StatisticsOptions result;
				if (statisticsOptionsUnfinished)
				{
					result = null;
				}
				else
				{
					result = this._StatisticsOptions;
				}
				return result;
			}
		}
		/// <summary>
		/// Read by StartCheckPatientHasPrescriptions, which starts in StartInitialization right
		/// after construction; setting it later does not rerun the check.
		/// </summary>
		internal TypeOfPrescription TypeOfPresciption
		{
			get;
			set;
		}
		StatisticsOptions IMedicationContext.StatisticsOptions
		{
			get
			{
				return this.StatisticsOptions;
			}
		}
		/// <summary>
		/// Gives null when no cost center is selected, whereas the private CurrentCostCenterID
		/// gives -1 in that case.
		/// </summary>
		long? IMedicationContext.CurrentCostCenterID
		{
			get
			{
				CostCenterBase currentCostCenter = this.CurrentCostCenter;
				bool noSelectedCostCenter = currentCostCenter == null;
				long? result;
				if (noSelectedCostCenter)
				{
					result = default(long?);
				}
				else
				{
					result = this.CurrentCostCenterID;
				}
				return result;
			}
		}
		/// <summary>
		/// "Finished" means waited on: a registered loader is joined through EndInvoke, which
		/// blocks and can rethrow its exception on the first wait. An unregistered identifier, for
		/// example after Dispose cleared the dictionary, returns false without waiting.
		/// </summary>
		private bool CheckTaskIsFinished(CommonMedicationContext.TaskIdentifier taskIdentifier)
		{
			CommonMedicationContext.AsyncMethodInvoker asyncMethodInvoker;
			bool notStarted = !this._AsyncCalls.TryGetValue(taskIdentifier, out asyncMethodInvoker) || asyncMethodInvoker == null;
			bool result;
			if (notStarted)
			{
				result = false;
			}
			else
			{
				asyncMethodInvoker.EndInvoke();
				result = true;
			}
			return result;
		}
		protected CommonMedicationContext()
		{
			this._AsyncCalls = new Dictionary<CommonMedicationContext.TaskIdentifier, CommonMedicationContext.AsyncMethodInvoker>(10);
			// Default used by the prescription check unless a caller sets another type.
			this.TypeOfPresciption = TypeOfPrescription.Original;
		}
		static CommonMedicationContext()
		{
			CommonMedicationContext._Contexts = new Dictionary<string, CommonMedicationContext>(10);
			CommonMedicationContext._allAtcs = null;
		}
		/// <summary>
		/// Virtual so a subclass can supply services; a null lookup throws instead of returning
		/// null, so loaders never need to test the service itself.
		/// </summary>
		protected virtual T GetService<T>() where T : class
		{
			T result = ServiceManager.GetService<T>(new object[0]);
			bool serviceMissing = result == null;
			if (serviceMissing)
			{
				throw new InvalidOperationException("service of type " + typeof(T) + " not found or null.");
			}
			return result;
		}
		/// <summary>
		/// Leaves false when there is no patient, no cost center, no response or a non-successful
		/// result code; only the failure case is logged.
		/// </summary>
		protected void StartCheckPatientHasPrescriptions()
		{
			Patient currentPatient = this.CurrentPatient;
			bool hasPatient = currentPatient != null;
			if (hasPatient)
			{
				CostCenterBase currentCostCenter = this.CurrentCostCenter;
				bool hasCostCenter = currentCostCenter != null;
				if (hasCostCenter)
				{
					// The query covers only the Prescription type, combined with the context's
					// TypeOfPresciption.
					CheckPatientHasPrescriptionsResponse checkPatientHasPrescriptionsResponse = this.GetService<IMedicamentPrescriptionService>().CheckPatientHasPrescriptions(new CheckPatientHasPrescriptionsRequest
					{
						CostCenterID = new long?(currentCostCenter.ID),
						PatientID = currentPatient.PatientID,
						PrescriptionType = new Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionType?(Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionType.Prescription),
						TypeOfPrescription = this.TypeOfPresciption
					});
					bool checkFailed = checkPatientHasPrescriptionsResponse == null || checkPatientHasPrescriptionsResponse.State != ResultCode.Succeeded;
					if (checkFailed)
					{
						Log.Error("unable to detect whether patient has prescriptions or not. error: " + ((checkPatientHasPrescriptionsResponse == null) ? null : checkPatientHasPrescriptionsResponse.ErrorMessage));
						this._CheckPatientHasPrescriptions = false;
						return;
					}
					this._CheckPatientHasPrescriptions = checkPatientHasPrescriptionsResponse.PatientHasPrescriptions;
					return;
				}
			}
			this._CheckPatientHasPrescriptions = false;
		}


		protected void StartCheckRebatingPossibleForPatient()
		{
			// Depends only on the license feature, not on the current patient.
			this._CheckRebatingPossibleForPatient = AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.Evlerio_UI_FullRebatingProcess);
		}
		protected void StartGetCurrentGkvInsuranceData()
		{
			Patient currentPatient = this.CurrentPatient;
			bool noPatient = currentPatient == null;
			if (noPatient)
			{
				this._CurrentGkvInsuranceData = null;
			}
			else
			{
				// May be null; the CurrentGkvInsuranceData getter then reloads on its next read.
				this._CurrentGkvInsuranceData = currentPatient.GetKvk();
			}
		}
		protected void StartGetMedicationCategories()
		{
			this._MedicationCategories = this.GetService<IMedicationService>().FindMedicationCategoriesByEvlerioUserID(this.CurrentUserID);
		}
		protected void StartGetAllAtcs()
		{
			// A shared static object is locked, so concurrent callers are serialized and only one
			// fetches while the shared field is still null.
			lock (CommonMedicationContext._AllAtcsLock)
			{
				// Once set, the list is kept for the rest of the process; a failed or empty fetch
				// leaves it null so a later call tries again.
				bool atcsLoaded = CommonMedicationContext._allAtcs != null;
				if (!atcsLoaded)
				{
					AtcDataRequest atcDataRequest = new AtcDataRequest();
					AtcDataResult drugClassification = this.GetService<ICatalogsService>().GetDrugClassification(atcDataRequest);
					bool classificationLoaded = drugClassification != null && drugClassification.Successful;
					if (classificationLoaded)
					{
						bool hasData = drugClassification.HasData;
						if (hasData)
						{
							CommonMedicationContext._allAtcs = drugClassification.Data;
						}
					}
				}
			}
		}
		protected void StartGetSearchOptions()
		{
			this._SearchOptions = this.GetService<ICatalogsService>().GetOptions(this.CurrentUserID);
		}
		protected void StartGetStatisticsOptions()
		{
			this._StatisticsOptions = this.GetService<IStatisticsService>().GetOptions(this.CurrentUserID);
		}
		/// <summary>
		/// Two parallel arrays pair each identifier with its loader, and all loaders start at once
		/// on separate pool threads. GetAllAtcs is not one of the loaders started here.
		/// </summary>
		protected void StartInitialization()
		{
			CommonMedicationContext.TaskIdentifier[] taskIdentifiers = new CommonMedicationContext.TaskIdentifier[]
			{
				CommonMedicationContext.TaskIdentifier.GetSearchOptions,
				CommonMedicationContext.TaskIdentifier.CheckPatientHasPrescriptions,
				CommonMedicationContext.TaskIdentifier.GetMedicationCategoriesOfUser,
				CommonMedicationContext.TaskIdentifier.GetCurrentGkvInsuranceData,
				CommonMedicationContext.TaskIdentifier.CheckRebatingPossibleForPatient,
				CommonMedicationContext.TaskIdentifier.GetStatisticsOptions
			};
			CommonMedicationContext.MethodDelegate[] taskMethods = new CommonMedicationContext.MethodDelegate[]
			{
				new CommonMedicationContext.MethodDelegate(this.StartGetSearchOptions),
				new CommonMedicationContext.MethodDelegate(this.StartCheckPatientHasPrescriptions),
				new CommonMedicationContext.MethodDelegate(this.StartGetMedicationCategories),
				new CommonMedicationContext.MethodDelegate(this.StartGetCurrentGkvInsuranceData),
				new CommonMedicationContext.MethodDelegate(this.StartCheckRebatingPossibleForPatient),
				new CommonMedicationContext.MethodDelegate(this.StartGetStatisticsOptions)
			};
			int taskCount = taskIdentifiers.Length;
			// Guards the index pairing below; adding an identifier without its method would
			// otherwise mismatch or overrun.
			bool sizeMismatch = taskCount != taskMethods.Length;
			if (sizeMismatch)
			{
				throw new InvalidOperationException("unequal array sizes.");
			}
			for (int i = 0; i < taskCount; i++)
			{
				CommonMedicationContext.MethodDelegate method = taskMethods[i];
				bool hasMethod = method != null;
				if (hasMethod)
				{
					this.StartTask(taskIdentifiers[i], method);
				}
			}
		}
		/// <summary>
		/// Registration and start happen under the dictionary lock, so a reader's TryGetValue never
		/// sees an entry whose BeginInvoke has not been called yet.
		/// </summary>
		protected void StartTask(CommonMedicationContext.TaskIdentifier taskIdentifier, CommonMedicationContext.MethodDelegate task)
		{
			Guard.ArgumentNotNull<CommonMedicationContext.MethodDelegate>(task, "task");
			lock (this._AsyncCalls)
			{
				bool alreadyRegistered = this._AsyncCalls.ContainsKey(taskIdentifier);
				if (alreadyRegistered)
				{
					// Replacing a running loader must go through RestartTask.
					throw new InvalidOperationException("async tasks must be unique identified.");
				}
				CommonMedicationContext.AsyncMethodInvoker asyncMethodInvoker = new CommonMedicationContext.AsyncMethodInvoker(task);
				this._AsyncCalls[taskIdentifier] = asyncMethodInvoker;
				asyncMethodInvoker.BeginInvoke();
			}
		}
		/// <summary>
		/// The old invoker is only removed and is neither waited on nor disposed, so its loader may
		/// still write the shared field after the new one starts.
		/// </summary>
		private void RestartTask(CommonMedicationContext.TaskIdentifier taskIdentifier, CommonMedicationContext.MethodDelegate task)
		{
			Guard.ArgumentNotNull<CommonMedicationContext.MethodDelegate>(task, "task");
			lock (this._AsyncCalls)
			{
				bool isRegistered = this._AsyncCalls.ContainsKey(taskIdentifier);
				if (isRegistered)
				{
					this._AsyncCalls.Remove(taskIdentifier);
				}
			}
			this.StartTask(taskIdentifier, task);
		}
		/// <summary>
		/// Targets the active sub-view; does nothing when there is no active sub-view or its key is
		/// null.
		/// </summary>
		internal static void Destroy()
		{
			SubView currentSubView = CommonMedicationContext.CurrentSubView;
			bool noActiveSubView = currentSubView == null;
			string subViewKey;
			if (!noActiveSubView)
			{
				subViewKey = currentSubView.Key;
				if (subViewKey != null)
				{
					CommonMedicationContext.Destroy(subViewKey);
				}
			}
		}
		internal static void Destroy(string subViewKey)
		{
			Guard.ArgumentNotNull<string>(subViewKey, "subViewKey");
			CommonMedicationContext commonMedicationContext;
			bool contextNotFound = !CommonMedicationContext._Contexts.TryGetValue(subViewKey, out commonMedicationContext);
			if (!contextNotFound)
			{
				bool hasStoredContext = commonMedicationContext != null;
				if (hasStoredContext)
				{
					commonMedicationContext.Dispose();
				}
				// Removes the key even when the stored value was null.
				CommonMedicationContext._Contexts.Remove(subViewKey);
			}
		}
		/// <summary>
		/// Throws when no active sub-view or key exists. A missing or null entry gets a new context
		/// whose loaders are already running when it is stored and returned.
		/// </summary>
		internal static CommonMedicationContext GetOrCreate()
		{
			SubView currentSubView = CommonMedicationContext.CurrentSubView;
			bool noCurrentSubView = currentSubView == null;
			string subViewKey = null;
			bool noSubViewKey;
			if (!noCurrentSubView)
			{
				subViewKey = currentSubView.Key;
				noSubViewKey = (subViewKey == null);
			}
			else
			{
				noSubViewKey = true;
			}
			if (noSubViewKey)
			{
				throw new InvalidOperationException("no valid subview found.");
			}
			CommonMedicationContext commonMedicationContext;
			bool mustCreate = !CommonMedicationContext._Contexts.TryGetValue(subViewKey, out commonMedicationContext) || commonMedicationContext == null;
			if (mustCreate)
			{
				commonMedicationContext = new CommonMedicationContext();
				commonMedicationContext.StartInitialization();
				CommonMedicationContext._Contexts[subViewKey] = commonMedicationContext;
			}
			return commonMedicationContext;
		}
		/// <summary>
		/// Disposes each invoker, logging instead of throwing on failure, and then clears the
		/// dictionary. After that, every background-loaded property returns null or false.
		/// </summary>
		public void Dispose()
		{
			bool noAsyncCalls = this._AsyncCalls == null;
			if (!noAsyncCalls)
			{
				foreach (KeyValuePair<CommonMedicationContext.TaskIdentifier, CommonMedicationContext.AsyncMethodInvoker> current in this._AsyncCalls)
				{
					CommonMedicationContext.AsyncMethodInvoker value = current.Value;
					bool hasInvoker = value != null;
					if (hasInvoker)
					{
						try
						{
							value.Dispose();
						}
						catch (Exception ex)
						{
							string messagePrefix = "disposing common medication context handle failed for task ";
							int taskNumber = (int)current.Key;
							// The key is logged as a number, for example 5 for
							// GetCurrentGkvInsuranceData.
							Log.Warn(messagePrefix + taskNumber.ToString("d"), ex);
						}
					}
				}
				this._AsyncCalls.Clear();
			}
		}
		/// <summary>
		/// -1 when no cost center is selected; CurrentGkvInsuranceData compares this against the
		/// loaded data's CostCenterId.
		/// </summary>
		private long CurrentCostCenterID
		{
			get
			{
				CostCenterBase currentCostCenter = this.CurrentCostCenter;
				bool noCostCenter = currentCostCenter == null;
				long result;
				if (noCostCenter)
				{
					result = -1L;
				}
				else
				{
					result = currentCostCenter.ID;
				}
				return result;
			}
		}
		/// <summary>
		/// Follows layout manager → active child window → active sub-view, and gives null as soon
		/// as any link is missing.
		/// </summary>
		private static SubView CurrentSubView
		{
			get
			{
				LayoutManagerBase layoutManager = AppRuntime.LayoutManager;
				bool noLayoutManager = layoutManager == null;
				SubView result;
				if (noLayoutManager)
				{
					result = null;
				}
				else
				{
					IChildWindow activeChildWindow = layoutManager.ActiveChildWindow;
					bool noActiveChildWindow = activeChildWindow == null;
					if (noActiveChildWindow)
					{
						result = null;
					}
					else
					{
						result = activeChildWindow.ActiveSubView;
					}
				}
				return result;
			}
		}
	}
}
