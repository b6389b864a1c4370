/*
 * Service contract for form-profile settings: reading identities and profiles, saving and removing
 * profiles, looking profiles up by unique name and validity date, and printing a test page.
 */
using System.Collections.Generic;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.FormProfilesSettings
{
    public interface IFormProfilesSettingsService: IService
    {
        string GetClientName();

		IList<FormIdentity> GetFormIdentities();
		IList<FormProfile> GetFormProfiles();
		IList<PrinterProfile> GetPrinterProfiles();

		/// <summary>
		/// Takes and returns arrays, so callers should use the returned profiles after saving.
		/// </summary>
		FormProfile[] SaveFormProfile(FormProfile[] formProfiles);
		void RemoveFormProfile(FormProfile formProfile);

		/// <summary>
		/// Lookups are keyed by the form's unique name together with the date the form is valid
		/// from.
		/// </summary>
		FormProfile GetStandardFormProfileByUniqueName(string formUniqueName, System.DateTime formValidFrom);
    	FormProfile[] GetAllFormProfilesByUniquename(string formUniqueName, System.DateTime formValidFrom);

    	bool AllowVisibleBackGroundByFormProfile(FormProfile formProfile);
    	bool AllowVisiblePracticeDocumentByFormProfile(FormProfile formProfile);
    	bool AllowVisibleBlankoFormularByFormProfile(FormProfile formProfile);
    	void PrintTestFormProfile(FormProfile profileToPrint);
    }
}
