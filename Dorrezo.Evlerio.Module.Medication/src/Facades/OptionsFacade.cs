using System;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Module.Medication.Model;

namespace Dorrezo.Evlerio.Module.Medication.Facades
{
	/// <summary>
	/// Facade that provides methods for manging module options.
	/// </summary>
	internal class OptionsFacade : AbstractFacade, IDisposable
	{

		#region Members private

		private readonly Int64 _UserID;
		private readonly object _Lock;


		/// <summary>
		/// Объект для отслеживания выполнения запроса к WCF для сохранения опций поиска
		/// </summary>
		private AsyncActionInvoker<SearchOptions> _SaveSearchOptionsInProgress;

		/// <summary>
		/// Объект для отслеживания выполнения запроса к WCF для сохранения опций
		/// </summary>
		private AsyncActionInvoker<PrescriptionOptions> _SavePrescriptionOptionsInProgress;

		#endregion Members private

		#region Constructors

		public OptionsFacade(Int64 userID)
		{
			this._UserID = userID;
			this._Lock = new object();
		}
		public OptionsFacade()
			: this(World.Instance.CurrentUser.ID)
		{
		}
		#endregion Constructors

		#region Internal methods

		internal SearchOptions GetSearchOptions()
		{
			// A save still running is waited for first, so the read cannot return options older
			// than the last save.
			WaitUntilSearchOptionsSaved();
			// A null answer is replaced by defaults, and an exception is passed on to the caller.
			// The Get/Save callers below read the result straight away.
			return GetTask<ICatalogsService>().GetOptions(_UserID) ?? SearchOptions.CreateDefault();
		}

		#endregion Internal methods

		#region Protected methods

		/// <summary>
		/// Save option
		/// </summary>
		/// <param name="options">сохраняем.</param>
		protected void SaveSearchOptions(SearchOptions options)
		{
			// Only one search-options save runs at a time. The previous save is finished before
			// the next is started, so saves reach the service in call order.
			WaitUntilSearchOptionsSaved();
			// The save runs in the background. The caller does not wait for it, and an error only
			// surfaces in the next WaitUntil call through EndInvoke.
			_SaveSearchOptionsInProgress = new AsyncActionInvoker<SearchOptions>(new Action<SearchOptions>(searchOptions =>
			{
				GetTask<ICatalogsService>().SaveOptions(searchOptions, this._UserID);
			}));
			lock (_SaveSearchOptionsInProgress)
			{
				_SaveSearchOptionsInProgress.BeginInvoke(options);
			}
		}

		/// <summary>
		/// Save option
		/// </summary>
		/// <param name="options">What to save.</param>
		protected void SavePrescriptionOptions(PrescriptionOptions options)
		{
			// Only one prescription-options save runs at a time. The previous save is finished
			// before a new one starts.
			WaitUntilPrescriptionOptionsSaved();
			_SavePrescriptionOptionsInProgress = new AsyncActionInvoker<PrescriptionOptions>(new Action<PrescriptionOptions>(prescriptionOptions =>
			{
				GetTask<IMedicamentPrescriptionService>().SaveOptions(new SaveOptionsRequest { Options = prescriptionOptions, UserID = _UserID });
			}));
			lock (_SavePrescriptionOptionsInProgress)
			{
				_SavePrescriptionOptionsInProgress.BeginInvoke(options);
			}
		}


		/// <summary>
		/// Дожидается когда сохранения закончится
		/// </summary>
		protected virtual bool WaitUntilSearchOptionsSaved()
		{
			if (this._SaveSearchOptionsInProgress == null)
			{
				return true;
			}
			// _Lock lets only one thread end a save and clear the field. EndInvoke blocks until
			// the background save has finished.
			lock (this._Lock)
			{
				if (this._SaveSearchOptionsInProgress == null)
				{
					return true;
				}
				lock (this._SaveSearchOptionsInProgress)
				{
					this._SaveSearchOptionsInProgress.EndInvoke();
				}
				this._SaveSearchOptionsInProgress = null;
			}

			return true;
		}

		/// <summary>
		/// Дожидается когда сохранения закончится
		/// </summary>
		protected virtual bool WaitUntilPrescriptionOptionsSaved()
		{
			if (this._SavePrescriptionOptionsInProgress == null)
			{
				return true;
			}
			// _Lock lets only one thread end a save and clear the field. EndInvoke blocks until
			// the background save has finished.
			lock (this._Lock)
			{
				if (this._SavePrescriptionOptionsInProgress == null)
				{
					return true;
				}
				lock (this._SavePrescriptionOptionsInProgress)
				{
					this._SavePrescriptionOptionsInProgress.EndInvoke();
				}
				this._SavePrescriptionOptionsInProgress = null;
			}

			return true;
		}


		#endregion Protected methods

		internal bool GetShowAutIdemQuestion()
		{
			PrescriptionOptions options = GetPrescriptionOptions();
			return options.ShowAutIdemQuestion;
		}

		internal void SaveShowAutIdemQuestion(bool value)
		{
			PrescriptionOptions options = GetPrescriptionOptions();
			// Skipping an unchanged value avoids a needless background save.
			if (options.ShowAutIdemQuestion == value)
			{
				return;
			}
			options.ShowAutIdemQuestion = value;
			SavePrescriptionOptions(options);
		}

		#region GetOptions methods
		/// <summary>
		/// Any save still running is finished first. Defaults are returned when the response is
		/// missing, unsuccessful or has no options, but an exception from the service is not caught
		/// here.
		/// </summary>
		protected PrescriptionOptions GetPrescriptionOptions()
		{
			WaitUntilPrescriptionOptionsSaved();
			GetPrescriptionOptionsResponse response = GetTask<IMedicamentPrescriptionService>().GetOptions(new GetPrescriptionOptionsRequest { UserId = _UserID });

			if (response == null || !response.IsSuccessful || response.Options == null)
			{
				return PrescriptionOptions.CreateDefault();
			}
			return response.Options;
		}
		#endregion

		#region RemovePackageSizeFilterQuestion
		/// <summary>
		/// Возвращает значение текущих опций о том, показывать ли пользователя диалог выбора удаления
		/// фильтра по размеру упаковки в случае пустого результата при задании фильтра
		/// </summary>
		internal bool GetRemovePackageSizeFilterDecision()
		{
			SearchOptions options = GetSearchOptions();
			return options.RemovePackageSizeFilterIfEmptyResult;
		}
		internal bool GetShowRemovePackageSizeFilterQuestion()
		{
			SearchOptions options = GetSearchOptions();
			return options.ShowRemovePackageSizeFilterQuestion;
		}

		internal void SaveRemovePackageSizeFilterDecision(bool value)
		{
			SearchOptions options = GetSearchOptions();
			// Skipping an unchanged value avoids a needless background save.
			if (options.RemovePackageSizeFilterIfEmptyResult == value)
			{
				return;
			}
			options.RemovePackageSizeFilterIfEmptyResult = value;
			SaveSearchOptions(options);
		}

		internal void SaveShowRemovePackageSizeFilterQuestion(bool value)
		{
			SearchOptions options = GetSearchOptions();
			if (options.ShowRemovePackageSizeFilterQuestion == value)
			{
				return;
			}
			options.ShowRemovePackageSizeFilterQuestion = value;
			SaveSearchOptions(options);

		}
		#endregion


		public void Dispose()
		{
		}
	}
}
