/*
 * Import service: lists a cost center's profile data without a given client name and imports
 * printer and form profiles into a cost center.
 */
using System.Collections.Generic;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.ImportPrinterProfiles {
    public interface IPrinterProfileImportService : IService {
		string ClientName { get; }

		IList<ProfileData> GetAllProfileDataWithoutClientName( long costCenterId, string clientName);

    	/// <summary>
    	/// Takes one printer profile with its form profiles and returns the resulting ProfileData.
    	/// </summary>
    	ProfileData ImportPrintingSettings(long costCenterId,
												PrinterProfile printerProfile,
												FormProfile[] formProfiles);
    }
}
