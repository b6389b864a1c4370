/*
 * Service contract for printer-profile settings: installed printers, reading, saving and removing
 * profiles, finding the standard profile for a form identity, printing a test page, and checking
 * form assignments and duplicate names.
 */
using System.Collections.Generic;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.PrinterProfilesSettings
{
	public interface IPrinterProfilesSettingsService: IService
	{
        string GetClientName();

		IList<string> GetInstalledPrinters();

		List<PrinterProfile> GetPrinterProfiles();
		PrinterProfile GetStandardPrinterProfile(FormIdentity formIdentity);

		void SavePrinterProfiles(PrinterProfile[] printerProfiles);
		void RemovePrinterProfile(PrinterProfile printerProfile);
    
		void PrintTestPage( PrinterProfile printerProfile );

    	/// <summary>
    	/// Both checks return a bool for the given profile, so callers can test assignments and
    	/// name clashes before removing or saving it.
    	/// </summary>
    	bool CheckExistFormAssingments(PrinterProfile printerProfile);
    	bool CheckExistIdenticalPrinterProfileNames(PrinterProfile printerProfile);
    }
}
