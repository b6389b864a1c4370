/*
 * Client-side cache of printer and form profiles for one cost center and this workstation, backed
 * by IPrinterProfileService. GetClientProfileData loads the data lazily and reloads it when the
 * cost center changes. RefreshClientProfileData fetches from the server, then AktualiseProfile
 * either creates and saves a default profile for the local default printer or marks each existing
 * profile valid depending on whether its printer is installed. The save and remove methods write
 * to the server under _SyncRoot and then patch _ProfileData to match. Form metadata from
 * IFormInfoService is cached separately until RefreshFormInformations clears it.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Evlerio.Services.Printing.Contract;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Win;
using Dorrezo.Common;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Common.Services;
using Dorrezo.Fxr.Common;

namespace Dorrezo.Evlerio.Module.General.Print
{
	public class PrinterProfilesDataService : IPrinterProfileDataService
	{
		#region Fields

		/// <summary>
		/// Locked around the server writes and cache edits in the save, remove and update methods.
		/// </summary>
		private object _SyncRoot = new object();
		/// <summary>
		/// Profile data for a single cost center; null means not loaded yet or invalidated.
		/// </summary>
		private ProfileData _ProfileData;
		private FormInfo[] _FormInfos;

		#endregion
		#region Properties

		public string ComputerName
		{
			get
			{
				return AppRuntime.GetWorkStationName();
			}
		}

		#endregion
		#region Methods

		public void RefreshClientProfileData(long costCenterId)
		{
			// Without a workstation name no client data can be fetched, so the cache is left
			// unchanged; GetClientProfileData then returns whatever was cached, possibly null.
			if (String.IsNullOrEmpty(this.ComputerName))
			{
				return;
			}

			using (IPrinterProfileService ppService = Dorrezo.Common.Services.ServiceManager.GetService<IPrinterProfileService>())
			{
				_ProfileData = ppService.GetProfileDataByClient(costCenterId, this.ComputerName);
			}

			// Runs after the service is disposed, and may save a new default printer profile to
			// the server when none exists.
			_ProfileData = this.AktualiseProfile(costCenterId, _ProfileData);
		}

		public ProfileData GetClientProfileData(long costCenterId)
		{
			// A different cost center invalidates the cache: data cached for center 5 and
			// requested for center 7 is dropped and reloaded for 7.
			if (_ProfileData != null && _ProfileData.CostCenterId != costCenterId)
				_ProfileData = null;

			if (_ProfileData == null)
			{
				RefreshClientProfileData(costCenterId);
			}

			return _ProfileData;
		}

		public void SetClientProfileData(ProfileData profileData)
		{
			Guard.ArgumentNotNull(profileData, "profileData");
			_ProfileData = profileData;
		}

		public List<string> GetInstalledPrinters()
		{
			List<string> printerNames = new List<string>();
			try
			{
				printerNames = PrintingSettings.NativeMethods.GetInstalledPrinters();
			}
			catch (System.ComponentModel.Win32Exception ex)
			{
				// The error is logged and an empty list is returned, so callers treat every
				// printer as not installed.
				Log.Error(SR.LoadInstalledPrinterError, ex);
			}

			return printerNames;
		}

		public PrinterProfile[] SavePrinterProfile(long costCenterId, PrinterProfile[] profiles)
		{
			Guard.ArgumentNotNull(profiles, "profiles");
			lock (_SyncRoot)
			{
				using (IPrinterProfileService printerProfileService = Dorrezo.Common.Services.ServiceManager.GetService<IPrinterProfileService>())
				{
					// IDs are matched to profiles by index, and each ID is written back before
					// that profile is merged into the cache.
					var ids = printerProfileService.SavePrinterProfiles(costCenterId, profiles);
					Guard.ArgumentNotNull(ids, "ids");

					for (int i = 0; i < profiles.Length; i++)
					{
						profiles[i].ID = ids[i];
						// UpdatePrinterProfile goes through GetClientProfileData. If the cache
						// must load and has no printer profiles, that path saves a default profile
						// by calling SavePrinterProfile again on this thread, which the reentrant
						// lock allows.
						this.UpdatePrinterProfile(costCenterId, profiles[i]);
					}
				}
			}

			// Form profiles hold their own printer profile references. They are re-pointed by ID
			// to the instances now in the cache, and a form profile whose printer profile ID is
			// not found ends up with null.
			_ProfileData = this.AktualisePrinterProfileInFormProfiles(_ProfileData);
			return profiles;
		}

		public FormProfile[] SaveFormProfile(long costCenterId, FormProfile[] profiles)
		{
			Guard.ArgumentNotNull(profiles, "profiles");
			// An empty array is rejected as well as a null one.
			if (profiles.Length == 0)
				throw new ArgumentNullException("profile is null");

			lock (_SyncRoot)
			{
				using (IPrinterProfileService printerProfileService = Dorrezo.Common.Services.ServiceManager.GetService<IPrinterProfileService>())
				{
					var ids = printerProfileService.SaveFormProfiles(costCenterId, profiles);
					Guard.ArgumentNotNull(ids, "ids");
					
					for (int i = 0; i < profiles.Length; i++)
					{
						profiles[i].ID = ids[i];
						this.UpdateFormProfile(costCenterId, profiles[i]);
					}
				}

			}

			return profiles;
		}

		public void RemovePrinterProfile(PrinterProfile profile)
		{
			Guard.ArgumentNotNull(profile, "profile");

			lock (_SyncRoot)
			{
				using (IPrinterProfileService printerProfileService = Dorrezo.Common.Services.ServiceManager.GetService<IPrinterProfileService>())
				{
					printerProfileService.RemovePrinterProfiles(new PrinterProfile[] { profile });
				}

				// Edits the cache by copying to a list, removing the entry with the matching ID
				// and writing the result back; an empty result is stored as null, not as an empty
				// array.
				List<PrinterProfile> printerProfiles = new List<PrinterProfile>(_ProfileData.PrinterProfiles);

				PrinterProfile printerProfileToDelete = Array.Find<PrinterProfile>(_ProfileData.PrinterProfiles,
					delegate(PrinterProfile printerProfile) { return printerProfile.ID == profile.ID; });

				printerProfiles.Remove(printerProfileToDelete);

				if (printerProfiles.Count > 0)
				{
					_ProfileData.PrinterProfiles = printerProfiles.ToArray();
				}
				else
				{
					_ProfileData.PrinterProfiles = null;
				}
			}
		}

		public void RemoveFormProfile(FormProfile profile)
		{
			Guard.ArgumentNotNull(profile, "profile");

			lock (_SyncRoot)
			{
				// Only profiles with IsNew false are removed on the server; every profile is
				// removed from the cache either way.
				if (!profile.IsNew)
				{
					using (IPrinterProfileService printerProfileService = Dorrezo.Common.Services.ServiceManager.GetService<IPrinterProfileService>())
					{
						printerProfileService.RemoveFormProfile(new FormProfile[] { profile });
					}
				}

				List<FormProfile> formProfiles = new List<FormProfile>(_ProfileData.FormProfiles);

				FormProfile formProfileToDelete = Array.Find<FormProfile>(_ProfileData.FormProfiles,
					delegate(FormProfile formProfile) { return formProfile.ID == profile.ID; });

				formProfiles.Remove(formProfileToDelete);

				if (formProfiles.Count > 0)
				{
					_ProfileData.FormProfiles = formProfiles.ToArray();
				}
				else
				{
					_ProfileData.FormProfiles = null;
				}
			}
		}

		public bool UpdateForm(string FormName, DateTime ValidFromOrg, DateTime? ValidFromNew, string Locator)
		{
			bool retVal = false;

			Guard.ArgumentNotNull(FormName, "FormName");
			Guard.ArgumentNotNull(ValidFromOrg, "ValidFromOrg");

			lock (_SyncRoot)
			{
				using (IPrinterProfileService ppService = Dorrezo.Common.Services.ServiceManager.GetService<IPrinterProfileService>())
				{
					retVal = ppService.UpdateForm(FormName, ValidFromOrg, ValidFromNew, Locator);
				}
			}

			// Drops cached form information so the next GetFormIdentities call reloads it after
			// the server change.
			RefreshFormInformations();
			return retVal;
		}

		public void RefreshFormInformations()
		{
			_FormInfos = null;
		}

		/// <summary>
		/// Builds FormIdentity objects from the cached form information, skipping forms with
		/// HideInProfiles set unless allFormIdenties is true. Returns null when no form information
		/// can be loaded.
		/// </summary>
		public FormIdentity[] GetFormIdentities(bool allFormIdenties)
		{
			List<FormIdentity> identities = new List<FormIdentity>();

			if (this.FormInfos == null)
				return null;

			string clientType = AppRuntime.FeatureProvider.ClientType.ToString();

			foreach (FormInfo formInfo in this.FormInfos)
			{
				if (allFormIdenties || formInfo.HideInProfiles == false)
				{
					FormIdentity identity = new FormIdentity();
					identity.UniqueName = formInfo.UniqueName;
					identity.ValidFrom = formInfo.ValidFrom;
					identity.IsBlankoFormular = formInfo.IsBlancForm;
					identity.IsFullPrint = formInfo.IsFullPrint;
					identity.IsHIFPrePrint = formInfo.IsHIFPrePrint;
					identity.EditAfterPrintAllowed = formInfo.EditAfterPrintAllowed;
					identity.FormDisplayName = formInfo.ProfileInfo;
					identity.FormDisplayToolTip = formInfo.ProfileInfoToolTip;
					identity.FormGroup = formInfo.FormGroup;
					identity.IdentifyingNames = formInfo.IdentifyingNames;
					identity.IsIntendedToPatients = formInfo.IsIntendedToPatients;
					identity.PageSize = formInfo.PageSize;
					identity.Portrait = formInfo.Portrait;

					// A form that has a client version is included only when IsSuitableFor accepts
					// the current client type; every other form is included.
					if (formInfo.HasClientVersion)
					{
						if (formInfo.IsSuitableFor(clientType))
						{
							identities.Add(identity);
						}
					}
					else
					{
						identities.Add(identity);
					}
				}

			}

			return identities.ToArray();
		}

		private FormInfo[] FormInfos
		{
			get
			{
				if (_FormInfos != null)
				{
					return _FormInfos;
				}
				
				// If the service is unavailable, _FormInfos stays null and the next access tries
				// to load it again.
				IFormInfoService service = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IFormInfoService>();
				if (service != null)
				{
					_FormInfos = service.GetFormInformations();
				}

				return _FormInfos;
			}
		}

		private ProfileData AktualiseProfile(long costCenterId, ProfileData data)
		{
			if (data != null && data.CostCenterId != costCenterId)
				data = null;

			if (data == null)
				data = new ProfileData();

			// With no printer profiles, a default profile is created and saved; otherwise each
			// existing profile's validity is refreshed against the installed printers.
			if (data.PrinterProfiles == null || data.PrinterProfiles.Length == 0)
			{
				data = this.GenerateProfileDataWithDefaultPrinterProfile(costCenterId, data);
			}
			else
			{
				data = this.GenerateValideProfiles(data);
			}

			return data;
		}

		private ProfileData GenerateProfileDataWithDefaultPrinterProfile(long costCenterId, ProfileData profileData)
		{
			Guard.ArgumentNotNull(profileData, "profileData");

			PrinterSettings standardPrinterSettings = this.GetStandardPrinterSettings();

			PrinterProfile defaultPrinterProfile = new PrinterProfile();
			defaultPrinterProfile.ClientName = this.ComputerName;
			defaultPrinterProfile.StandardPrinter = StandardPrinterType.LocalStandardPrinter;
			defaultPrinterProfile.IsValidPrinterProfile = true;
			defaultPrinterProfile.TopMargin = 0;
			defaultPrinterProfile.LeftMargin = 0;
			defaultPrinterProfile.PrinterName = standardPrinterSettings.PrinterName;
			defaultPrinterProfile.PrinterProfileName = SR.AutomaticPrinterProfileName;

			// If the printer reports any paper sources, the first one becomes the profile's paper
			// bin.
			if (standardPrinterSettings.PaperSources != null && standardPrinterSettings.PaperSources.Count > 0)
			{
				defaultPrinterProfile.PaperBin = standardPrinterSettings.PaperSources[0].SourceName;
				defaultPrinterProfile.PaperBinNumber = (short)standardPrinterSettings.PaperSources[0].RawKind;
			}

			profileData.PrinterProfiles = new PrinterProfile[1];
			profileData.PrinterProfiles[0] = defaultPrinterProfile;

			// Saving assigns the server ID, and SavePrinterProfile also merges the profile into
			// _ProfileData.
			profileData.PrinterProfiles = this.SavePrinterProfile(costCenterId, profileData.PrinterProfiles);

			return profileData;
		}

		private ProfileData GenerateValideProfiles(ProfileData profileData)
		{
			profileData = this.SetAllValidePrinterProfiles(profileData);
			profileData = this.AktualisePrinterProfileInFormProfiles(profileData);

			return profileData;
		}

		private ProfileData SetAllValidePrinterProfiles(ProfileData profileData)
		{
			List<string> instPrinters = this.GetInstalledPrinters();
			Array.ForEach<PrinterProfile>(profileData.PrinterProfiles, delegate(PrinterProfile profile)
			{
				if (instPrinters.Contains(profile.PrinterName))
				{
					profile.IsValidPrinterProfile = true;
				}
				else
				{
					profile.IsValidPrinterProfile = false;
				}
			});

			return profileData;
		}

		private PrinterSettings GetStandardPrinterSettings()
		{
			List<string> instPrinters = this.GetInstalledPrinters();
			PrinterSettings defaultPrinterSettings = new PrinterSettings();

			// Find is used only for its side effect: each installed printer name is tried in turn
			// until IsDefaultPrinter is true. If none matches, PrinterName is left at the last
			// name tried; with no installed printers, it keeps the value of a new PrinterSettings.
			instPrinters.Find(delegate(string printer)
			{
				defaultPrinterSettings.PrinterName = printer;
				return defaultPrinterSettings.IsDefaultPrinter;
			});

			return defaultPrinterSettings;
		}

		private ProfileData AktualisePrinterProfileInFormProfiles(ProfileData profileData)
		{
			if (profileData.FormProfiles == null || profileData.FormProfiles.Length == 0)
				return profileData;

			Array.ForEach<FormProfile>(profileData.FormProfiles, delegate(FormProfile formProfile)
			{
				if (formProfile.PrinterProfile != null)
				{
					// Becomes null when no printer profile with that ID exists in profileData.
					formProfile.PrinterProfile = Array.Find<PrinterProfile>(profileData.PrinterProfiles,
						delegate(PrinterProfile profile) { return profile.ID == formProfile.PrinterProfile.ID; });
				}
			});

			return profileData;
		}

		private void AktualisePrinterProfilesInProfileData(PrinterProfile printerProfile)
		{
			List<PrinterProfile> printerProfiles = new List<PrinterProfile>();
			bool found = false;

			// Rebuilds the array, replacing the entry with the same ID by printerProfile and
			// appending it if none matches. Reassigning the lambda parameter only changes what
			// goes into the list, not the original array.
			Array.ForEach<PrinterProfile>(_ProfileData.PrinterProfiles, delegate(PrinterProfile profile)
			{
				if (profile.ID == printerProfile.ID)
				{
					profile = printerProfile;
					found = true;
				}
				printerProfiles.Add(profile);
			});

			if (!found)
				printerProfiles.Add(printerProfile);

			_ProfileData.PrinterProfiles = printerProfiles.ToArray();
		}

		private void AktualiseFormProfileInProfileData(FormProfile formProfile)
		{
			List<FormProfile> formProfiles = new List<FormProfile>();
			bool found = false;

			Array.ForEach<FormProfile>(_ProfileData.FormProfiles, delegate(FormProfile profile)
			{
				if (profile.ID == formProfile.ID)
				{
					profile = formProfile;
					found = true;
				}
				formProfiles.Add(profile);
			});

			if (!found)
				formProfiles.Add(formProfile);

			_ProfileData.FormProfiles = formProfiles.ToArray();
		}

		private void UpdatePrinterProfile(long costCenterId, PrinterProfile profile)
		{
			// Makes sure the cache is loaded for this cost center before merging into it.
			_ProfileData = GetClientProfileData(costCenterId);
			if (_ProfileData.PrinterProfiles == null || _ProfileData.PrinterProfiles.Length == 0)
			{
				_ProfileData.PrinterProfiles = new PrinterProfile[] { profile };
				return;
			}

			this.AktualisePrinterProfilesInProfileData(profile);
		}

		private void UpdateFormProfile(long costCenterId, FormProfile profile)
		{
			_ProfileData = GetClientProfileData(costCenterId);
			if (_ProfileData.FormProfiles == null || _ProfileData.FormProfiles.Length == 0)
			{
				_ProfileData.FormProfiles = new FormProfile[] { profile };
				return;
			}

			AktualiseFormProfileInProfileData(profile);
		}
		#endregion

		#region IService Members

		public string Description
		{
			get { return "Provides and cache printing settings data information from server"; }
		}

		public void Initialize()
		{
			IUserManagementService userMgmtService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUserManagementService>();
			if (userMgmtService != null && userMgmtService.GetSelectedCostCenter() != null)
			{
				// Preloads profile data for the currently selected cost center, if there is one.
				GetClientProfileData(userMgmtService.GetSelectedCostCenter().ID);
			}
		}

		public string Name
		{
			get { return this.ToString(); }
		}

		public System.Guid ServiceID
		{
			get { return new System.Guid("190CA6B9-DD70-4dca-B49C-7E373BCFCDB8"); }
		}

		public void Shutdown()
		{
			// Both caches are dropped, so later reads through GetClientProfileData and FormInfos
			// reload them.
			_ProfileData = null;
			_FormInfos = null;
			_SyncRoot = null;
		}

		#endregion
	
		#region IDisposable Members

		public void Dispose()
		{

		}

		#endregion
	}
}
