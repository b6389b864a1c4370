/*
 * Builds the stamp text for "/CostCenter/Stamp" from the stamp lines of the care provider or of
 * the cost center, and replaces each {tag} with a value from the care provider's property
 * container. OnBind needs Initialize to succeed; it then applies the value, subscribes to both
 * selection-change events and records the field. Each later change rereads the selection and
 * reapplies the stamp to every recorded field. The form's printing settings decide whether the
 * stamp is applied at all, and a fixed form list decides which source is tried first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Win;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Common.Extensions;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter
{
    using CareProvider = Dorrezo.Evlerio.Security.CareProvider;

	public class CostCenterStampBinding : BindingBase
	{
		/// <summary>
		/// Set by PrintStamp on each ApplyValue call and read by GetBindingValue, so PrintStamp
		/// must run first.
		/// </summary>
		private bool preferCareproviderStamp;

		private const string _careproviderStampData = "/CareproviderStampData/";

		public const string BindingKey = "/CostCenter/Stamp";

		private CareProvider _CareProvider;

		private CostCenterBase _CostCenter;

		private IUserManagementService _UserMgntService;

		private IPrintingSettingsService _PrintinSettingsService;

		private BindingContext _Context;

		/// <summary>
		/// The lazy group captures the tag name between braces, so "{A} {B}" gives two matches
		/// rather than one spanning both.
		/// </summary>
		private Regex regexTagReplace = new Regex("{(.*?)}", RegexOptions.Compiled);

		/// <summary>
		/// Holds every field bound through this object; both selection handlers reapply the stamp
		/// to each of them.
		/// </summary>
		private IList<IBindable> _Bindables = new List<IBindable>();

		public CostCenterStampBinding()
			: base("/CostCenter/Stamp")
		{
		}

		private bool Initialize(BindingContext context)
		{
			_CostCenter = context.Get<CostCenterBase>();
			_UserMgntService = context.Get<IUserManagementService>();
			// A care provider in the context wins; otherwise the service's selected one is used.
			// It may still be null without failing Initialize.
			_CareProvider = context.Get<CareProvider>() ?? (_UserMgntService != null ? _UserMgntService.SelectedCareProvider : null);
			_PrintinSettingsService = context.Get<IPrintingSettingsService>();
			_Context = context;
			// Only the cost center, user management and printing settings are required. If any is
			// missing, OnBind does nothing and registers no handlers.
			return _CostCenter != null && _UserMgntService != null && _PrintinSettingsService != null;
		}

		protected override void OnBind(IBindable instance, BindingContext context)
		{
			if (Initialize(context))
			{
				ApplyValue(instance);
				RegisterEventHandler();
				AddToInternalList(instance);
			}
		}

		private static bool WasDynamicallyBound(BindingContext context)
		{
			// True only if both the care provider and the cost center were dynamically bound
			// according to their binding info; a null info gives false.
			BindingInfo info = context.GetInfo<CareProvider>();
			BindingInfo info2 = context.GetInfo<CostCenterBase>();
			return info.IsNotNull() && info.WasDynamicallyBound && info2.IsNotNull() && info2.WasDynamicallyBound;
		}

		private void AddToInternalList(IBindable instance)
		{
			_Bindables.Add(instance);
		}

		private void ApplyValue(IBindable instance)
		{
			// When the form's settings turn the stamp off, Apply is skipped and the field keeps
			// its earlier text. A form without settings prints the stamp.
			if (PrintStamp())
			{
				instance.Apply(GetBindingValue());
			}
		}

		private bool PrintStamp()
		{
			Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.FormSettings formSettingsByFormUniqueName = _PrintinSettingsService.GetFormSettingsByFormUniqueName(_Context.Key.UniqueName, _Context.Key.ValidFrom);
			if (FormIsInCareProviderList(_Context.Key.UniqueName))
			{
				preferCareproviderStamp = true;
			}
			else
			{
				preferCareproviderStamp = false;
			}
			if (formSettingsByFormUniqueName == null)
			{
				return true;
			}
			return formSettingsByFormUniqueName.PrintStamp;
		}

		internal bool FormIsInCareProviderList(string formUniqueName)
		{
			// Forms in this list try the care provider stamp first; all other forms try the cost
			// center stamp first.
			return new string[30]
			{
				FormularDefinitions.MusterKVRezept.UniqueName,
				FormularDefinitions.MusterBTMRezept.UniqueName,
				"DORREZO_DE_RezeptPrivat",
				"DORREZO_DE_RezeptGruen",
				"CO_DE_RezeptPrivat",
				FormularDefinitions.Muster02.UniqueName,
				FormularDefinitions.Muster06.UniqueName,
				FormularDefinitions.Muster10.UniqueName,
				FormularDefinitions.Muster10a.UniqueName,
				FormularDefinitions.Muster12.UniqueName,
				FormularDefinitions.Muster12VALRODEX.UniqueName,
				FormularDefinitions.Muster13.UniqueName,
				FormularDefinitions.Muster13PhH.UniqueName,
				FormularDefinitions.Muster13PoH.UniqueName,
				FormularDefinitions.Muster14.UniqueName,
				FormularDefinitions.Muster14H.UniqueName,
				FormularDefinitions.Muster18.UniqueName,
				FormularDefinitions.Muster18H.UniqueName,
				FormularDefinitions.Muster13Phys.UniqueName,
				FormularDefinitions.Muster13Podo.UniqueName,
				FormularDefinitions.Muster14Logo.UniqueName,
				FormularDefinitions.Muster18Ergo.UniqueName,
				FormularDefinitions.Muster19.UniqueName,
				FormularDefinitions.Muster55.UniqueName,
				FormularDefinitions.Muster60.UniqueName,
				FormularDefinitions.Muster61.UniqueName,
				FormularDefinitions.Rezept_SSB_Rev1.UniqueName,
				"GesundheitsUntersuchung",
				"Elvodor_DE_PatientenKopf_A5",
				"Elvodor_DE_PatientenKopf_A6"
			}.Contains(formUniqueName);
		}

		private void RegisterEventHandler()
		{
			_UserMgntService.CareProviderSelectionChanged += OnCareProviderSelectionChanged;
			_UserMgntService.CostCenterSelectionChanged += OnCostCenterSelectionChanged;
		}

		private void OnCostCenterSelectionChanged(object sender, EventArgs e)
		{
			_CostCenter = _UserMgntService.GetSelectedCostCenter();
			foreach (IBindable bindable in _Bindables)
			{
				ApplyValue(bindable);
			}
		}

		private void OnCareProviderSelectionChanged(object sender, CareProviderSelectionChangedEventArgs args)
		{
			// The cost center is reread from the service as well, so both sources follow the
			// current selection.
			_CareProvider = args.SelectedCareProvider;
			_CostCenter = _UserMgntService.GetSelectedCostCenter();
			foreach (IBindable bindable in _Bindables)
			{
				ApplyValue(bindable);
			}
		}

		private string GetBindingValue()
		{
			StringBuilder stringBuilder = new StringBuilder();
			// With neither stamp valid, these nine null entries remain. AppendLine of a null line
			// adds only a line break, so the result is nine empty lines.
			string[] selectedLines = new string[9];
			bool costCenterStampValid = CostCenterHasValidStamp();
			bool careProviderStampValid = CareProviderHasValidStamp();
			IPropertyContainer propertyContainer = null;
			if (_CareProvider != null)
			{
				propertyContainer = AppRuntime.PropertyService.GetPropertyContainer(((Party)_CareProvider).ID, UncPathHelper.BuildDbsUncPath("/CareproviderStampData/"), false);
			}
			// Validity is judged on StampLine or StampLines, while the printed text comes from
			// StampLinesWithTags of the chosen source.
			if (preferCareproviderStamp)
			{
				if (careProviderStampValid)
				{
					selectedLines = _CareProvider.StampLinesWithTags;
				}
				else if (costCenterStampValid)
				{
					selectedLines = _CostCenter.StampLinesWithTags;
				}
			}
			else if (costCenterStampValid)
			{
				selectedLines = _CostCenter.StampLinesWithTags;
			}
			else if (careProviderStampValid)
			{
				selectedLines = _CareProvider.StampLinesWithTags;
			}
			string[] linesToPrint = selectedLines;
			foreach (string taggedLine in linesToPrint)
			{
				string value = taggedLine;
				if (taggedLine != null)
				{
					MatchCollection matchCollection = regexTagReplace.Matches(taggedLine);
					foreach (Match item in matchCollection)
					{
						string tagValue = "";
						if (propertyContainer != null)
						{
							// Without a care provider there is no container and every tag becomes
							// "". Example: "Tel {Phone}" with Phone "123" in the container becomes
							// "Tel 123".
							tagValue = propertyContainer.GetString(item.Groups[1].Value, "");
						}
						// Replace swaps every occurrence of the whole match, braces included, so a
						// tag repeated in a line is filled everywhere at once.
						value = value.Replace(item.Groups[0].Value, tagValue);
					}
				}
				stringBuilder.AppendLine(value);
			}
			if (propertyContainer != null)
			{
				propertyContainer = null;
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Clears the list, so no later selection change can reach released fields.
		/// </summary>
		protected override void OnRelease(IBindable bindable)
		{
			if (_UserMgntService != null)
			{
				_UserMgntService.CareProviderSelectionChanged -= OnCareProviderSelectionChanged;
				_UserMgntService.CostCenterSelectionChanged -= OnCostCenterSelectionChanged;
			}
			if (_Bindables.IsNotNull())
			{
				_Bindables.Clear();
				_Bindables = new List<IBindable>();
			}
		}

		private bool CareProviderHasValidStamp()
		{
			bool result = false;
			if (_CareProvider != null && _CareProvider.StampLine != null)
			{
				string[] stampLine = _CareProvider.StampLine;
				// One non-empty line makes the stamp valid; null entries and empty strings are
				// ignored.
				foreach (string text in stampLine)
				{
					if (!string.IsNullOrEmpty(text))
					{
						result = true;
						break;
					}
				}
			}
			return result;
		}

		private bool CostCenterHasValidStamp()
		{
			bool result = false;
			if (_CostCenter != null && _CostCenter.StampLines != null)
			{
				string[] stampLines = _CostCenter.StampLines;
				foreach (string text in stampLines)
				{
					if (!string.IsNullOrEmpty(text))
					{
						result = true;
						break;
					}
				}
			}
			return result;
		}
	}
}
