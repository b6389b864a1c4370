using System;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using ServiceManager = Dorrezo.Evlerio.Client.Services.ServiceManager;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings
{
    /// <summary>
    /// What the form print dialog needs of the printing settings: the printer profiles, the form
    /// profiles of a form and the print settings of a chosen form profile. Each call asks the
    /// registered printing settings service.
    /// </summary>
    public class FormPrintDialogService : IFormPrintDialogService
    {
        private static IPrintingSettingsService Settings
        {
            get { return ServiceManager.GetService<IPrintingSettingsService>(); }
        }

        public PrinterProfile[] GetPrinterProfiles()
        {
            return Settings.GetValidePrinterProfiles().ToArray();
        }

        /// <summary>
        /// A form without profiles of its own (a document such as a list) is offered on the
        /// standard printer profile, as the central print dialog offers each form.
        /// </summary>
        public FormProfile[] GetAllFormProfilesByIdentity(FormIdentity formIdentity)
        {
            FormProfile[] profiles = Settings.GetAllFormProfilesByFormUniqueName(formIdentity);
            if (profiles == null || profiles.Length == 0)
            {
                profiles = new FormProfile[] { Settings.GetClientFormProfileByFormIdentity(formIdentity, Settings.GetStandardPrinterProfile(formIdentity, true)) };
            }
            return profiles;
        }

        public FormProfile GetDefaultFormProfileByIdentity(FormIdentity formIdentity)
        {
            return Settings.GetStandardFormProfileByFormIdentity(formIdentity);
        }

        /// <summary>
        /// The form on the standard printer profile (not stored, ID 0) prints with that printer
        /// profile's settings, as CreateProfileSettingsByFormIdentity prints a form without a
        /// form profile.
        /// </summary>
        public ProfileSettings CreateProfileSettingsByFormProfile(FormProfile profile)
        {
            return profile.ID == 0 ? Settings.GetProfileSettingsByPrinterProfile(profile.PrinterProfile) : Settings.GetProfileSettingsByFormProfile(profile);
        }

        public Guid ServiceID
        {
            get { return new Guid("3B0F4C62-8E51-4D7A-9C1E-5A2D7F4B9E10"); }
        }

        public string Name
        {
            get { return ToString(); }
        }

        public string Description
        {
            get { return "Provides the form print dialog's printing settings"; }
        }

        public void Initialize()
        {
        }

        public void Shutdown()
        {
        }

        public void Dispose()
        {
        }
    }
}
