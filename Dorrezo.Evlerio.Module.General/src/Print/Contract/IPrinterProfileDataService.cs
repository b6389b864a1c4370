using System;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;

namespace Dorrezo.Evlerio.Services.Printing.UI.Contract
{
    /// <summary>
    /// The printer and form profiles of one cost center at this workstation, cached from the
    /// server (implemented by 099's PrinterProfilesDataService).
    /// </summary>
    public interface IPrinterProfileDataService : IService, IDisposable
    {
        string ComputerName { get; }

        void RefreshClientProfileData(long costCenterId);

        ProfileData GetClientProfileData(long costCenterId);

        void SetClientProfileData(ProfileData profileData);

        PrinterProfile[] SavePrinterProfile(long costCenterId, PrinterProfile[] profiles);

        FormProfile[] SaveFormProfile(long costCenterId, FormProfile[] profiles);

        void RemovePrinterProfile(PrinterProfile profile);

        void RemoveFormProfile(FormProfile profile);

        bool UpdateForm(string FormName, DateTime ValidFromOrg, DateTime? ValidFromNew, string Locator);

        void RefreshFormInformations();

        FormIdentity[] GetFormIdentities(bool allFormIdenties);
    }
}
