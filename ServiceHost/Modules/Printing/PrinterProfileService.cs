using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Web.Services;
using Microsoft.Web.Services3;

using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Evlerio.Services.Printing.Contract;

namespace Dorrezo.Evlerio.ServerModule.Printing
{
    /// <summary>
    /// The printer and form profiles of the workstations of a cost center (099's
    /// PrinterProfilesDataService and profile import through 016's PrinterProfileServiceProxy).
    /// </summary>
    [WebService(Name = "PrinterProfileService", Namespace = "http://dorrezo.de/p4m")]
    [Policy("ServerPolicy")]
    public class PrinterProfileService : IPrinterProfileService
    {
        public ProfileData GetProfileDataByClient(long costCenterId, string clientName)
        {
            using (DbContext db = new DbContext())
                return new PrintingDataAccess(db).GetProfileData(costCenterId, clientName ?? string.Empty)[0];
        }

        /// <summary>
        /// The profiles of every other workstation of the cost center.
        /// </summary>
        public ProfileData[] GetAllProfileDataWithoutClientName(long costCenterId, string clientName)
        {
            using (DbContext db = new DbContext())
                return new PrintingDataAccess(db).GetProfileData(costCenterId, null)
                    .FindAll(p => !string.Equals(p.ClientName, clientName, StringComparison.OrdinalIgnoreCase)).ToArray();
        }

        public PrinterProfile[] GetPrinterProfiles(long costCenterId, string clientName)
        {
            return GetProfileDataByClient(costCenterId, clientName).PrinterProfiles;
        }

        public FormProfile[] GetFormProfiles(long costCenterId, string clientName)
        {
            return GetProfileDataByClient(costCenterId, clientName).FormProfiles;
        }

        public FormProfile GetFormProfile(long costCenterId, string clientName, FormIdentity uniqueFormName)
        {
            FormProfile[] found = GetFormProfilesByUniqueNames(costCenterId, clientName, new[] { uniqueFormName });
            return found.Length > 0 ? found[0] : null;
        }

        public FormProfile[] GetFormProfilesByUniqueNames(long costCenterId, string clientName, FormIdentity[] uniqueFormNames)
        {
            return Array.FindAll(GetFormProfiles(costCenterId, clientName), f => Array.Exists(uniqueFormNames,
                id => id.UniqueName == f.FormUniqueName && id.ValidFrom == f.FormValidFrom));
        }

        /// <summary>
        /// Saves the profiles in one transaction; their ids in the order given.
        /// </summary>
        public long[] SavePrinterProfiles(long costCenterId, PrinterProfile[] profiles)
        {
            return PrintingDataAccess.InTransaction(data => Array.ConvertAll(profiles, p => data.SavePrinterProfile(costCenterId, p)));
        }

        public long[] SaveFormProfiles(long costCenterId, FormProfile[] profiles)
        {
            return PrintingDataAccess.InTransaction(data => Array.ConvertAll(profiles, f => data.SaveFormProfile(costCenterId, f)));
        }

        public void RemovePrinterProfiles(PrinterProfile[] profile)
        {
            PrintingDataAccess.InTransaction(data => Array.ConvertAll(profile, p => { data.DeletePrinterProfile(p.ID); return p.ID; }));
        }

        public void RemoveFormProfile(FormProfile[] profiles)
        {
            PrintingDataAccess.InTransaction(data => Array.ConvertAll(profiles, f => { data.DeleteFormProfile(f.ID); return f.ID; }));
        }

        /// <summary>
        /// Takes another workstation's printer profile and its form profiles over as new profiles
        /// of the workstation the printer profile names; that workstation's profiles.
        /// </summary>
        public ProfileData ImportPrintingSettings(long costCenterId, PrinterProfile printerProfile, FormProfile[] formProfiles)
        {
            PrintingDataAccess.InTransaction(data =>
            {
                printerProfile.ID = 0;
                printerProfile.ID = data.SavePrinterProfile(costCenterId, printerProfile);
                return Array.ConvertAll(formProfiles ?? new FormProfile[0], f =>
                {
                    f.ID = 0;
                    f.ClientName = printerProfile.ClientName;
                    f.PrinterProfile = printerProfile;
                    return data.SaveFormProfile(costCenterId, f);
                });
            });
            return GetProfileDataByClient(costCenterId, printerProfile.ClientName);
        }

        /// <summary>
        /// A form's valid-from date changed: its form profiles follow it. False when none did or
        /// no new date is given.
        /// </summary>
        public bool UpdateForm(string FormName, DateTime ValidFromOrg, DateTime? ValidFromNew, string Locator)
        {
            if (ValidFromNew == null)
                return false;
            using (DbContext db = new DbContext())
                return new PrintingDataAccess(db).UpdateFormValidFrom(FormName, ValidFromOrg, ValidFromNew.Value);
        }

        public ProfileSettings GetProfileSettingsByFormUniqueName(long costCenterId, string clientName, FormIdentity formUniqueName)
        {
            FormProfile profile = GetFormProfile(costCenterId, clientName, formUniqueName);
            return profile == null ? null : GetProfileSettingsByFormProfile(profile);
        }

        public ProfileSettings[] GetProfileSettingsByFormProfiles(FormProfile[] profiles)
        {
            return Array.ConvertAll(profiles, GetProfileSettingsByFormProfile);
        }

        public ProfileSettings GetProfileSettingsByFormProfile(FormProfile profile)
        {
            ProfileSettings settings = GetProfileSettingsByPrinterProfile(profile.PrinterProfile ?? new PrinterProfile());
            settings.ProfilePageSettings.Landscape = profile.Landscape;
            settings.ProfilePrinterSettings.Copies = (short) Math.Max(profile.Copies, 1);
            return settings;
        }

        /// <summary>
        /// The printer settings a printer profile stands for: its printer, orientation and margins.
        /// </summary>
        public ProfileSettings GetProfileSettingsByPrinterProfile(PrinterProfile profile)
        {
            PrinterSettings printer = new PrinterSettings { PrinterName = profile.PrinterName };
            PageSettings page = new PageSettings(printer) { Landscape = profile.Orientation == Orientation.Landscape,
                Margins = new Margins(profile.LeftMargin, 0, profile.TopMargin, 0) };
            return new ProfileSettings { ProfilePrinterSettings = printer, ProfilePageSettings = page };
        }

        public void Dispose()
        {
        }
    }
}
