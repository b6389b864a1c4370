using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;

namespace Dorrezo.Evlerio.Services.Printing.UI.Contract
{
    /// <summary>
    /// The printer and form profiles of this workstation: which printer, tray and layout each form
    /// prints with, their dialogs and the test print.
    /// </summary>
    public interface IPrintingSettingsService : IService, IDisposable
    {
        string ComputerName { get; }

        List<PrinterProfile> GetValidePrinterProfiles();

        List<FormProfile> GetValideFormProfiles();

        PrinterProfile GetStandardPrinterProfile(FormIdentity formIdentity);

        PrinterProfile GetStandardPrinterProfile(FormIdentity formIdentity, bool allProfiles);

        PrinterProfile[] SavePrinterProfile(PrinterProfile[] profiles);

        FormProfile[] SaveFormProfile(FormProfile[] profiles);

        void RemovePrinterProfile(PrinterProfile profile);

        void RemoveFormProfile(FormProfile profile);

        FormIdentity[] GetFormIdentities(bool allFormIdenties);

        bool UpdateForm(string FormName, DateTime ValidFromOrg, DateTime? ValidFromNew, string Locator);

        void RefreshFormInformations();

        ProfileSettings GetProfileSettingsByFormProfile(FormProfile profile);

        FormSettings GetFormSettingsByFormUniqueName(string formUniqueName, DateTime formValidFrom);

        ProfileSettings GetProfileSettingsByPrinterProfile(PrinterProfile profile);

        ProfileSettings[] GetProfileSettingsByFormProfiles(FormProfile[] profiles);

        ProfileSettingsResult CreateProfileSettingsByFormIdentity(FormIdentity formIdentity);

        FormIdentity GetFormIdentityByUniqueName(string formUniqueName, DateTime formValidFrom, bool allFormTypes);

        FormProfile GetClientFormProfileByFormIdentity(FormIdentity formIdentity, PrinterProfile standardPrinterProf);

        ProfileSettingsResult ShowFormPrinterSettingsDialog(FormIdentity formIdentity);

        bool ShowCentralPrintPrinterSettingsDialog(FormIdentity[] documentIDentities);

        FormIdentity GetFormIdentityByDocumentDescriptor(IPrintDocumentDescriptor documentDescriptor);

        void ClearCentralPrintSettingsResult();

        void HandleShowPrintingSettings(object sender, CommandEventArgs args);

        FormIdentity AdaptIcfFormForBackgroundPrintSettings(string icfName, DateTime icfValidFrom);

        void RunTestPrint(FormProfile formProfile);

        FormProfile[] GetAllFormProfilesByFormUniqueName(FormIdentity formIdentity);

        FormProfile GetStandardFormProfileByFormIdentity(FormIdentity formIdentity);
    }
}
