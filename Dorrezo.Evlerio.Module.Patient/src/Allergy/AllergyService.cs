/*
 * Offers the allergy actions to the rest of the client: creating and editing open the allergy
 * dialog modally over the main window, and deleting calls the legacy allergy contract directly.
 * After a dialog closes, any entry it created is passed to the patient record service so the
 * health record shows it.
 */
using System;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using CommonServiceManager = Dorrezo.Common.Services.ServiceManager;
using LegacyAllergyService = Dorrezo.Evlerio.Services.Legacy.Contract.Allergy.IAllergyService;


namespace Dorrezo.Evlerio.Module.Patient.Allergy
{
    public class AllergyService : IAllergyService
    {
        /// <summary>
        /// Creates the allergy view
        /// and inserts the allergy.
        /// </summary>
        public void CreateAllergy(DateTime date)
        {
            // The dialog saves on OK; CreatedEntry stays null when the user cancels or nothing was
            // saved.
            using (var view = new AllergyView(date))
            {
                view.ShowDialog(AppRuntime.MainWindow);

                if (view.CreatedEntry != null)
                {
                    var phrService = ServiceManager.GetService<IPatientRecordService>();
                    phrService.UpdateElectronicHealthRecord(view.CreatedEntry);
                }
            }
        }

        public void UpdateAllergy(long allergyId)
        {
            Beo.Allergy.Allergy allergy = null;
            // Loads the stored allergy first so the dialog opens with its values filled in.
            using (var contract = CommonServiceManager.GetService<LegacyAllergyService>())
            {
                allergy = contract.GetAllergyById(allergyId);
            }

            using (var view = new AllergyView(allergy))
            {
                view.ShowDialog(AppRuntime.MainWindow);
                if (view.CreatedEntry != null)
                {
                    var phrService = ServiceManager.GetService<IPatientRecordService>();
                    phrService.UpdateElectronicHealthRecord(view.CreatedEntry);
                }
            }
        }

        public void DeleteAllergy(long allergyId)
        {
            using (var contract = CommonServiceManager.GetService<LegacyAllergyService>())
            {
                contract.DeleteAllergy(allergyId);
            }
        }

        #region IService Members

        public string Description
        {
            get
            {
                return "Provides allergy functionality.";
            }
        }

        public void Initialize()
        {
        }

        public string Name
        {
            get
            {
                // The class does not override ToString, so this is its full type name.
                return this.ToString();
            }
        }

        public Guid ServiceID
        {
            get
            {
                // Fixed identifier of this service.
                return new Guid("694FFA87-7A7E-426e-8D43-EE32CFC9807A");
            }
        }

        public void Shutdown()
        {
        }

        #endregion
    }
}
