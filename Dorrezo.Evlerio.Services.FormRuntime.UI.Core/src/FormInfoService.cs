using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Services;
using StructureMap;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core
{
	/// <summary>
	///     Evlerio shell service for operations interacting with the forms in general.
	/// </summary>
	public class FormInfoService : CommonServiceBase, IFormInfoService
	{
		private readonly IFormTemplateAgent _Registry;

		private readonly IInstanceTracker _Tracker;

		public FormInfoService(IFormTemplateAgent agent, IInstanceTracker tracker) : base(Guid.NewGuid(), "FormInfoService", "A service for forms")
		{
			Guard.ArgumentNotNull(agent, "agent");
			Guard.ArgumentNotNull(tracker, "tracker");

			_Registry = agent;
			_Tracker = tracker;
		}

		/// <summary>
		///     Gets an array of the form informations available from the backend.
		/// </summary>
		/// <remarks>
		///     Delegates the lookup to the underlaying edge.
		/// </remarks>
		public FormInfo[] GetFormInformations()
		{
			return _Registry.ListAllKnownTemplates();
		}

		/// <summary>
		///     Gets a single form information valid in the given period of time.
		/// </summary>
		/// <remarks>
		///     If no form information is found, null is returned.
		/// </remarks>
		public FormInfo GetValidFormInfo(string uniqueName, DateTime date)
		{
			FormInfo result = null;

			var allTemplates = _Registry.ListAllKnownTemplates();
			foreach (var candidateInfo in allTemplates)
			{
				if (!candidateInfo.UniqueName.Equals(uniqueName)) continue;

				var pickLatestValidFrom = candidateInfo.ValidFrom <= date && candidateInfo.ValidFrom >= (result == null ? DateTime.MinValue : result.ValidFrom);
				if (!pickLatestValidFrom) continue;

				var pickLatestValidTo = (candidateInfo.ValidTo.Equals(DateTime.MinValue) ? DateTime.Today : candidateInfo.ValidTo) >= date;
				if (!pickLatestValidTo) continue;

				result = candidateInfo;
			}

			return result;
		}

		/// <summary>
		///     Gets an array of the form information that matches the supplied criteria
		/// </summary>
		/// <remarks>
		///     Delegates the lookup to the underlaying edge.
		/// </remarks>
		public FormInfo[] GetFormInfoByRequest(FormInfoRequest request)
		{
			var response = new List<FormInfo>();

			var allTemplates = _Registry.ListAllKnownTemplates();
			foreach (var info in allTemplates)
			{
				if (info.HideInProfiles) continue;

				if (!string.IsNullOrEmpty(request.FormName) && !info.UniqueName.Equals(request.FormName)) continue;
				// If form is not valid from this date OR Form is not valid until this date
				if (request.ValidFrom != null && (request.ValidFrom != DateTime.MinValue && !info.ValidFrom.Equals(request.ValidFrom.Value)) ||
				    request.Date != null && (request.Date != DateTime.MinValue && (!(info.ValidFrom <= request.Date.Value) ||
				                                                                   !(request.Date.Value <= (info.ValidTo.Equals(DateTime.MinValue) ? DateTime.Today : info.ValidTo)))))
				{
					continue;
				}

				if (request.IsIntendedToPatients != null && !info.IsIntendedToPatients.Equals(request.IsIntendedToPatients.Value)) continue;
				if (request.IsIntendedToCareProviders != null && !info.IsIntendedToCareProviders.Equals(request.IsIntendedToCareProviders.Value)) continue;

				// request.IdentifyingName in (';' + info.IdentifyingNames + ';')
				var matchesIdentifyingName = string.IsNullOrEmpty(request.IdentifyingName) || (";" + info.IdentifyingNames + ";").Contains(";" + request.IdentifyingName + ";");
				if (matchesIdentifyingName)
				{
					response.Add(info);
				}
			}

			// Perform sort on SortIndex AFTER filtering - just to be sure that
			// the logic hasn't do be changed if SortIndex's one day loose their strict incremental nature.
			response.Sort((p1, p2) => p1.SortIndex.CompareTo(p2.SortIndex));

			return response.ToArray();
		}

		/// <summary>
		///     Refreshes the information available concerning each and every form.
		/// </summary>
		/// <remarks>
		///     Causes a backend round trip.
		/// </remarks>
		public void RefreshFormInformations()
		{
			_Registry.RefreshKnownTemplates();
		}

		/// <summary>
		///     Gets the model representing the last opened instance.
		/// </summary>
		public FormInfo LastOpenedForm => CreateFormInfo(_Tracker.LastTrackedInstance);

		public FormInfo ActiveForm => CreateFormInfo(_Tracker.FindByCriteria(form => form.ViewIsActive));

		public ReadOnlyCollection<FormInfo> ActiveForms
		{
			get
			{
				IList<FormInfo> result = new List<FormInfo>();

				foreach (IClientForm instance in _Tracker.TrackedInstances)
				{
					if (instance.ViewIsDisplayed) result.Add(CreateFormInfo(instance));
				}

				return new ReadOnlyCollection<FormInfo>(result);
			}
		}

		private static FormInfo CreateFormInfo(IClientForm form)
		{
			if (form == null) return null;

			return ObjectFactory.GetInstance<IFormRuntimeIntegrationService>().CreateFormInfo(form);
		}
	}
}
