/*
 * Opens the vaccination dialog to create or edit a record and hands any entry it produces to the
 * patient record service. It also deletes records through the legacy vaccination contract. Create
 * and update follow the same sequence: show the modal VaccinationView over the main window, then,
 * only if the dialog set CreatedVaccination, fetch IPatientRecordService and push that entry into
 * the electronic health record. Update first loads the stored vaccination by id and builds the
 * view from it. The remaining members are service bookkeeping: a fixed id, a description and empty
 * lifecycle methods.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Vaccination;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Common.Services;
using Dorrezo.Common.Collections;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Module.Patient.Vaccination
{
    /// <summary>
    /// IVaccinationService Implementation
    /// </summary>
    public class VaccinationService : IVaccinationService
    {

        #region IVaccinationService members
        /// <summary>
        /// Implementation of IVaccinationService method
        /// </summary>
        public void CreateVaccination(DateTime date)
        {
            // The using block disposes the dialog once it is left, so CreatedVaccination is read
            // inside it, after ShowDialog has returned.
            using (VaccinationView view = new VaccinationView(date))
            {
                view.ShowDialog(AppRuntime.MainWindow);
                // A null entry means the dialog produced nothing to store, so the health record is
                // left untouched.
                if (view.CreatedVaccination != null)
                {
                    IPatientRecordService patientRecordService;
                    patientRecordService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IPatientRecordService>();
                    patientRecordService.UpdateElectronicHealthRecord(view.CreatedVaccination);
                }
            }
        }

        /// <summary>
        /// Implementation of IVaccinationService method
        /// </summary>
        public void UpdateVaccination(long vaccinationId)
        {
            Dorrezo.Evlerio.Beo.Vaccination.Vaccination vaccination = null;

            // The legacy service is disposed as soon as the lookup returns; only the loaded
            // vaccination is kept for the dialog.
            using (Dorrezo.Evlerio.Services.Legacy.Contract.Vaccination.IVaccinationService vaccinationService = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Vaccination.IVaccinationService>())
            {
                vaccination = vaccinationService.GetVaccinationById(vaccinationId);
            }

            // This constructor takes its date from the loaded vaccination and fills the dialog
            // with its stored values.
            using (VaccinationView view = new VaccinationView(vaccination))
            {
                view.ShowDialog(AppRuntime.MainWindow);
                if (view.CreatedVaccination != null)
                {
                    IPatientRecordService patientRecordService;
                    patientRecordService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IPatientRecordService>();
                    patientRecordService.UpdateElectronicHealthRecord(view.CreatedVaccination);
                }
            }
        }


        /// <summary>
        /// Implementation of IVaccinationService method
        /// </summary>
        public void DeleteVaccination(long vaccinationId)
        {


            // Deletion goes straight to the legacy service, with no dialog and no health record
            // update.
            using (Dorrezo.Evlerio.Services.Legacy.Contract.Vaccination.IVaccinationService vaccinationService = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Vaccination.IVaccinationService>())
            {
                vaccinationService.DeleteVaccination(vaccinationId);
            }
        }
        #endregion

        public string Description
        {
            get
            {
                return "Provides vaccination functionality.";
            }
        }

        public void Initialize()
        {
        }

        public string Name
        {
            get
            {
                // ToString is not overridden in this class, so this returns the type's full name.
                return this.ToString();
            }
        }
        /// <summary>
        /// Static, so every instance reports the same identifier through ServiceID.
        /// </summary>
        private static readonly Guid _serviceID = new Guid("5A466D32-04F2-4ce9-8945-36E79F855AD6");

        public Guid ServiceID
        {
            get { return _serviceID; }
        }

        public void Shutdown()
        {
        }
    }
}
