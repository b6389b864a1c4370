/*
 * Fills a form field with the practice stamp, built from the cost center's tagged stamp lines.
 * Each {tag} in those lines is replaced by the value stored under that tag name in the care
 * provider's property container. OnBind first loads the care provider, the cost center, the user
 * management service and the printing settings service from the context into fields. It then asks
 * the form settings whether a stamp is printed, and only after that builds and applies the text.
 * Bound fields are kept in a list when both the care provider and the cost center were bound
 * dynamically, and that list is emptied when a bindable is released.
 */
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Fxr.Foundation;

using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;


namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter
{
	using Dorrezo.Evlerio.Security;

	/// <summary>
	/// The bindings for the Stamp information are resolved from the Mandator.
	/// The Stamp may contain bind tags like {hp_name} or {kst_telefon} which require to locate
	/// bindings within the stamp information.
	/// </summary>
	public class MandatorStampBinding : BindingBase
	{
		public const string BindingKey = "/Mandator/Stamp";

		/// <summary>
		/// Initialize refills these four fields on each OnBind, and PrintStamp and GetBindingValue
		/// then read them, so both methods depend on Initialize running first.
		/// </summary>
		private CareProvider _CareProvider;
		private CostCenterBase _CostCenter;

		private IUserManagementService _UserMgntService;
		private IPrintingSettingsService _PrintinSettingsService;

		private const string _careproviderStampData = "/CareproviderStampData/";
		private Regex regexTagReplace = new Regex("{(.*?)}", RegexOptions.Compiled);

		private IList<IBindable> _Bindables = new List<IBindable>();

		public MandatorStampBinding() : base(MandatorStampBinding.BindingKey)
		{
		}

		protected override void OnBind(IBindable instance, BindingContext context)
		{
			// The && keeps PrintStamp from running unless Initialize found every service, because
			// PrintStamp needs the printing settings service for its lookup.
			if (Initialize(context) && PrintStamp(context))
			{
				ApplyValue(instance);

				BindingInfo careProviderBindingInfo = context.GetInfo<CareProvider>();
				BindingInfo costCenterBindingInfo = context.GetInfo<CostCenterBase>();

				if (careProviderBindingInfo.WasDynamicallyBound && costCenterBindingInfo.WasDynamicallyBound)
				{
					AddToInternalList(instance);
				}
			}
		}

		private void AddToInternalList(IBindable instance)
		{
			this._Bindables.Add(instance);
		}
		private bool PrintStamp(BindingContext ctx)
		{
			// Form settings are looked up by the form's unique name and its valid-from value; a
			// form with no settings prints the stamp by default.
			var frmSetting = this._PrintinSettingsService.GetFormSettingsByFormUniqueName(ctx.Key.UniqueName, ctx.Key.ValidFrom);
			if (frmSetting == null)
			{
				return true;
			}
			return frmSetting.PrintStamp;
		}

		private void ApplyValue(IBindable instance)
		{
			instance.Apply<string>(GetBindingValue());
		}

		private bool Initialize(BindingContext context)
		{
			this._CareProvider = context.Get<CareProvider>();
			this._CostCenter = context.Get<CostCenterBase>();
			this._UserMgntService = context.Get<IUserManagementService>();
			this._PrintinSettingsService = context.Get<IPrintingSettingsService>();

			return (this._PrintinSettingsService != null) &&
				(this._CareProvider != null) &&
				(this._UserMgntService != null) &&
				(this._CostCenter != null);
		}

		private string GetBindingValue()
		{
			Dorrezo.Evlerio.Services.PropertyService.Common.IPropertyContainer Container = null;
			var result = new StringBuilder();
			// Without a cost center stamp that has text, these nine null lines stay in place and
			// produce nine empty lines in the result.
			var careProviderStampLines = new string[9];

			if (this._CareProvider != null)
			{
				Container = AppRuntime.PropertyService.GetPropertyContainer(this._CareProvider.ID, UncPathHelper.BuildDbsUncPath(_careproviderStampData), false);
			}

			if (this.CostCenterHasValidStamp())
			{
				careProviderStampLines = this._CostCenter.StampLinesWithTags;
			}

			foreach (var line in careProviderStampLines)
			{
				string stampLine = line;
				if (line != null)
				{
					// The lazy pattern matches each brace pair on its own, so "{a} {b}" gives the
					// keys a and b rather than one match that spans both. A tag with no stored
					// value, or a missing container, is replaced by an empty string.
					foreach (Match value in this.regexTagReplace.Matches(line))
					{
						string existingValue = "";
						if (Container != null)
						{
							existingValue = Container.GetString(value.Groups[1].Value, "");
						}
						stampLine = stampLine.Replace(value.Groups[0].Value, existingValue);
					}
				}
				result.AppendLine(stampLine);
			}

			if (Container != null)
			{
				Container = null;
			}

			return result.ToString();
		}

		/// <summary>
		/// Empties the collected bindables on the release of any bindable, whichever one is passed
		/// in.
		/// </summary>
		protected override void OnRelease(IBindable bindable)
		{
			this._Bindables.Clear();
			this._Bindables = new List<IBindable>();
		}

		/// <summary>
		/// Returns true as soon as one StampLines entry has text; lines that are all null or all
		/// empty, or a null array, count as no stamp.
		/// </summary>
		private bool CostCenterHasValidStamp()
		{
			var result = false;
			if ((this._CostCenter != null) && (this._CostCenter.StampLines != null))
			{
				foreach (string value in this._CostCenter.StampLines)
				{
					if (!string.IsNullOrEmpty(value))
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
