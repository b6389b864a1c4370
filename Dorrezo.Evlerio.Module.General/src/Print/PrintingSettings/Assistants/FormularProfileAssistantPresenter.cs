/*
 * Backs the form-profile assistant view. It reads form profiles and form identities from
 * IFormProfilesSettingsService through ServiceManager and keeps the standard profiles that belong
 * to the view's printer profile and client. SaveChanges sends the profiles selected in the view
 * back to that service. Validate reports whether at least one matching standard profile exists.
 * Dispose closes the view, so the presenter ends the view's lifetime.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.General.Print.PrintingSettings.FormProfilesSettings;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Assistants
{
    public class FormularProfileAssistantPresenter : IDisposable
    {
        /// <summary>
        /// The FormularProfileAssistantView.
        /// </summary>
        private readonly FormularProfileAssistantView _View;
        /// <summary>
        /// Workstation name, captured once in the constructor.
        /// </summary>
        private string _ClientName;
        private IUserManagementService _UmService;

        /// <summary>
        /// UserManagementService
        /// </summary>
        public IUserManagementService UmService
        {
            // Resolved on first access and cached. Throws instead of returning null when the
            // service cannot be resolved.
            get
            {
                if (_UmService == null)
                {
                    _UmService = ServiceManager.GetService<IUserManagementService>();
                }
                if (_UmService == null)
                {
                    throw new ArgumentNullException("um service could not be initialized");
                }
                return _UmService;
            }
        }

        public long CostCenterId
        {
            get
            {
                // The ID of the user management service's selected cost center; an unresolvable
                // service throws from UmService.
                long costCenterId = 0;
                if (UmService != null)
                    costCenterId = UmService.GetSelectedCostCenter().ID;
                return costCenterId;
            }
        }

        public string ClientName
        {
            get { return _ClientName; }
        }

        public FormularProfileAssistantPresenter(FormularProfileAssistantView view)
        {
            Guard.ArgumentNotNull(view, "view");

            _ClientName = AppRuntime.GetWorkStationName();
            _View = view;

        }


        /// <summary>
        /// Holt sich die ProfileInformations aus dem Configurationsservice
        /// für die Gruppierung und Steuerung der Funktionalität im Formularprofilassitant
        /// </summary>
        public List<FormProfile> GetExistingFormProfiles()
        {
            // The as-cast yields null when the service returns another collection type, and the
            // result is then an empty list.
            List<FormProfile> existingFormProfile = ServiceManager.GetService<IFormProfilesSettingsService>().GetFormProfiles() as List<FormProfile>;
            List<FormProfile> resFormProfileList = new List<FormProfile>();
            // A profile matches when its printer profile ID and its client name equal those of the
            // view's Profile and it is marked standard.
            if (existingFormProfile != null && existingFormProfile.Exists((FormProfile p) => (p.PrinterProfile.ID.Equals(_View.Profile.ID) && p.ClientName.Equals(_View.Profile.ClientName) && p.IsStandardFormProfile)))
            {
                resFormProfileList.AddRange(existingFormProfile.FindAll((FormProfile p) => (p.PrinterProfile.ID.Equals(_View.Profile.ID) && p.ClientName.Equals(_View.Profile.ClientName) && p.IsStandardFormProfile)));
            }

            return resFormProfileList;
        }


        public IList<FormIdentity> GetFormIdentities()
        {
            return ServiceManager.GetService<IFormProfilesSettingsService>().GetFormIdentities();
        }

        /// <summary>
        /// Saves the entries which are in the gridview
        /// to the ApplicationSettings (ConfigurationService)
        /// </summary>
        public void SaveChanges()
        {
            List<FormProfile> existingFormProfile = new List<FormProfile>();
            IFormProfilesSettingsService formProfilesSettingsService = ServiceManager.GetService<IFormProfilesSettingsService>();
            if (formProfilesSettingsService != null)
            {
                existingFormProfile = _View.SelectedFP;

                // Saves only when the service resolved and the view has at least one selected
                // profile; all of them go in one call.
                if (existingFormProfile != null && existingFormProfile.Count > 0)
                    formProfilesSettingsService.SaveFormProfile(existingFormProfile.ToArray());
            }
        }

        /// <summary>
        /// Checks whether standard form profiles exist for the view's printer profile and client
        /// </summary>
        public bool Validate()
        {
            List<FormProfile> existingFormProfile = GetExistingFormProfiles();
            // True only when one or more standard profiles match the view's printer profile and
            // client.
            return existingFormProfile != null && existingFormProfile.Count > 0;
        }

        /// <summary>
        /// Dispose Object
        /// </summary>
        public void Dispose()
        {
            // Drops the cached service so a later access resolves it again, then closes the view.
            _UmService = null;
            _View.Close();
        }
    }
}
